/*
 * Lets the user define the name, free-text unit and formula of a calculated channel. The
 * constructor lists the recorded channels with sequential codes and preloads the fields when a
 * channel is given. Double-clicking a listed channel inserts its code into the formula. Validating
 * checks the input, then either appends a new channel to VoiesCalculer or updates the given one in
 * place. Cancelling goes through CancelButton and changes nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Campagnes;
using Global;
using Protocoles.Norneren;

namespace Melredor
{
    /// <summary>
    /// Création (voie null) ou modification d'une voie calculée de la campagne : nom, unité libre et
    /// formule, où #001 à #009 désignent les voies enregistrées dans leur ordre (liste à gauche,
    /// double-clic pour insérer). La formule est vérifiée par la campagne avant validation.
    /// </summary>
    public class FRM_fonctionsCalculer : Form
    {
        private readonly Campagne _campagne;
        private readonly Voie _voie;

        private ListBox LB_voies;
        private Label LBL_nom;
        private TextBox TXB_nom;
        private Label LBL_unite;
        private TextBox TXB_unite;
        private Label LBL_formule;
        private TextBox TXB_formule;
        private Button BTN_valider;
        private Button BTN_annuler;

        public FRM_fonctionsCalculer(Campagne campagne, Voie voie)
        {
            _campagne = campagne;
            _voie = voie;
            InitializeComponent();
            this.Icon = OptionsGraphiques.RecupIcone();
            this.Text = OptionsRegionales.RecupTraduction(voie == null ? "Trad_AjoutFonctio" : "Trad_ModifierFonction");
            LBL_nom.Text = OptionsRegionales.RecupTraduction("Trad_Nom");
            LBL_unite.Text = OptionsRegionales.RecupTraduction("Trad_Unite");
            LBL_formule.Text = OptionsRegionales.RecupTraduction("Trad_Formule");
            BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Valider");
            BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Annuler");
            // Codes count only channels with Enregistrer set, so they follow list position rather
            // than NumeroVoie: with A recorded, B not and C recorded, A is #001 and C is #002.
            int code = 1;
            foreach (Voie v in campagne.Voies.Where(v => v.Enregistrer))
                LB_voies.Items.Add("#" + (code++).ToString("000") + " : " + v.NomCompletSansNumCampagne);
            if (voie != null)
            {
                TXB_nom.Text = voie.NomModifier;
                TXB_unite.Text = voie.UniteModifier.Designation;
                // An edited channel without calculation parameters opens with an empty formula.
                if (voie.ParametresVoieCalculee != null)
                    TXB_formule.Text = voie.ParametresVoieCalculee.Expression;
            }
        }

        private void LB_voies_DoubleClick(object sender, EventArgs e)
        {
            if (LB_voies.SelectedItem != null)
            {
                // The first four characters are the code, for example "#002". They replace the
                // current selection or are inserted at the caret.
                TXB_formule.SelectedText = LB_voies.SelectedItem.ToString().Substring(0, 4);
                TXB_formule.Focus();
            }
        }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name and a formula rejected by the campaign show the same
            // message. The dialog stays open and no channel is touched.
            if (TXB_nom.Text.Trim().Length == 0 || !_campagne.VerifierSyntaxFormule(TXB_formule.Text))
            {
                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurFormule"));
                return;
            }
            Voie voie = _voie;
            if (voie == null)
            {
                voie = new Voie();
                // The new number follows every existing channel, recorded or calculated: 8
                // channels plus 2 calculated ones gives 11.
                voie.NumeroVoie = _campagne.Voies.Count + _campagne.VoiesCalculer.Count + 1;
                voie.Enregistrer = true;
                voie.Visible = true;
                voie.Unite.Code = Module.Unites.Libre;
                voie.UniteModifier.Code = Module.Unites.Libre;
                voie.Unite.NbDecimales = 1;
                voie.UniteModifier.NbDecimales = 1;
                voie.ParametresVoieCalculee = new ParametresVoieCalculee() { TypeFonction = ParametresVoieCalculee.TypeFonctionCalcule.Personnaliser };
                _campagne.VoiesCalculer.Add(voie);
            }
            else if (voie.ParametresVoieCalculee == null)
            {
                // This guarantees parameters exist before the Expression assignment below.
                voie.ParametresVoieCalculee = new ParametresVoieCalculee() { TypeFonction = ParametresVoieCalculee.TypeFonctionCalcule.Personnaliser };
            }
            // Both names get the trimmed text, but the unit designation is stored untrimmed in
            // both Unite and UniteModifier.
            voie.Nom = TXB_nom.Text.Trim();
            voie.NomModifier = voie.Nom;
            voie.Unite.Designation = TXB_unite.Text;
            voie.UniteModifier.Designation = TXB_unite.Text;
            voie.ParametresVoieCalculee.Expression = TXB_formule.Text;
            // The channel objects are already modified here. Setting DialogResult closes the modal
            // dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.LB_voies = new ListBox();
            this.LBL_nom = new Label();
            this.TXB_nom = new TextBox();
            this.LBL_unite = new Label();
            this.TXB_unite = new TextBox();
            this.LBL_formule = new Label();
            this.TXB_formule = new TextBox();
            this.BTN_valider = new Button();
            this.BTN_annuler = new Button();
            this.SuspendLayout();
            this.LB_voies.Location = new System.Drawing.Point(12, 12);
            this.LB_voies.Size = new System.Drawing.Size(240, 200);
            this.LB_voies.DoubleClick += new EventHandler(this.LB_voies_DoubleClick);
            this.LBL_nom.Location = new System.Drawing.Point(264, 12);
            this.LBL_nom.Size = new System.Drawing.Size(260, 18);
            this.TXB_nom.Location = new System.Drawing.Point(264, 32);
            this.TXB_nom.Size = new System.Drawing.Size(260, 22);
            this.LBL_unite.Location = new System.Drawing.Point(264, 62);
            this.LBL_unite.Size = new System.Drawing.Size(260, 18);
            this.TXB_unite.Location = new System.Drawing.Point(264, 82);
            this.TXB_unite.Size = new System.Drawing.Size(260, 22);
            this.LBL_formule.Location = new System.Drawing.Point(264, 112);
            this.LBL_formule.Size = new System.Drawing.Size(260, 18);
            this.TXB_formule.Multiline = true;
            this.TXB_formule.Location = new System.Drawing.Point(264, 132);
            this.TXB_formule.Size = new System.Drawing.Size(260, 80);
            this.BTN_valider.Location = new System.Drawing.Point(348, 224);
            this.BTN_valider.Size = new System.Drawing.Size(85, 28);
            this.BTN_valider.Click += new EventHandler(this.BTN_valider_Click);
            this.BTN_annuler.DialogResult = DialogResult.Cancel;
            this.BTN_annuler.Location = new System.Drawing.Point(439, 224);
            this.BTN_annuler.Size = new System.Drawing.Size(85, 28);
            this.Controls.AddRange(new Control[] { LB_voies, LBL_nom, TXB_nom, LBL_unite, TXB_unite, LBL_formule, TXB_formule, BTN_valider, BTN_annuler });
            this.CancelButton = this.BTN_annuler;
            this.ClientSize = new System.Drawing.Size(536, 264);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FRM_fonctionsCalculer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
