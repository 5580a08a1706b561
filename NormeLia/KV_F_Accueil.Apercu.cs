/*
 * Builds the alarm previews and moves gauge settings between the shared ObjGauge object and the
 * form's controls. AppliquerParamsOblevo copies ObjGauge into the controls, while
 * ObtenirAngleJauge writes the chosen contour style back into ObjGauge and returns the total
 * display angle. AppliquerTheme overwrites ObjGauge's drawing fields from a deserialized theme
 * file, refreshes the colour swatches and then rebuilds the preview for the current typeGauge.
 * CalculerOrientationJauge turns a total angle back into the orientation index that
 * ObtenirAngleJauge reads. The PB_ handlers share one hover flag to highlight colour swatches
 * under the pointer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using NormeLia.Alarms;
using NormeLia.Gauges;
using Microsoft.Win32;
using static NormeLia.Module_KiGauges;

namespace NormeLia
{
    public partial class KV_F_Accueil : System.Windows.Forms.Form
    {
        #region Méthodes privées

        /// <summary>
        /// Rebuilds the alarm preview as two controls built from the same ObjGauge settings: Panel1
        /// shows the indicator in its normal state and Panel2 shows it in alarm. Any gauge type
        /// other than the two alarm types leaves both panels empty, because neither case matches
        /// after they are cleared.
        /// </summary>
        private void UpdateApercuAlarme()
        {
            // Both panels are emptied first, so repeated calls replace the previews instead of
            // stacking new controls on top of the old ones.
            SC_ApercuAlarme.Panel1.Controls.Clear();
            SC_ApercuAlarme.Panel2.Controls.Clear();
            // _jaugeType is stored as an int, so each case casts the JaugeType member to int to
            // compare.
            switch (ObjGauge._jaugeType)
            {
                case (int)JaugeType.AlarmeCirculaire:
                    {
                        // The new control is kept in a form field, so other code can reach the
                        // preview currently on screen. The integer colours in ObjGauge are ARGB
                        // values and go through Color.FromArgb, while the image and image-colour
                        // ints are cast straight to their enums.
                        alarmeRondeEnCours = new LED_GarriMex();
                        alarmeRondeEnCours.TracerBordure = ObjGauge._tracerBordure;
                        alarmeRondeEnCours.EnableTransparentBackground = ObjGauge._arrierePlanTransparent;
                        alarmeRondeEnCours.AfficherTitre = ObjGauge._afficherTitre;
                        alarmeRondeEnCours.TexteTitre = ObjGauge._texteTitre;
                        alarmeRondeEnCours.PoliceTitre = ObjGauge._policeTitre;
                        alarmeRondeEnCours.CouleurPoliceTitre = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                        alarmeRondeEnCours.CouleurFondTitre = Color.FromArgb(ObjGauge._couleurFondTitre);
                        alarmeRondeEnCours.AlarmeClignotante = ObjGauge._voyantClignotant;
                        alarmeRondeEnCours.CouleurVoyantAlarme = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                        alarmeRondeEnCours.CouleurVoyantInactif = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                        alarmeRondeEnCours.CouleurVoyantOK = Color.FromArgb(ObjGauge._couleurVoyantOK);
                        alarmeRondeEnCours.TypeImageAlarme = (ImagesAlarme)ObjGauge._imageAlarme;
                        alarmeRondeEnCours.TypeImageInactive = (ImagesAlarme)ObjGauge._imageInactive;
                        alarmeRondeEnCours.TypeImageNormale = (ImagesAlarme)ObjGauge._imageNormale;
                        alarmeRondeEnCours.CouleurImageAlarme = (CouleursImagesAlarme)ObjGauge._couleurAlarme;
                        alarmeRondeEnCours.CouleurImageInactive = (CouleursImagesAlarme)ObjGauge._couleurInactive;
                        alarmeRondeEnCours.CouleurImageNormale = (CouleursImagesAlarme)ObjGauge._couleurNormale;
                        // The normal-state preview is given an explicit normal state and EnAlarme
                        // false, so Panel1 never shows the alarm look.
                        alarmeRondeEnCours.EtatAlarme = EtatVoyantAlarme.normal;
                        alarmeRondeEnCours.EnAlarme = false;
                        alarmeRondeEnCours.attachedObject = ObjGauge._attachedObject;
                        alarmeRondeEnCours.Dock = DockStyle.Fill;
                        SC_ApercuAlarme.Panel1.Controls.Add(alarmeRondeEnCours);

                        // The second circular preview gets the same settings as the first except
                        // EnAlarme, which is true, so Panel2 shows the alarm look. Its EtatAlarme
                        // is not set here.
                        alarmeRondeEnCours2 = new LED_GarriMex();
                        alarmeRondeEnCours2.TracerBordure = ObjGauge._tracerBordure;
                        alarmeRondeEnCours2.EnableTransparentBackground = ObjGauge._arrierePlanTransparent;
                        alarmeRondeEnCours2.AfficherTitre = ObjGauge._afficherTitre;
                        alarmeRondeEnCours2.TexteTitre = ObjGauge._texteTitre;
                        alarmeRondeEnCours2.PoliceTitre = ObjGauge._policeTitre;
                        alarmeRondeEnCours2.CouleurPoliceTitre = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                        alarmeRondeEnCours2.CouleurFondTitre = Color.FromArgb(ObjGauge._couleurFondTitre);
                        alarmeRondeEnCours2.AlarmeClignotante = ObjGauge._voyantClignotant;
                        alarmeRondeEnCours2.CouleurVoyantAlarme = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                        alarmeRondeEnCours2.CouleurVoyantInactif = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                        alarmeRondeEnCours2.CouleurVoyantOK = Color.FromArgb(ObjGauge._couleurVoyantOK);
                        alarmeRondeEnCours2.TypeImageAlarme = (ImagesAlarme)ObjGauge._imageAlarme;
                        alarmeRondeEnCours2.TypeImageInactive = (ImagesAlarme)ObjGauge._imageInactive;
                        alarmeRondeEnCours2.TypeImageNormale = (ImagesAlarme)ObjGauge._imageNormale;
                        alarmeRondeEnCours2.CouleurImageAlarme = (CouleursImagesAlarme)ObjGauge._couleurAlarme;
                        alarmeRondeEnCours2.CouleurImageInactive = (CouleursImagesAlarme)ObjGauge._couleurInactive;
                        alarmeRondeEnCours2.CouleurImageNormale = (CouleursImagesAlarme)ObjGauge._couleurNormale;
                        alarmeRondeEnCours2.EnAlarme = true;
                        alarmeRondeEnCours2.attachedObject = ObjGauge._attachedObject;
                        alarmeRondeEnCours.IsLocked = ObjGauge._isLocked;
                        // Filling the panel makes the round indicator follow the size of Panel2
                        // when the split container is resized.
                        alarmeRondeEnCours2.Dock = DockStyle.Fill;
                        SC_ApercuAlarme.Panel2.Controls.Add(alarmeRondeEnCours2);
                        break;
                    }
                // The rectangular preview is not docked. It is given a fixed square size and
                // placed by hand, so it keeps its proportions.
                case (int)JaugeType.AlarmeRectangulaire:
                    {

                        // The rectangular preview copies the same ObjGauge settings as the round
                        // one, field for field.
                        alarmeRectangulaireEnCours = new Panel_GarriMex();
                        alarmeRectangulaireEnCours.TracerBordure = ObjGauge._tracerBordure;
                        alarmeRectangulaireEnCours.EnableTransparentBackground = ObjGauge._arrierePlanTransparent;
                        alarmeRectangulaireEnCours.AfficherTitre = ObjGauge._afficherTitre;
                        alarmeRectangulaireEnCours.TexteTitre = ObjGauge._texteTitre;
                        alarmeRectangulaireEnCours.PoliceTitre = ObjGauge._policeTitre;
                        alarmeRectangulaireEnCours.CouleurPoliceTitre = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                        alarmeRectangulaireEnCours.CouleurFondTitre = Color.FromArgb(ObjGauge._couleurFondTitre);
                        alarmeRectangulaireEnCours.AlarmeClignotante = ObjGauge._voyantClignotant;
                        alarmeRectangulaireEnCours.CouleurVoyantAlarme = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                        alarmeRectangulaireEnCours.CouleurVoyantInactif = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                        alarmeRectangulaireEnCours.CouleurVoyantOK = Color.FromArgb(ObjGauge._couleurVoyantOK);
                        alarmeRectangulaireEnCours.TypeImageAlarme = (ImagesAlarme)ObjGauge._imageAlarme;
                        alarmeRectangulaireEnCours.TypeImageInactive = (ImagesAlarme)ObjGauge._imageInactive;
                        alarmeRectangulaireEnCours.TypeImageNormale = (ImagesAlarme)ObjGauge._imageNormale;
                        alarmeRectangulaireEnCours.CouleurImageAlarme = (CouleursImagesAlarme)ObjGauge._couleurAlarme;
                        alarmeRectangulaireEnCours.CouleurImageInactive = (CouleursImagesAlarme)ObjGauge._couleurInactive;
                        alarmeRectangulaireEnCours.CouleurImageNormale = (CouleursImagesAlarme)ObjGauge._couleurNormale;
                        alarmeRectangulaireEnCours.EtatAlarme = EtatVoyantAlarme.normal;
                        alarmeRectangulaireEnCours.EnAlarme = false;
                        alarmeRectangulaireEnCours.attachedObject = ObjGauge._attachedObject;

                        // The side of the square is the smaller of half of Panel1's width and the
                        // split container's height. For example, with Panel1 300 wide and a height
                        // of 200, the side is min(150, 200) = 150.
                        alarmeRectangulaireEnCours.Size = new Size(Math.Min(SC_ApercuAlarme.Panel1.Width / 2, SC_ApercuAlarme.Height), Math.Min(SC_ApercuAlarme.Panel1.Width / 2, SC_ApercuAlarme.Height));
                        // Centres the square horizontally at the top of Panel1. With a width of
                        // 300 and a side of 150, X = 150 - 75 = 75.
                        alarmeRectangulaireEnCours.Location = new Point(SC_ApercuAlarme.Panel1.Width / 2 - alarmeRectangulaireEnCours.Width / 2, 0);
                        SC_ApercuAlarme.Panel1.Controls.Add(alarmeRectangulaireEnCours);

                        // The in-alarm copy differs from the normal one only by EnAlarme being
                        // true.
                        alarmeRectangulaireEnCours2 = new Panel_GarriMex();
                        alarmeRectangulaireEnCours2.TracerBordure = ObjGauge._tracerBordure;
                        alarmeRectangulaireEnCours2.EnableTransparentBackground = ObjGauge._arrierePlanTransparent;
                        alarmeRectangulaireEnCours2.AfficherTitre = ObjGauge._afficherTitre;
                        alarmeRectangulaireEnCours2.TexteTitre = ObjGauge._texteTitre;
                        alarmeRectangulaireEnCours2.PoliceTitre = ObjGauge._policeTitre;
                        alarmeRectangulaireEnCours2.CouleurPoliceTitre = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                        alarmeRectangulaireEnCours2.CouleurFondTitre = Color.FromArgb(ObjGauge._couleurFondTitre);
                        alarmeRectangulaireEnCours2.AlarmeClignotante = ObjGauge._voyantClignotant;
                        alarmeRectangulaireEnCours2.CouleurVoyantAlarme = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                        alarmeRectangulaireEnCours2.CouleurVoyantInactif = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                        alarmeRectangulaireEnCours2.CouleurVoyantOK = Color.FromArgb(ObjGauge._couleurVoyantOK);
                        alarmeRectangulaireEnCours2.TypeImageAlarme = (ImagesAlarme)ObjGauge._imageAlarme;
                        alarmeRectangulaireEnCours2.TypeImageInactive = (ImagesAlarme)ObjGauge._imageInactive;
                        alarmeRectangulaireEnCours2.TypeImageNormale = (ImagesAlarme)ObjGauge._imageNormale;
                        alarmeRectangulaireEnCours2.CouleurImageAlarme = (CouleursImagesAlarme)ObjGauge._couleurAlarme;
                        alarmeRectangulaireEnCours2.CouleurImageInactive = (CouleursImagesAlarme)ObjGauge._couleurInactive;
                        alarmeRectangulaireEnCours2.CouleurImageNormale = (CouleursImagesAlarme)ObjGauge._couleurNormale;
                        alarmeRectangulaireEnCours2.EnAlarme = true;
                        alarmeRectangulaireEnCours2.attachedObject = ObjGauge._attachedObject;

                        // This size and position are computed from Panel1's width, not Panel2's,
                        // so both squares match only while the two panels are the same width.
                        alarmeRectangulaireEnCours2.Size = new Size(Math.Min(SC_ApercuAlarme.Panel1.Width / 2, SC_ApercuAlarme.Height), Math.Min(SC_ApercuAlarme.Panel1.Width / 2, SC_ApercuAlarme.Height));
                        alarmeRectangulaireEnCours2.Location = new Point(SC_ApercuAlarme.Panel1.Width / 2 - alarmeRectangulaireEnCours2.Width / 2, 0);
                        alarmeRectangulaireEnCours.IsLocked = ObjGauge._isLocked;
                        SC_ApercuAlarme.Panel2.Controls.Add(alarmeRectangulaireEnCours2);
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the orientation combo and returns the total sweep of the dial in degrees. As side
        /// effects it stores the contour style in ObjGauge._decoupeCirculaire, resets the angle
        /// step and enables or disables the contour-style combo. CalculerOrientationJauge is its
        /// inverse mapping.
        /// </summary>
        private int ObtenirAngleJauge()
        {
            // The step and the enabled state are reset on every call before the switch, so a
            // 30-degree step left over from the 120-degree case does not carry into another
            // orientation.
            NUD_Angle.Increment = (decimal)22.5;
            CMB_StyleContours.Enabled = true;

            // A negative start angle is stored as its positive equivalent and pushed back into
            // NUD_Angle. For example, -45 becomes 315.
            if (ObjGauge._angleDepart < 0)
            {
                // Only 360 is added, once, so a start angle below -360 would still be negative
                // after this step.
                ObjGauge._angleDepart = 360 + ObjGauge._angleDepart;
                NUD_Angle.Value = (decimal)ObjGauge._angleDepart;
            }

            // The orientation index maps to a sweep: 0 gives 360, 1 gives 270, 2 gives 180, 3
            // gives 120 and 4 gives 90. Any other index, including -1 when nothing is selected,
            // falls to the default.
            switch (CMB_OrientationJauge.SelectedIndex)
            {
                case 0:

                    // A full circle has no cut-out, so the contour style is forced to 0 and its
                    // combo is disabled.
                    ObjGauge._decoupeCirculaire = 0;
                    CMB_StyleContours.Enabled = false;
                    return 360;

                case 1:

                    // For the partial sweeps, the contour-style combo index is stored directly as
                    // _decoupeCirculaire, so the combo's item order must match the stored values.
                    ObjGauge._decoupeCirculaire = CMB_StyleContours.SelectedIndex; ;
                    return 270;

                case 2:

                    ObjGauge._decoupeCirculaire = CMB_StyleContours.SelectedIndex; ;
                    return 180;

                case 3:

                    ObjGauge._decoupeCirculaire = CMB_StyleContours.SelectedIndex; ;
                    // With a 120-degree sweep the start-angle spin box steps by 30 degrees instead
                    // of 22.5.
                    NUD_Angle.Increment = 30;
                    return 120;

                case 4:

                    ObjGauge._decoupeCirculaire = CMB_StyleContours.SelectedIndex; ;
                    return 90;

                default:

                    // Default case: the contour is forced to TypeContours.plein and the sweep is
                    // 180 degrees, the same sweep as index 2.
                    ObjGauge._decoupeCirculaire = (int)TypeContours.plein;
                    CMB_StyleContours.Enabled = true;
                    return 180;

            }
        }

        /// <summary>
        /// Loads ObjGauge's stored settings into the editor's controls. Dial-type gauges fill the
        /// label tab and the two alarm types fill the alarm tab. Any other _jaugeType changes
        /// nothing. NumericUpDown and ComboBox throw ArgumentOutOfRangeException when given a value
        /// outside their range, so the stored angles, bounds, counts, thresholds and indexes must
        /// fit the controls' limits.
        /// </summary>
        private void AppliquerParamsOblevo()
        {
            switch (ObjGauge._jaugeType)
            {
                case (int)JaugeType.Simple:
                case (int)JaugeType.Circulaire:
                case (int)JaugeType.Lineaire:
                case (int)JaugeType.Carroussel:

                    // The dial-type combo is indexed directly by the JaugeType value, so its
                    // item order must follow that enumeration.
                    CMB_TypeEtiquette.SelectedIndex = ObjGauge._jaugeType;

                    // Only the circular dial has an orientation. Its stored total sweep, such as
                    // 270, is turned back into a combo index, which is 1 for 270.
                    if (ObjGauge._jaugeType == (int)JaugeType.Circulaire)
                    {
                        CMB_OrientationJauge.SelectedIndex = CalculerOrientationJauge(ObjGauge._angleAffichageTotal);
                    }

                    // The same stored title goes into both the automatic and the custom title
                    // boxes.
                    TXT_TitreAuto.Text = ObjGauge._texteTitre;
                    TXT_TitrePerso.Text = ObjGauge._texteTitre;

                    NUD_Angle.Value = (decimal)ObjGauge._angleDepart;

                    CHK_BordureEtiquette.Checked = ObjGauge._tracerBordure;
                    CHK_TransparenceEtiquette.Checked = ObjGauge._arrierePlanTransparent;
                    CHK_AfficherValeurEtiquette.Checked = ObjGauge._afficherValeur;
                    CHK_AfficherUniteEtiquette.Checked = ObjGauge._afficheUnite;

                    // Each colour swatch shows its ARGB-int colour as its BackColor.
                    PB_CouleurFondEtiquette.BackColor = Color.FromArgb(ObjGauge._couleurFondJauge);
                    PB_CouleurFondTitre.BackColor = Color.FromArgb(ObjGauge._couleurFondTitre);
                    PB_CouleurTitre.BackColor = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                    PB_TracerZoneNormale.BackColor = Color.FromArgb(ObjGauge._couleurZoneNormale);
                    PB_TracerZoneAlarme.BackColor = Color.FromArgb(ObjGauge._couleurZoneAlarme);
                    PB_CouleurAlarme.BackColor = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                    PB_CouleurInactif.BackColor = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                    PB_CouleurNormal.BackColor = Color.FromArgb(ObjGauge._couleurVoyantOK);

                    // The angle handler is called directly after the angle is set, with null
                    // sender and args, so that handler must not use either argument.
                    NUD_Angle_ValueChanged(null, null);
                    NUD_EtendueMin.Value = (decimal)ObjGauge._valeurDepart;
                    NUD_EtendueMax.Value = (decimal)ObjGauge._valeurFin;

                    NUD_NombreMarquages.Value = ObjGauge._nombreMarquages;
                    NUD_NombreSousDivisions.Value = ObjGauge._nombreSousDivisionsMarquages;

                    CHK_TracerBarre.Checked = ObjGauge._tracerBarreMarquage;
                    CHK_TracerMarquage.Checked = ObjGauge._tracerMarquage;

                    // The button shows the title font's family and style at a fixed size of 8. The
                    // real size appears only in its text, which reads "family size style", for
                    // example "Arial 12 Bold".
                    BTN_PoliceTitre.Font = new Font(ObjGauge._policeTitre.FontValue.FontFamily, 8, ObjGauge._policeTitre.FontValue.Style);
                    BTN_PoliceTitre.Text = ObjGauge._policeTitre.FontValue.FontFamily.Name + " " + ObjGauge._policeTitre.FontValue.Size + " " + ObjGauge._policeTitre.FontValue.Style;

                    // The two radio buttons get opposite values, so exactly one of them is checked
                    // whatever _afficherTitre holds.
                    RDB_TitreSansTitre.Checked = !ObjGauge._afficherTitre;
                    RDB_TitreAutomatique.Checked = ObjGauge._afficherTitre;

                    CHK_UtiliserSeuil1.Checked = ObjGauge._utiliserSeuil1;
                    CHK_AfficherSeuil1.Checked = ObjGauge._afficherSeuil1;
                    CHK_TracerSeuil1.Checked = ObjGauge._tracerSeuil1;
                    NUD_ValeurSeuil1.Value = (decimal)ObjGauge._valeurSeuil1;

                    CHK_UtiliserSeuil2.Checked = ObjGauge._utiliserSeuil2;
                    CHK_AfficherSeuil2.Checked = ObjGauge._afficherSeuil2;
                    CHK_TracerSeuil2.Checked = ObjGauge._tracerSeuil2;
                    NUD_ValeurSeuil2.Value = (decimal)ObjGauge._valeurSeuil2;

                    CHK_TracerZoneNormale.Checked = ObjGauge._tracerZoneNormale;
                    CHK_TracerZoneAlarme.Checked = ObjGauge._tracerZoneAlarme;

                    CHK_AfficherVoyantEtiquette.Checked = ObjGauge._afficherVoyantAlarme;
                    CHK_VoyantAlarmeClignotant.Checked = ObjGauge._voyantClignotant;

                    // The contour combo is set last from _decoupeCirculaire, the same index that
                    // ObtenirAngleJauge writes back.
                    CMB_StyleContours.SelectedIndex = ObjGauge._decoupeCirculaire;
                    break;

                case (int)JaugeType.AlarmeCirculaire:
                case (int)JaugeType.AlarmeRectangulaire:

                    // The alarm combo index is the type value minus 4, so its first entry must
                    // correspond to the JaugeType value 4.
                    CMB_TypeAlarme.SelectedIndex = ObjGauge._jaugeType - 4;
                    // As on the label tab, one stored title fills both the automatic and the
                    // custom title boxes.
                    TXT_TitreAuto_Alarme.Text = ObjGauge._texteTitre;
                    TXT_TitrePerso_Alarme.Text = ObjGauge._texteTitre;

                    PB_CouleurFondPolice_Alarme.BackColor = Color.FromArgb(ObjGauge._couleurFondTitre);
                    PB_CouleurPolice_Alarme.BackColor = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                    PB_CouleurAlarme_Alarme.BackColor = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                    PB_CouleurAlarmeInactive.BackColor = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                    PB_CouleurAlarmeNormale.BackColor = Color.FromArgb(ObjGauge._couleurVoyantOK);

                    CHK_TracerBordure.Checked = ObjGauge._tracerBordure;
                    CHK_ArrierePlanTransparent.Checked = ObjGauge._arrierePlanTransparent;

                    RDB_SansTitre_Alarme.Checked = !ObjGauge._afficherTitre;
                    RDB_TitreAuto_Alarme.Checked = ObjGauge._afficherTitre;
                    BTN_Police_Alarme.Font = new Font(ObjGauge._policeTitre.FontValue.FontFamily, 8, ObjGauge._policeTitre.FontValue.Style);
                    BTN_Police_Alarme.Text = ObjGauge._policeTitre.FontValue.FontFamily.Name + " " + ObjGauge._policeTitre.FontValue.Size + " " + ObjGauge._policeTitre.FontValue.Style;

                    CHK_AlarmeClignotante.Checked = ObjGauge._voyantClignotant;

                    // The image combos are indexed directly by the stored image values, so their
                    // item order must follow ImagesAlarme.
                    CMB_ImageAlarme.SelectedIndex = ObjGauge._imageAlarme;
                    CMB_ImageInactive.SelectedIndex = ObjGauge._imageInactive;
                    CMB_ImageNormale.SelectedIndex = ObjGauge._imageNormale;
                    // An image colour of 0 selects the black radio button. Any other value, not
                    // only 1, leads to white.
                    RDB_Alarme_Noir.Checked = ObjGauge._couleurAlarme == 0 ? true : false;
                    RDB_NoirInactive.Checked = ObjGauge._couleurInactive == 0 ? true : false;
                    RDB_NoirNormale.Checked = ObjGauge._couleurNormale == 0 ? true : false;
                    // The white buttons are set explicitly as the opposite of the black ones, so
                    // each pair ends with exactly one checked.
                    RDB_Alarme_Blanc.Checked = !RDB_Alarme_Noir.Checked;
                    RDB_BlancInactive.Checked = !RDB_NoirInactive.Checked;
                    RDB_BlancNormale.Checked = !RDB_NoirNormale.Checked;
                    break;
            }
        }

        /// <summary>
        /// Loads a theme file and copies its drawing colours and fonts into ObjGauge. It then
        /// refreshes the colour swatches on both tabs, selects the theme in its combo and redraws
        /// the preview. When nomTheme still equals the theme folder, so no file has been chosen,
        /// the classic theme in that folder is used instead.
        /// </summary>
        private void AppliquerTheme()
        {
            // nomTheme is a full file path once a theme is chosen. When it still equals the bare
            // folder path, the fallback branch runs.
            if (nomTheme != dossierTheme)
            {
                // Only the fields listed below are taken from the theme. Title, zone and
                // indicator-light colours stay as they were, so most swatches below simply show
                // the gauge's current values again. Only _couleurFondJauge can change there.
                ObjTheme = GaugePeldaria.DeSerializeGauge(nomTheme);

                //Mise a jour de la gauge avec les parametres du thème
                ObjGauge._couleurUnite = ObjTheme._couleurUnite;
                ObjGauge._couleurBordureExt1 = ObjTheme._couleurBordureExt1;
                ObjGauge._couleurBordureExt2 = ObjTheme._couleurBordureExt2;
                ObjGauge._couleurBordureInt1 = ObjTheme._couleurBordureInt1;
                ObjGauge._couleurBordureInt2 = ObjTheme._couleurBordureInt2;
                ObjGauge._positionNervure = ObjTheme._positionNervure;
                ObjGauge._couleurNervure = ObjTheme._couleurNervure;
                ObjGauge._couleurContour = ObjTheme._couleurContour;
                ObjGauge._tracerBarreMarquage = ObjTheme._tracerBarreMarquage;
                ObjGauge._couleurMarquage = ObjTheme._couleurMarquage;
                ObjGauge._couleurSousDivision = ObjTheme._couleurSousDivision;
                ObjGauge._policeMarquage = ObjTheme._policeMarquage;
                ObjGauge._couleurPoliceMarquage = ObjTheme._couleurPoliceMarquage;
                ObjGauge._couleurOmbreVoyant = ObjTheme._couleurOmbreVoyant;
                ObjGauge._couleurSeuilExt = ObjTheme._couleurSeuilExt;
                ObjGauge._couleurSeuilInt = ObjTheme._couleurSeuilInt;
                ObjGauge._policeSeuil = ObjTheme._policeSeuil;
                ObjGauge._couleurPoliceSeuil = ObjTheme._couleurPoliceSeuil;
                ObjGauge._policeValeur = ObjTheme._policeValeur;
                ObjGauge._couleurPoliceValeur = ObjTheme._couleurPoliceValeur;
                ObjGauge._couleurIndicateurInt1 = ObjTheme._couleurIndicateurInt1;
                ObjGauge._couleurIndicateurInt2 = ObjTheme._couleurIndicateurInt2;
                ObjGauge._couleurIndicateurExt = ObjTheme._couleurIndicateurExt;
                ObjGauge._tracerContourAiguille = ObjTheme._tracerContourAiguille;
                ObjGauge._couleurAxeInterne = ObjTheme._couleurAxeInterne;
                ObjGauge._couleurAxeExterne = ObjTheme._couleurAxeExterne;
                ObjGauge._couleurAxeContours = ObjTheme._couleurAxeContours;
                ObjGauge._couleurFondJauge = ObjTheme._couleurFondJauge;

                //Mise a jour d'Oblevo avec les parametres du thème
                PB_CouleurFondEtiquette.BackColor = Color.FromArgb(ObjGauge._couleurFondJauge);
                PB_CouleurFondTitre.BackColor = Color.FromArgb(ObjGauge._couleurFondTitre);
                PB_CouleurTitre.BackColor = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                PB_TracerZoneNormale.BackColor = Color.FromArgb(ObjGauge._couleurZoneNormale);
                PB_TracerZoneAlarme.BackColor = Color.FromArgb(ObjGauge._couleurZoneAlarme);
                PB_CouleurAlarme.BackColor = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                PB_CouleurInactif.BackColor = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                PB_CouleurNormal.BackColor = Color.FromArgb(ObjGauge._couleurVoyantOK);

                PB_CouleurFondPolice_Alarme.BackColor = Color.FromArgb(ObjGauge._couleurFondTitre);
                PB_CouleurPolice_Alarme.BackColor = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                PB_CouleurAlarme_Alarme.BackColor = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                PB_CouleurAlarmeInactive.BackColor = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                PB_CouleurAlarmeNormale.BackColor = Color.FromArgb(ObjGauge._couleurVoyantOK);

                // The combo is selected by the gauge's stored theme name with ".xml" removed, not
                // by nomTheme, so the combo items must be bare names that match _nomTheme.
                CMB_ThemeEtiquette.SelectedItem = ObjGauge._nomTheme.Replace(".xml", "");
            }
            else
            {
                // Assigning the fallback path to nomTheme means later calls see a file path and
                // take the first branch.
                nomTheme = dossierTheme + "Classique.xml";

                ObjTheme = GaugePeldaria.DeSerializeGauge(nomTheme);

                //Mise a jour de la gauge avec les parametres du thème
                ObjGauge._couleurUnite = ObjTheme._couleurUnite;
                ObjGauge._couleurBordureExt1 = ObjTheme._couleurBordureExt1;
                ObjGauge._couleurBordureExt2 = ObjTheme._couleurBordureExt2;
                ObjGauge._couleurBordureInt1 = ObjTheme._couleurBordureInt1;
                ObjGauge._couleurBordureInt2 = ObjTheme._couleurBordureInt2;
                ObjGauge._positionNervure = ObjTheme._positionNervure;
                ObjGauge._couleurNervure = ObjTheme._couleurNervure;
                ObjGauge._couleurContour = ObjTheme._couleurContour;
                ObjGauge._tracerBarreMarquage = ObjTheme._tracerBarreMarquage;
                ObjGauge._couleurMarquage = ObjTheme._couleurMarquage;
                ObjGauge._couleurSousDivision = ObjTheme._couleurSousDivision;
                ObjGauge._policeMarquage = ObjTheme._policeMarquage;
                ObjGauge._couleurPoliceMarquage = ObjTheme._couleurPoliceMarquage;
                ObjGauge._couleurOmbreVoyant = ObjTheme._couleurOmbreVoyant;
                ObjGauge._couleurSeuilExt = ObjTheme._couleurSeuilExt;
                ObjGauge._couleurSeuilInt = ObjTheme._couleurSeuilInt;
                ObjGauge._policeSeuil = ObjTheme._policeSeuil;
                ObjGauge._couleurPoliceSeuil = ObjTheme._couleurPoliceSeuil;
                ObjGauge._policeValeur = ObjTheme._policeValeur;
                ObjGauge._couleurPoliceValeur = ObjTheme._couleurPoliceValeur;
                ObjGauge._couleurIndicateurInt1 = ObjTheme._couleurIndicateurInt1;
                ObjGauge._couleurIndicateurInt2 = ObjTheme._couleurIndicateurInt2;
                ObjGauge._couleurIndicateurExt = ObjTheme._couleurIndicateurExt;
                ObjGauge._tracerContourAiguille = ObjTheme._tracerContourAiguille;
                ObjGauge._couleurAxeInterne = ObjTheme._couleurAxeInterne;
                ObjGauge._couleurAxeExterne = ObjTheme._couleurAxeExterne;
                ObjGauge._couleurAxeContours = ObjTheme._couleurAxeContours;
                ObjGauge._couleurFondJauge = ObjTheme._couleurFondJauge;

                //Mise a jour d'Oblevo avec les parametres du thème
                PB_CouleurFondEtiquette.BackColor = Color.FromArgb(ObjGauge._couleurFondJauge);
                PB_CouleurFondTitre.BackColor = Color.FromArgb(ObjGauge._couleurFondTitre);
                PB_CouleurTitre.BackColor = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                PB_TracerZoneNormale.BackColor = Color.FromArgb(ObjGauge._couleurZoneNormale);
                PB_TracerZoneAlarme.BackColor = Color.FromArgb(ObjGauge._couleurZoneAlarme);
                PB_CouleurAlarme.BackColor = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                PB_CouleurInactif.BackColor = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                PB_CouleurNormal.BackColor = Color.FromArgb(ObjGauge._couleurVoyantOK);

                PB_CouleurFondPolice_Alarme.BackColor = Color.FromArgb(ObjGauge._couleurFondTitre);
                PB_CouleurPolice_Alarme.BackColor = Color.FromArgb(ObjGauge._couleurPoliceTitre);
                PB_CouleurAlarme_Alarme.BackColor = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
                PB_CouleurAlarmeInactive.BackColor = Color.FromArgb(ObjGauge._couleurVoyantInactif);
                PB_CouleurAlarmeNormale.BackColor = Color.FromArgb(ObjGauge._couleurVoyantOK);

                // In the fallback case the last entry of the theme combo is selected, rather than
                // one looked up by name.
                CMB_ThemeEtiquette.SelectedIndex = CMB_ThemeEtiquette.Items.Count - 1;
            }

            // The preview rebuilt depends on typeGauge: 0 redraws the label preview and any other
            // value redraws the alarm preview.
            if (typeGauge == 0)
            {
                UpdateApercuEtiquette();
            }
            else
            {
                UpdateApercuAlarme();
            }
        }

        /// <summary>
        /// Inverse of the switch in ObtenirAngleJauge: turns a total sweep into an orientation
        /// index, for example 120 into 3. A 45-degree sweep gives 5, which ObtenirAngleJauge
        /// handles in its default case.
        /// </summary>
        private int CalculerOrientationJauge(int angle)
        {
            switch (angle)
            {
                case 360:
                    return 0;

                case 270:
                    return 1;

                case 180:
                    return 2;

                case 120:
                    return 3;

                case 90:
                    return 4;

                case 45:
                    return 5;
            }
            // Any sweep not listed, for example 200, falls back to index 1, the 270-degree
            // orientation.
            return 1;
        }

        /// <summary>
        /// Shared MouseEnter handler for the colour swatches. The sender must be a PictureBox, or
        /// the cast throws InvalidCastException.
        /// </summary>
        private void PB_MouseEnter(object sender, EventArgs e)
        {
            // isDansPictureBox is one field for the whole form, not one per box, so it only
            // records that the pointer is inside some swatch. Refresh repaints the entered box at
            // once so PB_Paint can draw the highlight.
            isDansPictureBox = true;
            PictureBox pb = (PictureBox)sender;
            pb.Refresh();
            this.Cursor = Cursors.Hand;
        }

        private void PB_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the flag before the repaint makes PB_Paint skip the overlay, which removes
            // the highlight from the box just left.
            isDansPictureBox = false;
            PictureBox pb = (PictureBox)sender;
            pb.Refresh();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// While the hover flag is set, any swatch that repaints is covered with semi-transparent
        /// white.
        /// </summary>
        private void PB_Paint(object sender, PaintEventArgs e)
        {
            if (isDansPictureBox)
            {
                PictureBox pb = (PictureBox)sender;
                // Alpha 128 out of 255 makes the white overlay about half opaque, so the swatch
                // colour still shows through across the whole box.
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(128, 255, 255, 255)), new Rectangle(0, 0, pb.Width, pb.Height));
            }
        }

        #endregion
    }
}
