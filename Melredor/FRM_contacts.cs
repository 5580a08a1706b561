using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Melredor
{
    /// <summary>
    /// Formulaire permettant de gérer les contacts (clients et opérateurs)
    /// </summary>
    public partial class FRM_contacts : Form,FenetreMelredor
    {
        /// <summary>
        /// Contact que l'utilisateur souhaite sélectionner
        /// </summary>
        private Campagnes.Contact _contactSelectionner;

        /// <summary>
        /// Contact que l'utilisateur souhaite sélectionner
        /// </summary>
        public Campagnes.Contact ContactSelectionner
        {
            // This holds the contact of the last clicked card, whether or not the choice was
            // confirmed.
            get { return _contactSelectionner; }
        }

        /// <summary>
        /// This is the card whose fields were last edited, kept so a save can refresh its display.
        /// It is set when a card is clicked and in TXB_TextChanged.
        /// </summary>
        private CTRL_Contact currentControl;

        /// <summary>
        /// This is true only while the detail fields are being filled from the selected contact.
        /// </summary>
        private bool chargementEnCours;

        #region Constructeur

        /// <summary>
        /// Constructeur du formulaire
        /// </summary>
        public FRM_contacts()
        {
            InitializeComponent();
            AppliquerTheme();
            AppliquerTraduction();
            AppliquerLicence();
            // This runs after AppliquerLicence. It only collapses the operator list and may
            // maximise the window, so the enabled state set by the licence is untouched.
            InitialiserDonnees();
        }

        /// <summary>
        /// this() runs first, including InitialiserDonnees, so the collapse flags set here override
        /// its default of hiding the operator list.
        /// </summary>
        public FRM_contacts(bool afficherClient, bool afficherOperateur, bool afficherSelectionnerFicher)
            :this()
        {

            FLP_menu.Visible = false;
            SC_clienOperateur.Left = 3;
            // The lists take over the hidden menu's space. With the designer sizes, 380 + 117
            // gives a width of 497 starting at x = 3.
            SC_clienOperateur.Width += FLP_menu.Width;

            SC_clienOperateur.Panel1Collapsed = !afficherClient;
            SC_clienOperateur.Panel2Collapsed = !afficherOperateur;

            BTN_selectionnerFiche.Visible = afficherSelectionnerFicher;
        }

        #endregion

        #region méthodes

        /// <summary>
        /// Permet d'appliquer le thème de l'application
        /// </summary>
        public void AppliquerTheme()
        {
            Icon = Global.OptionsGraphiques.RecupIcone();
            Global.OptionsGraphiques.ChangerTheme(ref PNL_ListeClient);
            Global.OptionsGraphiques.ChangerTheme(ref PNL_listeOperateur);
            Global.OptionsGraphiques.ChangerTheme(ref PNL_detailsContact);
            Global.OptionsGraphiques.ChangerTheme(ref BTN_clients);
            Global.OptionsGraphiques.ChangerTheme(ref BTN_operateur);
            PB_image.Image = Global.OptionsGraphiques.RecupImage("autres", "gestion_fiches");
            BTN_clients.Image = Global.OptionsGraphiques.RecupImage("boutons", "fiche_client");
            BTN_clients.ImageSelected = Global.OptionsGraphiques.RecupImage("boutons", "fiche_client_over");
            BTN_operateur.Image = Global.OptionsGraphiques.RecupImage("boutons", "fiche_operateur");
            BTN_operateur.ImageSelected = Global.OptionsGraphiques.RecupImage("boutons", "fiche_operateur_over");
            BTN_ajouterClient.Image = Global.OptionsGraphiques.RecupImage("boutons", "add");
            BTN_ajouterOperateur.Image = Global.OptionsGraphiques.RecupImage("boutons", "add");
            CTRL_entete.Image = Global.OptionsGraphiques.RecupImage("autres", "gestion_fiches");

            LBL_fixeAdresse.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
            LBL_fixeFax.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
            LBL_fixeMail.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
            LBL_fixeNom.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
            LBL_fixeSociete.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
            LBL_fixeTelephone.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
        }

        /// <summary>
        /// Permet d'appliquer la traduction du logiciel
        /// </summary>
        public void AppliquerTraduction()
        {
            Text = Global.OptionsRegionales.RecupTraduction("Trad_GestionFicheClientsOperateurs");
            CTRL_entete.Texte = Global.OptionsRegionales.RecupTraduction("Trad_GestionFicheClientsOperateurs");

            BTN_clients.Text = Global.OptionsRegionales.RecupTraduction("Trad_Clients");
            BTN_operateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_Operateur");
            PNL_ListeClient.Title = Global.OptionsRegionales.RecupTraduction("Trad_ListClients");
            PNL_listeOperateur.Title = Global.OptionsRegionales.RecupTraduction("Trad_ListOperateurs");
            
            PNL_detailsContact.Title = Global.OptionsRegionales.RecupTraduction("Trad_DetailContact");
            BTN_fermer.Text = Global.OptionsRegionales.RecupTraduction("Trad_Fermer");
            BTN_selectionnerFiche.Text = Global.OptionsRegionales.RecupTraduction("Trad_SelectFiche");
            LBL_fixeNom.Text = Global.OptionsRegionales.RecupTraduction("Trad_Nom");
            LBL_fixeSociete.Text =  Global.OptionsRegionales.RecupTraduction("Trad_Societe");
            LBL_fixeAdresse.Text = Global.OptionsRegionales.RecupTraduction("Trad_Adresse");
            LBL_fixeTelephone.Text = Global.OptionsRegionales.RecupTraduction("Trad_Tel");
            LBL_fixeFax.Text = Global.OptionsRegionales.RecupTraduction("Trad_Fax");
            LBL_fixeMail.Text = Global.OptionsRegionales.RecupTraduction("Trad_EMail");
            BTN_effacerImage.Text = Global.OptionsRegionales.RecupTraduction("Trad_Effacer");
        }

        /// <summary>
        /// Permet d'appliquer les droits utilisateur du logiciel
        /// </summary>
        public void AppliquerLicence()
        {
            // Licence types not listed here keep the designer defaults, with everything enabled.
            switch (Global.OptionsGenerales.TypeLicence)
            {
                case Global.Licence.TypesLicence.Demonstration:
                case Global.Licence.TypesLicence.Administrateur:
                case Global.Licence.TypesLicence.Developpeur:
                    FLP_menu.Enabled = true;
                    SC_clienOperateur.Enabled = true;
                    BTN_selectionnerFiche.Enabled = true;
                    break;

                case Global.Licence.TypesLicence.Utilisateur:
                case Global.Licence.TypesLicence.Sans:
                    FLP_menu.Enabled = false;
                    SC_clienOperateur.Enabled = false;
                    BTN_selectionnerFiche.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Permet d'initialiser les données du formulaire
        /// </summary>
        public void InitialiserDonnees()
        {
            SC_clienOperateur.Panel2Collapsed = true;
            // The window is maximised when it is at least as wide or as tall as the primary
            // screen. An 800×600 form on an 800×600 screen is maximised.
            if (Screen.PrimaryScreen.Bounds.Width <= Width || Screen.PrimaryScreen.Bounds.Height <= Height)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        #region méthodes privées

        /// <summary>
        /// Permet de mettre à jour le numéro de chaque client de la liste des clients
        /// </summary>
        private void MajNumClient()
        {
            // Numbers follow display order from 1. After removing the second of three cards, the
            // remaining two become 1 and 2.
            for (int i = 0; i < FLP_clients.Controls.Count; i++)
            {
                (FLP_clients.Controls[i] as CTRL_Contact).NumContact = i + 1;
            }
        }

        /// <summary>
        /// Permet de mettre à jour le numéro de chaque client de la liste des opérateurs
        /// </summary>
        private void MajNumOperateur()
        {
            for (int i = 0; i < FLP_operateur.Controls.Count; i++)
            {
                (FLP_operateur.Controls[i] as CTRL_Contact).NumContact = i + 1;
            }
        }

        /// <summary>
        /// Permet d'enregistrer un contact
        /// </summary>
        private void EnregistrerDetailsContact()
        {
            // With no contact clicked, nothing is saved. Otherwise all six fields are written
            // back, whichever one changed.
            if (_contactSelectionner != null)
            {
                _contactSelectionner.Nom = TXB_nom.Text;
                _contactSelectionner.Societe = TXB_societe.Text;
                _contactSelectionner.Adresse = TXB_adresse.Text;
                _contactSelectionner.Telephone = TXB_telephone.Text;
                _contactSelectionner.Fax = TXB_fax.Text;
                _contactSelectionner.Mail = TXB_mail.Text;
                _contactSelectionner.Enregistrer();
                // Only the card held in currentControl is refreshed.
                if (currentControl != null)
                {
                    currentControl.Contact = _contactSelectionner;
                    currentControl.RefreshContact();
                }
            }
        }

        /// <summary>
        /// Permet de supprimer les informations d'un contact dans les champs de détails
        /// </summary>
        private void EffacerDetailsContact()
        {
            TXB_nom.Text = "";
            TXB_adresse.Text = "";
            TXB_societe.Text = "";
            TXB_telephone.Text = "";
            TXB_fax.Text = "";
            TXB_mail.Text = "";
            
            PB_ImageContact.Image = null;
        }

        #endregion
        #endregion

        #region Events

        /// <summary>
        /// Evenement lors du chargement du formulaire
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void FRM_Contacts_Load(object sender, EventArgs e)
        {
            foreach (Campagnes.Contact contact in Campagnes.Contact.RecupListeContacts())
            {
                CTRL_Contact newContrl = new CTRL_Contact(contact);
                newContrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                newContrl.MouseClick += new MouseEventHandler(ctrl_MouseClick);
                newContrl.AutoSize = false;
                newContrl.Font = new Font("Arial", 8);
                // The card width follows the split container's width at load time. With 380 it is
                // 368.
                newContrl.Width = SC_clienOperateur.Width - 12;
                newContrl.ContactSupprimer += new EventHandler(ctrl_ContactSupprimer);
                switch (contact.Type)
                {
                    case Campagnes.Contact.Types_Contact.Client:
                        // The type's default picture is used only when the card has no image of
                        // its own.
                        if (newContrl.Image == null)
                        {
                            newContrl.Image = Global.OptionsGraphiques.RecupImage("autres", "client");
                        }
                        newContrl.NumContact = FLP_clients.Controls.Count + 1;
                        FLP_clients.Controls.Add(newContrl);
                        break;


                    case Campagnes.Contact.Types_Contact.Operateur:
                        if (newContrl.Image == null)
                        {
                            newContrl.Image = Global.OptionsGraphiques.RecupImage("autres", "operateur");
                        }
                        newContrl.NumContact = FLP_operateur.Controls.Count + 1;
                        FLP_operateur.Controls.Add(newContrl);
                        break;
                }
            }
            // Details stay disabled until a card is clicked.
            PNL_detailsContact.Enabled = false;
        }

        /// <summary>
        /// Evenement lorsqu'un contrôle de la liste de contacts demande la suppression de son contact
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        void ctrl_ContactSupprimer(object sender, EventArgs e)
        {
            // Nothing happens unless a card has been clicked since the form opened.
            if (_contactSelectionner != null)
            {
                if (Global.OptionsGraphiques.AfficherMessageChoixOuiNon(Global.OptionsRegionales.RecupTraduction("Trad_confirmSuppression") + " : " + _contactSelectionner.Nom + "\n" + Global.OptionsRegionales.RecupTraduction("Trad_confirmSuppression2") + " ?") == DialogResult.Yes)
                {
                    CTRL_Contact ctrl = sender as CTRL_Contact;
                    if (ctrl != null)
                    {
                        Campagnes.Contact.SupprimerContact(ctrl.Contact);

                        // Disposing the card removes it from its list, so the renumbering below
                        // sees the shortened list.
                        ctrl.Dispose();
                        // Both lists are renumbered because the sender's list is not checked.
                        MajNumClient();
                        MajNumOperateur();
                    }
                    EffacerDetailsContact();
                    PNL_detailsContact.Enabled = false;
                    // Cleared after EffacerDetailsContact: its TextChanged still reads _contactSelectionner
                    _contactSelectionner = null;
                    currentControl = null;
                }
            }
        }

        /// <summary>
        /// Evenement lorsque l'on clique sur le buton Fermer
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void BTN_fermer_Click(object sender, EventArgs e)
        {
            // Abort lets the caller tell closing apart from choosing a card, which returns OK.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// Evenement lorsque l'on clique sur le buton Ajouter client
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void BTN_ajouterClient_Click(object sender, EventArgs e)
        {
            // The cast keeps only the low 32 bits of the 64-bit tick count, unchecked by default,
            // so the identifier may be negative.
            Campagnes.Contact newContact = new Campagnes.Contact((int)DateTime.Now.Ticks, "", "", "", "", "", "", Campagnes.Contact.Types_Contact.Client);
            Campagnes.Contact.AjouterContact(newContact);

            CTRL_Contact ctrl = new CTRL_Contact(newContact);
            ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ctrl.MouseClick += new MouseEventHandler(ctrl_MouseClick);
            ctrl.ContactSupprimer += new EventHandler(ctrl_ContactSupprimer);
            // The number is 1-based and taken before Add. With 3 clients already listed, the new
            // card gets 4.
            ctrl.NumContact = FLP_clients.Controls.Count + 1;
            ctrl.AutoSize = false;
            ctrl.Font = new Font("Arial", 8);
            ctrl.Width = SC_clienOperateur.Width - 12;
            ctrl.Selected = true;

            if (ctrl.Image == null)
            {
                ctrl.Image = Global.OptionsGraphiques.RecupImage("autres", "client");
            }
            // The card is added before the click handler runs, so it is in the list the handler
            // walks and is the one left selected.
            FLP_clients.Controls.Add(ctrl);
            // Calling the click handler directly deselects the other cards and loads the new
            // contact into the details panel. Passing null is accepted because the handler never
            // reads the event arguments.
            ctrl_MouseClick(ctrl, null);
        }

        /// <summary>
        /// Evenement lorsque l'on clique sur le buton Ajouter opérateur
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void BTN_ajouterOperateur_Click(object sender, EventArgs e)
        {
            Campagnes.Contact newContact = new Campagnes.Contact((int)DateTime.Now.Ticks, "", "", "", "", "", "", Campagnes.Contact.Types_Contact.Operateur);
            Campagnes.Contact.AjouterContact(newContact);

            CTRL_Contact ctrl = new CTRL_Contact(newContact);
            ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ctrl.MouseClick += new MouseEventHandler(ctrl_MouseClick);
            ctrl.ContactSupprimer += new EventHandler(ctrl_ContactSupprimer);
            ctrl.NumContact = FLP_operateur.Controls.Count + 1;
            ctrl.AutoSize = false;
            ctrl.Font = new Font("Arial", 8);
            ctrl.Width = SC_clienOperateur.Width - 12;
            ctrl.Selected = true;

            if (ctrl.Image == null)
            {
                ctrl.Image = Global.OptionsGraphiques.RecupImage("autres", "operateur");
            }
            FLP_operateur.Controls.Add(ctrl);
            ctrl_MouseClick(ctrl, null);
        }

        /// <summary>
        /// Evenement lorsqu'un contact a été sélectionne dans la liste de contacts
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        void ctrl_MouseClick(object sender, MouseEventArgs e)
        {
            CTRL_Contact ctrlWMouseEvent = sender as CTRL_Contact;
            if (ctrlWMouseEvent != null)
            {
                // Moving focus here lets a detail text box that loses it raise Validated while
                // _contactSelectionner still points at the previous contact, so pending edits are
                // saved to that contact before it is replaced below.
                ctrlWMouseEvent.Select();

                // unselect pour tous les controles
                foreach (CTRL_Contact ctrl in FLP_clients.Controls)
                {
                    if (ctrl != ctrlWMouseEvent)
                    {
                        ctrl.Selected = false;
                    }
                }
                // unselect pour tous les controles
                foreach (CTRL_Contact ctrl in FLP_operateur.Controls)
                {
                    if (ctrl != ctrlWMouseEvent)
                    {
                        ctrl.Selected = false;
                    }
                }

                // recupere le contact associé au control et affiche les infos
                _contactSelectionner = ctrlWMouseEvent.Contact;
                currentControl = ctrlWMouseEvent;
                if (_contactSelectionner != null)
                {
                    // While this flag is set, TXB_TextChanged ignores the text set below, so
                    // filling the fields from a contact is not taken for a user edit.
                    chargementEnCours = true;
                    if (System.IO.File.Exists(_contactSelectionner.CheminImage))
                    {
                        // Image.FromFile keeps the file open for as long as the image is alive.
                        PB_ImageContact.Image = Image.FromFile(_contactSelectionner.CheminImage);
                        BTN_effacerImage.Enabled = true;
                    }
                    else
                    {
                        // With no image file on disk, the card's own image is shown, which is the
                        // type's default when the contact had none.
                        PB_ImageContact.Image = ctrlWMouseEvent.Image;
                        BTN_effacerImage.Enabled = false;
                    }
                    TXB_nom.Text = _contactSelectionner.Nom;
                    TXB_societe.Text = _contactSelectionner.Societe;
                    TXB_adresse.Text = _contactSelectionner.Adresse;
                    TXB_telephone.Text = _contactSelectionner.Telephone;
                    TXB_fax.Text = _contactSelectionner.Fax;
                    TXB_mail.Text = _contactSelectionner.Mail;
                    chargementEnCours = false;
                }
                // The panel is enabled even when the card carries no contact.
                PNL_detailsContact.Enabled = true;
            }
            else
            {
                PNL_detailsContact.Enabled = false;
            }
        }

        /// <summary>
        /// Evenement lorsque l'on clique sur le buton Sélectionnner
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void BTN_selectionnerFiche_Click(object sender, EventArgs e)
        {
            // With OK, ContactSelectionner is the contact of the last clicked card.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Evenement lorsque l'on clique sur le buton image afin de charger une image pour le contact
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void PB_ImageContact_Click(object sender, EventArgs e)
        {
            if (_contactSelectionner != null)
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // The file's existence is checked again before its path is stored.
                if (openFileDialog1.ShowDialog() == DialogResult.OK && System.IO.File.Exists(openFileDialog1.FileName))
                {
                    // The path is stored before the save, so Enregistrer writes the new image path
                    // along with the text fields.
                    _contactSelectionner.CheminImage = openFileDialog1.FileName;
                    PB_ImageContact.Image = Image.FromFile(_contactSelectionner.CheminImage);
                    EnregistrerDetailsContact();
                    BTN_effacerImage.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Evenement lorsque l'on clique sur le bouton effacer image d'un contact
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void BTN_effacerImage_Click(object sender, EventArgs e)
        {
            // This assumes a contact is selected. The button is enabled only after an image file
            // was shown or picked for one.
            _contactSelectionner.CheminImage = "";
            if (_contactSelectionner.Type == Campagnes.Contact.Types_Contact.Client)
            {
                PB_ImageContact.Image = Global.OptionsGraphiques.RecupImage("autres", "client");
            }
            else
            {
                PB_ImageContact.Image = Global.OptionsGraphiques.RecupImage("autres", "operateur");
            }
            BTN_effacerImage.Enabled = false;
            // The path is cleared before the save, so the stored contact loses its image.
            EnregistrerDetailsContact();
        }

        /// <summary>
        /// Evenement lorsque l'on clique sur le bouton clients
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void BTN_clients_Click(object sender, EventArgs e)
        {
            BTN_clients.Selected = true ;
            BTN_operateur.Selected = false;
            // Cards in both lists are deselected and the fields cleared, because the card that was
            // selected may sit in the list about to be hidden.
            PNL_detailsContact.Enabled = false;
            EffacerDetailsContact();

            foreach (CTRL_Contact ctrl in FLP_clients.Controls)
            {
                ctrl.Selected = false;
            }

            foreach (CTRL_Contact ctrl in FLP_operateur.Controls)
            {
                ctrl.Selected = false;
            }

            // The redraw makes the menu buttons show their new Selected state.
            FLP_menu.Refresh();

            SC_clienOperateur.Panel1Collapsed = false;
            SC_clienOperateur.Panel2Collapsed = true;
        }

        /// <summary>
        /// Evenement lorsque l'on clique sur le bouton opérateurs
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void BTN_operateur_Click(object sender, EventArgs e)
        {
            BTN_clients.Selected = false;
            BTN_operateur.Selected = true ;
            // The same reset as for clients applies, with the operator list shown instead.
            PNL_detailsContact.Enabled = false;
            EffacerDetailsContact();

            foreach (CTRL_Contact ctrl in FLP_clients.Controls)
            {
                ctrl.Selected = false;
            }

            foreach (CTRL_Contact ctrl in FLP_operateur.Controls)
            {
                ctrl.Selected = false;
            }

            FLP_menu.Refresh();

            SC_clienOperateur.Panel1Collapsed = true;
            SC_clienOperateur.Panel2Collapsed = false;
        }

        /// <summary>
        /// Evenement lorsqu'un champ contenant les détails du contact a perdu le focus
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void TXB_detailsContact_Validated(object sender, EventArgs e)
        {
            // Every field that loses focus triggers a full save, even when its text did not
            // change.
            EnregistrerDetailsContact();
        }

        /// <summary>
        /// Evenement lorsqu'un champ contenant les détails du contact a changé
        /// </summary>
        /// <param name="sender">Objet ayant réalisé l'envoi</param>
        /// <param name="e">Arguments de l'événement</param>
        private void TXB_TextChanged(object sender, EventArgs e)
        {
            if (!chargementEnCours)
            {
                switch (_contactSelectionner.Type)
                {
                    case Campagnes.Contact.Types_Contact.Client:
                        // The card to refresh on save is the selected one in the list matching the
                        // contact's type. If none is selected, currentControl becomes null and the
                        // save skips the refresh. Cast requires every child of the list to be a
                        // CTRL_Contact.
                        currentControl = FLP_clients.Controls.Cast<CTRL_Contact>().Where(c => c.Selected).FirstOrDefault();
                        break;

                    case Campagnes.Contact.Types_Contact.Operateur:
                        currentControl = FLP_operateur.Controls.Cast<CTRL_Contact>().Where(c => c.Selected).FirstOrDefault();
                        break;
                }
            }
        }

        #endregion
    }
}
