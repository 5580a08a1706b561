/*
 * Adapts the main window to the current licence type, builds the language menu, the campaign file
 * tree and the recent-files list, and switches the window between its states. AppliquerLicence
 * decides which toolbar buttons and menu items exist and where the buttons sit. ChangerEtatFenetre
 * then decides, on each state change, which of them are enabled. The fields _appareilConnecte,
 * _fenetreOnline, _etatActuel and _etatPrecedent are shared between these methods.
 * RechercherAppareil stores the first device found in _appareilConnecte, and the Configuration and
 * ModeOnline states use it and later clear it. InitialiserDonnees puts the window in the Accueil
 * state before filling the file tree and the recent list.
 */
#region USING
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using Produits;
using Campagnes;
using KT20;
using Global;
using Utilisateurs;

#endregion

namespace Melredor
{
    /// <summary>
    /// Fenêtre principale de l'application Melredor (MDI Parent)
    /// </summary>
    public partial class FRM_main : Form, FenetreMelredor
    {

        #region CHARGEMENT DES DONNEES
        /// <summary>
        /// Applique le type de licence
        /// </summary>
        public void AppliquerLicence()
        {
            // Each case sets the whole visible and enabled set for the licence and then
            // repositions the buttons, so a case must stay complete on its own. A licence value
            // outside the four cases leaves every control as the designer set it.
            switch (OptionsGenerales.TypeLicence)
            {
                case Licence.TypesLicence.Demo:
                    BTN_enregistrer.Visible = true;
                    BTN_apercu.Visible = true;
                    BTN_imprimer.Visible = true;
                    this.enregistrerPériodeToolStripMenuItem.Visible = true;
                    this.enregistrerSousToolStripMenuItem.Visible = true;
                    this.enregistrerToolStripMenuItem.Visible = true;
                    this.ajouterFichierToolStripMenuItem.Visible = true;
                    this.réinitialisationDuFichierToolStripMenuItem.Visible = true;
                    this.aperçuAvantImpressionToolStripMenuItem.Visible = true;
                    this.imprimerToolStripMenuItem.Visible = true;
                    this.fonctionsToolStripMenuItem.Visible = true;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Visible = true;
                    this.exporterTableauEnCSVToolStripMenuItem.Visible = true;
                    BTN_online.Visible = true;
                    this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Visible = true;
                    this.baseDeProduitsToolStripMenuItem.Visible = true;
                    this.ajustageToolStripMenuItem.Visible = true;
                 
                    // With a Demo licence these items stay visible but are disabled, so their
                    // features appear in the interface without being usable.
                    BTN_online.Enabled = false;
                    this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Enabled = false;
                    this.baseDeProduitsToolStripMenuItem.Enabled = false;
                    this.ajustageToolStripMenuItem.Enabled = false;
                    // The user button, file signing and event journal are made visible only by the
                    // Administrateur case.
                    this.BTN_utilisateur.Visible = false;
                    this.signerLeFichierToolStripMenuItem.Visible = false;
                    this.journalDesEvenementsToolStripMenuItem.Visible = false;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Enabled = false;
                    this.exporterTableauEnCSVToolStripMenuItem.Enabled = false;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Visible = true;
                    this.exporterTableauEnCSVToolStripMenuItem.Visible = true;
                    // The file panel is hidden, and the tab control is widened by its own left
                    // offset and moved to 0 so it takes the freed space. For example, Left 250 and
                    // Width 900 become Left 0 and Width 1150. A second call adds 0 and changes
                    // nothing.
                    this.PNL_fichiers.Visible = false;
                    this.MTC_campagnes.Width += this.MTC_campagnes.Left;
                    this.MTC_campagnes.Left = 0;
                    // Buttons are chained from their left neighbour: -3 makes two buttons overlap
                    // by 3 pixels and +6 leaves a 6-pixel gap. BTN_configurerApp reads the new
                    // Left of BTN_dechargerApp, so these lines must keep this order.
                    this.BTN_exporter.Left = this.BTN_enregistrer.Left + this.BTN_enregistrer.Width - 3;
                    this.BTN_dechargerApp.Left = this.BTN_imprimer.Left + this.BTN_imprimer.Width + 6;
                    this.BTN_configurerApp.Left = this.BTN_dechargerApp.Left + this.BTN_dechargerApp.Width - 3;
                    this.BTN_option.Left = this.BTN_online.Left + this.BTN_online.Width + 6;
                    break;

                case Licence.TypesLicence.Utilisateur:
                    BTN_enregistrer.Visible = true;
                    BTN_apercu.Visible = true;
                    BTN_imprimer.Visible = true;
                    this.enregistrerPériodeToolStripMenuItem.Visible = true;
                    this.enregistrerSousToolStripMenuItem.Visible = true;
                    this.enregistrerToolStripMenuItem.Visible = true;
                    this.ajouterFichierToolStripMenuItem.Visible = true;
                    this.réinitialisationDuFichierToolStripMenuItem.Visible = true;
                    this.aperçuAvantImpressionToolStripMenuItem.Visible = true;
                    this.imprimerToolStripMenuItem.Visible = true;
                    this.fonctionsToolStripMenuItem.Visible = true;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Visible = true;
                    this.exporterTableauEnCSVToolStripMenuItem.Visible = true;
                    BTN_online.Visible = true;
                    this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Visible = true;
                    this.baseDeProduitsToolStripMenuItem.Visible = true;
                    this.ajustageToolStripMenuItem.Visible = true;
                    BTN_online.Enabled = true;
                    this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Enabled = true;
                    this.baseDeProduitsToolStripMenuItem.Enabled = true;
                    this.ajustageToolStripMenuItem.Enabled = true;
                    this.BTN_utilisateur.Visible = false;
                    this.signerLeFichierToolStripMenuItem.Visible = false;
                    this.journalDesEvenementsToolStripMenuItem.Visible = false;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Enabled = true;
                    this.exporterTableauEnCSVToolStripMenuItem.Enabled = true;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Visible = true;
                    this.exporterTableauEnCSVToolStripMenuItem.Visible = true;
                    this.PNL_fichiers.Visible = true;
                    // The tab control spans the form width minus the panel width minus 15 pixels,
                    // starting right after the panel. For example, a 1200-pixel form with a
                    // 250-pixel panel gives Left 250 and Width 935.
                    this.MTC_campagnes.Width = this.Width - PNL_fichiers.Width - 15;
                    this.MTC_campagnes.Left = PNL_fichiers.Width;
                    this.BTN_exporter.Left = this.BTN_enregistrer.Left + this.BTN_enregistrer.Width - 3;
                    this.BTN_dechargerApp.Left = this.BTN_imprimer.Left + this.BTN_imprimer.Width + 6;
                    this.BTN_configurerApp.Left = this.BTN_dechargerApp.Left + this.BTN_dechargerApp.Width - 3;
                    this.BTN_option.Left = this.BTN_online.Left + this.BTN_online.Width + 6;
                    break;

                case Licence.TypesLicence.Administrateur:
                    BTN_enregistrer.Visible = true;
                    BTN_apercu.Visible = true;
                    BTN_imprimer.Visible = true;
                    this.enregistrerPériodeToolStripMenuItem.Visible = true;
                    this.enregistrerSousToolStripMenuItem.Visible = true;
                    this.enregistrerToolStripMenuItem.Visible = true;
                    this.ajouterFichierToolStripMenuItem.Visible = true;
                    this.réinitialisationDuFichierToolStripMenuItem.Visible = true;
                    this.aperçuAvantImpressionToolStripMenuItem.Visible = true;
                    this.imprimerToolStripMenuItem.Visible = true;
                    this.fonctionsToolStripMenuItem.Visible = true;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Visible = true;
                    this.exporterTableauEnCSVToolStripMenuItem.Visible = true;
                    BTN_online.Visible = true;
                    this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Visible = true;
                    this.baseDeProduitsToolStripMenuItem.Visible = true;
                    this.ajustageToolStripMenuItem.Visible = true;
                    BTN_online.Enabled = true;
                    this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Enabled = true;
                    this.baseDeProduitsToolStripMenuItem.Enabled = true;
                    this.ajustageToolStripMenuItem.Enabled = true;
                    this.BTN_utilisateur.Visible = true;
                    this.signerLeFichierToolStripMenuItem.Visible = true;
                    this.journalDesEvenementsToolStripMenuItem.Visible = true;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Enabled = true;
                    this.exporterTableauEnCSVToolStripMenuItem.Enabled = true;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Visible = true;
                    this.exporterTableauEnCSVToolStripMenuItem.Visible = true;
                    this.PNL_fichiers.Visible = true;
                    this.MTC_campagnes.Width = this.Width - PNL_fichiers.Width - 15;
                    this.MTC_campagnes.Left = PNL_fichiers.Width;
                    this.BTN_exporter.Left = this.BTN_enregistrer.Left + this.BTN_enregistrer.Width - 3;
                    this.BTN_dechargerApp.Left = this.BTN_imprimer.Left + this.BTN_imprimer.Width + 6;
                    this.BTN_configurerApp.Left = this.BTN_dechargerApp.Left + this.BTN_dechargerApp.Width - 3;
                    this.BTN_option.Left = this.BTN_online.Left + this.BTN_online.Width + 6;
                    break;

                // Without a licence, every save, print, export, online, client, product and
                // adjustment entry is hidden, along with the extra items and separators handled
                // below.
                case Licence.TypesLicence.Aucune:
                    BTN_enregistrer.Visible = false;
                    BTN_apercu.Visible = false;
                    BTN_imprimer.Visible = false;
                    this.enregistrerPériodeToolStripMenuItem.Visible = false;
                    this.enregistrerSousToolStripMenuItem.Visible = false;
                    this.enregistrerToolStripMenuItem.Visible = false;
                    this.ajouterFichierToolStripMenuItem.Visible = false;
                    this.réinitialisationDuFichierToolStripMenuItem.Visible = false;
                    this.aperçuAvantImpressionToolStripMenuItem.Visible = false;
                    this.imprimerToolStripMenuItem.Visible = false;
                    this.fonctionsToolStripMenuItem.Visible = false;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Visible = false;
                    this.exporterTableauEnCSVToolStripMenuItem.Visible = false;
                    BTN_online.Visible = false;
                    this.gestionDesFichesClientsEtOpérateursToolStripMenuItem.Visible = false;
                    this.baseDeProduitsToolStripMenuItem.Visible = false;
                    this.ajustageToolStripMenuItem.Visible = false;
                    
                
                    this.BTN_utilisateur.Visible = false;
                    this.signerLeFichierToolStripMenuItem.Visible = false;
                    this.journalDesEvenementsToolStripMenuItem.Visible = false;
                    this.BTN_utilisateur.Visible = false;
                    this.signerLeFichierToolStripMenuItem.Visible = false;
                    this.journalDesEvenementsToolStripMenuItem.Visible = false;
                    this.exporterGraphiqueEnImageToolStripMenuItem.Visible = false;
                    this.exporterTableauEnCSVToolStripMenuItem.Visible = false;
                    this.gestionDesModèlesDePlageDePrésenceToolStripMenuItem.Visible = false;
                    this.toolStripSeparator3.Visible = false;
                    this.toolStripSeparator5.Visible = false;
                    this.PNL_fichiers.Visible = false;
                    this.MTC_campagnes.Width += this.MTC_campagnes.Left;
                    this.MTC_campagnes.Left = 0;
                    // Save and print are hidden in this case, so the chain starts from BTN_ouvrir.
                    // BTN_option follows BTN_configurerApp instead of the hidden BTN_online.
                    this.BTN_exporter.Left = this.BTN_ouvrir.Left + this.BTN_ouvrir.Width - 3;
                    this.BTN_dechargerApp.Left = this.BTN_exporter.Left + this.BTN_exporter.Width + 6;
                    this.BTN_configurerApp.Left = this.BTN_dechargerApp.Left + this.BTN_dechargerApp.Width - 3;
                    this.BTN_option.Left = this.BTN_configurerApp.Left + this.BTN_configurerApp.Width + 6;
                    break;
            }




            // The KT20 button and menu entry are shown only when KT20.dll sits next to the
            // executable and some licence is present. The file is checked on every call.
            if (File.Exists(Application.StartupPath + "\\KT20.dll") && OptionsGenerales.TypeLicence != Licence.TypesLicence.Aucune)
            {
                BTN_KT20.Visible = true;
                interfaceKT20ToolStripMenuItem.Visible = true;
            }
            else
            {
                BTN_KT20.Visible = false;
                interfaceKT20ToolStripMenuItem.Visible = false;
            }

            // With a Demo licence whose CodeApplication text starts with "K0", the licence menu
            // entry is hidden as well.
            if (OptionsGenerales.Licence.Type == Licence.TypesLicence.Demo && OptionsGraphiques.RecupTexte("CodeApplication").StartsWith("K0"))
            {
                this.licenseToolStripMenuItem.Visible = false;
            }
            // The handlers are added on every call, and a C# event calls a handler once per
            // subscription, so repeated calls make them run several times per event.
            Utilisateur.ConnexionUtilisateur += new EventHandler(Utilisateur_ConnexionUtilisateur);
            Utilisateur.DeconnexionUtilisateur += new EventHandler(Utilisateur_DeconnexionUtilisateur);
        }
        /// <summary>
        /// Initialise les données main, fil de fer, sauvegarde, etc ..
        /// </summary>
        public void InitialiserDonnees()
        {
            // The Accueil state resets the controls and closes every MDI child before the tree and
            // the recent list are rebuilt.
            ChangerEtatFenetre(EtatsFenetre.Accueil);
            ChargerFichiersCampagne();
            ChargerFichiersRecent();
        }
        /// <summary>
        /// Initialise les langues supportees par le systeme
        /// </summary>
        /// <returns>Resultat de l'execution</returns>
        private bool InitialiserLangues()
        {
            bool bResultat = true;
            // The menu is emptied first so that a second call does not duplicate entries. The
            // regional options are initialised before any culture is looked up by name.
            this.langueToolStripMenuItem.DropDownItems.Clear();
            OptionsRegionales.InitialiserOptionsRegionales();

            // Gestion des langues disponibles
            foreach (string fichier in Directory.GetFiles(Application.StartupPath + "\\Langues", "*.resources"))
            {
                // The language name is the second dot-separated part of the file name. For
                // example, "Textes.fr-FR.resources" gives "Textes.fr-FR", then ["Textes","fr-FR"],
                // then "fr-FR". A name without a dot is skipped, and parts after the second are
                // ignored.
                string[] saNomFichier = Path.GetFileNameWithoutExtension(fichier).Split(new char[] { '.' });

                if (saNomFichier.Length > 1)
                {
                    string sLangue = saNomFichier[1];
                    CultureInfo cultureEnCours = OptionsRegionales.RecupInfosLangueAvecNom(sLangue);
                    // A null culture means the name was not recognised; that file then produces no
                    // menu entry.
                    if (cultureEnCours != null)
                    {
                        ToolStripMenuItem item = null;
                      
                        //ajout du drapeau a chaque langue
                        string Txt = cultureEnCours.NativeName.Substring(0, 1).ToUpper() + cultureEnCours.NativeName.Substring(1, cultureEnCours.NativeName.Length - 1);
                        // The label is the culture's native name with its first letter
                        // upper-cased, so "français (France)" becomes "Français (France)". The
                        // entry is read back as the last drop-down item and cast so that Click,
                        // Tag and CheckOnClick can be set. Tag keeps the language name for
                        // Item_Click.
                        this.langueToolStripMenuItem.DropDownItems.Add(Txt);
                        item = this.langueToolStripMenuItem.DropDownItems[this.langueToolStripMenuItem.DropDownItems.Count - 1] as ToolStripMenuItem;
                        item.Click += new EventHandler(Item_Click);
                        item.Tag = sLangue;
                        item.CheckOnClick = true;
                        //ajout du drapeau
                        try
                        {
                            // The flag key is the culture name upper-cased with hyphens turned
                            // into underscores, so "fr-FR" becomes "FR_FR". Any exception here
                            // only leaves the entry without an image and lets the loop continue.
                            item.Image = OptionsGraphiques.RecupImage("drapeaux", cultureEnCours.Name.ToUpper().Replace("-", "_"));
                        }
                        catch (Exception)
                        {
                            item.Image = null;
                        }
                        
                            // The language is compared case-insensitively with the "Langue"
                            // parameter. A match checks the entry and sets _langueTrouve, which
                            // this method never sets back to false.
                            if (sLangue.ToLower() == Parametres.LireParametre<string>("Langue").ToLower())
                            {
                                item.Checked = true;
                                _langueTrouve = true;
                            }
                    }
                }
            }
            // bResultat is never changed, so the method returns true whenever it returns. A
            // missing Langues folder makes Directory.GetFiles throw instead.
            return bResultat;
        }
        #endregion


        #region CHANGEMENTS D'ETAT
        /// <summary>
        /// Effectue des actions sur l'affichage en fonction du nouvel état à faire apparaitre (online, chargement, apercu, ...)
        /// </summary>
        /// <param name="nNouvelleEtat">Nouvel Etat</param>
        public void ChangerEtatFenetre(EtatsFenetre nNouvelleEtat)
        {
            // Every call first applies a common baseline: action buttons disabled, menu, tab
            // control and file panel hidden. The case for the new state then turns back on what it
            // allows. The switch has no default, so any other state keeps just this baseline.
            // Because the file panel is hidden here, it overrides the visibility set by
            // AppliquerLicence.
            BTN_apercu.Enabled = false;
            BTN_imprimer.Enabled = false;
            BTN_enregistrer.Enabled = false;
            BTN_exporter.Enabled = false;
            BTN_online.Enabled = false;
            BTN_ouvrir.Enabled = false;
            BTN_configurerApp.Enabled = true;
            BTN_dechargerApp.Enabled = true;
            MenuPrincipal.Visible = false;
            MTC_campagnes.Visible = false;
            PNL_fichiers.Visible = false;
            ouvrirToolStripMenuItem.Enabled = false;
            quitterConfigMenuItem.Visible = false;
            configurationToolStripMenuItem.Enabled = true;
            déchargementToolStripMenuItem.Enabled = true;
            // Adjustment is enabled for every licence except Demo. This sets only Enabled, so it
            // does not show the item when AppliquerLicence has hidden it.
            ajustageToolStripMenuItem.Enabled = OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.Demo;
            BTN_KT20.Enabled = true;

            switch (nNouvelleEtat)
            {
                case EtatsFenetre.Accueil:

                    BTN_ouvrir.Enabled = true;
                    MenuPrincipal.Visible = true;
                    // The file panel and the online button come back only for Utilisateur and
                    // Administrateur licences. The tab control stays hidden in this state.
                    PNL_fichiers.Visible = OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.Demo && OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.Aucune;
                    BTN_online.Enabled = OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.Demo && OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.Aucune;
                    BTN_configurerApp.Enabled = true;
                    BTN_dechargerApp.Enabled = true;
                    ouvrirToolStripMenuItem.Enabled = true;
                    interfaceKT20ToolStripMenuItem.Enabled = true;
                    // Home drops the connected device. Form.MdiChildren returns an array, so
                    // closing the children inside the loop does not disturb the enumeration.
                    _appareilConnecte = null;
                    foreach (Form frmEnfant in this.MdiChildren)
                    {
                        frmEnfant.Close();
                    }
                    break;

                // Configuration opens a new MDI child built on _appareilConnecte, which is passed
                // on as is, even if null. Its configure entries are then disabled and the
                // leave-configuration item is shown.
                case EtatsFenetre.Configuration:
                    BTN_online.Enabled = false;
                    FRM_configurationAppareil frmConfiguration = new FRM_configurationAppareil(_appareilConnecte);
                    frmConfiguration.MdiParent = this;
                    frmConfiguration.Show();
                    frmConfiguration.Disposed += new EventHandler(Frm_Disposed);
                    quitterConfigMenuItem.Visible = true;
                    configurationToolStripMenuItem.Enabled = false;
                    BTN_configurerApp.Enabled = false;
                    BTN_dechargerApp.Enabled = true;
                    break;

                case EtatsFenetre.ModeOnline:
                    // The first entry builds the online campaign window: it reads the device
                    // configuration, creates FRM_campagne, merges the menus, adds the window as a
                    // tab and starts it. Later entries reuse the window and only call
                    // DemarrerModeOnline again. The first entry therefore needs _appareilConnecte
                    // to be set, for instance by RechercherAppareil.
                    if (_fenetreOnline == null)
                    {
                        _appareilConnecte.LireConfiguration();
                        // The header counts the points stored in the logger, but none of their
                        // values are read: the online window holds only the points it reads.
                        _appareilConnecte.Campagne.NbPoints = 0;
                        // FRM_campagne is created only after NbPoints is reset, so it starts from
                        // zero points.
                        _fenetreOnline = new FRM_campagne(_appareilConnecte);
                        _fenetreOnline.FormClosed += new FormClosedEventHandler(_fenetreOnline_FormClosed);

                        //On etablit une jonction entre le menu de la fenetre principale et celui de la fenetre campagne,
                        //c'est a dire que l'ensemble des items de chaque menu vont se cumuler afin de n'avoir qu'un menu visible en permanence mais affichant les fonctions de chacune des fenetres
                        ToolStripManager.Merge(_fenetreOnline.MainMenuStrip, this.MainMenuStrip);

                        // On ajoute la fenetre fille au controle d'onglets Multi-Document (MTC_campagnes)
                        MTC_campagnes.TabPages.Add(_fenetreOnline);
                        // Tab disposal and mouse clicks are hooked on the tab page that
                        // MTC_campagnes indexes by the form just added.
                        MTC_campagnes.TabPages[_fenetreOnline].Disposed += new EventHandler(MTC_campagnes_TabRemoved);
                        MTC_campagnes.TabPages[_fenetreOnline].MouseClick += new MouseEventHandler(this.MTC_campagnes_MouseClick);

                        _fenetreOnline.DemarrerModeOnline();
                    }
                    else
                    {
                        _fenetreOnline.DemarrerModeOnline();
                    }
                    // While online, the online button shows the pause image in both its normal and
                    // selected looks.
                    BTN_online.Image = OptionsGraphiques.RecupImage("boutons", "pause");
                    BTN_online.ImageSelected = OptionsGraphiques.RecupImage("boutons", "pause");
                    // During the online mode, only the online button stays enabled among these
                    // buttons. Opening, configuring, unloading, KT20, printing, saving and
                    // exporting are all blocked.
                    BTN_ouvrir.Enabled = false;
                    ouvrirToolStripMenuItem.Enabled = false;
                    BTN_KT20.Enabled = false;
                    BTN_configurerApp.Enabled = false;
                    BTN_dechargerApp.Enabled = false;
                    BTN_apercu.Enabled = false;
                    BTN_imprimer.Enabled = false;
                    BTN_enregistrer.Enabled = false;
                    BTN_exporter.Enabled = false;
                    BTN_online.Enabled = true;
                    PNL_fichiers.Visible = true;
                    MTC_campagnes.Visible = true;
                    MTC_campagnes.BringToFront();
                    // BringToFront puts the last control called on top, so the file panel ends
                    // above the tab control where they overlap.
                    PNL_fichiers.BringToFront();
                    configurationToolStripMenuItem.Enabled = false;
                    déchargementToolStripMenuItem.Enabled = false;
                    ajustageToolStripMenuItem.Enabled = false;
                    interfaceKT20ToolStripMenuItem.Enabled = false;
                    // The device reference is dropped once the online window holds the device. A
                    // later first entry would need a new search.
                    _appareilConnecte = null;
                    break;

                case EtatsFenetre.VisualisationCampagne:

                    //
                    // DEMO
                    //
                    if (OptionsGenerales.TypeLicence == Licence.TypesLicence.Demo || OptionsGenerales.TypeLicence == Licence.TypesLicence.Aucune)
                    {
                        BTN_apercu.Enabled = false;
                        BTN_imprimer.Enabled = false;
                        BTN_enregistrer.Enabled = false;
                        BTN_online.Enabled = false;
                        PNL_fichiers.Visible = false;
                    }
                    //
                    //LICENCE 
                    //
                    else
                    {
                        BTN_apercu.Enabled = true;
                        BTN_imprimer.Enabled = true;
                        BTN_enregistrer.Enabled = true;
                        BTN_online.Enabled = true;
                        PNL_fichiers.Visible = true;
                    }
                    
                    

                    // For every licence, opening and exporting are enabled and the tab control is
                    // shown in front.
                    BTN_ouvrir.Enabled = true;
                    BTN_exporter.Enabled = true;
                    MTC_campagnes.Visible = true;
                    MTC_campagnes.BringToFront();
                    PNL_fichiers.BringToFront();
                    ouvrirToolStripMenuItem.Enabled = true;
                    _appareilConnecte = null;
                    // While an online window exists, configuring the device stays disabled even
                    // when a saved campaign is shown.
                    if (_fenetreOnline != null)
                    {
                        BTN_configurerApp.Enabled = false;
                    }

                    foreach (Form frmEnfant in this.MdiChildren)
                    {
                        frmEnfant.Close();
                    }
                    break;
            }
            // _etatActuel still holds the old state while the switch runs, including while the
            // children it closes run their closing events. It changes only here, after the
            // previous value has been stored.
            _etatPrecedent = _etatActuel;
            _etatActuel = nNouvelleEtat;
            this.Refresh();
            LibererMemoire();
        }

        #endregion CHANGEMENTS D'ETAT

        #region EVENEMENTS

        /// <summary>
        /// Montre la progression d'une tache
        /// </summary>
        /// <param name="iIndexEnCours">index en cours</param>
        /// <param name="iIndexMax">index maximal</param>
        private void ProgressionChargement(int iIndexEnCours, int iIndexMax)
        {
            // An index of 0 opens the progress window with a range from 0 to iIndexMax; any other
            // index only moves the bar. Callers must therefore report 0 before the later steps.
            // DoEvents lets the window repaint while the work runs on the UI thread.
            if (iIndexEnCours == 0)
            {
                OptionsGraphiques.AfficherFenetreProgression(
                    OptionsRegionales.RecupTraduction("Trad_dechargement", ""),
                    OptionsRegionales.RecupTraduction("Trad_dechargementEnCours", ""),
                    0,
                    iIndexMax);
            }
            else
            {
                OptionsGraphiques.ChangerProgression(iIndexEnCours);
            }
            Application.DoEvents();
        }

        #endregion EVENEMENTS

        #region METHODES

        /// <summary>
        /// Charge dans le panel la liste des fichiers récents
        /// </summary>
        private void ChargerFichiersRecent()
        {
            // The list is emptied before loading. The "FichiersRecents" parameter is split on '|',
            // so "C:\a.ext|C:\b.ext" gives two paths. Paths that no longer exist are skipped. Each
            // entry shows the file name without extension, keeps the full path, and uses the
            // file's associated icon. Any exception is logged with Evenement and stops the loop,
            // keeping the entries already added.
            GLB_fichierRecent.Items.Clear();
            try
            {
                string[] fichierRecent = Parametres.LireParametre<string>("FichiersRecents").Split('|');
                foreach (string fic in fichierRecent)
                {
                    if (File.Exists(fic))
                    {
                        GLB_fichierRecent.Items.Add(Path.GetFileNameWithoutExtension(fic), fic, Icon.ExtractAssociatedIcon(fic).ToBitmap());
                    }
                }
            }
            catch (Exception err)
            {
                Evenement.AjouterEvenement("Exception", err);
            }
        }
        /// <summary>
        /// Charge dans le panel la liste des fichiers présent dans le dossier sélectionné
        /// </summary>
        private void ChargerFichiersCampagne()
        {
            // The root node carries the translated label, and every file with the data extension
            // under CheminDossierDonnees, subfolders included, is placed under it.
            TreeNode TN_ConstructionDossier = new TreeNode(OptionsRegionales.RecupTraduction("Trad_camps", ""));
            TreeNode TN_Dossier = TN_ConstructionDossier;

            TN_ConstructionDossier.ImageKey = "dossier";
            TN_ConstructionDossier.SelectedImageKey = "dossier";
            TV_fichiers.Nodes.Clear();
            TV_fichiers.Nodes.Add(TN_ConstructionDossier);
            foreach (string fic in Directory.GetFiles(OptionsGenerales.CheminDossierDonnees, "*." + OptionsGenerales.ExtensionFichier, SearchOption.AllDirectories))
            {
                // Slashes are normalised and the data folder prefix plus its backslash is removed
                // before splitting. For example, folder "D:/Data" and file
                // "D:\Data\Site\Camp1.ext" give "Site\Camp1.ext", then ["Site","Camp1.ext"].
                string[] sFichierSep = fic.Replace('/', '\\').Replace(OptionsGenerales.CheminDossierDonnees.Replace('/', '\\') + "\\", "").Split('\\');
                TN_Dossier = TN_ConstructionDossier;
                for (int i = 0; i < sFichierSep.Length; i++)
                {
                    TreeNode TN_Actuel = null;
                    // Nodes are keyed by their segment text, so files in the same folder reuse the
                    // same folder node instead of creating a duplicate.
                    if (!TN_Dossier.Nodes.ContainsKey(sFichierSep[i]))
                    {
                        TN_Actuel = TN_Dossier.Nodes.Add(sFichierSep[i], sFichierSep[i]);
                    }
                    else
                    {
                        TN_Actuel = TN_Dossier.Nodes[sFichierSep[i]];
                    }

                    // Tag is overwritten on each pass, so a folder node ends up holding the path
                    // of the last file enumerated below it, and a file node holds its own path.
                    TN_Actuel.Tag = fic;

                    // A segment whose lower-cased text ends with the extension gets the file icon;
                    // any other segment is shown as a folder.
                    if (TN_Actuel.Text.ToLower().EndsWith(OptionsGenerales.ExtensionFichier))
                    {
                        TN_Actuel.ImageKey = "fichier";
                        TN_Actuel.SelectedImageKey = "fichier";
                    }
                    else
                    {
                        TN_Actuel.ImageKey = "dossier";
                        TN_Actuel.SelectedImageKey = "dossier";
                    }

                    TN_Dossier = TN_Actuel;
                }
            }
            TV_fichiers.ExpandAll();
        }

        /// <summary>
        /// Recherche les appareils connectés sur le port USB
        /// </summary>
        /// <returns>Resultat de la recherche</returns>
        private bool RechercherAppareil()
        {
            // A waiting window stays shown while Kistock.RechercherAppareils runs. Only the first
            // device returned is kept. If none is found, the method returns false and leaves
            // _appareilConnecte with its previous value.
            bool bResultat = false;
            Kistock[] appareils = new Kistock[0];

            // On affiche une fenetre d'attente
            OptionsGraphiques.AfficherFenetreChargement(
                OptionsRegionales.RecupTraduction("Trad_Chargement", ""),
                OptionsRegionales.RecupTraduction("Trad_ChargementEnCours", "") + " ..."
                );

            // On recupere la liste des appareils connectés
            appareils = Kistock.RechercherAppareils();

            //Seul le premier appareil trouvé sera pris en compte (pour la lecture ou la configuration)
            if (appareils.Length != 0)
            {
                _appareilConnecte = appareils[0];
                bResultat = true;
            }

            // On cache la fenetre d'attente
            OptionsGraphiques.MasquerFenetreChargement();

            return bResultat;
        }
        #endregion METHODES

    }
}
