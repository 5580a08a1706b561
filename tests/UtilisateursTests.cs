using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Global;
using Utilisateurs;
using Xunit;

// Groupes, utilisateurs, connexion (licence CFR) et journal des événements (011_Utilisateurs).
public class UtilisateursTests
{
    public UtilisateursTests() { Environnement.Preparer(); }

    static Groupe NouveauGroupe(string nom, params Droit[] droits)
    {
        return Groupe.CreerGroupe(nom, "description", droits.ToList());
    }

    [Fact]
    public void Groupes_CreationDroitsModificationSuppression()
    {
        Groupe g = NouveauGroupe("Qualité", Droit.OuvrirFichier, Droit.Imprimer);
        Assert.NotNull(g);
        Groupe lu = Groupe.RecupListeGroupes().Single(x => x.Code == g.Code);
        Assert.Equal("OuvrirFichier Imprimer", string.Join(" ", lu.Droits.OrderBy(d => d)));

        lu.Nom = "Qualité 2";
        lu.Droits.Remove(Droit.Imprimer);
        Assert.True(lu.Enregistrer());
        lu = Groupe.RecupListeGroupes().Single(x => x.Code == g.Code);
        Assert.Equal("Qualité 2", lu.Nom);
        Assert.Equal("OuvrirFichier", string.Join(" ", lu.Droits));

        Assert.True(lu.Supprimer());
        Assert.DoesNotContain(Groupe.RecupListeGroupes(), x => x.Code == g.Code);
    }

    [Fact]
    public void Utilisateurs_CreationLectureModificationSuppression()
    {
        Groupe g = NouveauGroupe("Techniciens", Droit.DechargerAppareil);
        Utilisateur u = Utilisateur.CreerUtilisateur("jdupont", "Jean", "Dupont", "secret", g);
        Assert.Equal("Dupont Jean", u.NomComplet);
        Assert.Equal("DechargerAppareil", string.Join(" ", u.Groupe.Droits));

        u.Nom = "Durand";
        u.MotDePasse = "secret2";
        Assert.True(u.Enregistrer());
        Utilisateur lu = Utilisateur.RecupListeUtilisateurs(g).Single();
        Assert.Equal("Durand", lu.Nom);
        Assert.Equal("secret2", lu.MotDePasse);
        Assert.Contains(Utilisateur.RecupListeUtilisateurs(), x => x.Identifiant == "admin" && x.Groupe.Nom == "Admins");

        Assert.True(lu.Supprimer());
        Assert.Null(Utilisateur.RecupUtilisateur("jdupont"));
        g.Supprimer();
    }

    // Remplit la fenêtre d'identification quand elle s'ouvre ; ferme les messages qui suivent.
    static bool Connexion(Droit droit, string identifiant, string motDePasse)
    {
        EventHandler repondre = (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is FRM_identification)
                {
                    f.Controls.Find("TXB_identifiant", true)[0].Text = identifiant;
                    f.Controls.Find("TXB_motDePasse", true)[0].Text = motDePasse;
                    ((Button)f.Controls.Find("BTN_valider", true)[0]).PerformClick();
                }
                else if (f.Modal)
                    f.Close();
            }
        };
        Application.Idle += repondre;
        try { return Utilisateur.ActionAutorisee(droit, true, false); }
        finally { Application.Idle -= repondre; }
    }

    [Fact]
    public void ActionAutorisee_LicenceCFR_DroitAccordeRefuseEtMauvaisMotDePasse()
    {
        // Sous licence CFR, les données sont dans le dossier partagé CFR, où l'installeur a mis la base.
        OptionsGenerales.Licence.Type = Licence.TypesLicence.CFR;
        try
        {
            Environnement.CreerBase(OptionsGenerales.CheminDossierBases).Dispose();
            Utilisateur.CreerUtilisateur("tech", "T", "Tech", "motdepasse", NouveauGroupe("Techniciens", Droit.OuvrirFichier));

            Assert.False(Connexion(Droit.OuvrirFichier, "tech", "faux"));
            Assert.Null(Utilisateur.UtilisateurConnecte);
            Assert.Contains(Evenement.RecupListeEvenements(), e => e.Type == Evenement.TypesEvenements.Erreur);

            Assert.True(Connexion(Droit.OuvrirFichier, "tech", "motdepasse"));
            Assert.True(Utilisateur.UtilisateurConnecte.EstConnecte);
            Assert.False(Utilisateur.ActionAutorisee(Droit.Imprimer, false, false));
            Assert.True(Utilisateur.ActionAutorisee(Droit.OuvrirFichier));
        }
        finally
        {
            Utilisateur.UtilisateurConnecte?.Deconnecter();
            Utilisateur.UtilisateurConnecte = null;
            OptionsGenerales.Licence.Type = Licence.TypesLicence.Lite;
        }
    }

    [Fact]
    public void DeconnexionAutomatique_ApresDelaiSansSaisie()
    {
        Utilisateur u = Utilisateur.RecupUtilisateur("admin");
        bool connecte = false;
        EventHandler h = (s, e) => connecte = true;
        Utilisateur.ConnexionUtilisateur += h;
        u.Connecter("admin", 0); // délai nul : la déconnexion peut précéder le retour de Connecter
        Utilisateur.ConnexionUtilisateur -= h;
        Assert.True(connecte);
        for (int i = 0; i < 50 && u.EstConnecte; i++)
            Thread.Sleep(100);
        Assert.False(u.EstConnecte);
    }

    [Fact]
    public void Journal_AjoutListeLectureSuppression()
    {
        Assert.True(Evenement.AjouterEvenement("Kistock", Evenement.TypesSources.Appareil, Evenement.TypesEvenements.AppareilDecharge, "déchargement"));
        Assert.True(Evenement.AjouterEvenement("échec", new InvalidOperationException("x")));
        Evenement[] liste = Evenement.RecupListeEvenements();
        Evenement e = liste.First(x => x.Description == "déchargement");
        Assert.Equal(Evenement.TypesSources.Appareil, e.Source);
        Assert.Equal("---", e.IdentifiantUtilisateur);
        Assert.Equal(Evenement.TypesEvenements.AppareilDecharge, Evenement.RecupEvenement((int)e.Code).Type);
        Assert.Contains(liste, x => x.Description == "échec" && x.Type == Evenement.TypesEvenements.Erreur);

        Assert.True(Evenement.SupprimerEvenement(e));
        Assert.Null(Evenement.RecupEvenement((int)e.Code));
    }
}
