using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Global;
using Xunit;

// Base des utilisateurs au démarrage, licence et traductions (Global).
public class GlobalTests
{
    public GlobalTests() { Environnement.Preparer(); }

    // Démarrage sur une base des utilisateurs abîmée : ni la vérification ni la réparation ne
    // passent, un autre dossier est demandé (refusé) ; le démarrage le signale et se termine.
    [Fact]
    public void Demarrage_BaseUtilisateursAbimee_AutreDossierDemandePuisSeTermine()
    {
        string chemin = OptionsGenerales.CheminBaseUtilisateurs;
        byte[] saine = File.ReadAllBytes(chemin);
        File.WriteAllText(chemin, new string('x', 4096));
        try
        {
            Melredor.FRM_main f = null;
            Form premiere = DemarrageTests.Commande(() => f = new Melredor.FRM_main());
            Assert.IsType<FolderBrowserDialog>(CampagneFenetreTests.Champ<CommonDialog>(premiere, "owner"));
            f.Show();
            Application.DoEvents();
            Assert.True(f.IsDisposed);
        }
        finally
        {
            File.WriteAllBytes(chemin, saine);
            Assert.True(OptionsGenerales.InitialiserOptionsGenerales());
            OptionsRegionales.InitialiserOptionsRegionales();
        }
    }

    // Sans installation enregistrée, aucune licence : DemarrageTests (le démarrage le signale)
    [Fact]
    public void Licence_InstallationSansCleEstLite()
    {
        Licence l = Licence.RechercherLicence();
        Assert.Equal(Licence.TypesLicence.Lite, l.Type);
        Assert.Equal("UNREGISTERED", l.CleLicence);
        Assert.Equal(Licence.TypesLicence.Lite, OptionsGenerales.Licence.Type);
    }

    [Fact]
    public void Licence_FichierDUneAutreMachineRefuse()
    {
        string fichier = OptionsGenerales.RecupCheminDossierPartageSpecifique(Licence.TypesLicence.Lite) + "\\Licence.key";
        string original = File.ReadAllText(fichier);
        File.WriteAllText(fichier, "LicenseKey:UNREGISTERED\nCkSumCtl:00000000000000000000000000000000\nAccessCode:\n");
        try { Assert.Null(Licence.RechercherLicence()); }
        finally { File.WriteAllText(fichier, original); }
        Assert.NotNull(Licence.RechercherLicence());
    }

    [Theory]
    [InlineData("ABCD")]              // longueur
    [InlineData("abcd1234efgh5678")]  // caractères hors [0-9A-Z] ; contrôle faux : DialoguesTests
    public void Licence_CleFausseRefusee(string cle)
    {
        Assert.Equal(Licence.TypesLicence.Lite, OptionsGenerales.Licence.VerifierCleLicence(cle));
    }

    [Fact]
    public void Traductions_LangueCleEtFichierManquants()
    {
        Parametres.ModifierParametre("Langue", "fr");
        Assert.True(OptionsRegionales.InitialiserOptionsRegionales());
        Assert.Equal("Valider", OptionsRegionales.RecupTraduction("Trad_Valider"));
        Assert.Equal("OK", OptionsRegionales.RecupTraduction("Trad_Valider", "en"));
        Assert.Equal("Valider", OptionsRegionales.RecupTraduction("Trad_Valider"));
        // langue demandée sans fichier : le code, puis la langue courante reste celle des traductions
        Assert.Equal("Trad_Valider", OptionsRegionales.RecupTraduction("Trad_Valider", "de"));
        Assert.Equal("Valider", OptionsRegionales.RecupTraduction("Trad_Valider"));
        // clé absente en fr et dans la langue par défaut (en-GB) : vide
        Assert.Equal("", OptionsRegionales.RecupTraduction("Trad_Inexistante"));
        // langue sans fichier : repli sur l'anglais, enregistré
        Parametres.ModifierParametre("Langue", "de");
        Assert.True(OptionsRegionales.InitialiserOptionsRegionales());
        Assert.Equal("en", Parametres.LireParametre<string>("Langue"));
        Assert.Equal("OK", OptionsRegionales.RecupTraduction("Trad_Valider"));
    }

    // Script dont l'instruction du milieu échoue (table inconnue) : les autres passent, le script
    // est en échec, dans les deux copies de la classe (Global et Bases)
    [Fact]
    public void Script_InstructionEnEchecAuMilieu_ScriptEnEchec()
    {
        string chemin = Path.Combine(Path.GetTempPath(), "script_" + Guid.NewGuid().ToString("N") + ".sdf");
        string script = "CREATE TABLE T (a int); INSERT INTO Inconnue VALUES (1); INSERT INTO T VALUES (2);";
        MemoryStream Flux() => new MemoryStream(System.Text.Encoding.UTF8.GetBytes(script));
        using (BaseSQLCE b = BaseSQLCE.CreerBaseVide(chemin, ""))
            Assert.False(b.ExecuterScript(Flux()));
        script = script.Replace("CREATE TABLE T (a int);", "");
        using (Bases.BaseSQLCE b = new Bases.BaseSQLCE(chemin, ""))
        {
            Bases.ResultatRequette r = b.ExecuterScript(Flux());
            Assert.False(r.ExecutionOK);
            Assert.NotNull(r.Erreur);
            Assert.Equal(2, Convert.ToInt32(b.ExecuterRequetteLecture("SELECT a FROM T")[0][0]));
        }
        File.Delete(chemin);
    }
}
