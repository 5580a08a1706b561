/*
 * Opens the program's dialogs and drives them through their buttons and fields, answering modal
 * windows from an Application.Idle handler. Repondre takes an ordered queue of steps, each bound
 * to a form type. On every idle tick it hands the topmost visible modal form to the next matching
 * step, accepts message boxes with Yes and records their text. It fails if any step was never
 * used. LicenceDuTest switches the licence for one test and prepares its settings and user
 * database. Fichier writes and rereads a sample CO2 campaign. Tests then check the stored results
 * through the data classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Campagnes;
using Action = System.Action;
using Global;
using Melredor;
using Utilisateurs;
using Xunit;
using static Protocoles.Norneren.Module;

// Boîtes de dialogue de 008 (ouverture de campagne, contacts, plages de présence, options, journal, licence),
// ouvertes comme le programme les ouvre et conduites par leurs boutons sous Xvfb.
public class DialoguesTests
{
    public DialoguesTests() { Environnement.Preparer(); }

    // Joue corps en répondant aux fenêtres modales : chaque étape traite, dans l'ordre, la prochaine
    // fenêtre de son type ; les boîtes de message sont acceptées (Oui) et leurs textes rendus.
    static List<string> Repondre(Action corps, params KeyValuePair<Type, Action<Form>>[] etapes)
    {
        List<string> messages = new List<string>();
        Queue<KeyValuePair<Type, Action<Form>>> file = new Queue<KeyValuePair<Type, Action<Form>>>(etapes);
        // Holds the forms already handled. Idle fires many times while a form stays open, and this
        // set stops a form from being answered twice. A form that is neither a message box nor of
        // the next step's type is taken out of the set again, so it is checked anew on later
        // ticks.
        HashSet<Form> vues = new HashSet<Form>();
        EventHandler repondre = (s, e) =>
        {
            // Only the last visible modal form is looked at, which is the one that currently has
            // input.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
            if (f == null || !vues.Add(f)) return;
            // The platform message box is recognised by its type name, because that type is not
            // public. Its private text field is read by reflection.
            if (f.GetType().Name == "MessageBoxForm")
            {
                messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.DialogResult = DialogResult.Yes;
            }
            else if (file.Count > 0 && file.Peek().Key.IsInstanceOfType(f))
                file.Dequeue().Value(f);
            else
                vues.Remove(f);
        };
        Application.Idle += repondre;
        try { corps(); }
        finally { Application.Idle -= repondre; }
        // A step left in the queue means an expected window never opened, and the test fails here.
        Assert.Empty(file);
        return messages;
    }

    static KeyValuePair<Type, Action<Form>> Etape<T>(Action<T> action) where T : Form
    {
        // IsInstanceOfType is used for matching, so a step for Form matches whatever form comes
        // next.
        return new KeyValuePair<Type, Action<Form>>(typeof(T), f => action((T)f));
    }

    static T Ctrl<T>(Control racine, string nom) where T : Control
    {
        // Searches the whole tree and returns the first match. It throws if nothing has that name.
        return (T)racine.Controls.Find(nom, true)[0];
    }

    static void Clic(Control racine, string nom)
    {
        Ctrl<Button>(racine, nom).PerformClick();
    }

    static void Saisir(Control racine, params string[] nomsEtTextes)
    {
        // Arguments come in name-and-text pairs. An odd count throws on the last name.
        for (int i = 0; i < nomsEtTextes.Length; i += 2)
            Ctrl<Control>(racine, nomsEtTextes[i]).Text = nomsEtTextes[i + 1];
    }

    // Clic de souris sur un contrôle (fiche de contact, groupe, utilisateur)
    static void Souris(Control c, string evenement = "OnMouseClick")
    {
        // The mouse event methods are protected, so they are invoked by reflection with a single
        // left click at 1,1.
        typeof(Control).GetMethod(evenement, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
    }

    // Licence du test (dossier partagé propre au type, avec ses paramètres et sa base) ; rendue Lite par Dispose.
    sealed class LicenceDuTest : IDisposable
    {
        public LicenceDuTest(Licence.TypesLicence type)
        {
            // Sets the licence type, then creates the data folder, the settings file and the user
            // database only where they are missing, so content from earlier tests is kept.
            OptionsGenerales.Licence.Type = type;
            Directory.CreateDirectory(OptionsGenerales.CheminDossierDonnees);
            if (!File.Exists(OptionsGenerales.CheminFichierConfig)) Parametres.Enregistrer();
            if (!File.Exists(OptionsGenerales.CheminBaseUtilisateurs)) Environnement.CreerBase(OptionsGenerales.CheminDossierBases).Dispose();
        }

        // Connexion par la fenêtre d'identification que le programme ouvre au premier droit demandé ; rend les messages
        public static List<string> Connexion(string identifiant, string motDePasse)
        {
            // Asking for a right with nobody connected opens the identification form. The step
            // fills it in and validates it, and message boxes, such as a wrong password, come back
            // as text.
            return Repondre(() => Utilisateur.ActionAutorisee(Droit.ConfigurationApplication, true, false), Etape<FRM_identification>(f =>
            {
                Saisir(f, "TXB_identifiant", identifiant, "TXB_motDePasse", motDePasse);
                Clic(f, "BTN_valider");
            }));
        }

        public void Dispose()
        {
            // Runs at the end of the using even when the test failed, so the next test starts
            // under Lite with nobody connected.
            Utilisateur.UtilisateurConnecte?.Deconnecter();
            Utilisateur.UtilisateurConnecte = null;
            OptionsGenerales.Licence.Type = Licence.TypesLicence.Lite;
        }
    }

    // Fichier d'une campagne de CO2 (ppm), une mesure toutes les 10 minutes pendant deux jours, enregistré puis relu
    static FichierCampagnes Fichier(string chemin)
    {
        // 288 points at 10-minute steps stop 10 minutes before DateFin: 287 × 10 = 2870 of the
        // 2880 minutes. Values run from 400 to 687 ppm.
        DateTime depart = new DateTime(2026, 1, 5, 8, 0, 0);
        Campagne c = new Campagne { Nom = "Salle", Commentaire = "Salle de classe", IntervalleEnregistrement = 600, DateDepart = depart, DateFin = depart.AddDays(2) };
        Voie v = new Voie { Enregistrer = true, Nom = "CO2", NomModifier = "CO2", NumeroVoie = 1 };
        v.Unite.Code = v.UniteModifier.Code = Unites.ppm;
        c.Voies.Add(v);
        for (int i = 0; i < 288; i++)
            c.AjouterPoint(v, new Campagnes.Point { DateHeure = depart.AddMinutes(10 * i), Valeur = 400 + i });
        // The campaign is written, then read back from disk, so tests work on what the file format
        // kept.
        Assert.True(new FichierCampagnes(new[] { c }).EnregistrerCampagnes(chemin));
        return new FichierCampagnes(chemin);
    }

    static IEnumerable<TreeNode> Noeuds(TreeNodeCollection noeuds)
    {
        // Every node of the tree, depth-first.
        return noeuds.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Noeuds(n.Nodes)));
    }

    [Fact]
    public void OuvrirCampagne_FichierDuDossierDeDonneesChoisiDansLArbre()
    {
        // un nœud par sous-dossier, puis le fichier
        Fichier(Path.Combine(Directory.CreateDirectory(Path.Combine(OptionsGenerales.CheminDossierDonnees, "Chambres")).FullName, "chambres." + OptionsGenerales.ExtensionFichier));
        using (FRM_ouvrirCampagne frm = new FRM_ouvrirCampagne())
        {
            frm.Show();
            TreeView arbre = Ctrl<TreeView>(frm, "TV_fichiers");
            // Every node's image key must exist in the tree's image list.
            Assert.All(Noeuds(arbre.Nodes), n => Assert.True(arbre.ImageList.Images.ContainsKey(n.ImageKey)));
            // Exactly one node must have that file name under the Chambres folder node.
            arbre.SelectedNode = Noeuds(arbre.Nodes).Single(n => n.Text == "chambres." + OptionsGenerales.ExtensionFichier && n.Parent.Text == "Chambres");
            Clic(frm, "BTN_ouvrir");
            // Opening a file closes the dialog with OK and exposes the file that was read.
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("Salle de classe", frm.FichierSelectionner.Campagnes.Single().Commentaire);
        }
    }

    static KeyValuePair<Type, Action<Form>> ChoisirFiche(string nom)
    {
        // Clicks the first contact card with that name and confirms the choice.
        return Etape<FRM_contacts>(f =>
        {
            Souris(Tous(f).OfType<CTRL_Contact>().First(c => c.Contact.Nom == nom));
            Clic(f, "BTN_selectionnerFiche");
        });
    }

    static IEnumerable<Control> Tous(Control c)
    {
        // The control followed by all its descendants, depth-first.
        return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Tous));
    }

    [Fact]
    public void OuvrirCampagne_NomCommentaireClientOperateurModifiesEtTraces()
    {
        using (new LicenceDuTest(Licence.TypesLicence.CFR))
        {
            // The group holds only ModificationInfosCampagnes, and its user is connected before
            // the window opens.
            Utilisateur.CreerUtilisateur("qualite", "Q", "Qualité", "motdepasse", Groupe.CreerGroupe("Qualité", "", new List<Droit> { Droit.ModificationInfosCampagnes }));
            LicenceDuTest.Connexion("qualite", "motdepasse");
            // One client and one operator to pick from.
            Contact.AjouterContact(new Contact(0, "Dupont", "ACME", "", "", "", "", Contact.Types_Contact.Client));
            Contact.AjouterContact(new Contact(0, "Martin", "", "", "", "", "", Contact.Types_Contact.Operateur));
            FichierCampagnes f = Fichier(Path.Combine(Environnement.Racine, "infos.kfk"));
            using (FRM_ouvrirCampagne frm = new FRM_ouvrirCampagne(f))
            {
                frm.Show();
                // The comment is typed directly into the window and is only checked after Close.
                Ctrl<TextBox>(frm, "TXB_commentaires").Text = "Fenêtres fermées";
                // The three clicks open a text input and then the contacts dialog twice. The steps
                // answer those windows in that order.
                Repondre(() => { Clic(frm, "BTN_modifierNom"); Clic(frm, "BTN_selectionnerFicheClient"); Clic(frm, "BTN_selectionnerFicheOperateur"); },
                    Etape<FRM_saisie>(s => { s.Controls.OfType<TextBox>().Single().Text = "Salle B"; ((Button)s.AcceptButton).PerformClick(); }),
                    ChoisirFiche("Dupont"), ChoisirFiche("Martin"));
                frm.Close();
            }
            // Renaming sets both the file's campaign name and the campaign title.
            Assert.Equal(new[] { "Salle B", "Salle B", "Dupont", "Martin", "Fenêtres fermées" },
                new[] { f.NomCampagnes, f.Campagnes[0].NomModifier, f.Campagnes[0].Client.Nom, f.Campagnes[0].Operateur.Nom, f.Campagnes[0].CommentaireModifier });
            // After its first entry, the action log records the rename as two actions, then client
            // and operator. The comment is logged last even though it was typed first.
            Assert.Equal("Fichier_ModifierNomCampagne Fichier_ModifierTitre Fichier_ModifierClient Fichier_ModifierOperateur Fichier_ModifierCommentaireCampagne",
                string.Join(" ", f.Actions.Skip(1).Select(a => a.Type)));
            // The journal gains an event of type FichierInformationsModifie whose description is
            // the file path.
            Assert.Contains(Evenement.RecupListeEvenements(), e => e.Type == Evenement.TypesEvenements.FichierInformationsModifie && e.Description == f.CheminFichier);
        }
    }

    // Boîte d'enregistrement ou d'ouverture de fichier de Mono : placée dans le dossier du fichier, nom saisi puis validé
    static KeyValuePair<Type, Action<Form>> NomDeFichier(string chemin)
    {
        const BindingFlags prive = BindingFlags.NonPublic | BindingFlags.Instance;
        // Steps match on the platform's private file dialog form type. The owning FileDialog is
        // reached through that form's private owner field.
        return new KeyValuePair<Type, Action<Form>>(typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic), f =>
        {
            object boite = f.GetType().GetField("owner", prive).GetValue(f);
            object vue = typeof(FileDialog).GetField("mwfFileView", prive).GetValue(boite);
            // ChangeDirectory moves the view to the file's folder so that only the bare name is
            // typed. The open/save button then validates the dialog as a user would.
            vue.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(vue, new object[] { null, Path.GetDirectoryName(chemin) });
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", prive).GetValue(boite)).Text = Path.GetFileName(chemin);
            ((Button)typeof(FileDialog).GetField("openSaveButton", prive).GetValue(boite)).PerformClick();
        });
    }

    [Fact]
    public void Contacts_FicheAjouteeSansNomPuisNommeeEtSupprimee()
    {
        using (FRM_contacts frm = new FRM_contacts())
        {
            frm.Show();
            // Adding a client stores a contact with an empty name at once and selects its card.
            Clic(frm, "BTN_ajouterClient");
            CTRL_Contact fiche = Tous(Ctrl<Control>(frm, "FLP_clients")).OfType<CTRL_Contact>().Single(c => c.Selected);
            Assert.Contains(Contact.RecupListeContacts(), c => c.ID == fiche.Contact.ID && c.Nom == "");
            // Making the name box active and then moving to the company box is a real leave. That
            // leave is what saves the name.
            Ctrl<TextBox>(frm, "TXB_nom").Text = "Durand";
            frm.ActiveControl = Ctrl<TextBox>(frm, "TXB_nom");
            frm.ActiveControl = Ctrl<TextBox>(frm, "TXB_societe"); // la saisie quittée s'enregistre
            Assert.Contains(Contact.RecupListeContacts(), c => c.ID == fiche.Contact.ID && c.Nom == "Durand");
            // The delete button sits on the card itself, and Repondre answers its confirmation
            // with Yes.
            Repondre(() => Clic(fiche, "BTN_supprimer"));
            // Deleting disposes the card, removes the contact and clears the window's selection.
            Assert.True(fiche.IsDisposed);
            Assert.DoesNotContain(Contact.RecupListeContacts(), c => c.ID == fiche.Contact.ID);
            Assert.Null(frm.ContactSelectionner);
        }
    }

    // Onglet Opérateurs (détails effacés) puis Fermer : la fiche client choisie garde ses données
    [Fact]
    public void Contacts_ClientChoisiPuisOngletOperateursEtFermer_FicheIntacte()
    {
        // A client with a company name, so that any blanking of stored fields would show.
        Contact.AjouterContact(new Contact(0, "Bernard", "Hôtel", "", "", "", "", Contact.Types_Contact.Client));
        using (FRM_contacts frm = new FRM_contacts())
        {
            frm.Show();
            CTRL_Contact fiche = Tous(frm).OfType<CTRL_Contact>().First(c => c.Contact.Nom == "Bernard");
            // The card is selected first, so the details on screen belong to this client when the
            // tab switches.
            Souris(fiche);
            Clic(frm, "BTN_operateur");
            Clic(frm, "BTN_fermer");
            Assert.Contains(Contact.RecupListeContacts(), c => c.ID == fiche.Contact.ID && c.Nom == "Bernard" && c.Societe == "Hôtel");
        }
    }

    [Fact]
    public void PlagesPresence_ModeleKplEnregistreRelu_PuisAppliqueAuFichier()
    {
        // Template file with the .kpl extension, written and then read back through the file
        // dialogs.
        string modele = Path.Combine(Environnement.Racine, "ecole.kpl");
        using (FRM_indiceConfinement frm = new FRM_indiceConfinement())
        {
            frm.Show();
            // Each cell of a row is 10 minutes, so cell 48 starts at 480 minutes, 8:00, and cells
            // 48 to 50 end at 8:30.
            for (int i = 48; i < 51; i++)
                Ctrl<CTRL_planning>(frm, "PLN_indice").TabRegionActive[0, i] = true; // lundi 8 h 00 – 8 h 30
            // Validating without a file opens a save dialog, and the step saves the template at
            // modele.
            Repondre(() => Clic(frm, "BTN_valider"), NomDeFichier(modele));
        }
        // l'indice de confinement se calcule sous licence Standard ou CFR ; le fichier commence un lundi
        using (new LicenceDuTest(Licence.TypesLicence.Standard))
        {
            FichierCampagnes f = Fichier(Path.Combine(Environnement.Racine, "presence.kfk"));
            // Opened with a file, the window applies its ranges to that file.
            using (FRM_indiceConfinement frm = new FRM_indiceConfinement(f))
            {
                frm.Show();
                // Loading opens an open-file dialog, which is answered with the same template
                // path.
                Repondre(() => Clic(frm, "BTN_chargerModele"), NomDeFichier(modele));
                Clic(frm, "BTN_valider");
            }
            // The three cells merge into one range on the campaign's first day, from 8:00 to 8:30.
            PlagePresence plage = Assert.Single(f.PlagesPresences);
            Assert.Equal(new[] { new DateTime(2026, 1, 5, 8, 0, 0), new DateTime(2026, 1, 5, 8, 30, 0) }, new[] { plage.DateDebut, plage.DateFin });
        }
    }

    [Fact]
    public void Options_ParametreEtDossierDeLaBaseEnregistres()
    {
        // The current value is kept so the test can flip the setting and put it back.
        bool mkt = Parametres.LireParametre<bool>("AfficherMKT");
        string dossier = Path.Combine(Environnement.Racine, "bases-perso");
        // A database is created in a separate folder for the window to point at.
        Environnement.CreerBase(dossier).Dispose();
        try
        {
            using (FRM_parametres frm = new FRM_parametres())
            {
                frm.Show();
                Ctrl<CheckBox>(frm, "CHB_afficherMKT").Checked = !mkt;
                Saisir(frm, "TXB_cheminBaseUtilisateur", dossier + "\\MELREDOR.sdf");
                Clic(frm, "BTN_valider");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // Reloading from the file makes the asserts read what was saved rather than the values
            // in memory.
            Parametres.Charger();
            Assert.Equal(!mkt, Parametres.LireParametre<bool>("AfficherMKT"));
            // Only the folder part of the typed path is compared after the reload.
            Assert.Equal(Path.GetFullPath(dossier), Path.GetFullPath(OptionsGenerales.CheminDossierBases));
        }
        finally
        {
            // Switches back to the default database and restores the setting, then saves so later
            // tests read the original values.
            Parametres.ModifierParametre("UtiliserBaseMELREDORPerso", false);
            Parametres.ModifierParametre("AfficherMKT", mkt);
            Parametres.Enregistrer();
        }
    }

    [Fact]
    public void Options_MauvaisMotDePasseRefuse_PuisGroupeEtUtilisateurCreesEtModifies()
    {
        using (new LicenceDuTest(Licence.TypesLicence.CFR))
        {
            // The group holds user management and application configuration rights.
            Utilisateur.CreerUtilisateur("gestion", "G", "Gestion", "motdepasse", Groupe.CreerGroupe("Gestion", "", new List<Droit> { Droit.GestionUtilisateurs, Droit.ConfigurationApplication }));
            using (FRM_parametres frm = new FRM_parametres())
            {
                frm.Show();
                // A wrong password shows the translated incorrect-password message and leaves
                // nobody connected.
                Assert.Contains(OptionsRegionales.RecupTraduction("Trad_motDePasseIncorrect"), LicenceDuTest.Connexion("gestion", "faux"));
                Assert.Null(Utilisateur.UtilisateurConnecte);
                LicenceDuTest.Connexion("gestion", "motdepasse");
                Clic(frm, "BTN_utilisateurs");
                List<Droit> droits = new List<Droit>();
                // droits collects every right listed in the group form, and only AjusterAppareil
                // is left checked.
                Repondre(() => Clic(frm, "BTN_ajouterGroupe"), Etape<FRM_paramsGroupe>(g =>
                {
                    Saisir(g, "TXB_nom", "Métrologie");
                    foreach (ListViewItem droit in Ctrl<ListView>(g, "LV_droits").Items)
                    {
                        droits.Add((Droit)droit.Tag);
                        droit.Checked = (Droit)droit.Tag == Droit.AjusterAppareil;
                    }
                    Clic(g, "BTN_valider");
                }));
                // Comparing with Distinct fails if any right is listed twice.
                Assert.Equal(droits.Distinct(), droits); // une ligne par droit
                // Selecting the new group first makes the next user land in it.
                Souris(Tous(frm).OfType<CTRL_Groupe>().Single(c => c.Groupe.Nom == "Métrologie"));
                Repondre(() => Clic(frm, "BTN_ajouterUtilisateur"), Etape<FRM_nouveauUtilisateur>(n =>
                {
                    Saisir(n, "TXB_ID", "mlefevre", "TXB_prenom", "Marie", "TXB_nom", "Lefèvre", "TXB_MDP", "abcd", "TXB_confirmerMDP", "abcd");
                    Clic(n, "BTN_valider");
                }));
                // The stored password is read just before and just after the change button, which
                // shows the change is written at once.
                string[] motsDePasse = new string[2];
                // Double-clicking opens the user settings. Inside that step, the change button
                // opens the password form, and the next step answers it while the first step is
                // still waiting in its click.
                Repondre(() => Souris(Tous(frm).OfType<CTRL_Utilisateur>().Single(), "OnMouseDoubleClick"), Etape<FRM_paramsUtilisateur>(u =>
                {
                    Saisir(u, "TXB_nom", "Lefebvre");
                    motsDePasse[0] = Utilisateur.RecupUtilisateur("mlefevre").MotDePasse;
                    Clic(u, "BTN_modifierMotDePasse");
                    motsDePasse[1] = Utilisateur.RecupUtilisateur("mlefevre").MotDePasse;
                    Clic(u, "BTN_reinitMotDePasse");
                    Clic(u, "BTN_valider");
                }), Etape<Utilisateurs.FRM_changerMotDePasse>(m =>
                {
                    Saisir(m, "TXB_MDP", "efgh", "TXB_confirmerMDP", "efgh");
                    Clic(m, "BTN_valider");
                }));
                Assert.Equal(new[] { "abcd", "efgh" }, motsDePasse);
            }
            Utilisateur lu = Utilisateur.RecupUtilisateur("mlefevre");
            // After the reset, the stored password equals the login name, and the group keeps only
            // the right that was checked.
            Assert.Equal(new[] { "Lefebvre", "mlefevre", "Métrologie", "AjusterAppareil" }, new[] { lu.Nom, lu.MotDePasse, lu.Groupe.Nom, string.Join(" ", lu.Groupe.Droits) });
        }
    }

    [Fact]
    public void Journal_FiltreParPeriodeEtCategorie()
    {
        // One event is dated 40 days back directly, and two are added today through the usual
        // call.
        Evenement.AjouterEvenement(new Evenement { Date = DateTime.Today.AddDays(-40), Type = Evenement.TypesEvenements.FichierImprime, Description = "imprimé avant" });
        Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.FichierImprime, "imprimé");
        Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.FichierExporte, "exporté");
        // Une erreur affichée (sa source n'a pas de valeur) laisse le journal lisible
        Assert.Equal(new[] { "erreur" }, Repondre(() => OptionsGraphiques.AfficherMessageErreur("erreur", new Exception("x"))));
        using (FRM_evenements frm = new FRM_evenements())
        {
            frm.Show();
            // Category 103 keeps the printed event and hides the exported one, as the asserts
            // show.
            Ctrl<ComboBox>(frm, "CMB_filtreCategorie").SelectedItem = new ListItem(OptionsRegionales.RecupTraduction("Cat_103"), 103);
            // This month's filter drops the event from 40 days back.
            Ctrl<ComboBox>(frm, "CMB_periode").SelectedIndex = 3; // ce mois
            // Filtering hides rows rather than removing them, so only visible rows are read. Each
            // row's Tag holds its Evenement.
            string[] visibles = Ctrl<DataGridView>(frm, "DGV_evenements").Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => ((Evenement)r.Tag).Description).ToArray();
            Assert.Contains("imprimé", visibles);
            Assert.DoesNotContain("imprimé avant", visibles);
            Assert.DoesNotContain("exporté", visibles);
        }
    }

    // Imprimer le journal : choix de l'imprimante, aperçu, puis le bouton Imprimer de l'aperçu (le premier
    // de sa barre) ; le travail reçu par CUPS porte les lignes du journal
    [Fact]
    public void Journal_ImpressionDepuisLApercu_TravailAvecLesEvenements()
    {
        // A random suffix makes this event's description findable in the printed text.
        string description = "journal " + Guid.NewGuid().ToString("N").Substring(0, 8);
        Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.FichierExporte, description);
        // The previous print output is deleted so that only this job is read.
        File.Delete(Environnement.Impression);
        int pages = 0;
        using (FRM_evenements frm = new FRM_evenements())
        {
            frm.Show();
            // The first step accepts the printer dialog through its AcceptButton. As a Form step,
            // it matches whatever modal form comes first.
            Repondre(() => Clic(frm, "BTN_imprimer"),
                Etape<Form>(f => ((Button)f.AcceptButton).PerformClick()),
                Etape<PrintPreviewDialog>(a =>
                {
                    // Refresh makes the preview lay out its pages, which are then counted from a
                    // private field.
                    a.PrintPreviewControl.Refresh();
                    pages = ((System.Drawing.Printing.PreviewPageInfo[])typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(a.PrintPreviewControl)).Length;
                    ToolBar barre = a.Controls.OfType<ToolBar>().Single();
                    // OnButtonClick is protected, so it is invoked by reflection for the first
                    // toolbar button.
                    typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(barre, new object[] { new ToolBarButtonClickEventArgs(barre.Buttons[0]) });
                    // The step closes the preview so the print click can return.
                    a.Close();
                }));
        }
        Assert.True(pages > 0);
        // Reads the text of the job the print service received.
        string texte = Environnement.TexteImprime();
        Assert.Contains(description, texte);
    }

    [Fact]
    public void Licence_CleFausseRefuseeSansChangerLaLicence()
    {
        // The current key is kept to check that a refused key changes nothing.
        string cle = OptionsGenerales.Licence.CleLicence;
        using (FRM_licence frm = new FRM_licence())
        {
            frm.Show();
            Clic(frm, "BTN_enterLicenseKey");
            Saisir(frm, "TXB_cle1", "ABCD", "TXB_cle2", "EFGH", "TXB_cle3", "IJKL", "TXB_cle4", "MNOP");
            // A made-up key gives exactly one box, the translated invalid-licence message.
            Assert.Equal(new[] { OptionsRegionales.RecupTraduction("Trad_LicenceNonValide", "") }, Repondre(() => Clic(frm, "BTN_valider")));
        }
        Assert.Equal(new object[] { Licence.TypesLicence.Lite, cle }, new object[] { OptionsGenerales.TypeLicence, OptionsGenerales.Licence.CleLicence });
    }

    // Ajustage par l'enregistreur simulé de stubs/Simulateur (classe 50), que .ci/run démarre ;
    // le retour usine final lui rend sa correction d'origine
    [Fact]
    public void Ajustage_Correction2PointsEcriteRelue_PuisRetourUsine()
    {
        // Exactly one recorder must be found.
        Produits.Kistock k = Assert.Single(Produits.Kistock.RechercherAppareils());
        using (new LicenceDuTest(Licence.TypesLicence.Standard))
        using (FRM_correctionMesure frm = new FRM_correctionMesure(k))
        {
            frm.Show();
            Ctrl<RadioButton>(frm, "RB_2pts").Checked = true;
            // Two points: reference 0 read as 1, and reference 100 read as 99.
            Saisir(frm, "NUD_ptBasEtal", "0", "NUD_ptBasKis", "1", "NUD_ptHautEtal", "100", "NUD_ptHautKis", "99");
            Assert.Equal(new[] { OptionsRegionales.RecupTraduction("Trad_correctionTermine", "") }, Repondre(() => Clic(frm, "BTN_validerCorrection2pts")));
            Assert.Equal(Produits.Resultat.Ok, k.LireMesuresCorrigeables());
            // Slope = (100 − 0) / (99 − 1) = 100/98 ≈ 1.020, and offset = 100 − 99 × 100/98 ≈
            // −1.020. A reading of 1 thus becomes 0 and 99 becomes 100. Both are compared to 3
            // decimals after the corrections are read back.
            Assert.Equal(100f / 98, k.MesuresCorrigeables[0].Pente, 3);
            Assert.Equal(100 - 99 * 100f / 98, k.MesuresCorrigeables[0].Offset, 3);
            // The factory reset must leave the recorder with slope 1 and offset 0, which is
            // checked after a fresh read.
            Repondre(() => Clic(frm, "BTN_retourConfigUsine"));
        }
        Assert.Equal(Produits.Resultat.Ok, k.LireMesuresCorrigeables());
        Assert.Equal(new[] { 1f, 0f }, new[] { k.MesuresCorrigeables[0].Pente, k.MesuresCorrigeables[0].Offset });
    }
}
