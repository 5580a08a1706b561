/*
 * Dialog that either lets the user browse campaign files and preview one before confirming it, or
 * shows and edits the details of a file that is already loaded. Passing null to the constructor
 * selects browsing. The left pane then lists the files under the data folder and the recent files,
 * and each selection loads a file through BGW_chargement into _fichier, after which
 * AfficherInfoCampagne and MajInfoCampagne rebuild the tabs and the detail panel. Passing a file
 * hides the browser and the Open/Cancel buttons and shows that file at once. Client, operator and
 * name edits write straight into the campaign objects of _fichier and add a Campagnes.Action;
 * comment edits add theirs at close. The caller reads the result through FichierSelectionner.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Campagnes;
using ElvaLia;
using SOFT_DESIGNUI.ListBox;
using Protocoles.Norneren;

namespace Melredor
{
    public partial class FRM_ouvrirCampagne : Form, FenetreMelredor
    {
        /// <summary>
        /// Off-screen chart control: it is never added to the form, and MajInfoCampagne only uses
        /// it to render a bitmap that is then shown in PB_graphique.
        /// </summary>
        ElvaLia.UserChartControl chart = new ElvaLia.UserChartControl();
        /// <summary>
        /// Holds the file currently displayed; FichierSelectionner returns it. The constructor
        /// always overwrites this initial instance with its argument, so in browse mode it starts
        /// as null. It becomes null again after a failed load.
        /// </summary>
        private Campagnes.FichierCampagnes _fichier = new FichierCampagnes();
        /// <summary>
        /// True while the constructor runs or while MajInfoCampagne sets the comment.
        /// TXB_commentaires_TextChanged ignores changes while it is set.
        /// </summary>
        private bool _chargement = true;
        /// <summary>
        /// Set by any edit. On close it causes one FichierInformationsModifie event to be logged.
        /// </summary>
        private bool _modif;
        /// <summary>
        /// Set by comment edits. On close it causes one Fichier_ModifierCommentaireCampagne action to be added.
        /// </summary>
        private bool _modifCom = false;
        /// <summary>
        /// True in browse mode (constructor argument null), false when an existing file is shown.
        /// AppliquerLicence and InitialiserDonnees both read it, so the constructor must set it
        /// before calling them.
        /// </summary>
        private bool _ouvertureCamp = false;

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="fFichier">Fichier de la campagne à visualiser</param>
        public FRM_ouvrirCampagne(Campagnes.FichierCampagnes fFichier = null)
        {
            // Replaces the instance created by the field initializer, so a null argument leaves
            // _fichier null until a file is loaded.
            _fichier = fFichier;
            // The argument alone decides the mode: with null the form is a file picker, otherwise
            // it is an information viewer for the given file.
            if (fFichier == null)
            {
                _ouvertureCamp = true;
            }
            else
            {
                _ouvertureCamp = false;
            }
            // InitializeComponent must run first, because the following calls set properties on
            // the designer controls and would hit null fields otherwise.
            InitializeComponent();
            // The theme registers the "dossier" and "fichier" image keys that MajTreeViewFichiers
            // later assigns to nodes, so it runs before InitialiserDonnees builds the tree.
            AppliquerTheme();
            AppliquerTraduction();
            // The licence runs after the translation and before InitialiserDonnees. In browse mode
            // InitialiserDonnees hides the edit buttons, so its Visible settings win over what the
            // licence set.
            AppliquerLicence();
            // In viewer mode this fills the detail panel, which sets TXB_commentaires.Text; since
            // _chargement is still true here, TXB_commentaires_TextChanged does not count that as
            // a user edit.
            InitialiserDonnees();
            // From now on text changes in TXB_commentaires count as user edits when the box is
            // editable.
            _chargement = false;
        }

        #region FenetreMelredor Members

        /// <summary>
        /// Applique la licence aux objets graphiques de la fenêtre
        /// </summary>
        public void AppliquerLicence()
        {
            // Enables or hides the edit controls for the licence type. In the KILOGVIEWER case and
            // the permitted KILOGPRO case the comment box is editable only when a file was passed
            // in (not in browse mode).
            switch (Global.OptionsGenerales.TypeLicence)
            {
                case Global.Licence.TypesLicence.KILOGLITE:
                    {
                        // KILOGLITE: the edit buttons stay visible but disabled, and the comment
                        // box is read-only with no border.
                        BTN_modifierTitre.Enabled = false;
                        BTN_modifierNom.Enabled = false;
                        TXB_commentaires.ReadOnly = true;
                        BTN_selectionnerFicheClient.Enabled = false;
                        BTN_selectionnerFicheOperateur.Enabled = false;
                        BTN_supprimerFicheClient.Enabled = false;
                        BTN_supprimerFicheOperateur.Enabled = false;
                        TXB_commentaires.BorderStyle = BorderStyle.None;
                        break;
                    }
                case Global.Licence.TypesLicence.KILOGVIEWER:
                    {
                        BTN_modifierTitre.Enabled = true;
                        BTN_modifierNom.Enabled = true;
                        // ReadOnly follows _ouvertureCamp: a preview in browse mode cannot be
                        // edited, while a file passed to the constructor can.
                        TXB_commentaires.ReadOnly = _ouvertureCamp;
                        BTN_selectionnerFicheClient.Enabled = true;
                        BTN_selectionnerFicheOperateur.Enabled = true;
                        BTN_supprimerFicheClient.Enabled = true;
                        // MajInfoCampagne later recomputes both delete buttons from whether the
                        // campaign has a client or operator, so these values only hold until a
                        // campaign is shown.
                        BTN_supprimerFicheOperateur.Enabled = true;                        
                        TXB_commentaires.BorderStyle = BorderStyle.Fixed3D;
                        break;
                    }
                case Global.Licence.TypesLicence.KILOGPRO:
                    {
                        // The two false arguments are passed as they stand. The outcome chooses
                        // between the same editable setup as KILOGVIEWER and the same disabled
                        // setup as KILOGLITE.
                        if (Utilisateurs.Utilisateur.ActionAutorisee(Utilisateurs.Droit.ModificationInfosCampagnes, false, false))
                        {
                            BTN_modifierTitre.Enabled = true;
                            BTN_modifierNom.Enabled = true;
                            TXB_commentaires.ReadOnly = _ouvertureCamp;
                            BTN_selectionnerFicheClient.Enabled = true;
                            BTN_selectionnerFicheOperateur.Enabled = true;
                            BTN_supprimerFicheClient.Enabled = true;
                            BTN_supprimerFicheOperateur.Enabled = true;        
                            TXB_commentaires.BorderStyle = BorderStyle.Fixed3D;
                        }
                        else
                        {
                            BTN_modifierTitre.Enabled = false;
                            BTN_modifierNom.Enabled = false;
                            TXB_commentaires.ReadOnly = true;
                            BTN_selectionnerFicheClient.Enabled = false;
                            BTN_selectionnerFicheOperateur.Enabled = false;
                            BTN_supprimerFicheClient.Enabled = false;
                            BTN_supprimerFicheOperateur.Enabled = false;
                            TXB_commentaires.BorderStyle = BorderStyle.None;
                        }
                        break;
                    }
                default:
                    {
                        // For any other licence type the edit buttons are hidden rather than
                        // disabled, and the comments box becomes read-only with no border.
                        BTN_modifierTitre.Visible = false;
                        BTN_modifierNom.Visible = false;
                        TXB_commentaires.ReadOnly = true;
                        BTN_selectionnerFicheClient.Visible = false;
                        BTN_selectionnerFicheOperateur.Visible = false;
                        BTN_supprimerFicheClient.Visible = false;
                        BTN_supprimerFicheOperateur.Visible = false;
                        TXB_commentaires.BorderStyle = BorderStyle.None;
                        break;
                    }
            }
        }
        /// <summary>
        /// Applique le thème aux objets graphiques de la fenêtre
        /// </summary>
        public void AppliquerTheme()
        {
            // Nodes built by MajTreeViewFichiers use the "dossier" and "fichier" keys.
            TV_fichiers.ImageList = new ImageList();
            // The keys "dossier" and "fichier" must match the ImageKey and SelectedImageKey
            // strings set in MajTreeViewFichiers, or the nodes show no icon.
            TV_fichiers.ImageList.Images.Add("dossier", Global.OptionsGraphiques.RecupImage("menus", "ouvrir"));
            TV_fichiers.ImageList.Images.Add("fichier", Global.OptionsGraphiques.RecupImage("menus", "page1"));

            // Replaces the icon the designer loaded from resources with the one from the graphics
            // options.
            Icon = Global.OptionsGraphiques.RecupIcone();

            LBL_aucuneCamp.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurClair");

            // Both gradient colours are the same, so the preview chart gets a plain background in
            // the theme's light colour.
            chart.Graphique.BackGroundColor1 = Global.OptionsGraphiques.RecupCouleur("CouleurClair");                                                                              
            chart.Graphique.BackGroundColor2 = Global.OptionsGraphiques.RecupCouleur("CouleurClair");                                

            // Passed by ref, so ChangerTheme is able to replace the panel reference held in the
            // field.
            Global.OptionsGraphiques.ChangerTheme(ref PNL_choixFichier);
            Global.OptionsGraphiques.ChangerTheme(ref PNL_detail);

        }
        /// <summary>
        /// Applique la traduction aux objets graphiques de la fenêtre
        /// </summary>
        public void AppliquerTraduction()
        {

            // Each text comes from RecupTraduction with a key and an empty second argument. The
            // titles set by the designer are only defaults until this point.
            this.Text = Global.OptionsRegionales.RecupTraduction("Trad_OuvrirCamp", "");
            // Every period is removed from the translated message before it is shown in the large
            // centred placeholder label.
            LBL_aucuneCamp.Text = Global.OptionsRegionales.RecupTraduction("Trad_MsgAucuneCamp", "").Replace(".", "");
            PNL_choixFichier.Title = Global.OptionsRegionales.RecupTraduction("Trad_ChoixFichier", "");
            LBL_fichiersRecent.Text = Global.OptionsRegionales.RecupTraduction("Trad_FichiersRecent", "");
            LBL_fichierData.Text = Global.OptionsRegionales.RecupTraduction("Trad_RepDonne", "");
            BTN_autreEmplacement.Text = Global.OptionsRegionales.RecupTraduction("Trad_Parcourir", "");
            // PNL_detail.Title is overwritten later with the file name, by InitialiserDonnees in
            // viewer mode and by MajInfoCampagne whenever a campaign tab is shown.
            PNL_detail.Title = Global.OptionsRegionales.RecupTraduction("Trad_detail", "");

            // This header is later replaced by MajInfoCampagne with the campaign name appended
            // after " : ".
            LBL_paramCampagne.Text = Global.OptionsRegionales.RecupTraduction("Trad_ParamCamp", "");
            LBL_typeEnregistrement.Text = Global.OptionsRegionales.RecupTraduction("Trad_TypeCampagne", "");
            LBL_typeDepart.Text = Global.OptionsRegionales.RecupTraduction("Trad_DateDepart", "");
            LBL_typeArret.Text = Global.OptionsRegionales.RecupTraduction("Trad_DateFin", "");
            LBL_commentaire.Text = Global.OptionsRegionales.RecupTraduction("Trad_Comment", "");
            LBL_apercu.Text = Global.OptionsRegionales.RecupTraduction("Trad_Apercu", "");

            LBL_appareil.Text = Global.OptionsRegionales.RecupTraduction("Trad_Appareil", "");
            LBL_version.Text = Global.OptionsRegionales.RecupTraduction("Trad_VersionSoft", "");
            LBL_numSerie.Text = Global.OptionsRegionales.RecupTraduction("Trad_NumSerie", "");

            LBL_client.Text = Global.OptionsRegionales.RecupTraduction("Trad_Client", "");
            LBL_operateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_Operateur2", "");
            BTN_selectionnerFicheClient.Text = Global.OptionsRegionales.RecupTraduction("Trad_SelectFiche", "");
            BTN_selectionnerFicheOperateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_SelectFiche", "");
            LBL_nomClient.Text = Global.OptionsRegionales.RecupTraduction("Trad_Nom", "");
            LBL_nomOperateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_Nom", "");
            LBL_societeClient.Text = Global.OptionsRegionales.RecupTraduction("Trad_Societe", "");
            LBL_societeOperateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_Societe", "");
            LBL_adresseClient.Text = Global.OptionsRegionales.RecupTraduction("Trad_Adresse", "");
            LBL_adresseOperateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_Adresse", "");
            LBL_telClien.Text = Global.OptionsRegionales.RecupTraduction("Trad_Tel", "");
            LBL_telOperateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_Tel", "");
            LBL_faxClient.Text = Global.OptionsRegionales.RecupTraduction("Trad_Fax", "");
            LBL_faxOperateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_Fax", "");
            LBL_mailClient.Text = Global.OptionsRegionales.RecupTraduction("Trad_EMail", "");
            LBL_mailOperateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_EMail", "");

            BTN_ouvrir.Text = Global.OptionsRegionales.RecupTraduction("Trad_Ouvrir", "");
            BTN_annuler.Text = Global.OptionsRegionales.RecupTraduction("Trad_Annuler", "");

            BTN_supprimerFicheClient.Text = Global.OptionsRegionales.RecupTraduction("Trad_supprimer", "");
            BTN_supprimerFicheOperateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_supprimer", "");
            BTN_modifierTitre.Text = Global.OptionsRegionales.RecupTraduction("Trad_modifierTitre", "");
            BTN_modifierNom.Text = Global.OptionsRegionales.RecupTraduction("Trad_modifierNom", "");
            LBL_intervalle.Text = Global.OptionsRegionales.RecupTraduction("Trad_Interval", "");

            GLB_listeActions.Text = Global.OptionsRegionales.RecupTraduction("Trad_auditTrail", "");
            GLB_listeSignatures.Text = Global.OptionsRegionales.RecupTraduction("Trad_signatures", "");

            // Columns are addressed by index, so the order of columnHeader1 to columnHeader4 in
            // the designer's AddRange must stay date, user, type, details.
            LV_actions.Columns[0].Text = Global.OptionsRegionales.RecupTraduction("Trad_DateHeure", "");
            LV_actions.Columns[1].Text = Global.OptionsRegionales.RecupTraduction("Trad_utilisateur", "");
            LV_actions.Columns[2].Text = Global.OptionsRegionales.RecupTraduction("Trad_Type", "");
            LV_actions.Columns[3].Text = Global.OptionsRegionales.RecupTraduction("Trad_detail", "");

            // Same index rule for columnHeader5 to columnHeader8: date, user, full name, type,
            // matching the order in which ActualiserSignature adds sub-items.
            LV_signatures.Columns[0].Text = Global.OptionsRegionales.RecupTraduction("Trad_DateHeure", "");
            LV_signatures.Columns[1].Text = Global.OptionsRegionales.RecupTraduction("Trad_utilisateur", "");
            LV_signatures.Columns[2].Text = Global.OptionsRegionales.RecupTraduction("Trad_Nom", "");
            LV_signatures.Columns[3].Text = Global.OptionsRegionales.RecupTraduction("Trad_Type", "");
        }
        #endregion
        /// <summary>
        /// Initialise les données de la fenêtre
        /// </summary>
        public void InitialiserDonnees()
        {
            // Browse mode fills the tree and the recent list and hides every edit button. Viewer
            // mode collapses the browser and displays _fichier directly.
            if (_ouvertureCamp)
            {
                // This runs before MajTreeViewFichiers has added any node, so at this point the
                // tree is empty and no node gets selected.
                if (TV_fichiers.Nodes.Count > 0 && TV_fichiers.Nodes[0].Nodes.Count > 0)
                {
                    TV_fichiers.SelectedNode = TV_fichiers.Nodes[0].Nodes[0];
                }

                // These handlers are attached by code rather than by the designer, and only in
                // browse mode, so the recent list is inert in viewer mode.
                LB_fichiersRecent.Items.ItemDoubleClick += new EventHandler(LB_fichiersRecent_ItemDoubleClick);
                LB_fichiersRecent.Items.SelectedItemChanged += new EventHandler(LB_fichiersRecent_SelectedItemChanged);

                // The tree is built before the recent list because MajTreeViewFichiers clears
                // LB_fichiersRecent; in the reverse order the recent files would be wiped.
                MajTreeViewFichiers();
                MajFichiersRecents();
                //Bouton supprimer et modifier nom invisible dans le cadre d'une ouverture du fichier
                BTN_modifierNom.Visible = false;
                // In browse mode no edits are offered, whatever licence AppliquerLicence applied.
                BTN_modifierTitre.Visible = false;
                BTN_selectionnerFicheClient.Visible = false;
                BTN_selectionnerFicheOperateur.Visible = false;
                BTN_supprimerFicheClient.Visible = false;
                BTN_supprimerFicheOperateur.Visible = false;
            }
            else
            {
                // A file is known to be present in viewer mode, so the "no campaign selected"
                // overlay is hidden.
                PNL_aucuneCamp.Visible = false;
                this.Text = Global.OptionsRegionales.RecupTraduction("Trad_InfosCamp", "");
                // The form shrinks by the width of the file browser pane before it is collapsed,
                // so the detail pane keeps its own width.
                this.Width -= SC_campagnes.Panel1.Width;
                // Adds 30 pixels to take up the space left free by the Open and Cancel buttons,
                // which are hidden just below.
                SC_campagnes.Height += 30;                
                SC_campagnes.Panel1Collapsed = true;
                BTN_ouvrir.Visible = false;                
                BTN_annuler.Visible = false;
                // Only the FichierCampagnes overload is used here: the file is already loaded, so
                // no background load takes place.
                AfficherInfoCampagne(_fichier);
                PNL_detail.Title = _fichier.NomCampagnes;
            }

            // If the form is at least as wide or as tall as the primary screen, it is maximised
            // instead of overflowing the screen.
            if (Screen.PrimaryScreen.Bounds.Width <= Width || Screen.PrimaryScreen.Bounds.Height <= Height)
            {
                WindowState = FormWindowState.Maximized;
            }


        }
        /// <summary>
        /// Initialise les informations de la campagne d'après un chemin de fichier
        /// </summary>
        /// <param name="chemin">Chemin d'accès au fichier de campagne</param>
        private void AfficherInfoCampagne(String chemin)
        {
            //Si le fichier existe
            if (File.Exists(chemin))
            {
                //Si la campagne sélectionnée n'existe pas
                if (FichierSelectionner == null)
                {
                    // BGW_chargement_DoWork loads into FichierSelectionner, so a fresh instance is
                    // needed after a failed load has left _fichier null.
                    _fichier = new FichierCampagnes();
                }
                // The loading window stays up until BGW_chargement_RunWorkerCompleted hides it,
                // whether or not the load succeeds.
                Global.OptionsGraphiques.AfficherFenetreChargement(Global.OptionsRegionales.RecupTraduction("Trad_Chargement", ""), Global.OptionsRegionales.RecupTraduction("Trad_ChargementEnCours", "") + " ...");
                // Waits for any previous load to finish, because RunWorkerAsync throws if the
                // worker is still busy. Application.DoEvents keeps the UI responsive while it
                // waits.
                while (BGW_chargement.IsBusy)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
                // The path becomes e.Argument in BGW_chargement_DoWork.
                BGW_chargement.RunWorkerAsync(chemin);
                // Pumps messages until the load finishes, so the completion handler (which runs on
                // this UI thread) has already filled the detail view when this method returns.
                // Callers such as BTN_autreEmplacement_Click and TV_fichiers_AfterSelect rely on
                // this when they check the campaign count right afterwards.
                while (BGW_chargement.IsBusy)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }

            }
            //sinon on affiche un message d'erreur
            else
            {
                // A missing file leaves _fichier as it was; only the Open button is disabled and a
                // warning is shown.
                BTN_ouvrir.Enabled = false;
                Global.OptionsGraphiques.AfficherMessageAvertissement(Global.OptionsRegionales.RecupTraduction("Trad_fichierInexist", ""));
            }
        }
        /// <summary>
        /// Initialise les informations de la campagne d'après un Campagnes.FichierCampagne
        /// </summary>
        /// <param name="fichierCampagne">Campagnes.FichierCampagne</param>
        private void AfficherInfoCampagne(FichierCampagnes fichierCampagne)
        {
            #region Initialisations
            // Reached only after a successful load, so the file can now be confirmed with Open.
            BTN_ouvrir.Enabled = true;

            // One tab per campaign, in the order of FichierSelectionner.Campagnes. MajInfoCampagne
            // and the edit handlers map a tab index straight to the campaign at that index.
            TC_onglets.TabPages.Clear();
            foreach (Campagne camp in FichierSelectionner.Campagnes)
            {
                TC_onglets.TabPages.Add(camp.NomModifier);
            }
            // Under KILOGPRO two extra tabs are added after every campaign tab. MajInfoCampagne
            // relies on them being the last two tabs: audit trail at Count-2, signatures at
            // Count-1.
            if (Global.OptionsGenerales.TypeLicence == Global.Licence.TypesLicence.KILOGPRO)
            {
                TC_onglets.TabPages.Add(Global.OptionsRegionales.RecupTraduction("Trad_auditTrail", ""));
                TC_onglets.TabPages.Add(Global.OptionsRegionales.RecupTraduction("Trad_signatures", ""));
                ActualiserAction();
                ActualiserSignature();
            }
            // Adding the first tab page can raise TC_onglets_SelectedIndexChanged, which already
            // calls MajInfoCampagne; this explicit call makes sure the view is filled in any case.
            MajInfoCampagne();
            #endregion
        }
        /// <summary>
        /// Actualise la liste des actions
        /// </summary>
        private void ActualiserAction()
        {
            // Rebuilt from scratch each time from FichierSelectionner.Actions, so actions added by
            // the edit handlers appear on the next call.
            LV_actions.Items.Clear();
            foreach (Campagnes.Action action in FichierSelectionner.Actions)
            {
                // The first column holds the date; sub-items follow in the column order set in
                // AppliquerTraduction.
                ListViewItem ligne = new ListViewItem(action.DateHeure.ToString());
                // An action with no user is shown with "---" so that each row keeps four columns.
                if (action.Utilisateur != null)
                {
                    ligne.SubItems.Add(action.Utilisateur.Identifiant);
                }
                else
                {
                    ligne.SubItems.Add("---");
                }
                ligne.SubItems.Add(action.recupTypeActionTraduction());
                ligne.SubItems.Add(action.Details);
                LV_actions.Items.Add(ligne);
            }
        }
        /// <summary>
        /// Actualise la liste des signatures
        /// </summary>
        private void ActualiserSignature()
        {
            LV_signatures.Items.Clear();
            // Rebuilt each time from FichierSelectionner.Signatures.
            foreach (Campagnes.Signature signature in FichierSelectionner.Signatures)
            {
                ListViewItem ligne = new ListViewItem(signature.DateHeure.ToString());
                // With no user, both the identifier and the full name become "---", so the type
                // still lands in the fourth column.
                if (signature.Utilisateur != null)
                {
                    ligne.SubItems.Add(signature.Utilisateur.Identifiant);
                    ligne.SubItems.Add(signature.Utilisateur.NomComplet);
                }
                else
                {
                    ligne.SubItems.Add("---");
                    ligne.SubItems.Add("---");
                }
                ligne.SubItems.Add(signature.recupTypeSignatureTraduction());
                LV_signatures.Items.Add(ligne);
            }
        }
        /// <summary>
        /// Actualise la liste des fichiers récents
        /// </summary>
        private void MajFichiersRecents()
        {
            // Cleared first so that repeated calls do not duplicate entries.
            LB_fichiersRecent.Items.Clear();
            try
            {
                // The setting holds full paths separated by '|'. For example "a.ext|b.ext" gives
                // two candidates, and an empty setting gives one empty string, which File.Exists
                // rejects.
                String[] tabRecents = Global.Parametres.LireParametre<String>("FichiersRecents").Split('|');
                foreach (String fichier in tabRecents)
                {
                    // Paths that no longer exist are skipped silently, so the list shows only
                    // files still present.
                    if (File.Exists(fichier))
                    {
                        // The text is the name without extension, the sub-text is the full path
                        // and the image is the icon Windows associates with the file.
                        // LB_fichiersRecent_SelectedItemChanged and
                        // LB_fichiersRecent_ItemDoubleClick read the path back from SubText.
                        LB_fichiersRecent.Items.Add(Path.GetFileNameWithoutExtension(fichier), fichier, System.Drawing.Icon.ExtractAssociatedIcon(fichier).ToBitmap());
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a missing setting or an icon that cannot be read, stops the
                // loop and is only recorded as an "Exception" event; the entries added before it
                // stay in the list.
                Utilisateurs.Evenement.AjouterEvenement("Exception", e);
            }
        }

        /// <summary>
        /// Met à jour les informations de la campagne
        /// </summary>
        private void MajInfoCampagne()
        {
            // SelectedIndex is -1 when no tab is selected; clamping it to 0 shows the first
            // campaign. For example, with 3 campaigns under KILOGPRO there are 5 tabs: 0–2 are
            // campaigns, 3 is the audit trail and 4 is the signatures.
            int index = Math.Max(0, TC_onglets.SelectedIndex);
            // The panels share one location, so BringToFront alone decides which of the
            // signatures, actions or campaign panels is visible.
            if (index == TC_onglets.TabPages.Count - 1
                && Global.OptionsGenerales.TypeLicence == Global.Licence.TypesLicence.KILOGPRO)
            {
                PNL_signatures.BringToFront();
            }
            else if (index == TC_onglets.TabPages.Count - 2
                && Global.OptionsGenerales.TypeLicence == Global.Licence.TypesLicence.KILOGPRO)
            {
                PNL_actions.BringToFront();
            }
            else if (index < _fichier.Campagnes.Length)
            {
                // Ratio 1 plots every point; ratio 10 keeps only indices 0, 10, 20 and so on.
                int ratio = 1;
                // The cast to long keeps the product from overflowing int. For example, 20000
                // points × 6 channels = 120000 > 100000, so ratio becomes 10 and about 2000 points
                // per series are plotted.
                if ((long)_fichier.Campagnes[index].NbPoints * _fichier.Campagnes[index].Voies.Count > 100000)
                {
                    ratio = 10;
                }
                
                // Brings the campaign details in front of the actions and signatures panels, which
                // sit at the same place.
                PNL_scroll.BringToFront();
                PNL_detail.Title = _fichier.NomCampagnes;
                LBL_paramCampagne.Text = Global.OptionsRegionales.RecupTraduction("Trad_Campagne", "") + " : " + _fichier.Campagnes[index].NomModifier;
                LBL_appareil.Text = Global.OptionsRegionales.RecupTraduction("Trad_Appareil", "") + " : " + _fichier.Campagnes[index].DesignationAppareil;
                // The recording method's byte value selects the key. For example, value 2 looks up
                // "Trad_modEnre2".
                TXB_typeCampagne.Text = Global.OptionsRegionales.RecupTraduction("Trad_modEnre" + ((byte)_fichier.Campagnes[index].MethodeEnregistrement).ToString(), "");
                // When NbEchantillon is positive the text reads "samples/points", for example
                // "150/1000 points"; otherwise only the point count is shown.
                if (_fichier.Campagnes[index].NbEchantillon > 0)
                {
                    TXB_nbPoints.Text = _fichier.Campagnes[index].NbEchantillon.ToString() + "/" + _fichier.Campagnes[index].NbPoints.ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points", "");
                }
                else
                {
                    TXB_nbPoints.Text = _fichier.Campagnes[index].NbPoints.ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points", "");
                }

                TXB_typeDepart.Text = _fichier.Campagnes[index].DateDepart.ToString();
                // A campaign still in progress, or one whose DateFin equals the fixed DateTime in
                // this test, shows "---" instead of an end date.
                if (_fichier.Campagnes[index].Etat == Module_Kistock2015.EtatCampagne.EnCours || _fichier.Campagnes[index].DateFin == new DateTime(2000, 1, 1))
                {
                    TXB_typeArret.Text = "---";
                }
                else
                {
                    TXB_typeArret.Text = _fichier.Campagnes[index].DateFin.ToString();
                }
                // The interval in seconds is shown in the largest unit that divides it exactly:
                // 7200 gives "2" hours, 300 gives "5" minutes and 90 stays "90" seconds. Zero
                // passes the first test and shows "0" hours.
                if (_fichier.Campagnes[index].IntervalleEnregistrement % 3600 == 0)
                {
                    TXB_intervalle.Text = (_fichier.Campagnes[index].IntervalleEnregistrement / 3600).ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Heures_Minuscule", "");
                }
                else if (_fichier.Campagnes[index].IntervalleEnregistrement % 60 == 0)
                {
                    TXB_intervalle.Text = (_fichier.Campagnes[index].IntervalleEnregistrement / 60).ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule", "");
                }
                else
                {
                    TXB_intervalle.Text = _fichier.Campagnes[index].IntervalleEnregistrement.ToString() + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Secondes_Minuscule", "");
                }
                // Saves and then restores _chargement instead of resetting it to false, so the
                // flag stays true when this runs during the constructor.
                bool chargement = _chargement;
                _chargement = true;
                // A comment edited in this form takes priority over the comment stored with the
                // campaign.
                if (_fichier.Campagnes[index].CommentaireModifier != "")
                {
                    TXB_commentaires.Text = _fichier.Campagnes[index].CommentaireModifier;
                }
                else
                {
                    TXB_commentaires.Text = _fichier.Campagnes[index].Commentaire;
                }
                _chargement = chargement;
                //S'il y a un appareil sélectionné pour cette campagne
                if (_fichier.Campagnes[index].CodeAppareil > 0)
                {
                    // Builds the image key from the device name: upper-cased, '-' changed to '_',
                    // and spaces and NUL characters removed. For example "ab-1 c" becomes "AB_1C".
                    String typeAppareil = _fichier.Campagnes[index].DesignationAppareil.ToUpper().Replace("-", "_").Replace(" ", "").Replace("\0", "");
                    // When the display mode is not ON, an image with the "_SA" suffix is tried
                    // first, then the plain name.
                    if (_fichier.Campagnes[index].ModeAffichage != Module_Kistock2015.ModeAffichage.ON)
                    {
                        PB_imageAppareil.Image = Global.OptionsGraphiques.RecupImage("appareils", typeAppareil + "_SA");
                        if (PB_imageAppareil.Image == null)
                        {
                            PB_imageAppareil.Image = Global.OptionsGraphiques.RecupImage("appareils", typeAppareil);
                        }
                    }
                    else
                    {
                        PB_imageAppareil.Image = Global.OptionsGraphiques.RecupImage("appareils", typeAppareil);
                    }
                    // "Inconnue200" is the fallback image key when no device-specific image
                    // exists.
                    if (PB_imageAppareil.Image == null)
                    {
                        PB_imageAppareil.Image = Global.OptionsGraphiques.RecupImage("appareils", "Inconnue200");
                    }
                    TXB_numSerie.Text = _fichier.Campagnes[index].NumeroSerieAppareil;
                    // Always two decimals with a dot, whatever the culture: 1.5 gives "1.50" even
                    // where the decimal separator is a comma.
                    TXB_versionSoft.Text = _fichier.Campagnes[index].VersionAppareil.ToString("0.00").Replace(",", ".");
                }
                else
                {
                    TXB_versionSoft.Text = "---";
                    TXB_numSerie.Text = "---";
                }
                // Disposes the old channel controls from the last index down. If disposal shrinks
                // the collection, the indexes still to visit stay valid.
                for (int i = FLP_voies.Controls.Count - 1; i >= 0; i--)
                {
                    FLP_voies.Controls[i].Dispose();
                }
                // Clears anything left in the collection so the new list starts empty.
                FLP_voies.Controls.Clear();
                // Measured channels come first, then calculated ones. Only channels with
                // Enregistrer set get a row, while the chart below draws every channel.
                foreach (Voie voie in _fichier.Campagnes[index].Voies.Concat(_fichier.Campagnes[index].VoiesCalculer))
                {
                    if (voie.Enregistrer)
                    {
                        CTRL_voie controlVoie = new CTRL_voie(voie);
                        controlVoie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        // Each row takes the panel width minus the panel's own margins, at a fixed
                        // height of 26. FRM_ouvrirCampagne_Load applies the same sizing.
                        controlVoie.Width = FLP_voies.Width - FLP_voies.Margin.Left - FLP_voies.Margin.Right;
                        controlVoie.Height = 26;                        
                        FLP_voies.Controls.Add(controlVoie);
                    }
                }
                
                // Without a client all fields are blanked and the default picture is shown, so
                // values from a previously shown campaign do not remain.
                if (_fichier.Campagnes[index].Client != null)
                {
                    TXB_nomClient.Text = _fichier.Campagnes[index].Client.Nom;
                    TXB_societeClient.Text = _fichier.Campagnes[index].Client.Societe;
                    TXB_adresseClient.Text = _fichier.Campagnes[index].Client.Adresse;
                    TXB_telClient.Text = _fichier.Campagnes[index].Client.Telephone;
                    TXB_faxClient.Text = _fichier.Campagnes[index].Client.Fax;
                    TXB_mailClient.Text = _fichier.Campagnes[index].Client.Mail;
                    // The contact's own picture is used only if its file exists; otherwise the
                    // "client" image from the graphics options is used.
                    if (File.Exists(_fichier.Campagnes[index].Client.CheminImage))
                    {
                        PB_client.Image = Image.FromFile(_fichier.Campagnes[index].Client.CheminImage);
                    }
                    else
                    {
                        PB_client.Image = Global.OptionsGraphiques.RecupImage("autres", "client");
                    }
                    // Whether delete is allowed depends only on the licence (not KILOGLITE) when a
                    // client is present; AppliquerLicence's settings are overridden here.
                    BTN_supprimerFicheClient.Enabled = Global.OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.KILOGLITE;
                }
                else
                {
                    TXB_nomClient.Text = "";
                    TXB_societeClient.Text = "";
                    TXB_adresseClient.Text = "";
                    TXB_telClient.Text = "";
                    TXB_faxClient.Text = "";
                    TXB_mailClient.Text = "";
                    PB_client.Image = Global.OptionsGraphiques.RecupImage("autres", "client");
                    BTN_supprimerFicheClient.Enabled = false;
                }

                // Same handling as the client block, using the "operateur" fallback image.
                if (_fichier.Campagnes[index].Operateur != null)
                {
                    TXB_nomOperateur.Text = _fichier.Campagnes[index].Operateur.Nom;
                    TXB_societeOperateur.Text = _fichier.Campagnes[index].Operateur.Societe;
                    TXB_adresseOperateur.Text = _fichier.Campagnes[index].Operateur.Adresse;
                    TXB_telOperateur.Text = _fichier.Campagnes[index].Operateur.Telephone;
                    TXB_faxOperateur.Text = _fichier.Campagnes[index].Operateur.Fax;
                    TXB_mailOperateur.Text = _fichier.Campagnes[index].Operateur.Mail;

                    if (File.Exists(_fichier.Campagnes[index].Operateur.CheminImage))
                    {
                        PB_operateur.Image = Image.FromFile(_fichier.Campagnes[index].Operateur.CheminImage);
                    }
                    else
                    {
                        PB_operateur.Image = Global.OptionsGraphiques.RecupImage("autres", "operateur");
                    }
                    BTN_supprimerFicheOperateur.Enabled = Global.OptionsGenerales.TypeLicence != Global.Licence.TypesLicence.KILOGLITE;
                }
                else
                {
                    TXB_nomOperateur.Text = "";
                    TXB_societeOperateur.Text = "";
                    TXB_adresseOperateur.Text = "";
                    TXB_telOperateur.Text = "";
                    TXB_faxOperateur.Text = "";
                    TXB_mailOperateur.Text = "";
                    PB_operateur.Image = Global.OptionsGraphiques.RecupImage("autres", "operateur");
                    BTN_supprimerFicheOperateur.Enabled = false;
                }
                #region calcul graph
                // The series are rebuilt for each display, so the preview only ever shows the
                // current campaign.
                chart.Graphique.ChartSeries.Clear();

                int count = 0;
                foreach (Voie voie in _fichier.Campagnes[index].Voies.Concat(_fichier.Campagnes[index].VoiesCalculer))
                {
                    // A channel with a fully transparent colour gets one from the settings
                    // "CouleurCourbe1", "CouleurCourbe2" and so on, chosen by its position in the
                    // combined list. The colour is written back onto the channel object.
                    if (voie.Couleur.A == 0)
                    {
                        voie.Couleur = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurCourbe" + (count + 1).ToString()));
                    }

                    Serie serie = new Serie(voie.NumeroVoie);
                    serie.EchelleUnique = true;
                    serie.CouleurVoie = voie.Couleur;
                    serie.DesignationVoie = voie.NomComplet;
                    serie.NomVoie = voie.NomComplet;
                    serie.NumeroVoie = voie.NumeroVoie;

                    // Calculated channels get their values recomputed before plotting.
                    if (voie.ParametresVoieCalculee != null)
                    {
                        _fichier.Campagnes[index].CalculerValeursVoieCalcule(voie);
                    }

                    // Uses the ratio found above to thin out large campaigns.
                    for(int i = 0; i < voie.Valeurs.Length; i++)                        
                    {
                        // For example, with ratio 10 and 25 values, only indices 0, 10 and 20 are
                        // considered.
                        if (i % ratio == 0)
                        {
                            Campagnes.Point point = voie.Valeurs[i];
                            ElvaLia.GraphicModule.PointMesure p = new ElvaLia.GraphicModule.PointMesure();
                            // Null points and NaN values are left out, so gaps in the data do not
                            // produce points on the chart.
                            if (point != null && !float.IsNaN(point.Valeur))
                            {
                                p.d = point.DateHeure;
                                p.p = point.Valeur;
                                serie.pointsEnregistres.Add(p);
                            }
                        }
                    }
                    chart.Graphique.ChartSeries.Add(serie);
                    count++;
                }
                // The chart has to be initialised and refreshed after the series change and before
                // the bitmap is rendered.
                chart.InitialisationGraphique();
                chart.Refresh();
                // Renders the off-screen chart at the picture box's exact size.
                PB_graphique.Image = chart.Graphique.GenerateChartBitmap(PB_graphique.Width, PB_graphique.Height, true);
                #endregion

            }
            // Repaints the whole form, whichever panel was brought to the front.
            this.Refresh();
        }
        /// <summary>
        /// Actualise l'arbres des fichiers
        /// </summary>
        private void MajTreeViewFichiers()
        {
            // The root node has no Tag, so selecting it shows the "no campaign selected" overlay
            // in TV_fichiers_AfterSelect.
            TreeNode noeudRacine = new TreeNode(Global.OptionsRegionales.RecupTraduction("Trad_camps", ""));
            TreeNode noeudActuel = noeudRacine;
            noeudRacine.ImageKey = "dossier";
            noeudRacine.SelectedImageKey = "dossier";

            // Also empties the recent-files list; InitialiserDonnees therefore calls
            // MajFichiersRecents after this method.
            LB_fichiersRecent.Items.Clear();
            //On efface tous les noeuds
            TV_fichiers.Nodes.Clear();
            //On ajoute le noeud racine
            TV_fichiers.Nodes.Add(noeudRacine);
            //S'il y a des fichiers, on les recupère
            foreach (String fichier in Directory.GetFiles(Global.OptionsGenerales.CheminDossierDonnees, "*." + Global.OptionsGenerales.ExtensionFichier, SearchOption.AllDirectories))
            {
                //On sépare les chemins des fichiers
                String[] dossiers = fichier.Replace('/', '\\').Replace(Global.OptionsGenerales.CheminDossierDonnees.Replace('/', '\\') + "\\", "").Split('\\');

                //On part de la racine
                noeudActuel = noeudRacine;

                //On tourne dans le tableau des dossiers
                for (int i = 0; i < dossiers.Length; i++)
                {
                    // Each file path is reduced to its part below the data folder and split on
                    // '\\'. For example, with data folder D the file D\\sub\\x.ext gives ["sub",
                    // "x.ext"], so a "sub" node is created once under the root and "x.ext" below
                    // it. Files under the same folder then share that node. If the data folder
                    // does not exist, Directory.GetFiles throws and nothing in this method catches
                    // it.
                    TreeNode noeud = null;
                    //Si l'objet n'existe dans le noeud actuel, on le créé
                    if (!noeudActuel.Nodes.ContainsKey(dossiers[i]))
                    {
                        // Nodes.Add(key, text) sets both Name and Text, so ContainsKey finds the
                        // folder on later files.
                        noeud = noeudActuel.Nodes.Add(dossiers[i], dossiers[i]);
                    }
                    //sinon on le récupère
                    else
                    {
                        // An existing folder node is reused, so files from the same folder end up
                        // under one node.
                        noeud = noeudActuel.Nodes[dossiers[i]];
                    }
                    //On enregistre le chemin complet dans la tag
                    noeud.Tag = fichier;
                    //Si le noeud est un fichier, on lui set l'image correspondante
                    if (noeud.Text.ToLower().EndsWith(Global.OptionsGenerales.ExtensionFichier))
                    {
                        // The extension test is applied to the lower-cased node text, so a file
                        // name with an upper-case extension still gets the file icon.
                        noeud.ImageKey = "fichier";
                        noeud.SelectedImageKey = "fichier";
                    }
                    //Sinon c'est un dossier
                    else
                    {
                        noeud.ImageKey = "dossier";
                        noeud.SelectedImageKey = "dossier";
                    }
                    //On sauvegarde le noeud actuel
                    noeudActuel = noeud;
                }
            }
            // Expands every folder so all files are visible at once.
            TV_fichiers.ExpandAll();
        }

        #region FRM_ouvrirCampagne Events
        /// <summary>
        /// Méthode event doWork du BGW (Chargement asynchrone du fichier)
        /// </summary>
        /// <param name="sender">BGW</param>
        /// <param name="e">Args</param>
        private void BGW_chargement_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The argument is the path passed to RunWorkerAsync by AfficherInfoCampagne(String).
            String path = e.Argument.ToString();
            // Runs on a worker thread and loads into the object held by _fichier. The boolean
            // result says whether the load succeeded and is read in
            // BGW_chargement_RunWorkerCompleted.
            e.Result = FichierSelectionner.ChargerCampagnes(path);
        }

        /// <summary>
        /// Méthode event runWorkerComplete du BGW (fin du chargement asynchrone du fichier)
        /// </summary>
        /// <param name="sender">BGW</param>
        /// <param name="e">Args</param>
        private void BGW_chargement_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Hides the loading window shown by AfficherInfoCampagne(String), whatever the
            // outcome.
            Global.OptionsGraphiques.MasquerFenetreChargement();
            // Only an error-free run that returned true shows the file; an exception and a false
            // result both take the failure path below.
            if (e.Error == null)
            {
                if ((bool)e.Result)
                {
                    AfficherInfoCampagne(_fichier);
                    return;
                }
            }
            // On failure the file is dropped, so FichierSelectionner returns null and the next
            // load creates a new instance.
            _fichier = null;
            BTN_ouvrir.Enabled = false;
            //Message d'erreur de lecture du fichier
            Global.OptionsGraphiques.AfficherMessageErreur(Global.OptionsRegionales.RecupTraduction("Trad_impCharInfoCamp", ""));

        }
            
        /// <summary>
        /// Méthode event Load du FRM_ouvrirCampagne
        /// </summary>
        /// <param name="sender">FRM_ouvrirCampagne</param>
        /// <param name="e">Args</param>
        private void FRM_ouvrirCampagne_Load(object sender, EventArgs e)
        {
            // Applies the same row sizing as MajInfoCampagne to channel rows already present when
            // the form loads. The loop assumes that every child of FLP_voies is a CTRL_voie.
            foreach (CTRL_voie controlVoie in FLP_voies.Controls)
            {
                controlVoie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                controlVoie.Width = FLP_voies.Width - FLP_voies.Margin.Left - FLP_voies.Margin.Right;
                controlVoie.Height = 26;
            }
        }

        /// <summary>
        /// Méthode event Click du BTN_annuler
        /// </summary>
        /// <param name="sender">BTN_annuler</param>
        /// <param name="e">Args</param>
        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            // Cancel leaves _fichier as it is; the caller is expected to read FichierSelectionner
            // only after OK.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Méthode event Click du BTN_autreEmplacement
        /// </summary>
        /// <param name="sender">BTN_autreEmplacement</param>
        /// <param name="e">Args</param>
        private void BTN_autreEmplacement_Click(object sender, EventArgs e)
        {            
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // The filter offers only files with the configured extension.
                ofd.Filter = Global.OptionsRegionales.RecupTraduction("Trad_FichierCampagne", "") + "|*." + Global.OptionsGenerales.ExtensionFichier;
                ofd.FilterIndex = 0;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Loads synchronously from the caller's point of view, because
                    // AfficherInfoCampagne(String) pumps messages until the worker finishes.
                    AfficherInfoCampagne(ofd.FileName);
                    // After a failed load _fichier is null and the overlay stays; it is hidden
                    // only when the file holds at least one campaign.
                    if (_fichier != null && _fichier.Campagnes.Length > 0)
                    {
                        PNL_aucuneCamp.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Méthode event Click du BTN_ouvrir
        /// </summary>
        /// <param name="sender">BTN_ouvrir</param>
        /// <param name="e">Args</param>
        private void BTN_ouvrir_Click(object sender, EventArgs e)
        {
            // Confirms the file currently held in _fichier, which the caller reads through
            // FichierSelectionner.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Méthode event Click du BTN_selectionnerFicheClient
        /// </summary>
        /// <param name="sender">BTN_selectionnerFicheClient</param>
        /// <param name="e">Args</param>
        private void BTN_selectionnerFicheClient_Click(object sender, EventArgs e)
        {
            // The permission check is made again on each click, on top of the licence settings in
            // AppliquerLicence.
            if (Utilisateurs.Utilisateur.ActionAutorisee(Utilisateurs.Droit.ModificationInfosCampagnes))
            {
                using (FRM_contacts fc = new FRM_contacts(true, false, true))
                {
                    if (fc.ShowDialog() == DialogResult.OK)
                    {
                        // A dialog closed with OK can still return no contact; in that case
                        // nothing is changed.
                        Contact clientSelectionner = fc.ContactSelectionner;

                        if (clientSelectionner != null)
                        {
                            if (File.Exists(clientSelectionner.CheminImage))
                            {
                                PB_client.Image = Image.FromFile(clientSelectionner.CheminImage);
                            }
                            else
                            {
                                PB_client.Image = Global.OptionsGraphiques.RecupImage("autres", "client");
                            }
                            TXB_nomClient.Text = clientSelectionner.Nom;
                            TXB_societeClient.Text = clientSelectionner.Societe;
                            TXB_adresseClient.Text = clientSelectionner.Adresse;
                            TXB_telClient.Text = clientSelectionner.Telephone;
                            TXB_faxClient.Text = clientSelectionner.Fax;
                            TXB_mailClient.Text = clientSelectionner.Mail;
                            // The contact is stored on the campaign of the selected tab. Tab
                            // indexes match campaign indexes because AfficherInfoCampagne adds the
                            // campaign tabs first.
                            _fichier.Campagnes[TC_onglets.SelectedIndex].Client = clientSelectionner;
                            // Nouvelle action client changé
                            Campagnes.Action action = new Campagnes.Action();
                            action.DateHeure = DateTime.Now;
                            action.Type = Campagnes.Action.TypeAction.Fichier_ModifierClient;
                            action.Utilisateur = Utilisateurs.Utilisateur.UtilisateurConnecte;
                            action.Details = clientSelectionner.Nom;
                            // The action is added to the file's audit list at once, and _modif
                            // makes FormClosing record a FichierInformationsModifie event.
                            _fichier.Actions.Add(action);
                            _modif = true;
                            BTN_supprimerFicheClient.Enabled = true;
                        }
                        // Scrolls to the bottom of the detail panel, where the client and operator
                        // sections sit. This runs even when no contact was chosen.
                        PNL_scroll.VerticalScroll.Value = PNL_scroll.VerticalScroll.Maximum;
                    }
                }
            }
        }
        /// <summary>
        /// Méthode event Click du BTN_selectionnerFicheOperateur
        /// </summary>
        /// <param name="sender">BTN_selectionnerFicheOperateur</param>
        /// <param name="e">Args</param>
        private void BTN_selectionnerFicheOperateur_Click(object sender, EventArgs e)
        {
            // Mirrors the client handler, except that the scroll happens only when a contact was
            // chosen.
            if (Utilisateurs.Utilisateur.ActionAutorisee(Utilisateurs.Droit.ModificationInfosCampagnes))
            {
                using (FRM_contacts fc = new FRM_contacts(false, true, true))
                {
                    if (fc.ShowDialog() == DialogResult.OK)
                    {
                        Contact operateurSelectionner = fc.ContactSelectionner;

                        if (operateurSelectionner != null)
                        {
                            if (File.Exists(operateurSelectionner.CheminImage))
                            {
                                PB_operateur.Image = Image.FromFile(operateurSelectionner.CheminImage);
                            }
                            else
                            {
                                PB_operateur.Image = Global.OptionsGraphiques.RecupImage("autres", "operateur");
                            }
                            TXB_nomOperateur.Text = operateurSelectionner.Nom;
                            TXB_adresseOperateur.Text = operateurSelectionner.Adresse;
                            TXB_societeOperateur.Text = operateurSelectionner.Societe;
                            TXB_telOperateur.Text = operateurSelectionner.Telephone;
                            TXB_faxOperateur.Text = operateurSelectionner.Fax;
                            TXB_mailOperateur.Text = operateurSelectionner.Mail;
                            _modif = true;
                            // Stored on the campaign of the selected tab, then recorded as a
                            // Fichier_ModifierOperateur action with the contact's name.
                            _fichier.Campagnes[TC_onglets.SelectedIndex].Operateur = operateurSelectionner;
                            // Nouvelle action opérateur changé
                            Campagnes.Action action = new Campagnes.Action();
                            action.DateHeure = DateTime.Now;
                            action.Type = Campagnes.Action.TypeAction.Fichier_ModifierOperateur;
                            action.Utilisateur = Utilisateurs.Utilisateur.UtilisateurConnecte;
                            action.Details = operateurSelectionner.Nom;
                            _fichier.Actions.Add(action);
                            BTN_supprimerFicheOperateur.Enabled = true;
                            // Brings the operator section at the bottom into view.
                            PNL_scroll.VerticalScroll.Value = PNL_scroll.VerticalScroll.Maximum;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Méthode event Click du BTN_supprimerFicheClient
        /// </summary>
        /// <param name="sender">BTN_supprimerFicheClient</param>
        /// <param name="e">Args</param>
        private void BTN_supprimerFicheClient_Click(object sender, EventArgs e)
        {
            // The deletion needs the same right as assigning a contact.
            if (Utilisateurs.Utilisateur.ActionAutorisee(Utilisateurs.Droit.ModificationInfosCampagnes))
            {
                // Clears the client of the selected tab's campaign, then records a
                // Fichier_SupprimerClient action with empty details.
                _fichier.Campagnes[TC_onglets.SelectedIndex].Client = null;
                PB_client.Image = Global.OptionsGraphiques.RecupImage("autres", "client");
                TXB_nomClient.Text = "";
                TXB_societeClient.Text = "";
                TXB_adresseClient.Text = "";
                TXB_telClient.Text = "";
                TXB_faxClient.Text = "";
                TXB_mailClient.Text = "";
                // Nouvelle action client supprimé
                Campagnes.Action action = new Campagnes.Action();
                action.DateHeure = DateTime.Now;
                action.Type = Campagnes.Action.TypeAction.Fichier_SupprimerClient;
                action.Utilisateur = Utilisateurs.Utilisateur.UtilisateurConnecte;
                action.Details = "";
                _fichier.Actions.Add(action);
                _modif = true;
                // Disabled until a new client is assigned, because there is nothing left to
                // delete.
                BTN_supprimerFicheClient.Enabled = false;
            }
        }
        /// <summary>
        /// Méthode event Click du BTN_supprimerFicheOperateur
        /// </summary>
        /// <param name="sender">BTN_supprimerFicheOperateur</param>
        /// <param name="e">Args</param>
        private void BTN_supprimerFicheOperateur_Click(object sender, EventArgs e)
        {
            // Same steps as the client deletion, for the operator.
            if (Utilisateurs.Utilisateur.ActionAutorisee(Utilisateurs.Droit.ModificationInfosCampagnes))
            {
                _fichier.Campagnes[TC_onglets.SelectedIndex].Operateur = null;
                PB_operateur.Image = Global.OptionsGraphiques.RecupImage("autres", "operateur");
                TXB_nomOperateur.Text = "";
                TXB_societeOperateur.Text = "";
                TXB_adresseOperateur.Text = "";
                TXB_telOperateur.Text = "";
                TXB_faxOperateur.Text = "";
                TXB_mailOperateur.Text = "";
                // Nouvelle action opérateur supprimé
                Campagnes.Action action = new Campagnes.Action();
                action.DateHeure = DateTime.Now;
                action.Type = Campagnes.Action.TypeAction.Fichier_SupprimerOperateur;
                action.Utilisateur = Utilisateurs.Utilisateur.UtilisateurConnecte;
                action.Details = "";
                _fichier.Actions.Add(action);
                _modif = true;
                BTN_supprimerFicheOperateur.Enabled = false;
            }
        }

        /// <summary>
        /// Méthode event DoubleClick du LB_fichiersRecent
        /// </summary>
        /// <param name="sender">LB_fichiersRecent</param>
        /// <param name="e">Args</param>
        private void LB_fichiersRecent_ItemDoubleClick(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(1000);
            // The sender is the clicked list item; its SubText holds the full path set in
            // MajFichiersRecents.
            GraphicListBoxItem item = sender as GraphicListBoxItem;
            // Loads into a new instance on the UI thread instead of using BGW_chargement. _fichier
            // is replaced only if the load succeeds.
            FichierCampagnes fichier = new FichierCampagnes();
            //Si le fichier est bon, tout va bien
            try
            {
                // On success the form closes with OK at once, with no preview. A false result or
                // an exception leaves the form open and unchanged.
                if (fichier.ChargerCampagnes(item.SubText))
                {
                    _fichier = fichier;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Méthode event d'un élement sélectionné du LB_fichiersRecent
        /// </summary>
        /// <param name="sender">LB_fichiersRecent</param>
        /// <param name="e">Args</param>
        private void LB_fichiersRecent_SelectedItemChanged(object sender, EventArgs e)
        {
            // Clears the tree selection so that only one source, tree or recent list, appears
            // selected.
            TV_fichiers.SelectedNode = null;
            if (LB_fichiersRecent.SelectedItem != null)
            {
                // Goes through the same background load and display as a tree selection.
                AfficherInfoCampagne(LB_fichiersRecent.SelectedItem.SubText);
            }
            
            // The overlay stays up when the load failed (FichierSelectionner null) or when the
            // file has no campaign.
            if (FichierSelectionner != null && FichierSelectionner.Campagnes.Length > 0)
            {
                PNL_aucuneCamp.Visible = false;
            }
            else
            {
                PNL_aucuneCamp.Visible = true;
            }
        }

        /// <summary>
        /// Méthode event DoubleClick du LF_fichierRecent
        /// </summary>
        /// <param name="sender">LF_fichierRecent</param>
        /// <param name="e">Args</param>
        private void LF_fichierRecent_ItemDoubleClick(object sender, EventArgs e)
        {
            // Acts only when the sender is a FileInfo and the Open button is visible, which
            // happens in browse mode only.
            if (sender is FileInfo)
            {
                if (BTN_ouvrir.Visible)
                {
                    BTN_ouvrir.PerformClick();
                }
            }
        }

        /// <summary>
        /// Méthode event Click du MenuItem ouvrirLemplacementDuDossierToolStripMenuItem
        /// </summary>
        /// <param name="sender">ouvrirLemplacementDuDossierToolStripMenuItem</param>
        /// <param name="e">Args</param>
        private void ouvrirLemplacementDuDossierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The path comes from the selected node's Tag. Nothing happens when there is no
            // selection or no Tag, which is the case for the root node.
            String nomFichier = "";
            if (TV_fichiers.SelectedNode != null)
            {
                if (TV_fichiers.SelectedNode.Tag != null)
                {
                    nomFichier = TV_fichiers.SelectedNode.Tag.ToString();
                }
            }

            if (nomFichier != "")
            {
                // Starts the folder containing the file, so the shell opens it in a file window.
                System.Diagnostics.Process.Start(Path.GetDirectoryName(nomFichier));
            }
        }

        /// <summary>
        /// Méthode event Click du MenuItem ouvrirToolStripMenuItem
        /// </summary>
        /// <param name="sender">ouvrirToolStripMenuItem</param>
        /// <param name="e">Args</param>
        private void ouvrirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the Open button's logic, so the context menu confirms the file the same way.
            BTN_ouvrir.PerformClick();
        }

        /// <summary>
        /// Méthode event SelectedIndexChanged du TC_onglets
        /// </summary>
        /// <param name="sender">TC_onglets</param>
        /// <param name="e">Args</param>
        private void TC_onglets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs refreshes the detail view and rebuilds both the action and signature
            // lists, so edits made on another tab are shown.
            MajInfoCampagne();
            ActualiserAction();
            ActualiserSignature();
        }

        /// <summary>
        /// Méthode event AfterSelect du TV_fichiers
        /// </summary>
        /// <param name="sender">TV_fichiers</param>
        /// <param name="e">Args</param>
        private void TV_fichiers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes with a Tag (files and, through their last file, folders) trigger a load; the
            // root node only shows the overlay.
            if (e.Node.Tag != null)
            {
                String cheminFichier = e.Node.Tag.ToString();
                AfficherInfoCampagne(cheminFichier);

                if (FichierSelectionner != null && FichierSelectionner.Campagnes.Length > 0)
                {
                    PNL_aucuneCamp.Visible = false;
                }
                else
                {
                    PNL_aucuneCamp.Visible = true;
                }
            }
            else
            {
                // The overlay covers the details of any file shown before.
                PNL_aucuneCamp.Visible = true;
            }
        }

        /// <summary>
        /// Méthode event Click du TV_fichiers
        /// </summary>
        /// <param name="sender">TV_fichiers</param>
        /// <param name="e">Args</param>
        private void TV_fichiers_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clears the recent-list selection so that the tree click becomes the only active
            // selection.
            LB_fichiersRecent.SelectedItem = null;
            LB_fichiersRecent.Refresh();
            // A right click first selects the node, which raises AfterSelect and loads its file,
            // then opens the context menu at the click point.
            if (e.Button == MouseButtons.Right)
            {
                // Without this the context menu actions would act on whichever node was selected
                // before.
                TV_fichiers.SelectedNode = e.Node;
                CMS_operationFichier.Tag = e.Node;
                CMS_operationFichier.Show(TV_fichiers, e.Location);
            }
        }

        /// <summary>
        /// Méthode event DoubleClick du TV_fichiers
        /// </summary>
        /// <param name="sender">TV_fichiers</param>
        /// <param name="e">Args</param>
        private void TV_fichiers_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The Open button is visible only in browse mode, so a double click never closes the
            // viewer form.
            if (BTN_ouvrir.Visible)
            {
                BTN_ouvrir.PerformClick();
            }
        }

        /// <summary>
        /// Méthode event de TextChanged du TXB_commentaires
        /// </summary>
        /// <param name="sender">TXB_commentaires</param>
        /// <param name="e">Args</param>
        private void TXB_commentaires_TextChanged(object sender, EventArgs e)
        {
            // Ignores changes while the box is read-only and while the code itself is filling it;
            // see _chargement.
            if (!TXB_commentaires.ReadOnly && !_chargement)
            {
                // SelectedIndex is -1 when there are no tabs, and then the text has no campaign to
                // go to.
                if (TC_onglets.SelectedIndex > -1)
                {
                    // The edit is stored at once on the selected campaign. The action for it is
                    // added only once, in FormClosing, however many keystrokes came before.
                    _fichier.Campagnes[TC_onglets.SelectedIndex].CommentaireModifier = TXB_commentaires.Text;
                    _modif = true;
                    _modifCom = true;
                }
            }
        }
        /// <summary>
        /// Méthode event Click du BTN_modifierTitre
        /// </summary>
        /// <param name="sender">BTN_modifierTitre</param>
        /// <param name="e">Args</param>
        private void BTN_modifierTitre_Click(object sender, EventArgs e)
        {
            // Renames the file title; for a file with a single campaign it can also rename that
            // campaign.
            if (Utilisateurs.Utilisateur.ActionAutorisee(Utilisateurs.Droit.ModificationInfosCampagnes))
            {
                // The prompt is prefilled with the current file title.
                using (FRM_saisie frm = new FRM_saisie(Global.OptionsRegionales.RecupTraduction("Trad_NouveauNomFichier", "") + " : ", _fichier.NomCampagnes, 100))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                    	// The new title is written to the file object at once, then logged as a
                    	// Fichier_ModifierTitre action with the new text.
                    	_fichier.NomCampagnes = frm.TexteSaisie;
                        // Nouvelle action titre changé
                        Campagnes.Action action = new Campagnes.Action();
                        action.DateHeure = DateTime.Now;
                        action.Type = Campagnes.Action.TypeAction.Fichier_ModifierTitre;
                        action.Utilisateur = Utilisateurs.Utilisateur.UtilisateurConnecte;
                        action.Details = frm.TexteSaisie;
                        _fichier.Actions.Add(action);

                        // The question is only asked when the file has exactly one campaign; files
                        // with several campaigns get only the title change.
                        if (_fichier.Campagnes.Length == 1)
                        {
                            if (Global.OptionsGraphiques.AfficherMessageChoixOuiNon(Global.OptionsRegionales.RecupTraduction("Trad_QuestChangNomCamp", "")) == DialogResult.Yes)
                            {
                                // Renaming the only campaign also renames tab 0 and adds a second
                                // action, Fichier_ModifierNomCampagne.
                                _fichier.Campagnes[0].NomModifier = frm.TexteSaisie;
                                TC_onglets.TabPages[0].Text = frm.TexteSaisie;
                                // Nouvelle action nom changé
                                action = new Campagnes.Action();
                                action.DateHeure = DateTime.Now;
                                action.Type = Campagnes.Action.TypeAction.Fichier_ModifierNomCampagne;
                                action.Utilisateur = Utilisateurs.Utilisateur.UtilisateurConnecte;
                                action.Details = frm.TexteSaisie;
                                _fichier.Actions.Add(action);
                            }
                        }
                        // MajInfoCampagne copies the new title into PNL_detail.Title and the new
                        // name into the parameters header.
                        _modif = true;
                        MajInfoCampagne();
                    }
                }
            }
        }
        /// <summary>
        /// Méthode event Click du BTN_modifierNom
        /// </summary>
        /// <param name="sender">BTN_modifierNom</param>
        /// <param name="e">Args</param>
        private void BTN_modifierNom_Click(object sender, EventArgs e)
        {
            // The counterpart of BTN_modifierTitre_Click: it renames the selected campaign and,
            // for a file with a single campaign, can also rename the file title.
            if (Utilisateurs.Utilisateur.ActionAutorisee(Utilisateurs.Droit.ModificationInfosCampagnes))
            {
                // The prompt is prefilled with the name of the selected tab's campaign.
                using (FRM_saisie frm = new FRM_saisie(Global.OptionsRegionales.RecupTraduction("Trad_NouveauNomCampagne", "") + " : ", _fichier.Campagnes[TC_onglets.SelectedIndex].NomModifier, 100))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _fichier.Campagnes[TC_onglets.SelectedIndex].NomModifier = frm.TexteSaisie;
                        // Nouvelle action nom changé
                        Campagnes.Action action = new Campagnes.Action();
                        action.DateHeure = DateTime.Now;
                        action.Type = Campagnes.Action.TypeAction.Fichier_ModifierNomCampagne;
                        action.Utilisateur = Utilisateurs.Utilisateur.UtilisateurConnecte;
                        action.Details = frm.TexteSaisie;
                        _fichier.Actions.Add(action);

                        // Only with exactly one campaign is the user asked whether the file title
                        // should follow; a Yes adds a Fichier_ModifierTitre action after the name
                        // action.
                        if (_fichier.Campagnes.Length == 1)
                        {
                            if (Global.OptionsGraphiques.AfficherMessageChoixOuiNon(Global.OptionsRegionales.RecupTraduction("Trad_QuestChangTitreFichier", "")) == DialogResult.Yes)
                            {
                                _fichier.NomCampagnes = frm.TexteSaisie;
                                // Nouvelle action titre changé
                                action = new Campagnes.Action();
                                action.DateHeure = DateTime.Now;
                                action.Type = Campagnes.Action.TypeAction.Fichier_ModifierTitre;
                                action.Utilisateur = Utilisateurs.Utilisateur.UtilisateurConnecte;
                                action.Details = frm.TexteSaisie;
                                _fichier.Actions.Add(action);
                            }
                        }
                        _modif = true;
                        // Updates the tab caption by hand, since MajInfoCampagne does not rebuild
                        // the tab pages.
                        TC_onglets.TabPages[TC_onglets.SelectedIndex].Text = _fichier.Campagnes[TC_onglets.SelectedIndex].NomModifier;
                        MajInfoCampagne();
                    }
                }
            }
        }
        /// <summary>
        /// Méthode event FormClosing du FRM_ouvrirCampagne
        /// </summary>
        /// <param name="sender">FRM_ouvrirCampagne</param>
        /// <param name="e">Args</param>
        private void FRM_ouvrirCampagne_FormClosing(object sender, FormClosingEventArgs e)
        {
            // However many edits were made, one application event is recorded with the file path.
            if (_modif)
            {
                // _fichier.CheminFichier is read here, so _fichier must be non-null whenever
                // _modif is set; only the edit handlers set _modif, and they too work on _fichier.
                Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Application, Utilisateurs.Evenement.TypesEvenements.FichierInformationsModifie, _fichier.CheminFichier);
            }
            // S'il y a modification du commentaires, on ajoute une action dans la liste
            if(_modifCom)
            { 
                // The action is added to the in-memory file only and is dated at closing time, not
                // at the time of the edit.
                Campagnes.Action action = new Campagnes.Action();
                action.DateHeure = DateTime.Now;
                action.Type = Campagnes.Action.TypeAction.Fichier_ModifierCommentaireCampagne;
                action.Utilisateur = Utilisateurs.Utilisateur.UtilisateurConnecte;
                // The details come from the CommentaireModifier of campaign 0, whichever tab the
                // comment was typed in.
                action.Details = _fichier.Campagnes[0].CommentaireModifier;
                _fichier.Actions.Add(action);
            }
        }
        #endregion

        /// <summary>
        /// Fichier sélectionné par l'utilisateur
        /// </summary>
        public Campagnes.FichierCampagnes FichierSelectionner
        {
            // Returns null after a failed load, and in browse mode while nothing has been loaded
            // yet.
            get { return _fichier; }
        }
    }
}
