using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Global;
using Melredor;
using Produits;
using Xunit;
using Timer = System.Windows.Forms.Timer;

// Travaux sur l'enregistreur simulé (stubs/Simulateur, classe 50, démarré par .ci/run) depuis la
// fenêtre principale, comme l'utilisateur : configuration, déchargement, départ/arrêt, horloge.
public class AppareilTests
{
    public AppareilTests() { Environnement.Preparer(); }

    // Base GLOBAL (sondes compatibles) du dossier d'une licence levée en mémoire seulement : le
    // programme ne crée au démarrage que celle de la licence trouvée
    static void BaseGlobal()
    {
        Directory.CreateDirectory(OptionsGenerales.CheminDossierBases);
        if (!File.Exists(OptionsGenerales.CheminBaseGLOBAL))
            using (BaseSQLCE b = BaseSQLCE.CreerBaseVide(OptionsGenerales.CheminBaseGLOBAL, ""))
                b.ExecuterScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ressources", "GLOBAL.sql"));
    }

    static T Ctrl<T>(Control f, string nom) where T : Control { return (T)f.Controls.Find(nom, true)[0]; }

    // Action dont les boîtes de message sont notées puis fermées (Non aux questions : ni lancement
    // après écriture, ni autre appareil à configurer) ; les autres dialogues vont à dialogue
    static List<string> Repondre(Action action, Action<Form> dialogue = null)
    {
        List<string> messages = new List<string>();
        using (Timer t = new Timer { Interval = 50 })
        {
            t.Tick += (s, e) =>
            {
                Form m = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x.GetType().Name == "MessageBoxForm");
                Form d = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x.DialogResult == DialogResult.None);
                if (m == null && d != null && dialogue != null) dialogue(d);
                if (m == null || m.DialogResult != DialogResult.None) return;
                string texte = (string)m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);
                messages.Add(texte);
                m.DialogResult = DialogResult.No;
            };
            t.Start();
            action();
        }
        return messages;
    }

    static void Clic(Control f, string bouton) { Ctrl<Button>(f, bouton).PerformClick(); }

    static FRM_configurationAppareil Configurer(FRM_main f)
    {
        Application.DoEvents();
        Repondre(() => Clic(f, "BTN_configurerApp"));
        return f.MdiChildren.OfType<FRM_configurationAppareil>().Single();
    }

    [Fact]
    public void Configurer_TrouveLAppareil_EcritPuisRelitLaConfiguration()
    {
        string nom = "Essai " + DateTime.Now.ToString("HHmmss");
        using (FRM_main f = new FRM_main())
        {
            f.Show();
            FRM_configurationAppareil c = Configurer(f);
            Assert.Equal("KT50", Ctrl<Control>(c, "LBL_nomAppareil").Text);
            Clic(c, "BTN_configuration");
            Ctrl<ComboBox>(c, "CMB_uniteIntervalleEnregistrment").SelectedIndex = 0;
            Ctrl<TextBox>(c, "TXB_nomCampagne").Text = nom;
            Ctrl<NumericUpDown>(c, "NUD_intervalleEnregistrement").Value = 2;
            Clic(c, "BTN_suivant");
            Ctrl<CheckBox>(c, "CHB_enregistrerVoie").Checked = false;
            Ctrl<CheckBox>(c, "CHB_enregistrerVoie").Checked = true;
            Clic(c, "BTN_suivant");
            Repondre(() => Clic(c, "BTN_suivant"));
            Assert.True(c.IsDisposed);
        }
        Kistock k = Kistock.RechercherAppareils().Single();
        Assert.Equal(Resultat.Ok, k.LireConfiguration());
        Assert.Equal(nom, k.Campagne.Nom);
        Assert.Equal(120, k.Campagne.IntervalleEnregistrement);
        Assert.True(k.Campagne.Voies[0].Enregistrer);
    }

    [Fact]
    public void Decharger_OuvreLaCampagneEnOngletAvecSesPoints()
    {
        Kistock k = Kistock.RechercherAppareils().Single();
        Assert.Equal(Resultat.Ok, k.LireConfiguration());
        // Départ programmé il y a 10 min 30 s, un point par minute : 11 points
        k.Campagne.ConditionDepart = Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Date;
        k.Campagne.DateDepart = DateTime.Now.AddMinutes(-10.5);
        k.Campagne.IntervalleEnregistrement = 60;
        k.Campagne.NbPointAEnregistrer = 16000;
        k.Campagne.Voies[0].Enregistrer = true;
        Assert.Equal(Resultat.Ok, k.EcrireConfiguration());
        Assert.Equal(Resultat.Ok, k.LancerCampagne());
        try
        {
            using (FRM_main f = new FRM_main())
            {
                f.Show();
                Assert.Empty(Repondre(() => Clic(f, "BTN_dechargerApp")));
                FRM_campagne onglet = (FRM_campagne)Ctrl<MdiTabControl.TabControl>(f, "MTC_campagnes").SelectedForm;
                Campagnes.Voie v = onglet.FichierCampagnes.Campagnes[0].Voies[0];
                Assert.Equal(11, v.Valeurs.Length);
                Assert.Equal(60, (v.Valeurs[1].DateHeure - v.Valeurs[0].DateHeure).TotalSeconds);
            }
        }
        finally { k.ArreterCampagne(); }
    }

    // Depuis la fenêtre de configuration : la campagne s'ouvre en onglet et la fenêtre se ferme
    // sans erreur (Mono valide à la fermeture les seuils cachés, encore vides).
    [Fact]
    public void Decharger_DepuisLaConfiguration_OuvreLaCampagneEtFermeLaFenetre()
    {
        List<Exception> erreurs = new List<Exception>();
        ThreadExceptionEventHandler noter = (s, e) => erreurs.Add(e.Exception);
        Application.ThreadException += noter;
        try
        {
            using (FRM_main f = new FRM_main())
            {
                f.Show();
                FRM_configurationAppareil c = Configurer(f);
                Assert.Empty(Repondre(() => Clic(c, "BTN_Decharger")));
                Assert.True(c.IsDisposed);
                Assert.IsType<FRM_campagne>(Ctrl<MdiTabControl.TabControl>(f, "MTC_campagnes").SelectedForm);
            }
        }
        finally { Application.ThreadException -= noter; }
        Assert.Empty(erreurs);
    }

    // L'horloge se met à l'heure du PC à l'écriture de la configuration (la fenêtre n'offre la date
    // et l'heure qu'à la navette) ; le départ par le PC et l'arrêt passent par le même bouton.
    [Fact]
    public void HorlogeALEcriture_PuisDepartEtArretDepuisLaFenetre()
    {
        Kistock k = Kistock.RechercherAppareils().Single();
        Assert.Equal(Resultat.Ok, k.EcrireDateHeure(new DateTime(2030, 6, 15, 10, 20, 30)));
        using (FRM_main f = new FRM_main())
        {
            f.Show();
            FRM_configurationAppareil c = Configurer(f);
            Clic(c, "BTN_configuration");
            Ctrl<ComboBox>(c, "CMB_typeDepart").SelectedIndex = 2;     // par le PC
            Ctrl<ComboBox>(c, "CMB_typeArret").SelectedIndex = 3;      // mémoire pleine
            Clic(c, "BTN_suivant");
            Clic(c, "BTN_suivant");
            Repondre(() => Clic(c, "BTN_suivant"));

            c = Configurer(f);
            Assert.Single(Repondre(() => Clic(c, "BTN_lancerArreter")));
            k.LireConfiguration();
            Assert.Equal(Protocoles.Norneren.Module_Kistock2015.EtatCampagne.EnCours, k.Campagne.Etat);
            Assert.InRange(k.Campagne.DateDepart, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

            Assert.Single(Repondre(() => Clic(c, "BTN_lancerArreter")));
            k.LireConfiguration();
            Assert.Equal(Protocoles.Norneren.Module_Kistock2015.EtatCampagne.Arretee, k.Campagne.Etat);
        }
    }

    [Fact]
    public void IntervalleZero_RameneAuMinimumDuChamp()
    {
        using (FRM_main f = new FRM_main())
        {
            f.Show();
            FRM_configurationAppareil c = Configurer(f);
            Clic(c, "BTN_configuration");
            NumericUpDown intervalle = Ctrl<NumericUpDown>(c, "NUD_intervalleEnregistrement");
            intervalle.Value = 5;
            intervalle.Text = "0";
            Clic(c, "BTN_suivant");
            Assert.Equal(1, intervalle.Value);
            Assert.StartsWith("1 ", Ctrl<TextBox>(c, "TXB_intervalleEnregistrementRecap").Text);
        }
    }

    // Classe 220 (le simulateur partagé laisse la place à un C220) : la fenêtre s'ouvre sur
    // l'appareil trouvé, offre les modes et conditions de sa trame.
    [Fact]
    public void Classe220_ModesEtConditionsDeSaTrame_EcritsPuisRelus()
    {
        SansSimulateurPartage(true, () =>
        {
            using (FRM_main f = new FRM_main())
            {
                f.Show();
                FRM_configurationAppareil c = Configurer(f);
                Clic(c, "BTN_configuration");
                Assert.Equal(5, Ctrl<ComboBox>(c, "CMB_modeEnregistrement").Items.Count);
                ComboBox depart = Ctrl<ComboBox>(c, "CMB_typeDepart"), arret = Ctrl<ComboBox>(c, "CMB_typeArret");
                Assert.Equal(4, depart.Items.Count);
                depart.SelectedIndex = 3;                                       // online : arrêt par le PC seul
                Assert.False(arret.Enabled);
                depart.SelectedIndex = 2;
                arret.SelectedIndex = 3;
                Ctrl<ComboBox>(c, "CMB_modeEnregistrement").SelectedIndex = 3;  // moyenne
                Clic(c, "BTN_suivant");
                Clic(c, "BTN_suivant");
                Repondre(() => Clic(c, "BTN_suivant"));
                Assert.True(c.IsDisposed);
            }
            Kistock k = Kistock.RechercherAppareils().Single();
            Assert.Equal(Resultat.Ok, k.LireConfiguration());
            Assert.Equal(Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Moyenne, k.Campagne.MethodeEnregistrement);
            Assert.Equal(Protocoles.Norneren.Module_Kistock2015.ConditionDepart.PC, k.Campagne.ConditionDepart);
            Assert.Equal(Protocoles.Norneren.Module_Kistock2015.ConditionArret.Memoire_totale, k.Campagne.ConditionArret);
        });
    }

    // Classe 220 : la plage de la sonde interne (code 1) vient de la base GLOBAL ; écrire la
    // configuration sans toucher aux seuils garde l'alarme de l'appareil.
    [Fact]
    public void Classe220_EcritureSansToucherAuxSeuils_GardeLAlarme()
    {
        SansSimulateurPartage(true, () =>
        {
            Kistock k = Kistock.RechercherAppareils().Single();
            Assert.Equal(Resultat.Ok, k.LireConfiguration());
            k.Campagne.Voies[0].SeuilBas.Activer = k.Campagne.Voies[0].SeuilHaut.Activer = true;
            Assert.Equal(Resultat.Ok, k.EcrireConfiguration());
            using (FRM_main f = new FRM_main())
            {
                f.Show();
                FRM_configurationAppareil c = Configurer(f);
                Clic(c, "BTN_configuration");
                Clic(c, "BTN_suivant");
                Clic(c, "BTN_suivant");
                Repondre(() => Clic(c, "BTN_suivant"));
                Assert.True(c.IsDisposed);
            }
            Assert.Equal(Resultat.Ok, k.LireConfiguration());
            Assert.True(k.Campagne.Voies[0].SeuilBas.Activer);
        });
    }

    // Classe 220 : une campagne arrêtée depuis la fenêtre de configuration se décharge.
    [Fact]
    public void Classe220_CampagneArreteeDepuisLaConfiguration_SeDecharge()
    {
        SansSimulateurPartage(true, () =>
        {
            LancerCampagneDepuis(2.5);
            using (FRM_main f = new FRM_main())
            {
                f.Show();
                FRM_configurationAppareil c = Configurer(f);
                Assert.Single(Repondre(() => Clic(c, "BTN_lancerArreter")));
                Assert.Empty(Repondre(() => Clic(c, "BTN_Decharger")));
                FRM_campagne onglet = (FRM_campagne)Ctrl<MdiTabControl.TabControl>(f, "MTC_campagnes").SelectedForm;
                Assert.InRange(onglet.FichierCampagnes.Campagnes[0].Voies[0].Valeurs.Length, 3, 4);
            }
        });
    }

    static readonly string sim = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Simulateur/");

    // Le simulateur partagé (classe 50) laisse la place, le temps de l'action, à un C220 sur
    // /dev/ttyUSB91 (à aucun appareil sans c220), puis est relancé.
    static void SansSimulateurPartage(bool c220, Action action)
    {
        Process.Start(sim + "arret.sh").WaitForExit();
        Process socat = null, autre = null;
        if (c220)
        {
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=/dev/ttyUSB91 pty,raw,echo=0,link=" + sim + "bin/pty_c220") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(sim + "bin/pty_c220"); i++) Thread.Sleep(100);
            autre = Process.Start(new ProcessStartInfo("mono", sim + "bin/Simulateur.exe " + sim + "bin/pty_c220 C220") { UseShellExecute = false });
            Thread.Sleep(1000);
        }
        try { action(); }
        finally
        {
            if (c220) { autre.Kill(); socat.Kill(); File.Delete("/dev/ttyUSB91"); File.Delete(sim + "bin/pty_c220"); }
            Process.Start(new ProcessStartInfo("bash", "-c \"" + sim + "demarrer.sh C50 >/dev/null\"") { UseShellExecute = false }).WaitForExit();
        }
    }

    // Mise à jour du micrologiciel depuis un paquet local : le chargeur de l'appareil reçoit le
    // fichier du paquet par paquets (1024 octets), puis l'appareil revient au programme normal.
    [Fact]
    public void MiseAJourManuelle_LAppareilRecoitLeMicrologicielDuPaquet()
    {
        byte[] micrologiciel = new byte[2500];
        new Random().NextBytes(micrologiciel);
        File.Delete(sim + "bin/micrologiciel.bin");
        using (FRM_main f = new FRM_main())
        {
            f.Show();
            FRM_configurationAppareil c = Configurer(f);
            Clic(c, "BTN_majAppareil");
            Ctrl<RadioButton>(c, "RB_manuel").Checked = true;
            Ctrl<TextBox>(c, "TXB_cheminFichier").Text = ConfigurationAppareilTests.Zip("KT50", micrologiciel);
            ConfigurationAppareilTests.Clic(c, "BTN_lancerMiseJour");
        }
        // L'image n'est gardée qu'au retour au programme normal, envoyé après le dernier paquet écrit
        Assert.Equal(micrologiciel, File.ReadAllBytes(sim + "bin/micrologiciel.bin"));
        Assert.Equal(Resultat.Ok, Kistock.RechercherAppareils().Single().LireConfiguration());
    }

    // Online (classe 220, licence Standard) : la recherche doit trouver l'appareil, le simulateur
    // partagé (classe 50) laisse donc la place à un C220. Sa campagne en cours tient déjà des
    // points : la fenêtre online ne montre que ceux qu'elle lit.
    [Fact]
    public void ModeOnline_LesPointsArriventDansLaFenetreDeCampagne()
    {
        SansSimulateurPartage(true, () =>
        {
            try
            {
                using (FRM_main f = new FRM_main())
                {
                    f.Show();
                    Application.DoEvents();
                    OptionsGenerales.Licence.Type = Licence.TypesLicence.Standard;
                    BaseGlobal();
                    LancerCampagneDepuis(2.5);
                    f.ChangerEtatFenetre(FRM_main.EtatsFenetre.Accueil);
                    Assert.Empty(Repondre(() => Clic(f, "BTN_online")));
                    FRM_campagne onglet = (FRM_campagne)Ctrl<MdiTabControl.TabControl>(f, "MTC_campagnes").SelectedForm;
                    DataGridView valeurs = Ctrl<DataGridView>(onglet, "DGV_valeurs");
                    for (int i = 0; i < 100 && valeurs.Rows.Count == 0; i++) { Thread.Sleep(100); Application.DoEvents(); }
                    Assert.True(onglet.ModeOnline);
                    Assert.Equal(1, valeurs.Rows.Count);
                    Assert.Single(onglet.FichierCampagnes.Campagnes[0].Voies[0].Valeurs);
                    // L'échelle affichée couvre le point arrivé et les statistiques le reprennent
                    ElvaLia.UserChartControl graphique = Ctrl<ElvaLia.UserChartControl>(onglet, "UCC_graphique");
                    graphique.Refresh();
                    ElvaLia.Serie serie = graphique.Graphique.ChartSeries[0];
                    ElvaLia.YAxis echelle = graphique.Graphique.ChartYAxis[serie.Ech];
                    Assert.InRange(serie.pointsEnregistres[0].p, echelle.ValBasseAxe, echelle.ValHauteAxe);
                    Assert.Equal(valeurs.Rows[0].Cells[2].Value, Ctrl<KiTable.KiTableControl>(onglet, "KTC_statistiques").Rows[0].Cells[2].Value);
                    Assert.Empty(Repondre(() => Clic(f, "BTN_online")));
                    Assert.False(onglet.ModeOnline);
                }
            }
            finally { OptionsGenerales.Licence.Type = Licence.TypesLicence.Lite; }
        });
    }

    // Aucun appareil (le simulateur partagé arrêté ; /dev/ttyS0 est essayé) : la configuration le dit
    // et n'ouvre pas de fenêtre.
    [Fact]
    public void Configurer_SansAppareil_AvertitQuAucunNEstConnecte()
    {
        SansSimulateurPartage(false, () =>
        {
            using (FRM_main f = new FRM_main())
            {
                f.Show();
                Application.DoEvents();
                Assert.Equal(new[] { OptionsRegionales.RecupTraduction("Trad_AucunAppConnecter") }, Repondre(() => Clic(f, "BTN_configurerApp")));
                Assert.Empty(f.MdiChildren.OfType<FRM_configurationAppareil>());
            }
        });
    }

    // L'état de l'appareil montre la mesure de chaque voie, relue toutes les 2 s.
    [Fact]
    public void EtatAppareil_MesuresEnDirectDansLaGrilleDesVoies()
    {
        Kistock k = Kistock.RechercherAppareils().Single();
        Assert.Equal(Resultat.Ok, k.LireConfiguration());
        k.Campagne.Voies[0].Enregistrer = true;
        Assert.Equal(Resultat.Ok, k.EcrireConfiguration());
        using (FRM_main f = new FRM_main())
        {
            f.Show();
            DataGridView voies = Ctrl<DataGridView>(Configurer(f), "KTC_recapVoieEtat");
            for (int n = 0; n < 2; n++)     // une lecture, puis la suivante
            {
                voies.Rows[0].Cells[8].Value = null;
                for (int i = 0; i < 50 && voies.Rows[0].Cells[8].Value == null; i++) { Thread.Sleep(100); Application.DoEvents(); }
                Assert.InRange(float.Parse((string)voies.Rows[0].Cells[8].Value), 0f, 40f);
            }
        }
    }

    // Licence Standard : la configuration s'enregistre en XML sous un nom saisi, puis se recharge
    // depuis la liste des configurations du modèle.
    [Fact]
    public void Configuration_EnregistreeEnXmlPuisRechargee()
    {
        string nom = "Essai " + DateTime.Now.ToString("HHmmssfff"), fichier = "Conf" + DateTime.Now.ToString("HHmmssfff");
        try
        {
            using (FRM_main f = new FRM_main())
            {
                f.Show();
                Application.DoEvents();
                OptionsGenerales.Licence.Type = Licence.TypesLicence.Standard;
                BaseGlobal();
                FRM_configurationAppareil c = Configurer(f);
                Clic(c, "BTN_configuration");
                TextBox nomCampagne = Ctrl<TextBox>(c, "TXB_nomCampagne");
                nomCampagne.Text = nom;
                Clic(c, "BTN_suivant");
                Clic(c, "BTN_suivant");
                Assert.Single(Repondre(() => Clic(c, "BTN_enregistrerConfig"), d => { d.Controls.OfType<TextBox>().Single().Text = fichier; d.DialogResult = DialogResult.OK; }));
                Clic(c, "BTN_enregistrement");
                nomCampagne.Text = "Autre";
                Assert.Single(Repondre(() => Clic(c, "BTN_chargerConfig"), d => { d.Controls.OfType<ListBox>().Single().SelectedItem = fichier; d.DialogResult = DialogResult.OK; }));
                Assert.Equal(nom, nomCampagne.Text);
            }
        }
        finally { OptionsGenerales.Licence.Type = Licence.TypesLicence.Lite; }
    }

    // Campagne classe 220 lancée, départ programmé `minutes` plus tôt, un point par minute
    static void LancerCampagneDepuis(double minutes)
    {
        Kistock k = Kistock.RechercherAppareils().Single();
        Assert.Equal(Resultat.Ok, k.LireConfiguration());
        k.Campagne.ConditionDepart = Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Date;
        k.Campagne.DateDepart = DateTime.Now.AddMinutes(-minutes);
        k.Campagne.IntervalleEnregistrement = 60;
        k.Campagne.Voies[0].Enregistrer = true;
        Assert.Equal(Resultat.Ok, k.EcrireConfiguration());
        Assert.Equal(Resultat.Ok, k.LancerCampagne());
    }

    // Classe 220 : le déchargement depuis la fenêtre principale ouvre sa campagne en onglet.
    [Fact]
    public void Decharger_Classe220_OuvreLaCampagneEnOngletAvecSesPoints()
    {
        SansSimulateurPartage(true, () =>
        {
            LancerCampagneDepuis(5.5);
            using (FRM_main f = new FRM_main())
            {
                f.Show();
                Assert.Empty(Repondre(() => Clic(f, "BTN_dechargerApp")));
                FRM_campagne onglet = (FRM_campagne)Ctrl<MdiTabControl.TabControl>(f, "MTC_campagnes").SelectedForm;
                Assert.Equal("KT220", onglet.FichierCampagnes.Campagnes[0].DesignationAppareil);
                Campagnes.Voie v = onglet.FichierCampagnes.Campagnes[0].Voies[0];
                Assert.Equal(0, v.Valeurs[0].DateHeure.Second);     // départ écrit à la minute : 6 ou 7 points
                Assert.InRange(v.Valeurs.Length, 6, 7);
                Assert.Equal(60, (v.Valeurs[1].DateHeure - v.Valeurs[0].DateHeure).TotalSeconds);
            }
        });
    }
}
