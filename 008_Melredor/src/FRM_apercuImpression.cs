using System;
using System.IO;
using System.Windows.Forms;
using Campagnes;
using Global;

namespace Melredor
{
    /// <summary>
    /// Aperçu avant impression du fichier de campagnes : à l'ouverture, choix des pages (comme pour
    /// l'impression), puis aperçu page par page et impression. La page du graphique prend le
    /// graphique de la fenêtre propriétaire (FRM_campagne).
    /// </summary>
    public class FRM_apercuImpression : Form
    {
        private readonly FichierCampagnes _fichierCampagnes;
        private readonly DataGridView _tableauValeurs;
        private Impressions.Document _impression;

        private PrintPreviewControl PPC_apercu;
        private Panel PNL_outils;
        private Button BTN_imprimer;
        private NumericUpDown NUD_page;

        public FRM_apercuImpression(FichierCampagnes fichierCampagnes, DataGridView tableauValeurs)
        {
            _fichierCampagnes = fichierCampagnes;
            _tableauValeurs = tableauValeurs;
            InitializeComponent();
            this.Icon = OptionsGraphiques.RecupIcone();
            this.Text = OptionsRegionales.RecupTraduction("Trad_ApercuImpression");
            BTN_imprimer.Text = OptionsRegionales.RecupTraduction("Trad_Imprimer");
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            using (FRM_choixPageImpressions choix = new FRM_choixPageImpressions(_fichierCampagnes.IndiceConfinementPossible))
            {
                choix.RapportCampagne = true;
                if (choix.ShowDialog(this) != DialogResult.OK)
                {
                    Close();
                    return;
                }
                _impression = new Impressions.Document(_fichierCampagnes);
                _impression.ApercuComplet = true;
                string cheminImage = Parametres.LireParametre<string>("ImageImpression");
                _impression.ImageEntete = File.Exists(cheminImage) ? System.Drawing.Image.FromFile(cheminImage) : OptionsGraphiques.RecupImage("autres", "logo_impression");
                if (choix.RapportCampagne)
                    _impression.PagesModeles.Add(new Impressions.PageRapport(_impression, _fichierCampagnes));
                if (choix.Alarmes)
                    _impression.PagesModeles.Add(new Impressions.PageAlarmes(_impression, _fichierCampagnes));
                if (choix.Graphique)
                    _impression.PagesModeles.Add(new Impressions.PageGraphique(_impression, _fichierCampagnes, ((FRM_campagne)Owner).UCC_graphique.Graphique));
                if (choix.TableauValeurs)
                    _impression.PagesModeles.Add(new Impressions.PageTableauValeurs(_impression, _fichierCampagnes, _tableauValeurs));
                if (choix.IndiceConfinement)
                    _impression.PagesModeles.Add(new Impressions.PageIndiceConfinement(_impression, _fichierCampagnes));
                if (choix.Signatures || choix.Actions)
                {
                    Impressions.PageActionsSignatures pageGestion = new Impressions.PageActionsSignatures(_impression, _fichierCampagnes);
                    pageGestion.ImprimerSignature = choix.Signatures;
                    pageGestion.ImprimerActions = choix.Actions;
                    _impression.PagesModeles.Add(pageGestion);
                }
            }
            PPC_apercu.Document = _impression.DocumentImpression;
        }

        private void NUD_page_ValueChanged(object sender, EventArgs e)
        {
            PPC_apercu.StartPage = (int)NUD_page.Value - 1;
        }

        private void BTN_imprimer_Click(object sender, EventArgs e)
        {
            using (PrintDialog print = new PrintDialog())
            {
                print.AllowPrintToFile = false;
                print.Document = _impression.DocumentImpression;
                if (print.ShowDialog(this) == DialogResult.OK)
                    _impression.Imprimer();
            }
        }

        protected override void Dispose(bool disposing)
        {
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
