/*
 * Shows a campaign file in a form, either from a FichierCampagnes given to it or from the Campagne
 * of a connected Kistock, as a chart, tables and a channel tree. Either constructor first stores
 * the campaign source. It then runs the same fixed sequence: create the designer controls, apply
 * theme and icons, apply translated texts, adjust controls to the licence type, and load the data.
 * The order matters because the licence step overrides a chart setting the theme step has just
 * made, and the data step reads the campaign file the constructor stored. Online mode is not a
 * stored flag but the running state of the TIM_online timer.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Campagnes;
using Global;
using ElvaLia;
using Produits;
using Utilisateurs;
using Voie = Campagnes.Voie;

#endregion 

namespace Melredor
{
    public partial class FRM_campagne : Form, FenetreMelredor
    {
        #region Variables
        /// <summary>
        /// Set only by the device constructor. It stays null when the form is opened on a file, and
        /// InitialiserDonnees uses that null to tell the two cases apart.
        /// </summary>
        private Kistock _appareilConnecte = null;
        #endregion

        #region Propriétés
        /// <summary>
        /// Returns the device given to the constructor, or null for a form opened on a file. There
        /// is no setter, so the device cannot change after construction.
        /// </summary>
        public Kistock AppareilConnecte
        {
            get
            {
                return _appareilConnecte;
            }
        }
        /// <summary>
        /// Returns the campaign file the form was built on. Both constructors assign the field
        /// behind it before any data is loaded.
        /// </summary>
        public FichierCampagnes FichierCampagnes
        {
            get
            {
                return _fichierCampagnes;
            }
        }
        /// <summary>
        /// True while TIM_online is running, so starting or stopping that timer is what switches
        /// this form in and out of online mode.
        /// </summary>
        public bool ModeOnline
        {
            get { return TIM_online.Enabled; }
        }
        #endregion
        #region Fonctions
        #region Constructeurs
        /// <summary>
        /// Opens the form on an existing campaign file. _fichierCampagnes must be set before
        /// InitialiserDonnees, which loads from it. The field initializer has already run at this
        /// point, so its empty file is replaced here.
        /// </summary>
        public FRM_campagne(Campagnes.FichierCampagnes fFichier)
        {
            _fichierCampagnes = fFichier;
            // Designer controls must exist before any of the Appliquer steps touch them, so this
            // call cannot move below them.
            InitializeComponent();
            AppliquerTheme();
            AppliquerTraduction();
            // Runs after AppliquerTheme because it may set UseParametresPersos back to true after
            // the theme step set it to false. Swapping the two calls would lose the Lite and demo
            // value.
            AppliquerLicence();
            InitialiserDonnees();
        }

        /// <summary>
        /// Opens the form on a connected device and wraps its Campagne in a new FichierCampagnes.
        /// The device must not be null, because its Campagne is read before anything else runs.
        /// </summary>
        public FRM_campagne(Kistock aAppareilConnecte)
        {
            _appareilConnecte = aAppareilConnecte;
            _fichierCampagnes = new FichierCampagnes(aAppareilConnecte.Campagne);
            InitializeComponent();
            AppliquerTheme();
            AppliquerTraduction();
            AppliquerLicence();
            // With _appareilConnecte already set, this also turns off the global view before the
            // campaigns load.
            InitialiserDonnees();
           
        }
        #endregion
        #region Applicators

        /// <summary>
        /// Styles panels and toolbar buttons, configures the chart and hooks its events, assigns
        /// button images, and sets the look of the values grid. Each call adds the chart handlers
        /// again with +=, so a second call would make each chart event reach its handler twice. The
        /// constructors call it once.
        /// </summary>
        public void AppliquerTheme()
        {
            //FORMS//
            this.Icon = OptionsGraphiques.RecupIcone();
            // ChangerTheme receives each control field by reference, so it works on the field
            // itself rather than on a copy of the reference.
            OptionsGraphiques.ChangerTheme(ref this.PNL_Graphique);
            OptionsGraphiques.ChangerTheme(ref this.PNL_Tableau);
            OptionsGraphiques.ChangerTheme(ref this.PNL_voies);
            OptionsGraphiques.ChangerTheme(ref this.PNL_VueGlobal);
            //STATIC ICONS//
            OptionsGraphiques.ChangerTheme(ref this.BTN_afficherCourbe);
            OptionsGraphiques.ChangerTheme(ref this.BTN_afficherPoint);
            OptionsGraphiques.ChangerTheme(ref this.BTN_curseur);
            OptionsGraphiques.ChangerTheme(ref this.BTN_initGraph);
            OptionsGraphiques.ChangerTheme(ref this.BTN_note);
            OptionsGraphiques.ChangerTheme(ref this.BTN_pointeur);
            OptionsGraphiques.ChangerTheme(ref this.BTN_zoomDynamique);
            OptionsGraphiques.ChangerTheme(ref this.BTN_zoomMoins);
            OptionsGraphiques.ChangerTheme(ref this.BTN_zoomPlus);
            OptionsGraphiques.ChangerTheme(ref this.BTN_main);
            OptionsGraphiques.ChangerTheme(ref this.BTN_infoCampagne);
            OptionsGraphiques.ChangerTheme(ref this.BTN_optionsAffichage);
            OptionsGraphiques.ChangerTheme(ref this.BTN_tableauSeul);
            OptionsGraphiques.ChangerTheme(ref this.BTN_graphSeul);
            OptionsGraphiques.ChangerTheme(ref this.BTN_tableauEtGraph);
            OptionsGraphiques.ChangerTheme(ref this.BTN_tableauValeurs);
            OptionsGraphiques.ChangerTheme(ref this.BTN_tableauStats);
            OptionsGraphiques.ChangerTheme(ref this.BTN_tableauAlarmes);
            OptionsGraphiques.ChangerTheme(ref this.BTN_indiceConfinement);
            OptionsGraphiques.ChangerTheme(ref this.BTN_plage);
            OptionsGraphiques.ChangerTheme(ref this.BTN_afficherVoies);
            OptionsGraphiques.ChangerTheme(ref this.BTN_afficherVueGlobal);
            OptionsGraphiques.ChangerTheme(ref this.BTN_developper);
            //GRAPH//
            this.UCC_graphique.Graphique.EchellesBackGroundColor = Color.FromArgb(232, 236, 236);
            this.UCC_graphique.Graphique.ChartXAxis.GridLines = false;

            this.UCC_graphique.Graphique.NouveauVisuel = true;
            // These subscriptions route the chart's right-click, double-click, period, scan and
            // annotation events to this form's handlers. Removing one leaves that chart action
            // with no reaction in the form.
            this.UCC_graphique.Graphique.RightClickMenu += this.Graphique_RightClickMenu;
            this.UCC_graphique.Graphique.DoubleClickArrierePlan += this.Graphique_DoubleClickArrierePlan;
            this.UCC_graphique.Graphique.DoubleClickEchelle += this.Graphique_DoubleClickEchelle;
            this.UCC_graphique.Graphique.DoubleClickAbscisse += this.Graphique_DoubleClickAbscisse;
            this.UCC_graphique.Graphique.DoubleClickSerie += this.Graphique_DoubleClickSerie;
            this.UCC_graphique.Graphique.DisplayedPeriodChanged += Graphique_DisplayedPeriodChanged;
            this.UCC_graphique.Graphique.ChartScan += Graphique_ChartScan;
            this.UCC_graphique.Graphique.AnnotationsChanged += this.Graphique_AnnotationsChanged;
            this.UCC_graphique.Graphique.AnnotationsAdd += this.Graphique_AnnotationsAdd;
            this.UCC_graphique.Graphique.AnnotationsDelete += this.Graphique_AnnotationsDelete;
            // Automatic zoom is switched on after the refresh. UseParametresPersos is then set to
            // false for every licence, and AppliquerLicence may turn it back to true.
            this.UCC_graphique.Refresh();
            this.UCC_graphique.Graphique.UtiliserZoomAuto();
            this.UCC_graphique.Graphique.UseParametresPersos = false;
            // Marks the chart as showing a Kistock campaign, whichever constructor was used.
            this.UCC_graphique.Graphique.TypeCampagne = CampaignTypes.KISTOCK;
            //ICONES//
            BTN_afficherCourbe.Image = OptionsGraphiques.RecupImage("boutons", "affichage_courbes");
            BTN_afficherCourbe.ImageSelected = OptionsGraphiques.RecupImage("boutons", "affichage_courbes_over");
            BTN_afficherPoint.Image = OptionsGraphiques.RecupImage("boutons", "affichage_points");
            BTN_afficherPoint.ImageSelected = OptionsGraphiques.RecupImage("boutons", "affichage_points_over");
            BTN_curseur.Image = OptionsGraphiques.RecupImage("boutons", "curseur");
            BTN_curseur.ImageSelected = OptionsGraphiques.RecupImage("boutons", "curseur_over");
            BTN_initGraph.Image = OptionsGraphiques.RecupImage("boutons", "reset");
            BTN_initGraph.ImageSelected = OptionsGraphiques.RecupImage("boutons", "reset_over");
            BTN_note.Image = OptionsGraphiques.RecupImage("boutons", "notes");
            BTN_note.ImageSelected = OptionsGraphiques.RecupImage("boutons", "notes_over");
            BTN_pointeur.Image = OptionsGraphiques.RecupImage("boutons", "fleche");
            BTN_pointeur.ImageSelected = OptionsGraphiques.RecupImage("boutons", "fleche_over");
            BTN_zoomDynamique.Image = OptionsGraphiques.RecupImage("boutons", "zoom_stop");
            BTN_zoomDynamique.ImageSelected = OptionsGraphiques.RecupImage("boutons", "zoom_stop_over");
            BTN_zoomMoins.Image = OptionsGraphiques.RecupImage("boutons", "zoom_");
            BTN_zoomMoins.ImageSelected = OptionsGraphiques.RecupImage("boutons", "zoom__over1");
            BTN_zoomPlus.Image = OptionsGraphiques.RecupImage("boutons", "zoom_1");
            BTN_zoomPlus.ImageSelected = OptionsGraphiques.RecupImage("boutons", "zoom__over");
            BTN_tableauSeul.Image = OptionsGraphiques.RecupImage("boutons", "affichage_tab");
            BTN_tableauSeul.ImageSelected = OptionsGraphiques.RecupImage("boutons", "affichage_tab_over");
            BTN_graphSeul.Image = OptionsGraphiques.RecupImage("boutons", "affichage_graph");
            BTN_graphSeul.ImageSelected = OptionsGraphiques.RecupImage("boutons", "affichage_graph_over");
            BTN_tableauEtGraph.Image = OptionsGraphiques.RecupImage("boutons", "affichage_graph_tab");
            BTN_tableauEtGraph.ImageSelected = OptionsGraphiques.RecupImage("boutons", "affichage_graph_tab_over");
            BTN_main.Image = OptionsGraphiques.RecupImage("boutons", "main");
            BTN_main.ImageSelected = OptionsGraphiques.RecupImage("boutons", "main_over");
            BTN_tableauValeurs.Image = OptionsGraphiques.RecupImage("boutons", "tableau_valeurs");
            BTN_tableauValeurs.ImageSelected = OptionsGraphiques.RecupImage("boutons", "tableau_valeurs_over");
            BTN_tableauStats.Image = OptionsGraphiques.RecupImage("boutons", "tableau_stats");
            BTN_tableauStats.ImageSelected = OptionsGraphiques.RecupImage("boutons", "tableau_stats_over");
            BTN_afficherVueGlobal.Image = OptionsGraphiques.RecupImage("boutons", "affichage_vue_globale");
            BTN_afficherVueGlobal.ImageSelected = OptionsGraphiques.RecupImage("boutons", "affichage_vue_globale_over");
            BTN_afficherVoies.Image = OptionsGraphiques.RecupImage("boutons", "affichage_legende");
            BTN_afficherVoies.ImageSelected = OptionsGraphiques.RecupImage("boutons", "affichage_legende_over");
            BTN_developper.Image = OptionsGraphiques.RecupImage("boutons", "deplier");
            BTN_developper.ImageSelected = OptionsGraphiques.RecupImage("boutons", "deplier_over");
            BTN_tableauAlarmes.Image = OptionsGraphiques.RecupImage("boutons", "alarm");
            BTN_tableauAlarmes.ImageSelected = OptionsGraphiques.RecupImage("boutons", "alarm_over");
            BTN_indiceConfinement.Image = OptionsGraphiques.RecupImage("boutons", "indice");
            BTN_indiceConfinement.ImageSelected = OptionsGraphiques.RecupImage("boutons", "indice_over");
            BTN_plage.Image = OptionsGraphiques.RecupImage("boutons", "indice_prog");
            BTN_plage.ImageSelected = OptionsGraphiques.RecupImage("boutons", "indice_prog_over");
            //TABLEAU//
            this.DGV_valeurs.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DGV_valeurs.Font = new Font("Arial", 9);
        }

        

        /// <summary>
        /// Sets each listed label, panel title, menu text and tooltip from a translation key
        /// through OptionsRegionales.RecupTraduction, passing an empty string as the second
        /// argument each time. A control added to the form keeps its designer text unless a line
        /// for it is added here.
        /// </summary>
        public void AppliquerTraduction()
        {
            //FORMS//
            PNL_VueGlobal.Title = OptionsRegionales.RecupTraduction("Trad_VueGlobal", "");
            BTN_infoCampagne.Text = OptionsRegionales.RecupTraduction("Trad_InfosCamp", "");
            PNL_voies.Title = OptionsRegionales.RecupTraduction("Trad_LegendeStat", "");
            BTN_optionsAffichage.Text = OptionsRegionales.RecupTraduction("Trad_OptAff", "");
            RB_statGlobal.Text = OptionsRegionales.RecupTraduction("Trad_OptAff1", "");
            RB_statZoom.Text = OptionsRegionales.RecupTraduction("Trad_OptAff2", "");
            RB_statGlobalEtZoom.Text = OptionsRegionales.RecupTraduction("Trad_OptAff3", "");
            PNL_Graphique.Title = OptionsRegionales.RecupTraduction("Trad_Graphique", "");
            PNL_Tableau.Title = OptionsRegionales.RecupTraduction("Trad_Tableau", "");
            //MENUS//
            this.fichierToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Fichier", "");
            this.fermerToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Fermer", "");
            this.enregistrerToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Enregistrer", "");
            this.enregistrerSousToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_EnregistrerSous", "");
            this.enregistrerPériodeToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_enregistrerPeriode", "");
            this.exporterToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Exporter", "");
            this.ajouterFichierToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_AjouterFichier", "");
            this.réinitialisationDuFichierToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_reinitFichier", "");
            this.propriétésToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesVoieDefinie", "");
            // The signing item takes its text from a Droit_ key, while every other entry here uses
            // a Trad_ key.
            this.signerLeFichierToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Droit_1012", "");
            this.aperçuAvantImpressionToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_ApercuImpression", "");
            this.imprimerToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Imprimer", "");
            this.fonctionsToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Fonction", "");
            this.ajouterFonctionToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_AjoutFonctio", "");
            this.modifierFonctionToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_ModifierFonction", "");
            this.supprimerFonctionToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_SupprimerFonction", "");
            this.tableauVersFichierCSVToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_TablVersTexte", "");
            this.graphiqueVersImageToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_GraphVersImage", "");
            this.rapportDeCampagneVersPDFToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_RappVersPDF", "");
            this.selectionnerPlageDePresenceToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_SelectPlages", "");
            this.outilsToolStripMenuItem.Text = OptionsRegionales.RecupTraduction("Trad_Outils", "");
            //TIPS DES BOUTONS//
            this.BTN_initGraph.ToolTipText = OptionsRegionales.RecupTraduction("Trad_ReinitGraph", "");
            this.BTN_afficherPoint.ToolTipText = OptionsRegionales.RecupTraduction("Trad_AffPoint", "");
            this.BTN_afficherCourbe.ToolTipText = OptionsRegionales.RecupTraduction("Trad_AffCourbe", "");
            this.BTN_zoomPlus.ToolTipText = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ZoomAvant", "");
            this.BTN_zoomMoins.ToolTipText = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ZoomArriere", "");
            this.BTN_zoomDynamique.ToolTipText = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ZoomDynamique", "");
            this.BTN_curseur.ToolTipText = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_CurseurParcours", "");
            this.BTN_pointeur.ToolTipText = OptionsRegionales.RecupTraduction("Trad_PointSelect", "");
            this.BTN_main.ToolTipText = OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_MainDeplacement", "");
            this.BTN_note.ToolTipText = OptionsRegionales.RecupTraduction("Trad_BelneVia_Annotation", "");
            this.BTN_tableauValeurs.ToolTipText = OptionsRegionales.RecupTraduction("Trad_TableauPoints", "");
            this.BTN_tableauStats.ToolTipText = OptionsRegionales.RecupTraduction("Trad_TabStat", "");
            this.BTN_afficherVoies.ToolTipText = OptionsRegionales.RecupTraduction("Trad_LegendeStat", "");
            this.BTN_afficherVueGlobal.ToolTipText = OptionsRegionales.RecupTraduction("Trad_AffVueGlobal", "");
            this.BTN_tableauSeul.ToolTipText = OptionsRegionales.RecupTraduction("Trad_AffTabSeul", "");
            this.BTN_graphSeul.ToolTipText = OptionsRegionales.RecupTraduction("Trad_AffGraphSeul", "");
            this.BTN_tableauEtGraph.ToolTipText = OptionsRegionales.RecupTraduction("Trad_AffGraphTab", "");
            this.BTN_tableauAlarmes.ToolTipText = OptionsRegionales.RecupTraduction("Trad_detailsAlarme", "");
            this.BTN_indiceConfinement.ToolTipText = OptionsRegionales.RecupTraduction("Trad_IndiceConfinement", "");
            this.BTN_plage.ToolTipText = OptionsRegionales.RecupTraduction("Trad_PlagePresence", "");
        }

        /// <summary>
        /// Adjusts controls to OptionsGenerales.TypeLicence. Every case sets the same group of
        /// controls. The demo case hides the menu items with Visible, where the other cases use
        /// Enabled. A licence type not listed matches no case, so the designer values stand, plus
        /// UseParametresPersos set to false by AppliquerTheme.
        /// </summary>
        public void AppliquerLicence()
        {
            switch (OptionsGenerales.TypeLicence)
            {
                // Read-only use. The tool panels stay visible but disabled, and the file and
                // export menu items are disabled rather than hidden, so the menu layout is the
                // same as in Standard and CFR.
                case Licence.TypesLicence.Lite:
                    this.signerLeFichierToolStripMenuItem.Visible = false;
                    // For Lite, LightVersion and UseParametresPersos are both true. The second
                    // replaces the false value AppliquerTheme set just before.
                    this.UCC_graphique.LightVersion = true;
                    this.UCC_graphique.Graphique.UseParametresPersos = true;
                    this.TV_voies.CheckBoxes = false;
                    this.PNL_outilsLegende.Enabled = false;
                    this.PNL_outilsLegende.Visible = true;
                    this.PNL_outils.Visible = true;
                    this.PNL_outils.Enabled = false;
                    this.DGV_valeurs.MultiSelect = false;
                    this.enregistrerPériodeToolStripMenuItem.Enabled = false;
                    this.enregistrerSousToolStripMenuItem.Enabled = false;
                    this.enregistrerToolStripMenuItem.Enabled = false;
                    this.ajouterFichierToolStripMenuItem.Enabled = false;
                    this.réinitialisationDuFichierToolStripMenuItem.Enabled = false;
                    this.aperçuAvantImpressionToolStripMenuItem.Enabled = false;
                    this.imprimerToolStripMenuItem.Enabled = false;
                    this.fonctionsToolStripMenuItem.Enabled = false;
                    this.tableauVersFichierCSVToolStripMenuItem.Enabled = false;
                    this.graphiqueVersImageToolStripMenuItem.Enabled = false;
                    break;

                // Standard and CFR differ only in whether the signing item is
                // visible. Keep the two branches in step when adding a control.
                case Licence.TypesLicence.Standard:
                    this.signerLeFichierToolStripMenuItem.Visible = false;
                    this.UCC_graphique.LightVersion = false;
                    this.UCC_graphique.Graphique.UseParametresPersos = false;
                    this.TV_voies.CheckBoxes = true;
                    this.PNL_outilsLegende.Enabled = true;
                    this.PNL_outilsLegende.Visible = true;
                    this.PNL_outils.Visible = true;
                    this.PNL_outils.Enabled = true;
                    this.DGV_valeurs.MultiSelect = true;
                    this.enregistrerPériodeToolStripMenuItem.Enabled = true;
                    this.enregistrerSousToolStripMenuItem.Enabled = true;
                    this.enregistrerToolStripMenuItem.Enabled = true;
                    this.ajouterFichierToolStripMenuItem.Enabled = true;
                    this.réinitialisationDuFichierToolStripMenuItem.Enabled = true;
                    this.aperçuAvantImpressionToolStripMenuItem.Enabled = true;
                    this.imprimerToolStripMenuItem.Enabled = true;
                    this.fonctionsToolStripMenuItem.Enabled = true;
                    this.tableauVersFichierCSVToolStripMenuItem.Enabled = true;
                    this.graphiqueVersImageToolStripMenuItem.Enabled = true;
                    break;

                case Licence.TypesLicence.CFR:
                    // This is the only line where the CFR case differs from the Standard case.
                    this.signerLeFichierToolStripMenuItem.Visible = true;
                    this.UCC_graphique.LightVersion = false;
                    this.UCC_graphique.Graphique.UseParametresPersos = false;
                    this.TV_voies.CheckBoxes = true;
                    this.PNL_outilsLegende.Enabled = true;
                    this.PNL_outilsLegende.Visible = true;
                    this.PNL_outils.Visible = true;
                    this.PNL_outils.Enabled = true;
                    this.DGV_valeurs.MultiSelect = true;
                    this.enregistrerPériodeToolStripMenuItem.Enabled = true;
                    this.enregistrerSousToolStripMenuItem.Enabled = true;
                    this.enregistrerToolStripMenuItem.Enabled = true;
                    this.ajouterFichierToolStripMenuItem.Enabled = true;
                    this.réinitialisationDuFichierToolStripMenuItem.Enabled = true;
                    this.aperçuAvantImpressionToolStripMenuItem.Enabled = true;
                    this.imprimerToolStripMenuItem.Enabled = true;
                    this.fonctionsToolStripMenuItem.Enabled = true;
                    this.tableauVersFichierCSVToolStripMenuItem.Enabled = true;
                    this.graphiqueVersImageToolStripMenuItem.Enabled = true;
                    break;

                // The demo licence hides the tool panels and the file, print, function and export
                // items entirely, so the menu shrinks instead of showing greyed entries. The chart
                // gets the same light settings as Lite.
                case Licence.TypesLicence.DEMO_Presence_Securité:
                    this.signerLeFichierToolStripMenuItem.Visible = false;
                    this.UCC_graphique.LightVersion = true;
                    this.UCC_graphique.Graphique.UseParametresPersos = true;
                    this.TV_voies.CheckBoxes = false;
                    this.PNL_outilsLegende.Enabled = false;
                    this.PNL_outilsLegende.Visible = false;
                    this.PNL_outils.Visible = false;
                    this.PNL_outils.Enabled = false;
                    this.DGV_valeurs.MultiSelect = false;
                    this.enregistrerPériodeToolStripMenuItem.Visible = false;
                    this.enregistrerSousToolStripMenuItem.Visible = false;
                    this.enregistrerToolStripMenuItem.Visible = false;
                    this.ajouterFichierToolStripMenuItem.Visible = false;
                    this.réinitialisationDuFichierToolStripMenuItem.Visible = false;
                    this.aperçuAvantImpressionToolStripMenuItem.Visible = false;
                    this.imprimerToolStripMenuItem.Visible = false;
                    this.fonctionsToolStripMenuItem.Visible = false;
                    this.tableauVersFichierCSVToolStripMenuItem.Visible = false;
                    this.graphiqueVersImageToolStripMenuItem.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// For a form opened on a device, the global view is turned off before ChargerCampagnes
        /// runs: its button is deselected and disabled, and its splitter panel is collapsed. A form
        /// opened on a file keeps the designer layout for that view.
        /// </summary>
        public void InitialiserDonnees()
        {
            if (_appareilConnecte != null)
            {
                this.BTN_afficherVueGlobal.Selected = false;
                this.BTN_afficherVueGlobal.Enabled = false;
                // Collapsing Panel1 hides that side of SC_vueGlobalVoie, so Panel2 takes the whole
                // container.
                this.SC_vueGlobalVoie.Panel1Collapsed = true;
            }
            // Runs last, so theme, texts and licence settings are already in place when the
            // campaign content is loaded.
            ChargerCampagnes();
        }
        #endregion
        #endregion

        #region Variables
        /// <summary>
        /// This initializer runs before either constructor body, and both bodies replace the empty
        /// file. The form therefore never uses this instance once it is constructed.
        /// </summary>
        private Campagnes.FichierCampagnes _fichierCampagnes = new FichierCampagnes();
        /// <summary>
        /// The three mode cursors are stock Cursors values, Hand, No and Cross, rather than custom
        /// images.
        /// </summary>
        private Cursor _curseurMainOuverte = Cursors.Hand;
        private Cursor _curseurZoomMoins = Cursors.No;
        private Cursor _curseurZoomPlus = Cursors.Cross;
        /// <summary>
        /// Holds Rectangle.Empty until assigned.
        /// </summary>
        private Rectangle _rectangleZoomPlus;
        /// <summary>
        /// The start date begins later than the end date, year 9999 against year 2000, so until
        /// both are assigned the pair describes no valid period.
        /// </summary>
        private DateTime _dateDepart = new DateTime(9999, 1, 1);
        private DateTime _dateFin = new DateTime(2000, 1, 1);
        /// <summary>
        /// Holds one Plage per Voie. As dictionary keys, each channel can hold at most one range,
        /// and adding the same channel twice with Add throws.
        /// </summary>
        private Dictionary<Voie, Plage> _plages = new Dictionary<Voie, Plage>();
        /// <summary>
        /// All three flags start false. _doubleClickNoeud is set explicitly, while the other two
        /// take the bool default.
        /// </summary>
        private bool _demandeEnregistrement;
        private bool _doubleClickNoeud = false;
        private bool _chargementOptionsGraphique;
        #endregion

        #region Contrôles
        /// <summary>
        /// Designer-created controls. The ones declared internal, such as DGV_valeurs,
        /// UCC_graphique and several menu items, can be reached by other classes in the same
        /// assembly. The rest are private to this form.
        /// </summary>
        private IContainer components;
        private SplitContainer SC_droiteGauche;
        private SplitContainer SC_vueGlobalVoie;
        private SplitContainer SC_graphiqueTableau;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_VueGlobal;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_voies;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_Graphique;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_Tableau;
        private PictureBox PB_vueGlobal;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_initGraph;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_afficherPoint;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_afficherCourbe;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_zoomPlus;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_zoomMoins;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_zoomDynamique;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_curseur;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_pointeur;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_note;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_infoCampagne;
        private System.Windows.Forms.Panel PNL_outilsGraphique;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_main;
        /// <summary>
        /// Values grid whose header border style and font are set in AppliquerTheme, and whose
        /// MultiSelect is set per licence in AppliquerLicence.
        /// </summary>
        internal DataGridView DGV_valeurs;
        private MenuStrip MS_menu;
        private ToolStripMenuItem fichierToolStripMenuItem;
        private ToolStripMenuItem fermerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem enregistrerSousToolStripMenuItem;
        private ToolStripMenuItem enregistrerPériodeToolStripMenuItem;
        private ToolStripMenuItem exporterToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem réinitialisationDuFichierToolStripMenuItem;
        private ToolStripMenuItem propriétésToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem fonctionsToolStripMenuItem;
        private ToolStripMenuItem ajouterFonctionToolStripMenuItem;
        private ToolStripMenuItem modifierFonctionToolStripMenuItem;
        private ToolStripMenuItem supprimerFonctionToolStripMenuItem;
        private System.Windows.Forms.Panel PNL_statistiques;
        /// <summary>
        /// One of three KiTableControl tables in the form, with KTC_alarmes and
        /// KTC_indiceConfinement.
        /// </summary>
        private KiTable.KiTableControl KTC_statistiques;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_optionsAffichage;
        private System.Windows.Forms.Panel PNL_optionsAff;
        private RadioButton RB_statGlobalEtZoom;
        private RadioButton RB_statZoom;
        private RadioButton RB_statGlobal;
        private System.Windows.Forms.Panel PNL_outilsAffichage;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_tableauSeul;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_tableauEtGraph;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_graphSeul;
        private System.Windows.Forms.Panel PNL_outilsTableau;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_tableauStats;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_tableauValeurs;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_afficherVueGlobal;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_afficherVoies;
        /// <summary>
        /// Channel tree whose CheckBoxes are on for Standard and CFR and off for Lite and the demo
        /// licence.
        /// </summary>
        private CTRL_TreeViewExtensions TV_voies;
        internal ToolStripMenuItem tableauVersFichierCSVToolStripMenuItem;
        internal ToolStripMenuItem graphiqueVersImageToolStripMenuItem;
        internal ToolStripMenuItem enregistrerToolStripMenuItem;
        internal ToolStripMenuItem aperçuAvantImpressionToolStripMenuItem;
        /// <summary>
        /// Chart host. Its Graphique is configured and wired in AppliquerTheme, and its
        /// LightVersion is set per licence in AppliquerLicence.
        /// </summary>
        internal ElvaLia.UserChartControl UCC_graphique;
        private ToolStripMenuItem signerLeFichierToolStripMenuItem;
        internal ToolStripMenuItem imprimerToolStripMenuItem;
        private ToolStripMenuItem ajouterFichierToolStripMenuItem;
        /// <summary>
        /// Its Enabled state is exactly what ModeOnline reports.
        /// </summary>
        private System.Windows.Forms.Timer TIM_online;
        private BackgroundWorker BGW_online;
        internal ToolStripMenuItem rapportDeCampagneVersPDFToolStripMenuItem;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_developper;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_tableauAlarmes;
        private System.Windows.Forms.Panel PNL_alarmes;
        private KiTable.KiTableControl KTC_alarmes;
        /// <summary>
        /// PNL_outils and PNL_outilsLegende are the two panels the licence step disables or hides.
        /// </summary>
        private System.Windows.Forms.Panel PNL_outils;
        private System.Windows.Forms.Panel PNL_enteteGraphique;
        private System.Windows.Forms.Panel PNL_tableaux;
        private System.Windows.Forms.Panel PNL_outils2;
        private System.Windows.Forms.Panel PNL_enteteTableau;
        private System.Windows.Forms.Panel PNL_outilsLegende;
        private System.Windows.Forms.Panel PNL_enteteLegende;
        private System.Windows.Forms.Panel PNL_graph;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_indiceConfinement;
        private System.Windows.Forms.Panel PNL_indiceConfinement;
        private KiTable.KiTableControl KTC_indiceConfinement;
        private ToolStripMenuItem selectionnerPlageDePresenceToolStripMenuItem;
        internal ToolStripMenuItem outilsToolStripMenuItem;
        /// <summary>
        /// Range button whose tooltip uses Trad_PlagePresence and whose images come from
        /// indice_prog. It is themed like the other toolbar buttons but is not named in
        /// AppliquerLicence.
        /// </summary>
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_plage;
        #endregion
        
    }

    
}
