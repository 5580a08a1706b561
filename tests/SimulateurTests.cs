using Produits;
using Xunit;
using N = Protocoles.Norneren.Module;

// Dialogue par le port série avec l'enregistreur simulé de stubs/Simulateur (classe 50), que .ci/run
// démarre avant les tests (demarrer.sh C50) en passant sa ligne LD_PRELOAD à dotnet test.
public class SimulateurTests
{
    [Fact]
    public void RechercherAppareils_IdentifieLeKT50_PuisLitSaConfiguration()
    {
        Kistock k = Assert.Single(Kistock.RechercherAppareils());
        Assert.IsType<Kistock_2015_C50>(k);
        Assert.Equal(0x6100C540, k.Code);
        Assert.Equal("KT50", k.Designation);
        Assert.Equal("SM 26.12.00050", k.NumeroSerie);

        Assert.Equal(Resultat.Ok, k.LireConfiguration());
        Assert.Equal(87, k.PourcentageBatterie);
        Assert.Equal(60, k.Campagne.IntervalleEnregistrement);
        Assert.Equal(N.Unites.C, Assert.Single(k.Campagne.Voies).Unite.Code);
    }
}
