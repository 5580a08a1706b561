/*
 * Runs the main window's startup and reacts to its buttons, menus, tabs and user events. The
 * constructor first runs InitialiserApplication, which finds the licence, creates missing
 * databases and reads the general options. If that fails, it sets a flag so that OnShown closes
 * the window and the closing handlers neither check rights nor log. Campaigns reach tabs through
 * OuvrirFichier (command line, tree, recent list) or OuvrirCampagne (open dialog, device
 * unloading). OuvrirCampagne hooks tab events, updates the recent-files setting and switches
 * state. Most actions first pass Utilisateur.ActionAutorisee, and device actions also need
 * RechercherAppareil to succeed before they use _appareilConnecte.
 */
#region USING
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Produits;
using Campagnes;
using Global;
using Utilisateurs;

#endregion

namespace Melredor
{
    public partial class FRM_main : Form, FenetreMelredor
    {
        #region VARIABLES

        /// <summary>
        /// Etats de la fenêtre principale
        /// </summary>
        public enum EtatsFenetre
        {
            /// <summary>
            /// Accueil is the starting value of both state fields and the state returned to when
            /// the last campaign tab goes away.
            /// </summary>
            Accueil,
            Configuration,
            ModeOnline,
            VisualisationCampagne
        }

        /// <summary>
        /// Device used by unloading and adjustment; the handlers here read it only after
        /// RechercherAppareil has returned true.
        /// </summary>
        private Kistock _appareilConnecte = null;
        /// <summary>
        /// Online campaign window. While it is set, the online button skips the device search, and
        /// its FormClosed handler sets it back to null and restores the button images.
        /// </summary>
        private FRM_campagne _fenetreOnline = null;
        /// <summary>
        /// Frm_Disposed goes back to _etatPrecedent only while this is Configuration, and
        /// MTC_campagnes_TabRemoved reads it to leave online mode.
        /// </summary>
        private EtatsFenetre _etatActuel = EtatsFenetre.Accueil;
        private EtatsFenetre _etatPrecedent = EtatsFenetre.Accueil;
        private bool _langueTrouve = false;
        /// <summary>
        /// Set only when InitialiserApplication fails. OnShown then closes the window, the
        /// command-line constructor opens no file, FormClosing cannot cancel the close and
        /// FormClosed logs nothing.
        /// </summary>
        private bool _demarrageEchoue = false;

        #endregion

        #region CONSTRUCTEURS

        /// <summary>
        /// Démarre l'application sur l'écran d'accueil
        /// </summary>
        public FRM_main()
        {
            // Controls are built before the startup check so that a failed start still has a form
            // that OnShown can close.
            InitializeComponent();
            // Licence, dossiers, paramètres et base des utilisateurs d'abord : un échec est signalé
            // et la fenêtre se ferme dès son affichage
            if (!InitialiserApplication())
            {
                _demarrageEchoue = true;
                // Leaving here skips language, theme, translation, licence and data setup, none of
                // which could work without the options read above.
                return;
            }
            InitialiserLangues();
            AppliquerTheme();
            AppliquerTraduction();
            AppliquerLicence();
            InitialiserDonnees();
            // The launch entry carries name and version; FormClosed writes the matching close
            // entry with the name only.
            Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.ApplicationLance, OptionsGenerales.NomApplication + " " + OptionsGenerales.VersionApplication);
        }

        /// <summary>
        /// Démarre l'application et ouvre le fichier de campagnes dans un onglet
        /// </summary>
        /// <param name="cheminFichier">Fichier de campagnes (ligne de commande)</param>
        public FRM_main(string cheminFichier) : this()
        {
            // The chained this() has already run the whole startup, so the file is opened only
            // when that startup succeeded.
            if (!_demarrageEchoue)
            {
                OuvrirFichier(cheminFichier);
            }
        }

        /// <summary>
        /// Recherche la licence, crée les bases absentes par leur script, puis initialise les options
        /// générales. Signale l'échec (licence introuvable, base des utilisateurs inutilisable).
        /// </summary>
        private bool InitialiserApplication()
        {
            // Without a licence the shared folder is unknown, so the database step is skipped and
            // only the options initialisation decides the result.
            Licence licence = Licence.RechercherLicence();
            if (licence != null)
            {
                // The databases folder depends on the licence type: each type has its own shared
                // folder with a Bases subfolder.
                string dossierBases = OptionsGenerales.RecupCheminDossierPartageSpecifique(licence.Type) + "\\Bases";
                // The database is built only when its file is absent; an existing file is left as
                // it is.
                if (!File.Exists(dossierBases + "\\MELREDOR.sdf"))
                {
                    // CreateDirectory does nothing when the folder already exists, so this is
                    // harmless on a second creation.
                    Directory.CreateDirectory(dossierBases);
                    // If CreerBaseVide returns null, the ?. below skips the script; otherwise
                    // using disposes the base once the script has run.
                    using (BaseSQLCE baseMelredor = BaseSQLCE.CreerBaseVide(dossierBases + "\\MELREDOR.sdf", "<DATABASE_PASSWORD>"))
                    {
                        // The creation script comes from the embedded resources as bytes, wrapped
                        // in a MemoryStream for ExecuterScript.
                        baseMelredor?.ExecuterScript(new MemoryStream(global::Properties.Ressources.CreationBaseMelredor));
                    }
                }
            }
            // No language setting could be read, so English is loaded to show the message. The
            // message key depends on whether OptionsGenerales.Licence is null: missing licence,
            // otherwise unusable user database.
            if (!OptionsGenerales.InitialiserOptionsGenerales())
            {
                // Paramètres non lus : l'anglais
                OptionsRegionales.InitialiserOptionsRegionales("en");
                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction(OptionsGenerales.Licence == null ? "Trad_licenceIntrouvable" : "Trad_baseUtilisateursInutilisable"));
                return false;
            }
            // Runs after the options because the GLOBAL path and the resource folder holding
            // GLOBAL.sql both come from them.
            if (!File.Exists(OptionsGenerales.CheminBaseGLOBAL))
            {
                using (BaseSQLCE baseGlobal = BaseSQLCE.CreerBaseVide(OptionsGenerales.CheminBaseGLOBAL, "<database-password>"))
                {
                    baseGlobal?.ExecuterScript(OptionsGenerales.CheminDossierRessources + "GLOBAL.sql");
                }
            }
            // True lets the constructor continue with languages, theme and data.
            return true;
        }

        /// <summary>
        /// Closing waits until the form is shown and its handle exists; base.OnShown runs first so
        /// Shown subscribers are still notified.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Démarrage échoué : le programme se termine
            if (_demarrageEchoue)
            {
                Close();
            }
        }

        #endregion

        #region FenetreMelredor

        /// <summary>
        /// Applique le thème : icône, couleurs et images des boutons, images de l'arbre des fichiers
        /// </summary>
        public void AppliquerTheme()
        {
            // Each button is passed by ref, so ChangerTheme can replace the field's instance, not
            // only its properties.
            this.Icon = OptionsGraphiques.RecupIcone();
            OptionsGraphiques.ChangerTheme(ref this.BTN_ouvrir);
            OptionsGraphiques.ChangerTheme(ref this.BTN_enregistrer);
            OptionsGraphiques.ChangerTheme(ref this.BTN_exporter);
            OptionsGraphiques.ChangerTheme(ref this.BTN_apercu);
            OptionsGraphiques.ChangerTheme(ref this.BTN_imprimer);
            OptionsGraphiques.ChangerTheme(ref this.BTN_dechargerApp);
            OptionsGraphiques.ChangerTheme(ref this.BTN_configurerApp);
            OptionsGraphiques.ChangerTheme(ref this.BTN_online);
            OptionsGraphiques.ChangerTheme(ref this.BTN_option);
            OptionsGraphiques.ChangerTheme(ref this.BTN_KT20);
            OptionsGraphiques.ChangerTheme(ref this.BTN_utilisateur);
            BTN_ouvrir.Image = OptionsGraphiques.RecupImage("menus", "ouvrir");
            BTN_enregistrer.Image = OptionsGraphiques.RecupImage("menus", "save");
            BTN_exporter.Image = OptionsGraphiques.RecupImage("menus", "exporter");
            BTN_apercu.Image = OptionsGraphiques.RecupImage("menus", "apercu");
            BTN_imprimer.Image = OptionsGraphiques.RecupImage("menus", "print");
            BTN_dechargerApp.Image = OptionsGraphiques.RecupImage("menus", "lecture_appareil");
            BTN_configurerApp.Image = OptionsGraphiques.RecupImage("boutons", "configuration_appareil_big");
            BTN_online.Image = OptionsGraphiques.RecupImage("boutons", "enregistrement");
            // BTN_online gets a second image for its selected look; the online handlers restore
            // both images after stopping.
            BTN_online.ImageSelected = OptionsGraphiques.RecupImage("boutons", "enregistrement_over");
            BTN_option.Image = OptionsGraphiques.RecupImage("menus", "preferences");
            BTN_utilisateur.Image = OptionsGraphiques.RecupImage("menus", "operateurs");
            // A new ImageList replaces any earlier one on each call, and tree nodes pick their
            // image by the keys dossier and fichier.
            TV_fichiers.ImageList = new ImageList();
            TV_fichiers.ImageList.Images.Add("dossier", OptionsGraphiques.RecupImage("menus", "ouvrir"));
            TV_fichiers.ImageList.Images.Add("fichier", OptionsGraphiques.RecupImage("menus", "page1"));
        }

        /// <summary>
        /// Libère la mémoire après un changement d'état
        /// </summary>
        private void LibererMemoire()
        {
            // Collection is followed by WaitForPendingFinalizers so that objects with finalizers
            // release their resources before the new state is used.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion

        #region CAMPAGNES

        /// <summary>
        /// Ouvre un fichier de campagnes dans un onglet
        /// </summary>
        private void OuvrirFichier(string cheminFichier)
        {
            // On a load failure no tab opens and the recent list stays unchanged; the error shows
            // the translated label followed by the path.
            FichierCampagnes fichier = new FichierCampagnes();
            if (fichier.ChargerCampagnes(cheminFichier))
            {
                OuvrirCampagne(fichier);
            }
            else
            {
                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_FichierCampagne") + " : " + cheminFichier);
            }
        }

        /// <summary>
        /// Affiche les campagnes dans un nouvel onglet
        /// </summary>
        private void OuvrirCampagne(FichierCampagnes fichier)
        {
            // The form becomes a tab page, which is then looked up by that form to hook disposal
            // (state handling) and middle-click closing.
            FRM_campagne frmCampagne = new FRM_campagne(fichier);
            MTC_campagnes.TabPages.Add(frmCampagne);
            MTC_campagnes.TabPages[frmCampagne].Disposed += new EventHandler(MTC_campagnes_TabRemoved);
            MTC_campagnes.TabPages[frmCampagne].MouseClick += new MouseEventHandler(this.MTC_campagnes_MouseClick);
            // The log names the path, or the campaign name when CheminFichier is null.
            Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.FichierOuvert, fichier.CheminFichier ?? fichier.NomCampagnes);
            // Fichier ouvert (boîte d'ouverture, arbre, ligne de commande) : en tête des fichiers récents, sans doublon
            if (File.Exists(fichier.CheminFichier))
            {
                // The new path goes first, then the stored list split on '|' with empty entries
                // dropped, and Distinct keeps only the first occurrence. For example, stored
                // 'B|A|' and opening A gives 'A|B'. The list length is not limited here.
                Parametres.ModifierParametre("FichiersRecents", string.Join("|", new[] { fichier.CheminFichier }.Concat(Parametres.LireParametre<string>("FichiersRecents").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)).Distinct()));
                Parametres.Enregistrer();
                // Reloads the recent-files display from the setting just saved.
                ChargerFichiersRecent();
            }
            // The state switches even for a campaign without a file, such as one unloaded from a
            // device.
            ChangerEtatFenetre(EtatsFenetre.VisualisationCampagne);
        }

        /// <summary>
        /// Décharge la campagne de l'appareil connecté et l'ouvre dans un onglet
        /// </summary>
        /// <param name="dechargementOk">Vrai si la campagne a été déchargée</param>
        public void DechargerAppareil(out bool dechargementOk)
        {
            // Set to false first so that every path, including a failed unload, leaves the out
            // value defined.
            dechargementOk = false;
            Kistock appareil = _appareilConnecte;
            // ProgressionChargement receives progress during the unload, and the loading window is
            // hidden whatever the result.
            Resultat resultat = appareil.DechargerCampagne(ProgressionChargement);
            OptionsGraphiques.MasquerFenetreChargement();
            if (resultat == Resultat.Ok)
            {
                // The campaign is wrapped without a file path; File.Exists returns false for a
                // null path, so OuvrirCampagne does not add it to recent files.
                OuvrirCampagne(new FichierCampagnes(appareil.Campagne));
                dechargementOk = true;
            }
            else
            {
                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_MsgErreurCom"));
            }
        }

        /// <summary>
        /// Transmet une commande du menu principal à l'élément de même nom (ou nommé dans Tag) du
        /// menu de la campagne affichée
        /// </summary>
        private void CommandeCampagne_Click(object sender, EventArgs e)
        {
            // Only the campaign in the selected tab receives the command; with no campaign form
            // selected nothing happens.
            FRM_campagne campagne = MTC_campagnes.SelectedForm as FRM_campagne;
            // Controls name their target through Tag; menu items use Tag, or their own Name when
            // Tag is null. For example, an untagged item named X clicks the item named X in the
            // campaign's menu.
            object nom = sender is Control ? ((Control)sender).Tag : ((ToolStripItem)sender).Tag ?? ((ToolStripItem)sender).Name;
            ToolStripItem item = campagne != null && campagne.MainMenuStrip != null ? TrouverCommande(campagne.MainMenuStrip.Items, nom.ToString()) : null;
            // A target with sub-items opens its drop-down instead of being clicked.
            if (item is ToolStripMenuItem && ((ToolStripMenuItem)item).HasDropDownItems)
            {
                ((ToolStripMenuItem)item).ShowDropDown();
            }
            else if (item != null)
            {
                item.PerformClick();
            }
        }

        /// <summary>
        /// Recherche un élément de menu par son nom, sous-menus compris
        /// </summary>
        private static ToolStripItem TrouverCommande(ToolStripItemCollection items, string nom)
        {
            // Depth-first search in menu order: the first match wins, and a parent whose name
            // matches is returned before its children are searched.
            foreach (ToolStripItem item in items)
            {
                ToolStripItem trouve = item.Name == nom ? item : item is ToolStripDropDownItem ? TrouverCommande(((ToolStripDropDownItem)item).DropDownItems, nom) : null;
                if (trouve != null)
                {
                    return trouve;
                }
            }
            return null;
        }

        #endregion

        #region EVENEMENTS

        private void BTN_ouvrir_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by using; a campaign opens only on OK with a selected file.
            if (Utilisateur.ActionAutorisee(Droit.OuvrirFichier))
            {
                using (FRM_ouvrirCampagne frmOuvrir = new FRM_ouvrirCampagne())
                {
                    if (frmOuvrir.ShowDialog() == DialogResult.OK && frmOuvrir.FichierSelectionner != null)
                    {
                        OuvrirCampagne(frmOuvrir.FichierSelectionner);
                    }
                }
            }
        }

        private void BTN_configurerApp_Click(object sender, EventArgs e)
        {
            if (Utilisateur.ActionAutorisee(Droit.ConfigurerAppareil))
            {
                // Configuration state is entered only when a device is found, otherwise a warning
                // is shown.
                if (RechercherAppareil())
                {
                    ChangerEtatFenetre(EtatsFenetre.Configuration);
                }
                else
                {
                    OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_AucunAppConnecter"));
                }
            }
        }

        private void BTN_dechargerApp_Click(object sender, EventArgs e)
        {
            bool dechargementOk;
            if (Utilisateur.ActionAutorisee(Droit.DechargerAppareil))
            {
                if (RechercherAppareil())
                {
                    DechargerAppareil(out dechargementOk);
                }
                else
                {
                    OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_AucunAppConnecter"));
                }
            }
        }

        private void BTN_online_Click(object sender, EventArgs e)
        {
            // A running online window is stopped without any rights check, and the view returns to
            // campaign viewing; only entering online mode needs the right.
            if (_fenetreOnline != null && _fenetreOnline.ModeOnline)
            {
                _fenetreOnline.ArreterModeOnline();
                BTN_online.Image = OptionsGraphiques.RecupImage("boutons", "enregistrement");
                BTN_online.ImageSelected = OptionsGraphiques.RecupImage("boutons", "enregistrement_over");
                ChangerEtatFenetre(EtatsFenetre.VisualisationCampagne);
            }
            else if (Utilisateur.ActionAutorisee(Droit.ModeOnline))
            {
                // An existing online window is reused, so no device search is done.
                if (_fenetreOnline != null || RechercherAppareil())
                {
                    ChangerEtatFenetre(EtatsFenetre.ModeOnline);
                }
                else
                {
                    OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_AucunAppConnecter"));
                }
            }
        }

        private void BTN_exporter_Click(object sender, EventArgs e)
        {
            // The export button only opens the export menu's drop-down, whose items carry the
            // commands.
            exporterToolStripMenuItem.ShowDropDown();
        }

        private void BTN_option_Click(object sender, EventArgs e)
        {
            using (FRM_parametres frmParametres = new FRM_parametres())
            {
                frmParametres.ShowDialog();
            }
        }

        private void BTN_utilisateur_Click(object sender, EventArgs e)
        {
            // The button toggles: with no user it offers login, with a user it logs out.
            if (Utilisateur.UtilisateurConnecte == null)
            {
                // La fenêtre d'identification est proposée par la vérification d'un droit
                Utilisateur.ActionAutorisee(Droit.OuvrirFichier, true, false);
            }
            else
            {
                // Deconnecter runs before the field is cleared; the disconnection handler also
                // clears it and updates the button text.
                Utilisateur.UtilisateurConnecte.Deconnecter();
                Utilisateur.UtilisateurConnecte = null;
            }
        }

        private void ajustageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Utilisateur.ActionAutorisee(Droit.AjusterAppareil))
            {
                if (RechercherAppareil())
                {
                    // The adjustment dialog works on the device that RechercherAppareil just
                    // found.
                    using (FRM_correctionMesure frmCorrection = new FRM_correctionMesure(_appareilConnecte))
                    {
                        frmCorrection.ShowDialog();
                    }
                }
                else
                {
                    OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_AucunAppConnecter"));
                }
            }
        }

        private void gestionDesFichesClientsEtOpérateursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Utilisateur.ActionAutorisee(Droit.GestionClientsOperateurs))
            {
                using (FRM_contacts frmContacts = new FRM_contacts())
                {
                    frmContacts.ShowDialog();
                }
            }
        }

        private void gestionDesModèlesDePlageDePrésenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened without a rights check, like the options and licence dialogs.
            using (FRM_indiceConfinement frmIndice = new FRM_indiceConfinement())
            {
                frmIndice.ShowDialog();
            }
        }

        private void journalDesEvenementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Utilisateur.ActionAutorisee(Droit.JournalEvenements))
            {
                using (FRM_evenements frmEvenements = new FRM_evenements())
                {
                    frmEvenements.ShowDialog();
                }
            }
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FRM_licence frmLicence = new FRM_licence())
            {
                frmLicence.ShowDialog();
            }
        }

        private void quitterConfigMenuItem_Click(object sender, EventArgs e)
        {
            // La fermeture de la configuration ramène à l'état précédent (Frm_Disposed)
            foreach (Form frmEnfant in this.MdiChildren)
            {
                // Each MDI child is closed in turn; its disposal then leads Frm_Disposed to
                // restore the previous state.
                frmEnfant.Close();
            }
        }

        private void quitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, which can still refuse the close.
            Close();
        }

        private void FRM_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Rights are checked only when the user closes the window; other close reasons pass,
            // and a failed start always closes.
            if (!_demarrageEchoue && e.CloseReason == CloseReason.UserClosing && !Utilisateur.ActionAutorisee(Droit.FermerApplication))
            {
                e.Cancel = true;
            }
        }

        private void FRM_main_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!_demarrageEchoue)
            {
                Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.ApplicationFerme, OptionsGenerales.NomApplication);
            }
        }

        private void TV_fichiers_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only nodes without children that carry a path in Tag open a file, and only with the
            // open right.
            if (e.Node.Nodes.Count == 0 && e.Node.Tag != null && Utilisateur.ActionAutorisee(Droit.OuvrirFichier))
            {
                OuvrirFichier(e.Node.Tag.ToString());
            }
        }

        private void GLB_fichierRecent_ItemDoubleClick(object sender, EventArgs e)
        {
            // Recent-list items carry the file path in SubText.
            SOFT_DESIGNUI.ListBox.GraphicListBoxItem item = sender as SOFT_DESIGNUI.ListBox.GraphicListBoxItem;
            if (item != null && Utilisateur.ActionAutorisee(Droit.OuvrirFichier))
            {
                OuvrirFichier(item.SubText);
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            // Checks only the clicked item among the language items.
            ToolStripMenuItem itemLangue = sender as ToolStripMenuItem;
            foreach (ToolStripItem item in langueToolStripMenuItem.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    ((ToolStripMenuItem)item).Checked = item == itemLangue;
                }
            }
            // The language is saved before switching so that the choice also holds at the next
            // start; AppliquerTraduction then relabels the window.
            Parametres.ModifierParametre("Langue", itemLangue.Tag.ToString());
            Parametres.Enregistrer();
            OptionsRegionales.ChangerLangueApplication(itemLangue.Tag.ToString());
            AppliquerTraduction();
        }

        private void Utilisateur_ConnexionUtilisateur(object sender, EventArgs e)
        {
            // The sender is the user who just logged in.
            AfficherUtilisateur(((Utilisateur)sender).NomComplet);
        }

        private void Utilisateur_DeconnexionUtilisateur(object sender, EventArgs e)
        {
            Utilisateur.UtilisateurConnecte = null;
            AfficherUtilisateur(OptionsRegionales.RecupTraduction("Trad_nonConnect"));
        }

        /// <summary>
        /// Nom de l'utilisateur connecté sur BTN_utilisateur (la déconnexion automatique arrive d'un autre thread)
        /// </summary>
        private void AfficherUtilisateur(string texte)
        {
            // No update once the window is disposed, as the automatic logout can arrive after
            // closing.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke queues the text change on the UI thread without making the calling
                // thread wait.
                BeginInvoke(new MethodInvoker(() => BTN_utilisateur.Text = texte));
            }
            else
            {
                BTN_utilisateur.Text = texte;
            }
        }

        private void Frm_Disposed(object sender, EventArgs e)
        {
            // Différé : une fermeture par ChangerEtatFenetre (déchargement) a déjà choisi l'état suivant
            if (IsHandleCreated && !IsDisposed && !Disposing)
            {
                // BeginInvoke needs a window handle, hence the guard above. Deferring means that
                // when ChangerEtatFenetre has already moved away from Configuration, this check
                // finds another state and does nothing.
                BeginInvoke(new MethodInvoker(() =>
                {
                    if (_etatActuel == EtatsFenetre.Configuration)
                    {
                        ChangerEtatFenetre(_etatPrecedent);
                    }
                }));
            }
        }

        private void _fenetreOnline_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the field makes the next online click search for a device again.
            _fenetreOnline = null;
            BTN_online.Image = OptionsGraphiques.RecupImage("boutons", "enregistrement");
            BTN_online.ImageSelected = OptionsGraphiques.RecupImage("boutons", "enregistrement_over");
        }

        private void MTC_campagnes_TabRemoved(object sender, EventArgs e)
        {
            // Tabs torn down while the main window is disposing change no state.
            if (!IsDisposed && !Disposing)
            {
                // Closing the last tab returns to Accueil; if the online window is gone while
                // online mode is still shown, the view returns to campaign viewing.
                if (MTC_campagnes.TabPages.Count == 0)
                {
                    ChangerEtatFenetre(EtatsFenetre.Accueil);
                }
                else if (_etatActuel == EtatsFenetre.ModeOnline && _fenetreOnline == null)
                {
                    ChangerEtatFenetre(EtatsFenetre.VisualisationCampagne);
                }
            }
        }

        private void MTC_campagnes_MouseClick(object sender, MouseEventArgs e)
        {
            // Clic du milieu : ferme la campagne de l'onglet
            if (e.Button == MouseButtons.Middle)
            {
                ((MdiTabControl.TabPage)sender).Form.Close();
            }
        }

        #endregion
    }
}
