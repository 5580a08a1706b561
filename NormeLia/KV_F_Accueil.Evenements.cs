
/*
 * Keeps the shared ObjGauge settings object in step with the form's controls: almost every handler
 * copies one control's value into an ObjGauge field, then redraws a preview. The label tab
 * refreshes through UpdateApercuEtiquette and the alarm tab through UpdateApercuAlarme. Both tabs
 * write several of the same fields (_tracerBordure, _arrierePlanTransparent, _afficherTitre,
 * _texteTitre, _policeTitre, the title and indicator colours, _voyantClignotant), so whichever
 * tab's handler ran last decides them. CMB_TypeEtiquette stores gauge types as 0–3 in _jaugeType,
 * and the alarm combo stores its types from 4 upward. All colour swatches share the single
 * CDlg_Couleur dialog and keep colours as ARGB integers.
 */
namespace NormeLia
{
    public partial class KV_F_Accueil : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stores the gauge type, sets which options the type can use, refills the orientation
        /// combo and redraws the preview. RemplirCMBOrientationJauge runs only after _jaugeType has
        /// been stored.
        /// </summary>
        private void CMB_TypeEtiquette_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The angle is forced to 180 only when entering type 2 from another type. The test
            // reads the previous _jaugeType before the assignment below overwrites it, so
            // re-selecting type 2 keeps the user's angle.
            if (CMB_TypeEtiquette.SelectedIndex == 2)
            {
                if (ObjGauge._jaugeType != 2)
                    NUD_Angle.Value = 180;
            }

            ObjGauge._jaugeType = CMB_TypeEtiquette.SelectedIndex;

            // Everything is enabled first so each case only has to list what it disables. Without
            // this, controls disabled by the previous type would stay disabled after switching.
            LBL_Etendue.Enabled = true;
            LBL_NombreMarquages.Enabled = true;
            LBL_NombreSousDivisions.Enabled = true;
            NUD_EtendueMin.Enabled = true;
            NUD_EtendueMax.Enabled = true;
            NUD_NombreMarquages.Enabled = true;
            NUD_NombreSousDivisions.Enabled = true;
            CHK_TracerBarre.Enabled = true;
            CHK_TracerMarquage.Enabled = true;
            NUD_Angle.Enabled = true;
            CMB_StyleContours.Enabled = true;
            CHK_AfficherValeurEtiquette.Enabled = true;

            // An index outside 0–3, such as -1 when nothing is selected, matches no case and
            // leaves every option enabled.
            switch (CMB_TypeEtiquette.SelectedIndex)
            {
                // Type 0 uses none of the range, marking, angle or contour options. The value
                // display is forced on and then locked, so this type always shows its value.
                case 0:
                    LBL_Etendue.Enabled = false;
                    LBL_NombreMarquages.Enabled = false;
                    LBL_NombreSousDivisions.Enabled = false;
                    NUD_EtendueMin.Enabled = false;
                    NUD_EtendueMax.Enabled = false;
                    NUD_NombreMarquages.Enabled = false;
                    NUD_NombreSousDivisions.Enabled = false;
                    CHK_TracerBarre.Enabled = false;
                    CHK_TracerMarquage.Enabled = false;
                    NUD_Angle.Enabled = false;
                    CMB_StyleContours.Enabled = false;
                    // Setting Checked raises CHK_AfficherValeurEtiquette_CheckedChanged when the
                    // state actually changes, which stores _afficherValeur and redraws once more.
                    CHK_AfficherValeurEtiquette.Checked = true;
                    CHK_AfficherValeurEtiquette.Enabled = false;
                    break;
                case 1:
                    NUD_Angle.Enabled = false;
                    CMB_StyleContours.Enabled = false;
                    break;
                // Angle and contour style remain enabled, matching the 180-degree default set
                // above for this type.
                case 2:
                    NUD_Angle.Enabled = true;
                    CMB_StyleContours.Enabled = true;
                    break;
                // Type 3 keeps the marking and sub-division counts but has no range, angle or
                // contour style.
                case 3:
                    LBL_Etendue.Enabled = false;
                    NUD_EtendueMin.Enabled = false;
                    NUD_EtendueMax.Enabled = false;
                    NUD_Angle.Enabled = false;
                    CMB_StyleContours.Enabled = false;
                    break;
            }
            RemplirCMBOrientationJauge(CMB_OrientationJauge);
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// How the orientation combo is read depends on the stored type. Types 1 and 3 store the
        /// index as _orientationJauge, and type 2 converts the selection into a total display angle
        /// through ObtenirAngleJauge. For type 0 or any other value nothing is stored, but the
        /// preview is still redrawn.
        /// </summary>
        private void CMB_OrientationJauge_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (ObjGauge._jaugeType)
            {
                case 0:
                    break;
                case 1:
                    ObjGauge._orientationJauge = CMB_OrientationJauge.SelectedIndex;
                    break;
                case 2:
                    ObjGauge._angleAffichageTotal = ObtenirAngleJauge();
                    break;
                case 3:
                    ObjGauge._orientationJauge = CMB_OrientationJauge.SelectedIndex;
                    break;
            }
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// The last entry of the theme list is special: it clears the theme name and leaves
        /// nomTheme as the bare folder. Any other entry builds a file path from the folder, the
        /// item text and ".xml". While ObjGauge is null, selections are ignored.
        /// </summary>
        private void CMB_ThemeEtiquette_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ObjGauge != null)
            {
                if (CMB_ThemeEtiquette.SelectedIndex != CMB_ThemeEtiquette.Items.Count - 1)
                {
                    // For example, an item "Bleu" gives dossierTheme + "Bleu.xml"; the item is
                    // turned into text by string concatenation.
                    nomTheme = dossierTheme + CMB_ThemeEtiquette.SelectedItem + ".xml";
                    ObjGauge._nomTheme = CMB_ThemeEtiquette.SelectedItem.ToString();
                }
                else
                {
                    nomTheme = dossierTheme;
                    ObjGauge._nomTheme = "";
                }
                // numTheme and nomTheme are both set before AppliquerTheme runs.
                numTheme = CMB_ThemeEtiquette.SelectedIndex;
                AppliquerTheme();
            }
        }

        private void CHK_BordureEtiquette_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._tracerBordure = CHK_BordureEtiquette.Checked;
            UpdateApercuEtiquette();
        }

        private void CHK_TransparenceEtiquette_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._arrierePlanTransparent = CHK_TransparenceEtiquette.Checked;
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// Colour pattern shared by every swatch: the dialog opens on the current colour, and only
        /// OK changes the field. The swatch and the preview are refreshed from the field in both
        /// cases, so Cancel leaves them unchanged.
        /// </summary>
        private void PB_CouleurFondEtiquette_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurFondJauge);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurFondJauge = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurFondEtiquette.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurFondJauge);
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// The file dialog opens on the current image path, and Cancel keeps that path.
        /// </summary>
        private void BTN_ChoisirPathImageFond_Click(object sender, System.EventArgs e)
        {
            OFDlg_ImageFond.FileName = ObjGauge._pathImageFond;
            if (OFDlg_ImageFond.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._pathImageFond = OFDlg_ImageFond.FileName;
            }
            UpdateApercuEtiquette();
        }

        private void BTN_RetirerImage_Click(object sender, System.EventArgs e)
        {
            ObjGauge._pathImageFond = "";
            UpdateApercuEtiquette();
        }

        private void CHK_AfficherValeurEtiquette_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._afficherValeur = CHK_AfficherValeurEtiquette.Checked;
            UpdateApercuEtiquette();
        }

        private void CHK_AfficherUniteEtiquette_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._afficheUnite = CHK_AfficherUniteEtiquette.Checked;
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// Keeps the range strictly increasing. If max is lowered to 10 while min is 10, min
        /// becomes 9. That raises NUD_EtendueMin_ValueChanged, which stores _valeurDepart = 9. Max
        /// - 1 must stay within NUD_EtendueMin's Minimum and Maximum, because NumericUpDown throws
        /// ArgumentOutOfRangeException for a Value outside them.
        /// </summary>
        private void NUD_EtendueMax_ValueChanged(object sender, System.EventArgs e)
        {
            if (NUD_EtendueMin.Value >= NUD_EtendueMax.Value)
            {
                NUD_EtendueMin.Value = NUD_EtendueMax.Value - 1;
            }

            // The threshold spinners are capped to the range. If a threshold's Value is above the
            // new Maximum, NumericUpDown lowers it, and the threshold's ValueChanged handler then
            // stores the clamped value.
            if (NUD_EtendueMin.Value < NUD_EtendueMax.Value)
            {
                ObjGauge._valeurFin = (float)NUD_EtendueMax.Value;
                NUD_ValeurSeuil1.Maximum = NUD_EtendueMax.Value;
                NUD_ValeurSeuil2.Maximum = NUD_EtendueMax.Value;
                UpdateApercuEtiquette();
            }
        }

        /// <summary>
        /// Raising min to max or above pushes it back to max - 1, and that assignment re-enters
        /// this handler. For example, with max at 100 and min typed as 100, the inner call sees 99
        /// &lt; 100 and stores 99, then the outer call continues and stores 99 again.
        /// </summary>
        private void NUD_EtendueMin_ValueChanged(object sender, System.EventArgs e)
        {
            if (NUD_EtendueMin.Value >= NUD_EtendueMax.Value)
            {
                NUD_EtendueMin.Value = NUD_EtendueMax.Value - 1;
            }

            if (NUD_EtendueMin.Value < NUD_EtendueMax.Value)
            {
                ObjGauge._valeurDepart = (float)NUD_EtendueMin.Value;
                // Raising the thresholds' Minimum also lifts any threshold value below it, through
                // the same clamping as above.
                NUD_ValeurSeuil1.Minimum = NUD_EtendueMin.Value;
                NUD_ValeurSeuil2.Minimum = NUD_EtendueMin.Value;
                UpdateApercuEtiquette();
            }
        }

        /// <summary>
        /// The (int) cast drops any fractional part of the spinner's decimal value.
        /// </summary>
        private void NUD_NombreMarquages_ValueChanged(object sender, System.EventArgs e)
        {
            ObjGauge._nombreMarquages = (int)NUD_NombreMarquages.Value;
            UpdateApercuEtiquette();
        }

        private void NUD_NombreSousDivisions_ValueChanged(object sender, System.EventArgs e)
        {
            ObjGauge._nombreSousDivisionsMarquages = (int)NUD_NombreSousDivisions.Value;
            UpdateApercuEtiquette();
        }

        private void CHK_TracerBarre_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._tracerBarreMarquage = CHK_TracerBarre.Checked;
            UpdateApercuEtiquette();
        }

        private void CHK_TracerMarquage_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._tracerMarquage = CHK_TracerMarquage.Checked;
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// CheckedChanged fires both for the radio button that gains the check and for the one that
        /// loses it, so the three title handlers run in pairs on every switch. This one only
        /// changes visibility and leaves _texteTitre as it was.
        /// </summary>
        private void RDB_TitreSansTitre_CheckedChanged(object sender, System.EventArgs e)
        {
            // All three handlers compute the text box state from RDB_TitrePerso, so either handler
            // of a pair leaves it right.
            TXT_TitrePerso.Enabled = RDB_TitrePerso.Checked;
            ObjGauge._afficherTitre = !RDB_TitreSansTitre.Checked;
            UpdateApercuEtiquette();
        }

        private void RDB_TitreAutomatique_CheckedChanged(object sender, System.EventArgs e)
        {
            TXT_TitrePerso.Enabled = RDB_TitrePerso.Checked;
            ObjGauge._afficherTitre = RDB_TitreAutomatique.Checked;
            // The automatic title is copied from TXT_TitreAuto at the moment of the switch; later
            // edits to that box are not followed here.
            ObjGauge._texteTitre = TXT_TitreAuto.Text;
            UpdateApercuEtiquette();
        }

        private void RDB_TitrePerso_CheckedChanged(object sender, System.EventArgs e)
        {
            TXT_TitrePerso.Enabled = RDB_TitrePerso.Checked;
            ObjGauge._afficherTitre = RDB_TitrePerso.Checked;
            ObjGauge._texteTitre = TXT_TitrePerso.Text;
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// The box is enabled only while the custom title is chosen. Typing there replaces the
        /// title text immediately.
        /// </summary>
        private void TXT_TitrePerso_TextChanged(object sender, System.EventArgs e)
        {
            ObjGauge._texteTitre = TXT_TitrePerso.Text;
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// The stored KV_SerializableFont is converted to a Font to preload the font dialog. The
        /// title button shows the chosen family and style at a fixed size of 8, and its text gives
        /// the real size.
        /// </summary>
        private void BTN_PoliceValeur_Click(object sender, System.EventArgs e)
        {
            selPol.maFont = (System.Drawing.Font)ObjGauge._policeTitre;
            selPol.withStyle = true;
            selPol.withTaille = true;
            if (selPol.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                BTN_PoliceTitre.Font = new System.Drawing.Font(selPol.maFont.FontFamily, 8, selPol.maFont.Style);
                BTN_PoliceTitre.Text = selPol.maFont.FontFamily.Name + " " + selPol.maFont.Size + " " + selPol.maFont.Style;
            }
            // This assignment runs whether or not the dialog returned OK, so _policeTitre takes
            // whatever selPol.maFont holds after the dialog closes.
            ObjGauge._policeTitre = (KV_SerializableFont)selPol.maFont;
            UpdateApercuEtiquette();
        }

        private void PB_CouleurTitre_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurPoliceTitre);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurPoliceTitre = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurTitre.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurPoliceTitre);
            UpdateApercuEtiquette();
        }

        private void PB_CouleurFondTitre_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurFondTitre);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurFondTitre = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurFondTitre.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurFondTitre);
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// The "use" box controls the show and draw options. When it is off, both flags are forced
        /// false, but the boxes keep their checked state. Turning it back on restores the flags
        /// from those boxes.
        /// </summary>
        private void CHK_UtiliserSeuil1_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._utiliserSeuil1 = CHK_UtiliserSeuil1.Checked;
            CHK_AfficherSeuil1.Enabled = CHK_UtiliserSeuil1.Checked;
            CHK_TracerSeuil1.Enabled = CHK_UtiliserSeuil1.Checked;
            NUD_ValeurSeuil1.Enabled = CHK_UtiliserSeuil1.Checked;

            if (!CHK_UtiliserSeuil1.Checked)
            {
                ObjGauge._afficherSeuil1 = false;
                ObjGauge._tracerSeuil1 = false;
            }
            else
            {
                ObjGauge._afficherSeuil1 = CHK_AfficherSeuil1.Checked;
                ObjGauge._tracerSeuil1 = CHK_TracerSeuil1.Checked;
            }
            UpdateApercuEtiquette();
        }

        private void CHK_AfficherSeuil1_CheckedChanged(object sender, System.EventArgs e)
        {
            // The AND keeps the flag false while the threshold is not in use, even if this box is
            // checked.
            ObjGauge._afficherSeuil1 = CHK_AfficherSeuil1.Checked && CHK_UtiliserSeuil1.Checked;
            UpdateApercuEtiquette();
        }

        private void CHK_TracerSeuil1_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._tracerSeuil1 = CHK_TracerSeuil1.Checked && CHK_UtiliserSeuil1.Checked;
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// The range of this value follows the display range, because the range handlers set the
        /// spinner's Minimum and Maximum.
        /// </summary>
        private void NUD_ValeurSeuil1_ValueChanged(object sender, System.EventArgs e)
        {
            ObjGauge._valeurSeuil1 = (float)NUD_ValeurSeuil1.Value;
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// Same rules as for threshold 1, applied to the threshold 2 controls and fields.
        /// </summary>
        private void CHK_UtiliserSeuil2_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._utiliserSeuil2 = CHK_UtiliserSeuil2.Checked;
            CHK_AfficherSeuil2.Enabled = CHK_UtiliserSeuil2.Checked;
            CHK_TracerSeuil2.Enabled = CHK_UtiliserSeuil2.Checked;
            NUD_ValeurSeuil2.Enabled = CHK_UtiliserSeuil2.Checked;

            if (!CHK_UtiliserSeuil2.Checked)
            {
                ObjGauge._afficherSeuil2 = false;
                ObjGauge._tracerSeuil2 = false;
            }
            else
            {
                ObjGauge._afficherSeuil2 = CHK_AfficherSeuil2.Checked;
                ObjGauge._tracerSeuil2 = CHK_TracerSeuil2.Checked;
            }
            UpdateApercuEtiquette();
        }

        private void CHK_AfficherSeuil2_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._afficherSeuil2 = CHK_AfficherSeuil2.Checked && CHK_UtiliserSeuil2.Checked;
            UpdateApercuEtiquette();
        }

        private void CHK_TracerSeuil2_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._tracerSeuil2 = CHK_TracerSeuil2.Checked && CHK_UtiliserSeuil2.Checked; 
            UpdateApercuEtiquette();
        }

        private void NUD_ValeurSeuil2_ValueChanged(object sender, System.EventArgs e)
        {
            ObjGauge._valeurSeuil2 = (float)NUD_ValeurSeuil2.Value;
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// Changing tab only redraws the label preview, from the current ObjGauge state.
        /// </summary>
        private void TABC_Etiquette_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// The zone colour swatch can only be clicked while its zone is drawn.
        /// </summary>
        private void CHK_TracerZoneNormale_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._tracerZoneNormale = CHK_TracerZoneNormale.Checked;
            PB_TracerZoneNormale.Enabled = CHK_TracerZoneNormale.Checked;
            UpdateApercuEtiquette();
        }

        private void CHK_TracerZoneAlarme_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._tracerZoneAlarme = CHK_TracerZoneAlarme.Checked;
            PB_TracerZoneAlarme.Enabled = CHK_TracerZoneAlarme.Checked;
            UpdateApercuEtiquette();
        }

        private void PB_TracerZoneNormale_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurZoneNormale);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurZoneNormale = CDlg_Couleur.Color.ToArgb();
            }
            PB_TracerZoneNormale.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurZoneNormale);
            UpdateApercuEtiquette();
        }

        private void PB_TracerZoneAlarme_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurZoneAlarme);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurZoneAlarme = CDlg_Couleur.Color.ToArgb();
            }
            PB_TracerZoneAlarme.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurZoneAlarme);
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// Turning off the indicator disables its blink and colour controls, but leaves
        /// _voyantClignotant and the colours stored as they were.
        /// </summary>
        private void CHK_AfficherVoyantEtiquette_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._afficherVoyantAlarme = CHK_AfficherVoyantEtiquette.Checked;
            CHK_VoyantAlarmeClignotant.Enabled = CHK_AfficherVoyantEtiquette.Checked;
            PB_CouleurAlarme.Enabled = CHK_AfficherVoyantEtiquette.Checked;
            PB_CouleurInactif.Enabled = CHK_AfficherVoyantEtiquette.Checked;
            PB_CouleurNormal.Enabled = CHK_AfficherVoyantEtiquette.Checked;
            UpdateApercuEtiquette();
        }

        private void CHK_VoyantAlarmeClignotant_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._voyantClignotant = CHK_VoyantAlarmeClignotant.Checked;
            UpdateApercuEtiquette();
        }

        private void PB_CouleurAlarme_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantAlarme);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurVoyantAlarme = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurAlarme.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantAlarme);
            UpdateApercuEtiquette();
        }

        private void PB_CouleurInactif_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantInactif);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurVoyantInactif = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurInactif.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantInactif);
            UpdateApercuEtiquette();
        }

        private void PB_CouleurNormal_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantOK);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurVoyantOK = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurNormal.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantOK);
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// Alarm types are stored offset by 4 so they follow the gauge types 0–3 in the same field.
        /// For example, index 0 gives 4 and index 2 gives 6.
        /// </summary>
        private void CMB_TypeAlarme_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ObjGauge._jaugeType = CMB_TypeAlarme.SelectedIndex + 4;
            UpdateApercuAlarme();
        }

        /// <summary>
        /// The alarm tab writes the same ObjGauge fields as its label-tab counterparts, but
        /// refreshes the alarm preview.
        /// </summary>
        private void CHK_TracerBordure_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._tracerBordure = CHK_TracerBordure.Checked;
            UpdateApercuAlarme();
        }

        private void CHK_ArrierePlanTransparent_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._arrierePlanTransparent = CHK_ArrierePlanTransparent.Checked;
            UpdateApercuAlarme();
        }

        private void RDB_SansTitre_Alarme_CheckedChanged(object sender, System.EventArgs e)
        {
            TXT_TitrePerso_Alarme.Enabled = RDB_TitrePerso_Alarme.Checked;
            ObjGauge._afficherTitre = !RDB_SansTitre_Alarme.Checked;
            UpdateApercuAlarme();
        }

        /// <summary>
        /// Unlike the label tab, this handler enables the automatic-title box. The custom-title box
        /// is set by the other handler of the pair, which fires as that button loses its check.
        /// </summary>
        private void RDB_TitreAuto_Alarme_CheckedChanged(object sender, System.EventArgs e)
        {
            TXT_TitreAuto_Alarme.Enabled = RDB_TitreAuto_Alarme.Checked;
            ObjGauge._afficherTitre = RDB_TitreAuto_Alarme.Checked;
            ObjGauge._texteTitre = TXT_TitreAuto_Alarme.Text;
            UpdateApercuAlarme();
        }

        private void RDB_TitrePerso_Alarme_CheckedChanged(object sender, System.EventArgs e)
        {
            TXT_TitrePerso_Alarme.Enabled = RDB_TitrePerso_Alarme.Checked;
            ObjGauge._afficherTitre = RDB_TitrePerso_Alarme.Checked;
            ObjGauge._texteTitre = TXT_TitrePerso_Alarme.Text;
            UpdateApercuAlarme();
        }

        private void TXT_TitrePerso_Alarme_TextChanged(object sender, System.EventArgs e)
        {
            ObjGauge._texteTitre = TXT_TitrePerso_Alarme.Text;
            UpdateApercuAlarme();
        }

        /// <summary>
        /// Same font flow as on the label tab, with the result shown on the alarm button. Here too
        /// _policeTitre is taken from selPol.maFont whether or not OK was pressed.
        /// </summary>
        private void BTN_Police_Alarme_Click(object sender, System.EventArgs e)
        {
            selPol.maFont = (System.Drawing.Font)ObjGauge._policeTitre;
            selPol.withStyle = true;
            selPol.withTaille = true;
            if (selPol.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                BTN_Police_Alarme.Font = new System.Drawing.Font(selPol.maFont.FontFamily, 8, selPol.maFont.Style);
                BTN_Police_Alarme.Text = selPol.maFont.FontFamily.Name + " " + selPol.maFont.Size + " " + selPol.maFont.Style;
            }
            ObjGauge._policeTitre = (KV_SerializableFont)selPol.maFont;
            UpdateApercuAlarme();
        }

        private void PB_CouleurPolice_Alarme_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurPoliceTitre);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurPoliceTitre = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurPolice_Alarme.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurPoliceTitre);
            UpdateApercuAlarme();
        }

        private void PB_CouleurFondPolice_Alarme_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurFondTitre);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurFondTitre = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurFondPolice_Alarme.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurFondTitre);
            UpdateApercuAlarme();
        }

        private void CHK_AlarmeClignotante_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._voyantClignotant = CHK_AlarmeClignotante.Checked;
            UpdateApercuAlarme();
        }

        private void PB_CouleurAlarme_Alarme_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantAlarme);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurVoyantAlarme = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurAlarme_Alarme.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantAlarme);
            UpdateApercuAlarme();
        }

        private void PB_CouleurAlarmeInactive_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantInactif);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurVoyantInactif = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurAlarmeInactive.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantInactif);
            UpdateApercuAlarme();
        }

        private void PB_CouleurAlarmeNormale_Click(object sender, System.EventArgs e)
        {
            CDlg_Couleur.Color = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantOK);
            if (CDlg_Couleur.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ObjGauge._couleurVoyantOK = CDlg_Couleur.Color.ToArgb();
            }
            PB_CouleurAlarmeNormale.BackColor = System.Drawing.Color.FromArgb(ObjGauge._couleurVoyantOK);
            UpdateApercuAlarme();
        }

        /// <summary>
        /// The selected index itself is stored as the image number for the alarm state.
        /// </summary>
        private void CMB_ImageAlarme_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ObjGauge._imageAlarme = CMB_ImageAlarme.SelectedIndex;
            UpdateApercuAlarme();
        }

        /// <summary>
        /// Checked is not tested, so this handler writes 0 both when the button gains its check and
        /// when it loses it. With its partner writing 1, the field ends with the value from
        /// whichever of the two handlers runs last. The other black/white pairs below work the same
        /// way.
        /// </summary>
        private void RDB_Alarme_Noir_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._couleurAlarme = 0;
            UpdateApercuAlarme();
        }

        private void RDB_Alarme_Blanc_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._couleurAlarme = 1;
            UpdateApercuAlarme();
        }

        private void CMB_ImageInactive_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ObjGauge._imageInactive = CMB_ImageInactive.SelectedIndex;
            UpdateApercuAlarme();
        }

        private void RDB_NoirInactive_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._couleurInactive = 0;
            UpdateApercuAlarme();
        }

        private void RDB_BlancInactive_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._couleurInactive = 1;
            UpdateApercuAlarme();
        }

        private void CMB_ImageNormale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ObjGauge._imageNormale = CMB_ImageNormale.SelectedIndex;
            UpdateApercuAlarme();
        }

        private void RDB_NoirNormale_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._couleurNormale = 0;
            UpdateApercuAlarme();
        }

        private void RDB_BlancNormale_CheckedChanged(object sender, System.EventArgs e)
        {
            ObjGauge._couleurNormale = 1;
            UpdateApercuAlarme();
        }

        /// <summary>
        /// Setting DialogResult on a form shown modally closes it. Nothing written into ObjGauge is
        /// undone here.
        /// </summary>
        private void BTN_Annuler_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
