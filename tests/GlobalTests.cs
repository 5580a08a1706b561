using System;
using System.IO;
using System.Linq;
using Global;
using Microsoft.Win32;
using Xunit;

// Paramètres, base SQL CE, licence et traductions (005_Global, 001_Bases).
public class GlobalTests
{
    public GlobalTests() { Environnement.Preparer(); }

    [Fact]
    public void Parametres_DefautsCreesPuisModificationRelue()
    {
        Assert.True(File.Exists(OptionsGenerales.CheminFichierConfig));
        Assert.Equal(600, Parametres.LireParametre<int>("DelaiDeconnexion"));
        Parametres.ModifierParametre("DelaiDeconnexion", 15);
        Parametres.Enregistrer();
        Parametres.ModifierParametre("DelaiDeconnexion", 1);
        Parametres.Charger();
        Assert.Equal(15, Parametres.LireParametre<int>("DelaiDeconnexion"));
        Assert.False(Parametres.LireParametre<bool>("UtiliserBaseMELREDORPerso"));
        Parametres.ModifierParametre("DelaiDeconnexion", 600);
        Parametres.Enregistrer();
    }

    [Fact]
    public void Base_ScriptLectureEcritureVerificationReparation()
    {
        string dossier = Path.Combine(Environnement.Racine, "base");
        using (BaseSQLCE b = Environnement.CreerBase(dossier))
        {
            Assert.Equal("admin", b.ExecuterRequetteLecture("SELECT Utilisateur_Login FROM Utilisateurs;").Rows[0][0]);
            Assert.Equal(23, b.ExecuterRequetteLecture("SELECT * FROM Autorisations INNER JOIN Groupes ON Autorisation_Groupe_Code = Groupe_Code WHERE Groupe_Nom = 'Admins';").Rows.Count);
            Assert.True(b.ExecuterRequetteEcriture("DELETE FROM Contacts;"));
            Assert.Null(b.ExecuterRequetteLecture("SELECT * FROM Inconnue;"));
            Assert.False(b.ExecuterRequetteEcriture("UPDATE Inconnue SET a = 1;"));
            Assert.True(b.VerifierBase());
            Assert.True(b.ReparerBase());
            Assert.Equal(2, b.ExecuterRequetteLecture("SELECT * FROM Groupes;").Rows.Count);
        }
        File.WriteAllText(dossier + "/abime.sdf", new string('x', 4096));
        using (BaseSQLCE b = new BaseSQLCE(dossier + "\\abime.sdf", Environnement.MotDePasseBase))
            Assert.False(b.VerifierBase());
        using (BaseSQLCE b = new BaseSQLCE(dossier + "\\absente.sdf", Environnement.MotDePasseBase))
            Assert.Null(b.ExecuterRequetteLecture("SELECT 1;"));
    }

    [Fact]
    public void Licence_InstallationSansCleEstLite_SansInstallationAucune()
    {
        Licence l = Licence.RechercherLicence();
        Assert.Equal(Licence.TypesLicence.Lite, l.Type);
        Assert.Equal("UNREGISTERED", l.CleLicence);
        Assert.Equal(Licence.TypesLicence.Lite, OptionsGenerales.Licence.Type);

        Registry.LocalMachine.DeleteSubKeyTree(Environnement.CleInstallation);
        try { Assert.Null(Licence.RechercherLicence()); }
        finally { Environnement.Installer(); }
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
    [InlineData("abcd1234efgh5678")]  // caractères hors [0-9A-Z]
    [InlineData("0000000000000000")]  // caractères de contrôle faux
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
        // clé absente en fr et dans la langue par défaut (en-GB) : vide
        Assert.Equal("", OptionsRegionales.RecupTraduction("Trad_Inexistante"));
        // langue sans fichier : repli sur l'anglais, enregistré
        Parametres.ModifierParametre("Langue", "de");
        Assert.True(OptionsRegionales.InitialiserOptionsRegionales());
        Assert.Equal("en", Parametres.LireParametre<string>("Langue"));
        Assert.Equal("OK", OptionsRegionales.RecupTraduction("Trad_Valider"));
    }
}
