/*
 * Refreshes the device configuration form's controls from the connected device and its campaign:
 * shuttle memory and stored campaigns, campaign duration against battery autonomy, record counts,
 * the current channel's probe, unit, conversion and thresholds, and the two channel summary
 * tables. Each Actualiser method reads _appareilConnecte and, for channel views, VoieEnCours, then
 * writes control values. Some methods also write corrected values back into the campaign model,
 * such as clamped conversion limits and thresholds or a reset incompatible channel.
 * ActualiserDureeCampagne and ActualiserNombreEnregistrement both end in
 * VerifierErreurDureeCampagne, which turns the campaign error flags and battery level into the
 * warning panel. Small helpers format byte sizes, pick conversion input spans, choose a gauge
 * division count and clamp values into NumericUpDown bounds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NormeLia;
using System.IO;
using System.Drawing.Drawing2D;

namespace Melredor
{
    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        /// <summary>
        /// Fills the shuttle view with the campaign count, used memory as text and pie chart, and a
        /// list view of stored campaign files grouped by the name of a parent folder. The connected
        /// device is cast to Produits.Navette, so this view is meant for that device type only.
        /// </summary>
        private void ActualiserInformationsNavette()
        {
            Produits.Navette Nav = _appareilConnecte as Produits.Navette;

            string[] listeCampagnes = Nav.RecupListeCampagnes();
            // The same percentage feeds both the text box and the pie chart, so both show one
            // reading.
            float poucentMemUti = Nav.PourcentageMemoireUtilise;

            PNL_pile.Visible = false;

            TXB_nombreCampagne.Text = listeCampagnes.Length.ToString();

            // A value above -1 is shown with one decimal and a percent sign, e.g. 42.5 gives
            // 42.5%; -1 or lower is treated as unknown and shown as ---.
            if (poucentMemUti > -1)
            {
                TXB_espaceUtilise.Text = poucentMemUti.ToString("0.0") + "%";
            }
            else
            {
                TXB_espaceUtilise.Text = "---";
            }

            // Clearing first keeps repeated refreshes from stacking points. The custom properties
            // place pie labels outside the slices with black leader lines.
            CHT_memoireUtilise.Series[0].Points.Clear();
            CHT_memoireUtilise.Series[0]["PieLabelStyle"] = "Outside";
            CHT_memoireUtilise.Series[0]["PieLineColor"] = "Black";

            // Three slices are built: free space as 100 minus used, used space, and a third slice
            // fixed at 0. For example 42.5% used gives a free slice of 57.5 and a used slice of
            // 42.5.
            DataPoint pointLibre = new DataPoint(1, 100f - poucentMemUti);
            DataPoint pointUtilise = new DataPoint(2, poucentMemUti);
            DataPoint pointVide = new DataPoint(3, 0);

            pointLibre.Color = Color.Green;
            pointUtilise.Color = Color.Blue;
            pointVide.Color = Color.Red;

            // #VALY is the chart keyword that prints each point's Y value, so each label reads
            // like 57.5 %.
            pointLibre.Label = "#VALY %";
            pointUtilise.Label = "#VALY %";
            pointVide.Label = "#VALY %";

            CHT_memoireUtilise.Series[0].Points.Add(pointLibre);
            CHT_memoireUtilise.Series[0].Points.Add(pointUtilise);
            CHT_memoireUtilise.Series[0].Points.Add(pointVide);

            // Groups are cleared along with items so groups from a previous refresh do not linger
            // empty.
            LV_effacerCampagnes.Groups.Clear();
            LV_effacerCampagnes.Items.Clear();

            // Each campaign path becomes one item named after the file without extension. Its size
            // is added as a subitem and its FileInfo is kept in Tag.
            foreach (string campagne in listeCampagnes)
            {
                string date = "";
                FileInfo infos = new FileInfo(campagne);
                ListViewItem campagneAEffacer = new ListViewItem(Path.GetFileNameWithoutExtension(campagne));
                ListViewGroup groupe = null;

                try
                {
                    // The label comes from the name of the folder two levels above the file.
                    // Inserts run right to left so earlier indices stay valid, e.g. 12345678
                    // becomes 12 34.56.78. A missing parent, or a name too short for the inserts,
                    // throws and falls back to the translated Unit_15 text.
                    date = Directory.GetParent(campagne).Parent.Name;
                    date = date.Insert(6, ".").Insert(4, ".").Insert(2, " ");
                }
                catch (Exception)
                {
                    date = Global.OptionsRegionales.RecupTraduction("Unit_15", "");
                }

                // Groups are looked up by key, so every file with the same label lands in one
                // group. A new group uses the label as both key and header.
                groupe = LV_effacerCampagnes.Groups[date];

                if (groupe == null)
                {
                    groupe = new ListViewGroup(date, date);
                    LV_effacerCampagnes.Groups.Add(groupe);
                }

                campagneAEffacer.SubItems.Add(ConvertirTailleOctet(infos.Length));
                campagneAEffacer.Tag = infos;
                campagneAEffacer.Group = groupe;
                LV_effacerCampagnes.Items.Add(campagneAEffacer);
            }
        }

        /// <summary>
        /// Compares the configured campaign duration with battery autonomy and sets the campaign's
        /// ErreurCapacitePile flag. When majNud is true, it also splits the duration into the day,
        /// hour, minute and second spinners.
        /// </summary>
        private void ActualiserDureeCampagne(bool majNud)
        {
            if (_appareilConnecte != null)
            {
                long dureeSecondes = _appareilConnecte.Campagne.CalculerDureeConfigure();
                long autonomie = _appareilConnecte.AutonomiePileEnJour();
                // Autonomy in days is turned into seconds for the comparison, e.g. 30 days gives
                // 2,592,000 s.
                long autonomieSecondes = autonomie * 24 * 3600;

                if (majNud)
                {
                    // Worked split: 93,784 s gives 1 day, 26 % 24 = 2 h, 1563 % 60 = 3 min and 4
                    // s.
                    NUD_jour.Value = dureeSecondes / 60 / 60 / 24;
                    NUD_heure.Value = (dureeSecondes / 60 / 60) % 24;
                    NUD_minute.Value = (dureeSecondes / 60) % 60;
                    NUD_seconde.Value = dureeSecondes % 60;
                }

                LBL_valeurCapacitePile.Text = autonomie.ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Jours_Minuscule", "");
                // The flag is reset on every call and only raised again outside loading, so during
                // loading it always ends false.
                _appareilConnecte.Campagne.ErreurCapacitePile = false;

                if (!_chargementEnCours)
                {
                    // The error is raised when the configured duration exceeds autonomy, e.g. a
                    // 40-day campaign against 30 days of battery.
                    if (autonomieSecondes < dureeSecondes)
                    {
                        _appareilConnecte.Campagne.ErreurCapacitePile = true;
                    }
                }

                VerifierErreurDureeCampagne();
            }
        }

        /// <summary>
        /// The maximum record count is the campaign's value capacity divided among recorded
        /// channels, e.g. 1,000,000 values over 4 recorded channels allows 250,000 records. With no
        /// recorded channel, the full capacity becomes the maximum and the count is 0. Maximum is
        /// set before Value because NumericUpDown rejects a Value outside its range.
        /// </summary>
        private void ActualiserNombreEnregistrement()
        {
            if (_appareilConnecte != null)
            {
                int nombreVoieEnregistre = (from voie in _appareilConnecte.Campagne.Voies
                                            where voie.Enregistrer == true
                                            select voie).Count();

                if (nombreVoieEnregistre > 0)
                {
                    NUD_nombreEnregistrement.Maximum = _appareilConnecte.Campagne.NombreValeursMax / nombreVoieEnregistre;
                    NUD_nombreEnregistrement.Value = _appareilConnecte.Campagne.CalculerNombreEnregistrement();
                }
                else
                {
                    NUD_nombreEnregistrement.Maximum = _appareilConnecte.Campagne.NombreValeursMax;
                    NUD_nombreEnregistrement.Value = 0;
                }

                VerifierErreurDureeCampagne();
            }
        }

        /// <summary>
        /// Uses the same per-channel share as ActualiserNombreEnregistrement but only adjusts the
        /// bounds, leaving the current value alone. With no recorded channel, the maximum drops to
        /// 1.
        /// </summary>
        private void ActualiserMaxEnregistrement()
        {
            int nombreVoieEnregistre = (from Campagnes.Voie v in _appareilConnecte.Campagne.Voies
                                        where v.Enregistrer == true
                                        select v).Count();

            NUD_nombreEnregistrement.Minimum = 0;

            if (nombreVoieEnregistre > 0)
            {
                NUD_nombreEnregistrement.Maximum = _appareilConnecte.Campagne.NombreValeursMax / nombreVoieEnregistre;
            }
            else
            {
                NUD_nombreEnregistrement.Maximum = 1;
            }
        }

        /// <summary>
        /// Copies the current channel's record and display flags and its name into the channel
        /// panel. The display box shows checked only when the channel is also recorded. The name is
        /// editable only for a recorded channel under a licence other than Commune and aucune.
        /// </summary>
        private void ActualiserVoie()
        {
            if (VoieEnCours != null)
            {
                DB_conversion.Visible = false;

                CHB_enregistrerVoie.Checked = VoieEnCours.Enregistrer;
                CHB_afficherVoie.Checked = VoieEnCours.Enregistrer && VoieEnCours.Visible;
                TXB_nomVoie.Text = VoieEnCours.Nom;

                if (VoieEnCours.Enregistrer && Global.OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.Commune && Global.OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.aucune)
                {
                    TXB_nomVoie.Enabled = true;
                }
                else
                {
                    TXB_nomVoie.Enabled = false;
                }
            }
        }

        private void ActualiserSondes()
        {
            // The combo is emptied even when no channel is current, leaving no probe selected.
            CMB_typeSonde.Items.Clear();

            if (VoieEnCours != null)
            {
                // The device is asked for probes accepted on a 1-based channel number, hence
                // _currentChannelIndex + 1.
                Produits.Sonde[] listeSondeCompatible = _appareilConnecte.SondesCompatibles(_currentChannelIndex + 1);
                int indexSondeChoisie = 0;

                for (int i = 0; i < listeSondeCompatible.Length; i++)
                {
                    Produits.Sonde sonde = listeSondeCompatible[i];
                    CMB_typeSonde.Items.Add(sonde);

                    // The probe whose code matches the channel's probe code is selected; with no
                    // match, the first entry is selected.
                    if (sonde.Code == VoieEnCours.CodeSonde)
                    {
                        indexSondeChoisie = i;
                    }
                }

                if (CMB_typeSonde.Items.Count > 0)
                {
                    CMB_typeSonde.SelectedIndex = indexSondeChoisie;
                }

                // Recording can only be toggled when more than one probe is offered.
                if (listeSondeCompatible.Length > 1)
                {
                    CHB_enregistrerVoie.Enabled = true;
                }
                else
                {
                    CHB_enregistrerVoie.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the unit combo from the units compatible with the current channel and selects
        /// the channel's own unit, or the first entry if none matches.
        /// </summary>
        private void ActualiserUnites()
        {
            CMB_unite.Items.Clear();

            if (VoieEnCours != null)
            {
                Campagnes.Unite[] listeUniteCompatible = VoieEnCours.UnitesCompatibles();
                int indexUniteChoisie = 0;

                for (int i = 0; i < listeUniteCompatible.Length; i++)
                {
                    Campagnes.Unite unite = listeUniteCompatible[i];
                    CMB_unite.Items.Add(unite);

                    if (unite.Code == VoieEnCours.Unite.Code)
                    {
                        indexUniteChoisie = i;
                    }
                }

                // If the chosen unit measures humidity or temperature, the selection is overridden
                // by the unit of any campaign channel with the same measure type whose code is in
                // the list. The last such channel in order wins, because the outer loop keeps
                // running after a match.
                if (listeUniteCompatible.Length > indexUniteChoisie)
                {
                    if (listeUniteCompatible[indexUniteChoisie].TypeMesure == Protocoles.Norneren.Module.TypeMesure.Humidite)
                    {
                        for (int i = 0; i < _appareilConnecte.Campagne.Voies.Count; i++)
                        {
                            if (_appareilConnecte.Campagne.Voies[i].Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.Humidite)
                            {
                                for (int j = 0; j < listeUniteCompatible.Length; j++)
                                {
                                    if (listeUniteCompatible[j].Code == _appareilConnecte.Campagne.Voies[i].Unite.Code)
                                    {
                                        indexUniteChoisie = j;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (listeUniteCompatible[indexUniteChoisie].TypeMesure == Protocoles.Norneren.Module.TypeMesure.Temperature)
                    {
                        for (int i = 0; i < _appareilConnecte.Campagne.Voies.Count; i++)
                        {
                            if (_appareilConnecte.Campagne.Voies[i].Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.Temperature)
                            {
                                for (int j = 0; j < listeUniteCompatible.Length; j++)
                                {
                                    if (listeUniteCompatible[j].Code == _appareilConnecte.Campagne.Voies[i].Unite.Code)
                                    {
                                        indexUniteChoisie = j;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if (CMB_unite.Items.Count > 0)
                {
                    CMB_unite.SelectedIndex = indexUniteChoisie;
                }
            }

            // A channel with probe code 0 has its record box unchecked, even if the channel was
            // marked as recorded.
            if (VoieEnCours != null && VoieEnCours.CodeSonde == 0)
            {
                CHB_enregistrerVoie.Checked = false;
            }
        }

        /// <summary>
        /// Disables every conversion control and blanks the input range first. They are re-enabled
        /// only under a licence other than aucune, for a channel whose unit is mA, V or CarreAire.
        /// </summary>
        private void ActualiserConversion()
        {
            PNL_conversion.Enabled = false;
            CHB_convertir.Enabled = false;
            TXB_uniteLibre.Enabled = false;
            DB_conversion.Visible = false;
            LBL_convertir.Enabled = false;

            TXB_minGamme.Text = "";
            TXB_maxGamme.Text = "";

            if (Global.OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.aucune)
            {
                if (VoieEnCours != null)
                {
                    switch (VoieEnCours.Unite.Code)
                    {
                        case Protocoles.Norneren.Module.Unites.mA:
                        case Protocoles.Norneren.Module.Unites.V:
                        case Protocoles.Norneren.Module.Unites.CarreAire:
                            float pasInput = 0, pasOutput = 0;
                            double valeurMIni = 0, valeurMaxi = 0;

                            // The input span comes from the selected probe and unit through
                            // RecupMinMaxEntreeConversion and is shown with the channel unit's
                            // designation, e.g. 4 mA and 20 mA.
                            RecupMinMaxEntreeConversion(out valeurMIni, out valeurMaxi);

                            TXB_minGamme.Text = valeurMIni.ToString() + " " + VoieEnCours.Unite.Designation;
                            TXB_maxGamme.Text = valeurMaxi.ToString() + " " + VoieEnCours.Unite.Designation;

                            // Conversion can only be toggled on a recorded channel; its checked
                            // state mirrors the model either way.
                            CHB_convertir.Enabled = VoieEnCours.Enregistrer;
                            LBL_convertir.Enabled = VoieEnCours.Enregistrer;
                            CHB_convertir.Checked = VoieEnCours.Convertir;

                            // Precision is capped at 3 decimals and drives the decimal places of
                            // both output spinners.
                            CMB_precision.SelectedIndex = System.Math.Min(3, (int)VoieEnCours.UniteConversion.NbDecimales);
                            NUD_min.DecimalPlaces = CMB_precision.SelectedIndex;
                            NUD_maximum.DecimalPlaces = CMB_precision.SelectedIndex;

                            // The output bounds are ±9999 divided by 10 to the power of the
                            // precision: precision 0 gives -9999..9999 and precision 2 gives
                            // -99.99..99.99.
                            pasInput = -9999 / (float)Math.Pow(10, CMB_precision.SelectedIndex);
                            pasOutput = 9999 / (float)Math.Pow(10, CMB_precision.SelectedIndex);
                            NUD_min.Maximum = Convert.ToDecimal(pasOutput);
                            NUD_min.Minimum = Convert.ToDecimal(pasInput);
                            NUD_maximum.Maximum = Convert.ToDecimal(pasOutput);
                            NUD_maximum.Minimum = Convert.ToDecimal(pasInput);

                            // The stored conversion limits are clamped into these bounds in the
                            // model itself before display, because assigning an out-of-range Value
                            // to a NumericUpDown throws.
                            if (VoieEnCours.ConversionMin < pasInput)
                            {
                                VoieEnCours.ConversionMin = pasInput;
                            }
                            else if (VoieEnCours.ConversionMin > pasOutput)
                            {
                                VoieEnCours.ConversionMin = pasOutput;
                            }

                            if (VoieEnCours.ConversionMax < pasInput)
                            {
                                VoieEnCours.ConversionMax = pasInput;
                            }
                            else if (VoieEnCours.ConversionMax > pasOutput)
                            {
                                VoieEnCours.ConversionMax = pasOutput;
                            }

                            NUD_min.Value = Convert.ToDecimal(VoieEnCours.ConversionMin);
                            NUD_maximum.Value = Convert.ToDecimal(VoieEnCours.ConversionMax);
                            // Selects the combo entry whose code matches the conversion unit; with
                            // no match FirstOrDefault yields null, which clears the selection.
                            CMB_uniteConv.SelectedItem = (from Campagnes.Unite u in CMB_uniteConv.Items
                                                          where u.Code == VoieEnCours.UniteConversion.Code
                                                          select u).FirstOrDefault();

                            TXB_uniteLibre.Text = VoieEnCours.UniteConversion.Designation;

                            // Only the free unit Autre makes the designation editable and shows
                            // DB_conversion.
                            if (VoieEnCours.UniteConversion.Code == Protocoles.Norneren.Module.Unites.Autre)
                            {
                                TXB_uniteLibre.Enabled = true;
                                DB_conversion.Visible = true;
                            }

                            PNL_conversion.Enabled = true;
                            break;
                        // Any other unit shows conversion as off. The panel stays disabled from
                        // the reset at the top.
                        default:
                            CHB_convertir.Checked = false;
                            DB_conversion.Visible = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the threshold spinners and the gauge for the current channel. The working range
        /// is the conversion output range when conversion is on under a licence. Otherwise it is
        /// the measuring range of the probe selected in CMB_typeSonde for the channel's unit, so
        /// that combo must already be filled.
        /// </summary>
        private void ActualiserSeuils()
        {
            try
            {
                if (VoieEnCours != null)
                {
                    float valeurMini = 0;
                    float valeurMaxi = 0;
                    float valeurSeuilBas = 0;
                    float valeurSeuilHaut = 0;
                    int seuilBasTempo = 0, seuilHautTempo = 0;

                    int nbDecimale = 0;

                    CHB_activerSeuil.Checked = VoieEnCours.SeuilBas.Activer || VoieEnCours.SeuilHaut.Activer;

                    // force la mise à jour de la plage de mesure 
                    // en fonction de la conversion
                    if (VoieEnCours.Convertir && Global.OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.aucune)
                    {
                        // Min and max are ordered so an inverted conversion such as 100 to 0 gives
                        // the range 0..100. Equal limits get a width of 1 so the range is never
                        // empty.
                        valeurMini = Math.Min(VoieEnCours.ConversionMin, VoieEnCours.ConversionMax);
                        valeurMaxi = Math.Max(VoieEnCours.ConversionMin, VoieEnCours.ConversionMax);
                        nbDecimale = VoieEnCours.UniteConversion.NbDecimales;

                        if (valeurMini == valeurMaxi)
                        {
                            valeurMaxi = valeurMini + 1;
                        }
                    }
                    else
                    {
                        Produits.Plage plage = ((Produits.Sonde)CMB_typeSonde.SelectedItem).PlageMesure(VoieEnCours.Unite);
                        valeurMini = plage.Minimum;
                        valeurMaxi = plage.Maximum;
                        nbDecimale = VoieEnCours.Unite.NbDecimales;
                    }

                    // Thresholds are clamped into the range in the model: the low one only against
                    // the minimum, the high one only against the maximum.
                    if (VoieEnCours.SeuilBas.Valeur < valeurMini)
                    {
                        VoieEnCours.SeuilBas.Valeur = valeurMini;
                    }

                    if (VoieEnCours.SeuilHaut.Valeur > valeurMaxi)
                    {
                        VoieEnCours.SeuilHaut.Valeur = valeurMaxi;
                    }

                    // Thresholds and delays are copied to locals after clamping; these are the
                    // values written to the spinners below.
                    valeurSeuilBas = VoieEnCours.SeuilBas.Valeur;
                    valeurSeuilHaut = VoieEnCours.SeuilHaut.Valeur;

                    seuilBasTempo = VoieEnCours.SeuilBas.Temporisation;
                    seuilHautTempo = VoieEnCours.SeuilHaut.Temporisation;

                    CKG_seuil.ValeurDepart = valeurMini;
                    CKG_seuil.ValeurFin = valeurMaxi;

                    // Bounds and decimal places are set before any Value, since NumericUpDown
                    // rejects values outside its range.
                    NUD_seuilBas.Minimum = Convert.ToDecimal(valeurMini);
                    NUD_seuilBas.Maximum = Convert.ToDecimal(valeurMaxi);
                    NUD_seuilBas.DecimalPlaces = nbDecimale;

                    NUD_seuilHaut.Minimum = Convert.ToDecimal(valeurMini);
                    NUD_seuilHaut.Maximum = Convert.ToDecimal(valeurMaxi);
                    NUD_seuilHaut.DecimalPlaces = nbDecimale;

                    // Each spinner is first moved to an extreme bound, then to its stored
                    // threshold.
                    NUD_seuilBas.Value = NUD_seuilBas.Minimum;
                    NUD_seuilHaut.Value = NUD_seuilHaut.Maximum;
                    NUD_seuilBas.Value = Convert.ToDecimal(valeurSeuilBas);
                    NUD_seuilHaut.Value = Convert.ToDecimal(valeurSeuilHaut);
                    NUD_tempoSeuilBas.Value = seuilBasTempo;
                    NUD_tempoSeuilHaut.Value = seuilHautTempo;

                    // The gauge division count depends only on the range, e.g. -30..75 gives 7
                    // divisions (see CalculNbGraduation).
                    CKG_seuil.NombreMarquages = CalculNbGraduation(valeurMini, valeurMaxi);

                    CKG_seuil.ValeurSeuil1 = VoieEnCours.SeuilBas.Valeur;
                    CKG_seuil.ValeurSeuil2 = VoieEnCours.SeuilHaut.Valeur;
                }
            }
            catch (Exception)
            {
                // On any exception, thresholds are shown as disabled with zero values and zero
                // delays.
                CHB_activerSeuil.Checked = false;
                NUD_seuilBas.Value = Convert.ToDecimal(0);
                NUD_seuilHaut.Value = Convert.ToDecimal(0);
                NUD_tempoSeuilBas.Value = 0;
                NUD_tempoSeuilHaut.Value = 0;
            }
        }

        /// <summary>
        /// Rewrites one row per campaign channel in both KTC_voies and KTC_voiesRecap with
        /// identical values: header, name, probe, unit, conversion, range, thresholds, enabled
        /// state and check image. Row i of each table is used for channel i, so both tables need at
        /// least as many rows as there are channels.
        /// </summary>
        private void ActualiserTableauxVoies()
        {
            for (int i = 0; i < _appareilConnecte.Campagne.Voies.Count; i++)
            {
                Produits.Plage plageMesure = null;
                Campagnes.Voie voie = _appareilConnecte.Campagne.Voies[i];
                Produits.Sonde sonde = new Produits.Sonde(voie.CodeSonde);
                KiTable.Row ligneVoie = KTC_voies.Rows[i];
                KiTable.Row ligneVoieRecap = KTC_voiesRecap.Rows[i];

                // recup la plage de mesure de la voie
                if (voie.Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.Humidite || (VoieEnCours != null && i == VoieEnCours.IndexVoie))
                {
                    // The range is computed only for humidity channels and for the current
                    // channel. For other rows plageMesure stays null and the range cell keeps
                    // whatever it held before.
                    plageMesure = sonde.PlageMesure(voie.Unite);
                }

                // For the listed device codes, channels at indices 2 and 4 are paired with the
                // channel just before them. If both are recorded, the later one has an external
                // probe, and the probe codes differ, a warning is shown. The later channel is then
                // reset to no probe, not recorded, with thresholds and conversion off, in the
                // model itself.
                if (_appareilConnecte.Code == 0x61338120 || _appareilConnecte.Code == 0x6120C4A0 || _appareilConnecte.Code == 0x6120C5A0 ||
                    _appareilConnecte.Code == 0x61220320 || _appareilConnecte.Code == 0x61220220)
                {
                    if (i == 2 || i == 4)
                    {
                        if (voie.Enregistrer && voie.CodeSonde > 0 && !voie.Interne && _appareilConnecte.Campagne.Voies[i-1].Enregistrer)
                        {
                            if (_appareilConnecte.Campagne.Voies[i - 1].CodeSonde != voie.CodeSonde)
                            {
                                Global.OptionsGraphiques.AfficherMessageAvertissement(string.Format(Global.OptionsRegionales.RecupTraduction("Trad_confVoieNonComp", ""), voie.NumeroVoie));

                                _appareilConnecte.Campagne.Voies[i].CodeSonde = 0;
                                _appareilConnecte.Campagne.Voies[i].DesignationSonde = Global.OptionsRegionales.RecupTraduction("Sonde_0", "");
                                _appareilConnecte.Campagne.Voies[i].Enregistrer = false;
                                _appareilConnecte.Campagne.Voies[i].SeuilBas.Activer = false;
                                _appareilConnecte.Campagne.Voies[i].SeuilHaut.Activer = false;
                                _appareilConnecte.Campagne.Voies[i].Convertir = false;
                            }
                        }
                    }
                }

                // MAJ des en tête des tableaux
                if (voie.Interne)
                {
                    // Internal channels get "int" between the translated abbreviation and the
                    // number, e.g. abbreviation V and channel 3 gives Vint3 instead of V3.
                    ligneVoie.Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_abrVoie", "") + "int" + voie.NumeroVoie.ToString();
                    ligneVoieRecap.Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_abrVoie", "") + "int" + voie.NumeroVoie.ToString();
                }
                else
                {
                    ligneVoie.Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_abrVoie", "") + voie.NumeroVoie.ToString();
                    ligneVoieRecap.Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_abrVoie", "") + voie.NumeroVoie.ToString();
                }

                // MAJ du nom des voies
                ligneVoie.Cells[1].Value = voie.Nom;
                // Every cell is written identically in both tables so the recap always mirrors the
                // main table.
                ligneVoieRecap.Cells[1].Value = voie.Nom;

                // MAJ de la designation de la sonde
                if (!string.IsNullOrEmpty(voie.DesignationSonde))
                {
                    ligneVoie.Cells[2].Value = voie.DesignationSonde;
                    ligneVoieRecap.Cells[2].Value = voie.DesignationSonde;
                }
                else
                {
                    ligneVoie.Cells[2].Value = "---";
                    ligneVoieRecap.Cells[2].Value = "---";
                }

                // MAJ de l'unite de la voie
                if (voie.Unite.Code != Protocoles.Norneren.Module.Unites.Inconnue && voie.CodeSonde != 0)
                {
                    // The unit is shown only when it is known and a probe is set; otherwise the
                    // cell shows ---.
                    ligneVoie.Cells[3].Value = voie.Unite.Designation;
                    ligneVoieRecap.Cells[3].Value = voie.Unite.Designation;
                }
                else
                {
                    ligneVoie.Cells[3].Value = "---";
                    ligneVoieRecap.Cells[3].Value = "---";
                }

                // MAJ des conversions
                if (voie.Convertir && Global.OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.aucune)
                {
                    // The conversion cell reads min/max followed by the conversion unit, e.g.
                    // 0/100 followed by the unit designation, and --- without a licence or when
                    // conversion is off.
                    ligneVoie.Cells[4].Value = voie.ConversionMin.ToString() + "/" + voie.ConversionMax.ToString() + " " + voie.UniteConversion.Designation;
                    ligneVoieRecap.Cells[4].Value = voie.ConversionMin.ToString() + "/" + voie.ConversionMax.ToString() + " " + voie.UniteConversion.Designation;
                }
                else
                {
                    ligneVoie.Cells[4].Value = "---";
                    ligneVoieRecap.Cells[4].Value = "---";
                }

                // MAJ des plages de mesures
                if (plageMesure != null)
                {
                    // Either bound being NaN, or no probe, shows --- in the range cell.
                    if (!float.IsNaN(plageMesure.Minimum) && !float.IsNaN(plageMesure.Maximum) && voie.CodeSonde > 0)
                    {
                        ligneVoie.Cells[5].Value = plageMesure.Minimum.ToString() + "/" + plageMesure.Maximum.ToString();
                        ligneVoieRecap.Cells[5].Value = plageMesure.Minimum.ToString() + "/" + plageMesure.Maximum.ToString();
                    }
                    else
                    {
                        ligneVoie.Cells[5].Value = "---";
                        ligneVoieRecap.Cells[5].Value = "---";
                    }
                }

                // MAJ du seuil bas
                if (voie.SeuilBas.Activer)
                {
                    // Threshold values go through the channel's FormateValeur and appear only when
                    // that threshold is active.
                    ligneVoie.Cells[6].Value = voie.FormateValeur(voie.SeuilBas.Valeur);
                    ligneVoieRecap.Cells[6].Value = voie.FormateValeur(voie.SeuilBas.Valeur);
                }
                else
                {
                    ligneVoie.Cells[6].Value = "---";
                    ligneVoieRecap.Cells[6].Value = "---";
                }

                // MAJ du seuil haut
                if (voie.SeuilHaut.Activer)
                {
                    ligneVoie.Cells[7].Value = voie.FormateValeur(voie.SeuilHaut.Valeur);
                    ligneVoieRecap.Cells[7].Value = voie.FormateValeur(voie.SeuilHaut.Valeur);
                }
                else
                {
                    ligneVoie.Cells[7].Value = "---";
                    ligneVoieRecap.Cells[7].Value = "---";
                }

                // A channel that is not recorded gets a disabled row and the uncheck image in its
                // first cell.
                ligneVoie.Enabled = voie.Enregistrer;
                ligneVoieRecap.Enabled = voie.Enregistrer;

                if (voie.Enregistrer)
                {
                    ligneVoie.Cells[0].Image = Global.OptionsGraphiques.RecupImage("autres", "check");
                    ligneVoieRecap.Cells[0].Image = Global.OptionsGraphiques.RecupImage("autres", "check");
                }
                else
                {
                    ligneVoie.Cells[0].Image = Global.OptionsGraphiques.RecupImage("autres", "uncheck");
                    ligneVoieRecap.Cells[0].Image = Global.OptionsGraphiques.RecupImage("autres", "uncheck");
                }

                // Both tables are refreshed inside the loop, once for each channel.
                KTC_voies.Refresh();
                KTC_voiesRecap.Refresh();
            }
        }

        /// <summary>
        /// Builds the discrete threshold lists for the KT20 model from channel 0. Values run from
        /// maxFin down to minDepart in steps of pas, so both lists are in descending order.
        /// Defaults are -30..75 with a step of 0.5, and 10..115 for KT20-T. When the channel unit
        /// is Fahrenheit, the bounds are converted and the step becomes 0.9, which is 0.5 times
        /// 1.8.
        /// </summary>
        private void ActualiserSeuilsKT20(bool convertirValeur)
        {
            float minDepart = -30, maxFin = 75;
            float pas = 0.5f;
            float valeurSeuilHaut = _appareilConnecte.Campagne.Voies[0].SeuilHaut.Valeur;
            float valeurSeuilBas = _appareilConnecte.Campagne.Voies[0].SeuilBas.Valeur;
            bool trouveValSeuilBas = false;
            bool trouveValSeuilHaut = false;

            if (_appareilConnecte.Designation == "KT20-T")
            {
                minDepart = 10;
                maxFin = 115;
            }

            try
            {
                if (_appareilConnecte.Campagne.Voies[0].Unite.Code == Protocoles.Norneren.Module.Unites.Fahrenheit)
                {
                    Campagnes.Conversion temper = new Campagnes.Conversion(new Campagnes.Unite(Protocoles.Norneren.Module.Unites.celsius), new Campagnes.Unite(Protocoles.Norneren.Module.Unites.Fahrenheit));
                    minDepart = temper.ConvertirValeur(minDepart);
                    maxFin = temper.ConvertirValeur(maxFin);

                    // With convertirValeur set, the stored thresholds are converted from the other
                    // temperature unit into the channel's current one.
                    if (convertirValeur)
                    {
                        valeurSeuilHaut = temper.ConvertirValeur(valeurSeuilHaut);
                        valeurSeuilBas = temper.ConvertirValeur(valeurSeuilBas);
                    }

                    pas = 0.9f;
                }
                else
                {
                    Campagnes.Conversion temper = new Campagnes.Conversion(new Campagnes.Unite(Protocoles.Norneren.Module.Unites.Fahrenheit), new Campagnes.Unite(Protocoles.Norneren.Module.Unites.celsius));

                    if (convertirValeur)
                    {
                        valeurSeuilHaut = temper.ConvertirValeur(valeurSeuilHaut);
                        valeurSeuilBas = temper.ConvertirValeur(valeurSeuilBas);
                    }
                }
            }
            catch (Exception)
            {
            }

            CKG_seuil.ValeurDepart = minDepart;
            CKG_seuil.ValeurFin = maxFin;

            DUD_seuilBas.Items.Clear();
            DUD_seuilHaut.Items.Clear();

            for (float i = maxFin; i >= minDepart; i -= pas)
            {
                // The loop variable is rounded to one decimal at each step, so float drift cannot
                // accumulate: 75, 74.5, 74 and so on down to -30.
                i = Convert.ToSingle(System.Math.Round(Convert.ToDouble(i), 1));
                DUD_seuilBas.Items.Add(i.ToString("0.0"));
                DUD_seuilHaut.Items.Add(i.ToString("0.0"));

                // Because the list descends, the first value at or below a stored threshold is the
                // nearest one not above it. That value is selected and written back into
                // VoieEnCours, e.g. a low threshold of 20.3 with step 0.5 snaps to 20.0.
                if (i <= valeurSeuilBas && !trouveValSeuilBas)
                {
                    DUD_seuilBas.SelectedIndex = DUD_seuilBas.Items.Count - 1;
                    CKG_seuil.ValeurSeuil1 = i;
                    VoieEnCours.SeuilBas.Valeur = i;
                    trouveValSeuilBas = true;
                }

                if (i <= valeurSeuilHaut && !trouveValSeuilHaut)
                {
                    DUD_seuilHaut.SelectedIndex = DUD_seuilHaut.Items.Count - 1;
                    CKG_seuil.ValeurSeuil2 = i;
                    VoieEnCours.SeuilHaut.Valeur = i;
                    trouveValSeuilHaut = true;
                }
            }

            // A threshold below every listed value is never found. The low list then falls back to
            // its last, smallest item and the high list to its first, largest item.
            if (DUD_seuilBas.SelectedItem == null || !trouveValSeuilBas)
            {
                DUD_seuilBas.SelectedIndex = DUD_seuilBas.Items.Count - 1;
            }

            if (DUD_seuilHaut.SelectedItem == null || !trouveValSeuilHaut)
            {
                DUD_seuilHaut.SelectedIndex = 0;
            }

            if (VoieEnCours != null)
            {
                if(KTC_voies.Rows.Count > 0)
                {
                    // With the Btn_Seuil start condition, the threshold box is forced on.
                    // Otherwise it follows the channel's threshold flags, and only when KTC_voies
                    // has rows.
                    if (_appareilConnecte.Campagne.ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Btn_Seuil)
                    {
                        CHB_activerSeuil.Checked = true;
                    }
                    else
                    {
                        CHB_activerSeuil.Checked = VoieEnCours.SeuilBas.Activer || VoieEnCours.SeuilHaut.Activer;
                    }
                }
            }

            // Text is copied from the selections and both controls invalidated.
            // Application.DoEvents then processes pending messages so the repaint happens before
            // returning.
            DUD_seuilBas.Text = DUD_seuilBas.SelectedItem.ToString();
            DUD_seuilHaut.Text = DUD_seuilHaut.SelectedItem.ToString();

            DUD_seuilBas.Invalidate();
            DUD_seuilHaut.Invalidate();

            Application.DoEvents();
        }

        /// <summary>
        /// Formats a byte count with 1024-based multiples and French unit letters, with two
        /// decimals in the current culture. For example, 1536 gives 1.50 Ko and 2,147,483,648 gives
        /// 2.00 Go. Counts from 3 to 1023 use octets, 0 to 2 use octet, and negative counts give
        /// ---.
        /// </summary>
        private string ConvertirTailleOctet(long tTailleOctet)
        {
            string taille = "";

            if (tTailleOctet >= 1099511627776) // >= To
            {
                taille = String.Format("{0:0.00} To", tTailleOctet / 1099511627776f);
            }
            else if (tTailleOctet >= 1073741824) // >= Go
            {
                taille = String.Format("{0:0.00} Go", tTailleOctet / 1073741824f);
            }
            else if (tTailleOctet >= 1048576) // >= Mo
            {
                taille = String.Format("{0:0.00} Mo", tTailleOctet / 1048576f);
            }
            else if (tTailleOctet >= 1024) // >= Ko
            {
                taille = String.Format("{0:0.00} Ko", tTailleOctet / 1024f);
            }
            else if (tTailleOctet > 2) // octets au pluriel
            {
                taille = String.Format("{0} octets", tTailleOctet);
            }
            else if (tTailleOctet > -1) // octets au singulié
            {
                taille = String.Format("{0} octet", tTailleOctet);
            }
            else
            {
                taille = "---";
            }

            return taille;
        }

        /// <summary>
        /// Returns the input span for the selected probe and unit, or 0..0 when either combo has no
        /// selection or the probe code is not handled. Probe codes 6 and 7 give 0..20 and 4..20
        /// whatever the unit. Codes 8 and 9 give 0..5 and 0..10 in V, or 0..5000 and 0..10000 in
        /// mA, and 0..0 for any other unit.
        /// </summary>
        private void RecupMinMaxEntreeConversion(out double min, out double max)
        {
            min = 0;
            max = 0;

            if (CMB_typeSonde.SelectedItem != null && CMB_unite.SelectedItem != null)
            {
                Produits.Sonde sonde = CMB_typeSonde.SelectedItem as Produits.Sonde;
                Campagnes.Unite u = CMB_unite.SelectedItem as Campagnes.Unite;

                switch (sonde.Code)
                {
                    case 6:
                        min = 0;
                        max = 20;
                        break;
                    case 7:
                        min = 4;
                        max = 20;
                        break;
                    case 8:
                        if (u.Code == Protocoles.Norneren.Module.Unites.V)
                        {
                            min = 0;
                            max = 5;
                        }
                        else if (u.Code == Protocoles.Norneren.Module.Unites.mA)
                        {
                            min = 0;
                            max = 5000;
                        }
                        break;
                    case 9:
                        if (u.Code == Protocoles.Norneren.Module.Unites.V)
                        {
                            min = 0;
                            max = 10;
                        }
                        else if (u.Code == Protocoles.Norneren.Module.Unites.mA)
                        {
                            min = 0;
                            max = 10000;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Chooses the number of gauge divisions for a range. A width of 0 or less gives 1, and a
        /// width up to 8 gives the width itself, e.g. 0..5 gives 5. Wider ranges collect every
        /// count from 13 down to 3 that divides the width exactly. The first count whose steps from
        /// the minimum land exactly on 0 is returned; otherwise the largest divisor, or 10 when
        /// none divides.
        /// </summary>
        private int CalculNbGraduation(float mMinimum, float mMaximum)
        {
            List<float> listNbGrad = new List<float>();
            float ecart = mMaximum - mMinimum;
            float moetie = 2;

            if (ecart > 0)
            {
                float retour = ecart / moetie;

                if (ecart <= 8)
                {
                    retour = ecart;
                }
                else
                {
                    retour = 14;

                    // Decrementing before testing makes the candidates 13 down to 3. For width 105
                    // (-30..75) the list is 7, 5, 3.
                    while (retour >= 4)
                    {
                        retour--;

                        if ((ecart % retour) == 0)
                        {
                            listNbGrad.Add(retour);
                        }
                    }

                    if (listNbGrad.Count > 0)
                    {
                        foreach (float nbGrad in listNbGrad)
                        {
                            float incrementZero = mMinimum;
                            float pasGrad = ecart / nbGrad;

                            // Steps are walked from the minimum while at or below zero, e.g. 7
                            // divisions of 105 give a step of 15: -30, -15, 0, so 7 is returned.
                            while (incrementZero <= 0)
                            {
                                if (incrementZero == 0)
                                {
                                    return Convert.ToInt32(nbGrad);
                                }

                                incrementZero += pasGrad;
                            }
                        }

                        return Convert.ToInt32(listNbGrad[0]);
                    }
                    else
                    {
                        return 10;
                    }
                }

                return Convert.ToInt32(retour);
            }

            return 1;
        }

        /// <summary>
        /// Drives the warning panel. It is hidden first, then shown outside loading when either
        /// campaign error flag is set and autonomy is 180 days or less. A popup with the matching
        /// text appears only if the panel was hidden before this call, so repeated refreshes while
        /// it stays up do not reopen it. The battery capacity error takes precedence over the
        /// record count error.
        /// </summary>
        private void VerifierErreurDureeCampagne()
        {
            bool affichageAvertissementAvant = PNL_warning.Visible; ;
            PB_warning.Image = Global.OptionsGraphiques.RecupImage("autre", "certif_attention");
            PNL_warning.Visible = false;

            if (!_chargementEnCours)
            {
                PNL_warning.Visible = (_appareilConnecte.Campagne.ErreurCapacitePile || _appareilConnecte.Campagne.ErreurNbEnregistrement) && _appareilConnecte.AutonomiePileEnJour() <= 180;

                if(!affichageAvertissementAvant && _appareilConnecte.AutonomiePileEnJour() <= 180)
                {
                    if (_appareilConnecte.Campagne.ErreurCapacitePile)
                    {
                        LBL_warning.Text = Global.OptionsRegionales.RecupTraduction("Trad_capaPileInsuff", "");
                        Global.OptionsGraphiques.AfficherMessageAvertissement(Global.OptionsRegionales.RecupTraduction("Trad_capaPileInsuff", ""));
                    }
                    else if (_appareilConnecte.Campagne.ErreurNbEnregistrement)
                    {
                        LBL_warning.Text = Global.OptionsRegionales.RecupTraduction("Trad_WarningCapaAppareil", "");
                        Global.OptionsGraphiques.AfficherMessageAvertissement(Global.OptionsRegionales.RecupTraduction("Trad_WarningCapaAppareil", ""));
                    }
                }

                // At 5% battery or less, the panel is forced visible with the non-ok image and
                // _capaPileInsuffsante is set; nothing here clears that field.
                if (_appareilConnecte.PourcentageBatterie <= 5)
                {
                    PB_warning.Image = Global.OptionsGraphiques.RecupImage("autre", "certif_non_ok");
                    LBL_warning.Text = Global.OptionsRegionales.RecupTraduction("Trad_capaPileInsuff", "");
                    PNL_warning.Visible = true;
                    _capaPileInsuffsante = true;
                }
            }
        }

        /// <summary>
        /// The float overload converts to decimal and defers to the clamping overload.
        /// </summary>
        private void ChangeValeurNUD(NumericUpDown nud, float valeur)
        {
            decimal resultat = Convert.ToDecimal(valeur);

            ChangeValeurNUD(nud, resultat);
        }

        /// <summary>
        /// Clamps into the spinner's bounds before assigning, e.g. 150 on a 0..100 spinner sets 100
        /// and -5 sets 0. Any exception from the assignment is swallowed.
        /// </summary>
        private void ChangeValeurNUD(NumericUpDown nud, decimal valeur)
        {
            try
            {
                decimal resultat = valeur;

                if (resultat > nud.Maximum)
                {
                    resultat = nud.Maximum;
                }

                if (resultat < nud.Minimum)
                {
                    resultat = nud.Minimum;
                }

                nud.Value = resultat;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maximizes the form when it loads.
        /// </summary>
        private void FRM_configurationAppareil_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }
    }
}
