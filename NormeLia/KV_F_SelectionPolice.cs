/*
 * Modal font picker: the caller sets maFont, and optionally withStyle and withTaille, before
 * showing it. Valider stores the chosen font in maFont and returns OK.
 */
using System;
using System.Drawing.Text;
using System.Windows;
using System.Windows.Forms;

using System.Drawing;

using FontCombo;

namespace NormeLia
{
    public partial class KV_F_SelectionPolice : Form
    {
        /// <summary>
        /// This must be set before the form loads, because the Load handler reads it.
        /// </summary>
        public Font maFont;
        public bool withStyle = true;
        public bool withTaille = true;
        
        public KV_F_SelectionPolice()
        {
            InitializeComponent();
            CMB_ChoixPolice.Populate(true);
        }

        private void F_SelectionPolice_Load(object sender, EventArgs e)
        {
            Traduction();
            RemplissageStyle();

            CMB_ChoixPolice.Text = maFont.FontFamily.Name;
            int indexStyle = Convert.ToInt32 (maFont.Style & (FontStyle.Bold | FontStyle.Italic));
            // The list holds Regular, Bold and Italic, the first three FontStyle names by value.
            // Index 3 (bold italic) therefore falls back to Bold, and Underline and Strikeout are
            // dropped.
            CMB_Style.SelectedIndex = indexStyle < CMB_Style.Items.Count ? indexStyle : (int)FontStyle.Bold;
            NUD_Taille.Value = (decimal)maFont.Size;

            CMB_Style.Enabled = withStyle;
            NUD_Taille.Enabled = withTaille;
        }

        private void BTN_Valider_Click(object sender, EventArgs e)
        {
            // The list index equals the FontStyle value: 0 Regular, 1 Bold, 2 Italic.
            maFont = new Font(CMB_ChoixPolice.Text,(float)NUD_Taille.Value, (FontStyle)CMB_Style.SelectedIndex);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        public void Traduction()
        {
            this.Text = "Choix de la police :";

            BTN_Annuler.Text = "Annuler";
            BTN_Valider.Text = "Valider";

            LBL_Police.Text = "Police :";
            LBL_Style.Text = "Style :";
            LBL_Taille.Text = "Taille :";
        }

        private void RemplissageStyle()
        {
            string[] listeSTyle ;

            CMB_Style.Items.Clear();

            listeSTyle = Enum.GetNames(typeof(FontStyle));

            for (int i = 0; i < listeSTyle.Length - 2; i++)
            {
                CMB_Style.Items.Add(listeSTyle[i]);
            }
        }


     
    }
}
