/*
 * Exercises the campaign model without any window: multi-campaign files written and reread, raw or
 * truncated data, visible-period extracts, device configuration in XML, calculated channels, unit
 * conversions and decoding of compressed point blocks. NouvelleCampagne builds a campaign with one
 * channel per array of values and one point per minute from Depart, and DeuxCampagnes adds
 * contacts, notes and a calculated channel so a round trip covers every part of the file. Every
 * test writes under a folder below Environnement.Racine, created in the constructor.
 */
using System;
using System.IO;
using System.Linq;
using Campagnes;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using static Protocoles.Norneren.Module;
using static Protocoles.Norneren.Module_Kistock2015;

// Fichiers de campagnes (.kfk), configuration d'appareil, voies calculées, conversions (Campagnes).
public class CampagnesTests
{
    static readonly DateTime Depart = new DateTime(2026, 1, 5, 8, 0, 0);
    readonly string _dossier = Path.Combine(Environnement.Racine, "campagnes");

    public CampagnesTests() { Environnement.Preparer(); Directory.CreateDirectory(_dossier); }

    /// <summary>
    /// Each array becomes one channel; point i of a channel is dated i minutes after Depart, and
    /// NaN values are stored as they are.
    /// </summary>
    static Campagne NouvelleCampagne(string nom, ConditionDepart depart, params float[][] voies)
    {
        Campagne c = new Campagne { Nom = nom, Commentaire = "Salle " + nom, CodeAppareil = 12345, NumeroSerieAppareil = "KT 12.34.12345",
            IntervalleEnregistrement = 60, DateDepart = Depart, ConditionDepart = depart, ConditionArret = ConditionArret.Duree,
            MethodeEnregistrement = ModeEnregistrement.Instantane, Etat = EtatCampagne.Terminée };
        for (int v = 0; v < voies.Length; v++)
        {
            Voie voie = new Voie { Enregistrer = true, Nom = nom + "V" + (v + 1), NomModifier = "Voie " + (v + 1), NumeroVoie = v + 1, IndexVoie = v };
            voie.Unite.Code = Unites.Temperature_C;
            voie.Unite.NbDecimales = voie.UniteModifier.NbDecimales = 1;
            voie.UniteModifier.Code = Unites.Temperature_F;
            voie.SeuilHaut.Activer = true;
            voie.SeuilHaut.Valeur = 30.5f;
            // Fixed statistics rather than values computed from the points; the reread test checks
            // minimum, maximum and MKT against the first, second and fifth arguments.
            voie.Statistiques = new Statistiques(-3.2f, 150f, 21f, 0.5f, 22f);
            c.Voies.Add(voie);
            for (int i = 0; i < voies[v].Length; i++)
                c.AjouterPoint(voie, new Campagnes.Point { DateHeure = Depart.AddMinutes(i), Valeur = voies[v][i] });
        }
        return c;
    }

    static Voie VoieCalculee(string expression)
    {
        return new Voie { NomModifier = "Somme", ParametresVoieCalculee = new ParametresVoieCalculee { Expression = expression } };
    }

    static FichierCampagnes DeuxCampagnes()
    {
        // Channel 1 holds a NaN and extreme values, so reading must keep the gap and the
        // statistics bounds; channel 2 feeds the calculated sum.
        Campagne a = NouvelleCampagne("A", ConditionDepart.PC, new[] { 21.5f, 21.5f, 21.7f, float.NaN, -3.2f, 150f }, new[] { 40f, 41.3f, 39.9f, 40f, 40f, 40f });
        a.Client = new Contact { Nom = "Dupont", Societe = "ACME", Mail = "d@acme.fr" };
        a.Operateur = new Contact { Nom = "Martin", Telephone = "0102" };
        a.Voies[0].NotesGraphiques.Add(new Annotation { Date = Depart.AddMinutes(2), IndexPoint = 2, Texte = "porte ouverte" });
        a.VoiesCalculer.Add(VoieCalculee("#001 + #002"));
        Campagne b = NouvelleCampagne("B", ConditionDepart.Date_Heure, new[] { 1.25f, 2.5f, 3.75f });
        FichierCampagnes f = new FichierCampagnes(new[] { a, b });
        // A file-level note beside the channel-level one in campaign A; the period test relies on
        // both.
        f.NotesGraphiques.Add(new Annotation { Date = Depart.AddMinutes(1), IndexPoint = 1, Texte = "début" });
        return f;
    }

    // Le programme refuse un fichier quand la lecture rend false ou lève une exception (FRM_ouvrirCampagne)
    static bool Charger(FichierCampagnes f, string chemin)
    {
        // Returns false both when reading reports failure and when it throws, so truncated files
        // can be asserted on with a single call.
        try { return f.ChargerCampagnes(chemin); } catch (Exception) { return false; }
    }

    [Fact]
    public void Fichier_DeuxCampagnesEnregistreesPuisRelues()
    {
        string chemin = Path.Combine(_dossier, "deux.kfk");
        FichierCampagnes f = DeuxCampagnes();
        Assert.True(f.EnregistrerCampagnes(chemin));

        FichierCampagnes lu = new FichierCampagnes(chemin);
        Assert.Equal(2, lu.Campagnes.Length);
        Campagne a = lu.Campagnes[0], b = lu.Campagnes[1];
        Assert.Equal(new[] { "A", "Salle A", "KT 12.34.12345" }, new[] { a.Nom, a.Commentaire, a.NumeroSerieAppareil });
        Assert.Equal(Depart, a.DateDepart);
        Assert.Equal(EtatCampagne.Terminer, a.Etat);
        // Unsigned count of points per channel: six.
        Assert.Equal(6u, a.NbPoints);
        Assert.Equal(2, a.Voies.Count);
        Voie v = a.Voies[0];
        Assert.Equal("AV1", v.Nom);
        Assert.Equal("Voie 1", v.NomModifier);
        Assert.Equal(Unites.C, v.Unite.Code);
        Assert.Equal(Unites.F, v.UniteModifier.Code);
        Assert.Equal(30.5f, v.SeuilHaut.Valeur);
        Assert.Equal(new[] { -3.2f, 150f, 22f }, new[] { v.Statistiques.Minimum, v.Statistiques.Maximum, v.Statistiques.MKT });
        float[] attendu = { 21.5f, 21.5f, 21.7f, float.NaN, -3.2f, 150f };
        for (int i = 0; i < attendu.Length; i++)
        {
            // Compared to three decimals, since values are read back as floats.
            Assert.Equal(attendu[i], v.Valeurs[i].Valeur, 3);
            Assert.Equal(Depart.AddMinutes(i), v.Valeurs[i].DateHeure);
        }
        Assert.Equal("porte ouverte", v.NotesGraphiques.Single().Texte);
        Assert.Equal("début", lu.NotesGraphiques.Single().Texte);
        Assert.Equal(new[] { "Dupont", "ACME", "d@acme.fr", "Martin", "0102" },
            new[] { a.Client.Nom, a.Client.Societe, a.Client.Mail, a.Operateur.Nom, a.Operateur.Telephone });
        Assert.Equal("#001 + #002", a.VoiesCalculer.Single().ParametresVoieCalculee.Expression);
        Assert.Equal(new[] { 1.25f, 2.5f, 3.75f }, b.Voies[0].Valeurs.Select(p => p.Valeur));
        // A file built in memory and saved once carries a single action, its creation.
        Assert.Equal(Campagnes.Action.TypeAction.Fichier_Creer, lu.Actions.Single().Type);
    }

    [Fact]
    public void Fichier_SansZipLuCommeDonneesBrutes_TronqueRefuse()
    {
        string chemin = Path.Combine(_dossier, "zip.kfk");
        Assert.True(DeuxCampagnes().EnregistrerCampagnes(chemin));
        byte[] zip = File.ReadAllBytes(chemin);

        // Le flux « Campagnes/Donnees » seul, sans ZIP (ancienne version) : lu avec la configuration par défaut
        MemoryStream donnees = new MemoryStream();
        // Only the first entry is copied, the data stream the comment above names.
        using (ZipInputStream zis = new ZipInputStream(new MemoryStream(zip)) { Password = "<ZIP_PASSWORD>" })
        {
            zis.GetNextEntry();
            zis.CopyTo(donnees);
        }
        string brut = Path.Combine(_dossier, "brut.kfk");
        File.WriteAllBytes(brut, donnees.ToArray());
        FichierCampagnes f = new FichierCampagnes();
        Assert.True(f.ChargerCampagnes(brut));
        Assert.Equal(new[] { "A", "B" }, f.Campagnes.Select(c => c.Nom));
        Assert.Equal(40f, f.Campagnes[0].Voies[1].Valeurs[0].Valeur);
        // Client and calculated channels are not in the data stream, so read on their own they
        // come back empty or null.
        Assert.Null(f.Campagnes[0].Client);
        Assert.Empty(f.Campagnes[0].VoiesCalculer);

        // A 60-byte prefix of the data stream is refused, and so is the ZIP file cut in half.
        File.WriteAllBytes(brut, donnees.ToArray().Take(60).ToArray());
        Assert.False(Charger(f, brut));
        File.WriteAllBytes(chemin, zip.Take(zip.Length / 2).ToArray());
        Assert.False(Charger(f, chemin));
    }

    // Période visible, réinitialisation : FRM_campagne (CampagneFenetreTests). La période est découpée
    // dans des copies : les notes n'y passent pas et restent aux campagnes affichées.
    [Fact]
    public void Fichier_PeriodeVisibleSansNotes_AjoutDeFichier()
    {
        FichierCampagnes f = DeuxCampagnes();
        string partie = Path.Combine(_dossier, "periode.kfk");
        // Minutes 1 and 2, both bounds included, give the second and third points: 21.5 and 21.7.
        Assert.True(f.EnregistrerPeriodeCampagnes(partie, Depart.AddMinutes(1), Depart.AddMinutes(2)));
        FichierCampagnes lu = new FichierCampagnes(partie);
        Assert.Equal(new[] { 21.5f, 21.7f }, lu.Campagnes[0].Voies[0].Valeurs.Select(p => p.Valeur));
        // The extract starts at the period start, not at the original start.
        Assert.Equal(Depart.AddMinutes(1), lu.Campagnes[0].DateDepart);
        Assert.Empty(lu.NotesGraphiques);
        Assert.Empty(lu.Campagnes[0].Voies[0].NotesGraphiques);
        Assert.Single(f.Campagnes[0].Voies[0].NotesGraphiques);
        Assert.Single(f.NotesGraphiques);

        Campagne ajout = lu.Campagnes[1];
        ajout.Voies[0].Couleur = System.Drawing.Color.Red;
        f.AjouterCampagne(ajout);
        // The added campaign loses the colour set on its channel, which is back to transparent.
        Assert.Equal(System.Drawing.Color.Transparent, f.Campagnes[2].Voies[0].Couleur);
        string chemin = Path.Combine(_dossier, "ajout.kfk");
        Assert.True(f.EnregistrerCampagnes(chemin));
        // The added campaign is appended, so the saved file lists A, B and B.
        Assert.Equal(new[] { "A", "B", "B" }, new FichierCampagnes(chemin).Campagnes.Select(c => c.Nom));
    }

    [Fact]
    public void ConfigurationAppareil_EnregistreeEnXmlPuisRechargee()
    {
        Campagne c = NouvelleCampagne("Chambre froide", ConditionDepart.Date, new float[0], new float[0]);
        c.ConditionArret = ConditionArret.MemoireSaturee;
        c.MethodeEnregistrement = ModeEnregistrement.VerificationAlarme;
        c.IntervalleAlarme = 10;
        c.ModeAffichage = ModeAffichage.Protege;
        c.DateFin = Depart.AddDays(3);
        c.DecalagesHoraires.Add(new Campagnes.DecalageHoraire { DateHeure = Depart.AddDays(1), Decalage = 60 });
        // Only channel 1 is customised, so the reread checks show these settings followed their
        // channel index.
        c.Voies[1].Convertir = true;
        c.Voies[1].UniteConversion.Code = Unites.Libre;
        c.Voies[1].UniteConversion.Designation = "bidule";
        c.Voies[1].ConversionMax = 100f;
        c.Voies[1].Unite.Code = Unites.HR;
        c.Voies[1].SeuilHaut.Valeur = 12.5f;
        string chemin = Path.Combine(_dossier, "config.xml");
        Assert.True(c.EnregistrerConfiguration(chemin));

        Campagne lu = NouvelleCampagne("", ConditionDepart.PC, new float[0], new float[0]);
        Assert.True(lu.ChargerConfiguration(chemin));
        Assert.Equal("Chambre froide", lu.Nom);
        Assert.Equal(ConditionDepart.Date, lu.ConditionDepart);
        // The values read back are checked under other enum member names than the ones set above.
        Assert.Equal(ConditionArret.Memoire_totale, lu.ConditionArret);
        Assert.Equal(ModeEnregistrement.Surveillance, lu.MethodeEnregistrement);
        Assert.Equal(ModeAffichage.Protege, lu.ModeAffichage);
        // The recording interval comes from NouvelleCampagne (60), the alarm interval from above
        // (10).
        Assert.Equal(new[] { 60, 10 }, new[] { lu.IntervalleEnregistrement, lu.IntervalleAlarme });
        Assert.Equal(Depart.AddDays(3), lu.DateFin);
        Assert.Equal(60, lu.DecalagesHoraires.Single().Decalage);
        Voie v = lu.Voies[1];
        Assert.True(v.Convertir);
        Assert.Equal(new object[] { Unites.Libre, "bidule", 100f }, new object[] { v.UniteConversion.Code, v.UniteConversion.Designation, v.ConversionMax });
        Assert.Equal(Unites.HR, v.Unite.Code);
        Assert.Equal(12.5f, v.SeuilHaut.Valeur);
    }

    // Licences et voie en ppm : CampagneFenetreTests, ImpressionsTests. Sous licence Standard, sans
    // voie de concentration, pas d'indice.
    [Fact]
    public void IndiceConfinement_SansVoieDeConcentrationImpossible()
    {
        FichierCampagnes f = new FichierCampagnes(NouvelleCampagne("T", ConditionDepart.PC, new[] { 20f }));
        Global.OptionsGenerales.Licence.Type = Global.Licence.TypesLicence.Standard;
        try { Assert.False(f.IndiceConfinementPossible); }
        finally { Global.OptionsGenerales.Licence.Type = Global.Licence.TypesLicence.Lite; }
    }

    // Fenêtre (CampagneFenetreTests) : une voie, voie absente refusée. Ici : deux voies, séparateur « ; »
    // des arguments, formule qui ne compile pas.
    [Fact]
    public void VoieCalculee_DeuxVoiesEtSeparateur_FormuleQuiNeCompilePasSignalee()
    {
        Campagne c = NouvelleCampagne("A", ConditionDepart.PC, new[] { 1f, 2f, 3f }, new[] { 10f, 20f, 30f });
        Voie calcul = VoieCalculee("Math.Max(#001;#002) / 2");
        c.CalculerValeursVoieCalcule(calcul);
        // Math.Max of each pair halved: max(1, 10) / 2 = 5, then 10 and 15; the ";" separates the
        // arguments of the function.
        Assert.Equal(new[] { 5f, 10f, 15f }, calcul.Valeurs.Select(p => p.Valeur));
        // A formula that does not compile is reported as false.
        Assert.False(c.VerifierSyntaxFormule("#001 +* 2"));
    }

    [Fact]
    public void Conversion_TableLineaire_PaireInconnueNulle_MemeUniteIdentite()
    {
        // 100 °C to °F gives 212, 32 °F gives 0 °C, and 1 bar gives 1000 mbar.
        Assert.Equal(212, new Conversion(new Unite(Unites.Temperature_C), new Unite(Unites.Temperature_F)).ConvertirValeur(100.0), 6);
        Assert.Equal(0, new Conversion(new Unite(Unites.Temperature_F), new Unite(Unites.C)).ConvertirValeur(32.0), 6);
        Assert.Equal(1000f, new Conversion(new Unite(Unites.bar), new Unite(Unites.mbar)).ConvertirValeur(1f));
        // A pair with no conversion gives 0, the same unit gives the value unchanged, and NaN
        // stays NaN.
        Assert.Equal(0, new Conversion(new Unite(Unites.C), new Unite(Unites.bar)).ConvertirValeur(25.0));
        Unite bar = new Unite(Unites.bar);
        Assert.Equal(25, new Conversion(bar, bar).ConvertirValeur(25.0));
        Assert.True(float.IsNaN(new Conversion(new Unite(Unites.C), new Unite(Unites.F)).ConvertirValeur(float.NaN)));
    }

    [Fact]
    public void PointsCompresses_RepetitionsDeltasAbsolusNaN_TronqueRefuse()
    {
        Campagne c = NouvelleCampagne("A", ConditionDepart.PC, new float[0]);
        Voie v = c.Voies[0];
        // absolu 215 (21.5), 2 répétitions, +0.3, -0.5, NaN, absolu négatif -12.0
        byte[] donnees = { 128, 215, 0, 0, 2, 131, 197, 0, 128, 120, 0, 0x80 };
        // The block decodes to seven points dated one minute apart from Depart.
        Assert.True(c.AjouterPointsCompresse(v, donnees));
        float[] attendu = { 21.5f, 21.5f, 21.5f, 21.8f, 21.3f, float.NaN, -12f };
        Assert.Equal(attendu.Length, v.Valeurs.Length);
        for (int i = 0; i < attendu.Length; i++)
        {
            Assert.Equal(attendu[i], v.Valeurs[i].Valeur, 3);
            Assert.Equal(Depart.AddMinutes(i), v.Valeurs[i].DateHeure);
        }
        // un second bloc reprend après le dernier point
        Assert.True(c.AjouterPointsCompresse(v, new byte[] { 140 }));
        Assert.Equal(-10.8f, v.Valeurs[7].Valeur, 3);
        Assert.Equal(Depart.AddMinutes(7), v.Valeurs[7].DateHeure);

        // A malformed block is refused and the eight points already stored stay unchanged.
        Assert.False(c.AjouterPointsCompresse(v, new byte[] { 1, 128, 5 }));
        Assert.Equal(8, v.Valeurs.Length);
    }

    [Fact]
    public void PointsCompresses_ModeAlarmeChangeIntervalle_DecalageHoraireDecaleLesDates()
    {
        Campagne c = NouvelleCampagne("A", ConditionDepart.PC, new float[0]);
        c.MethodeEnregistrement = ModeEnregistrement.VerificationAlarme;
        c.IntervalleAlarme = 10;
        // From minute 2 the alarm interval of 10 seconds applies instead of 60.
        c.DatesChangementIntervalle.Add(Depart.AddMinutes(2));
        c.DecalagesHoraires.Add(new Campagnes.DecalageHoraire { DateHeure = Depart.AddMinutes(2).AddSeconds(20), Decalage = 60 });
        Assert.True(c.AjouterPointsCompresse(c.Voies[0], new byte[] { 128, 10, 0, 0, 5 }));
        // Offsets 0, 60, 120 at one minute, then 130, 140, 150 at 10 seconds; the 60-minute shift
        // at 2 min 20 s adds 3600 seconds to 140 and 150 but not to 130.
        Assert.Equal(new[] { 0, 60, 120, 130, 140 + 3600, 150 + 3600 },
            c.Voies[0].Valeurs.Select(p => (int)(p.DateHeure - Depart).TotalSeconds));
    }

    // Une configuration enregistrée avec plus de voies que la campagne qui la charge : les voies en trop sont ignorées
    [Fact]
    public void Configuration_PlusDeVoiesQueLaCampagne_Chargee()
    {
        Campagne c = NouvelleCampagne("Trois voies", ConditionDepart.Date, new float[0], new float[0], new float[0]);
        c.Voies[1].SeuilHaut.Valeur = 12.5f;
        string chemin = Path.Combine(_dossier, "config3voies.xml");
        // Three channels saved; the campaign that loads them has two.
        Assert.True(c.EnregistrerConfiguration(chemin));
        Campagne lu = NouvelleCampagne("", ConditionDepart.PC, new float[0], new float[0]);
        Assert.True(lu.ChargerConfiguration(chemin));
        // Channel 1's threshold is still loaded, the extra channel being skipped.
        Assert.Equal(12.5f, lu.Voies[1].SeuilHaut.Valeur);
    }

    // La désignation de la sonde enregistrée est relue
    [Fact]
    public void Fichier_DesignationSondeRelue()
    {
        FichierCampagnes f = DeuxCampagnes();
        f.Campagnes[0].Voies[0].DesignationSonde = "Pt100";
        string chemin = Path.Combine(_dossier, "sonde.kfk");
        Assert.True(f.EnregistrerCampagnes(chemin));
        Assert.Equal("Pt100", new FichierCampagnes(chemin).Campagnes[0].Voies[0].DesignationSonde);
    }
}
