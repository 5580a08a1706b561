namespace Melredor
{
    partial class FRM_campagne
    {
        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MS_menu = new System.Windows.Forms.MenuStrip();
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerSousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerPériodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajouterFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exporterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableauVersFichierCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphiqueVersImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rapportDeCampagneVersPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.réinitialisationDuFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propriétésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signerLeFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aperçuAvantImpressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fonctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajouterFonctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifierFonctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supprimerFonctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outilsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionnerPlageDePresenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SC_droiteGauche = new System.Windows.Forms.SplitContainer();
            this.SC_vueGlobalVoie = new System.Windows.Forms.SplitContainer();
            this.SC_graphiqueTableau = new System.Windows.Forms.SplitContainer();
            this.PNL_VueGlobal = new SOFT_DESIGNUI.Panel.GraphicPanel();
            this.PNL_voies = new SOFT_DESIGNUI.Panel.GraphicPanel();
            this.PNL_Graphique = new SOFT_DESIGNUI.Panel.GraphicPanel();
            this.PNL_Tableau = new SOFT_DESIGNUI.Panel.GraphicPanel();
            this.PNL_outils = new System.Windows.Forms.Panel();
            this.PNL_outilsGraphique = new System.Windows.Forms.Panel();
            this.PNL_outilsAffichage = new System.Windows.Forms.Panel();
            this.PNL_outilsTableau = new System.Windows.Forms.Panel();
            this.PNL_outils2 = new System.Windows.Forms.Panel();
            this.PNL_enteteGraphique = new System.Windows.Forms.Panel();
            this.PNL_graph = new System.Windows.Forms.Panel();
            this.PNL_enteteTableau = new System.Windows.Forms.Panel();
            this.PNL_tableaux = new System.Windows.Forms.Panel();
            this.PNL_statistiques = new System.Windows.Forms.Panel();
            this.PNL_alarmes = new System.Windows.Forms.Panel();
            this.PNL_indiceConfinement = new System.Windows.Forms.Panel();
            this.PNL_enteteLegende = new System.Windows.Forms.Panel();
            this.PNL_outilsLegende = new System.Windows.Forms.Panel();
            this.PNL_optionsAff = new System.Windows.Forms.Panel();
            this.BTN_pointeur = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_main = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_curseur = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_zoomPlus = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_zoomMoins = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_zoomDynamique = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_note = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_initGraph = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_afficherCourbe = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_afficherPoint = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_afficherVueGlobal = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_afficherVoies = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_graphSeul = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_tableauEtGraph = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_tableauSeul = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_tableauValeurs = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_tableauStats = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_tableauAlarmes = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_indiceConfinement = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_plage = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_optionsAffichage = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_developper = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_infoCampagne = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.PB_vueGlobal = new System.Windows.Forms.PictureBox();
            this.TV_voies = new Melredor.CTRL_TreeViewExtensions();
            this.UCC_graphique = new ElvaLia.UserChartControl();
            this.DGV_valeurs = new System.Windows.Forms.DataGridView();
            this.KTC_statistiques = new KiTable.KiTableControl();
            this.KTC_alarmes = new KiTable.KiTableControl();
            this.KTC_indiceConfinement = new KiTable.KiTableControl();
            this.RB_statGlobal = new System.Windows.Forms.RadioButton();
            this.RB_statZoom = new System.Windows.Forms.RadioButton();
            this.RB_statGlobalEtZoom = new System.Windows.Forms.RadioButton();
            this.TIM_online = new System.Windows.Forms.Timer(this.components);
            this.BGW_online = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.SC_droiteGauche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SC_vueGlobalVoie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SC_graphiqueTableau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_vueGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_valeurs)).BeginInit();
            this.SuspendLayout();
            // MS_menu
            this.MS_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fichierToolStripMenuItem, this.fonctionsToolStripMenuItem, this.outilsToolStripMenuItem });
            this.MS_menu.Name = "MS_menu";
            this.fichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.enregistrerToolStripMenuItem,
            this.enregistrerSousToolStripMenuItem,
            this.enregistrerPériodeToolStripMenuItem,
            this.ajouterFichierToolStripMenuItem,
            this.toolStripSeparator1,
            this.exporterToolStripMenuItem,
            this.toolStripSeparator2,
            this.réinitialisationDuFichierToolStripMenuItem,
            this.propriétésToolStripMenuItem,
            this.signerLeFichierToolStripMenuItem,
            this.toolStripSeparator3,
            this.aperçuAvantImpressionToolStripMenuItem,
            this.imprimerToolStripMenuItem,
            this.fermerToolStripMenuItem});
            this.exporterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tableauVersFichierCSVToolStripMenuItem,
            this.graphiqueVersImageToolStripMenuItem,
            this.rapportDeCampagneVersPDFToolStripMenuItem});
            this.fonctionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ajouterFonctionToolStripMenuItem,
            this.modifierFonctionToolStripMenuItem,
            this.supprimerFonctionToolStripMenuItem});
            this.outilsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.selectionnerPlageDePresenceToolStripMenuItem});
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.enregistrerToolStripMenuItem.Name = "enregistrerToolStripMenuItem";
            this.enregistrerToolStripMenuItem.Click += new System.EventHandler(this.EnregistrerToolStripMenuItem_Click);
            this.enregistrerSousToolStripMenuItem.Name = "enregistrerSousToolStripMenuItem";
            this.enregistrerSousToolStripMenuItem.Click += new System.EventHandler(this.EnregistrerSousToolStripMenuItem_Click);
            this.enregistrerPériodeToolStripMenuItem.Name = "enregistrerPériodeToolStripMenuItem";
            this.enregistrerPériodeToolStripMenuItem.Click += new System.EventHandler(this.EnregistrerPériodeToolStripMenuItem_Click);
            this.ajouterFichierToolStripMenuItem.Name = "ajouterFichierToolStripMenuItem";
            this.ajouterFichierToolStripMenuItem.Click += new System.EventHandler(this.AjouterFichierToolStripMenuItem_Click);
            this.exporterToolStripMenuItem.Name = "exporterToolStripMenuItem";
            this.tableauVersFichierCSVToolStripMenuItem.Name = "tableauVersFichierCSVToolStripMenuItem";
            this.tableauVersFichierCSVToolStripMenuItem.Click += new System.EventHandler(this.TableauVersFichierCSVToolStripMenuItem_Click);
            this.graphiqueVersImageToolStripMenuItem.Name = "graphiqueVersImageToolStripMenuItem";
            this.graphiqueVersImageToolStripMenuItem.Click += new System.EventHandler(this.GraphiqueVersImageToolStripMenuItem_Click);
            this.rapportDeCampagneVersPDFToolStripMenuItem.Name = "rapportDeCampagneVersPDFToolStripMenuItem";
            this.rapportDeCampagneVersPDFToolStripMenuItem.Click += new System.EventHandler(this.RapportDeCampagneVersPDFToolStripMenuItem_Click);
            this.réinitialisationDuFichierToolStripMenuItem.Name = "réinitialisationDuFichierToolStripMenuItem";
            this.réinitialisationDuFichierToolStripMenuItem.Click += new System.EventHandler(this.RéinitialisationDuFichierToolStripMenuItem_Click);
            this.propriétésToolStripMenuItem.Name = "propriétésToolStripMenuItem";
            this.propriétésToolStripMenuItem.Click += new System.EventHandler(this.PropriétésToolStripMenuItem_Click);
            this.signerLeFichierToolStripMenuItem.Name = "signerLeFichierToolStripMenuItem";
            this.signerLeFichierToolStripMenuItem.Click += new System.EventHandler(this.SignerLeFichierToolStripMenuItem_Click);
            this.aperçuAvantImpressionToolStripMenuItem.Name = "aperçuAvantImpressionToolStripMenuItem";
            this.aperçuAvantImpressionToolStripMenuItem.Click += new System.EventHandler(this.AperçuAvantImpressionToolStripMenuItem_Click);
            this.imprimerToolStripMenuItem.Name = "imprimerToolStripMenuItem";
            this.imprimerToolStripMenuItem.Click += new System.EventHandler(this.ImprimerToolStripMenuItem_Click);
            this.fermerToolStripMenuItem.Name = "fermerToolStripMenuItem";
            this.fermerToolStripMenuItem.Click += new System.EventHandler(this.FermerToolStripMenuItem_Click);
            this.fonctionsToolStripMenuItem.Name = "fonctionsToolStripMenuItem";
            this.ajouterFonctionToolStripMenuItem.Name = "ajouterFonctionToolStripMenuItem";
            this.ajouterFonctionToolStripMenuItem.Click += new System.EventHandler(this.AjouterFonctionToolStripMenuItem_Click);
            this.modifierFonctionToolStripMenuItem.Name = "modifierFonctionToolStripMenuItem";
            this.supprimerFonctionToolStripMenuItem.Name = "supprimerFonctionToolStripMenuItem";
            this.outilsToolStripMenuItem.Name = "outilsToolStripMenuItem";
            this.selectionnerPlageDePresenceToolStripMenuItem.Name = "selectionnerPlageDePresenceToolStripMenuItem";
            this.selectionnerPlageDePresenceToolStripMenuItem.Click += new System.EventHandler(this.SelectionnerPlagesDePresenceToolStripMenuItem_Click);
            this.fonctionsToolStripMenuItem.DropDownOpened += new System.EventHandler(this.FonctionsToolStripMenuItem_DropDownOpened);
            this.signerLeFichierToolStripMenuItem.Visible = false;
            // SC_droiteGauche : légende à gauche, outils, graphique et tableau à droite
            this.SC_droiteGauche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_droiteGauche.Name = "SC_droiteGauche";
            this.SC_droiteGauche.Panel1.Controls.Add(this.SC_vueGlobalVoie);
            this.SC_droiteGauche.Panel2.Controls.Add(this.SC_graphiqueTableau);
            this.SC_droiteGauche.Panel2.Controls.Add(this.PNL_outils);
            this.SC_droiteGauche.Size = new System.Drawing.Size(1000, 676);
            this.SC_droiteGauche.SplitterDistance = 280;
            // SC_vueGlobalVoie
            this.SC_vueGlobalVoie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_vueGlobalVoie.Name = "SC_vueGlobalVoie";
            this.SC_vueGlobalVoie.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SC_vueGlobalVoie.Panel1.Controls.Add(this.PNL_VueGlobal);
            this.SC_vueGlobalVoie.Panel2.Controls.Add(this.PNL_voies);
            this.SC_vueGlobalVoie.Size = new System.Drawing.Size(280, 676);
            this.SC_vueGlobalVoie.SplitterDistance = 150;
            // SC_graphiqueTableau
            this.SC_graphiqueTableau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_graphiqueTableau.Name = "SC_graphiqueTableau";
            this.SC_graphiqueTableau.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SC_graphiqueTableau.Panel1.Controls.Add(this.PNL_Graphique);
            this.SC_graphiqueTableau.Panel2.Controls.Add(this.PNL_Tableau);
            this.SC_graphiqueTableau.Size = new System.Drawing.Size(716, 636);
            this.SC_graphiqueTableau.SplitterDistance = 360;
            // PNL_VueGlobal
            this.PNL_VueGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_VueGlobal.Name = "PNL_VueGlobal";
            this.PNL_VueGlobal.Controls.Add(this.PB_vueGlobal);
            this.PNL_VueGlobal.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            // PNL_voies
            this.PNL_voies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_voies.Name = "PNL_voies";
            this.PNL_voies.Controls.Add(this.TV_voies);
            this.PNL_voies.Controls.Add(this.PNL_outilsLegende);
            this.PNL_voies.Controls.Add(this.PNL_enteteLegende);
            this.PNL_voies.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            // PNL_Graphique
            this.PNL_Graphique.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Graphique.Name = "PNL_Graphique";
            this.PNL_Graphique.Controls.Add(this.PNL_graph);
            this.PNL_Graphique.Controls.Add(this.PNL_enteteGraphique);
            this.PNL_Graphique.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            // PNL_Tableau
            this.PNL_Tableau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Tableau.Name = "PNL_Tableau";
            this.PNL_Tableau.Controls.Add(this.PNL_tableaux);
            this.PNL_Tableau.Controls.Add(this.PNL_enteteTableau);
            this.PNL_Tableau.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            // PB_vueGlobal
            this.PB_vueGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PB_vueGlobal.Name = "PB_vueGlobal";
            this.PB_vueGlobal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_vueGlobal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB_vueGlobal_MouseDown);
            this.PB_vueGlobal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PB_vueGlobal_MouseMove);
            this.PB_vueGlobal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PB_vueGlobal_MouseUp);
            this.PB_vueGlobal.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_vueGlobal_Paint);
            // PNL_enteteLegende, PNL_outilsLegende, TV_voies
            this.PNL_enteteLegende.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_enteteLegende.Height = 4;
            this.PNL_enteteLegende.Name = "PNL_enteteLegende";
            this.PNL_outilsLegende.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_outilsLegende.Height = 36;
            this.PNL_outilsLegende.Name = "PNL_outilsLegende";
            this.TV_voies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV_voies.Name = "TV_voies";
            this.TV_voies.CheckBoxes = true;
            this.TV_voies.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TV_voies_AfterCheck);
            this.TV_voies.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TV_voies_NodeMouseClick);
            this.TV_voies.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TV_voies_NodeMouseDoubleClick);
            this.TV_voies.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TV_voies_BeforeExpandCollapse);
            this.TV_voies.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.TV_voies_BeforeExpandCollapse);
            // PNL_outils : barres d'outils du graphique, de l'affichage et des tableaux
            this.PNL_outils.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_outils.Height = 40;
            this.PNL_outils.Name = "PNL_outils";
            this.PNL_outils.Controls.Add(this.PNL_outilsTableau);
            this.PNL_outils.Controls.Add(this.PNL_outilsAffichage);
            this.PNL_outils.Controls.Add(this.PNL_outilsGraphique);
            this.PNL_outilsGraphique.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_outilsGraphique.Name = "PNL_outilsGraphique";
            this.PNL_outilsGraphique.Width = 364;
            this.PNL_outilsAffichage.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_outilsAffichage.Name = "PNL_outilsAffichage";
            this.PNL_outilsAffichage.Width = 184;
            this.PNL_outilsTableau.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_outilsTableau.Name = "PNL_outilsTableau";
            this.PNL_outilsTableau.Width = 184;
            this.PNL_outilsGraphique.Controls.Add(this.BTN_pointeur);
            this.BTN_pointeur.Name = "BTN_pointeur";
            this.BTN_pointeur.Location = new System.Drawing.Point(2, 2);
            this.BTN_pointeur.Size = new System.Drawing.Size(32, 32);
            this.BTN_pointeur.Selected = true;
            this.BTN_pointeur.Click += new System.EventHandler(this.BTN_pointeur_Click);
            this.PNL_outilsGraphique.Controls.Add(this.BTN_main);
            this.BTN_main.Name = "BTN_main";
            this.BTN_main.Location = new System.Drawing.Point(38, 2);
            this.BTN_main.Size = new System.Drawing.Size(32, 32);
            this.BTN_main.Click += new System.EventHandler(this.BTN_main_Click);
            this.PNL_outilsGraphique.Controls.Add(this.BTN_curseur);
            this.BTN_curseur.Name = "BTN_curseur";
            this.BTN_curseur.Location = new System.Drawing.Point(74, 2);
            this.BTN_curseur.Size = new System.Drawing.Size(32, 32);
            this.BTN_curseur.Click += new System.EventHandler(this.BTN_curseur_Click);
            this.PNL_outilsGraphique.Controls.Add(this.BTN_zoomPlus);
            this.BTN_zoomPlus.Name = "BTN_zoomPlus";
            this.BTN_zoomPlus.Location = new System.Drawing.Point(110, 2);
            this.BTN_zoomPlus.Size = new System.Drawing.Size(32, 32);
            this.BTN_zoomPlus.Click += new System.EventHandler(this.BTN_zoomPlus_Click);
            this.PNL_outilsGraphique.Controls.Add(this.BTN_zoomMoins);
            this.BTN_zoomMoins.Name = "BTN_zoomMoins";
            this.BTN_zoomMoins.Location = new System.Drawing.Point(146, 2);
            this.BTN_zoomMoins.Size = new System.Drawing.Size(32, 32);
            this.BTN_zoomMoins.Click += new System.EventHandler(this.BTN_zoomMoins_Click);
            this.PNL_outilsGraphique.Controls.Add(this.BTN_zoomDynamique);
            this.BTN_zoomDynamique.Name = "BTN_zoomDynamique";
            this.BTN_zoomDynamique.Location = new System.Drawing.Point(182, 2);
            this.BTN_zoomDynamique.Size = new System.Drawing.Size(32, 32);
            this.BTN_zoomDynamique.Click += new System.EventHandler(this.BTN_zoomDynamique_Click);
            this.PNL_outilsGraphique.Controls.Add(this.BTN_note);
            this.BTN_note.Name = "BTN_note";
            this.BTN_note.Location = new System.Drawing.Point(218, 2);
            this.BTN_note.Size = new System.Drawing.Size(32, 32);
            this.BTN_note.Click += new System.EventHandler(this.BTN_note_Click);
            this.PNL_outilsGraphique.Controls.Add(this.BTN_initGraph);
            this.BTN_initGraph.Name = "BTN_initGraph";
            this.BTN_initGraph.Location = new System.Drawing.Point(254, 2);
            this.BTN_initGraph.Size = new System.Drawing.Size(32, 32);
            this.BTN_initGraph.Click += new System.EventHandler(this.BTN_initGraph_Click);
            this.PNL_outilsGraphique.Controls.Add(this.BTN_afficherCourbe);
            this.BTN_afficherCourbe.Name = "BTN_afficherCourbe";
            this.BTN_afficherCourbe.Location = new System.Drawing.Point(290, 2);
            this.BTN_afficherCourbe.Size = new System.Drawing.Size(32, 32);
            this.BTN_afficherCourbe.Selected = true;
            this.BTN_afficherCourbe.Click += new System.EventHandler(this.BTN_afficherCourbe_Click);
            this.PNL_outilsGraphique.Controls.Add(this.BTN_afficherPoint);
            this.BTN_afficherPoint.Name = "BTN_afficherPoint";
            this.BTN_afficherPoint.Location = new System.Drawing.Point(326, 2);
            this.BTN_afficherPoint.Size = new System.Drawing.Size(32, 32);
            this.BTN_afficherPoint.Click += new System.EventHandler(this.BTN_afficherPoint_Click);
            this.PNL_outilsAffichage.Controls.Add(this.BTN_afficherVueGlobal);
            this.BTN_afficherVueGlobal.Name = "BTN_afficherVueGlobal";
            this.BTN_afficherVueGlobal.Location = new System.Drawing.Point(2, 2);
            this.BTN_afficherVueGlobal.Size = new System.Drawing.Size(32, 32);
            this.BTN_afficherVueGlobal.Selected = true;
            this.BTN_afficherVueGlobal.Click += new System.EventHandler(this.BTN_afficherVueGlobal_Click);
            this.PNL_outilsAffichage.Controls.Add(this.BTN_afficherVoies);
            this.BTN_afficherVoies.Name = "BTN_afficherVoies";
            this.BTN_afficherVoies.Location = new System.Drawing.Point(38, 2);
            this.BTN_afficherVoies.Size = new System.Drawing.Size(32, 32);
            this.BTN_afficherVoies.Selected = true;
            this.BTN_afficherVoies.Click += new System.EventHandler(this.BTN_afficherVoies_Click);
            this.PNL_outilsAffichage.Controls.Add(this.BTN_graphSeul);
            this.BTN_graphSeul.Name = "BTN_graphSeul";
            this.BTN_graphSeul.Location = new System.Drawing.Point(74, 2);
            this.BTN_graphSeul.Size = new System.Drawing.Size(32, 32);
            this.BTN_graphSeul.Click += new System.EventHandler(this.BTN_graphSeul_Click);
            this.PNL_outilsAffichage.Controls.Add(this.BTN_tableauEtGraph);
            this.BTN_tableauEtGraph.Name = "BTN_tableauEtGraph";
            this.BTN_tableauEtGraph.Location = new System.Drawing.Point(110, 2);
            this.BTN_tableauEtGraph.Size = new System.Drawing.Size(32, 32);
            this.BTN_tableauEtGraph.Selected = true;
            this.BTN_tableauEtGraph.Click += new System.EventHandler(this.BTN_tableauEtGraph_Click);
            this.PNL_outilsAffichage.Controls.Add(this.BTN_tableauSeul);
            this.BTN_tableauSeul.Name = "BTN_tableauSeul";
            this.BTN_tableauSeul.Location = new System.Drawing.Point(146, 2);
            this.BTN_tableauSeul.Size = new System.Drawing.Size(32, 32);
            this.BTN_tableauSeul.Click += new System.EventHandler(this.BTN_tableauSeul_Click);
            this.PNL_outilsTableau.Controls.Add(this.BTN_tableauValeurs);
            this.BTN_tableauValeurs.Name = "BTN_tableauValeurs";
            this.BTN_tableauValeurs.Location = new System.Drawing.Point(2, 2);
            this.BTN_tableauValeurs.Size = new System.Drawing.Size(32, 32);
            this.BTN_tableauValeurs.Selected = true;
            this.BTN_tableauValeurs.Click += new System.EventHandler(this.BTN_tableauValeurs_Click);
            this.PNL_outilsTableau.Controls.Add(this.BTN_tableauStats);
            this.BTN_tableauStats.Name = "BTN_tableauStats";
            this.BTN_tableauStats.Location = new System.Drawing.Point(38, 2);
            this.BTN_tableauStats.Size = new System.Drawing.Size(32, 32);
            this.BTN_tableauStats.Click += new System.EventHandler(this.BTN_tableauStats_Click);
            this.PNL_outilsTableau.Controls.Add(this.BTN_tableauAlarmes);
            this.BTN_tableauAlarmes.Name = "BTN_tableauAlarmes";
            this.BTN_tableauAlarmes.Location = new System.Drawing.Point(74, 2);
            this.BTN_tableauAlarmes.Size = new System.Drawing.Size(32, 32);
            this.BTN_tableauAlarmes.Click += new System.EventHandler(this.BTN_tableauAlarmes_Click);
            this.PNL_outilsTableau.Controls.Add(this.BTN_indiceConfinement);
            this.BTN_indiceConfinement.Name = "BTN_indiceConfinement";
            this.BTN_indiceConfinement.Location = new System.Drawing.Point(110, 2);
            this.BTN_indiceConfinement.Size = new System.Drawing.Size(32, 32);
            this.BTN_indiceConfinement.Click += new System.EventHandler(this.BTN_indiceConfinement_Click);
            this.PNL_outilsTableau.Controls.Add(this.BTN_plage);
            this.BTN_plage.Name = "BTN_plage";
            this.BTN_plage.Location = new System.Drawing.Point(146, 2);
            this.BTN_plage.Size = new System.Drawing.Size(32, 32);
            this.BTN_plage.Click += new System.EventHandler(this.BTN_plage_Click);
            this.PNL_outilsLegende.Controls.Add(this.BTN_optionsAffichage);
            this.BTN_optionsAffichage.Name = "BTN_optionsAffichage";
            this.BTN_optionsAffichage.Location = new System.Drawing.Point(2, 2);
            this.BTN_optionsAffichage.Size = new System.Drawing.Size(110, 32);
            this.BTN_optionsAffichage.Click += new System.EventHandler(this.BTN_optionsAffichage_Click);
            this.PNL_outilsLegende.Controls.Add(this.BTN_developper);
            this.BTN_developper.Name = "BTN_developper";
            this.BTN_developper.Location = new System.Drawing.Point(116, 2);
            this.BTN_developper.Size = new System.Drawing.Size(32, 32);
            this.BTN_developper.Click += new System.EventHandler(this.BTN_developper_Click);
            this.PNL_outilsLegende.Controls.Add(this.BTN_infoCampagne);
            this.BTN_infoCampagne.Name = "BTN_infoCampagne";
            this.BTN_infoCampagne.Location = new System.Drawing.Point(152, 2);
            this.BTN_infoCampagne.Size = new System.Drawing.Size(100, 32);
            this.BTN_infoCampagne.Click += new System.EventHandler(this.BTN_infoCampagne_Click);
            // PNL_enteteGraphique, PNL_graph, UCC_graphique
            this.PNL_enteteGraphique.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_enteteGraphique.Height = 4;
            this.PNL_enteteGraphique.Name = "PNL_enteteGraphique";
            this.PNL_graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_graph.Name = "PNL_graph";
            this.PNL_graph.Controls.Add(this.UCC_graphique);
            this.UCC_graphique.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCC_graphique.Name = "UCC_graphique";
            // PNL_enteteTableau (reçoit PNL_outils2 en affichage du tableau seul), PNL_tableaux
            this.PNL_enteteTableau.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_enteteTableau.Height = 40;
            this.PNL_enteteTableau.Name = "PNL_enteteTableau";
            this.PNL_enteteTableau.Controls.Add(this.PNL_outils2);
            this.PNL_outils2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_outils2.Name = "PNL_outils2";
            this.PNL_outils2.Visible = false;
            this.PNL_tableaux.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_tableaux.Name = "PNL_tableaux";
            this.PNL_tableaux.Controls.Add(this.DGV_valeurs);
            this.PNL_tableaux.Controls.Add(this.PNL_statistiques);
            this.PNL_tableaux.Controls.Add(this.PNL_alarmes);
            this.PNL_tableaux.Controls.Add(this.PNL_indiceConfinement);
            this.PNL_statistiques.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_statistiques.Name = "PNL_statistiques";
            this.PNL_statistiques.Controls.Add(this.KTC_statistiques);
            this.KTC_statistiques.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KTC_statistiques.Name = "KTC_statistiques";
            this.PNL_alarmes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_alarmes.Name = "PNL_alarmes";
            this.PNL_alarmes.Controls.Add(this.KTC_alarmes);
            this.KTC_alarmes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KTC_alarmes.Name = "KTC_alarmes";
            this.PNL_indiceConfinement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_indiceConfinement.Name = "PNL_indiceConfinement";
            this.PNL_indiceConfinement.Controls.Add(this.KTC_indiceConfinement);
            this.KTC_indiceConfinement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KTC_indiceConfinement.Name = "KTC_indiceConfinement";
            // DGV_valeurs
            this.DGV_valeurs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_valeurs.Name = "DGV_valeurs";
            this.DGV_valeurs.AllowUserToAddRows = false;
            this.DGV_valeurs.AllowUserToDeleteRows = false;
            this.DGV_valeurs.ReadOnly = true;
            this.DGV_valeurs.RowHeadersVisible = false;
            this.DGV_valeurs.EnableHeadersVisualStyles = false;
            this.DGV_valeurs.BackgroundColor = System.Drawing.Color.White;
            this.DGV_valeurs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_valeurs.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DGV_valeurs_RowPrePaint);
            // PNL_optionsAff : choix des statistiques de la légende, ouvert sous BTN_optionsAffichage
            this.PNL_optionsAff.Name = "PNL_optionsAff";
            this.PNL_optionsAff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_optionsAff.BackColor = System.Drawing.Color.White;
            this.PNL_optionsAff.Size = new System.Drawing.Size(220, 80);
            this.PNL_optionsAff.Visible = false;
            this.PNL_optionsAff.Controls.Add(this.RB_statGlobal);
            this.RB_statGlobal.Name = "RB_statGlobal";
            this.RB_statGlobal.Location = new System.Drawing.Point(6, 4);
            this.RB_statGlobal.Size = new System.Drawing.Size(206, 22);
            this.RB_statGlobal.Checked = true;
            this.RB_statGlobal.CheckedChanged += new System.EventHandler(this.RB_stat_CheckedChanged);
            this.PNL_optionsAff.Controls.Add(this.RB_statZoom);
            this.RB_statZoom.Name = "RB_statZoom";
            this.RB_statZoom.Location = new System.Drawing.Point(6, 28);
            this.RB_statZoom.Size = new System.Drawing.Size(206, 22);
            this.RB_statZoom.CheckedChanged += new System.EventHandler(this.RB_stat_CheckedChanged);
            this.PNL_optionsAff.Controls.Add(this.RB_statGlobalEtZoom);
            this.RB_statGlobalEtZoom.Name = "RB_statGlobalEtZoom";
            this.RB_statGlobalEtZoom.Location = new System.Drawing.Point(6, 52);
            this.RB_statGlobalEtZoom.Size = new System.Drawing.Size(206, 22);
            this.RB_statGlobalEtZoom.CheckedChanged += new System.EventHandler(this.RB_stat_CheckedChanged);
            // TIM_online, BGW_online
            this.TIM_online.Tick += new System.EventHandler(this.TIM_online_Tick);
            this.BGW_online.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGW_online_DoWork);
            this.BGW_online.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGW_online_RunWorkerCompleted);
            // FRM_campagne
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.PNL_optionsAff);
            this.Controls.Add(this.SC_droiteGauche);
            this.Controls.Add(this.MS_menu);
            this.MainMenuStrip = this.MS_menu;
            this.Name = "FRM_campagne";
            this.Shown += new System.EventHandler(this.FRM_campagne_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FRM_campagne_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_valeurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_vueGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SC_graphiqueTableau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SC_vueGlobalVoie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SC_droiteGauche)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
