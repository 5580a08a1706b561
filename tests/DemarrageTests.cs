/*
 * Starts the main window the way the program does and checks the home screen, a campaign file
 * given at start-up, a missing installation, menu commands, language switching and CFR login.
 * Commande runs an action while an Application.Idle handler closes every modal form it sees, and
 * it returns the first one. Tests can therefore assert which window a command opens without
 * blocking. Menus flattens the menu tree so that items are found by name at any depth. Several
 * tests change shared state (the registry key, licence type, language and connected user) and
 * restore it in finally blocks or at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Campagnes;
using Global;
using Melredor;
using Microsoft.Win32;
using Utilisateurs;
using Xunit;

// Démarrage du programme (FRM_main, comme Program.Main l'appelle) et commandes de la fenêtre principale (Melredor).
public class DemarrageTests
{
    public DemarrageTests() { Environnement.Preparer(); }

    /// <summary>
    /// Single fails if the name is missing or used twice anywhere in the window.
    /// </summary>
    static Control Controle(Form f, string nom) { return f.Controls.Find(nom, true).Single(); }
    static ToolStripMenuItem Menu(Form f, string nom) { return Menus(f.MainMenuStrip.Items).Single(i => i.Name == nom); }
    /// <summary>
    /// Depth-first: each item comes before all the items of its submenus.
    /// </summary>
    static IEnumerable<ToolStripMenuItem> Menus(ToolStripItemCollection items) { return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(Menus(i.DropDownItems))); }

    // Lance une commande ; les fenêtres modales qui s'ouvrent sont notées puis fermées avec la réponse (la première est rendue).
    internal static Form Commande(System.Action commande, DialogResult reponse = DialogResult.Cancel)
    {
        // Stays null when the command opens no modal form.
        Form premiere = null;
        // Idle fires inside the modal loop of a shown dialog, so closing the dialog there lets the
        // command return.
        EventHandler fermer = (s, e) =>
        {
            // ToArray copies the list first, because closing forms changes OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                premiere = premiere ?? f;
                f.DialogResult = reponse;
                f.Close();
            }
        };
        Application.Idle += fermer;
        // The handler is removed even if the command throws, so it cannot answer windows in later
        // tests.
        try { commande(); }
        finally { Application.Idle -= fermer; }
        return premiere;
    }

    [Fact]
    public void Demarrage_AccueilPuisFichierDeLaLigneDeCommandeEnOnglet()
    {
        using (FRM_main f = new FRM_main())
        {
            f.Show();
            // With no file given, the home menu is shown and no campaign tab exists.
            Assert.True(Controle(f, "MenuPrincipal").Visible);
            Assert.Equal(0, ((TabControl)Controle(f, "MTC_campagnes")).TabCount);
        }

        // One recorded channel with three points, one minute apart, is enough for a file that
        // opens in a tab.
        Campagne c = new Campagne { Nom = "Salle A", IntervalleEnregistrement = 60, DateDepart = new DateTime(2026, 1, 5, 8, 0, 0) };
        Voie v = new Voie { Enregistrer = true, Nom = "V1", NomModifier = "Voie 1", NumeroVoie = 1 };
        c.Voies.Add(v);
        for (int i = 0; i < 3; i++)
            c.AjouterPoint(v, new Campagnes.Point { DateHeure = c.DateDepart.AddMinutes(i), Valeur = 20 + i });
        string chemin = Path.Combine(OptionsGenerales.CheminDossierDonnees, "salle.kfk");
        // Saved in the data folder, so the main window's file tree lists it.
        Assert.True(new FichierCampagnes(c).EnregistrerCampagnes(chemin));

        // Passing the path opens the file in a tab at once and hides the home menu.
        using (FRM_main f = new FRM_main(chemin))
        {
            f.Show();
            MdiTabControl.TabControl onglets = (MdiTabControl.TabControl)Controle(f, "MTC_campagnes");
            Assert.Equal("Salle A", ((FRM_campagne)onglets.SelectedForm).FichierCampagnes.Campagnes[0].Nom);
            Assert.False(Controle(f, "MenuPrincipal").Visible);
            Assert.Contains(((TreeView)Controle(f, "TV_fichiers")).Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "salle.kfk");

            // Les commandes du fichier passent à la campagne de l'onglet
            Assert.IsType<FRM_ouvrirCampagne>(Commande(() => Menu(f, "propriétésToolStripMenuItem").PerformClick()));
            // La dernière campagne fermée ramène à l'accueil
            Commande(() => onglets.SelectedForm.Close(), DialogResult.No);
            // Closing the only tab, with any question answered No, leaves no tab and brings the
            // home menu back.
            Assert.Equal(0, onglets.TabCount);
            Assert.True(Controle(f, "MenuPrincipal").Visible);

            // Le fichier ouvert est en tête des fichiers récents ; rouvert de cette liste, il n'y est qu'une fois
            ListBox recents = (ListBox)Controle(f, "GLB_fichierRecent").Controls[0];
            recents.SelectedIndex = 0;
            Assert.Equal(chemin, ((SOFT_DESIGNUI.ListBox.GraphicListBoxItem)recents.SelectedItem).SubText);
            // OnDoubleClick is protected, so it is invoked by reflection to reopen the selected
            // recent file.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(recents, new object[] { EventArgs.Empty });
            Assert.Equal(1, onglets.TabCount);
            // The recent list is stored as one string split on '|'. The path must appear there
            // exactly once after being reopened.
            Assert.Single(Parametres.LireParametre<string>("FichiersRecents").Split('|'), chemin);
        }
    }

    [Fact]
    public void Demarrage_SansInstallationEnregistree_SignaleEtSeTermine()
    {
        // Removing the installation key makes start-up fail. The key is restored in finally so
        // that later tests can start.
        Registry.LocalMachine.DeleteSubKeyTree(Environnement.CleInstallation);
        try
        {
            FRM_main f = null;
            // The constructor shows a modal message, which Commande closes, and no licence is
            // loaded.
            Assert.NotNull(Commande(() => f = new FRM_main()));
            Assert.Null(OptionsGenerales.Licence);
            f.Show();
            // DoEvents lets the window process its pending close, after which the window is
            // disposed.
            Application.DoEvents();
            Assert.True(f.IsDisposed);
        }
        finally
        {
            // Installer writes the key back, and then the general and regional options are
            // reloaded from it.
            Environnement.Installer();
            Assert.True(OptionsGenerales.InitialiserOptionsGenerales());
            OptionsRegionales.InitialiserOptionsRegionales();
        }
    }

    [Fact]
    public void Commandes_AtteignentLeursFenetres_EtLaLangueRetraduit()
    {
        using (FRM_main f = new FRM_main())
        {
            f.Show();
            // Each command must open the expected modal form, which Commande closes with Cancel.
            Assert.IsType<FRM_ouvrirCampagne>(Commande(() => ((Button)Controle(f, "BTN_ouvrir")).PerformClick()));
            Assert.IsType<FRM_parametres>(Commande(() => Menu(f, "optionsToolStripMenuItem").PerformClick()));
            Assert.IsType<FRM_licence>(Commande(() => Menu(f, "licenseToolStripMenuItem").PerformClick()));
            // Licence Lite : les fiches clients restent fermées
            Assert.Null(Commande(() => Menu(f, "gestionDesFichesClientsEtOpérateursToolStripMenuItem").PerformClick()));

            ToolStripMenuItem langues = Menu(f, "langueToolStripMenuItem");
            ToolStripItem anglais = langues.DropDownItems.Cast<ToolStripItem>().First(i => "en".Equals(i.Tag));
            ToolStripItem francais = langues.DropDownItems.Cast<ToolStripItem>().First(i => "fr".Equals(i.Tag));
            // The current language is kept and restored at the end, because it is a stored setting
            // shared with other tests.
            string avant = Parametres.LireParametre<string>("Langue");
            francais.PerformClick();
            // Clicking a language retranslates the menus at once and saves the choice.
            Assert.Equal("Fichier", Menu(f, "fichierToolStripMenuItem").Text);
            Assert.Equal("fr", Parametres.LireParametre<string>("Langue"));
            anglais.PerformClick();
            Assert.Equal("File", Menu(f, "fichierToolStripMenuItem").Text);
            // L'anglais (Royaume-Uni), langue par défaut, a un texte pour chaque menu et bouton
            langues.DropDownItems.Cast<ToolStripItem>().First(i => "en-gb".Equals(i.Tag)).PerformClick();
            // In the default language, no menu item and no toolbar button tooltip may be left with
            // empty text.
            Assert.DoesNotContain(Menus(f.MainMenuStrip.Items), i => i.Text == "");
            Assert.DoesNotContain(Controle(f, "PNL_boutons").Controls.OfType<SOFT_DESIGNUI.MenuToolbar.HoverGradientButton>(), b => b.ToolTipText == "");
            Parametres.ModifierParametre("Langue", avant);
            // Reloading the regional options makes the restored language take effect.
            OptionsRegionales.InitialiserOptionsRegionales();
        }
    }

    [Fact]
    public void ConnexionDeconnexion_LicenceCFR_EtJournalDesEvenements()
    {
        using (FRM_main f = new FRM_main())
        {
            // The licence type is changed on the shared options object and reset to Lite in
            // finally.
            OptionsGenerales.Licence.Type = Licence.TypesLicence.CFR;
            try
            {
                // A user database is created in the bases folder and released at once, before the
                // CFR licence is applied.
                Environnement.CreerBase(OptionsGenerales.CheminDossierBases).Dispose();
                // The licence is applied before Show, and the user button must then be visible.
                f.AppliquerLicence();
                f.Show();
                Button utilisateur = (Button)Controle(f, "BTN_utilisateur");
                Assert.True(utilisateur.Visible);

                // Fills the identification form with the test account and validates it as soon as
                // the form is open. The handler does nothing on ticks when that form is absent.
                EventHandler identifier = (s, e) =>
                {
                    Form id = Application.OpenForms.OfType<FRM_identification>().FirstOrDefault();
                    if (id == null) return;
                    id.Controls.Find("TXB_identifiant", true)[0].Text = "admin";
                    id.Controls.Find("TXB_motDePasse", true)[0].Text = "admin";
                    ((Button)id.Controls.Find("BTN_valider", true)[0]).PerformClick();
                };
                Application.Idle += identifier;
                try { utilisateur.PerformClick(); }
                finally { Application.Idle -= identifier; }
                // After login, the button shows the connected user's full name.
                Assert.Equal("admin", Utilisateur.UtilisateurConnecte.Identifiant);
                Assert.Equal(Utilisateur.UtilisateurConnecte.NomComplet, utilisateur.Text);

                Assert.IsType<FRM_evenements>(Commande(() => Menu(f, "journalDesEvenementsToolStripMenuItem").PerformClick()));

                // A second click on the same button logs out, and the button returns to the
                // translated not-connected text.
                utilisateur.PerformClick();
                Assert.Null(Utilisateur.UtilisateurConnecte);
                Assert.Equal(OptionsRegionales.RecupTraduction("Trad_nonConnect"), utilisateur.Text);
            }
            finally
            {
                // Logs out and clears the user even when an assertion failed, so other tests start
                // disconnected.
                Utilisateur.UtilisateurConnecte?.Deconnecter();
                Utilisateur.UtilisateurConnecte = null;
                OptionsGenerales.Licence.Type = Licence.TypesLicence.Lite;
            }
        }
    }
}
