namespace Melredor
{
    partial class FRM_main
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.MS_principal = new System.Windows.Forms.MenuStrip();
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ouvrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerSousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerPériodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajouterFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.réinitialisationDuFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propriétésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signerLeFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exporterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exporterTableauEnCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exporterGraphiqueEnImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exporterRapportEnPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aperçuAvantImpressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitterConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fonctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistreurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.déchargementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajustageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baseDeProduitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interfaceKT20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outilsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.langueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionDesFichesClientsEtOpérateursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionDesModèlesDePlageDePrésenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.journalDesEvenementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aideToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aProposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.PNL_boutons = new System.Windows.Forms.Panel();
            this.BTN_ouvrir = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_enregistrer = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_exporter = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_apercu = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_imprimer = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_dechargerApp = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_configurerApp = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_online = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_option = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_KT20 = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_utilisateur = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.PNL_fichiers = new System.Windows.Forms.Panel();
            this.LBL_campagnes = new System.Windows.Forms.Label();
            this.GL_campagnes = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.TV_fichiers = new System.Windows.Forms.TreeView();
            this.GL_fichierRecent = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.GLB_fichierRecent = new SOFT_DESIGNUI.ListBox.GraphicListBox();
            this.MTC_campagnes = new MdiTabControl.TabControl();
            this.MenuPrincipal = new System.Windows.Forms.Panel();
            this._accueil = new Melredor.Controls.CTRL_accueil();
            this.MS_principal.SuspendLayout();
            this.PNL_boutons.SuspendLayout();
            this.PNL_fichiers.SuspendLayout();
            this.MenuPrincipal.SuspendLayout();
            this.SuspendLayout();
            //
            // MS_principal
            //
            this.MS_principal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichierToolStripMenuItem,
            this.editionToolStripMenuItem,
            this.enregistreurToolStripMenuItem,
            this.outilsToolStripMenuItem,
            this.aideToolStripMenuItem});
            this.MS_principal.Location = new System.Drawing.Point(0, 0);
            this.MS_principal.Name = "MS_principal";
            this.MS_principal.Size = new System.Drawing.Size(1024, 24);
            this.MS_principal.TabIndex = 0;
            //
            // fichierToolStripMenuItem
            //
            this.fichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ouvrirToolStripMenuItem,
            this.fermerToolStripMenuItem,
            this.toolStripSeparator1,
            this.enregistrerToolStripMenuItem,
            this.enregistrerSousToolStripMenuItem,
            this.enregistrerPériodeToolStripMenuItem,
            this.ajouterFichierToolStripMenuItem,
            this.réinitialisationDuFichierToolStripMenuItem,
            this.toolStripSeparator3,
            this.propriétésToolStripMenuItem,
            this.signerLeFichierToolStripMenuItem,
            this.toolStripSeparator2,
            this.exporterToolStripMenuItem,
            this.aperçuAvantImpressionToolStripMenuItem,
            this.imprimerToolStripMenuItem,
            this.toolStripSeparator4,
            this.quitterConfigMenuItem,
            this.quitterToolStripMenuItem});
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.fichierToolStripMenuItem.Text = "Fichier";
            //
            // ouvrirToolStripMenuItem
            //
            this.ouvrirToolStripMenuItem.Name = "ouvrirToolStripMenuItem";
            this.ouvrirToolStripMenuItem.Text = "Ouvrir";
            this.ouvrirToolStripMenuItem.Click += new System.EventHandler(this.BTN_ouvrir_Click);
            //
            // fermerToolStripMenuItem
            //
            this.fermerToolStripMenuItem.Name = "fermerToolStripMenuItem";
            this.fermerToolStripMenuItem.Text = "Fermer";
            this.fermerToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // enregistrerToolStripMenuItem
            //
            this.enregistrerToolStripMenuItem.Name = "enregistrerToolStripMenuItem";
            this.enregistrerToolStripMenuItem.Text = "Enregistrer";
            this.enregistrerToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // enregistrerSousToolStripMenuItem
            //
            this.enregistrerSousToolStripMenuItem.Name = "enregistrerSousToolStripMenuItem";
            this.enregistrerSousToolStripMenuItem.Text = "Enregistrer sous";
            this.enregistrerSousToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // enregistrerPériodeToolStripMenuItem
            //
            this.enregistrerPériodeToolStripMenuItem.Name = "enregistrerPériodeToolStripMenuItem";
            this.enregistrerPériodeToolStripMenuItem.Text = "Enregistrer la période";
            this.enregistrerPériodeToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // ajouterFichierToolStripMenuItem
            //
            this.ajouterFichierToolStripMenuItem.Name = "ajouterFichierToolStripMenuItem";
            this.ajouterFichierToolStripMenuItem.Text = "Ajouter un fichier";
            this.ajouterFichierToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // réinitialisationDuFichierToolStripMenuItem
            //
            this.réinitialisationDuFichierToolStripMenuItem.Name = "réinitialisationDuFichierToolStripMenuItem";
            this.réinitialisationDuFichierToolStripMenuItem.Text = "Réinitialisation du fichier";
            this.réinitialisationDuFichierToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // propriétésToolStripMenuItem
            //
            this.propriétésToolStripMenuItem.Name = "propriétésToolStripMenuItem";
            this.propriétésToolStripMenuItem.Text = "Propriétés";
            this.propriétésToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // signerLeFichierToolStripMenuItem
            //
            this.signerLeFichierToolStripMenuItem.Name = "signerLeFichierToolStripMenuItem";
            this.signerLeFichierToolStripMenuItem.Text = "Signer le fichier";
            this.signerLeFichierToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // exporterToolStripMenuItem
            //
            this.exporterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exporterTableauEnCSVToolStripMenuItem,
            this.exporterGraphiqueEnImageToolStripMenuItem,
            this.exporterRapportEnPDFToolStripMenuItem});
            this.exporterToolStripMenuItem.Name = "exporterToolStripMenuItem";
            this.exporterToolStripMenuItem.Text = "Exporter";
            //
            // exporterTableauEnCSVToolStripMenuItem
            //
            this.exporterTableauEnCSVToolStripMenuItem.Name = "exporterTableauEnCSVToolStripMenuItem";
            this.exporterTableauEnCSVToolStripMenuItem.Tag = "tableauVersFichierCSVToolStripMenuItem";
            this.exporterTableauEnCSVToolStripMenuItem.Text = "Tableau en CSV";
            this.exporterTableauEnCSVToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // exporterGraphiqueEnImageToolStripMenuItem
            //
            this.exporterGraphiqueEnImageToolStripMenuItem.Name = "exporterGraphiqueEnImageToolStripMenuItem";
            this.exporterGraphiqueEnImageToolStripMenuItem.Tag = "graphiqueVersImageToolStripMenuItem";
            this.exporterGraphiqueEnImageToolStripMenuItem.Text = "Graphique en image";
            this.exporterGraphiqueEnImageToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // exporterRapportEnPDFToolStripMenuItem
            //
            this.exporterRapportEnPDFToolStripMenuItem.Name = "exporterRapportEnPDFToolStripMenuItem";
            this.exporterRapportEnPDFToolStripMenuItem.Tag = "rapportDeCampagneVersPDFToolStripMenuItem";
            this.exporterRapportEnPDFToolStripMenuItem.Text = "Rapport en PDF";
            this.exporterRapportEnPDFToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // aperçuAvantImpressionToolStripMenuItem
            //
            this.aperçuAvantImpressionToolStripMenuItem.Name = "aperçuAvantImpressionToolStripMenuItem";
            this.aperçuAvantImpressionToolStripMenuItem.Text = "Aperçu avant impression";
            this.aperçuAvantImpressionToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // imprimerToolStripMenuItem
            //
            this.imprimerToolStripMenuItem.Name = "imprimerToolStripMenuItem";
            this.imprimerToolStripMenuItem.Text = "Imprimer";
            this.imprimerToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // quitterConfigMenuItem
            //
            this.quitterConfigMenuItem.Name = "quitterConfigMenuItem";
            this.quitterConfigMenuItem.Text = "Quitter la configuration";
            this.quitterConfigMenuItem.Visible = false;
            this.quitterConfigMenuItem.Click += new System.EventHandler(this.quitterConfigMenuItem_Click);
            //
            // quitterToolStripMenuItem
            //
            this.quitterToolStripMenuItem.Name = "quitterToolStripMenuItem";
            this.quitterToolStripMenuItem.Text = "Quitter";
            this.quitterToolStripMenuItem.Click += new System.EventHandler(this.quitterToolStripMenuItem_Click);
            //
            // editionToolStripMenuItem
            //
            this.editionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fonctionsToolStripMenuItem});
            this.editionToolStripMenuItem.Name = "editionToolStripMenuItem";
            this.editionToolStripMenuItem.Text = "Edition";
            //
            // fonctionsToolStripMenuItem
            //
            this.fonctionsToolStripMenuItem.Name = "fonctionsToolStripMenuItem";
            this.fonctionsToolStripMenuItem.Text = "Fonctions";
            this.fonctionsToolStripMenuItem.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // enregistreurToolStripMenuItem
            //
            this.enregistreurToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.déchargementToolStripMenuItem,
            this.ajustageToolStripMenuItem,
            this.toolStripSeparator6,
            this.baseDeProduitsToolStripMenuItem,
            this.interfaceKT20ToolStripMenuItem});
            this.enregistreurToolStripMenuItem.Name = "enregistreurToolStripMenuItem";
            this.enregistreurToolStripMenuItem.Text = "Enregistreur";
            //
            // configurationToolStripMenuItem
            //
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Text = "Configuration";
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.BTN_configurerApp_Click);
            //
            // déchargementToolStripMenuItem
            //
            this.déchargementToolStripMenuItem.Name = "déchargementToolStripMenuItem";
            this.déchargementToolStripMenuItem.Text = "Déchargement";
            this.déchargementToolStripMenuItem.Click += new System.EventHandler(this.BTN_dechargerApp_Click);
            //
            // ajustageToolStripMenuItem
            //
            this.ajustageToolStripMenuItem.Name = "ajustageToolStripMenuItem";
            this.ajustageToolStripMenuItem.Text = "Ajustage";
            this.ajustageToolStripMenuItem.Click += new System.EventHandler(this.ajustageToolStripMenuItem_Click);
            //
            // baseDeProduitsToolStripMenuItem
            //
            this.baseDeProduitsToolStripMenuItem.Name = "baseDeProduitsToolStripMenuItem";
            this.baseDeProduitsToolStripMenuItem.Text = "Base de produits";
            //
            // interfaceKT20ToolStripMenuItem
            //
            this.interfaceKT20ToolStripMenuItem.Name = "interfaceKT20ToolStripMenuItem";
            this.interfaceKT20ToolStripMenuItem.Text = "Interface KT20";
            //
            // outilsToolStripMenuItem
            //
            this.outilsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.langueToolStripMenuItem,
            this.gestionDesFichesClientsEtOpérateursToolStripMenuItem,
            this.gestionDesModèlesDePlageDePrésenceToolStripMenuItem,
            this.toolStripSeparator5,
            this.journalDesEvenementsToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.outilsToolStripMenuItem.Name = "outilsToolStripMenuItem";
            this.outilsToolStripMenuItem.Text = "Outils";
            //
            // langueToolStripMenuItem
            //
            this.langueToolStripMenuItem.Name = "langueToolStripMenuItem";
            this.langueToolStripMenuItem.Text = "Langue";
            //
            // gestionDesFichesClientsEtOpérateursToolStripMenuItem
            //
            this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Name = "gestionDesFichesClientsEtOpérateursToolStripMenuItem";
            this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Text = "Fiches clients et opérateurs";
            this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Click += new System.EventHandler(this.gestionDesFichesClientsEtOpérateursToolStripMenuItem_Click);
            //
            // gestionDesModèlesDePlageDePrésenceToolStripMenuItem
            //
            this.gestionDesModèlesDePlageDePrésenceToolStripMenuItem.Name = "gestionDesModèlesDePlageDePrésenceToolStripMenuItem";
            this.gestionDesModèlesDePlageDePrésenceToolStripMenuItem.Text = "Modèles de plages de présence";
            this.gestionDesModèlesDePlageDePrésenceToolStripMenuItem.Click += new System.EventHandler(this.gestionDesModèlesDePlageDePrésenceToolStripMenuItem_Click);
            //
            // journalDesEvenementsToolStripMenuItem
            //
            this.journalDesEvenementsToolStripMenuItem.Name = "journalDesEvenementsToolStripMenuItem";
            this.journalDesEvenementsToolStripMenuItem.Text = "Journal des événements";
            this.journalDesEvenementsToolStripMenuItem.Click += new System.EventHandler(this.journalDesEvenementsToolStripMenuItem_Click);
            //
            // optionsToolStripMenuItem
            //
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.BTN_option_Click);
            //
            // aideToolStripMenuItem
            //
            this.aideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aideToolStripMenuItem1,
            this.aProposToolStripMenuItem,
            this.licenseToolStripMenuItem});
            this.aideToolStripMenuItem.Name = "aideToolStripMenuItem";
            this.aideToolStripMenuItem.Text = "?";
            //
            // aideToolStripMenuItem1
            //
            this.aideToolStripMenuItem1.Name = "aideToolStripMenuItem1";
            this.aideToolStripMenuItem1.Text = "Aide";
            //
            // aProposToolStripMenuItem
            //
            this.aProposToolStripMenuItem.Name = "aProposToolStripMenuItem";
            this.aProposToolStripMenuItem.Text = "A propos";
            //
            // licenseToolStripMenuItem
            //
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Text = "Licence";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            //
            // PNL_boutons
            //
            this.PNL_boutons.Controls.Add(this.BTN_ouvrir);
            this.PNL_boutons.Controls.Add(this.BTN_enregistrer);
            this.PNL_boutons.Controls.Add(this.BTN_exporter);
            this.PNL_boutons.Controls.Add(this.BTN_apercu);
            this.PNL_boutons.Controls.Add(this.BTN_imprimer);
            this.PNL_boutons.Controls.Add(this.BTN_dechargerApp);
            this.PNL_boutons.Controls.Add(this.BTN_configurerApp);
            this.PNL_boutons.Controls.Add(this.BTN_online);
            this.PNL_boutons.Controls.Add(this.BTN_option);
            this.PNL_boutons.Controls.Add(this.BTN_KT20);
            this.PNL_boutons.Controls.Add(this.BTN_utilisateur);
            this.PNL_boutons.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_boutons.Location = new System.Drawing.Point(0, 24);
            this.PNL_boutons.Name = "PNL_boutons";
            this.PNL_boutons.Size = new System.Drawing.Size(1024, 52);
            this.PNL_boutons.TabIndex = 1;
            //
            // BTN_ouvrir
            //
            this.BTN_ouvrir.Location = new System.Drawing.Point(3, 3);
            this.BTN_ouvrir.Name = "BTN_ouvrir";
            this.BTN_ouvrir.Size = new System.Drawing.Size(46, 46);
            this.BTN_ouvrir.TabIndex = 0;
            this.BTN_ouvrir.Click += new System.EventHandler(this.BTN_ouvrir_Click);
            //
            // BTN_enregistrer
            //
            this.BTN_enregistrer.Location = new System.Drawing.Point(46, 3);
            this.BTN_enregistrer.Name = "BTN_enregistrer";
            this.BTN_enregistrer.Size = new System.Drawing.Size(46, 46);
            this.BTN_enregistrer.Tag = "enregistrerToolStripMenuItem";
            this.BTN_enregistrer.TabIndex = 1;
            this.BTN_enregistrer.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // BTN_exporter
            //
            this.BTN_exporter.Location = new System.Drawing.Point(89, 3);
            this.BTN_exporter.Name = "BTN_exporter";
            this.BTN_exporter.Size = new System.Drawing.Size(46, 46);
            this.BTN_exporter.TabIndex = 2;
            this.BTN_exporter.Click += new System.EventHandler(this.BTN_exporter_Click);
            //
            // BTN_apercu
            //
            this.BTN_apercu.Location = new System.Drawing.Point(132, 3);
            this.BTN_apercu.Name = "BTN_apercu";
            this.BTN_apercu.Size = new System.Drawing.Size(46, 46);
            this.BTN_apercu.Tag = "aperçuAvantImpressionToolStripMenuItem";
            this.BTN_apercu.TabIndex = 3;
            this.BTN_apercu.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // BTN_imprimer
            //
            this.BTN_imprimer.Location = new System.Drawing.Point(175, 3);
            this.BTN_imprimer.Name = "BTN_imprimer";
            this.BTN_imprimer.Size = new System.Drawing.Size(46, 46);
            this.BTN_imprimer.Tag = "imprimerToolStripMenuItem";
            this.BTN_imprimer.TabIndex = 4;
            this.BTN_imprimer.Click += new System.EventHandler(this.CommandeCampagne_Click);
            //
            // BTN_dechargerApp
            //
            this.BTN_dechargerApp.Location = new System.Drawing.Point(227, 3);
            this.BTN_dechargerApp.Name = "BTN_dechargerApp";
            this.BTN_dechargerApp.Size = new System.Drawing.Size(46, 46);
            this.BTN_dechargerApp.TabIndex = 5;
            this.BTN_dechargerApp.Click += new System.EventHandler(this.BTN_dechargerApp_Click);
            //
            // BTN_configurerApp
            //
            this.BTN_configurerApp.Location = new System.Drawing.Point(270, 3);
            this.BTN_configurerApp.Name = "BTN_configurerApp";
            this.BTN_configurerApp.Size = new System.Drawing.Size(46, 46);
            this.BTN_configurerApp.TabIndex = 6;
            this.BTN_configurerApp.Click += new System.EventHandler(this.BTN_configurerApp_Click);
            //
            // BTN_online
            //
            this.BTN_online.Location = new System.Drawing.Point(322, 3);
            this.BTN_online.Name = "BTN_online";
            this.BTN_online.Size = new System.Drawing.Size(46, 46);
            this.BTN_online.TabIndex = 7;
            this.BTN_online.Click += new System.EventHandler(this.BTN_online_Click);
            //
            // BTN_option
            //
            this.BTN_option.Location = new System.Drawing.Point(365, 3);
            this.BTN_option.Name = "BTN_option";
            this.BTN_option.Size = new System.Drawing.Size(46, 46);
            this.BTN_option.TabIndex = 8;
            this.BTN_option.Click += new System.EventHandler(this.BTN_option_Click);
            //
            // BTN_KT20
            //
            this.BTN_KT20.Location = new System.Drawing.Point(417, 3);
            this.BTN_KT20.Name = "BTN_KT20";
            this.BTN_KT20.Size = new System.Drawing.Size(46, 46);
            this.BTN_KT20.TabIndex = 9;
            //
            // BTN_utilisateur
            //
            this.BTN_utilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_utilisateur.Location = new System.Drawing.Point(870, 3);
            this.BTN_utilisateur.Name = "BTN_utilisateur";
            this.BTN_utilisateur.Size = new System.Drawing.Size(150, 46);
            this.BTN_utilisateur.TabIndex = 10;
            this.BTN_utilisateur.Click += new System.EventHandler(this.BTN_utilisateur_Click);
            //
            // PNL_fichiers
            //
            this.PNL_fichiers.Controls.Add(this.GLB_fichierRecent);
            this.PNL_fichiers.Controls.Add(this.GL_fichierRecent);
            this.PNL_fichiers.Controls.Add(this.TV_fichiers);
            this.PNL_fichiers.Controls.Add(this.GL_campagnes);
            this.PNL_fichiers.Controls.Add(this.LBL_campagnes);
            this.PNL_fichiers.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_fichiers.Location = new System.Drawing.Point(0, 76);
            this.PNL_fichiers.Name = "PNL_fichiers";
            this.PNL_fichiers.Size = new System.Drawing.Size(220, 624);
            this.PNL_fichiers.TabIndex = 2;
            //
            // LBL_campagnes
            //
            this.LBL_campagnes.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_campagnes.Name = "LBL_campagnes";
            this.LBL_campagnes.Size = new System.Drawing.Size(220, 20);
            this.LBL_campagnes.TabIndex = 0;
            //
            // GL_campagnes
            //
            this.GL_campagnes.Dock = System.Windows.Forms.DockStyle.Top;
            this.GL_campagnes.Name = "GL_campagnes";
            this.GL_campagnes.Size = new System.Drawing.Size(220, 25);
            this.GL_campagnes.TabIndex = 1;
            //
            // TV_fichiers
            //
            this.TV_fichiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV_fichiers.Name = "TV_fichiers";
            this.TV_fichiers.TabIndex = 2;
            this.TV_fichiers.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TV_fichiers_NodeMouseDoubleClick);
            //
            // GL_fichierRecent
            //
            this.GL_fichierRecent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GL_fichierRecent.Name = "GL_fichierRecent";
            this.GL_fichierRecent.Size = new System.Drawing.Size(220, 25);
            this.GL_fichierRecent.TabIndex = 3;
            //
            // GLB_fichierRecent
            //
            this.GLB_fichierRecent.AutoScroll = true;
            this.GLB_fichierRecent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GLB_fichierRecent.Name = "GLB_fichierRecent";
            this.GLB_fichierRecent.Size = new System.Drawing.Size(220, 180);
            this.GLB_fichierRecent.TabIndex = 4;
            this.GLB_fichierRecent.Items.ItemDoubleClick += new System.EventHandler(this.GLB_fichierRecent_ItemDoubleClick);
            //
            // MTC_campagnes
            //
            this.MTC_campagnes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MTC_campagnes.Location = new System.Drawing.Point(220, 76);
            this.MTC_campagnes.Name = "MTC_campagnes";
            this.MTC_campagnes.Size = new System.Drawing.Size(789, 585);
            this.MTC_campagnes.TabIndex = 3;
            //
            // MenuPrincipal
            //
            this.MenuPrincipal.Controls.Add(this._accueil);
            this.MenuPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MenuPrincipal.Name = "MenuPrincipal";
            this.MenuPrincipal.TabIndex = 4;
            //
            // _accueil
            //
            this._accueil.Dock = System.Windows.Forms.DockStyle.Fill;
            this._accueil.Name = "_accueil";
            this._accueil.TabIndex = 0;
            this._accueil.ClicNO += new System.EventHandler(this.BTN_configurerApp_Click);
            this._accueil.ClicSO += new System.EventHandler(this.BTN_ouvrir_Click);
            this._accueil.ClicNE += new System.EventHandler(this.BTN_dechargerApp_Click);
            this._accueil.ClicSE += new System.EventHandler(this.BTN_option_Click);
            //
            // FRM_main
            //
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.MenuPrincipal);
            this.Controls.Add(this.MTC_campagnes);
            this.Controls.Add(this.PNL_fichiers);
            this.Controls.Add(this.PNL_boutons);
            this.Controls.Add(this.MS_principal);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MS_principal;
            this.Name = "FRM_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Melredor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FRM_main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FRM_main_FormClosed);
            this.MS_principal.ResumeLayout(false);
            this.MS_principal.PerformLayout();
            this.PNL_boutons.ResumeLayout(false);
            this.PNL_fichiers.ResumeLayout(false);
            this.MenuPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip MS_principal;
        private System.Windows.Forms.ToolStripMenuItem fichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ouvrirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fermerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enregistrerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enregistrerSousToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enregistrerPériodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ajouterFichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem réinitialisationDuFichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propriétésToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem signerLeFichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exporterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exporterTableauEnCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exporterGraphiqueEnImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exporterRapportEnPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aperçuAvantImpressionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imprimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitterConfigMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fonctionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enregistreurToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem déchargementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ajustageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem baseDeProduitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceKT20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outilsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem langueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gestionDesFichesClientsEtOpérateursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gestionDesModèlesDePlageDePrésenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem journalDesEvenementsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aideToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aProposToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Panel PNL_boutons;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_ouvrir;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_enregistrer;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_exporter;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_apercu;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_imprimer;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_dechargerApp;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_configurerApp;
        internal SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_online;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_option;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_KT20;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_utilisateur;
        private System.Windows.Forms.Panel PNL_fichiers;
        private System.Windows.Forms.Label LBL_campagnes;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_campagnes;
        private System.Windows.Forms.TreeView TV_fichiers;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_fichierRecent;
        private SOFT_DESIGNUI.ListBox.GraphicListBox GLB_fichierRecent;
        private MdiTabControl.TabControl MTC_campagnes;
        private System.Windows.Forms.Panel MenuPrincipal;
        private Melredor.Controls.CTRL_accueil _accueil;
    }
}
