/*
 * Checks the product-layer types Kistock_2015_C220_C320 and Kistock_2015_C70_C120 against the
 * GLOBAL base. That base is prepared once for the class by Environnement.Preparer. The tests cover
 * which probes and units each channel may take, and how an _ID file in a folder is identified.
 * Kistock builds a device in memory with recording channels. The two _ID tests write the file
 * field by field with BinaryWriter, which stores numbers little-endian.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Campagnes;
using Produits;
using Xunit;
using N = Protocoles.Norneren.Module;

public class ProduitsTests
{
    /// <summary>
    /// The model code is kept as an int so it can be passed to the Kistock helper like any other
    /// code.
    /// </summary>
    const int KT220 = (int)ModeleAppareil.Kistock2015_C220_KT;

    /// <summary>Base GLOBAL créée par le programme à son démarrage, depuis le script livré.</summary>
    static ProduitsTests() { Environnement.Preparer(); }

    /// <summary>
    /// Builds a device with no path and the given code, then adds one recording channel per probe
    /// code in argument order. With no probe codes the campaign has no channels at all.
    /// </summary>
    static Kistock_2015_C220_C320 Kistock(int code, params int[] sondesVoies)
    {
        Kistock_2015_C220_C320 k = new Kistock_2015_C220_C320(null) { Code = code };
        foreach (int s in sondesVoies)
            k.Campagne.Voies.Add(new Voie { Enregistrer = true, CodeSonde = s, CodeAppareil = code });
        return k;
    }

    [Fact]
    public void SondesCompatibles_LuesDansGLOBAL_PlusAucune()
    {
        // The probes for channel 2 come from GLOBAL in the order shown. In both cases the code 0
        // for no probe comes last, and for a model with no rows it is the only entry.
        Assert.Equal(new[] { 1, 19, 6, 7, 0 }, Kistock(KT220).SondesCompatibles(2).Select(s => s.Code));
        // Modèle absent de la base : seule la sonde "aucune"
        Assert.Equal(new[] { 0 }, Kistock(0x6130C3C0).SondesCompatibles(1).Select(s => s.Code));
    }

    [Fact]
    public void SondesCompatibles_VoieLieeALaVoiePrecedente()
    {
        // Two channels are filled here, so channel 3 directly follows them. With the internal
        // probe on channel 2, probe 1 and the empty choice remain; with probe 19 on channel 2,
        // only the empty choice is left.
        Assert.Equal(new[] { 1, 0 }, Kistock(KT220, 1, (int)Conversion.CodeSonde.Interne).SondesCompatibles(3).Select(s => s.Code));
        Assert.Equal(new[] { 0 }, Kistock(KT220, 1, 19).SondesCompatibles(3).Select(s => s.Code));
    }

    [Fact]
    public void UnitesCompatibles_LuesDansGLOBAL()
    {
        // Voies[1] is the second channel, carrying probe 19. IndexVoie is set by hand because the
        // helper never assigns it.
        Voie v = Kistock(KT220, 1, 19).Campagne.Voies[1];
        v.IndexVoie = 1;
        Assert.Equal(new[] { N.Unites.C, N.Unites.F }, v.UnitesCompatibles().Select(u => u.Code).ToArray());
        Assert.Equal(1, v.RecupNbDecimales(new Unite(N.Unites.F)));
        Assert.Equal(-20f, new Sonde(19).PlageMesure(new Unite(N.Unites.C)).Minimum);
        // A unit the probe has no range for gives a NaN bound instead of an exception, as the HR
        // case shows on Maximum.
        Assert.True(float.IsNaN(new Sonde(19).PlageMesure(new Unite(N.Unites.HR)).Maximum));
    }

    /// <summary>
    /// Serial bytes written unchanged right after the model code in both _ID files.
    /// </summary>
    static readonly byte[] NumSerie = { (byte)'K', (byte)'T', 12, 0, 34, 0x39, 0x30, 0x00 };

    [Fact]
    public void Identifier_FichierID_C70_C120_RefuseParLaNavette()
    {
        // The trailing separator lets the file path be built by plain concatenation with _ID.
        string d = Path.Combine(Environnement.Racine, "c70") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(d);
        using (BinaryWriter w = new BinaryWriter(File.Create(d + "_ID")))
        {
            // Layout 1 is the version byte, the model code as an int, the serial bytes, a float
            // and a ushort. A zero byte and a byte 5 follow, matching the five ASCII bytes of the
            // name that come next.
            w.Write((byte)1); w.Write((int)ModeleAppareil.Kistock2015_C70_KT); w.Write(NumSerie); w.Write(1.15f); w.Write((ushort)42);
            w.Write((byte)0); w.Write((byte)5); w.Write(Encoding.ASCII.GetBytes("KT 70")); w.Write(3.6f); w.Write((ushort)0);
        }
        // Navette reads the same folder but answers AppareilNonCompatible for this model code.
        Assert.Equal(Resultat.AppareilNonCompatible, new Navette(d).Identifier());
    }

    // Fichier _ID de disposition 3 : l'octet de configuration précède le code
    [Fact]
    public void Identifier_FichierIDVersion3_OctetDeConfigurationSaute()
    {
        string d = Path.Combine(Environnement.Racine, "nav3") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(d);
        using (BinaryWriter w = new BinaryWriter(File.Create(d + "_ID")))
        {
            // The same fields as the layout 1 file, plus the byte 7 between the version byte and
            // the model code, which the reader has to step over.
            w.Write((byte)3); w.Write((byte)7); w.Write((int)ModeleAppareil.Kistock2015_C70_KT); w.Write(NumSerie); w.Write(1.15f); w.Write((ushort)42);
            w.Write((byte)0); w.Write((byte)5); w.Write(Encoding.ASCII.GetBytes("KT 70")); w.Write(3.6f); w.Write((ushort)0);
        }
        Kistock_2015_C70_C120 k = new Kistock_2015_C70_C120(d);
        // Getting back the written name as Designation shows the reader stayed aligned after the
        // extra byte.
        Assert.Equal(Resultat.Ok, k.Identifier());
        Assert.Equal("KT 70", k.Designation);
    }
}
