using System.Drawing;
using System.Windows.Forms;
using Campagnes;

namespace Melredor
{
    /// <summary>
    /// Ligne de la liste des voies d'une campagne : couleur de la courbe, nom complet de la voie
    /// et sonde.
    /// </summary>
    public class CTRL_voie : UserControl
    {
        private Panel PNL_couleur = new Panel();
        private Label LBL_nom = new Label();
        private Label LBL_sonde = new Label();

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="voie">Voie affichée</param>
        public CTRL_voie(Voie voie)
        {
            Voie = voie;
            Height = 26;
            PNL_couleur.Dock = DockStyle.Left;
            PNL_couleur.Width = 20;
            PNL_couleur.BackColor = voie.Couleur;
            LBL_nom.Dock = DockStyle.Fill;
            LBL_nom.TextAlign = ContentAlignment.MiddleLeft;
            LBL_nom.Text = voie.NomComplet;
            LBL_sonde.Dock = DockStyle.Right;
            LBL_sonde.Width = 160;
            LBL_sonde.TextAlign = ContentAlignment.MiddleRight;
            LBL_sonde.Text = (voie.DesignationSonde + " " + voie.NumeroSerieSonde).Trim();
            Controls.Add(LBL_nom);
            Controls.Add(LBL_sonde);
            Controls.Add(PNL_couleur);
        }

        /// <summary>
        /// Voie affichée
        /// </summary>
        public Voie Voie { get; private set; }
    }
}
