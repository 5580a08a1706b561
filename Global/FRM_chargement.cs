/*
 * Shows CTRL_chargement under a heading label in a fixed-size dialog with no control box, centred
 * on screen. The title, the label text and the bar's value, maximum and loop mode are pass-through
 * properties that read and write the child controls directly.
 */
using System.Windows.Forms;

namespace Global
{
    /* Formulaire affichant une barre de progression */
    public partial class FRM_chargement : System.Windows.Forms.Form
    {
        //définition des publiques configurables dans l'onglet Propriétés VisualStudio
        /* Titre de la fenêtre */
        public string Titre
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /* Texte affiché au dessus de la liste */
        public string Texte
        {
            get { return LBL_chargement.Text; }
            set { LBL_chargement.Text = value; }
        }

        /* Valeur de la barre. Doit être entre Minimum et Maximum */
        public int Valeur
        {
            // Goes straight to the bar, which repaints on each set; with the designer's Maximum of
            // 100 the fill is proportional to Valeur out of 100.
            get { return ctrL_chargement.Valeur; }
            set { ctrL_chargement.Valeur = value; }
        }

        /* Valeur maximale de la barre */
        public int Maximum
        {
            get { return ctrL_chargement.Maximum; }
            set { ctrL_chargement.Maximum = value; }
        }

        /* En ce mode, la barre défile sans jamais se remplir */
        public bool ModeBoucle
        {
            get { return ctrL_chargement.ModeBoucle; }
            set { ctrL_chargement.ModeBoucle = value; }
        }

        //**************************************************************************
        //                               METHODES
        //**************************************************************************

        /* Constructeur du contrôle, change le thème de la fenêtre */
        public FRM_chargement()
        {
            InitializeComponent();
            // Must come after InitializeComponent, since ctrL_chargement is null before it;
            // passing it by ref lets ChangerTheme replace the field itself.
            OptionsGraphiques.ChangerTheme(ref ctrL_chargement);
        }
    }
}
