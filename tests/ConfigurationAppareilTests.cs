/*
 * Drives the device configuration window against a shuttle that Lecteur builds on disk, with no
 * serial link. Each test creates a fresh folder, identifies the Navette from it, opens
 * FRM_configurationAppareil and presses its buttons through Clic. Clic answers message boxes from
 * a timer so that PerformClick can return. The first test checks the campaign count, the memory
 * chart and the deletion of one checked campaign. The second test feeds packages built by Zip and
 * checks which one gets copied onto the shuttle.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ICSharpCode.SharpZipLib.Zip;
using Melredor;
using Produits;
using Xunit;

// Fenêtre de configuration d'appareil ouverte comme le programme l'ouvre, sur une navette : un disque
// de campagnes (fichier d'identité _ID et fichiers .kfk rangés par date), sans liaison série.
public class ConfigurationAppareilTests
{
    public ConfigurationAppareilTests() { Environnement.Preparer(); }

    static string Lecteur()
    {
        // Builds a unique shuttle folder ending in a slash, because every path below is formed by
        // plain concatenation. The GUID keeps tests from sharing files.
        string lecteur = Path.Combine(Environnement.Racine, "navette-" + Guid.NewGuid().ToString("N")) + "/";
        // Two 2048-byte campaign files sit in separate dated subfolders, so the window has exactly
        // two campaigns to count and list.
        foreach (string f in new[] { "20261201/a/camp1.kfk", "20261205/b/camp2.kfk" })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(lecteur + f));
            File.WriteAllBytes(lecteur + f, new byte[2048]);
        }
        // Identifier must return Ok on this file, so the field order and sizes written here must
        // not change. Its designation KNAV is the one an update package has to match.
        using (BinaryWriter w = new BinaryWriter(File.Create(lecteur + "_ID")))
        {
            w.Write((byte)1); w.Write(0x61900000); w.Write(new byte[8]); w.Write(1.0f); w.Write((ushort)100);
            w.Write((byte)0); w.Write((byte)4); w.Write(Encoding.Default.GetBytes("KNAV")); w.Write(3.6f); w.Write((ushort)0);
        }
        return lecteur;
    }

    /// <summary>
    /// Searches the whole control tree and takes the first match. It throws if no control has that
    /// name.
    /// </summary>
    static T Ctrl<T>(Control f, string nom) where T : Control { return (T)f.Controls.Find(nom, true)[0]; }

    // Clic d'un bouton ; les boîtes de message ouvertes pendant le clic sont acceptées et leurs textes rendus
    internal static string[] Clic(Control f, string bouton)
    {
        // Holds the text of each message box in the order the boxes appeared.
        var messages = new System.Collections.Generic.List<string>();
        // PerformClick does not return while a modal box runs its own message loop. The timer
        // ticks every 50 ms inside that loop, and it is what closes the boxes.
        using (Timer t = new Timer { Interval = 50 })
        {
            t.Tick += (s, e) =>
            {
                Form m = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x.GetType().Name == "MessageBoxForm");
                // A box that already has a result is skipped, so each box is counted once even if
                // another tick arrives before it closes.
                if (m == null || m.DialogResult != DialogResult.None) return;
                // Reads the platform message box's private text field by reflection, because that
                // form exposes no public text.
                messages.Add((string)m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m));
                m.DialogResult = DialogResult.Yes;
            };
            t.Start();
            // The timer is disposed once the click returns, so boxes opened after that are not
            // answered.
            Ctrl<Button>(f, bouton).PerformClick();
        }
        return messages.ToArray();
    }

    [Fact]
    public void Navette_MemoireEtEffacementDesCampagnesCochees()
    {
        string lecteur = Lecteur();
        Navette nav = new Navette(lecteur);
        Assert.Equal(Resultat.Ok, nav.Identifier());
        using (FRM_configurationAppareil f = new FRM_configurationAppareil(nav))
        {
            f.Show();
            // Two .kfk files were created, so the count reads 2.
            Assert.Equal("2", Ctrl<TextBox>(f, "TXB_nombreCampagne").Text);
            Series camembert = Ctrl<Chart>(f, "CHT_memoireUtilise").Series[0];
            // The chart has exactly one slice past the first two, and it is zero while nothing is
            // checked.
            Assert.Equal(new[] { 0d }, camembert.Points.Skip(2).Select(p => p.YValues[0]));

            Clic(f, "BTN_effacerMemoire");
            ListView liste = Ctrl<ListView>(f, "LV_effacerCampagnes");
            Assert.Equal(new[] { "camp1", "camp2" }, liste.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
            ListViewItem camp1 = liste.Items.Cast<ListViewItem>().Single(i => i.Text == "camp1");
            camp1.Checked = true;
            // Checking camp1 alone makes the third slice nonzero before anything is deleted.
            Assert.NotEqual(0d, camembert.Points[2].YValues[0]);

            // Deleting raises exactly one box, which is answered Yes. Only the checked file may
            // disappear.
            Assert.Single(Clic(f, "BTN_suivant"));
            Assert.False(File.Exists(lecteur + "20261201/a/camp1.kfk"));
            Assert.True(File.Exists(lecteur + "20261205/b/camp2.kfk"));
            Assert.Equal("1", Ctrl<TextBox>(f, "TXB_nombreCampagne").Text);
        }
    }

    // Paquet de mise à jour : versions, micrologiciel de la navette (upgrade.bin) et de l'enregistreur (<désignation>.bin)
    internal static string Zip(string designation, byte[] micrologiciel = null)
    {
        // The package holds versions.txt starting with the designation, upgrade.bin with the text
        // MAJ, and <designation>.bin, which is empty unless firmware bytes are given. The GUID
        // keeps archive names unique.
        string zip = Path.Combine(Environnement.Racine, designation + Guid.NewGuid().ToString("N") + ".zip");
        using (ZipOutputStream z = new ZipOutputStream(File.Create(zip)))
        {
            foreach (var e in new[] { Tuple.Create("versions.txt", Encoding.ASCII.GetBytes(designation + "\r\nv1.10;b0200;non;non\r\n")),
                Tuple.Create("upgrade.bin", Encoding.ASCII.GetBytes("MAJ")), Tuple.Create(designation + ".bin", micrologiciel ?? new byte[0]) })
            {
                // Each entry is opened before its bytes are written. Disposing the stream at the
                // end of the using finishes the archive.
                z.PutNextEntry(new ZipEntry(e.Item1));
                z.Write(e.Item2, 0, e.Item2.Length);
            }
        }
        return zip;
    }

    [Fact]
    public void MiseAJourManuelle_RefuseUnAutreModele_PuisCopieLeMicrologiciel()
    {
        string lecteur = Lecteur();
        Navette nav = new Navette(lecteur);
        nav.Identifier();
        using (FRM_configurationAppareil f = new FRM_configurationAppareil(nav))
        {
            f.Show();
            // The update panel is opened first so that the manual option and the path box are in
            // use.
            Clic(f, "BTN_majAppareil");
            Ctrl<RadioButton>(f, "RB_manuel").Checked = true;

            Ctrl<TextBox>(f, "TXB_cheminFichier").Text = Zip("KT50");
            // A KT50 package targets another model. It raises two boxes, and upgrade.bin is not
            // copied to the shuttle.
            Assert.Equal(2, Clic(f, "BTN_lancerMiseJour").Length);
            Assert.False(File.Exists(lecteur + "upgrade.bin"));

            Ctrl<TextBox>(f, "TXB_cheminFichier").Text = Zip("KNAV");
            // The shuttle's own designation is accepted, again with two boxes, and upgrade.bin
            // arrives with its MAJ contents.
            Assert.Equal(2, Clic(f, "BTN_lancerMiseJour").Length);
            Assert.Equal("MAJ", File.ReadAllText(lecteur + "upgrade.bin"));
        }
    }
}
