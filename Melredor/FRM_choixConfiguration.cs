/*
 * Lists the .xml files in the folder built from OptionsGenerales.CheminDossierConfigAppareils and
 * the device's Designation, and returns the full path of the one picked. The constructor stores
 * the device before anything reads CheminDossier, then fills the list last. Selecting an item
 * enables BTN_valider, and double-clicking an item closes the dialog with OK.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Global;
using Produits;

namespace Melredor
{
    /// <summary>
    /// Choix d'une configuration enregistrée pour le modèle de l'appareil : les fichiers .xml du dossier
    /// CheminDossierConfigAppareils\Designation (là où BTN_enregistrerConfig les écrit).
    /// </summary>
    public class FRM_choixConfiguration : Form, FenetreMelredor
    {
        private ListBox LB_configurations;
        private Button BTN_valider;
        private Button BTN_annuler;
        private Kistock _appareil;

        /// <summary>Chemin du fichier de configuration choisi</summary>
        public string ConfigurationSelectionnee
        {
            // Adds back the .xml extension that InitialiserDonnees stripped, so item A in folder D
            // gives D\A.xml; with no selection the result is an empty string.
            get { return LB_configurations.SelectedItem == null ? "" : CheminDossier + "\\" + LB_configurations.SelectedItem + ".xml"; }
        }

        private string CheminDossier
        {
            get { return OptionsGenerales.CheminDossierConfigAppareils + "\\" + _appareil.Designation; }
        }

        public FRM_choixConfiguration(Kistock aAppareil)
        {
            // Must be set before InitialiserDonnees runs, because CheminDossier reads
            // _appareil.Designation.
            _appareil = aAppareil;
            InitializeComponent();

            AppliquerTheme();
            AppliquerTraduction();
            AppliquerLicence();
            InitialiserDonnees();
        }

        /// <summary>
        /// BTN_valider starts disabled and is enabled only while an item is selected, so Enter
        /// cannot validate an empty choice.
        /// </summary>
        private void InitializeComponent()
        {
            LB_configurations = new ListBox();
            BTN_valider = new Button();
            BTN_annuler = new Button();
            SuspendLayout();
            LB_configurations.Location = new Point(12, 12);
            LB_configurations.Size = new Size(300, 200);
            LB_configurations.Sorted = true;
            LB_configurations.SelectedIndexChanged += (s, e) => BTN_valider.Enabled = LB_configurations.SelectedItem != null;
            LB_configurations.DoubleClick += (s, e) => { if (LB_configurations.SelectedItem != null) { DialogResult = DialogResult.OK; } };
            BTN_valider.DialogResult = DialogResult.OK;
            BTN_valider.Enabled = false;
            BTN_valider.Location = new Point(156, 220);
            BTN_valider.Size = new Size(75, 25);
            BTN_annuler.DialogResult = DialogResult.Cancel;
            BTN_annuler.Location = new Point(237, 220);
            BTN_annuler.Size = new Size(75, 25);
            AcceptButton = BTN_valider;
            CancelButton = BTN_annuler;
            ClientSize = new Size(324, 257);
            Controls.Add(LB_configurations);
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
            Text = OptionsRegionales.RecupTraduction("Trad_chargerConfig");
            BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Valider");
            BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Annuler");
        }

        public void AppliquerLicence()
        {
        }

        public void InitialiserDonnees()
        {
            LB_configurations.Items.Clear();
            // A missing folder leaves the list empty, so validation stays disabled.
            if (Directory.Exists(CheminDossier))
            {
                foreach (string fichier in Directory.GetFiles(CheminDossier, "*.xml"))
                {
                    LB_configurations.Items.Add(Path.GetFileNameWithoutExtension(fichier));
                }
            }
        }
    }
}
