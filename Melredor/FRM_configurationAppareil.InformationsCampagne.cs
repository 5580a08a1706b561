/*
 * Refreshes the device configuration form from the connected device's campaign, filling combo
 * boxes, switches, text boxes and three channel grids in one pass. ActualiserInformationsCampagne
 * raises a loading flag, empties the unit, mode and start/stop lists, and then picks which
 * controls to show by testing the runtime type of _appareilConnecte against three device families,
 * with a fallback branch for every other device. It then writes one row per campaign channel into
 * three grids and fills the state and summary text boxes. It turns the stored intervals, held in
 * seconds, into a value plus a unit, and breaks the configured and real durations into days,
 * hours, minutes and seconds. The loading flag is lowered only on the last line.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using Global;

namespace Melredor
{
    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        #region Méthodes privées

        /// <summary>
        /// Reads every campaign setting from _appareilConnecte and pushes it into the form's
        /// controls. Control visibility depends on the device type, and unit lists depend on both
        /// the type and a start-condition test. It runs top to bottom with no early return, so
        /// later steps such as selecting units rely on the lists built earlier in the same call.
        /// </summary>
        private void ActualiserInformationsCampagne()
        {
            // The campaign duration is captured before anything else and written back just before
            // the duration calculations near the end of the method.
            Int64 dureeCampagne;
            dureeCampagne = _appareilConnecte.Campagne.Duree;
           
            // The three unit entries carry values 0, 1 and 2 for seconds, minutes and hours. The
            // same instances are added to both interval combos and passed to SelectedItem later,
            // so a unit only appears and can be selected where its instance was added.
            ListItem itemSecondes = new ListItem(OptionsRegionales.RecupTraduction("Trad_BelneVia_Secondes_Minuscule"), 0);
            ListItem itemMinutes = new ListItem(OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule"), 1);
            ListItem itemHeures = new ListItem(OptionsRegionales.RecupTraduction("Trad_BelneVia_Heures_Minuscule"), 2);   
            
            // The flag stays true until the last line of this method, so anything that reads it
            // while controls are being filled sees a load in progress.
            this._chargementEnCours = true;
            // The unit lists are cleared here and rebuilt further down according to the device
            // type, so each refresh starts from empty lists.
            this.CMB_uniteIntervalleEnregistrment.Items.Clear();
            this.CMB_uniteIntervalleMesure.Items.Clear();
            this.CMB_modeEnregistrement.Items.Clear();
            this.CMB_typeDepart.Items.Clear();
            this.CMB_typeArret.Items.Clear();
            int intervalleMesure;

            // Lists only the recording modes the device reports as compatible. The entry equal to
            // the campaign's current mode becomes selected because its index is the last one at
            // the moment it is added.
            foreach (Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement modeEnreg in _appareilConnecte.ModesEnregistrementsCompatibles())
            {
                // The translation key is built from the enum's byte value, so a mode with value 3
                // looks up "Trad_modEnre3". The same byte is stored as the item value.
                this.CMB_modeEnregistrement.Items.Add(new ListItem(OptionsRegionales.RecupTraduction("Trad_modEnre" + (byte)modeEnreg), ((byte)modeEnreg)));
                if (modeEnreg == _appareilConnecte.Campagne.MethodeEnregistrement)
                {
                    this.CMB_modeEnregistrement.SelectedIndex = this.CMB_modeEnregistrement.Items.Count - 1;
                }
            }
            // When no compatible mode matches the campaign's mode, the first entry in the list is
            // selected instead.
            if (this.CMB_modeEnregistrement.SelectedItem == null)
            {
                this.CMB_modeEnregistrement.SelectedIndex = 0;
            }

            // Defaults applied before the device-specific branches. Numeric threshold boxes are
            // shown, and the Bluetooth and PDF controls are hidden; each branch below may reverse
            // these.
            this.DUD_seuilBas.Visible = false;
            this.DUD_seuilHaut.Visible = false;
            this.NUD_seuilBas.Visible = true;
            this.NUD_seuilHaut.Visible = true;
            this.PNL_bluetooth.Visible = false;
            this.PNL_avertissementBluetooth.Visible = false;
            this.LBL_genPdf.Visible = false;
            this.CHB_genPdf.Visible = false;
            this.PB_aidePDF.Visible = false;
            // One of four branches runs, chosen by the runtime type of the connected device. The
            // final else handles every device that is none of the three tested families.
            if (_appareilConnecte is Produits.Kistock_2015_C50)
            {
                this.PNL_pile.Visible = true;
                // For this family the measurement interval controls and their state and summary
                // fields are all hidden.
                this.NUD_intervalleMesure.Visible = false;
                this.CMB_uniteIntervalleMesure.Visible = false;
                this.LBL_intervalleMesure.Visible = false;
                this.LBL_intervalleMesureEtat.Visible = false;
                this.TXB_intervalleMesureEtat.Visible = false;
                this.LBL_intervMesureRecap.Visible = false;
                this.TXB_intervalleMesureRecap.Visible = false;                

                this.CHB_afficherVoie.Enabled = false;
                // The channel name can be edited unless the licence type is Demo, and it is
                // limited to 15 characters.
                this.TXB_nomVoie.Enabled = OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.Demo;
                this.TXB_nomVoie.MaxLength = 15;

                this.LBL_capacitePile.Visible = true;
                this.LBL_valeurCapacitePile.Visible = true;
                this.LBL_formatDateHeure.Visible = false;
                this.CMB_formatDate.Visible = false;
                this.CMB_formatHeure.Visible = false;
                this.LBL_seconde.Visible = false;
                this.NUD_seconde.Visible = false;
                this.SW_protege.Visible = false;
                this.LBL_protege.Visible = false;

                // The start and stop date pickers use the short date-time format from the regional
                // options. Every branch sets the same format.
                this.DTP_departDate.CustomFormat = OptionsRegionales.FormatDateHeureCourt;
                this.DTP_arretDate.CustomFormat = OptionsRegionales.FormatDateHeureCourt;

                this.LBL_heureEteHiver.Visible = false;
                this.CHB_heureEteHiver.Visible = false;
                this.BTN_HeuresEteHiver.Visible = false;
            }
            else if (_appareilConnecte is Produits.Kistock_2015_C70_C120)
            {
                // The PDF generation option is shown only when the device Version is at least
                // 1.15. Its checkbox mirrors the device's ActiverGenerationPdf flag.
                if (_appareilConnecte.Version >= 1.15f)
                {
                    this.LBL_genPdf.Visible = true;
                    this.CHB_genPdf.Visible = true;
                    this.PB_aidePDF.Visible = true;
                    this.CHB_genPdf.Checked = (_appareilConnecte as Produits.Kistock_2015_C70_C120).ActiverGenerationPdf;
                }

                this.PNL_pile.Visible = true;
                this.NUD_intervalleMesure.Visible = false;
                this.CMB_uniteIntervalleMesure.Visible = false;
                this.LBL_intervalleMesure.Visible = false;                

                this.CHB_afficherVoie.Enabled = false;
                this.TXB_nomVoie.Enabled = false;

                this.LBL_capacitePile.Visible = true;
                this.LBL_valeurCapacitePile.Visible = true;
                this.LBL_formatDateHeure.Visible = true;
                this.BTN_lancerArreter.Visible = true;
                this.CMB_formatDate.Visible = true;
                this.CMB_formatHeure.Visible = false;
                // For this family the recording mode list is filled but cannot be changed.
                this.CMB_modeEnregistrement.Enabled = false;
                this.PNL_conversion.Visible = false;
                this.LBL_seconde.Visible = false;
                this.NUD_seconde.Visible = false;
                this.SW_protege.Visible = false;
                this.LBL_protege.Visible = false;
                this.LBL_intervalleMesureEtat.Visible = false;                
                this.TXB_intervalleMesureEtat.Visible = false;                
                this.LBL_intervMesureRecap.Visible = false;
                this.TXB_intervalleMesureRecap.Visible = false;

                this.DTP_departDate.CustomFormat = OptionsRegionales.FormatDateHeureCourt;
                this.DTP_arretDate.CustomFormat = OptionsRegionales.FormatDateHeureCourt;

                // The occupied width cancels out of the expression, so the panel width becomes
                // KTC_voies.Left + KTC_voies.Width - PNL_seuils.Left. That moves the panel's right
                // edge to the grid's right-edge x-coordinate.
                int largeurOccupe = this.PNL_Boutons.Left + this.PNL_Boutons.Width + this.PNL_configAppareil.Left;
                this.PNL_seuils.Width = largeurOccupe + this.KTC_voies.Left + this.KTC_voies.Width - (largeurOccupe + this.PNL_seuils.Left);
            }
            else if (_appareilConnecte is Produits.Kistock_2015_C220_C320)
            {
                this.PNL_pile.Visible = true;
                this.LBL_intervalleMesureEtat.Visible = true;
                this.TXB_intervalleMesureEtat.Visible = true;
                this.LBL_intervMesureRecap.Visible = true;
                this.TXB_intervalleMesureRecap.Visible = true;

                // True only for a device whose Code equals 0x6133C7C0 and whose start condition is
                // not ButtonOrComIndicateDepart. In that case seconds are left out of the
                // recording unit list.
                bool t55CycliqueSimulationTemp = (_appareilConnecte.Code == 0x6133C7C0 && _appareilConnecte.Campagne.ConditionDepart != Protocoles.Norneren.Module_Kistock2015.ConditionDepart.ButtonOrComIndicateDepart);
                if (t55CycliqueSimulationTemp == false)
                {
                    // Seconds are offered as a recording unit only when the flag above is false.
                    this.CMB_uniteIntervalleEnregistrment.Items.Add(itemSecondes);
                }
                else
                {
                    // With no seconds unit available, the recording, measurement and alarm
                    // intervals are raised to at least 60 seconds. This writes the new values into
                    // the campaign itself, not only into the form.
                    if (_appareilConnecte.Campagne.IntervalleEnregistrement < 60)
                    {
                        _appareilConnecte.Campagne.IntervalleEnregistrement = 60;
                    }
                    if (_appareilConnecte.Campagne.IntervalleMesure < 60)
                    {
                        _appareilConnecte.Campagne.IntervalleMesure = 60;
                    }
                    if (_appareilConnecte.Campagne.IntervalleAlarme < 60)
                    {
                        _appareilConnecte.Campagne.IntervalleAlarme = 60;
                    }   
                }

                // This family is the only one that shows the measurement interval value and unit
                // controls.
                this.NUD_intervalleMesure.Visible = true;
                this.CMB_uniteIntervalleMesure.Visible = true;
                this.LBL_intervalleMesure.Visible = true;

                this.CHB_afficherVoie.Enabled = true;
                this.TXB_nomVoie.Enabled = OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.Demo;
                this.TXB_nomVoie.MaxLength = 15;

                this.LBL_capacitePile.Visible = true;
                this.LBL_valeurCapacitePile.Visible = true;
                this.LBL_formatDateHeure.Visible = false;
                this.BTN_lancerArreter.Visible = true;
                this.CMB_formatDate.Visible = false;
                this.CMB_formatHeure.Visible = false;
                this.LBL_seconde.Visible = true;
                this.NUD_seconde.Visible = true;
                this.SW_protege.Visible = true;
                this.LBL_protege.Visible = true;

                this.DTP_departDate.CustomFormat = OptionsRegionales.FormatDateHeureCourt;
                this.DTP_arretDate.CustomFormat = OptionsRegionales.FormatDateHeureCourt;
                // The Bluetooth panel is shown only for class 320 devices. The Bluetooth switches
                // below are still loaded for the whole family.
                if ((_appareilConnecte.CodeClasse == Produits.Classe.Classe320) == true)
                {
                    this.PNL_bluetooth.Visible = true;
                }
                this.SW_activeBluetooth.Etat = (_appareilConnecte as Produits.Kistock_2015_C220_C320).Campagne.BluetoothActiver;
                this.SW_protegerBluetooth.Etat = (_appareilConnecte as Produits.Kistock_2015_C220_C320).Campagne.BluetoothProteger;

                // The password is formatted as four digits with leading zeros, and each digit goes
                // into its own numeric box. For example, 42 becomes "0042", giving 0, 0, 4 and 2.
                this.ChangeValeurNUD(this.NUD_pass1, Convert.ToDecimal((_appareilConnecte as Produits.Kistock_2015_C220_C320).Campagne.MotDePasseBluetooth.ToString("0000")[0].ToString()));
                this.ChangeValeurNUD(this.NUD_pass2, Convert.ToDecimal((_appareilConnecte as Produits.Kistock_2015_C220_C320).Campagne.MotDePasseBluetooth.ToString("0000")[1].ToString()));
                this.ChangeValeurNUD(this.NUD_pass3, Convert.ToDecimal((_appareilConnecte as Produits.Kistock_2015_C220_C320).Campagne.MotDePasseBluetooth.ToString("0000")[2].ToString()));
                this.ChangeValeurNUD(this.NUD_pass4, Convert.ToDecimal((_appareilConnecte as Produits.Kistock_2015_C220_C320).Campagne.MotDePasseBluetooth.ToString("0000")[3].ToString()));
                // The four digit boxes can be edited only while Bluetooth protection is switched
                // on.
                this.NUD_pass1.Enabled = this.SW_protegerBluetooth.Etat;
                this.NUD_pass2.Enabled = this.SW_protegerBluetooth.Etat;
                this.NUD_pass3.Enabled = this.SW_protegerBluetooth.Etat;
                this.NUD_pass4.Enabled = this.SW_protegerBluetooth.Etat;

                // The Bluetooth warning is shown exactly when Bluetooth is enabled in the
                // campaign.
                this.PNL_avertissementBluetooth.Visible = this.SW_activeBluetooth.Etat;

                this.CMB_modeEnregistrement.Enabled = true;
                // Channel conversion settings are disabled under a Demo licence.
                this.PNL_conversion.Enabled = OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.Demo;
            }
            else
            {
                // Fallback branch: battery, display, LED, daylight-saving, stop-button and
                // measurement-interval controls are all hidden for these devices.
                this.PB_aideArretBouton.Visible = false;

                this.LBL_capacitePile.Visible = false;
                this.LBL_valeurCapacitePile.Visible = false;
                this.PB_aideCapaPile.Visible = false;

                this.PB_aideAfficherVoie.Visible = false;
                this.PNL_pile.Visible = false;
                this.LBL_arretBoutonEtat.Visible = false;
                this.TXB_arretBoutonEtat.Visible = false;
                this.LBL_intervalleMesureEtat.Visible = false;
                this.TXB_intervalleMesureEtat.Visible = false;
                this.LBL_versionFirmTitre.Visible = false;
                this.LBL_versFirm.Visible = false;
                this.LBL_afficher.Visible = false;
                this.CHB_afficherVoie.Visible = false;
                this.PNL_conversion.Visible = false;
                this.PNL_affichage.Visible = false;
                this.PNL_leds.Visible = false;
                this.LBL_intervalleMesure.Visible = false;
                this.NUD_intervalleMesure.Visible = false;
                this.CMB_uniteIntervalleMesure.Visible = false;
                this.LBL_heureEteHiver.Visible = false;
                this.CHB_heureEteHiver.Visible = false;
                this.LBL_arretBouton.Visible = false;
                this.CHB_arretBouton.Visible = false;

                this.LBL_arretBoutonRecap.Visible = false;
                this.TXB_arretBoutonRecap.Visible = false;
                this.LBL_intervMesureRecap.Visible = false;
                this.TXB_intervalleMesureRecap.Visible = false;
                this.BTN_HeuresEteHiver.Visible = false;
                this.LBL_formatDateHeure.Visible = false;
                this.CMB_formatDate.Visible = false;
                this.CMB_formatHeure.Visible = false;
                this.SW_protege.Visible = false;
                this.LBL_protege.Visible = false;
                this.NUD_tempoSeuilBas.Visible = false;
                this.NUD_tempoSeuilHaut.Visible = false;
                this.LBL_tempo.Visible = false;
                this.LBL_tempoTempsBas.Visible = false;
                this.LBL_tempoTempsHaut.Visible = false;
                // For these devices the campaign name is limited to 20 characters.
                this.TXB_nomCampagne.MaxLength = 20;

                // The drop-down threshold lists are emptied and then refilled by
                // ActualiserSeuilsKT20. They replace the numeric threshold boxes, which are hidden
                // just below.
                this.DUD_seuilBas.Items.Clear();
                this.DUD_seuilHaut.Items.Clear();

                this.DTP_departDate.CustomFormat = OptionsRegionales.FormatDateHeureCourt;
                this.DTP_arretDate.CustomFormat = OptionsRegionales.FormatDateHeureCourt;

                this.ActualiserSeuilsKT20(false);
                this.DUD_seuilBas.Visible = true;
                this.DUD_seuilHaut.Visible = true;
                this.NUD_seuilBas.Visible = false;
                this.NUD_seuilHaut.Visible = false;

                // Among the fallback devices, only the KT20-L and KT20-T designations get seconds
                // as a recording unit.
                if (_appareilConnecte.Designation == "KT20-L" || _appareilConnecte.Designation == "KT20-T")
                {
                    this.CMB_uniteIntervalleEnregistrment.Items.Add(itemSecondes);
                }
            }

            // Same test as in the third branch, but applied to every device type: seconds are
            // offered as a measurement unit only when it is false.
            bool t55CycliqueSimulTemp = (_appareilConnecte.Code == 0x6133C7C0 && _appareilConnecte.Campagne.ConditionDepart != Protocoles.Norneren.Module_Kistock2015.ConditionDepart.ButtonOrComIndicateDepart);
            if (t55CycliqueSimulTemp == false)
            {
                this.CMB_uniteIntervalleMesure.Items.Add(itemSecondes);
            }
            // Minutes are always offered for both intervals. Hours are added only for the three
            // named families, so fallback devices never list hours.
            this.CMB_uniteIntervalleEnregistrment.Items.Add(itemMinutes);
            this.CMB_uniteIntervalleMesure.Items.Add(itemMinutes);
            if (_appareilConnecte is Produits.Kistock_2015_C220_C320 || _appareilConnecte is Produits.Kistock_2015_C50 || _appareilConnecte is Produits.Kistock_2015_C70_C120)
            {
                this.CMB_uniteIntervalleEnregistrment.Items.Add(itemHeures);
                this.CMB_uniteIntervalleMesure.Items.Add(itemHeures);
            }

            // The three grids are cleared together and then receive one row per channel in the
            // same order. Each cell write below targets the last row, which is the row just added.
            KTC_voies.Rows.Clear();
            KTC_voiesRecap.Rows.Clear();
            KTC_recapVoieEtat.Rows.Clear();
            foreach (Campagnes.Voie voie in _appareilConnecte.Campagne.Voies)
            {
                // The probe is built from the channel's probe code. Its measuring range is read in
                // the channel's unit and shown in column 5.
                Produits.Sonde sonde = new Produits.Sonde(voie.CodeSonde);
                Produits.Plage plageMesure = sonde.PlageMesure(voie.Unite);

                KTC_voies.Rows.Add();
                KTC_voiesRecap.Rows.Add();
                KTC_recapVoieEtat.Rows.Add();

                // Internal channels get "int" between the channel abbreviation and the number, so
                // internal channel 2 reads as the abbreviation followed by "int2".
                if (voie.Interne == true)
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[0].Value = OptionsRegionales.RecupTraduction("Trad_abrVoie") + "int" + voie.NumeroVoie;
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[0].Value = OptionsRegionales.RecupTraduction("Trad_abrVoie") + "int" + voie.NumeroVoie;
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[0].Value = OptionsRegionales.RecupTraduction("Trad_abrVoie") + "int" + voie.NumeroVoie;
                }
                else
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[0].Value = OptionsRegionales.RecupTraduction("Trad_abrVoie") + voie.NumeroVoie;
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[0].Value = OptionsRegionales.RecupTraduction("Trad_abrVoie") + voie.NumeroVoie;
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[0].Value = OptionsRegionales.RecupTraduction("Trad_abrVoie") + voie.NumeroVoie;
                }
                KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[1].Value = voie.Nom;
                KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[1].Value = voie.Nom;
                KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[1].Value = voie.Nom;

                // Columns 2 to 7 show "---" whenever there is no value: no probe designation, an
                // unused unit, no conversion, a NaN range bound, or a disabled threshold.
                if (!string.IsNullOrEmpty(sonde.Designation))
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[2].Value = sonde.Designation;
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[2].Value = sonde.Designation;
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[2].Value = sonde.Designation;                
                }
                else
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[2].Value = "---";
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[2].Value = "---";
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[2].Value = "---";
                }

                if (voie.Unite.Code != Protocoles.Norneren.Module.Unites.unused)
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[3].Value = voie.Unite.Designation;
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[3].Value = voie.Unite.Designation;
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[3].Value = voie.Unite.Designation;                
                }
                else
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[3].Value = "---";
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[3].Value = "---";
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[3].Value = "---";
                }

                if (voie.Convertir == true)
                {
                    // A converted channel shows its conversion range as "min/max" followed by the
                    // conversion unit's designation.
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[4].Value = voie.ConversionMin.ToString() + "/" + voie.ConversionMax.ToString() + " " + voie.UniteConversion.Designation;
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[4].Value = voie.ConversionMin.ToString() + "/" + voie.ConversionMax.ToString() + " " + voie.UniteConversion.Designation;
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[4].Value = voie.ConversionMin.ToString() + "/" + voie.ConversionMax.ToString() + " " + voie.UniteConversion.Designation;                
                }
                else
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[4].Value = "---";
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[4].Value = "---";
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[4].Value = "---";
                }

                // The range is shown only when both bounds are real numbers. A NaN on either side
                // gives "---".
                if (!float.IsNaN(plageMesure.Minimum) && !float.IsNaN(plageMesure.Maximum))
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[5].Value = plageMesure.Minimum.ToString() + "/" + plageMesure.Maximum.ToString();
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[5].Value = plageMesure.Minimum.ToString() + "/" + plageMesure.Maximum.ToString();
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[5].Value = plageMesure.Minimum.ToString() + "/" + plageMesure.Maximum.ToString();                
                }
                else
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[5].Value = "---";
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[5].Value = "---";
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[5].Value = "---";
                }

                if (voie.SeuilBas.Activer == true)
                {
                    // Thresholds are formatted through the channel's own FormateValeur rather than
                    // a plain ToString.
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[6].Value = voie.FormateValeur(voie.SeuilBas.Valeur);
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[6].Value = voie.FormateValeur(voie.SeuilBas.Valeur);
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[6].Value = voie.FormateValeur(voie.SeuilBas.Valeur);
                }
                else
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[6].Value = "---";
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[6].Value = "---";
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[6].Value = "---";
                }

                if (voie.SeuilHaut.Activer == true)
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[7].Value = voie.FormateValeur(voie.SeuilHaut.Valeur);
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[7].Value = voie.FormateValeur(voie.SeuilHaut.Valeur);
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[7].Value = voie.FormateValeur(voie.SeuilHaut.Valeur);
                }
                else
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[7].Value = "---";
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[7].Value = "---";
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[7].Value = "---";
                }

                // A channel that is not recorded gets a disabled row and an "uncheck" image in its
                // first cell. A recorded channel gets an enabled row and a "check" image.
                KTC_voies.Rows[KTC_voies.Rows.Count - 1].Enabled = voie.Enregistrer;
                KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Enabled = voie.Enregistrer;
                KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Enabled = voie.Enregistrer;

                if (voie.Enregistrer == true)
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[0].Image = OptionsGraphiques.RecupImage("autres", "check");
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[0].Image = OptionsGraphiques.RecupImage("autres", "check");
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[0].Image = OptionsGraphiques.RecupImage("autres", "check");
                }
                else
                {
                    KTC_voies.Rows[KTC_voies.Rows.Count - 1].Cells[0].Image = OptionsGraphiques.RecupImage("autres", "uncheck");
                    KTC_voiesRecap.Rows[KTC_voiesRecap.Rows.Count - 1].Cells[0].Image = OptionsGraphiques.RecupImage("autres", "uncheck");
                    KTC_recapVoieEtat.Rows[KTC_recapVoieEtat.Rows.Count - 1].Cells[0].Image = OptionsGraphiques.RecupImage("autres", "uncheck");
                }
            }

            this.TXB_heureEteHiver.Text = OptionsRegionales.RecupTraduction("Trad_Desactive");
            // The state text key ends with the state's byte value, in the same way as the
            // recording mode keys.
            this.TXB_etatCampagne.Text = Global.OptionsRegionales.RecupTraduction("Trad_etatCampagne" + (byte)_appareilConnecte.Campagne.Etat);
            // Sets the start/stop button from the campaign state. It reads "stop" and is enabled
            // only while a campaign is running. The date-time button is disabled only in that same
            // state.
            switch (_appareilConnecte.Campagne.Etat)
            {
                case Protocoles.Norneren.Module_Kistock2015.EtatCampagne.NonConfigure:
                    {
                        this.BTN_lancerArreter.Text = OptionsRegionales.RecupTraduction("Trad_demarrer");     
                        this.BTN_dateHeure.Enabled = true;
                        // An unconfigured campaign can be started from here only when its start
                        // condition is ComIndicateDepart. Every other start condition leaves the
                        // button disabled.
                        if (_appareilConnecte.Campagne.ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.ComIndicateDepart)
                        {
                            this.BTN_lancerArreter.Enabled = true;
                        }
                        else
                        {
                            this.BTN_lancerArreter.Enabled = false;
                        }
                    }
                    break;
                case Protocoles.Norneren.Module_Kistock2015.EtatCampagne.EnCours:
                    {
                        this.BTN_lancerArreter.Text = OptionsRegionales.RecupTraduction("Trad_arreter");
                        this.BTN_lancerArreter.Enabled = true;
                        this.BTN_dateHeure.Enabled = false;
                    }
                    break;
                case Protocoles.Norneren.Module_Kistock2015.EtatCampagne.Terminee:
                    {
                        this.BTN_lancerArreter.Text = OptionsRegionales.RecupTraduction("Trad_demarrer");
                        this.BTN_lancerArreter.Enabled = false;
                        this.BTN_dateHeure.Enabled = true;
                    }
                    break;
                // Any state not listed above is treated the same way as a finished campaign.
                default:
                    {
                        this.BTN_lancerArreter.Text = OptionsRegionales.RecupTraduction("Trad_demarrer");
                        this.BTN_lancerArreter.Enabled = false;
                        this.BTN_dateHeure.Enabled = true;
                    }
                    break;
            }

            this.SW_ledAlarm.Etat = _appareilConnecte.Campagne.UtiliserLedAlarme;
            this.SW_ledON.Etat = _appareilConnecte.Campagne.UtiliserLedON;

            this.TXB_nomCampagneEtat.Text = _appareilConnecte.Campagne.Nom;
            this.TXB_nomCampagneRecap.Text = _appareilConnecte.Campagne.Nom;
            this.TXB_nomCampagne.Text = _appareilConnecte.Campagne.Nom;

            this.TXB_commentaireEtat.Text = _appareilConnecte.Campagne.Commentaire;
            this.TXB_commentaireRecap.Text = _appareilConnecte.Campagne.Commentaire;
            this.TXB_commentaire.Text = _appareilConnecte.Campagne.Commentaire;
            this.TXB_modeEnregistrementEtat.Text = Global.OptionsRegionales.RecupTraduction("Trad_modEnre" + (byte)_appareilConnecte.Campagne.MethodeEnregistrement);
            this.TXB_modeEnregistrementRecap.Text = Global.OptionsRegionales.RecupTraduction("Trad_modEnre" + (byte)_appareilConnecte.Campagne.MethodeEnregistrement);
            // Battery life is shown as a whole number of days, from AutonomiePileEnJour.
            this.LBL_valeurCapacitePile.Text = _appareilConnecte.AutonomiePileEnJour().ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Jours_Minuscule");
            this.TXB_typeDepartEtat.Text = Global.OptionsRegionales.RecupTraduction("Trad_conditionDepart" + (byte)_appareilConnecte.Campagne.ConditionDepart);
            this.TXB_typeDepartRecap.Text = Global.OptionsRegionales.RecupTraduction("Trad_conditionDepart" + (byte)_appareilConnecte.Campagne.ConditionDepart);
            this.TXB_typeArretEtat.Text = Global.OptionsRegionales.RecupTraduction("Trad_conditionArret" + (byte)_appareilConnecte.Campagne.ConditionArret);
            this.TXB_typeArretRecap.Text = Global.OptionsRegionales.RecupTraduction("Trad_conditionArret" + (byte)_appareilConnecte.Campagne.ConditionArret);

            // When the campaign starts or stops at a set date, that date is added in parentheses
            // after the condition text, in both the state and summary boxes.
            if (_appareilConnecte.Campagne.ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.DateIndicateDepart)
            {
                this.TXB_typeDepartEtat.Text = this.TXB_typeDepartEtat.Text + " (" + _appareilConnecte.Campagne.DateDepart.ToString() + ")";
                this.TXB_typeDepartRecap.Text = this.TXB_typeDepartRecap.Text + " (" + _appareilConnecte.Campagne.DateDepart.ToString() + ")";
            }
            if (_appareilConnecte.Campagne.ConditionArret == Protocoles.Norneren.Module_Kistock2015.ConditionArret.DateIndicateArret)
            {
                this.TXB_typeArretEtat.Text = this.TXB_typeArretEtat.Text + " (" + _appareilConnecte.Campagne.DateFin.ToString() + ")";
                this.TXB_typeArretRecap.Text = this.TXB_typeArretRecap.Text + " (" + _appareilConnecte.Campagne.DateFin.ToString() + ")";
            }   

            // Start and end dates default to "---". The start date is shown while a campaign is
            // running; both dates can be shown once it has finished.
            this.TXB_dateDepart.Text = "---";
            this.TXB_dateFin.Text = "---";
            if (_appareilConnecte.Campagne.Etat == Protocoles.Norneren.Module_Kistock2015.EtatCampagne.EnCours)
            {
                this.TXB_dateDepart.Text = _appareilConnecte.Campagne.DateDepart.ToString();
            }
            else if (_appareilConnecte.Campagne.Etat == Protocoles.Norneren.Module_Kistock2015.EtatCampagne.Terminee)
            {
                // Dates in years up to and including 2000 are left as "---", so they are treated
                // as not set.
                if (_appareilConnecte.Campagne.DateDepart.Year > 2000)
                {
                    this.TXB_dateDepart.Text = _appareilConnecte.Campagne.DateDepart.ToString();
                }
                if (_appareilConnecte.Campagne.DateFin.Year > 2000)
                {
                    this.TXB_dateFin.Text = _appareilConnecte.Campagne.DateFin.ToString();
                }
            }
            // KT20 devices show "---" instead of a stored point count.
            if (!(_appareilConnecte.CodeClasse == Produits.Classe.KT20))
            {
                this.TXB_nbEnregistrementEtat.Text = _appareilConnecte.Campagne.NbPoints.ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points");
            }
            else
            {
                this.TXB_nbEnregistrementEtat.Text = "---";
            }
            // The summary box shows the number of points to record, while the state box above
            // shows the points already stored. The numeric box is capped at its own Maximum.
            this.TXB_nbEnregistrementRecap.Text = _appareilConnecte.Campagne.NbPointAEnregistrer.ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points");
            this.ChangeValeurNUD(this.NUD_nombreEnregistrement, Math.Min(this.NUD_nombreEnregistrement.Maximum, Convert.ToDecimal(_appareilConnecte.Campagne.NbPointAEnregistrer)));
            if (_appareilConnecte.Campagne.UtiliserBoutonStop == true)
            {
                this.TXB_arretBoutonEtat.Text = OptionsRegionales.RecupTraduction("Trad_Active");
                this.TXB_arretBoutonRecap.Text = OptionsRegionales.RecupTraduction("Trad_Active");
            }
            else
            {
                this.TXB_arretBoutonEtat.Text = OptionsRegionales.RecupTraduction("Trad_Desactive");
                this.TXB_arretBoutonRecap.Text = OptionsRegionales.RecupTraduction("Trad_Desactive");
            }
            this.CHB_arretBouton.Checked = _appareilConnecte.Campagne.UtiliserBoutonStop;

            //Intervalle Enregistrement
            if (_appareilConnecte.Campagne.IntervalleEnregistrement == 0)
            {
                this.ChangeValeurNUD(NUD_intervalleEnregistrement, 1f);
                this.CMB_uniteIntervalleEnregistrment.SelectedItem = itemMinutes;
            }
            else if (_appareilConnecte.Campagne.IntervalleEnregistrement % 3600 == 0)
            {
                this.ChangeValeurNUD(NUD_intervalleEnregistrement, Convert.ToDecimal(_appareilConnecte.Campagne.IntervalleEnregistrement / 3600));
                this.CMB_uniteIntervalleEnregistrment.SelectedItem = itemHeures;
                // SelectedItem stays null when hours were never added to this list, as for
                // fallback devices. The interval is then shown in minutes instead, so 7200 becomes
                // 120 minutes.
                if (CMB_uniteIntervalleEnregistrment.SelectedItem == null)
                {
                    this.ChangeValeurNUD(NUD_intervalleEnregistrement, Convert.ToDecimal(_appareilConnecte.Campagne.IntervalleEnregistrement / 60));
                    this.CMB_uniteIntervalleEnregistrment.SelectedItem = itemMinutes;
                }
            }
            else if (_appareilConnecte.Campagne.IntervalleEnregistrement % 60 == 0)
            {
                this.ChangeValeurNUD(NUD_intervalleEnregistrement, Convert.ToDecimal(_appareilConnecte.Campagne.IntervalleEnregistrement / 60));
                this.CMB_uniteIntervalleEnregistrment.SelectedItem = itemMinutes;
            }
            else
            {
                // An interval in seconds is capped at the numeric box's Maximum.
                this.ChangeValeurNUD(NUD_intervalleEnregistrement, Math.Min(this.NUD_intervalleEnregistrement.Maximum, Convert.ToDecimal(_appareilConnecte.Campagne.IntervalleEnregistrement)));
                this.CMB_uniteIntervalleEnregistrment.SelectedItem = itemSecondes;
            }


            //Intervalle Mesure
            intervalleMesure = _appareilConnecte.Campagne.IntervalleMesure;
            // In the cyclic alarm-memory mode, the measurement controls show the alarm interval
            // instead. The state label is switched to the alarm wording further down.
            if (_appareilConnecte.Campagne.MethodeEnregistrement == Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.CyclicAlarmMemoryRecord)
            {
                intervalleMesure = _appareilConnecte.Campagne.IntervalleAlarme;
            }

            // Same conversion as for the recording interval, with one difference: the state and
            // summary text boxes receive the matching "value unit" text.
            if (intervalleMesure == 0)
            {
                this.ChangeValeurNUD(NUD_intervalleMesure, 1f);
                this.CMB_uniteIntervalleMesure.SelectedItem = itemMinutes;
                this.TXB_intervalleMesureEtat.Text = "1 " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
                this.TXB_intervalleMesureRecap.Text = "1 " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
            }
            else if (intervalleMesure % 3600 == 0)
            {
                // The hours value is kept at 1 or more.
                this.ChangeValeurNUD(NUD_intervalleMesure, Math.Max(1, Convert.ToDecimal(intervalleMesure / 3600)));
                this.CMB_uniteIntervalleMesure.SelectedItem = itemHeures;

                if (this.CMB_uniteIntervalleMesure.SelectedItem == null)
                {
                    this.NUD_intervalleMesure.Value = Convert.ToDecimal(intervalleMesure / 60);
                    this.CMB_uniteIntervalleMesure.SelectedItem = itemMinutes;

                    this.TXB_intervalleMesureEtat.Text = intervalleMesure / 60 + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
                    this.TXB_intervalleMesureRecap.Text = intervalleMesure / 60 + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
                }

                this.TXB_intervalleMesureEtat.Text = intervalleMesure / 3600 + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Heures_Minuscule");
                this.TXB_intervalleMesureRecap.Text = intervalleMesure / 3600 + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Heures_Minuscule");
            }
            else if (intervalleMesure % 60 == 0)
            {
                this.ChangeValeurNUD(NUD_intervalleMesure, Convert.ToDecimal(intervalleMesure / 60));
                this.CMB_uniteIntervalleMesure.SelectedItem = itemMinutes;

                this.TXB_intervalleMesureEtat.Text = intervalleMesure / 60 + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
                this.TXB_intervalleMesureRecap.Text = intervalleMesure / 60 + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
            }
            else
            {
                // A measurement interval in seconds is raised to at least the numeric box's
                // Minimum.
                this.ChangeValeurNUD(NUD_intervalleMesure, Math.Max(NUD_intervalleMesure.Minimum, Convert.ToDecimal(intervalleMesure)));
                this.CMB_uniteIntervalleMesure.SelectedItem = itemSecondes;
                this.TXB_intervalleMesureEtat.Text = intervalleMesure.ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Secondes_Minuscule");
                this.TXB_intervalleMesureRecap.Text = intervalleMesure.ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Secondes_Minuscule");
            }

            if (_appareilConnecte.Campagne.MethodeEnregistrement == Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.CyclicAlarmMemoryRecord)
            {
                this.LBL_intervalleMesureEtat.Text = Global.OptionsRegionales.RecupTraduction("Trad_intervAlarme") + " : ";
            }
            else
            {
                this.LBL_intervalleMesureEtat.Text = Global.OptionsRegionales.RecupTraduction("Trad_intervMesure") + " : ";
            }

            // Each listed value selects a date format index and a time format index. 0, 1 and 2
            // choose the date index with time index 0, and 16, 17 and 18 choose the same date
            // indices with time index 1. Any other value leaves both combos unchanged.
            switch ((byte)_appareilConnecte.Campagne.FormatDateHeure)
            {
                case 0:
                    {
                        this.CMB_formatDate.SelectedIndex = 0;
                        this.CMB_formatHeure.SelectedIndex = 0;
                    }
                    break;
                case 1:
                    {
                        this.CMB_formatDate.SelectedIndex = 1;
                        this.CMB_formatHeure.SelectedIndex = 0;
                    }
                    break;
                case 2:
                    {
                        this.CMB_formatDate.SelectedIndex = 2;
                        this.CMB_formatHeure.SelectedIndex = 0;
                    }
                    break;
                case 16:
                    {
                        this.CMB_formatDate.SelectedIndex = 0;
                        this.CMB_formatHeure.SelectedIndex = 1;
                    }
                    break;
                case 17:
                    {
                        this.CMB_formatDate.SelectedIndex = 1;
                        this.CMB_formatHeure.SelectedIndex = 1;
                    }
                    break;
                case 18:
                    {
                        this.CMB_formatDate.SelectedIndex = 2;
                        this.CMB_formatHeure.SelectedIndex = 1;
                    }
                    break;
            }

            // Writes back the duration captured on entry, so the two calculations below start from
            // the campaign's Duree as it was when the refresh began.
            _appareilConnecte.Campagne.Duree = dureeCampagne;
            Int64 dc = _appareilConnecte.Campagne.CalculerDureeConfigure();
            // Splits the seconds into days, hours, minutes and seconds. For example, 93784 gives 1
            // day, then 7384 % 86400 / 3600 = 2 hours, 184 / 60 = 3 minutes, and 4 seconds.
            Int64 jc = dc / 86400;
            Int64 hc = dc % 86400 / 3600;
            Int64 mc = dc % 86400 % 3600 / 60;
            Int64 sc = dc % 86400 % 3600 % 60;
            Int64 dr = _appareilConnecte.Campagne.CalculerDureeReel();
            Int64 jr = dr / 86400;
            Int64 hr = dr % 86400 / 3600;
            Int64 mr = dr % 86400 % 3600 / 60;
            Int64 sr = dr % 86400 % 3600 % 60;
            // Only non-zero parts are added, each followed by its translated abbreviation. Seconds
            // are shown only for the C220_C320 family. An empty result becomes "---".
            this.TXB_dureeEnregistrementRecap.Text = "";
            if (jc > 0)
            {
                this.TXB_dureeEnregistrementRecap.Text += jc.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrJour") + " ";
            }
            if (hc > 0)
            {
                this.TXB_dureeEnregistrementRecap.Text += hc.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrHeure") + " ";
            }
            if (mc > 0)
            {
                this.TXB_dureeEnregistrementRecap.Text += mc.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrMinute") + " ";
            }
            if (sc > 0 && _appareilConnecte is Produits.Kistock_2015_C220_C320)
            {
                this.TXB_dureeEnregistrementRecap.Text += sc.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrSeconde");
            }
            if (this.TXB_dureeEnregistrementRecap.Text == "")
            {
                this.TXB_dureeEnregistrementRecap.Text = "---";
            }

            // The real duration is built the same way. A negative value is shown as "---" without
            // listing any of its parts.
            this.TXB_dureEnregistrement.Text = "";
            if (dr >= 0)
            {
                if (jr > 0)
                {
                    this.TXB_dureEnregistrement.Text += jr.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrJour") + " ";
                }
                if (hr > 0)
                {
                    this.TXB_dureEnregistrement.Text += hr.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrHeure") + " ";
                }
                if (mr > 0)
                {
                    this.TXB_dureEnregistrement.Text += mr.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrMinute") + " ";
                }
                if (sr > 0 && _appareilConnecte is Produits.Kistock_2015_C220_C320)
                {
                    this.TXB_dureEnregistrement.Text += sr.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrSeconde");
                }
            }
            else
            {
                this.TXB_dureEnregistrement.Text = "---";
            }
            if (this.TXB_dureEnregistrement.Text == "")
            {
                this.TXB_dureEnregistrement.Text = "---";
            }

            // The daylight-saving box is checked when the campaign holds at least one time offset.
            this.CHB_heureEteHiver.Checked = (_appareilConnecte.Campagne.DecalagesHoraires.Count > 0);

            this.KTC_voies.SelectedRowIndex = 0;
            // The display mode drives two switches: aucun turns both off, Affichage turns on only
            // the display, and AffichageProteger turns both on. Any other mode leaves them
            // unchanged.
            switch (this._appareilConnecte.Campagne.ModeAffichage)
            {
                case Protocoles.Norneren.Module_Kistock2015.ModeAffichage.aucun:
                    {
                        this.SW_affichage.Etat = false;
                        this.SW_protege.Etat = false;
                    }
                    break;
                case Protocoles.Norneren.Module_Kistock2015.ModeAffichage.Affichage:
                    {
                        this.SW_affichage.Etat = true;
                        this.SW_protege.Etat = false;
                    }
                    break;
                case Protocoles.Norneren.Module_Kistock2015.ModeAffichage.AffichageProteger:
                    {
                        this.SW_affichage.Etat = true;
                        this.SW_protege.Etat = true;
                    }
                    break;
            }

            if (_appareilConnecte.Campagne.MethodeEnregistrement == Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.CyclicAlarmMemoryRecord)
            {
                this.LBL_intervalleMesureEtat.Text = Global.OptionsRegionales.RecupTraduction("Trad_intervAlarme") + " : ";
            }
            else
            {
                this.LBL_intervalleMesureEtat.Text = Global.OptionsRegionales.RecupTraduction("Trad_intervMesure") + " : ";
            }
            // Lowered only after every control has been filled, which ends the load-in-progress
            // period started near the top of the method.
            this._chargementEnCours = false;
        }

        #endregion
    }
}
