/*
 * Previews and prints a campaign file. Once the form is shown, it asks which pages to include, has
 * the owning FRM_campagne build the print document from that choice, and binds it to the preview
 * control. The page spinner moves the preview, and the print button sends the same document to a
 * printer. The form owns that document and disposes it.
 */
using System;
using System.Windows.Forms;
using Campagnes;
using Global;

namespace Melredor
{
    /// <summary>
    /// Aperçu avant impression du fichier de campagnes : à l'ouverture, choix des pages (comme pour
    /// l'impression), puis aperçu page par page et impression. Les pages sont assemblées par la
    /// fenêtre propriétaire (FRM_campagne), comme pour l'impression.
    /// </summary>
    public class FRM_apercuImpression : Form
    {
        private readonly FichierCampagnes _fichierCampagnes;
        /// <summary>
        /// Stays null until the page choice is accepted in OnShown, and remains null if it is
        /// cancelled.
        /// </summary>
        private Impressions.Document _impression;

        private PrintPreviewControl PPC_apercu;
        private Panel PNL_outils;
        private Button BTN_imprimer;
        private NumericUpDown NUD_page;

        public FRM_apercuImpression(FichierCampagnes fichierCampagnes)
        {
            _fichierCampagnes = fichierCampagnes;
            InitializeComponent();
            this.Icon = OptionsGraphiques.RecupIcone();
            this.Text = OptionsRegionales.RecupTraduction("Trad_ApercuImpression");
            BTN_imprimer.Text = OptionsRegionales.RecupTraduction("Trad_Imprimer");
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The choice dialog runs in OnShown so it can be parented to this visible window.
            // Cancelling it closes the preview at once.
            using (FRM_choixPageImpressions choix = new FRM_choixPageImpressions(_fichierCampagnes.IndiceConfinementPossible))
            {
                choix.RapportCampagne = true;
                if (choix.ShowDialog(this) != DialogResult.OK)
                {
                    Close();
                    return;
                }
                // Owner is cast directly, so showing this form without an FRM_campagne owner
                // throws here.
                _impression = ((FRM_campagne)Owner).CreerImpression(choix);
                _impression.ApercuComplet = true;
            }
            PPC_apercu.Document = _impression.DocumentImpression;
        }

        private void NUD_page_ValueChanged(object sender, EventArgs e)
        {
            // The spinner counts from 1 and StartPage counts from 0, so spinner value 3 gives
            // StartPage 2.
            PPC_apercu.StartPage = (int)NUD_page.Value - 1;
        }

        private void BTN_imprimer_Click(object sender, EventArgs e)
        {
            using (PrintDialog print = new PrintDialog())
            {
                print.AllowPrintToFile = false;
                // The printer receives the document already previewed, so it prints the pages
                // chosen at opening.
                print.Document = _impression.DocumentImpression;
                if (print.ShowDialog(this) == DialogResult.OK)
                {
                    // Mono's preview leaves its own controller on the document: printing needs the printer's.
                    _impression.DocumentImpression.PrintController = new System.Drawing.Printing.StandardPrintController();
                    _impression.Imprimer();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers a cancelled page choice, where no document was created.
            if (disposing && _impression != null)
                _impression.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PPC_apercu = new PrintPreviewControl();
            this.PNL_outils = new Panel();
            this.BTN_imprimer = new Button();
            this.NUD_page = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_page)).BeginInit();
            this.SuspendLayout();
            this.PPC_apercu.Dock = DockStyle.Fill;
            this.PPC_apercu.AutoZoom = true;
            this.BTN_imprimer.Location = new System.Drawing.Point(6, 6);
            this.BTN_imprimer.Size = new System.Drawing.Size(100, 28);
            this.BTN_imprimer.Click += new EventHandler(this.BTN_imprimer_Click);
            this.NUD_page.Location = new System.Drawing.Point(114, 9);
            this.NUD_page.Size = new System.Drawing.Size(60, 22);
            this.NUD_page.Minimum = 1;
            this.NUD_page.Maximum = 999;
            this.NUD_page.ValueChanged += new EventHandler(this.NUD_page_ValueChanged);
            this.PNL_outils.Dock = DockStyle.Top;
            this.PNL_outils.Height = 40;
            this.PNL_outils.Controls.Add(this.BTN_imprimer);
            this.PNL_outils.Controls.Add(this.NUD_page);
            this.Controls.Add(this.PPC_apercu);
            this.Controls.Add(this.PNL_outils);
            this.ClientSize = new System.Drawing.Size(800, 900);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FRM_apercuImpression";
            ((System.ComponentModel.ISupportInitialize)(this.NUD_page)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
