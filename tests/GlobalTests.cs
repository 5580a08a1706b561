using System;
using System.IO;
using System.Linq;
using Global;
using Xunit;

// Paramètres, base SQL CE, licence et traductions (005_Global, 001_Bases).
public class GlobalTests
{
    public GlobalTests() { Environnement.Preparer(); }

    // Premier démarrage : fichier de paramètres créé avec les valeurs par défaut (une modification
    // enregistrée puis relue passe par FRM_parametres dans DialoguesTests)
    [Fact]
    public void Parametres_DefautsCrees()
    {
        Assert.True(File.Exists(OptionsGenerales.CheminFichierConfig));
        Assert.Equal(600, Parametres.LireParametre<int>("DelaiDeconnexion"));
    }

    // Vérification et réparation d'une base (le démarrage vérifie celle des utilisateurs) ; un fichier
    // abîmé ne passe pas la vérification.
    [Fact]
    public void Base_VerificationReparation_FichierAbimeRefuse()
    {
        string dossier = Path.Combine(Environnement.Racine, "base");
        using (BaseSQLCE b = Environnement.CreerBase(dossier))
        {
            Assert.True(b.VerifierBase());
            Assert.True(b.ReparerBase());
            Assert.Equal(2, b.ExecuterRequetteLecture("SELECT * FROM Groupes;").Rows.Count);
        }
        File.WriteAllText(dossier + "/abime.sdf", new string('x', 4096));
        using (BaseSQLCE b = new BaseSQLCE(dossier + "\\abime.sdf", Environnement.MotDePasseBase))
            Assert.False(b.VerifierBase());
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
        // clé absente en fr et dans la langue par défaut (en-GB) : vide
        Assert.Equal("", OptionsRegionales.RecupTraduction("Trad_Inexistante"));
        // langue sans fichier : repli sur l'anglais, enregistré
        Parametres.ModifierParametre("Langue", "de");
        Assert.True(OptionsRegionales.InitialiserOptionsRegionales());
        Assert.Equal("en", Parametres.LireParametre<string>("Langue"));
        Assert.Equal("OK", OptionsRegionales.RecupTraduction("Trad_Valider"));
    }
}
