/*
 * Lets the user view and change the slope and offset correction of each correctable measurement of
 * a connected Kistock and, for class 320 units, of its probes. The constructor stores the device,
 * builds the controls, then applies theme, translations and licence before InitialiserDonnees
 * fills the combo box. Each selection change runs ActualiserValeursMesure, which shows the stored
 * slope and offset and chooses which correction controls appear. The three write handlers change
 * the selected CorrectionMesure in place, send it to the device or to a probe chosen from its
 * number, and put the old values back if the write fails. The °F boxes mirror the numeric inputs
 * whenever they change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Produits;
using Protocoles;
using static Protocoles.Norneren.Module;
using Global;

namespace Melredor
{
    public partial class FRM_correctionMesure : Form, FenetreMelredor
    {
        #region CHAMPS
        /// <summary>
        /// Device passed to the constructor; every read and every correction write in this form
        /// goes through it or its Sondes.
        /// </summary>
        Kistock _appareilConnecte;
        #endregion

        #region CONSTRUCTEUR
        /// <summary>
        /// The device is stored before InitializeComponent and InitialiserDonnees runs last,
        /// because loading needs both the device and the combo box to exist.
        /// </summary>
        public FRM_correctionMesure(Kistock aAppareil)
        {
            _appareilConnecte = aAppareil;
            InitializeComponent();
            AppliquerTheme();
            AppliquerTraduction();
            AppliquerLicence();
            InitialiserDonnees();
        }
        #endregion

        #region METHODES
        public void AppliquerTheme()
        {
            Icon = OptionsGraphiques.RecupIcone();
        }

        public void AppliquerTraduction()
        {
            // The window title is the application name, not a translated caption; every other
            // control below takes its text from a translation key.
            Text = OptionsGenerales.NomApplication;
            CTRL_entete.Texte = OptionsRegionales.RecupTraduction("Trad_Ajustage", "");
            LBL_Mesure.Text = OptionsRegionales.RecupTraduction("Trad_mesures", "");
            LBL_methode.Text = OptionsRegionales.RecupTraduction("Trad_methodeCorrection", "");
            // " : " is appended by hand, so the translations hold only the bare word.
            LBL_coeff.Text = OptionsRegionales.RecupTraduction("Trad_coeff", "") + " : ";
            LBL_offset.Text = OptionsRegionales.RecupTraduction("Trad_offset", "") + " : ";
            BTN_retourConfigUsine.Text = OptionsRegionales.RecupTraduction("Trad_retourUsine", "");
            RB_1pt.Text = OptionsRegionales.RecupTraduction("Trad_1pt", "");
            RB_2pts.Text = OptionsRegionales.RecupTraduction("Trad_2pts", "");
            LBL_valeurs.Text = OptionsRegionales.RecupTraduction("Trad_valeurs", "");
            LBL_1ptOffset.Text = OptionsRegionales.RecupTraduction("Trad_offset", "") + " : ";
            BTN_valider1pt.Text = OptionsRegionales.RecupTraduction("Trad_Valider", "");
            BTN_fermer.Text = OptionsRegionales.RecupTraduction("Trad_Fermer", "");
            LBL_ptHaut.Text = OptionsRegionales.RecupTraduction("Trad_pointHaut", "") + " : ";
            LBL_pointBas.Text = OptionsRegionales.RecupTraduction("Trad_pointBas", "") + " : ";
            LBL_etalon.Text = OptionsRegionales.RecupTraduction("Trad_etalon", "");
            LBL_kistock.Text = OptionsRegionales.RecupTraduction("Trad_kistock", "");
            BTN_validerCorrection2pts.Text = OptionsRegionales.RecupTraduction("Trad_Valider", "");
        }

        public void AppliquerLicence()
        {
            // Demo and Invalide licences disable both entry panels; the validate buttons sit
            // inside them, so no correction can be written. Any other licence value leaves the
            // panels as the designer set them.
            switch (OptionsGenerales.TypeLicence)
            {
                case Licence.TypesLicence.Limitee:
                case Licence.TypesLicence.Complete:
                    PNL_1pt.Enabled = true;
                    PNL_2pts.Enabled = true;
                    break;
                case Licence.TypesLicence.Demo:
                case Licence.TypesLicence.Invalide:
                    PNL_1pt.Enabled = false;
                    PNL_2pts.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Initialiser les données de la fenêtre de la correction mesure
        /// </summary>
        public void InitialiserDonnees()
        {
            // Number of entries already in the combo box when a probe is read; it starts at 0 and
            // is refreshed before each probe.
            int cLimitMesure = 0;
            OptionsGraphiques.AfficherFenetreChargement(
                OptionsRegionales.RecupTraduction("Trad_Chargement", ""),
                OptionsRegionales.RecupTraduction("Trad_ChargementEnCours", "") + " ...");
            // The device's own measurements are read and listed first, so they always head the
            // combo box and the routing by number in the write handlers depends on that order.
            _appareilConnecte.LireMesuresCorrigeables();
            foreach (CorrectionMesure cMesCorrige in _appareilConnecte.MesuresCorrigeables)
            {
                CMB_mesure.Items.Add(cMesCorrige);
            }
            // Only class 320 devices are searched for probes; for other classes the list holds the
            // device's measurements alone.
            if (_appareilConnecte.CodeClasse == Classe.Classe320)
            {
                _appareilConnecte.RechercherSondes();
                // Fixed half-second pauses before the probe loop and before each probe read; they
                // block the UI thread, which is why a loading window is shown around this method.
                System.Threading.Thread.Sleep(500);
                foreach (Sonde cSonde in _appareilConnecte.Sondes)
                {
                    // The probe is told how many entries precede its own, so the count grows as
                    // each probe's measurements are appended.
                    cLimitMesure = CMB_mesure.Items.Count;
                    System.Threading.Thread.Sleep(500);
                    cSonde.LireMesuresCorrigeables(cLimitMesure);
                    foreach (CorrectionMesure cMesCorrige in cSonde.MesuresCorrigeables)
                    {
                        CMB_mesure.Items.Add(cMesCorrige);
                    }
                }
            }
            if (CMB_mesure.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which fills the display for the
                // first entry; with an empty list nothing is selected and the display stays blank.
                CMB_mesure.SelectedIndex = 0;
            }
            // Not reached if a read throws, since there is no try/finally around the loading
            // window.
            OptionsGraphiques.MasquerFenetreChargement();
        }

        // Actualiser la pente et l'offset affiché suivant la mesure choisir.
        private void ActualiserValeursMesure()
        {
            // Reads the selected item as CorrectionMesure and rebuilds every display that depends
            // on it from its Pente, Offset and Unite.
            CorrectionMesure cMesCorrigee = CMB_mesure.SelectedItem as CorrectionMesure;
            Boolean pModifie = false;
            // Affichage des valeurs utilisées actuellement pour la mesure.
            TXB_coeff.Text = cMesCorrigee.Pente.ToString("0.00");
            // TXB_offset is multiline so a second line in °F can be added below for temperatures.
            TXB_offset.Text = cMesCorrigee.Offset.ToString("0.00") + " " + cMesCorrigee.Unite.Designation;

            // Affichage de l'unité dans les différents tbox.
            LBL_unite1pt.Text = cMesCorrigee.Unite.Designation;
            LBL_unite2ptBas.Text = cMesCorrigee.Unite.Designation;
            LBL_unite2ptHaut.Text = cMesCorrigee.Unite.Designation;

            // Add different unit for temperature
            if (cMesCorrigee.Unite.TypeMesure == TypeMesure.Temperature)
            {
                // An offset is a temperature difference, so it is scaled by 1.8 without adding 32;
                // an offset of 2.00 shows as 3.60 °F.
                TXB_offset.Text += Environment.NewLine + (cMesCorrigee.Offset * 1.8).ToString("0.00") + " °F";
            }

            // Si les valeurs sont différentes affiche en rouge.
            if (cMesCorrigee.Pente != 1)
            {
                // A slope other than 1 or an offset other than 0 means a correction is already
                // stored; each is shown in red and marks the measurement as modified.
                TXB_coeff.ForeColor = Color.Red;
                pModifie = true;
            }
            else
            {
                TXB_coeff.ForeColor = Color.Black;
            }
            if (cMesCorrigee.Offset != 0)
            {
                TXB_offset.ForeColor = Color.Red;
                pModifie = true;
            }
            else
            {
                TXB_offset.ForeColor = Color.Black;
            }

            // Affiche les composant suivant si la correction a pu déjà etre modifié par l'utilisateur.
            if (pModifie == true)
            {
                // When a correction is stored, the method choice and entry panels are hidden and
                // only the factory reset button is offered, so a new correction is meant to be
                // entered from the neutral 1 and 0.
                BTN_retourConfigUsine.Visible = true;
                PNL_1pt.Visible = false;
                PNL_2pts.Visible = false;
                LBL_valeurs.Visible = false;
                LBL_methode.Visible = false;
                RB_1pt.Visible = false;
                RB_2pts.Visible = false;
            }
            else
            {
                BTN_retourConfigUsine.Visible = false;
                // Panel visibility follows whichever radio button is currently checked, so the
                // chosen method survives a change of measurement.
                PNL_1pt.Visible = RB_1pt.Checked;
                PNL_2pts.Visible = RB_2pts.Checked;
                LBL_valeurs.Visible = true;
                LBL_methode.Visible = true;
                RB_1pt.Visible = true;
                RB_2pts.Visible = true;
            }

            // Si la mesure est de type tension, changer le texte affiché dans le panel de 1 point et masque
            if (cMesCorrigee.Mesure == TypeMesure.Tension)
            {
                // Voltage measurements allow only the 1-point method; the single field is
                // relabelled as a coefficient because BTN_valider1pt_Click then writes it as the
                // slope.
                RB_1pt.Checked = true;
                RB_2pts.Visible = false;
                LBL_1ptOffset.Text = OptionsRegionales.RecupTraduction("Trad_coeff", "") + " : ";
            }
            else
            {
                // The 2-point button is shown again only when no correction is stored, so this
                // branch does not undo the hiding done above.
                if (!pModifie)
                    RB_2pts.Visible = true;
                LBL_1ptOffset.Text = OptionsRegionales.RecupTraduction("Trad_offset", "") + " : ";
            }

            // Si unité température afficher les mesures convertie en °F
            TXB_offsetF.Text = (NUD_offset.Value * 1.8M).ToString("0.0");
            // Absolute points use °F = °C × 1.8 + 32 (20.00 gives 68.0), while the offset line
            // above uses × 1.8 alone because it is a difference.
            TXB_ptBasEtalF.Text = (NUD_ptBasEtal.Value * 1.8M + 32).ToString("0.0");
            TXB_ptBasKisF.Text = (NUD_ptBasKis.Value * 1.8M + 32).ToString("0.0");
            TXB_ptHautEtalF.Text = (NUD_ptHautEtal.Value * 1.8M + 32).ToString("0.0");
            TXB_ptHautKisF.Text = (NUD_ptHautKis.Value * 1.8M + 32).ToString("0.0");
            // The °F boxes and their labels are filled for every measurement but shown only when
            // the unit's measure type is temperature.
            if (cMesCorrigee.Unite.TypeMesure == TypeMesure.Temperature)
            {
                TXB_offsetF.Visible = true;
                TXB_ptBasEtalF.Visible = true;
                TXB_ptBasKisF.Visible = true;
                TXB_ptHautEtalF.Visible = true;
                TXB_ptHautKisF.Visible = true;
                LBL_1ptF.Visible = true;
                LBL_unite2poinHautF.Visible = true;
                LBL_unite2PointBasF.Visible = true;
            }
            else
            {
                TXB_offsetF.Visible = false;
                TXB_ptBasEtalF.Visible = false;
                TXB_ptBasKisF.Visible = false;
                TXB_ptHautEtalF.Visible = false;
                TXB_ptHautKisF.Visible = false;
                LBL_1ptF.Visible = false;
                LBL_unite2poinHautF.Visible = false;
                LBL_unite2PointBasF.Visible = false;
            }
        }

        // Évènement appeler lors du changement de mesure.
        private void CMB_mesure_SelectedIndexChanged(object sender, EventArgs e)
        {
                // Every change of selection, including the one made by InitialiserDonnees,
                // rebuilds the whole display.
                ActualiserValeursMesure();   
        }

        // Évènement appeler lorsque l'utilisateur change de méthode de correction.
        private void RB_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it runs for the one being unchecked and
            // for the one being checked; the result depends only on RB_1pt.
            if (RB_1pt.Checked)
            {
                PNL_1pt.Visible = true;
                PNL_2pts.Visible = false;
            }
            else
            {
                PNL_1pt.Visible = false;
                PNL_2pts.Visible = true;
            }
        }

        /// <summary>
        /// Évènement appeler au clic sur le bouton de valider. Prise en compte de la correction 1 point.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_valider1pt_Click(object sender, EventArgs e)
        {
            // The item from the combo box is modified in place, so its current slope and offset
            // are saved first for restoring after a failed write.
            CorrectionMesure cMesure = CMB_mesure.SelectedItem as CorrectionMesure;
            float defPente = cMesure.Pente;
            float defOffset = cMesure.Offset;

            // For voltage the entered value becomes the slope with zero offset; for anything else
            // the slope is reset to 1 and the value becomes the offset, e.g. 0.50 gives Pente 1,
            // Offset 0.5.
            if (cMesure.Mesure == TypeMesure.Tension)
            {
                cMesure.Pente = Convert.ToSingle(NUD_offset.Value);
                cMesure.Offset = 0;
            }
            else
            {
                cMesure.Pente = 1;
                cMesure.Offset = Convert.ToSingle(NUD_offset.Value);
            }
            // Measurement numbers are treated as consecutive across device, first probe, second
            // probe. With 3 device measurements and 2 on the first probe, number 2 goes to the
            // device, 4 to Sondes[0] and 6 to Sondes[1].
            if (cMesure.Numero <= _appareilConnecte.MesuresCorrigeables.Length)
            {
                if (_appareilConnecte.EcrireCorrection(cMesure) == Resultat.Ok)
                    OptionsGraphiques.AfficherMessageInformation(
                        OptionsRegionales.RecupTraduction("Trad_correctionTermine", ""));
                else
                {
                    // Restoring the saved values keeps the list entry matching what the device
                    // still holds after a failed write.
                    cMesure.Pente = defPente;
                    cMesure.Offset = defOffset;
                    OptionsGraphiques.AfficherMessageErreur(
                        OptionsRegionales.RecupTraduction("Trad_Ajustage", "") 
                        + " : " + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
                }
            }
            else if (cMesure.Numero <= _appareilConnecte.MesuresCorrigeables.Length
                + _appareilConnecte.Sondes[0].MesuresCorrigeables.Length)
            {
                // Sondes[0] is indexed only once the number exceeds the device's own count, so
                // this line is reached only when probe measurements were listed.
                if (_appareilConnecte.Sondes[0].EcrireCorrection(cMesure) == Resultat.Ok)
                    OptionsGraphiques.AfficherMessageInformation(
                            OptionsRegionales.RecupTraduction("Trad_correctionTermine", ""));
                else
                {
                    cMesure.Pente = defPente;
                    cMesure.Offset = defOffset;
                    OptionsGraphiques.AfficherMessageErreur(
                        OptionsRegionales.RecupTraduction("Trad_Ajustage", "") 
                        + " : " + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
                }
            }
            else
            {
                // Every number above the device and first-probe counts is sent to the second
                // probe.
                if (_appareilConnecte.Sondes[1].EcrireCorrection(cMesure) == Resultat.Ok)
                    OptionsGraphiques.AfficherMessageInformation(
                            OptionsRegionales.RecupTraduction("Trad_correctionTermine", ""));
                else
                {
                    cMesure.Pente = defPente;
                    cMesure.Offset = defOffset;
                    OptionsGraphiques.AfficherMessageErreur(
                        OptionsRegionales.RecupTraduction("Trad_Ajustage", "") 
                        + " : " + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
                }
            }
            // Refreshing after the write shows the new values in red and swaps the panels for the
            // reset button when the write succeeded.
            ActualiserValeursMesure();
        }

        /// <summary>
        /// Évènement appeler au clic sur le bouton de valider. Prise en compte de la correction 2 points.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_validerCorrection2pts_Click(object sender, EventArgs e)
        {
            // Same save, compute, route and restore sequence as the 1-point handler, wrapped in a
            // try so that a failed computation also restores the saved values.
            CorrectionMesure cMesure = CMB_mesure.SelectedItem as CorrectionMesure;
            float defPente = cMesure.Pente;
            float defOffset = cMesure.Offset;
            try
            {
                // Slope maps the device readings onto the reference readings: reference 0 and 100
                // against device 2 and 98 gives (100 − 0) / (98 − 2) ≈ 1.0417. Equal device points
                // make the decimal division throw, which the catch below handles.
                cMesure.Pente = Convert.ToSingle((NUD_ptHautEtal.Value - NUD_ptBasEtal.Value)
                    / (NUD_ptHautKis.Value - NUD_ptBasKis.Value));
                // Offset is chosen so that the high device reading maps exactly onto the high
                // reference: 100 − 98 × 1.0417 ≈ −2.08. The slope goes through float and back to
                // decimal here, so its rounding carries into the offset.
                cMesure.Offset = Convert.ToSingle(NUD_ptHautEtal.Value - NUD_ptHautKis.Value * Convert.ToDecimal(cMesure.Pente));
                // Routing by measurement number follows the same three ranges as in
                // BTN_valider1pt_Click.
                if (cMesure.Numero <= _appareilConnecte.MesuresCorrigeables.Length)
                {
                    if (_appareilConnecte.EcrireCorrection(cMesure) == Resultat.Ok)
                        OptionsGraphiques.AfficherMessageInformation(
                            OptionsRegionales.RecupTraduction("Trad_correctionTermine", ""));
                    else
                    {
                        cMesure.Pente = defPente;
                        cMesure.Offset = defOffset;
                        OptionsGraphiques.AfficherMessageErreur(
                            OptionsRegionales.RecupTraduction("Trad_Ajustage", "") 
                            + " : " + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
                    }
                }
                else if (cMesure.Numero <= _appareilConnecte.MesuresCorrigeables.Length 
                    + _appareilConnecte.Sondes[0].MesuresCorrigeables.Length)
                {
                    if (_appareilConnecte.Sondes[0].EcrireCorrection(cMesure) == Resultat.Ok)
                        OptionsGraphiques.AfficherMessageInformation(
                            OptionsRegionales.RecupTraduction("Trad_correctionTermine", ""));
                    else
                    {
                        cMesure.Pente = defPente;
                        cMesure.Offset = defOffset;
                        OptionsGraphiques.AfficherMessageErreur(
                            OptionsRegionales.RecupTraduction("Trad_Ajustage", "")
                            + " : " + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
                    }
                }
                else
                {
                    if (_appareilConnecte.Sondes[1].EcrireCorrection(cMesure) == Resultat.Ok)
                        OptionsGraphiques.AfficherMessageInformation(
                            OptionsRegionales.RecupTraduction("Trad_correctionTermine", ""));
                    else
                    {
                        cMesure.Pente = defPente;
                        cMesure.Offset = defOffset;
                        OptionsGraphiques.AfficherMessageErreur(
                            OptionsRegionales.RecupTraduction("Trad_Ajustage", "")
                            + " : " + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, from the computation or from a write, leaves the measurement with
                // the values it had before the click.
                cMesure.Pente = defPente;
                cMesure.Offset = defOffset;
                OptionsGraphiques.AfficherMessageErreur(
                    OptionsRegionales.RecupTraduction("Trad_Ajustage", "")
                    + " : " + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
            }
            // Runs on success, failure and exception alike, so the display always reflects the
            // measurement's current values.
            ActualiserValeursMesure();
        }

        private void BTN_fermer_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Writes the neutral correction, slope 1 and offset 0, through the same routing and
        /// restore-on-failure sequence as the validate buttons.
        /// </summary>
        private void BTN_retourConfigUsine_Click(object sender, EventArgs e)
        {
            CorrectionMesure cMesure = CMB_mesure.SelectedItem as CorrectionMesure;
            float defPente = cMesure.Pente;
            float defOffset = cMesure.Offset;
            cMesure.Pente = 1;
            cMesure.Offset = 0;
            // Only the device branch reports with the reset wording; the probe branches report
            // with the generic correction messages.
            if (cMesure.Numero <= _appareilConnecte.MesuresCorrigeables.Length)
            {
                if (_appareilConnecte.EcrireCorrection(cMesure) == Resultat.Ok)
                    OptionsGraphiques.AfficherMessageInformation(
                        OptionsRegionales.RecupTraduction("Trad_retourUsine", "") 
                        + " : " + OptionsRegionales.RecupTraduction("Trad_etatCampagne2", ""));
                else
                {
                    cMesure.Pente = defPente;
                    cMesure.Offset = defOffset;
                    OptionsGraphiques.AfficherMessageErreur(
                            OptionsRegionales.RecupTraduction("Trad_retourUsine", "") + " : "
                            + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
                }
            }
            else if (cMesure.Numero <= _appareilConnecte.MesuresCorrigeables.Length
                + _appareilConnecte.Sondes[0].MesuresCorrigeables.Length)
            {
                if (_appareilConnecte.Sondes[0].EcrireCorrection(cMesure) == Resultat.Ok)
                    OptionsGraphiques.AfficherMessageInformation(
                            OptionsRegionales.RecupTraduction("Trad_correctionTermine", ""));
                else
                {
                    cMesure.Pente = defPente;
                    cMesure.Offset = defOffset;
                    OptionsGraphiques.AfficherMessageErreur(
                        OptionsRegionales.RecupTraduction("Trad_Ajustage", "") + " : "
                        + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
                }
            }
            else
            {
                if (_appareilConnecte.Sondes[1].EcrireCorrection(cMesure) == Resultat.Ok)
                    OptionsGraphiques.AfficherMessageInformation(
                            OptionsRegionales.RecupTraduction("Trad_correctionTermine", ""));
                else
                {
                    cMesure.Pente = defPente;
                    cMesure.Offset = defOffset;
                    OptionsGraphiques.AfficherMessageErreur(
                        OptionsRegionales.RecupTraduction("Trad_Ajustage", "") + " : " 
                        + OptionsRegionales.RecupTraduction("Trad_Erreur", ""));
                }
            }
            // After a successful reset both values are neutral again, so the refresh hides this
            // button and brings back the method choice.
            ActualiserValeursMesure();
        }

        /// <summary>
        /// Shared by all five numeric inputs so that either '.' or ',' types the decimal separator
        /// of the current regional settings.
        /// </summary>
        private void NUD_keyPress(object sender, KeyPressEventArgs e)
        {
            // Convert ',' and '.' to current regional separator
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                // Only the first character of the regional separator is used, since a key press
                // carries a single character.
                e.KeyChar = OptionsRegionales.SeparateurDecimal[0];
            }
        }

        private void NUD_offset_ValueChanged(object sender, EventArgs e)
        {
            // Same difference scaling as the offset display, 1.8 without 32, rounded to one
            // decimal.
            TXB_offsetF.Text = (NUD_offset.Value * 1.8M).ToString("0.0");
        }

        private void NUD_ptHautEtal_ValueChanged(object sender, EventArgs e)
        {
            // The four point handlers convert an absolute reading with × 1.8 + 32, matching what
            // ActualiserValeursMesure sets when the measurement changes.
            TXB_ptHautEtalF.Text = (NUD_ptHautEtal.Value * 1.8M + 32).ToString("0.0");
        }

        private void NUD_ptHautKis_ValueChanged(object sender, EventArgs e)
        {
            TXB_ptHautKisF.Text = (NUD_ptHautKis.Value * 1.8M + 32).ToString("0.0");
        }

        private void NUD_ptBasEtal_ValueChanged(object sender, EventArgs e)
        {
            TXB_ptBasEtalF.Text = (NUD_ptBasEtal.Value * 1.8M + 32).ToString("0.0");
        }

        private void NUD_ptBasKis_ValueChanged(object sender, EventArgs e)
        {
            TXB_ptBasKisF.Text = (NUD_ptBasKis.Value * 1.8M + 32).ToString("0.0");
        }
    }
}
