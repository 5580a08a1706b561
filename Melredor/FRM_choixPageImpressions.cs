/*
 * A dialog of seven check boxes that chooses which pages to print or export. The caller reads the
 * boolean properties after the dialog closes. The constructor builds the controls first, enables
 * the confinement-index box only when asked to, then translates every caption. Only
 * RapportCampagne, Graphique and TableauValeurs have setters, so these are the only boxes a caller
 * can preset.
 */
using System.Windows.Forms;
using Global;

namespace Melredor
{
    /// <summary>
    /// Choix des pages à imprimer ou à exporter : rapport, alarmes, graphique, tableau de valeurs,
    /// indice de confinement (seulement s'il est calculable), signatures et actions.
    /// </summary>
    public class FRM_choixPageImpressions : Form
    {
        private CheckBox CHB_rapportCampagne;
        private CheckBox CHB_alarmes;
        private CheckBox CHB_graphique;
        private CheckBox CHB_tableauValeurs;
        private CheckBox CHB_indiceConfinement;
        private CheckBox CHB_signatures;
        private CheckBox CHB_actions;
        private Button BTN_valider;
        private Button BTN_annuler;

        public FRM_choixPageImpressions(bool indicePossible)
        {
            InitializeComponent();
            this.Icon = OptionsGraphiques.RecupIcone();
            // When this is false the user cannot tick the box, and with no setter
            // IndiceConfinement then stays false.
            CHB_indiceConfinement.Enabled = indicePossible;
            this.Text = OptionsRegionales.RecupTraduction("Trad_ChoixPages");
            CHB_rapportCampagne.Text = OptionsRegionales.RecupTraduction("Trad_RapportCampagne");
            CHB_alarmes.Text = OptionsRegionales.RecupTraduction("Trad_detailsAlarme");
            CHB_graphique.Text = OptionsRegionales.RecupTraduction("Trad_Graphique");
            CHB_tableauValeurs.Text = OptionsRegionales.RecupTraduction("Trad_TableauPoints");
            CHB_indiceConfinement.Text = OptionsRegionales.RecupTraduction("Trad_IndiceConfinement");
            CHB_signatures.Text = OptionsRegionales.RecupTraduction("Trad_signatures");
            CHB_actions.Text = OptionsRegionales.RecupTraduction("Trad_auditTrail");
            BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Valider");
            BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Annuler");
        }

        /// <summary>
        /// Each property reads the check box's live state, so values are only meaningful while the
        /// form and its controls still exist.
        /// </summary>
        public bool RapportCampagne { get { return CHB_rapportCampagne.Checked; } set { CHB_rapportCampagne.Checked = value; } }
        public bool Alarmes { get { return CHB_alarmes.Checked; } }
        public bool Graphique { get { return CHB_graphique.Checked; } set { CHB_graphique.Checked = value; } }
        public bool TableauValeurs { get { return CHB_tableauValeurs.Checked; } set { CHB_tableauValeurs.Checked = value; } }
        public bool IndiceConfinement { get { return CHB_indiceConfinement.Checked; } }
        public bool Signatures { get { return CHB_signatures.Checked; } }
        public bool Actions { get { return CHB_actions.Checked; } }

        /// <summary>
        /// Stacks the boxes 28 px apart from y = 12 in array order, so after seven boxes y is 208.
        /// The buttons then sit at 216 and the client height is 256. Reordering the array changes
        /// the on-screen order, and the dialog's size follows automatically.
        /// </summary>
        private void InitializeComponent()
        {
            this.CHB_rapportCampagne = new CheckBox();
            this.CHB_alarmes = new CheckBox();
            this.CHB_graphique = new CheckBox();
            this.CHB_tableauValeurs = new CheckBox();
            this.CHB_indiceConfinement = new CheckBox();
            this.CHB_signatures = new CheckBox();
            this.CHB_actions = new CheckBox();
            this.BTN_valider = new Button();
            this.BTN_annuler = new Button();
            this.SuspendLayout();
            int y = 12;
            foreach (CheckBox chb in new[] { CHB_rapportCampagne, CHB_alarmes, CHB_graphique, CHB_tableauValeurs, CHB_indiceConfinement, CHB_signatures, CHB_actions })
            {
                chb.Location = new System.Drawing.Point(16, y);
                chb.Size = new System.Drawing.Size(260, 24);
                this.Controls.Add(chb);
                y += 28;
            }
            this.BTN_valider.DialogResult = DialogResult.OK;
            this.BTN_valider.Location = new System.Drawing.Point(100, y + 8);
            this.BTN_valider.Size = new System.Drawing.Size(85, 28);
            this.BTN_annuler.DialogResult = DialogResult.Cancel;
            this.BTN_annuler.Location = new System.Drawing.Point(191, y + 8);
            this.BTN_annuler.Size = new System.Drawing.Size(85, 28);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.BTN_annuler);
            this.AcceptButton = this.BTN_valider;
            this.CancelButton = this.BTN_annuler;
            this.ClientSize = new System.Drawing.Size(292, y + 48);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FRM_choixPageImpressions";
            this.ResumeLayout(false);
        }
    }
}
