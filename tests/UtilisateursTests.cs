using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melredor;
using Utilisateurs;
using Xunit;

// Suppression de groupes et d'utilisateurs, déconnexion automatique et journal des événements (Utilisateurs).
public class UtilisateursTests
{
    public UtilisateursTests() { Environnement.Preparer(); }

    // Création et modification passent par les fenêtres d'options (DialoguesTests) ; ici la suppression.
    [Fact]
    public void Suppression_UtilisateurPuisGroupe()
    {
        Groupe g = Groupe.CreerGroupe("Techniciens", "description", new List<Droit> { Droit.DechargerAppareil });
        Assert.True(Utilisateur.CreerUtilisateur("jdupont", "Jean", "Dupont", "secret", g).Supprimer());
        Assert.Null(Utilisateur.RecupUtilisateur("jdupont"));
        Assert.True(g.Supprimer());
        Assert.DoesNotContain(Groupe.RecupListeGroupes(), x => x.Code == g.Code);
    }

    // La fenêtre principale oublie l'utilisateur déconnecté : la commande suivante demandera l'identification
    [Fact]
    public void DeconnexionAutomatique_ApresDelaiSansSaisie()
    {
        using FRM_main f = new FRM_main();
        Utilisateur u = Utilisateur.UtilisateurConnecte = Utilisateur.RecupUtilisateur("admin");
        bool connecte = false;
        EventHandler h = (s, e) => connecte = true;
        Utilisateur.ConnexionUtilisateur += h;
        u.Connecter("admin", 0); // délai nul : la déconnexion peut précéder le retour de Connecter
        Utilisateur.ConnexionUtilisateur -= h;
        Assert.True(connecte);
        for (int i = 0; i < 50 && Utilisateur.UtilisateurConnecte != null; i++)
            Thread.Sleep(100);
        Assert.False(u.EstConnecte);
        Assert.Null(Utilisateur.UtilisateurConnecte);
    }

    // Ajout et liste : DialoguesTests (journal filtré)
    [Fact]
    public void Journal_EvenementSupprime()
    {
        Assert.True(Evenement.AjouterEvenement("Kistock", Evenement.TypesSources.Appareil, Evenement.TypesEvenements.AppareilDecharge, "déchargement"));
        Evenement e = Evenement.RecupListeEvenements().First(x => x.Description == "déchargement");
        Assert.True(Evenement.SupprimerEvenement(e));
        Assert.DoesNotContain(Evenement.RecupListeEvenements(), x => x.Code == e.Code);
    }

    // Un groupe sans droit est créé et enregistré
    [Fact]
    public void Groupe_SansDroit_CreeEtEnregistre()
    {
        Groupe g = Groupe.CreerGroupe("SansDroit", "", new List<Droit>());
        Assert.NotNull(g);
        Assert.True(g.Enregistrer());
        Assert.True(g.Supprimer());
    }
}
