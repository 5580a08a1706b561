using System.Drawing;
using System.Windows.Forms;
using Global;

namespace Melredor
{
    /// <summary>
    /// Fenêtre de saisie d'un texte : une invite, une zone de texte de longueur limitée, Valider / Annuler.
    /// </summary>
    public class FRM_saisie : Form, FenetreMelredor
    {
        private Label LBL_invite;
        private TextBox TXB_saisie;
        private Button BTN_valider;
        private Button BTN_annuler;
        private string _invite;

        /// <summary>Texte saisi (lu après DialogResult.OK)</summary>
        public string TexteSaisie
        {
            get { return TXB_saisie.Text; }
        }

        public FRM_saisie(string invite, string texteInitial, int longueurMax)
        {
            _invite = invite;
            InitializeComponent();
            TXB_saisie.MaxLength = longueurMax;
            TXB_saisie.Text = texteInitial;

            AppliquerTheme();
            AppliquerTraduction();
            AppliquerLicence();
            InitialiserDonnees();
        }

        private void InitializeComponent()
        {
            LBL_invite = new Label();
            TXB_saisie = new TextBox();
            BTN_valider = new Button();
            BTN_annuler = new Button();
            SuspendLayout();
            LBL_invite.Location = new Point(12, 12);
            LBL_invite.Size = new Size(360, 20);
            TXB_saisie.Location = new Point(12, 36);
            TXB_saisie.Size = new Size(360, 20);
            BTN_valider.DialogResult = DialogResult.OK;
            BTN_valider.Location = new Point(216, 68);
            BTN_valider.Size = new Size(75, 25);
            BTN_annuler.DialogResult = DialogResult.Cancel;
            BTN_annuler.Location = new Point(297, 68);
            BTN_annuler.Size = new Size(75, 25);
            AcceptButton = BTN_valider;
            CancelButton = BTN_annuler;
            ClientSize = new Size(384, 105);
            Controls.Add(LBL_invite);
            Controls.Add(TXB_saisie);
            Controls.Add(BTN_valider);
            Controls.Add(BTN_annuler);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        public void AppliquerTheme()
        {
            Icon = OptionsGraphiques.RecupIcone();
        }

        public void AppliquerTraduction()
        {
            Text = OptionsGenerales.NomApplication;
            LBL_invite.Text = _invite;
            BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Valider");
            BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Annuler");
        }

        public void AppliquerLicence()
        {
        }

        public void InitialiserDonnees()
        {
        }
    }
}
