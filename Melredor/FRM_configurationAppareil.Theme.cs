/*
 * Applies the current graphic theme to the device configuration form and rebuilds the column
 * layout of its three channel tables. The icon, button and panel styling, images and colours all
 * come from OptionsGraphiques, which looks each image up by a category and a name and each colour
 * by a key. The table part runs in a fixed order: clear the columns, set the row style and sizes,
 * add the headers, then set widths by index and style the headers. The widths and header loops
 * only reach columns that already exist, so they must stay after the Columns.Add calls.
 */
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using KiTable;
using ElvaLia;
using Produits;
using Protocoles;
using Impressions;
using SOFT_DESIGNUI;
using Utilisateurs;
using Global;


namespace Melredor
{
    /// <summary>
    /// Fenetre de Configuration de l'appareil
    /// </summary>
    /// <remarks> Cette Classe permet la gestion de la fenetre de Configuration <see cref="FRM_configurationAppareil"/></remarks>
    /// <see cref="FRM_configurationAppareil"/>
    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        /// <summary>
        /// Restyles every themed control in one pass; the tables are cleared before being filled,
        /// so calling it again rebuilds the same layout instead of adding more columns.
        /// </summary>
        public void AppliquerTheme()
        {
            Icon = OptionsGraphiques.RecupIcone();

            // Each field is passed by ref, so ChangerTheme can assign the field itself as well as
            // change the control it holds.
            OptionsGraphiques.ChangerTheme(ref BTN_voies);
            OptionsGraphiques.ChangerTheme(ref BTN_enregistrement);
            OptionsGraphiques.ChangerTheme(ref BTN_recapitulatif);
            OptionsGraphiques.ChangerTheme(ref BTN_configuration);
            OptionsGraphiques.ChangerTheme(ref BTN_etat);
            OptionsGraphiques.ChangerTheme(ref BTN_majAppareil);
            OptionsGraphiques.ChangerTheme(ref BTN_suivant);
            OptionsGraphiques.ChangerTheme(ref BTN_precedent);
            OptionsGraphiques.ChangerTheme(ref BTN_chargerConfig);
            OptionsGraphiques.ChangerTheme(ref BTN_Decharger);
            OptionsGraphiques.ChangerTheme(ref BTN_retour);
            OptionsGraphiques.ChangerTheme(ref BTN_nouvelleConfig);
            OptionsGraphiques.ChangerTheme(ref BTN_lancerArreter);
            OptionsGraphiques.ChangerTheme(ref BTN_effacerMemoire);
            OptionsGraphiques.ChangerTheme(ref BTN_dateHeure);
            OptionsGraphiques.ChangerTheme(ref BTN_HeuresEteHiver);
            OptionsGraphiques.ChangerTheme(ref BTN_enregistrerConfig);
            OptionsGraphiques.ChangerTheme(ref BTN_razCompteur);
            // The two panels get the same ChangerTheme treatment as the buttons above.
            OptionsGraphiques.ChangerTheme(ref PNL_Boutons);
            OptionsGraphiques.ChangerTheme(ref PNL_configAppareil);
            // This runs after the ChangerTheme calls, so any font those calls gave this button is
            // replaced. The Font(FontFamily, float) constructor keeps only the family and builds a
            // regular-style 8-point font, so a bold or italic style set earlier is dropped.
            BTN_enregistrement.Font = new Font((BTN_enregistrement).Font.FontFamily, 8F);

            PB_imageMelredor.Image = OptionsGraphiques.RecupImage("logiciel", "melredor_48");

            // Each navigation or action button gets a pair of images: Image for the normal state
            // and ImageSelected from the matching "_over" name.
            BTN_voies.Image = OptionsGraphiques.RecupImage("boutons", "voie");
            BTN_voies.ImageSelected = OptionsGraphiques.RecupImage("boutons", "voie_over");

            BTN_enregistrement.Image = OptionsGraphiques.RecupImage("boutons", "enregistrement");
            BTN_enregistrement.ImageSelected = OptionsGraphiques.RecupImage("boutons", "enregistrement_over");

            BTN_recapitulatif.Image = OptionsGraphiques.RecupImage("boutons", "recapitulatif");
            BTN_recapitulatif.ImageSelected = OptionsGraphiques.RecupImage("boutons", "recapitulatif_over");

            BTN_etat.Image = OptionsGraphiques.RecupImage("boutons", "etat");
            BTN_etat.ImageSelected = OptionsGraphiques.RecupImage("boutons", "etat_over");

            // This button uses the "_big" variants, unlike the other buttons.
            BTN_configuration.Image = OptionsGraphiques.RecupImage("boutons", "configuration_appareil_big");
            BTN_configuration.ImageSelected = OptionsGraphiques.RecupImage("boutons", "configuration_appareil_over_big");

            BTN_majAppareil.Image = OptionsGraphiques.RecupImage("boutons", "mise_a_jour");
            BTN_majAppareil.ImageSelected = OptionsGraphiques.RecupImage("boutons", "mise_a_jour_over");

            BTN_suivant.Image = OptionsGraphiques.RecupImage("boutons", "suivant");
            BTN_suivant.ImageSelected = OptionsGraphiques.RecupImage("boutons", "suivant_over");

            BTN_precedent.Image = OptionsGraphiques.RecupImage("boutons", "precedent");
            BTN_precedent.ImageSelected = OptionsGraphiques.RecupImage("boutons", "precedent_over");

            BTN_retour.Image = OptionsGraphiques.RecupImage("boutons", "retour");
            BTN_retour.ImageSelected = OptionsGraphiques.RecupImage("boutons", "retour_over");

            BTN_effacerMemoire.Image = OptionsGraphiques.RecupImage("boutons", "effacer_memoire");
            BTN_effacerMemoire.ImageSelected = OptionsGraphiques.RecupImage("boutons", "effacer_memoire_over");

            BTN_dateHeure.Image = OptionsGraphiques.RecupImage("boutons", "synchro_horloge");
            BTN_dateHeure.ImageSelected = OptionsGraphiques.RecupImage("boutons", "synchro_horloge_over");

            // The summer/winter time button uses the generic "infos" pictures rather than images
            // of its own.
            BTN_HeuresEteHiver.Image = OptionsGraphiques.RecupImage("boutons", "infos");
            BTN_HeuresEteHiver.ImageSelected = OptionsGraphiques.RecupImage("boutons", "infos_over");

            // All ten help icons show the same "aide" image; only the picture box differs.
            PB_aideLeds.Image = OptionsGraphiques.RecupImage("autres", "aide");
            PB_aideAffichage.Image = OptionsGraphiques.RecupImage("autres", "aide");
            PB_aideArretBouton.Image = OptionsGraphiques.RecupImage("autres", "aide");
            PB_aideCapaPile.Image = OptionsGraphiques.RecupImage("autres", "aide");
            PB_aideModeEnr.Image = OptionsGraphiques.RecupImage("autres", "aide");
            PB_aideTypeArret.Image = OptionsGraphiques.RecupImage("autres", "aide");
            PB_aideTypeDepart.Image = OptionsGraphiques.RecupImage("autres", "aide");
            PB_aidePDF.Image = OptionsGraphiques.RecupImage("autres", "aide");
            PB_aideAfficherVoie.Image = OptionsGraphiques.RecupImage("autres", "aide");
            PB_aideEnregistrerVoie.Image = OptionsGraphiques.RecupImage("autres", "aide");

            // Both warning picture boxes use the same "certif_attention" image.
            PB_warningBluetooth.Image = OptionsGraphiques.RecupImage("autres", "certif_attention");

            PB_warning.Image = OptionsGraphiques.RecupImage("autres", "certif_attention");

            GL_Titre.ForeColor = OptionsGraphiques.RecupCouleur("CouleurFonce");

            // The conversion display takes the light theme colour for inactive segments and the
            // dark one for active segments, so lit segments stand out against unlit ones.
            DB_conversion.InactiveSegmentColor = OptionsGraphiques.RecupCouleur("CouleurClair");
            DB_conversion.ActiveSegmentColor = OptionsGraphiques.RecupCouleur("CouleurFonce");


            // Clearing first is what makes the method safe to call again. Without it a second call
            // would leave 16 columns in KTC_voies, and indexes 0 to 7 below would resize the old
            // set, not the new one.
            KTC_voies.Columns.Clear();
            KTC_voiesRecap.Columns.Clear();
            KTC_recapVoieEtat.Columns.Clear();
            // Alternating rows get black text, and their background is set to the light theme
            // colour a few lines below. Horizontal grid lines are turned off for all three tables.
            KTC_voies.RowsStyle.AlternatingForeColor = Color.Black;
            KTC_voies.RowsStyle.UseAlternatingBackAndForeColor = true;
            KTC_voies.RowsStyle.ShowHorizontalLine = false;
            KTC_voiesRecap.RowsStyle.AlternatingForeColor = Color.Black;
            KTC_voiesRecap.RowsStyle.UseAlternatingBackAndForeColor = true;
            KTC_voiesRecap.RowsStyle.ShowHorizontalLine = false;
            KTC_recapVoieEtat.RowsStyle.AlternatingForeColor = Color.Black;
            KTC_recapVoieEtat.RowsStyle.UseAlternatingBackAndForeColor = true;
            KTC_recapVoieEtat.RowsStyle.ShowHorizontalLine = false;

            KTC_voies.RowsStyle.AlternatingBackColor = OptionsGraphiques.RecupCouleur("CouleurClair");
            KTC_voiesRecap.RowsStyle.AlternatingBackColor = OptionsGraphiques.RecupCouleur("CouleurClair");
            KTC_recapVoieEtat.RowsStyle.AlternatingBackColor = OptionsGraphiques.RecupCouleur("CouleurClair");
            // All three tables share a 35-pixel header and a 155-pixel total height, which leaves
            // about 120 pixels for rows under the header.
            KTC_recapVoieEtat.ColumnsHeaderHeight = 35;
            KTC_voies.ColumnsHeaderHeight = 35;
            KTC_voiesRecap.ColumnsHeaderHeight = 35;

            
            KTC_recapVoieEtat.Height = 155;
            KTC_voies.Height = 155;
            KTC_voiesRecap.Height = 155;

            // The trailing index comments give the position each column gets from the order of Add
            // calls; the width assignments below rely on these positions.
            KTC_voies.Columns.Add("VOIE");         //0
            KTC_voies.Columns.Add("NOM");          //1
            KTC_voies.Columns.Add("SONDE");        //2
            KTC_voies.Columns.Add("UNITE");        //3
            KTC_voies.Columns.Add("CONV.");        //4
            KTC_voies.Columns.Add("GAMME");        //5
            KTC_voies.Columns.Add("SEUIL BAS");    //6
            KTC_voies.Columns.Add("SEUIL HAUT");   //7


            // The recap table repeats the same eight columns as KTC_voies, in the same order.
            KTC_voiesRecap.Columns.Add("VOIE");         //0
            KTC_voiesRecap.Columns.Add("NOM");          //1
            KTC_voiesRecap.Columns.Add("SONDE");        //2
            KTC_voiesRecap.Columns.Add("UNITE");        //3
            KTC_voiesRecap.Columns.Add("CONV.");        //4
            KTC_voiesRecap.Columns.Add("GAMME");        //5
            KTC_voiesRecap.Columns.Add("SEUIL BAS");    //6
            KTC_voiesRecap.Columns.Add("SEUIL HAUT");   //7

            // This table has a ninth column, MESURE, at index 8, and so has one more width to set.
            KTC_recapVoieEtat.Columns.Add("VOIE");         //0
            KTC_recapVoieEtat.Columns.Add("NOM");          //1
            KTC_recapVoieEtat.Columns.Add("SONDE");        //2
            KTC_recapVoieEtat.Columns.Add("UNITE");        //3
            KTC_recapVoieEtat.Columns.Add("CONV.");        //4
            KTC_recapVoieEtat.Columns.Add("GAMME");        //5
            KTC_recapVoieEtat.Columns.Add("SEUIL BAS");    //6
            KTC_recapVoieEtat.Columns.Add("SEUIL HAUT");   //7
            KTC_recapVoieEtat.Columns.Add("MESURE");       //8

            // These widths add up to 790 pixels: 70+115+230+80+80+60+80+75. They are identical for
            // KTC_voiesRecap.
            KTC_voies.Columns[0].Style.Width = (70);
            KTC_voies.Columns[1].Style.Width = (115);
            KTC_voies.Columns[2].Style.Width = (230);
            KTC_voies.Columns[3].Style.Width = (80);
            KTC_voies.Columns[4].Style.Width = (80);
            KTC_voies.Columns[5].Style.Width = (60);
            KTC_voies.Columns[6].Style.Width = (80);
            KTC_voies.Columns[7].Style.Width = (75);

            KTC_voiesRecap.Columns[0].Style.Width = (70);
            KTC_voiesRecap.Columns[1].Style.Width = (115);
            KTC_voiesRecap.Columns[2].Style.Width = (230);
            KTC_voiesRecap.Columns[3].Style.Width = (80);
            KTC_voiesRecap.Columns[4].Style.Width = (80);
            KTC_voiesRecap.Columns[5].Style.Width = (60);
            KTC_voiesRecap.Columns[6].Style.Width = (80);
            KTC_voiesRecap.Columns[7].Style.Width = (75);

            KTC_recapVoieEtat.Columns[0].Style.Width = (70);
            KTC_recapVoieEtat.Columns[1].Style.Width = (115);
            KTC_recapVoieEtat.Columns[2].Style.Width = (230);
            KTC_recapVoieEtat.Columns[3].Style.Width = (80);
            KTC_recapVoieEtat.Columns[4].Style.Width = (80);
            KTC_recapVoieEtat.Columns[5].Style.Width = (60);
            KTC_recapVoieEtat.Columns[6].Style.Width = (80);
            // Here SEUIL HAUT gets 80 instead of 75, and MESURE takes the 75. The total is 870
            // pixels: 790 plus 5 extra for SEUIL HAUT plus 75 for MESURE.
            KTC_recapVoieEtat.Columns[7].Style.Width = (80);
            KTC_recapVoieEtat.Columns[8].Style.Width = (75);

            // Every column, including MESURE in the third table, gets a centred header on a white
            // background. Any column added after these loops would miss this style.
            foreach (Column wColumn in KTC_voies.Columns)
            {
                wColumn.Style.HeaderAlignment = ContentAlignment.MiddleCenter;
                wColumn.Style.HeaderBackColor = Color.White;
            }

            foreach (Column wColumn in KTC_voiesRecap.Columns)
            {
                wColumn.Style.HeaderAlignment = ContentAlignment.MiddleCenter;
                wColumn.Style.HeaderBackColor = Color.White;
            }

            foreach (Column wColumn in KTC_recapVoieEtat.Columns)
            {
                wColumn.Style.HeaderAlignment = ContentAlignment.MiddleCenter;
                wColumn.Style.HeaderBackColor = Color.White;
            }

        }
    }
}
