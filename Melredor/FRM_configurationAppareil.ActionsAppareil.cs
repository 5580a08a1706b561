/*
 * Event handlers of the device configuration form. They copy each control's value either into the
 * connected device's campaign (name, comment, display mode, LEDs) or into the channel being edited
 * (name, thresholds, conversion range and unit), then mirror the change into row
 * _currentChannelIndex of both channel grids, KTC_voies and KTC_voiesRecap. A timer drives a
 * background worker that reads live points from the device and writes them, clamped to each
 * channel's range, into KTC_recapVoieEtat; the _mesureEnCours flag shared by the worker and
 * FormClosing lets closing wait for a pending read. Starting or stopping the campaign, resetting a
 * counter and updating firmware act on the device directly, behind a rights check, a type test or
 * a device-identity check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Campagnes;
using Global;
using KiTable;
using Produits;
using Protocoles.Norneren;
using static Protocoles.Norneren.Module_Kistock2015;
using Utilisateurs;


namespace Melredor
{
    /// <summary>
    /// Décrit la classe du FRM_configurationAppareil.
    /// </summary>
    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        /// <summary>
        /// Keeps the high threshold strictly above the low one, pushes it to the gauge, stores it
        /// in the current channel, then rewrites cells 6 (low) and 7 (high) in the channel's row of
        /// both grids.
        /// </summary>
        private void NUD_seuilHaut_ValueChanged(object sender, EventArgs e)
        {
            // Example: low threshold 10 and MinimumIncrement 0.1; if the user enters 9 or 10, the
            // high threshold is set to 10.1.
            if (NUD_seuilHaut.Value <= NUD_seuilBas.Value)
            {
                NUD_seuilHaut.Value = NUD_seuilBas.Value + NUD_seuilHaut.MinimumIncrement;
            }

            CKG_seuil.ValeurSeuil2 = Convert.ToSingle(NUD_seuilHaut.Value);
            // The gauge's current-value marker follows the high threshold while it is being
            // edited.
            CKG_seuil.ValeurActuelle = CKG_seuil.ValeurSeuil2;

            if (VoieEnCours != null)
            {
                Row rowVoie = KTC_voies.Rows[_currentChannelIndex];
                Row rowRecap = KTC_voiesRecap.Rows[_currentChannelIndex];

                VoieEnCours.SeuilHaut.Valeur = Convert.ToSingle(NUD_seuilHaut.Value);

                // Both threshold cells are rewritten even though only the high value changed. A
                // disabled threshold is shown as "---" instead of its formatted value.
                if (VoieEnCours.SeuilBas.Activer)
                {
                    rowVoie.Cells[6].Value = VoieEnCours.FormateValeur(VoieEnCours.SeuilBas.Valeur);
                    rowRecap.Cells[6].Value = VoieEnCours.FormateValeur(VoieEnCours.SeuilBas.Valeur);
                }
                else
                {
                    rowVoie.Cells[6].Value = "---";
                    rowRecap.Cells[6].Value = "---";
                }

                if (VoieEnCours.SeuilHaut.Activer)
                {
                    rowVoie.Cells[7].Value = VoieEnCours.FormateValeur(VoieEnCours.SeuilHaut.Valeur);
                    rowRecap.Cells[7].Value = VoieEnCours.FormateValeur(VoieEnCours.SeuilHaut.Valeur);
                }
                else
                {
                    rowVoie.Cells[7].Value = "---";
                    rowRecap.Cells[7].Value = "---";
                }

                KTC_voies.Refresh();
                KTC_voiesRecap.Refresh();
            }
        }

        private void NUD_tempoSeuilBas_ValueChanged(object sender, EventArgs e)
        {
            // The label shows the delay as a duration: the number of recording intervals times the
            // interval length, followed by the unit label of the selected ListItem. Example: delay
            // 3, interval 10 and a unit labelled "min" give "30 min". The cast assumes the unit
            // combo holds a ListItem selection.
            ListItem listItem = (ListItem)CMB_uniteIntervalleEnregistrment.SelectedItem;
            LBL_tempoTempsBas.Text = (NUD_tempoSeuilBas.Value * NUD_intervalleEnregistrement.Value) + " " + listItem.Label;

            if (VoieEnCours != null)
            {
                // The channel stores the delay as a whole count of recording intervals, not as a
                // duration.
                VoieEnCours.SeuilBas.Temporisation = (int)NUD_tempoSeuilBas.Value;
            }
        }

        private void NUD_tempoSeuilHaut_ValueChanged(object sender, EventArgs e)
        {
            ListItem listItem = (ListItem)CMB_uniteIntervalleEnregistrment.SelectedItem;
            // Same duration display as the low-threshold delay: for example, 5 intervals of 2 with
            // a unit labelled "s" give "10 s".
            LBL_tempoTempsHaut.Text = (NUD_tempoSeuilHaut.Value * NUD_intervalleEnregistrement.Value) + " " + listItem.Label;

            if (VoieEnCours != null)
            {
                VoieEnCours.SeuilHaut.Temporisation = (int)NUD_tempoSeuilHaut.Value;
            }
        }

        /// <summary>
        /// Writes the text into both Commentaire and CommentaireModifier, shows "(length/max)" as a
        /// character counter, and copies it to the summary tab.
        /// </summary>
        private void TXB_commentaire_TextChanged(object sender, EventArgs e)
        {
            _appareilConnecte.Campagne.Commentaire = TXB_commentaire.Text;
            _appareilConnecte.Campagne.CommentaireModifier = TXB_commentaire.Text;
            LBL_Caract.Text = "(" + TXB_commentaire.TextLength + "/" + TXB_commentaire.MaxLength + ")";

            TXB_commentaireRecap.Text = _appareilConnecte.Campagne.CommentaireModifier;
        }

        /// <summary>
        /// Writes the name into both Nom and NomModifier, then mirrors it to the summary tab's name
        /// box.
        /// </summary>
        private void TXB_nomCampagne_TextChanged(object sender, EventArgs e)
        {
            _appareilConnecte.Campagne.Nom = TXB_nomCampagne.Text;
            _appareilConnecte.Campagne.NomModifier = TXB_nomCampagne.Text;

            TXB_nomCampagneRecap.Text = _appareilConnecte.Campagne.Nom;
        }

        /// <summary>
        /// Renames the channel being edited and updates cell 1 of its row in both grids, using the
        /// same row index as the other channel handlers.
        /// </summary>
        private void TXB_nomVoie_TextChanged(object sender, EventArgs e)
        {
            if (VoieEnCours != null)
            {
                Row rowVoie = KTC_voies.Rows[_currentChannelIndex];
                Row rowRecap = KTC_voiesRecap.Rows[_currentChannelIndex];

                VoieEnCours.Nom = TXB_nomVoie.Text;

                rowVoie.Cells[1].Value = VoieEnCours.Nom;
                rowRecap.Cells[1].Value = VoieEnCours.Nom;
            }
        }

        /// <summary>
        /// Only the translated on/off text next to the checkbox changes here; no campaign field is
        /// written.
        /// </summary>
        private void CHB_heureEteHiver_CheckedChanged(object sender, EventArgs e)
        {
            if (CHB_heureEteHiver.Checked)
            {
                TXB_heureEteHiver.Text = OptionsRegionales.RecupTraduction("Trad_Active");
            }
            else
            {
                TXB_heureEteHiver.Text = OptionsRegionales.RecupTraduction("Trad_Desactive");
            }
        }

        /// <summary>
        /// The live-read timer is stopped so that no new device read starts while the start or stop
        /// command is being exchanged. It is re-enabled at the end on every path, including when
        /// the rights check refuses the action.
        /// </summary>
        private void BTN_lancerArreter_Click(object sender, EventArgs e)
        {
            TIM_mesures.Enabled = false;

            if (Utilisateur.ActionAutorisee(Droit.DemarrerArreterCampagne, true, true))
            {
                // A stopped campaign is launched and a running one is stopped. Any other state
                // skips both commands and only refreshes the state text below.
                switch (_appareilConnecte.Campagne.Etat)
                {
                    case EtatCampagne.Arretee:
                        switch (_appareilConnecte.LancerCampagne())
                        {
                            case Resultat.Ok:
                                OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_campLance"));
                                BTN_lancerArreter.Text = OptionsRegionales.RecupTraduction("Trad_arreter");
                                break;
                            default:
                                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurLancementCamp"));
                                break;
                        }
                        break;

                    case EtatCampagne.Lancee:
                        switch (_appareilConnecte.ArreterCampagne())
                        {
                            case Resultat.Ok:
                                OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_campArret"));
                                BTN_lancerArreter.Text = OptionsRegionales.RecupTraduction("Trad_demarrer");
                                // After a successful stop the button is disabled, so the campaign
                                // cannot be relaunched from this form.
                                BTN_lancerArreter.Enabled = false;
                                break;
                            default:
                                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurArretCamp"));
                                break;
                        }
                        break;
                }

                // The state text comes from a translation key built from the numeric value of the
                // campaign state enum.
                TXB_etatCampagne.Text = OptionsRegionales.RecupTraduction("Trad_etatCampagne" + (int)_appareilConnecte.Campagne.Etat);
            }

            TIM_mesures.Enabled = true;
        }

        private void SW_affichage_Click(object sender, EventArgs e)
        {
            // Display mode code: 0 by default, 1 when the display switch is on, and 2 when the
            // protected switch is on. Protected wins over display because it is tested last.
            // SW_protege_Click repeats this computation, so the two must stay in sync.
            byte etatAffiche = 0;
            if (SW_affichage.Etat)
            {
                etatAffiche = 1;
            }
            if (SW_protege.Etat)
            {
                etatAffiche = 2;
            }
            _appareilConnecte.Campagne.ModeAffichage = (ModeAffichage)etatAffiche;

            // The image name is the product designation in upper case, with hyphens turned into
            // underscores and spaces removed. "_SA" is appended when the display is off. Example:
            // "AB-12 X" gives "AB_12X", or "AB_12X_SA" with the display off.
            string nomImage = ((Produit)_appareilConnecte).Designation.ToUpper().Replace("-", "_").Replace(" ", "");
            if (!SW_affichage.Etat)
            {
                nomImage += "_SA";
            }
            PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", nomImage);
            if (PB_appareil.Image == null)
            {
                // Fallback when no image matches the name: "Default", then the class size, then
                // the enum name of CodeClasse. For example, Classe50 gives "Default50Classe50". An
                // unlisted class leaves the picture box empty.
                switch (_appareilConnecte.CodeClasse)
                {
                    case Classe.Classe50:
                        PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", "Default50" + _appareilConnecte.CodeClasse);
                        break;
                    case Classe.Classe70_120:
                        PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", "Default70" + _appareilConnecte.CodeClasse);
                        break;
                    case Classe.Classe220:
                        PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", "Default220" + _appareilConnecte.CodeClasse);
                        break;
                    case Classe.Classe320:
                        PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", "Default320" + _appareilConnecte.CodeClasse);
                        break;
                    default:
                        break;
                }
            }
        }

        private void SW_protege_Click(object sender, EventArgs e)
        {
            // Same 0/1/2 display mode rule as SW_affichage_Click, but without changing the device
            // picture.
            byte etatAffiche = 0;
            if (SW_affichage.Etat)
            {
                etatAffiche = 1;
            }
            if (SW_protege.Etat)
            {
                etatAffiche = 2;
            }
            _appareilConnecte.Campagne.ModeAffichage = (ModeAffichage)etatAffiche;
        }

        private void SW_ledAlarm_Click(object sender, EventArgs e)
        {
            _appareilConnecte.Campagne.UtiliserLedAlarme = SW_ledAlarm.Etat;
        }

        private void SW_ledON_Click(object sender, EventArgs e)
        {
            _appareilConnecte.Campagne.UtiliserLedON = SW_ledON.Etat;
        }

        private void LV_effacerCampagnes_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Recomputes the three slices of the memory pie each time a campaign is checked or
            // unchecked: free memory, used memory that will be kept, and memory of the campaigns
            // checked for erasure. Each item's Tag must hold the FileInfo of a campaign file, and
            // the device must be a Navette.
            Navette navette = _appareilConnecte as Navette;
            int tailleMemoireAppareil = navette.TailleTotaleMemoire;
            float tailleMemoireAppareilPourcent = 100;

            float memoireOccuperAppereil = navette.PourcentageMemoireUtilise;
            float memoireOccuperCampagne = 0;
            foreach (ListViewItem item in LV_effacerCampagnes.CheckedItems)
            {
                System.IO.FileInfo fileInfo = item.Tag as System.IO.FileInfo;
                // Each file's weight is its size as a percentage of total device memory. Example:
                // total 1,000,000 bytes and checked files of 50,000 and 100,000 bytes give 5 + 10
                // = 15 %.
                float poids = ((float)fileInfo.Length / (float)tailleMemoireAppareil) * 100;
                memoireOccuperCampagne += poids;
            }

            // Continuing the example with 40 % used: free 60, kept 40 − 15 = 25, to erase 15. Each
            // value is rounded to one decimal before being written to its chart point.
            float tailleLibre = tailleMemoireAppareilPourcent - memoireOccuperAppereil;
            CHT_memoireUtilise.Series[0].Points[0].YValues[0] = Math.Round(tailleLibre, 1);
            CHT_memoireUtilise.Series[0].Points[1].YValues[0] = Math.Round(memoireOccuperAppereil - memoireOccuperCampagne, 1);
            CHT_memoireUtilise.Series[0].Points[2].YValues[0] = Math.Round(memoireOccuperCampagne, 1);
            CHT_memoireUtilise.Invalidate();
        }

        private void BTN_HeuresEteHiver_Click(object sender, EventArgs e)
        {
            // Builds a message listing the next daylight-saving changes, up to four of them,
            // looking at the current year and the two that follow. Only changes still in the
            // future are listed, with "+" for the start of summer time and "-" for its end.
            string mots = OptionsRegionales.RecupTraduction("Trad_heureEteHiver") + " :\n\n";

            int nombreHeure = 4;
            int numeroChangementHeure = 0;

            for (int annee = 0; annee < 3; annee++)
            {
                DaylightTime dte = TimeZone.CurrentTimeZone.GetDaylightChanges(DateTime.Now.Year + annee);
                if (DateTime.Now < dte.Start)
                {
                    mots = mots + dte.Start + "  +" + dte.Delta.TotalHours + "h\n";
                    numeroChangementHeure++;
                }
                // The count is checked after each candidate. Example: called in mid-year, this
                // year's start has passed, so the list holds this year's end, next year's start
                // and end, and the following year's start, then stops at four.
                if (numeroChangementHeure >= nombreHeure)
                {
                    break;
                }
                if (DateTime.Now < dte.End)
                {
                    mots = mots + dte.End + "  -" + dte.Delta.TotalHours + "h\n";
                    numeroChangementHeure++;
                }
                if (numeroChangementHeure >= nombreHeure)
                {
                    break;
                }
            }
            OptionsGraphiques.AfficherMessageInformation(mots);
        }

        /// <summary>
        /// Pressing Enter in the start date picker moves focus to the start type combo.
        /// </summary>
        private void DTP_departDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CMB_typeDepart.Select();
            }
        }

        /// <summary>
        /// Pressing Enter in the stop date picker moves focus to the stop type combo.
        /// </summary>
        private void DTP_arretDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CMB_typeArret.Select();
            }
        }

        private void CMB_precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (VoieEnCours != null)
            {
                // The selected index is used directly as the decimal count, so index 2 means two
                // decimals. It is stored before the conversion and threshold displays are
                // refreshed, so both use the new precision.
                VoieEnCours.UniteConversion.NbDecimales = (byte)CMB_precision.SelectedIndex;
                ActualiserConversion();
                ActualiserSeuils();
            }
        }

        /// <summary>
        /// Stores the conversion minimum and refreshes the thresholds, then rewrites cell 4 of the
        /// channel's row in both grids as "min/max unit", or "---" when conversion is off. Example:
        /// 0, 100 and "%" give "0/100 %".
        /// </summary>
        private void NUD_min_ValueChanged(object sender, EventArgs e)
        {
            if (VoieEnCours != null)
            {
                Row rowVoie = KTC_voies.Rows[_currentChannelIndex];
                Row rowRecap = KTC_voiesRecap.Rows[_currentChannelIndex];

                VoieEnCours.ConversionMin = Convert.ToSingle(NUD_min.Value);
                ActualiserSeuils();

                if (VoieEnCours.Convertir)
                {
                    rowVoie.Cells[4].Value = VoieEnCours.ConversionMin + "/" + VoieEnCours.ConversionMax + " " + VoieEnCours.UniteConversion.Designation;
                    rowRecap.Cells[4].Value = VoieEnCours.ConversionMin + "/" + VoieEnCours.ConversionMax + " " + VoieEnCours.UniteConversion.Designation;

                }
                else
                {
                    rowVoie.Cells[4].Value = "---";
                    rowRecap.Cells[4].Value = "---";

                }

                KTC_voies.Refresh();
                KTC_voiesRecap.Refresh();
            }
        }

        /// <summary>
        /// Mirror of NUD_min_ValueChanged for the conversion maximum, with the same cell 4 format.
        /// </summary>
        private void NUD_maximum_ValueChanged(object sender, EventArgs e)
        {
            if (VoieEnCours != null)
            {
                Row rowVoie = KTC_voies.Rows[_currentChannelIndex];
                Row rowRecap = KTC_voiesRecap.Rows[_currentChannelIndex];

                VoieEnCours.ConversionMax = Convert.ToSingle(NUD_maximum.Value);
                ActualiserSeuils();

                if (VoieEnCours.Convertir)
                {
                    rowVoie.Cells[4].Value = VoieEnCours.ConversionMin + "/" + VoieEnCours.ConversionMax + " " + VoieEnCours.UniteConversion.Designation;
                    rowRecap.Cells[4].Value = VoieEnCours.ConversionMin + "/" + VoieEnCours.ConversionMax + " " + VoieEnCours.UniteConversion.Designation;

                }
                else
                {
                    rowVoie.Cells[4].Value = "---";
                    rowRecap.Cells[4].Value = "---";

                }

                KTC_voies.Refresh();
                KTC_voiesRecap.Refresh();
            }
        }

        /// <summary>
        /// Packs the four values of DB_conversion into a new 8-byte array as 16-bit fields at
        /// offsets 0, 2, 4 and 6, and stores it as the conversion unit's digits. The byte layout
        /// within each field is decided by InsertInt16InTrame.
        /// </summary>
        private void DB_conversion_MouseClick(object sender, MouseEventArgs e)
        {
            if (VoieEnCours != null)
            {
                byte[] buffer = new byte[8];
                Convertion.InsertInt16InTrame(DB_conversion.Values[0], ref buffer, 0);
                Convertion.InsertInt16InTrame(DB_conversion.Values[1], ref buffer, 2);
                Convertion.InsertInt16InTrame(DB_conversion.Values[2], ref buffer, 4);
                Convertion.InsertInt16InTrame(DB_conversion.Values[3], ref buffer, 6);

                VoieEnCours.UniteConversion.Digits = buffer;
            }
        }

        /// <summary>
        /// Changes the free-text unit of the conversion, which appears at the end of cell 4
        /// ("min/max unit") in both grids when conversion is on.
        /// </summary>
        private void TXB_uniteLibre_TextChanged(object sender, EventArgs e)
        {
            if (VoieEnCours != null)
            {
                Row rowVoie = KTC_voies.Rows[_currentChannelIndex];
                Row rowRecap = KTC_voiesRecap.Rows[_currentChannelIndex];

                VoieEnCours.UniteConversion.Designation = TXB_uniteLibre.Text;

                if (VoieEnCours.Convertir)
                {
                    rowVoie.Cells[4].Value = VoieEnCours.ConversionMin + "/" + VoieEnCours.ConversionMax + " " + VoieEnCours.UniteConversion.Designation;
                    rowRecap.Cells[4].Value = VoieEnCours.ConversionMin + "/" + VoieEnCours.ConversionMax + " " + VoieEnCours.UniteConversion.Designation;
                }
                else
                {
                    rowVoie.Cells[4].Value = "---";
                    rowRecap.Cells[4].Value = "---";
                }
            }
        }

        /// <summary>
        /// A tick is skipped while the previous read is still running, so device reads never
        /// overlap.
        /// </summary>
        private void TIM_mesures_Tick(object sender, EventArgs e)
        {
            if (!BGW_mesures.IsBusy)
            {
                BGW_mesures.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread. The flag is raised before the read so that FormClosing waits
        /// for it, and the point array returned by the device becomes the worker's result.
        /// </summary>
        private void BGW_mesures_DoWork(object sender, DoWorkEventArgs e)
        {
            _mesureEnCours = true;
            e.Result = _appareilConnecte.LirePointDirect();
        }

        /// <summary>
        /// Runs on the UI thread once the read has finished. It fills cell 8 of each status row,
        /// and the flag is cleared on every outcome, including cancellation or error, so a pending
        /// close can proceed.
        /// </summary>
        private void BGW_mesures_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Campagnes.Point[] rep = null;
            int index = 0;
            if (!e.Cancelled && e.Error == null)
            {
                rep = e.Result as Campagnes.Point[];
                // rep holds values only for channels that are recorded, so index moves forward
                // only on those. Example: channel 0 recorded, channel 1 not, channel 2 recorded:
                // rep[0] goes to row 0, row 1 shows "---", and rep[1] goes to row 2.
                for (int i = 0; i < KTC_recapVoieEtat.Rows.Count; i++)
                {
                    try
                    {
                        Voie myVoie = _appareilConnecte.Campagne.Voies[i];
                        Sonde sonde = new Sonde(myVoie.CodeSonde);
                        Plage plage = new Plage();
                        // With conversion on, the range is taken from the conversion bounds
                        // ordered with Min and Max, so an inverted range such as 100/0 still gives
                        // 0..100. Otherwise it is the probe's measuring range in the channel's
                        // unit.
                        if (myVoie.Convertir)
                        {
                            plage.Minimum = Math.Min(myVoie.ConversionMin, myVoie.ConversionMax);
                            plage.Maximum = Math.Max(myVoie.ConversionMin, myVoie.ConversionMax);
                        }
                        else
                        {
                            plage = sonde.PlageMesure(myVoie.Unite);
                        }

                        if (myVoie.Enregistrer)
                        {
                            // The displayed value is clamped to the range. Example: range −20..70
                            // and a reading of 85 show 70.
                            float valeur = Math.Min(plage.Maximum, Math.Max(plage.Minimum, rep[index].Valeur));
                            KTC_recapVoieEtat.Rows[i].Cells[8].Value = myVoie.FormateValeur(valeur);
                            index++;
                        }
                        else
                        {
                            KTC_recapVoieEtat.Rows[i].Cells[8].Value = "---";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure for a row, such as a missing channel or a missing point,
                        // shows "---" for that row only, and the loop goes on.
                        KTC_recapVoieEtat.Rows[i].Cells[8].Value = "---";
                    }
                    KTC_recapVoieEtat.Refresh();
                }
            }
            _mesureEnCours = false;
        }

        private void FRM_configurationAppareil_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is disabled repeatedly, with messages pumped, until it stays off.
            while (TIM_mesures.Enabled)
            {
                TIM_mesures.Enabled = false;
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }

            // RunWorkerCompleted is raised on this UI thread, so messages must be pumped here.
            // Without that, the flag would never be cleared and the wait would never end.
            while (_mesureEnCours)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }

            //Ferme l'appareil s'il ne se trouve pas dans la liste des appareils viables
            try
            {
                // The KT20 connection is closed only for devices that are not one of the three
                // listed Kistock 2015 types. Any exception raised while closing is ignored so that
                // the form still closes.
                if (!(_appareilConnecte is Kistock_2015_C220_C320)
                    && !(_appareilConnecte is Kistock_2015_C50)
                    && !(_appareilConnecte is Kistock_2015_C70_C120))
                {
                    CloseKT20();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Casts the connected device to KT20.KT20 and closes it. Any exception from the cast or
        /// from Close is ignored.
        /// </summary>
        private void CloseKT20()
        {
            try
            {
                KT20.KT20 appareil = _appareilConnecte as KT20.KT20;
                appareil.Close();
            }
            catch (Exception ex)
            { }
        }

        private void BTN_razCompteur_Click(object sender, EventArgs e)
        {
            // Only the C220/C320 type supports this. The selected row index of KTC_voies is passed
            // as the channel number, and other device types get no action and no message.
            if (_appareilConnecte is Kistock_2015_C220_C320)
            {
                switch ((_appareilConnecte as Kistock_2015_C220_C320).ResetCompteur(KTC_voies.SelectedRowIndex))
                {
                    case Resultat.Ok:
                        OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_resetCompteurOK"));
                        break;
                    default:
                        OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_Erreur"));
                        break;
                }
            }
        }

        private void RB_maj_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both update-mode radio buttons: only the panel of the checked mode can be
            // used.
            PNL_manuelle.Enabled = RB_manuel.Checked;
            PNL_automatique.Enabled = RB_automatique.Checked;
        }

        private void CHB_UtiliserServeurProxy_CheckedChanged(object sender, EventArgs e)
        {
            // The proxy settings panel can be used only while the proxy checkbox is checked.
            PNL_proxy.Enabled = CHB_UtiliserServeurProxy.Checked;
        }

        private void BTN_lancerMiseJour_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the connected device is confirmed to be the same one as
            // before.
            if (_appareilConnecte.VerifierAppareilIdentique())
            {
                bool nouvelleVersionActuelle = false;
                string fichierExe = "";
                float versionFichierNouvelleVersion = 0;
                InfosMaj modeMiseAJour = InfosMaj.Normal;

                //Arrête la campagne en cours si nécessaire
                if (_appareilConnecte.Campagne.Etat == EtatCampagne.Lancee)
                {
                    if (OptionsGraphiques.AfficherMessageChoixOuiNon(OptionsRegionales.RecupTraduction("Trad_campEnCour")) == DialogResult.Yes)
                    {
                        if (_appareilConnecte.ArreterCampagne() != Resultat.Ok)
                        {
                            OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurArretCamp"));
                            return;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        return;
                    }
                }

                // The wait cursor is set, then messages are pumped so it is shown before the
                // blocking work below.
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();


                //Nettoi le dossier maj
                if (System.IO.Directory.Exists(OptionsGenerales.CheminDossierMaj))
                {
                    System.IO.Directory.Delete(OptionsGenerales.CheminDossierMaj, true);
                }
                System.IO.Directory.CreateDirectory(OptionsGenerales.CheminDossierMaj);

                //Recupere les informations sur la mise à jour
                if (RB_automatique.Checked)
                {
                    bool nouvelleVersionServeur = false;
                    string adresseFichier = "";
                    // The default system proxy is given the current user's credentials and is used
                    // both for the availability check and for the download.
                    System.Net.WebRequest.DefaultWebProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
                    System.Net.WebClient wbcMiseAJour = new System.Net.WebClient();
                    wbcMiseAJour.Proxy = proxy;

                    ((Produit)_appareilConnecte).Identifier();
                    if (((Produit)_appareilConnecte).Version >= 2)
                    {
                        if (_appareilConnecte.VerifierMiseAJourAppareilV2Disponible(proxy,
                                out nouvelleVersionServeur, out adresseFichier))
                        {
                            // The package is saved as MAJ.zip by plain concatenation, so
                            // CheminDossierMaj must end with a path separator.
                            wbcMiseAJour.DownloadFile(adresseFichier,
                                OptionsGenerales.CheminDossierMaj + "MAJ.zip");
                            fichierExe = OptionsGenerales.CheminDossierMaj + "MAJ.zip";
                            nouvelleVersionActuelle = true;
                        }
                    }
                    else
                    {
                        if (_appareilConnecte.VerifierMiseAJourAppareilDisponible(proxy,
                                out nouvelleVersionServeur, out adresseFichier))
                        {
                            wbcMiseAJour.DownloadFile(adresseFichier,
                                OptionsGenerales.CheminDossierMaj + "MAJ.zip");
                            fichierExe = OptionsGenerales.CheminDossierMaj + "MAJ.zip";
                            nouvelleVersionActuelle = true;
                        }
                    }
                }
                else if (RB_manuel.Checked)
                {
                    // In manual mode the chosen file is treated as available without any check at
                    // this point. Its contents are read by LireInfosMaj below.
                    fichierExe = TXB_cheminFichier.Text;
                    nouvelleVersionActuelle = true;
                }
                if (nouvelleVersionActuelle)
                {
                    // LireInfosMaj gives the update mode and the package version. Both versions
                    // are shown with two decimals in the confirmation prompt.
                    _appareilConnecte.LireInfosMaj(fichierExe, out modeMiseAJour, out versionFichierNouvelleVersion);
                    if (OptionsGraphiques.AfficherMessageChoixOuiNon(
                                OptionsRegionales.RecupTraduction("Trad_versionActuel")
                            + " : " + ((Produit)_appareilConnecte).Version.ToString("0.00")
                            + Environment.NewLine
                            + OptionsRegionales.RecupTraduction("Trad_versionDisponible")
                            + " : " + versionFichierNouvelleVersion.ToString("0.00") + Environment.NewLine
                            + Environment.NewLine + OptionsRegionales.RecupTraduction("Trad_msgMaj")) == System.Windows.Forms.DialogResult.Yes)
                    {
                        switch (modeMiseAJour)
                        {
                            // These four modes all show the same "no update file" message.
                            case InfosMaj.AucunFichierMiseAJour:
                            case InfosMaj.PasAssezDePlaceEnMemoireCampagne:
                            case InfosMaj.ErreurGenerale:
                            case InfosMaj.FichierInvalide:
                                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_AucunFichierMaj"));
                                break;

                            // These modes show a message requiring reconfiguration, and no update
                            // is sent.
                            case InfosMaj.PasDeSousVersionChanger:
                            case InfosMaj.PasDeSousVersionChangerModuleCarteNouvelleVersion:
                            case InfosMaj.TranferDesDonnesVersMemoireSecondaire:
                                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_reconfObligatoire"));
                                break;

                            case InfosMaj.CarteModeleNonCompatible:
                                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_appareilNonComp"));
                                break;

                            // Only Normal mode sends the update, with AvancementMiseAjour
                            // reporting progress. The bar is filled to its maximum whether the
                            // update succeeds or fails.
                            case InfosMaj.Normal:
                                switch (_appareilConnecte.MiseAJour(fichierExe, AvancementMiseAjour))
                                {
                                    case Resultat.Ok:
                                        PB_progressionMaj.Value = PB_progressionMaj.Maximum;
                                        Application.DoEvents();
                                        OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_MsgMajTerm"));
                                        break;

                                    default:
                                        PB_progressionMaj.Value = PB_progressionMaj.Maximum;
                                        Application.DoEvents();
                                        OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_MsgErreurMaj"));
                                        break;
                                }
                                break;

                            // Any other mode closes the dialog flow silently.
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_AucunFichierMaj"));
                }

                // The progress bar and the cursor are reset on every path that gets past the
                // campaign check.
                PB_progressionMaj.Style = ProgressBarStyle.Blocks;
                PB_progressionMaj.Value = 0;
                PB_progressionMaj.Maximum = 0;
                Cursor = Cursors.Default;


            }
        }

        /// <summary>
        /// Choisit le fichier .zip de mise à jour
        /// </summary>
        private void BTN_parcourir_Click(object sender, EventArgs e)
        {
            // The dialog is limited to .zip files and opens in the shared folder. The chosen path
            // goes into TXB_cheminFichier, which the manual update mode reads.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = OptionsRegionales.RecupTraduction("Trad_FichiersZIP") + "|*.zip";
                ofd.FilterIndex = 0;
                ofd.InitialDirectory = OptionsGenerales.CheminDossierPartages;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    TXB_cheminFichier.Text = ofd.FileName;
                }
            }
        }

        private void RB_proxy_CheckedChanged(object sender, EventArgs e)
        {
            // Address, port, user name and password can be edited only when the custom proxy
            // option is selected.
            TXB_adresseProxy.Enabled = RB_proxyPersonnaliser.Checked;
            NUD_portProxy.Enabled = RB_proxyPersonnaliser.Checked;
            TXB_nomUtilisateurProxy.Enabled = RB_proxyPersonnaliser.Checked;
            TXB_mdpProxy.Enabled = RB_proxyPersonnaliser.Checked;
        }

        /// <summary>
        /// Progress callback for the update. (0, 0) means progress is unknown and switches the bar
        /// to marquee; otherwise Maximum is set before Value so the value can be clamped against
        /// the new maximum.
        /// </summary>
        private void AvancementMiseAjour(int progression, int maximum)
        {
            if (progression == 0 && maximum == 0)
            {
                PB_progressionMaj.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                PB_progressionMaj.Style = ProgressBarStyle.Blocks;
                PB_progressionMaj.Maximum = maximum;
                // Example: progression 120 with maximum 100 shows 100, and −5 shows 0.
                PB_progressionMaj.Value = Math.Max(0, Math.Min(progression, maximum));
            }
            // The update runs on the UI thread, so messages are pumped here to let the bar
            // repaint.
            Application.DoEvents();
        }

        private void DUD_seuilHaut_SelectedItemChanged(object sender, EventArgs e)
        {
            // The index rules here and in the Validated handlers treat both lists as sorted from
            // highest to lowest value, so the high threshold must sit at a smaller index than the
            // low one. Only channel 0 is written.
            if (DUD_seuilHaut.SelectedItem != null)
            {
                // Example: low at index 5 and high moved to index 5 or beyond: high is set back to
                // index 4. When low is at index 0 there is no room above it, so no correction is
                // made.
                if (DUD_seuilHaut.SelectedIndex >= DUD_seuilBas.SelectedIndex
                    && DUD_seuilBas.SelectedIndex > 0)
                {
                    DUD_seuilHaut.SelectedIndex = DUD_seuilBas.SelectedIndex - 1;
                }

                // The threshold is parsed from the item's text and written to channel 0. It is
                // then read back for the gauge and for cell 7, which is formatted with one
                // decimal.
                float nouveauSeuil = Convert.ToSingle(DUD_seuilHaut.SelectedItem.ToString());
                _appareilConnecte.Campagne.Voies[0].SeuilHaut.Valeur = nouveauSeuil;
                float kg1 = _appareilConnecte.Campagne.Voies[0].SeuilBas.Valeur;
                float kg2 = _appareilConnecte.Campagne.Voies[0].SeuilHaut.Valeur;

                if (KTC_voies.Rows.Count > 0)
                {
                    KTC_voies.Rows[0].Cells[7].Value = _appareilConnecte.Campagne.Voies[0].SeuilHaut.Valeur.ToString("0.0");
                    KTC_voiesRecap.Rows[0].Cells[7].Value = _appareilConnecte.Campagne.Voies[0].SeuilHaut.Valeur.ToString("0.0");
                    
                    CKG_seuil.ValeurSeuil1 = kg1;
                    CKG_seuil.ValeurSeuil2 = kg2;
                    CKG_seuil.ValeurActuelle = CKG_seuil.ValeurSeuil2;

                    KTC_voies.Refresh();
                    KTC_voiesRecap.Refresh();
                }
            }
        }

        private void DUD_seuilBas_SelectedItemChanged(object sender, EventArgs e)
        {
            if (DUD_seuilBas.SelectedItem != null)
            {
                // Mirror rule for the low threshold. Example: high at index 3 and low moved to
                // index 3 or above it: low becomes index 4, but only if that index exists.
                if (DUD_seuilBas.SelectedIndex <= DUD_seuilHaut.SelectedIndex
                    && DUD_seuilHaut.SelectedIndex >= 0
                    && DUD_seuilHaut.SelectedIndex + 1 < DUD_seuilBas.Items.Count)
                {
                    DUD_seuilBas.SelectedIndex = DUD_seuilHaut.SelectedIndex + 1;
                }

                // The value is written to channel 0 and shown in cell 6 with one decimal. The
                // gauge marker moves to the low threshold.
                float nouveauSeuil = Convert.ToSingle(DUD_seuilBas.SelectedItem.ToString());
                _appareilConnecte.Campagne.Voies[0].SeuilBas.Valeur = nouveauSeuil;
                float kg1 = _appareilConnecte.Campagne.Voies[0].SeuilBas.Valeur;
                float kg2 = _appareilConnecte.Campagne.Voies[0].SeuilHaut.Valeur;

                if (KTC_voies.Rows.Count > 0)
                {
                    KTC_voies.Rows[0].Cells[6].Value = _appareilConnecte.Campagne.Voies[0].SeuilBas.Valeur.ToString("0.0");
                    KTC_voiesRecap.Rows[0].Cells[6].Value = _appareilConnecte.Campagne.Voies[0].SeuilBas.Valeur.ToString("0.0");
                    
                    CKG_seuil.ValeurSeuil1 = kg1;
                    CKG_seuil.ValeurSeuil2 = kg2;
                    CKG_seuil.ValeurActuelle = CKG_seuil.ValeurSeuil1;

                    KTC_voies.Refresh();
                    KTC_voiesRecap.Refresh();
                }
            }
        }

        /// <summary>
        /// Snaps typed text to a listed value by finding the first item below the typed value and
        /// selecting the one just before it. Example: items 30, 25, 20, 15 and typed 22: the first
        /// item below is 20 at index 2, so index 1 (25) is selected. Text that cannot be parsed
        /// selects index 0.
        /// </summary>
        private void DUD_seuilHaut_Validated(object sender, EventArgs e)
        {
            float valeur = 0;
            if (float.TryParse(DUD_seuilHaut.Text, out valeur))
            {
                for (int i = 0; i < DUD_seuilHaut.Items.Count; i++)
                {
                    float item = Convert.ToSingle(DUD_seuilHaut.Items[i]);
                    if (valeur > item)
                    {
                        DUD_seuilHaut.SelectedIndex = i - 1;
                        return;
                    }
                }
                // When no item is below the typed value, the selection is left unchanged.
                return;
            }
            DUD_seuilHaut.SelectedIndex = 0;
        }

        /// <summary>
        /// Same snapping rule as for the high threshold. For example, typed 17 with items 30, 25,
        /// 20, 15 selects 20.
        /// </summary>
        private void DUD_seuilBas_Validated(object sender, EventArgs e)
        {
            float valeur = 0;
            if (float.TryParse(DUD_seuilBas.Text, out valeur))
            {
                for (int i = 0; i < DUD_seuilBas.Items.Count; i++)
                {
                    float item = Convert.ToSingle(DUD_seuilBas.Items[i]);
                    if (valeur > item)
                    {
                        DUD_seuilBas.SelectedIndex = i - 1;
                        return;
                    }
                }
                return;
            }
            DUD_seuilBas.SelectedIndex = 0;
        }

        private void DUD_seuilHaut_Enter(object sender, EventArgs e)
        {
            // When the high threshold selector gets focus, the gauge marker moves to the high
            // threshold.
            CKG_seuil.ValeurActuelle = CKG_seuil.ValeurSeuil2;
        }
    }
}
