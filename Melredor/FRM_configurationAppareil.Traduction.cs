/*
 * Sets every visible text of the device configuration window from translation keys, limits the
 * channel-name and conversion controls according to the licence type, and prepares initial values
 * before reading the connected device. AppliquerTraduction only writes captions, tooltips, grid
 * headers and the date-format list. AppliquerLicence only toggles Visible and Enabled on three
 * controls. InitialiserDonnees fills the date pickers and the unit list, then chooses a window
 * state from the shared `_appareilConnecte` field. That field also drives a tooltip in
 * AppliquerTraduction, so it should be set before either method runs for the device-specific
 * branches to apply.
 */
#region Using Directives
using Campagnes;
using Global;
using ElvaLia;
using Produits;
using static Protocoles.Norneren.Module;
using System;
using System.Windows.Forms;

#endregion

namespace Melredor
{
    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        /// <summary>
        /// Méthode qui permet d'appliquer les traductions propres à cette fenêtre.
        /// </summary>
        public void AppliquerTraduction()
        {
            // The window title is the application name as held in the general options, not a
            // translated key.
            Text = OptionsGenerales.NomApplication;
            // The navigation buttons show their translation upper-cased. ToUpper uses the current
            // culture, so letter casing follows the active UI culture.
            BTN_etat.Text = OptionsRegionales.RecupTraduction("Trad_etat").ToUpper();
            BTN_configuration.Text = OptionsRegionales.RecupTraduction("Trad_configuration").ToUpper();
            BTN_effacerMemoire.Text = OptionsRegionales.RecupTraduction("Trad_EffacerMemoire").ToUpper();
            BTN_dateHeure.Text = OptionsRegionales.RecupTraduction("Trad_DateHeure").ToUpper();
            BTN_enregistrement.Text = OptionsRegionales.RecupTraduction("Trad_enregistrement").ToUpper();
            BTN_voies.Text = OptionsRegionales.RecupTraduction("Trad_voies").ToUpper();
            BTN_recapitulatif.Text = OptionsRegionales.RecupTraduction("Trad_recap").ToUpper();

            // Uses the same key as the GL_miseAjour group title further down, but upper-cased here
            // and left as translated there.
            BTN_majAppareil.Text = OptionsRegionales.RecupTraduction("Trad_Maj").ToUpper();

            // TRADUCTION ETAT APPAREIL

            PNL_configAppareil.Title = OptionsRegionales.RecupTraduction("Trad_configApp");
            // The panel title, this title label and BTN_nouvelleConfig all read the same key, so
            // they always show the same words.
            GL_Titre.Text = OptionsRegionales.RecupTraduction("Trad_configApp");

            // Device identity captions get no " : " suffix, unlike the summary labels below.
            LBL_NomAppareilTitre.Text = OptionsRegionales.RecupTraduction("Trad_Nom");
            LBL_numSerieTitre.Text = OptionsRegionales.RecupTraduction("Trad_NumSerie");
            LBL_versionFirmTitre.Text = OptionsRegionales.RecupTraduction("Trad_Version");
            LBL_pileTitre.Text = OptionsRegionales.RecupTraduction("Trad_pile");

            // Wizard and action buttons keep the casing of the translation, unlike the upper-cased
            // navigation buttons.
            BTN_suivant.Text = OptionsRegionales.RecupTraduction("Trad_Suivant");
            BTN_precedent.Text = OptionsRegionales.RecupTraduction("Trad_Precedent");
            BTN_Decharger.Text = OptionsRegionales.RecupTraduction("Trad_Decharger");
            BTN_chargerConfig.Text = OptionsRegionales.RecupTraduction("Trad_chargerConfig");
            BTN_retour.Text = OptionsRegionales.RecupTraduction("Trad_menuPrin");
            BTN_enregistrerConfig.Text = OptionsRegionales.RecupTraduction("Trad_enregistrerConfig");

            GL_resumeCampagneEtat.Text = OptionsRegionales.RecupTraduction("Trad_ResCamp");

            // Each field label on the state page gets " : " appended after the translated word.
            // For example, a translation "Nom" is displayed as "Nom : ".
            LBL_nomCampagneEtat.Text = OptionsRegionales.RecupTraduction("Trad_NomCamp") + " : ";
            LBL_commentaireEtat.Text = OptionsRegionales.RecupTraduction("Trad_Comment") + " : ";
            LBL_modeEnregistrementEtat.Text = OptionsRegionales.RecupTraduction("Trad_modeEnr") + " : ";
            LBL_etatCampagne.Text = OptionsRegionales.RecupTraduction("Trad_etat") + " : ";
            // The record-count label uses the key "Trad_conditionArret3". The same key is used for
            // the matching labels on the campaign and recap pages, so changing it affects all
            // three.
            LBL_nombreEnrEtat.Text = OptionsRegionales.RecupTraduction("Trad_conditionArret3") + " : ";
            LBL_typeDepartEtat.Text = OptionsRegionales.RecupTraduction("Trad_typeDepart") + " : ";
            LBL_typeArretEtat.Text = OptionsRegionales.RecupTraduction("Trad_typeArret") + " : ";
            LBL_dateDépart.Text = OptionsRegionales.RecupTraduction("Trad_DateDepart") + " : ";
            LBL_dateFin.Text = OptionsRegionales.RecupTraduction("Trad_DateFin") + " : ";
            LBL_arretBoutonEtat.Text = OptionsRegionales.RecupTraduction("Trad_ArretBouton") + " : ";
            LBL_intervalleEnregistrementEtat.Text = OptionsRegionales.RecupTraduction("Trad_IntervalleEnre") + " : ";
            LBL_intervalleMesureEtat.Text = OptionsRegionales.RecupTraduction("Trad_intervMesure") + " : ";
            // LBL_dureeEnregistrement is assigned again in the recap section with the same key, so
            // that second assignment leaves the text unchanged.
            LBL_dureeEnregistrement.Text = OptionsRegionales.RecupTraduction("Trad_dureEnre") + " : ";
            GL_recapVoieEtat.Text = OptionsRegionales.RecupTraduction("Trad_recapVoie");

            // TRADUCTION ETAT NAVETTE

            LBL_campagnesNavette.Text = OptionsRegionales.RecupTraduction("Trad_camps");

            LBL_nombreCampagne.Text = OptionsRegionales.RecupTraduction("Trad_NbCamp") + " : ";
            LBL_espaceUtilise.Text = OptionsRegionales.RecupTraduction("Trad_espaceUtilise") + " : ";

            GL_memoireNavette.Text = OptionsRegionales.RecupTraduction("Trad_memoire");

            // Only the used-memory caption carries a suffix; the three legend labels below have
            // none.
            LBL_memoireUtilise.Text = OptionsRegionales.RecupTraduction("Trad_memoireUtilise") + " : ";
            LBL_espaceLibre.Text = OptionsRegionales.RecupTraduction("Trad_espaceLibre");
            // LBL_espaceUtil reads the same key as LBL_espaceUtilise above but without the " : "
            // suffix.
            LBL_espaceUtil.Text = OptionsRegionales.RecupTraduction("Trad_espaceUtilise");
            LBL_espaceASupprimer.Text = OptionsRegionales.RecupTraduction("Trad_espaceASuppr");

            GL_campagnes.Text = OptionsRegionales.RecupTraduction("Trad_camps");

            // Only the first two columns are titled. The list view needs at least two columns, or
            // the Columns indexer throws ArgumentOutOfRangeException.
            LV_effacerCampagnes.Columns[0].Text = OptionsRegionales.RecupTraduction("Trad_Nom");
            LV_effacerCampagnes.Columns[1].Text = OptionsRegionales.RecupTraduction("Trad_taille");

            // TRADUCTION INFORMATION APPAREIL

            GL_dateHeure.Text = OptionsRegionales.RecupTraduction("Trad_DateHeure");
            // Captions for the two date and time source choices: synchronise with the PC or a
            // custom value.
            RB_synchroPC.Text = OptionsRegionales.RecupTraduction("Trad_SyncPC");
            RB_DateHeurePersonnaliser.Text = OptionsRegionales.RecupTraduction("Trad_perso");

            LBL_affichageTitre.Text = OptionsRegionales.RecupTraduction("Trad_Affichage");
            // The display section and the Bluetooth section below reuse the keys "Trad_Active" and
            // "Trad_prot". A change to either key therefore changes both sections.
            LBL_active.Text = OptionsRegionales.RecupTraduction("Trad_Active") + " : ";
            LBL_protege.Text = OptionsRegionales.RecupTraduction("Trad_prot") + " : ";

            LBL_titreBluetooth.Text = OptionsRegionales.RecupTraduction("Trad_bluetooth");
            LBL_activerBluetooth.Text = OptionsRegionales.RecupTraduction("Trad_Active") + " : ";
            LBL_bluetoothProteger.Text = OptionsRegionales.RecupTraduction("Trad_prot") + " : ";
            LBL_codeBlue.Text = OptionsRegionales.RecupTraduction("Trad_code") + " : ";

            // LED section: alarm and operating indicators.
            LBL_LedsTitre.Text = OptionsRegionales.RecupTraduction("Trad_leds");
            LBL_alarme.Text = OptionsRegionales.RecupTraduction("Trad_alarme") + " : ";
            LBL_on.Text = OptionsRegionales.RecupTraduction("Trad_fonctionnement") + " : ";

            // TRADUCTION INFORMATION CAMPAGNE

            GL_campagne.Text = OptionsRegionales.RecupTraduction("Trad_Campagne");

            // Campaign configuration page. These two labels reuse the keys of the state-page
            // campaign name and comment labels.
            LBL_nomCampagne.Text = OptionsRegionales.RecupTraduction("Trad_NomCamp") + " : ";
            LBL_commentaire.Text = OptionsRegionales.RecupTraduction("Trad_Comment") + " : ";

            GL_intervalles.Text = OptionsRegionales.RecupTraduction("Trad_intervalles");

            LBL_intervallesEnregistrement.Text = OptionsRegionales.RecupTraduction("Trad_IntervalleEnre") + " : ";
            LBL_intervalleMesure.Text = OptionsRegionales.RecupTraduction("Trad_intervMesure") + " : ";

            GL_configuration.Text = OptionsRegionales.RecupTraduction("Trad_configuration");

            // Each configuration field label on this page mirrors a label on the state and recap
            // pages, built with the same key and suffix.
            LBL_modeEnregistrement.Text = OptionsRegionales.RecupTraduction("Trad_modeEnr") + " : ";
            LBL_typeDepart.Text = OptionsRegionales.RecupTraduction("Trad_typeDepart") + " : ";
            LBL_typeArret.Text = OptionsRegionales.RecupTraduction("Trad_typeArret") + " : ";
            LBL_arretBouton.Text = OptionsRegionales.RecupTraduction("Trad_ArretBouton") + " : ";
            LBL_nbEnregistrement.Text = OptionsRegionales.RecupTraduction("Trad_conditionArret3") + " : ";
            // This label uses "Trad_actHeureEteHiver", while the recap page uses a different key,
            // "Trad_heureEteHiver".
            LBL_heureEteHiver.Text = OptionsRegionales.RecupTraduction("Trad_actHeureEteHiver") + " : ";
            LBL_formatDateHeure.Text = OptionsRegionales.RecupTraduction("Trad_formatDateHeure") + " : ";

            GL_duree.Text = OptionsRegionales.RecupTraduction("Trad_dureEnre");
            LBL_dureeCampagne.Text = OptionsRegionales.RecupTraduction("Trad_dureEnre") + " : ";

            LBL_capacitePile.Text = OptionsRegionales.RecupTraduction("Trad_capaPile") + " : ";

            // Unit captions beside the duration fields read lower-case keys and carry no suffix,
            // so they read as units after the number.
            LBL_jour.Text = OptionsRegionales.RecupTraduction("Trad_BelneVia_Jours_Minuscule");
            LBL_heure.Text = OptionsRegionales.RecupTraduction("Trad_BelneVia_Heures_Minuscule");
            LBL_minute.Text = OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
            LBL_seconde.Text = OptionsRegionales.RecupTraduction("Trad_BelneVia_Secondes_Minuscule");

            // TRADUCTION INFORMATION VOIE

            GL_recapSelectVoie.Text = OptionsRegionales.RecupTraduction("Trad_recapVoie");

            // Instruction text above the channel summary grid, asking the user to pick a channel
            // to configure.
            LBL_selectVoiePourConfig.Text = OptionsRegionales.RecupTraduction("Trad_selectVoieConfig");

            GL_voie.Text = OptionsRegionales.RecupTraduction("Trad_Voie");

            // Per-channel field labels. The unit label shares "Trad_Unite" with the conversion
            // unit label below.
            LBL_enregistrerVoie.Text = OptionsRegionales.RecupTraduction("Trad_Enregistrer") + " : ";
            LBL_afficher.Text = OptionsRegionales.RecupTraduction("Trad_afficher") + " : ";
            LBL_nomVoie.Text = OptionsRegionales.RecupTraduction("Trad_NomVoie") + " : ";
            LBL_TypeSonde.Text = OptionsRegionales.RecupTraduction("Trad_sonde") + " : ";
            LBL_unite.Text = OptionsRegionales.RecupTraduction("Trad_Unite") + " : ";

            GL_seuilsAlarme.Text = OptionsRegionales.RecupTraduction("Trad_seuilsAlarme");
            LBL_activerSeuil.Text = OptionsRegionales.RecupTraduction("Trad_activerSeuils") + " : ";
            LBL_seuilhaut.Text = OptionsRegionales.RecupTraduction("Trad_seuilHaut") + " : ";
            LBL_seuilBas.Text = OptionsRegionales.RecupTraduction("Trad_seuilBas") + " : ";
            // The delay label has no " : " suffix, unlike the threshold labels just above it.
            LBL_tempo.Text = OptionsRegionales.RecupTraduction("Trad_temporisation");

            GL_conversion.Text = OptionsRegionales.RecupTraduction("Trad_conversion");

            // Conversion field labels. Minimum and maximum are set in reverse order relative to
            // their keys, but each label still gets its own key.
            LBL_convertir.Text = OptionsRegionales.RecupTraduction("Trad_convertir") + " : ";
            LBL_uniteConv.Text = OptionsRegionales.RecupTraduction("Trad_Unite") + " : ";
            LBL_maximum.Text = OptionsRegionales.RecupTraduction("Trad_Maximum") + " : ";
            LBL_min.Text = OptionsRegionales.RecupTraduction("Trad_Minimum") + " : ";
            LBL_precision.Text = OptionsRegionales.RecupTraduction("Trad_precision") + " : ";

            // TRADUCTION INFORMATION RECAPITULATIF

            GL_resumeCampagne.Text = OptionsRegionales.RecupTraduction("Trad_ResCamp");
            // Recap page labels reuse the same keys as the state and campaign pages, giving
            // identical wording across the three pages.
            LBL_nomCampagneRecap.Text = OptionsRegionales.RecupTraduction("Trad_NomCamp") + " : ";
            LBL_commentaireRecap.Text = OptionsRegionales.RecupTraduction("Trad_Comment") + " : ";
            LBL_modeEnregistrementRecap.Text = OptionsRegionales.RecupTraduction("Trad_modeEnr") + " : ";
            LBL_typeDepartRecap.Text = OptionsRegionales.RecupTraduction("Trad_typeDepart") + " : ";
            LBL_typeArretRecap.Text = OptionsRegionales.RecupTraduction("Trad_typeArret") + " : ";
            LBL_nbEnregistrementRecap.Text = OptionsRegionales.RecupTraduction("Trad_conditionArret3") + " : ";
            LBL_arretBoutonRecap.Text = OptionsRegionales.RecupTraduction("Trad_ArretBouton") + " : ";
            LBL_intervEnregistrementRecap.Text = OptionsRegionales.RecupTraduction("Trad_IntervalleEnre") + " : ";
            LBL_intervMesureRecap.Text = OptionsRegionales.RecupTraduction("Trad_intervMesure") + " : ";
            LBL_dureeEnregistrement.Text = OptionsRegionales.RecupTraduction("Trad_dureEnre") + " : ";
            LBL_heureEteHiverRecap.Text = OptionsRegionales.RecupTraduction("Trad_heureEteHiver") + " : ";
            GL_recapVoie.Text = OptionsRegionales.RecupTraduction("Trad_recapVoie");
            // LBL_dureEnregistrement is a different control from LBL_dureeEnregistrement set just
            // above, even though both read the same key.
            LBL_dureEnregistrement.Text = OptionsRegionales.RecupTraduction("Trad_dureEnre") + " : ";

            // The new-configuration button reuses the window title key "Trad_configApp".
            BTN_nouvelleConfig.Text = OptionsRegionales.RecupTraduction("Trad_configApp");

            // TRADUCTION MISE A JOUR LOGICIEL/FIRMWARE

            GL_methodeMiseAJour.Text = OptionsRegionales.RecupTraduction("Trad_methodeMaj");

            // Update method choices: automatic or manual from a file chosen with BTN_parcourir.
            RB_automatique.Text = OptionsRegionales.RecupTraduction("Trad_MajAuto");
            RB_manuel.Text = OptionsRegionales.RecupTraduction("Trad_manuelle");

            CHB_UtiliserServeurProxy.Text = OptionsRegionales.RecupTraduction("Trad_UtilServProxy");

            LBL_cheminFichier.Text = OptionsRegionales.RecupTraduction("Trad_ChoixFichier");

            // Proxy choice between the default and a custom proxy, enabled through
            // CHB_UtiliserServeurProxy.
            RB_proxyParDefaut.Text = OptionsRegionales.RecupTraduction("Trad_proxyDefaut");
            RB_proxyPersonnaliser.Text = OptionsRegionales.RecupTraduction("Trad_proxyPerso");

            BTN_parcourir.Text = OptionsRegionales.RecupTraduction("Trad_Parcourir");

            // Proxy address, user name and password captions carry no " : " suffix.
            LBL_adresseProxy.Text = OptionsRegionales.RecupTraduction("Trad_AdresseProxy");
            LBL_nomUtilisateurProxy.Text = OptionsRegionales.RecupTraduction("Trad_NomUtilisateurProxy");
            LBL_MotPasseProxy.Text = OptionsRegionales.RecupTraduction("Trad_Mdp");

            GL_miseAjour.Text = OptionsRegionales.RecupTraduction("Trad_Maj");

            BTN_lancerMiseJour.Text = OptionsRegionales.RecupTraduction("Trad_lancerMaj");

            // Two translations are joined into one sentence: the mobile app name, " : ", then the
            // warning text.
            LBL_avertissementBluetooth.Text = OptionsRegionales.RecupTraduction("Trad_appMobile") + " : " + OptionsRegionales.RecupTraduction("Trad_avertAppMobile");

            // PDF generation label; its detailed explanation is the tooltip on PB_aidePDF below.
            LBL_genPdf.Text = OptionsRegionales.RecupTraduction("Trad_autoGenPdf") + " : ";

            // TRADUCTION DES MESSAGES D'AIDE / TOOLTIP 

            TT_aide.SetToolTip(PB_aidePDF, OptionsRegionales.RecupTraduction("Trad_autoGenPdfInfo"));
            // Help tooltips are attached to the help picture boxes, one translated text each.
            TT_aide.SetToolTip(PB_aideEnregistrerVoie, OptionsRegionales.RecupTraduction("ToolTip_HelpVoie1"));
            TT_aide.SetToolTip(PB_aideAfficherVoie, OptionsRegionales.RecupTraduction("ToolTip_HelpVoie2"));
            // Multi-line tooltips are built by joining several keys with Environment.NewLine,
            // giving one line per key.
            TT_aide.SetToolTip(PB_aideArretBouton, OptionsRegionales.RecupTraduction("ToolTip_HelpArretBouton1") +
                Environment.NewLine +
                OptionsRegionales.RecupTraduction("ToolTip_HelpArretBouton2"));
            // Only a Kistock_2015_C220_C320 device gets the third display help line. Any other
            // device, and a null `_appareilConnecte` (since `is` is false on null), gets the
            // two-line version.
            if (_appareilConnecte is Kistock_2015_C220_C320)
            {
                TT_aide.SetToolTip(PB_aideAffichage, OptionsRegionales.RecupTraduction("ToolTip_HelpAffichage1") +
                    Environment.NewLine +
                    OptionsRegionales.RecupTraduction("ToolTip_HelpAffichage2") +
                    Environment.NewLine +
                    OptionsRegionales.RecupTraduction("ToolTip_HelpAffichage3"));
            }
            else
            {
                TT_aide.SetToolTip(PB_aideAffichage, OptionsRegionales.RecupTraduction("ToolTip_HelpAffichage1") +
                    Environment.NewLine +
                    OptionsRegionales.RecupTraduction("ToolTip_HelpAffichage2"));
            }
            // LED and battery capacity help each come from a single key.
            TT_aide.SetToolTip(PB_aideLeds, OptionsRegionales.RecupTraduction("ToolTip_HelpLEDS"));
            TT_aide.SetToolTip(PB_aideCapaPile, OptionsRegionales.RecupTraduction("ToolTip_HelpCapacitePile"));

            // TRADUCTION DES TITRES DES COLONNES DES KIGRID

            KTC_voies.Columns[0].HeaderText = OptionsRegionales.RecupTraduction("Trad_Voie").ToUpper();
            // The three channel grids share the same headers for columns 0 to 7, each upper-cased.
            // Every grid must have at least eight columns, or the indexer throws.
            KTC_recapVoieEtat.Columns[0].HeaderText = OptionsRegionales.RecupTraduction("Trad_Voie").ToUpper();
            KTC_voiesRecap.Columns[0].HeaderText = OptionsRegionales.RecupTraduction("Trad_Voie").ToUpper();

            KTC_voies.Columns[1].HeaderText = OptionsRegionales.RecupTraduction("Trad_Nom").ToUpper();
            KTC_recapVoieEtat.Columns[1].HeaderText = OptionsRegionales.RecupTraduction("Trad_Nom").ToUpper();
            KTC_voiesRecap.Columns[1].HeaderText = OptionsRegionales.RecupTraduction("Trad_Nom").ToUpper();

            KTC_voies.Columns[2].HeaderText = OptionsRegionales.RecupTraduction("Trad_sonde").ToUpper();
            KTC_recapVoieEtat.Columns[2].HeaderText = OptionsRegionales.RecupTraduction("Trad_sonde").ToUpper();
            KTC_voiesRecap.Columns[2].HeaderText = OptionsRegionales.RecupTraduction("Trad_sonde").ToUpper();

            KTC_voies.Columns[3].HeaderText = OptionsRegionales.RecupTraduction("Trad_Unite").ToUpper();
            KTC_recapVoieEtat.Columns[3].HeaderText = OptionsRegionales.RecupTraduction("Trad_Unite").ToUpper();
            KTC_voiesRecap.Columns[3].HeaderText = OptionsRegionales.RecupTraduction("Trad_Unite").ToUpper();

            // The conversion header is cut to its first four letters. Substring throws
            // ArgumentOutOfRangeException when the translation is shorter than four characters,
            // and the catch then falls back to the full text.
            try
            {
                // For example, "Conversion" upper-cased becomes "CONVERSION" and is cut to "CONV".
                // A three-letter translation such as "ABC" throws here and ends up whole through
                // the catch block.
                KTC_voies.Columns[4].HeaderText = OptionsRegionales.RecupTraduction("Trad_conversion").ToUpper().Substring(0, 4);
                KTC_recapVoieEtat.Columns[4].HeaderText = OptionsRegionales.RecupTraduction("Trad_conversion").ToUpper().Substring(0, 4);
                KTC_voiesRecap.Columns[4].HeaderText = OptionsRegionales.RecupTraduction("Trad_conversion").ToUpper().Substring(0, 4);
            }
            catch (Exception)
            {
                // Fallback path: full upper-cased text for all three grids. Assignments made
                // before the failing line are simply overwritten.
                KTC_voies.Columns[4].HeaderText = OptionsRegionales.RecupTraduction("Trad_conversion").ToUpper();
                KTC_recapVoieEtat.Columns[4].HeaderText = OptionsRegionales.RecupTraduction("Trad_conversion").ToUpper();
                KTC_voiesRecap.Columns[4].HeaderText = OptionsRegionales.RecupTraduction("Trad_conversion").ToUpper();
            }

            // Column 5 shows the range, columns 6 and 7 the low and high thresholds.
            KTC_voies.Columns[5].HeaderText = OptionsRegionales.RecupTraduction("Trad_BelneVia_Plage").ToUpper();
            KTC_recapVoieEtat.Columns[5].HeaderText = OptionsRegionales.RecupTraduction("Trad_BelneVia_Plage").ToUpper();
            KTC_voiesRecap.Columns[5].HeaderText = OptionsRegionales.RecupTraduction("Trad_BelneVia_Plage").ToUpper();

            KTC_voies.Columns[6].HeaderText = OptionsRegionales.RecupTraduction("Trad_seuilBas").ToUpper();
            KTC_recapVoieEtat.Columns[6].HeaderText = OptionsRegionales.RecupTraduction("Trad_seuilBas").ToUpper();
            KTC_voiesRecap.Columns[6].HeaderText = OptionsRegionales.RecupTraduction("Trad_seuilBas").ToUpper();

            KTC_voies.Columns[7].HeaderText = OptionsRegionales.RecupTraduction("Trad_seuilHaut").ToUpper();
            KTC_recapVoieEtat.Columns[7].HeaderText = OptionsRegionales.RecupTraduction("Trad_seuilHaut").ToUpper();
            KTC_voiesRecap.Columns[7].HeaderText = OptionsRegionales.RecupTraduction("Trad_seuilHaut").ToUpper();

            // Only the state-page channel grid has a ninth column (index 8), which shows the
            // measurement.
            KTC_recapVoieEtat.Columns[8].HeaderText = OptionsRegionales.RecupTraduction("Trad_mesure").ToUpper();

            // The list is cleared first, so repeated calls replace the three formats instead of
            // adding duplicates.
            CMB_formatDate.Items.Clear();
            // The "Langue" parameter is lower-cased and trimmed, so " FR " also selects French
            // letters; any other language gets the English letters. Item order is the same in both
            // branches: index 0 is day-month-year, 1 month-day-year and 2 year-month-day, so a
            // saved index keeps its meaning across languages.
            if (Parametres.LireParametre<string>("Langue").ToLower().Trim() == "fr")
            {
                CMB_formatDate.Items.Add("jj-mm-aaaa");
                CMB_formatDate.Items.Add("mm-jj-aaaa");
                CMB_formatDate.Items.Add("aaaa-mm-jj");
            }
            else
            {
                CMB_formatDate.Items.Add("dd-mm-yyyy");
                CMB_formatDate.Items.Add("mm-dd-yyyy");
                CMB_formatDate.Items.Add("yyyy-mm-dd");
            }
        }

        /// <summary>
        /// Méthode qui permet d'appliquer les limitations liées à la licence de Melredor.
        /// </summary>
        public void AppliquerLicence()
        {
            // The licence type from the general options decides visibility and editability of the
            // channel name field and the conversion panel.
            switch (OptionsGenerales.TypeLicence)
            {
                // Student: the controls are shown but cannot be edited.
                case Licence.TypesLicence.Student:
                    LBL_nomVoie.Visible = true;
                    TXB_nomVoie.Visible = true;
                    PNL_conversion.Visible = true;
                    LBL_nomVoie.Enabled = false;
                    TXB_nomVoie.Enabled = false;
                    PNL_conversion.Enabled = false;
                    break;
                // Client1 and ProSerial share one branch: the controls are shown and editable.
                case Licence.TypesLicence.Client1:
                case Licence.TypesLicence.ProSerial:
                    LBL_nomVoie.Visible = true;
                    TXB_nomVoie.Visible = true;
                    PNL_conversion.Visible = true;
                    LBL_nomVoie.Enabled = true;
                    TXB_nomVoie.Enabled = true;
                    PNL_conversion.Enabled = true;
                    break;
                // Client2: the controls are hidden and also disabled.
                case Licence.TypesLicence.Client2:
                    LBL_nomVoie.Visible = false;
                    TXB_nomVoie.Visible = false;
                    PNL_conversion.Visible = false;
                    LBL_nomVoie.Enabled = false;
                    TXB_nomVoie.Enabled = false;
                    PNL_conversion.Enabled = false;
                    break;
                // Any other licence type changes nothing, so the controls keep the state they had
                // from the designer or from a previous call.
                default:
                    break;
            }
        }

        /// <summary>
        /// Méthode qui permet d'initialiser certaines valeurs sur la fenêtre de configuration d'appareil.
        /// </summary>
        public void InitialiserDonnees()
        {
            // Both date pickers use a custom format made of the short date format, one space, then
            // the long time format, both taken from the regional options.
            this.DTP_arretDate.Format = DateTimePickerFormat.Custom;
            this.DTP_arretDate.CustomFormat = OptionsRegionales.FormatDateCourte + " " + OptionsRegionales.FormatHeureLongue;
            this.DTP_departDate.Format = DateTimePickerFormat.Custom;
            this.DTP_departDate.CustomFormat = OptionsRegionales.FormatDateCourte + " " + OptionsRegionales.FormatHeureLongue;

            // The unit list is cleared and refilled on each call, so calling this method again
            // does not duplicate entries. The item order defines the indices used by
            // SelectedIndex.
            CMB_uniteConv.Items.Clear();
            CMB_uniteConv.Items.Add(new Unite(Unites.Nuid));
            CMB_uniteConv.Items.Add(new Unite(Unites.Celsius));
            CMB_uniteConv.Items.Add(new Unite(Unites.Fahrenheit));
            CMB_uniteConv.Items.Add(new Unite(Unites.Kelvin));
            CMB_uniteConv.Items.Add(new Unite(Unites.Micro_Siemens_TDS1));
            CMB_uniteConv.Items.Add(new Unite(Unites.Micro_Siemens_TDS2));
            CMB_uniteConv.Items.Add(new Unite(Unites.Micro_Siemens_TDS3));
            CMB_uniteConv.Items.Add(new Unite(Unites.jWh));
            CMB_uniteConv.Items.Add(new Unite(Unites.kWh));
            CMB_uniteConv.Items.Add(new Unite(Unites.Lux));
            CMB_uniteConv.Items.Add(new Unite(Unites.m3_h));
            CMB_uniteConv.Items.Add(new Unite(Unites.l_h));
            CMB_uniteConv.Items.Add(new Unite(Unites.hPa));
            CMB_uniteConv.Items.Add(new Unite(Unites.MPa));
            CMB_uniteConv.Items.Add(new Unite(Unites.bar));
            CMB_uniteConv.Items.Add(new Unite(Unites.mBar));
            CMB_uniteConv.Items.Add(new Unite(Unites.mm_S));
            CMB_uniteConv.Items.Add(new Unite(Unites.mm_MIN));
            CMB_uniteConv.Items.Add(new Unite(Unites.mm_H));
            CMB_uniteConv.Items.Add(new Unite(Unites.mm_J));
            CMB_uniteConv.Items.Add(new Unite(Unites.cm_H2O));
            CMB_uniteConv.Items.Add(new Unite(Unites.ml_m));
            CMB_uniteConv.Items.Add(new Unite(Unites.ml_h));
            CMB_uniteConv.Items.Add(new Unite(Unites.m_h));
            CMB_uniteConv.Items.Add(new Unite(Unites.l_m));
            CMB_uniteConv.Items.Add(new Unite(Unites.Humidite));
            CMB_uniteConv.Items.Add(new Unite(Unites.m_s));
            CMB_uniteConv.Items.Add(new Unite(Unites.km_h));
            CMB_uniteConv.Items.Add(new Unite(Unites.ft_s));
            CMB_uniteConv.Items.Add(new Unite(Unites.mi_h));
            CMB_uniteConv.Items.Add(new Unite(Unites.ppm));
            CMB_uniteConv.Items.Add(new Unite(Unites.ug_m));
            CMB_uniteConv.Items.Add(new Unite(Unites.mg_m));
            CMB_uniteConv.Items.Add(new Unite(Unites.deci_Siemens));
            CMB_uniteConv.Items.Add(new Unite(Unites.Pourcentage));
            CMB_uniteConv.Items.Add(new Unite(Unites.Volt));
            // Index 0 is the Unites.Nuid entry added first, so it is the default conversion unit.
            CMB_uniteConv.SelectedIndex = 0;

            // Selects the first precision entry. CMB_precision must already contain items, since
            // setting index 0 on an empty combo throws ArgumentOutOfRangeException.
            this.CMB_precision.SelectedIndex = 0;
            // A shuttle is checked first and never goes through LireConfiguration. It refreshes
            // device and shuttle information, then shows the shuttle state.
            if (_appareilConnecte is Navette)
            {
                ActualiserInformationsAppareil();
                ActualiserInformationsNavette();
                ChangerEtatFenetre(EtatsFenetre.EtatNavette);
            }
            else if (_appareilConnecte == null)
            {
                // With no device, the method stops after the picker and combo setup. No
                // information is refreshed and the window state is not changed.
                return;
            }
            else
            {
                // For any other device, the configuration read result decides which messages
                // appear and whether the window moves to the device state.
                switch (_appareilConnecte.LireConfiguration())
                {
                    // No device answered: the loading window is hidden before the warning is
                    // shown. Nothing is refreshed and the window state stays as it was.
                    case Resultat.Pas_d_appareil_connecte:
                        OptionsGraphiques.MasquerFenetreChargement();
                        OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_AucunAppConnecter"));
                        break;
                    // Successful read: device and campaign information are refreshed, then the
                    // window shows the device state.
                    case Resultat.Aucune_erreur:
                        ActualiserInformationsAppareil();
                        ActualiserInformationsCampagne();
                        ChangerEtatFenetre(EtatsFenetre.EtatAppareil);
                        break;
                    // Any other result shows an invalid-configuration warning, then refreshes and
                    // switches state exactly as on success. The user still reaches the device page
                    // with whatever values were read.
                    default:
                        OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_configNonValide"));
                        ActualiserInformationsAppareil();
                        ActualiserInformationsCampagne();
                        ChangerEtatFenetre(EtatsFenetre.EtatAppareil);
                        break;
                }
            }
        }
    }
}
