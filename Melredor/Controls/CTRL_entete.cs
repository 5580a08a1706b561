using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melredor.Controles
{
    /// <summary>
    /// Bandeau d'en-tête des fenêtres : une image à gauche et un titre.
    /// </summary>
    public class CTRL_entete : UserControl
    {
        private PictureBox PB_image = new PictureBox();
        private Label LBL_texte = new Label();

        /// <summary>
        /// Constructeur
        /// </summary>
        public CTRL_entete()
        {
            BackColor = Color.White;
            Height = 72;
            PB_image.Dock = DockStyle.Left;
            PB_image.Width = 72;
            PB_image.SizeMode = PictureBoxSizeMode.CenterImage;
            LBL_texte.Dock = DockStyle.Fill;
            LBL_texte.TextAlign = ContentAlignment.MiddleLeft;
            LBL_texte.Font = new Font("Arial", 14F, FontStyle.Bold);
            Controls.Add(LBL_texte);
            Controls.Add(PB_image);
        }

        /// <summary>
        /// Titre affiché
        /// </summary>
        public string Texte
        {
            get { return LBL_texte.Text; }
            set { LBL_texte.Text = value; }
        }

        /// <summary>
        /// Image affichée à gauche du titre
        /// </summary>
        public Image Image
        {
            get { return PB_image.Image; }
            set { PB_image.Image = value; }
        }
    }
}
