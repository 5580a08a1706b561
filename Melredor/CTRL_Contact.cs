using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Melredor
{
    /// <summary>
    /// Fiche d'un contact (client ou opérateur) dans la liste des contacts : image, numéro, nom,
    /// société, téléphone et mail, et un bouton de suppression.
    /// </summary>
    public class CTRL_Contact : UserControl
    {
        private PictureBox PB_image = new PictureBox();
        private Label LBL_nom = new Label();
        private Label LBL_details = new Label();
        private Button BTN_supprimer = new Button();
        private Campagnes.Contact _contact;
        private int _numContact;
        private bool _selected;

        /// <summary>
        /// Demande de suppression du contact de la fiche
        /// </summary>
        public event EventHandler ContactSupprimer;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="contact">Contact affiché</param>
        public CTRL_Contact(Campagnes.Contact contact)
        {
            Height = 60;
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            PB_image.Dock = DockStyle.Left;
            PB_image.Width = 56;
            PB_image.SizeMode = PictureBoxSizeMode.Zoom;
            BTN_supprimer.Dock = DockStyle.Right;
            BTN_supprimer.Width = 24;
            BTN_supprimer.Text = "X";
            BTN_supprimer.Name = "BTN_supprimer";
            BTN_supprimer.Click += (s, e) => { OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); ContactSupprimer?.Invoke(this, EventArgs.Empty); };
            LBL_nom.Dock = DockStyle.Top;
            LBL_nom.Height = 20;
            LBL_details.Dock = DockStyle.Fill;
            Controls.Add(LBL_details);
            Controls.Add(LBL_nom);
            Controls.Add(BTN_supprimer);
            Controls.Add(PB_image);
            // un clic sur une partie de la fiche est un clic sur la fiche
            foreach (Control c in new Control[] { PB_image, LBL_nom, LBL_details })
            {
                c.MouseClick += (s, e) => OnMouseClick(e);
            }
            Contact = contact;
            if (contact != null && File.Exists(contact.CheminImage))
            {
                Image = Image.FromFile(contact.CheminImage);
            }
            RefreshContact();
        }

        /// <summary>
        /// Contact affiché
        /// </summary>
        public Campagnes.Contact Contact
        {
            get { return _contact; }
            set { _contact = value; }
        }

        /// <summary>
        /// Image de la fiche (null si le contact n'en a pas)
        /// </summary>
        public Image Image
        {
            get { return PB_image.Image; }
            set { PB_image.Image = value; }
        }

        /// <summary>
        /// Numéro de la fiche dans sa liste
        /// </summary>
        public int NumContact
        {
            get { return _numContact; }
            set { _numContact = value; RefreshContact(); }
        }

        /// <summary>
        /// Fiche sélectionnée
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                BackColor = value ? SystemColors.Highlight : Color.White;
                ForeColor = value ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // la fiche cliquée devient la fiche sélectionnée
            Selected = true;
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Met à jour l'affichage d'après le contact
        /// </summary>
        public void RefreshContact()
        {
            if (_contact != null)
            {
                LBL_nom.Text = _numContact.ToString() + " - " + _contact.Nom;
                LBL_details.Text = _contact.Societe + "\n" + _contact.Telephone + "  " + _contact.Mail;
            }
        }
    }
}
