/*
 * Applies the current language to the main window and then to every other open window that
 * implements FenetreMelredor. Fixed strings (application name and version) come from
 * OptionsGenerales, and every translated string is looked up by key through
 * OptionsRegionales.RecupTraduction. Those strings are written into the home panel _accueil, the
 * labels, the menu items, the toolbar tooltips, the first tree node and the chart string table
 * ElvaLia.Traductions. The other open windows are updated last, so any window that reads those
 * chart strings during its own update or repaint already sees the new language. Finally, pending
 * window messages are pumped.
 */
using System;
using System.Windows.Forms;

using Global;

namespace Melredor
{
    public partial class FRM_main : Form, FenetreMelredor
    {
        /// <summary>
        /// Re-reads every visible text of the main window from the current language, then does the
        /// same for every other open FenetreMelredor window. It is safe to call repeatedly because
        /// each text is overwritten, never appended to.
        /// </summary>
        public void AppliquerTraduction()
        {
            // The title is built from the name, a literal " - " and the version, not from a
            // translation key, so it reads the same in every language. For example, name "X" and
            // version "2.1" give "X - 2.1".
            this.Text = OptionsGenerales.NomApplication + " - " + OptionsGenerales.VersionApplication;
            // The home panel's title and subtitle take the same two values as the window title,
            // again untranslated.
            _accueil.Titre = OptionsGenerales.NomApplication;
            _accueil.SousTitre = OptionsGenerales.VersionApplication;
            _accueil.MessageAccueil = OptionsRegionales.RecupTraduction("Trad_SelectOptMenu");
            // Each of the four suffixes NO, SO, NE and SE gets a message here, an upper-cased
            // title below and a cleared subtitle after that. A new suffix needs all three set to
            // stay consistent.
            _accueil.MessageBoutonNO = OptionsRegionales.RecupTraduction("Trad_confApp");
            _accueil.MessageBoutonSO = OptionsRegionales.RecupTraduction("Trad_ouvrirUneCampagne");
            _accueil.MessageBoutonNE = OptionsRegionales.RecupTraduction("Trad_dechargUnAppareil");
            _accueil.MessageBoutonSE = OptionsRegionales.RecupTraduction("Trad_optionApp");
            // ToUpper() with no argument uses the current culture, so the result can differ
            // between cultures for the same key. These four keys must resolve to non-null strings,
            // because ToUpper would throw a NullReferenceException on null.
            _accueil.TitreNO = OptionsRegionales.RecupTraduction("Trad_configurer").ToUpper();
            _accueil.TitreSO = OptionsRegionales.RecupTraduction("Trad_Ouvrir").ToUpper();
            _accueil.TitreNE = OptionsRegionales.RecupTraduction("Trad_Decharger").ToUpper();
            _accueil.TitreSE = OptionsRegionales.RecupTraduction("Trad_Options").ToUpper();
            // The subtitles are reset to empty on every call, so any subtitle set elsewhere is
            // lost whenever the language is reapplied.
            _accueil.SousTitreNO = "";
            _accueil.SousTitreSO = "";
            _accueil.SousTitreNE = "";
            _accueil.SousTitreSE = "";
            // Both redraw calls come after every _accueil property above is assigned, so whatever
            // they draw reads the new values. Setting a property after them would leave old text
            // on screen until the next refresh.
            _accueil.RefreshFond();
            _accueil.RefreshMenu();

            // Trad_camps is used for this label, for GL_campagnes and for the first tree node
            // further down, so one translation entry renames all three.
            LBL_campagnes.Text = OptionsRegionales.RecupTraduction("Trad_camps");
            GL_fichierRecent.Text = OptionsRegionales.RecupTraduction("Trad_FichiersRecent");
            GL_campagnes.Text = OptionsRegionales.RecupTraduction("Trad_camps");


            // The menu texts are plain assignments with no layout step. Each one replaces the old
            // text, which is why calling this method again is harmless.
            this.fichierToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Fichier");
            this.ouvrirToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Ouvrir");
            this.fermerToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Fermer");
            this.enregistrerToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Enregistrer");
            this.enregistrerSousToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_EnregistrerSous");
            this.enregistrerPériodeToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_enregistrerPeriode");
            this.exporterToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Exporter");
            this.ajouterFichierToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_AjouterFichier");
            this.réinitialisationDuFichierToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_reinitFichier");
            // This menu item borrows the chart context-menu key
            // Trad_BelneVia_CtxMenu_ProprietesVoieDefinie, so editing that entry also renames this
            // item.
            this.propriétésToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesVoieDefinie");
            // This key follows a different naming pattern (Droit_ plus a number) from the Trad_
            // keys around it. It must exist in the same translation table for the item to get a
            // text.
            this.signerLeFichierToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Droit_1012");
            this.aperçuAvantImpressionToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_ApercuImpression");
            this.imprimerToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Imprimer");
            this.quitterToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Quitter");
            this.editionToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_edition");
            this.enregistreurToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Enregistreur");
            this.configurationToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_configuration");
            this.déchargementToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_dechargement");
            this.ajustageToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Ajustage");
            this.baseDeProduitsToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_BaseProduits");
            this.interfaceKT20ToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_interfaceKT20");
            this.outilsToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Outils");
            this.langueToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Langue");
            this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_GestionFicheClientsOperateurs");
            this.optionsToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Options");
            this.journalDesEvenementsToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_journalEvenements");
            this.fonctionsToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Fonction");
            this.aProposToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_APropos");
            this.aideToolStripMenuItem1.Text = OptionsRegionales.RecupTraduction("Trad_aide");

            // The three export sub-items each have their own key, separate from the parent item's
            // Trad_Exporter.
            this.exporterTableauEnCSVToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_TablVersTexte");
            this.exporterGraphiqueEnImageToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_GraphVersImage");
            this.exporterRapportEnPDFToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_RappVersPDF");

            // Several tooltips reuse the keys of the home-panel messages (Trad_ouvrirUneCampagne,
            // Trad_dechargUnAppareil, Trad_confApp, Trad_optionApp), so the toolbar and the home
            // tiles always show the same wording.
            this.BTN_ouvrir.ToolTipText = OptionsRegionales.RecupTraduction("Trad_ouvrirUneCampagne");
            this.BTN_enregistrer.ToolTipText = OptionsRegionales.RecupTraduction("Trad_EnregCampEnCours");
            this.BTN_exporter.ToolTipText = OptionsRegionales.RecupTraduction("Trad_ExportCampEnCours");
            this.BTN_apercu.ToolTipText = OptionsRegionales.RecupTraduction("Trad_ApercuImpression");
            this.BTN_imprimer.ToolTipText = OptionsRegionales.RecupTraduction("Trad_ImpCampEnCours");
            this.BTN_dechargerApp.ToolTipText = OptionsRegionales.RecupTraduction("Trad_dechargUnAppareil");
            this.BTN_configurerApp.ToolTipText = OptionsRegionales.RecupTraduction("Trad_confApp");
            this.BTN_online.ToolTipText = OptionsRegionales.RecupTraduction("Trad_conditionDepart4");
            this.BTN_option.ToolTipText = OptionsRegionales.RecupTraduction("Trad_optionApp");
            // BTN_KT20 uses Trad_confApp, the same key as BTN_configurerApp, so both buttons show
            // the same tooltip.
            this.BTN_KT20.ToolTipText = OptionsRegionales.RecupTraduction("Trad_confApp");
            // This sets Text, not ToolTipText, and sets it to the not-connected string without any
            // condition. Any text placed on this button elsewhere is replaced each time this
            // method runs, so code that shows a signed-in state must set it again afterwards.
            this.BTN_utilisateur.Text = OptionsRegionales.RecupTraduction("Trad_nonConnect");

            this.licenseToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Licence");

            this.gestionDesModèlesDePlageDePrésenceToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_GestionModelesPlage");

            LBL_campagnes.Text = OptionsRegionales.RecupTraduction("Trad_camps");
            // Control.Refresh invalidates the label and repaints it at once, instead of waiting
            // for the message loop.
            LBL_campagnes.Refresh();
            // The first node can only be read when the tree has at least one node. On an empty
            // tree, Nodes[0] would throw, so the step is skipped. Only the first node is renamed,
            // and any other nodes keep their text.
            if (TV_fichiers.Nodes.Count > 0)
            {
                TV_fichiers.Nodes[0].Text = OptionsRegionales.RecupTraduction("Trad_camps");
            }

            // The chart strings are stored here, not sent to any control. Nothing in this method
            // redraws charts except the Refresh of the other open windows below. The application
            // name is copied untranslated, like the window title.
            ElvaLia.Traductions.trad_BelneVia_Application = OptionsGenerales.NomApplication;
            ElvaLia.Traductions.trad_BelneVia_Annotation = OptionsRegionales.RecupTraduction("Trad_BelneVia_Annotation");
            ElvaLia.Traductions.trad_BelneVia_Note_Generale = OptionsRegionales.RecupTraduction("Trad_BelneVia_Note_Generale");
            ElvaLia.Traductions.trad_BelneVia_DoubleClic_Axe = OptionsRegionales.RecupTraduction("Trad_BelneVia_DoubleClic_Axe");
            ElvaLia.Traductions.trad_BelneVia_Entrer_Valeur = OptionsRegionales.RecupTraduction("Trad_BelneVia_Entrer_Valeur");
            ElvaLia.Traductions.trad_BelneVia_Voie_Abrege = OptionsRegionales.RecupTraduction("Trad_BelneVia_Voie_Abrege");
            ElvaLia.Traductions.trad_BelneVia_30_car_max = OptionsRegionales.RecupTraduction("Trad_BelneVia_30_car_max");
            ElvaLia.Traductions.trad_BelneVia_AnnulerNote = OptionsRegionales.RecupTraduction("Trad_BelneVia_AnnulerNote");
            ElvaLia.Traductions.trad_BelneVia_Annuler = OptionsRegionales.RecupTraduction("Trad_BelneVia_Annuler");
            ElvaLia.Traductions.trad_BelneVia_OK = OptionsRegionales.RecupTraduction("Trad_BelneVia_OK");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_Outils = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_Outils");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_FlecheSelection = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_FlecheSelection");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_CurseurParcours = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_CurseurParcours");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_ZoomAvant = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ZoomAvant");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_ZoomArriere = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ZoomArriere");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_ZoomDynamique = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ZoomDynamique");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_MainDeplacement = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_MainDeplacement");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_ProprietesVoies = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesVoies");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_ProprietesVoieDefinie = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesVoieDefinie");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_ProprietesEchelles = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesEchelles");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_ProprietesEchelleDefinie = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesEchelleDefinie");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_ProprietesAxeTemps = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesAxeTemps");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_ProprietesArrierePlan = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesArrierePlan");
            ElvaLia.Traductions.trad_BelneVia_CtxMenu_InsererNote = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_InsererNote");
            // This field reads its own key, unlike the axis-time and background property titles
            // further down, which reuse the context-menu keys.
            ElvaLia.Traductions.trad_BelneVia_ProprietesVoie = OptionsRegionales.RecupTraduction("Trad_BelneVia_ProprietesVoie");
            ElvaLia.Traductions.trad_BelneVia_Couleur = OptionsRegionales.RecupTraduction("Trad_BelneVia_Couleur");
            ElvaLia.Traductions.trad_BelneVia_Epaisseur = OptionsRegionales.RecupTraduction("Trad_BelneVia_Epaisseur");
            ElvaLia.Traductions.trad_BelneVia_Nom = OptionsRegionales.RecupTraduction("Trad_BelneVia_Nom");
            // Point style and line style share the single key Trad_BelneVia_Style. Changing that
            // entry renames both.
            ElvaLia.Traductions.trad_BelneVia_StylePoint = OptionsRegionales.RecupTraduction("Trad_BelneVia_Style");
            ElvaLia.Traductions.trad_BelneVia_StyleLigne = OptionsRegionales.RecupTraduction("Trad_BelneVia_Style");
            ElvaLia.Traductions.trad_BelneVia_Espacement = OptionsRegionales.RecupTraduction("Trad_BelneVia_Espacement");
            ElvaLia.Traductions.trad_BelneVia_Histogramme = OptionsRegionales.RecupTraduction("Trad_BelneVia_Histogramme");
            ElvaLia.Traductions.trad_BelneVia_LimiteBasse = OptionsRegionales.RecupTraduction("Trad_BelneVia_LimiteBasse");
            ElvaLia.Traductions.trad_BelneVia_LimiteHaute = OptionsRegionales.RecupTraduction("Trad_BelneVia_LimiteHaute");
            ElvaLia.Traductions.trad_BelneVia_Ombre = OptionsRegionales.RecupTraduction("Trad_BelneVia_Ombre");
            ElvaLia.Traductions.trad_BelneVia_Serie = OptionsRegionales.RecupTraduction("Trad_BelneVia_Serie");
            ElvaLia.Traductions.trad_BelneVia_Echelle = OptionsRegionales.RecupTraduction("Trad_BelneVia_Echelle");
            ElvaLia.Traductions.trad_BelneVia_Limites = OptionsRegionales.RecupTraduction("Trad_BelneVia_Limites");
            ElvaLia.Traductions.trad_BelneVia_Points = OptionsRegionales.RecupTraduction("Trad_BelneVia_Points");
            ElvaLia.Traductions.trad_BelneVia_Unite = OptionsRegionales.RecupTraduction("Trad_BelneVia_Unite");
            ElvaLia.Traductions.trad_BelneVia_EchelleCommune = OptionsRegionales.RecupTraduction("Trad_BelneVia_EchelleCommune");
            ElvaLia.Traductions.trad_BelneVia_EchelleUnique = OptionsRegionales.RecupTraduction("Trad_BelneVia_EchelleUnique");
            // The unit tooltip is held as two separate entries. Each language needs both keys
            // filled, because each field is looked up on its own.
            ElvaLia.Traductions.trad_BelneVia_Tooltip_UniteVoieCalculeePart1 = OptionsRegionales.RecupTraduction("Trad_BelneVia_Tooltip_UniteVoieCalculeePart1");
            ElvaLia.Traductions.trad_BelneVia_Tooltip_UniteVoieCalculeePart2 = OptionsRegionales.RecupTraduction("Trad_BelneVia_Tooltip_UniteVoieCalculeePart2");
            // A third field comes from Trad_BelneVia_Style with a literal " : " appended. The
            // separator is not part of the translation, so it is the same in every language. For
            // example, a translation "Style" gives "Style : ".
            ElvaLia.Traductions.trad_BelneVia_styleHachure = OptionsRegionales.RecupTraduction("Trad_BelneVia_Style") + " : ";
            ElvaLia.Traductions.trad_BelneVia_afficherHachure = OptionsRegionales.RecupTraduction("Trad_afficherHachure");
            // The six time-unit fields each map to their own _Minuscule key. Changing the case or
            // wording of a unit means editing that entry in each language.
            ElvaLia.Traductions.trad_BelneVia_Annee_Minuscule = OptionsRegionales.RecupTraduction("Trad_BelneVia_Annee_Minuscule");
            ElvaLia.Traductions.trad_BelneVia_Mois_Minuscule = OptionsRegionales.RecupTraduction("Trad_BelneVia_Mois_Minuscule");
            ElvaLia.Traductions.trad_BelneVia_Jours_Minuscule = OptionsRegionales.RecupTraduction("Trad_BelneVia_Jours_Minuscule");
            ElvaLia.Traductions.trad_BelneVia_Heures_Minuscule = OptionsRegionales.RecupTraduction("Trad_BelneVia_Heures_Minuscule");
            ElvaLia.Traductions.trad_BelneVia_Minutes_Minuscule = OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
            ElvaLia.Traductions.trad_BelneVia_Secondes_Minuscule = OptionsRegionales.RecupTraduction("Trad_BelneVia_Secondes_Minuscule");
            // The field name has no CtxMenu part, but it reads the context-menu key. The
            // properties title and the context-menu entry therefore always share one text.
            ElvaLia.Traductions.trad_BelneVia_ProprietesAxeTemps = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesAxeTemps");
            ElvaLia.Traductions.trad_BelneVia_CouleurAxe = OptionsRegionales.RecupTraduction("Trad_BelneVia_CouleurAxe");
            ElvaLia.Traductions.trad_BelneVia_Debut = OptionsRegionales.RecupTraduction("Trad_BelneVia_Debut");
            ElvaLia.Traductions.trad_BelneVia_Fin = OptionsRegionales.RecupTraduction("Trad_BelneVia_Fin");
            ElvaLia.Traductions.trad_BelneVia_PremierPoint = OptionsRegionales.RecupTraduction("Trad_BelneVia_PremierPoint");
            ElvaLia.Traductions.trad_BelneVia_DernierPoint = OptionsRegionales.RecupTraduction("Trad_BelneVia_DernierPoint");
            ElvaLia.Traductions.trad_BelneVia_MarquageAutomatique = OptionsRegionales.RecupTraduction("Trad_BelneVia_MarquageAutomatique");
            ElvaLia.Traductions.trad_BelneVia_MarquageDefini = OptionsRegionales.RecupTraduction("Trad_BelneVia_MarquageDefini");
            ElvaLia.Traductions.trad_BelneVia_PeriodeAbsolue = OptionsRegionales.RecupTraduction("Trad_BelneVia_PeriodeAbsolue");
            ElvaLia.Traductions.trad_BelneVia_PeriodeRelative = OptionsRegionales.RecupTraduction("Trad_BelneVia_PeriodeRelative");
            ElvaLia.Traductions.trad_BelneVia_Quadrillage = OptionsRegionales.RecupTraduction("Trad_BelneVia_Quadrillage");
            ElvaLia.Traductions.trad_BelneVia_Affichage = OptionsRegionales.RecupTraduction("Trad_BelneVia_Affichage");
            ElvaLia.Traductions.trad_BelneVia_PeriodeAffichee = OptionsRegionales.RecupTraduction("Trad_BelneVia_PeriodeAffichee");
            ElvaLia.Traductions.trad_BelneVia_Marquage = OptionsRegionales.RecupTraduction("Trad_BelneVia_Marquage");
            // AutoMax and AutoMin, like ValeurMax and ValeurMin below, are separate keys. Swapping
            // them in a translation file swaps the labels with no error here.
            ElvaLia.Traductions.trad_BelneVia_AutoMax = OptionsRegionales.RecupTraduction("Trad_BelneVia_AutoMax");
            ElvaLia.Traductions.trad_BelneVia_AutoMin = OptionsRegionales.RecupTraduction("Trad_BelneVia_AutoMin");
            ElvaLia.Traductions.trad_BelneVia_Plage = OptionsRegionales.RecupTraduction("Trad_BelneVia_Plage");
            ElvaLia.Traductions.trad_BelneVia_ValeurMax = OptionsRegionales.RecupTraduction("Trad_BelneVia_ValeurMax");
            ElvaLia.Traductions.trad_BelneVia_ValeurMin = OptionsRegionales.RecupTraduction("Trad_BelneVia_ValeurMin");
            ElvaLia.Traductions.trad_BelneVia_SousDivisions = OptionsRegionales.RecupTraduction("Trad_BelneVia_SousDivisions");
            ElvaLia.Traductions.trad_BelneVia_Msg_ValMinEtMax = OptionsRegionales.RecupTraduction("Trad_BelneVia_Msg_ValMinEtMax");
            // Like the axis-time title above, the background properties title reuses its
            // context-menu key, so both texts change together.
            ElvaLia.Traductions.trad_BelneVia_ProprietesArrierePlan = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesArrierePlan");
            ElvaLia.Traductions.trad_BelneVia_OrientationVerticale = OptionsRegionales.RecupTraduction("Trad_BelneVia_OrientationVerticale");
            ElvaLia.Traductions.trad_BelneVia_OrientationHorizontale = OptionsRegionales.RecupTraduction("Trad_BelneVia_OrientationHorizontale");
            ElvaLia.Traductions.trad_BelneVia_OrientationDiagonale = OptionsRegionales.RecupTraduction("Trad_BelneVia_OrientationDiagonale");
            ElvaLia.Traductions.trad_BelneVia_CouleurFondDegrade = OptionsRegionales.RecupTraduction("Trad_BelneVia_CouleurFondDegrade");
            ElvaLia.Traductions.trad_BelneVia_OrientationDegrade = OptionsRegionales.RecupTraduction("Trad_BelneVia_OrientationDegrade");
            ElvaLia.Traductions.trad_BelneVia_CouleursArrierePlan = OptionsRegionales.RecupTraduction("Trad_BelneVia_CouleursArrierePlan");
            ElvaLia.Traductions.trad_BelneVia_UtiliserCouleurAxe = OptionsRegionales.RecupTraduction("Trad_BelneVia_UtiliserCouleurAxe");
            // This is the last chart string. All chart strings are assigned before the loop below,
            // so other windows update against the complete new set.
            ElvaLia.Traductions.trad_BelneVia_DefinirCouleur = OptionsRegionales.RecupTraduction("Trad_BelneVia_DefinirCouleur");

            // Only forms that implement FenetreMelredor are re-translated. Any other open form keeps
            // its old texts until it is reopened.
            foreach (Form f in Application.OpenForms)
            {
                // This form is also in OpenForms and implements FenetreMelredor. Without this check
                // it would call its own AppliquerTraduction again and recurse without end.
                if (f != this)
                {
                    // The is check comes before the as cast, so the cast never yields null here. A
                    // form that does not implement FenetreMelredor is skipped entirely, including
                    // its Refresh.
                    if (f is Melredor.FenetreMelredor)
                    {
                        (f as Melredor.FenetreMelredor).AppliquerTraduction();
                        // Refresh repaints the other window synchronously after its own
                        // AppliquerTraduction has replaced its texts. Neither call may open or
                        // close a form, because changing Application.OpenForms during this foreach
                        // makes the enumerator throw InvalidOperationException.
                        f.Refresh();
                    }
                }
            }
            // Application.DoEvents processes the queued window messages, so pending paints and
            // layout changes run before the method returns. It can also run other queued handlers,
            // such as clicks, inside this call, so those handlers may see the UI partway through a
            // language change.
            Application.DoEvents();
        }
    }
}
