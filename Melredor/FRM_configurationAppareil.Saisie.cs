/*
 * Event handlers of a device configuration form that copy the user's entries into the connected
 * device's Campagne and its Voie objects. They also mirror those entries into the state and recap
 * text boxes and into the two channel grids. The entries are start and stop conditions, recording
 * and measurement intervals, dates, duration, record count, units, probe and thresholds. Many
 * handlers set another control's Value or SelectedIndex, which raises that control's handler in
 * turn, so changes ripple between the start type, the units and the intervals. Most handlers end
 * by calling ActualiserNombreEnregistrement and ActualiserDureeCampagne. The channel handlers work
 * on VoieEnCours and on grid row _currentChannelIndex, which KTC_voies_SelectionChange sets, and
 * they do nothing while VoieEnCours is null.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using SOFT_DESIGNUI;
using Global;
using Produits;
using Campagnes;
using Protocoles;
using Impressions;
using static Protocoles.Norneren.Module_Kistock2015;
using static Protocoles.Norneren.Module;
using KiTable;

namespace Melredor
{
    public partial class FRM_configurationAppareil : System.Windows.Forms.Form, FenetreMelredor
    {
        #region Evenements

        /// <summary>
        /// Rebuilds everything that depends on the start condition: the seconds entry in the
        /// interval unit lists, the compatible stop conditions, the recap text, the help tooltip
        /// and the Impulsion minimum intervals. The date picker is hidden first and shown again
        /// only for start value 1, so any other choice leaves it hidden.
        /// </summary>
        private void CMB_typeDepart_SelectedIndexChanged(object sender, EventArgs e)
        {
            DTP_departDate.Visible = false;
            if (CMB_typeDepart.SelectedItem != null)
            {
                // Read before CMB_typeArret is cleared, so the new list can keep the same
                // position. A value of -1 means nothing was selected yet, and the loop then
                // selects the campaign's stored stop condition instead.
                int indexPrec = CMB_typeArret.SelectedIndex;
                ListItem itemDepart = (ListItem)CMB_typeDepart.SelectedItem;
                #region C50

                // For the device whose Code is 1630783424, each interval unit list holds either
                // two entries or three, with seconds inserted at index 0. The count checks stop
                // seconds from being inserted twice, and stop a non-seconds entry from being
                // removed. Start value 4 adds seconds; every other start value removes it.
                if (_appareilConnecte.Code == 1630783424)
                {
                    ListItem itemSecondes = new ListItem(OptionsRegionales.RecupTraduction("Trad_BelneVia_Secondes_Minuscule", ""), 0);
                    if ((byte)itemDepart.Valeur == 4)
                    {
                        if (CMB_uniteIntervalleEnregistrment.Items.Count == 2)
                            CMB_uniteIntervalleEnregistrment.Items.Insert(0, itemSecondes);
                        if (CMB_uniteIntervalleMesure.Items.Count == 2)
                            CMB_uniteIntervalleMesure.Items.Insert(0, itemSecondes);
                    }
                    else
                    {
                        if (CMB_uniteIntervalleEnregistrment.Items.Count == 3)
                            CMB_uniteIntervalleEnregistrment.Items.RemoveAt(0);
                        if (CMB_uniteIntervalleMesure.Items.Count == 3)
                            CMB_uniteIntervalleMesure.Items.RemoveAt(0);
                    }
                    // Removing the selected seconds entry can leave the list with no selection.
                    // The first entry is then selected, which raises the unit handler, and the
                    // numeric value is reset to its minimum.
                    if (CMB_uniteIntervalleEnregistrment.SelectedItem == null && CMB_uniteIntervalleEnregistrment.Items.Count > 0)
                    {
                        CMB_uniteIntervalleEnregistrment.SelectedIndex = 0;
                        NUD_intervalleEnregistrement.Value = NUD_intervalleEnregistrement.Minimum;
                    }
                    if (CMB_uniteIntervalleMesure.SelectedItem == null && CMB_uniteIntervalleMesure.Items.Count > 0)
                    {
                        CMB_uniteIntervalleMesure.SelectedIndex = 0;
                        NUD_intervalleMesure.Value = NUD_intervalleMesure.Minimum;
                    }
                }
                #endregion
                #region Condition arrêt
                CMB_typeArret.Items.Clear();
                // Only stop conditions that the device accepts for the campaign's recording method
                // and the new start condition are listed.
                foreach (ConditionArret condition in _appareilConnecte.ConditionsArretCompatibles(_appareilConnecte.Campagne.MethodeEnregistrement, (ConditionDepart)(byte)itemDepart.Valeur))
                {
                    // The translation key ends with the numeric value of the condition; condition
                    // 2 gives "Trad_conditionArret2". The item's Valeur holds the condition as an
                    // int.
                    CMB_typeArret.Items.Add(new ListItem(OptionsRegionales.RecupTraduction("Trad_conditionArret" + (byte)condition, ""), (int)condition));
                    if (indexPrec == -1 && condition == _appareilConnecte.Campagne.ConditionArret)
                        CMB_typeArret.SelectedIndex = CMB_typeArret.Items.Count - 1;
                }
                // Falls back to the previous position, clamped to the new list. With indexPrec 4
                // and three items, index 2 is selected. With indexPrec -1 and no matching stored
                // condition, index 0 is selected.
                if (CMB_typeArret.Items.Count > 0 && CMB_typeArret.SelectedItem == null)
                    CMB_typeArret.SelectedIndex = Math.Min(CMB_typeArret.Items.Count - 1, Math.Max(0, indexPrec));
                #endregion

                if (itemDepart.Valeur == 1)
                {
                    TXB_typeDepartRecap.Text = itemDepart.Label + " (" + DTP_departDate.Value.ToString() + ")";
                    DTP_departDate.Visible = true;
                }
                else
                    TXB_typeDepartRecap.Text = itemDepart.Label;

                // A single possible stop condition leaves nothing to choose, so the list is
                // disabled.
                if (CMB_typeArret.Items.Count <= 1)
                    CMB_typeArret.Enabled = false;
                else
                    CMB_typeArret.Enabled = true;

                // The start condition is stored before the switch below. The interval handlers
                // that the interval changes in the Impulsion case below can raise check Campagne.ConditionDepart,
                // so they must already see Impulsion to apply its minimum.
                _appareilConnecte.Campagne.ConditionDepart = (ConditionDepart)(byte)itemDepart.Valeur;
                // Only the help tooltip text depends on most start types. Impulsion also enforces
                // the minimum intervals.
                switch ((ConditionDepart)(byte)itemDepart.Valeur)
                {
                    case ConditionDepart.SeuilBas:
                        TT_aide.SetToolTip(PB_aideTypeDepart, OptionsRegionales.RecupTraduction("ToolTip_HelpDepart2", ""));
                        break;

                    case ConditionDepart.DateHeure:
                        TT_aide.SetToolTip(PB_aideTypeDepart, OptionsRegionales.RecupTraduction("ToolTip_HelpDepart0.1", "") + Environment.NewLine + OptionsRegionales.RecupTraduction("ToolTip_HelpDepart0.2", ""));   
                        break;

                    case ConditionDepart.Impulsion:
                        TT_aide.SetToolTip(PB_aideTypeDepart, OptionsRegionales.RecupTraduction("ToolTip_HelpDepart3.1", "") + Environment.NewLine + OptionsRegionales.RecupTraduction("ToolTip_HelpDepart3.2", "")
                            + Environment.NewLine + OptionsRegionales.RecupTraduction("ToolTip_HelpDepart3.3", "") + Environment.NewLine + OptionsRegionales.RecupTraduction("ToolTip_HelpDepart3.4", ""));   
                        // The comparison uses the stored interval in seconds, but the control is
                        // set in its own unit. A 3 s interval becomes 5 in the control, and the
                        // interval handler then stores it. A 1 minute interval is stored as 60 and
                        // is left as it is.
                        if (_appareilConnecte.Campagne.IntervalleEnregistrement < 5)
                        {
                            NUD_intervalleEnregistrement.Value = 5;
                        }
                        if (_appareilConnecte.Campagne.IntervalleMesure < 5)
                        {
                            NUD_intervalleMesure.Value = 5;
                        }
                        break;

                    case ConditionDepart.ParRadio:
                        TT_aide.SetToolTip(PB_aideTypeDepart, OptionsRegionales.RecupTraduction("ToolTip_HelpDepart1", ""));
                        break;

                    default:
                        TT_aide.SetToolTip(PB_aideTypeDepart, "");
                        break;
                }
            }

            // This check runs even when no start item is selected. The threshold box is checked
            // only when the campaign starts on a threshold and at least one channel row exists.
            if (_appareilConnecte.Campagne.ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.DemarreParSeuil
                && KTC_voies.Rows.Count > 0)
                CHB_activerSeuil.Checked = true;

            ActualiserNombreEnregistrement();
            ActualiserDureeCampagne(true);
        }
        /// <summary>
        /// Copies the selected probe's code and designation to the current channel, then refreshes
        /// the unit choices. The reset-counter button is hidden first and shown again only for
        /// probe code 10.
        /// </summary>
        private void CMB_typeSonde_SelectedIndexChanged(object sender, EventArgs e)
        {
            BTN_razCompteur.Visible = false;
            if (VoieEnCours != null)
            {
                Sonde sondeEnCours = CMB_typeSonde.SelectedItem as Sonde;
                VoieEnCours.CodeSonde = sondeEnCours.Code;
                VoieEnCours.DesignationSonde = sondeEnCours.Designation;
                ActualiserUnites();

                // Probe codes 1 to 5 are applied to every channel of the campaign, with the
                // designation taken from the key "Sonde_" plus the code, such as "Sonde_3". This
                // happens only outside loading, so loaded per-channel probes are kept, and only
                // when some channel still has a different code.
                if (sondeEnCours.Code > 0
                    && sondeEnCours.Code < 6
                    && !_chargementEnCours
                    && _appareilConnecte.Campagne.Voies.Cast<Voie>().Where(v => v.CodeSonde == sondeEnCours.Code).Count() !=
                    _appareilConnecte.Campagne.Voies.Count)
                {
                    foreach (Voie v in _appareilConnecte.Campagne.Voies)
                    {
                        v.CodeSonde = sondeEnCours.Code;
                        v.DesignationSonde = OptionsRegionales.RecupTraduction("Sonde_" + sondeEnCours.Code.ToString(), "");
                    }
                }
                BTN_razCompteur.Visible = sondeEnCours.Code == 10;

                ActualiserTableauxVoies();
            }
        }
        /// <summary>
        /// Resets the free-unit box and the conversion panel, then stores the chosen conversion
        /// unit on the current channel. The free-text box and the panel come back only for the
        /// libre unit.
        /// </summary>
        private void CMB_uniteConv_SelectedIndexChanged(object sender, EventArgs e)
        {
            DB_conversion.Visible = false;
            TXB_uniteLibre.Enabled = false;
            TXB_uniteLibre.Text = "";
            if (VoieEnCours != null)
            {
                Unite uniteSelectionne = (Unite)CMB_uniteConv.SelectedItem;

                // The same row index is used in the editing grid and the recap grid, so both grids
                // must hold the channels in the same order.
                Row r = KTC_voies.Rows[_currentChannelIndex];
                Row rr = KTC_voiesRecap.Rows[_currentChannelIndex];

                VoieEnCours.UniteConversion.Code = uniteSelectionne.Code;

                if (uniteSelectionne.Code == Protocoles.Norneren.Module.Unites.libre)
                {
                    TXB_uniteLibre.Enabled = true;
                    TXB_uniteLibre.Text = VoieEnCours.UniteConversion.Designation;
                    DB_conversion.Visible = true;
                    DB_conversion.Refresh();
                }

                if (VoieEnCours.Convertir)
                {
                    // Column 4 shows "min/max designation", for example "0/20" followed by the
                    // unit name. It shows "---" when the channel does not convert.
                    r.Cells[4].Value = VoieEnCours.ConversionMin + "/" + VoieEnCours.ConversionMax + " " + VoieEnCours.UniteConversion.Designation;
                    rr.Cells[4].Value = VoieEnCours.ConversionMin + "/" + VoieEnCours.ConversionMax + " " + VoieEnCours.UniteConversion.Designation;
                }
                else
                {
                    r.Cells[4].Value = "---";
                    rr.Cells[4].Value = "---";
                }

                KTC_voies.Refresh();
                KTC_voiesRecap.Refresh();
            }
        }   
        /// <summary>
        /// Converts the numeric value to seconds from the unit item's Valeur: 0 keeps it, 1
        /// multiplies by 60 and 2 by 3600, so 2 hours gives 7200. It also sets the numeric maximum
        /// for that unit and device family.
        /// </summary>
        private void CMB_uniteIntervalleEnregistrment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CMB_uniteIntervalleEnregistrment.SelectedItem != null)
            {
                ListItem itemUnite = (ListItem)CMB_uniteIntervalleEnregistrment.SelectedItem;
                if (_appareilConnecte is Kistock_2015_C220_C320 || _appareilConnecte is Kistock_2015_C50 
                    || _appareilConnecte is Kistock_2015_C70_C120)
                {
                    switch (itemUnite.Valeur)
                    {
                        case 0:
                            _appareilConnecte.Campagne.IntervalleEnregistrement = Convert.ToInt32(NUD_intervalleEnregistrement.Value);
                            // The interval is stored before Maximum is changed. If the current
                            // value is above the new maximum, the control lowers it, and its
                            // ValueChanged handler stores the lowered interval.
                            NUD_intervalleEnregistrement.Maximum = 1440;
                            break;

                        case 1:
                            _appareilConnecte.Campagne.IntervalleEnregistrement = Convert.ToInt32(NUD_intervalleEnregistrement.Value * 60);
                            NUD_intervalleEnregistrement.Maximum = 1440;
                            break;

                        case 2:
                            _appareilConnecte.Campagne.IntervalleEnregistrement = Convert.ToInt32(NUD_intervalleEnregistrement.Value * 3600);
                            NUD_intervalleEnregistrement.Maximum = 24;
                            break;
                    }
                }
                else
                {
                    // This branch handles unit values 0 and 1 only. The minutes maximum is 255 for
                    // the "KT20-G" designation and 16380 for the other devices.
                    switch (itemUnite.Valeur)
                    {
                        case 0:
                            _appareilConnecte.Campagne.IntervalleEnregistrement = Convert.ToInt32(NUD_intervalleEnregistrement.Value);
                            NUD_intervalleEnregistrement.Maximum = 982800;
                            break;

                        case 1:
                            _appareilConnecte.Campagne.IntervalleEnregistrement = Convert.ToInt32(NUD_intervalleEnregistrement.Value * 60);
                            if (_appareilConnecte.Designation == "KT20-G")
                                NUD_intervalleEnregistrement.Maximum = 255;
                            else
                                NUD_intervalleEnregistrement.Maximum = 16380;
                            break;
                    }
                }
                // The Impulsion minimum is 15 for the device with Code 1630783424 and 5 for the
                // others. It is compared in seconds but written into the control, which raises the
                // numeric handler to store the new value.
                if (_appareilConnecte.Code == 1630783424
                    && _appareilConnecte.Campagne.ConditionDepart == ConditionDepart.Impulsion)
                {
                    if (_appareilConnecte.Campagne.IntervalleEnregistrement < 15)
                    {
                        NUD_intervalleEnregistrement.Value = 15;
                    }
                }
                else if (_appareilConnecte.Campagne.ConditionDepart == ConditionDepart.Impulsion
                    && _appareilConnecte.Campagne.IntervalleEnregistrement < 5)
                {
                    NUD_intervalleEnregistrement.Value = 5;
                }
                 
                TXB_intervalleEnregistrementEtat.Text = NUD_intervalleEnregistrement.Value + " " + itemUnite.Label;
                TXB_intervalleEnregistrementRecap.Text = NUD_intervalleEnregistrement.Value + " " + itemUnite.Label;

                // The delay labels multiply the delay count by the interval in the selected unit.
                // A delay of 3 with a 10 minute interval shows "30" followed by the minutes label.
                LBL_tempoTempsBas.Text = (NUD_tempoSeuilBas.Value * NUD_intervalleEnregistrement.Value) + " " + itemUnite.Label;
                LBL_tempoTempsHaut.Text = (NUD_tempoSeuilHaut.Value * NUD_intervalleEnregistrement.Value) + " " + itemUnite.Label;

                // For this family, the measurement interval may not exceed the recording interval.
                // The unit is copied by index, which assumes both unit lists hold the same entries
                // in the same order.
                if (_appareilConnecte.Campagne.IntervalleEnregistrement < _appareilConnecte.Campagne.IntervalleMesure && _appareilConnecte is Kistock_2015_C220_C320)
                {
                    CMB_uniteIntervalleMesure.SelectedIndex = CMB_uniteIntervalleEnregistrment.SelectedIndex;
                    NUD_intervalleMesure.Value = NUD_intervalleEnregistrement.Value;
                }
            }

            // The recomputation runs even when no unit is selected.
            ActualiserNombreEnregistrement();
            ActualiserDureeCampagne(true);
        }
        /// <summary>
        /// Stores the measurement interval in seconds with the same unit factors as the recording
        /// handlers. Here the Impulsion minimum exists only for the device with Code 1630783424,
        /// and that minimum is 15.
        /// </summary>
        private void CMB_uniteIntervalleMesure_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CMB_uniteIntervalleMesure.SelectedItem != null)
            {
                ListItem itemUnite = (ListItem)CMB_uniteIntervalleMesure.SelectedItem;
  
                switch (itemUnite.Valeur)
                {
                    case 0:
                        _appareilConnecte.Campagne.IntervalleMesure = Convert.ToInt32(NUD_intervalleMesure.Value);
                        break;

                    case 1:
                        _appareilConnecte.Campagne.IntervalleMesure = Convert.ToInt32(NUD_intervalleMesure.Value * 60);
                        break;

                    case 2:
                        _appareilConnecte.Campagne.IntervalleMesure = Convert.ToInt32(NUD_intervalleMesure.Value * 3600);
                        break;
                }
                if (_appareilConnecte.Code == 1630783424
                    && _appareilConnecte.Campagne.ConditionDepart == ConditionDepart.Impulsion
                    && _appareilConnecte.Campagne.IntervalleMesure < 15)
                {
                    NUD_intervalleMesure.Value = 15;
                }
                // These texts may be rewritten just below. Copying the recording unit and value
                // raises this handler and the numeric handler again, and they write the final
                // text.
                TXB_intervalleMesureEtat.Text = NUD_intervalleMesure.Value + " " + itemUnite.Label;
                TXB_intervalleMesureRecap.Text = NUD_intervalleMesure.Value + " " + itemUnite.Label;

                // Unlike the recording-unit handler, this clamp applies to every device family.
                if (_appareilConnecte.Campagne.IntervalleMesure > _appareilConnecte.Campagne.IntervalleEnregistrement)
                {
                    CMB_uniteIntervalleMesure.SelectedIndex = CMB_uniteIntervalleEnregistrment.SelectedIndex;
                    NUD_intervalleMesure.Value = NUD_intervalleEnregistrement.Value;
                }
                ActualiserDureeCampagne(true);
            }
        }
        /// <summary>
        /// Records whether the unit code actually changed before overwriting it, because
        /// ActualiserSeuilsKT20 receives that flag.
        /// </summary>
        private void CMB_unite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (VoieEnCours != null)
            {
                bool changement = false;
                Unite u = (Unite)CMB_unite.SelectedItem;
                if (VoieEnCours.Unite.Code != u.Code)
                    changement = true;

                VoieEnCours.Unite.Code = u.Code;
                // The decimal count is read after the code update, so it matches the new unit.
                // UniteModifier then receives the same code and decimals.
                VoieEnCours.Unite.NbDecimales = (byte)VoieEnCours.RecupNbDecimales(VoieEnCours.Unite);

                VoieEnCours.UniteModifier.Code = VoieEnCours.Unite.Code;
                VoieEnCours.UniteModifier.NbDecimales = VoieEnCours.Unite.NbDecimales;

                // Temperature and pressure units are shared: every channel of the same measurement
                // type gets the new code, so all temperature channels show one unit and all
                // pressure channels show one unit. On the other channels only Code is set, not
                // NbDecimales.
                if (VoieEnCours.Unite.TypeMesure == TypeMesure.Temperature)
                {
                    foreach (Voie voie in _appareilConnecte.Campagne.Voies)
                    {
                        if (voie.Unite.TypeMesure == TypeMesure.Temperature)
                            voie.Unite.Code = u.Code;
                    }
                }
                else if (VoieEnCours.Unite.TypeMesure == TypeMesure.Pression)
                {
                    foreach (Voie voie in _appareilConnecte.Campagne.Voies)
                    {
                        if (voie.Unite.TypeMesure == TypeMesure.Pression)
                            voie.Unite.Code = u.Code;
                    }
                }

                // The conversion is refreshed first. Thresholds are then refreshed with the
                // Kistock 2015 routine for those three families, and with the KT20 routine for all
                // other devices.
                ActualiserConversion();
                if (_appareilConnecte is Kistock_2015_C220_C320
                    || _appareilConnecte is Kistock_2015_C50
                    || _appareilConnecte is Kistock_2015_C70_C120)
                    ActualiserSeuils();
                else
                    ActualiserSeuilsKT20(changement);

                ActualiserTableauxVoies();
            }
        }
        /// <summary>
        /// Packs both format indices into one byte, with the date index in the low four bits and
        /// the time index times 16 above it. Date 2 with time 1 gives 2 + 16 = 18. A sum above 255
        /// makes Convert.ToByte throw an OverflowException.
        /// </summary>
        private void CMB_formatDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CMB_formatDate.SelectedIndex > -1 && CMB_formatHeure.SelectedIndex > -1)
            {
                _appareilConnecte.Campagne.FormatDateHeure = Convert.ToByte(CMB_formatDate.SelectedIndex + (CMB_formatHeure.SelectedIndex * 16));
            }
        }
        /// <summary>
        /// Left empty, so FormatDateHeure is recomputed only when the date format changes.
        /// </summary>
        private void CMB_formatHeure_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// On the C50 the seconds are cut off, so 10:15:42 becomes 10:15:00. The assignment raises
        /// this handler again, and that nested pass leaves the value unchanged.
        /// </summary>
        private void DTP_departDate_ValueChanged(object sender, EventArgs e)
        {
            if (_appareilConnecte is Kistock_2015_C50)
            {
                DTP_departDate.Value = DTP_departDate.Value.AddSeconds(-DTP_departDate.Value.Second);
            }
            // When the campaign stops at a date, the stop date is pushed just past the start. A
            // 12:00:00 start with an 11:00:00 stop moves the stop to 12:00:01, and the stop
            // handler then runs.
            if (_appareilConnecte.Campagne.ConditionArret == ConditionArret.DateHeure 
                && DTP_departDate.Value > DTP_arretDate.Value)
            {
                DTP_arretDate.Value = DTP_departDate.Value.AddSeconds(1);
            }
            if (_appareilConnecte.Campagne.ConditionDepart == ConditionDepart.DateHeure)
            {
                TXB_typeDepartRecap.Text = ((ListItem)CMB_typeDepart.SelectedItem).Label + " (" + DTP_departDate.Value.ToString() + ")";
            }
            // The start date is stored after the stop date has been adjusted, then the record
            // count and duration are recomputed.
            _appareilConnecte.Campagne.DateDepart = DTP_departDate.Value;
            ActualiserNombreEnregistrement();
            ActualiserDureeCampagne(true);
        }
        /// <summary>
        /// Keeps the stop date after the start date before storing it. On the C50 a stop of
        /// 12:00:01 is cut to 12:00:00, which is not earlier than a 12:00:00 start, so the two
        /// dates can end up equal.
        /// </summary>
        private void DTP_arretDate_ValueChanged(object sender, EventArgs e)
        {
            if (_appareilConnecte is Kistock_2015_C50)
            {
                DTP_arretDate.Value = DTP_arretDate.Value.AddSeconds(-DTP_arretDate.Value.Second);
            }
            if (DTP_arretDate.Value < DTP_departDate.Value)
            {
                DTP_arretDate.Value = DTP_departDate.Value.AddSeconds(1);
            }
            _appareilConnecte.Campagne.DateFin = DTP_arretDate.Value;
            if (_appareilConnecte.Campagne.ConditionArret == ConditionArret.DateHeure)
            {
                // The recap shows the stop date only when the campaign stops at a date.
                TXB_typeArretRecap.Text = ((ListItem)CMB_typeArret.SelectedItem).Label + " (" + DTP_arretDate.Value.ToString() + ")";
            }
            ActualiserNombreEnregistrement();
            ActualiserDureeCampagne(true);  
        }
        /// <summary>
        /// Stores the selected row index first, then shows the "no channel selected" label on top.
        /// The label is hidden again, and the channel and probe views are reloaded, only when
        /// VoieEnCours is not null after the index change.
        /// </summary>
        private void KTC_voies_SelectionChange(object sender, SelectionChangeEventArgs e)
        {
            _currentChannelIndex = e.RowIndex;
            LBL_aucuneVoieSelectionner.Visible = true;
            LBL_aucuneVoieSelectionner.BringToFront();

            if (VoieEnCours != null)
            {
                LBL_aucuneVoieSelectionner.Visible = false;
                ActualiserVoie();
                ActualiserSondes();
            }
        }
        /// <summary>
        /// Total duration in seconds is days times 86400, plus hours times 3600, plus minutes times
        /// 60, plus seconds. For example, 1 d 2 h 3 min 4 s gives 86400 + 7200 + 180 + 4 = 93784.
        /// </summary>
        private void NUD_duree_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                long nouvelleDuree = 0;
                nouvelleDuree += Convert.ToInt64(NUD_jour.Value * 86400);
                nouvelleDuree += Convert.ToInt64(NUD_heure.Value * 3600);
                nouvelleDuree += Convert.ToInt64(NUD_minute.Value * 60);
                nouvelleDuree += Convert.ToInt64(NUD_seconde.Value);

                _appareilConnecte.Campagne.Duree = nouvelleDuree;

                // The recap lists only the non-zero parts and shows seconds only for the
                // C220/C320. When nothing is listed, it shows "---".
                TXB_dureeEnregistrementRecap.Text = "";
                if (NUD_jour.Value > 0)
                    TXB_dureeEnregistrementRecap.Text += NUD_jour.Value.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrJour", "") + " ";
                if (NUD_heure.Value > 0)
                    TXB_dureeEnregistrementRecap.Text += NUD_heure.Value.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrHeure", "") + " ";
                if (NUD_minute.Value > 0)
                    TXB_dureeEnregistrementRecap.Text += NUD_minute.Value.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrMinute", "") + " ";
                if (NUD_seconde.Value > 0 && _appareilConnecte is Kistock_2015_C220_C320)
                    TXB_dureeEnregistrementRecap.Text += NUD_seconde.Value.ToString() + " " + OptionsRegionales.RecupTraduction("Trad_abrSeconde", "");
                if (TXB_dureeEnregistrementRecap.Text == "")
                    TXB_dureeEnregistrementRecap.Text = "---";

                // An all-zero duration is turned into 1 second. That raises this handler again,
                // which stores a duration of 1 and rebuilds the recap.
                if (NUD_jour.Value == 0 && NUD_heure.Value == 0 && NUD_minute.Value == 0 && NUD_seconde.Value == 0)
                {
                    NUD_seconde.Value = 1;
                }
                
                ActualiserNombreEnregistrement();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Stores the recording interval in seconds with the same unit factors as the unit handler,
        /// but leaves the maximum unchanged. Only the recap box is written here; the state box is
        /// written by the unit handler.
        /// </summary>
        private void NUD_intervalleEnregistrement_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_uniteIntervalleEnregistrment.SelectedItem != null)
            {
                ListItem itemUnite = (ListItem)CMB_uniteIntervalleEnregistrment.SelectedItem;

                switch (itemUnite.Valeur)
                {
                    case 0:
                        _appareilConnecte.Campagne.IntervalleEnregistrement = Convert.ToInt32(NUD_intervalleEnregistrement.Value);
                        break;

                    case 1:
                        _appareilConnecte.Campagne.IntervalleEnregistrement = Convert.ToInt32(NUD_intervalleEnregistrement.Value * 60);
                        break;

                    case 2:
                        _appareilConnecte.Campagne.IntervalleEnregistrement = Convert.ToInt32(NUD_intervalleEnregistrement.Value * 3600);
                        break;
                }
                // The Impulsion minimums are 15 for the device with Code 1630783424 and 5 for the
                // others. Setting the control raises this handler again with the raised value.
                if (_appareilConnecte.Code == 1630783424
                    && _appareilConnecte.Campagne.ConditionDepart == ConditionDepart.Impulsion)
                {
                    if (_appareilConnecte.Campagne.IntervalleEnregistrement < 15)
                    {
                        NUD_intervalleEnregistrement.Value = 15;
                    }
                }
                else if (_appareilConnecte.Campagne.ConditionDepart == ConditionDepart.Impulsion
                    && _appareilConnecte.Campagne.IntervalleEnregistrement < 5)
                {
                    NUD_intervalleEnregistrement.Value = 5;
                }

                TXB_intervalleEnregistrementRecap.Text = NUD_intervalleEnregistrement.Value + " " + itemUnite.Label;

                // On the C70/C120 the measurement interval always equals the recording interval.
                // It is stored directly and copied into the recap without touching the measurement
                // controls.
                if (_appareilConnecte is Kistock_2015_C70_C120)
                {
                    _appareilConnecte.Campagne.IntervalleMesure = _appareilConnecte.Campagne.IntervalleEnregistrement;
                    TXB_intervalleMesureRecap.Text = TXB_intervalleEnregistrementRecap.Text;
                }

                LBL_tempoTempsBas.Text = (NUD_tempoSeuilBas.Value * NUD_intervalleEnregistrement.Value) + " " + itemUnite.Label;
                LBL_tempoTempsHaut.Text = (NUD_tempoSeuilHaut.Value * NUD_intervalleEnregistrement.Value) + " " + itemUnite.Label;

                // On the C220/C320 the measurement interval is pulled down to the recording unit
                // and value when the recording interval is the smaller of the two.
                if (_appareilConnecte is Kistock_2015_C220_C320 && _appareilConnecte.Campagne.IntervalleEnregistrement < _appareilConnecte.Campagne.IntervalleMesure)
                {
                    CMB_uniteIntervalleMesure.SelectedIndex = CMB_uniteIntervalleEnregistrment.SelectedIndex;
                    NUD_intervalleMesure.Value = NUD_intervalleEnregistrement.Value;
                }
            }

            ActualiserNombreEnregistrement();
            ActualiserDureeCampagne(true);
        }
        /// <summary>
        /// Stores the measurement interval in seconds, then applies the Impulsion minimum: 15 for
        /// the device with Code 1630783424 and 5 for the others.
        /// </summary>
        private void NUD_intervalleMesure_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_uniteIntervalleMesure.SelectedItem != null)
            {
                ListItem itemUnite = (ListItem)CMB_uniteIntervalleMesure.SelectedItem;

                switch (itemUnite.Valeur)
                {
                    case 0:
                        _appareilConnecte.Campagne.IntervalleMesure = Convert.ToInt32(NUD_intervalleMesure.Value);
                        break;

                    case 1:
                        _appareilConnecte.Campagne.IntervalleMesure = Convert.ToInt32(NUD_intervalleMesure.Value * 60);
                        break;

                    case 2:
                        _appareilConnecte.Campagne.IntervalleMesure = Convert.ToInt32(NUD_intervalleMesure.Value * 3600);
                        break;
                }
                if (_appareilConnecte.Code == 1630783424
                    && _appareilConnecte.Campagne.ConditionDepart == ConditionDepart.Impulsion)
                {
                    if (_appareilConnecte.Campagne.IntervalleMesure < 15)
                    {
                        NUD_intervalleMesure.Value = 15;
                    }
                }
                else if (_appareilConnecte.Campagne.ConditionDepart == ConditionDepart.Impulsion
                    && _appareilConnecte.Campagne.IntervalleMesure < 5)
                {
                    NUD_intervalleMesure.Value = 5;
                }

                // The measurement interval is pulled back to the same unit and value as the
                // recording interval whenever it exceeds the recording interval in seconds.
                if (_appareilConnecte.Campagne.IntervalleMesure > _appareilConnecte.Campagne.IntervalleEnregistrement)
                {
                    CMB_uniteIntervalleMesure.SelectedIndex = CMB_uniteIntervalleEnregistrment.SelectedIndex;
                    NUD_intervalleMesure.Value = NUD_intervalleEnregistrement.Value;
                    // The item is read again because the unit index may have just changed, so the
                    // texts below use the label of the copied unit.
                    itemUnite = (ListItem)CMB_uniteIntervalleMesure.SelectedItem;
                }
                TXB_intervalleMesureEtat.Text = NUD_intervalleMesure.Value + " " + itemUnite.Label;
                TXB_intervalleMesureRecap.Text = NUD_intervalleMesure.Value + " " + itemUnite.Label;
            }

            ActualiserDureeCampagne(true);
        }
        /// <summary>
        /// ActualiserDureeCampagne receives false only when the campaign stops after a number of
        /// records, and true otherwise.
        /// </summary>
        private void NUD_nombreEnregistrement_ValueChanged(object sender, EventArgs e)
        {
            _appareilConnecte.Campagne.NbPointAEnregistrer = Convert.ToInt32(NUD_nombreEnregistrement.Value);
            TXB_nbEnregistrementRecap.Text = NUD_nombreEnregistrement.Value.ToString();

            if (_appareilConnecte.Campagne.ConditionArret == ConditionArret.NbEnregistrement)
                ActualiserDureeCampagne(false);
            else
                ActualiserDureeCampagne(true);
        }
        /// <summary>
        /// While the low threshold box has focus, the gauge shows threshold 1.
        /// </summary>
        private void NUD_seuilBas_Enter(object sender, EventArgs e)
        {
            CKG_seuil.ValeurActuelle = CKG_seuil.ValeurSeuil1;
        }
        private void NUD_seuilBas_Leave(object sender, EventArgs e)
        {
            CKG_seuil.ValeurActuelle = CKG_seuil.ValeurSeuil1;
        }
        /// <summary>
        /// While the high threshold box has focus, the gauge shows threshold 2. Leaving either box
        /// sets the gauge back to threshold 1.
        /// </summary>
        private void NUD_seuilHaut_Enter(object sender, EventArgs e)
        {
            CKG_seuil.ValeurActuelle = CKG_seuil.ValeurSeuil2;
        }
        private void NUD_seuilHaut_Leave(object sender, EventArgs e)
        {
            CKG_seuil.ValeurActuelle = CKG_seuil.ValeurSeuil1;
        }
        /// <summary>
        /// Keeps the low threshold below the high one by at least MinimumIncrement. With a high of
        /// 30.0 and an increment of 0.1, typing 30.0 gives 29.9, and the assignment raises this
        /// handler again, which then passes the check.
        /// </summary>
        private void NUD_seuilBas_ValueChanged(object sender, EventArgs e)
        {
            if (NUD_seuilBas.Value >= NUD_seuilHaut.Value)
            {
                NUD_seuilBas.Value = NUD_seuilHaut.Value - NUD_seuilBas.MinimumIncrement;
            }

            CKG_seuil.ValeurSeuil1 = Convert.ToSingle(NUD_seuilBas.Value);
            CKG_seuil.ValeurActuelle = CKG_seuil.ValeurSeuil1;
            // Columns 6 and 7 of both grids show the low and high thresholds formatted by the
            // channel, or "---" when that threshold is disabled. Both columns are rewritten so
            // that the row stays consistent.
            if (VoieEnCours != null)
            {
                Row r = KTC_voies.Rows[_currentChannelIndex];
                Row rr = KTC_voiesRecap.Rows[_currentChannelIndex];

                VoieEnCours.SeuilBas.Valeur = Convert.ToSingle(NUD_seuilBas.Value);
                if (VoieEnCours.SeuilBas.Activer)
                {
                    r.Cells[6].Value = VoieEnCours.FormateValeur(VoieEnCours.SeuilBas.Valeur);
                    rr.Cells[6].Value = VoieEnCours.FormateValeur(VoieEnCours.SeuilBas.Valeur);
                }
                else
                {
                    r.Cells[6].Value = "---";
                    rr.Cells[6].Value = "---";
                }
                if (VoieEnCours.SeuilHaut.Activer)
                {
                    r.Cells[7].Value = VoieEnCours.FormateValeur(VoieEnCours.SeuilHaut.Valeur);
                    rr.Cells[7].Value = VoieEnCours.FormateValeur(VoieEnCours.SeuilHaut.Valeur);
                }
                else
                {
                    r.Cells[7].Value = "---";
                    rr.Cells[7].Value = "---";
                }
                KTC_voies.Refresh();
                KTC_voiesRecap.Refresh();
            }
        }

        #endregion
    }
}
