/*
 * Tests gauge controls and their settings dialogs. Drawing is checked by rendering a control to
 * BMP bytes with Rendu and comparing the arrays. Modal dialogs are driven by Pendant, which is
 * armed before the blocking call. Its timer ticks inside the dialog's message loop, acts on the
 * visible form, and hands back any exception once the call returns. Champ reaches a form's private
 * controls by field name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NormeLia;
using NormeLia.Gauges;
using Xunit;

// Le programme lit ses thèmes dans StartupPath\Theme, que Environnement.Preparer remplit.
public class NormeLiaTests
{
    public NormeLiaTests() { Environnement.Preparer(); }

    /// <summary>
    /// Reads an instance field by name, public or not. A wrong name makes GetField return null and
    /// the call throw, so a renamed designer field fails the test.
    /// </summary>
    static T Champ<T>(object o, string nom) =>
        (T)o.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

    /// <summary>Joue l'action sur le dialogue T dès qu'il est affiché ; le ferme si elle échoue ou s'il n'apparaît pas.</summary>
    static Func<Exception> Pendant<T>(Action<T> action) where T : Form
    {
        // Set by the tick handler and read through the returned delegate, so read it only after
        // the modal call returns. The Forms timer ticks only while a message loop runs.
        Exception erreur = null;
        int tours = 0;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
            // Only ticks with no visible form are counted. On the 100th such tick, about 10 s at
            // 100 ms, f stays null and a TimeoutException is recorded.
            if (f == null && ++tours < 100) return;
            // Stopped before acting so the action runs once, even if it outlasts the interval.
            timer.Stop();
            // On failure the dialog gets DialogResult.Abort, which closes it so the blocked test
            // resumes.
            try { if (f == null) throw new TimeoutException(typeof(T).Name); action(f); }
            catch (Exception ex) { erreur = ex; if (f != null) f.DialogResult = DialogResult.Abort; }
        };
        timer.Start();
        return () => erreur;
    }

    static byte[] Rendu(Control c)
    {
        using (var bmp = new Bitmap(c.Width, c.Height))
        using (var ms = new MemoryStream())
        {
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            // As BMP bytes, two drawings can be compared element by element with Assert.Equal and
            // NotEqual.
            bmp.Save(ms, ImageFormat.Bmp);
            return ms.ToArray();
        }
    }

    [Fact]
    public void JaugeCirculaire_TraceValeurEtSeuils()
    {
        // Comme CKG_seuil de FRM_configurationAppareil : étendue, marquages, seuils puis valeur sur un seuil.
        var g = new Circular_KiGauge { Size = new Size(200, 200) };
        g.ValeurDepart = 0; g.ValeurFin = 100; g.NombreMarquages = 10;
        g.ValeurSeuil1 = 20; g.ValeurSeuil2 = 80;
        g.ValeurActuelle = g.ValeurSeuil1;
        byte[] surSeuil1 = Rendu(g);
        g.ValeurActuelle = g.ValeurSeuil2;
        byte[] surSeuil2 = Rendu(g);
        // The value stays at 80 while threshold 2 moves to 60, so the last render differs only by
        // the threshold.
        g.ValeurSeuil2 = 60;
        Assert.NotEqual(surSeuil1, surSeuil2);
        Assert.NotEqual(surSeuil2, Rendu(g));
    }

    // Jauge linéaire avec voyant et valeur : le premier tracé, et celui qui suit l'ajout du voyant,
    // placent le cadran comme les tracés suivants
    [Fact]
    public void JaugeLineaire_PremierTraceCommeLesSuivants()
    {
        var g = new Linear_DalsaTia { Size = new Size(300, 80) };
        g.AfficherValeur = true;
        byte[] premier = Rendu(g);
        Assert.Equal(premier, Rendu(g));
        // Toggled rather than set, so the test works whatever the default is; the next render
        // becomes the new reference.
        g.AfficherVoyantAlarme = !g.AfficherVoyantAlarme;
        premier = Rendu(g);
        Assert.Equal(premier, Rendu(g));
    }

    [Fact]
    public void OuvrirParametres_RetourneLaJaugeModifiee()
    {
        var g = new Circular_KiGauge { Size = new Size(150, 150), ValeurDepart = 0, ValeurFin = 100 };
        var liste = new List<string>();
        // Keeps the original reference so that Assert.Same proves a cancel leaves the ref argument
        // untouched.
        var avant = liste;
        var erreur = Pendant<KV_F_Accueil>(f => f.DialogResult = DialogResult.Cancel);
        object annule = g.OuvrirParametres(ref liste);
        Assert.Null(erreur());
        Assert.Same(g, annule);
        Assert.Same(avant, liste);

        erreur = Pendant<KV_F_Accueil>(f =>
        {
            Champ<NumericUpDown>(f, "NUD_ValeurSeuil1").Value = 42;
            Champ<Button>(f, "BTN_Valider").PerformClick();
        });
        // Validation returns a new gauge: threshold 1 at 42, threshold 2 copied from the original,
        // and liste naming the changed property.
        object resultat = g.OuvrirParametres(ref liste);
        Assert.Null(erreur());
        var jauge = Assert.IsType<Circular_KiGauge>(resultat);
        Assert.NotSame(g, jauge);
        Assert.Equal(42f, jauge.ValeurSeuil1);
        Assert.Equal(g.ValeurSeuil2, jauge.ValeurSeuil2);
        Assert.Contains("ValeurSeuil1", liste);
    }

    [Fact]
    public void AppliquerTheme_Classique_ReprendLeFichier()
    {
        // Red colours and a 20-point Arial are set first, so each asserted value can only come
        // from Classique.xml.
        var g = new Circular_KiGauge { CouleurFondJauge = Color.Red, CouleurContours = Color.Red, PoliceValeur = new Font("Arial", 20) };
        g.AppliquerTheme("Classique.xml");
        Assert.Equal("Classique.xml", g.NomTheme);
        // ToArgb is used because Color equality also compares whether a colour is a named one.
        Assert.Equal(Color.WhiteSmoke.ToArgb(), g.CouleurFondJauge.ToArgb());
        Assert.Equal(Color.DarkSlateGray.ToArgb(), g.CouleurContours.ToArgb());
        Assert.Equal(10f, g.PoliceValeur.Size);

        g.AppliquerTheme("Absent.xml");
        Assert.Equal("Classique.xml", g.NomTheme);
    }

    [Fact]
    public void SelectionPolice_RetourneLaPoliceChoisie()
    {
        var dlg = new KV_F_SelectionPolice { maFont = new Font(FontFamily.GenericSansSerif, 10) };
        string famille = null;
        var erreur = Pendant<KV_F_SelectionPolice>(f =>
        {
            var cmb = Champ<ComboBox>(f, "CMB_ChoixPolice");
            // Any family other than the current one is chosen, so the final check proves a change.
            famille = cmb.Items.Cast<string>().First(n => n != dlg.maFont.FontFamily.Name);
            cmb.SelectedItem = famille;
            Champ<ComboBox>(f, "CMB_Style").SelectedIndex = 1;
            Champ<NumericUpDown>(f, "NUD_Taille").Value = 14;
            Champ<Button>(f, "BTN_Valider").PerformClick();
        });
        // Blocks until the timer's action clicks BTN_Valider; index 1 of CMB_Style is read back as
        // Bold.
        DialogResult resultat = dlg.ShowDialog();
        Assert.Null(erreur());
        Assert.Equal(DialogResult.OK, resultat);
        Assert.Equal(famille, dlg.maFont.FontFamily.Name);
        Assert.Equal(FontStyle.Bold, dlg.maFont.Style);
        Assert.Equal(14f, dlg.maFont.Size);
    }

    // Une police grasse et soulignée s'ouvre sur le style gras
    [Fact]
    public void SelectionPolice_StyleAvecSoulignement_SeCharge()
    {
        var dlg = new KV_F_SelectionPolice { maFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold | FontStyle.Underline) };
        // The Load handler runs by reflection with a null sender, without showing the form. Bold
        // with Underline must still land on index 1.
        typeof(KV_F_SelectionPolice).GetMethod("F_SelectionPolice_Load", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(dlg, new object[] { null, EventArgs.Empty });
        Assert.Equal(1, Champ<ComboBox>(dlg, "CMB_Style").SelectedIndex);
    }

    // Un angle de départ négatif garde sa direction : -30 devient 330, -90 devient 270
    [Theory]
    [InlineData(-30, 330)]
    [InlineData(-90, 270)]
    public void Parametres_AngleDepartNegatif_MemeDirectionPositive(int angle, int attendu)
    {
        var g = new Circular_KiGauge { Size = new Size(150, 150), AngleDepart = angle };
        using (var f = new KV_F_Accueil(g))
        {
            f.Show();
            // Show raises Load, which fills NUD_Angle: -30 + 360 = 330 and -90 + 360 = 270.
            Assert.Equal(attendu, Champ<NumericUpDown>(f, "NUD_Angle").Value);
        }
    }
}
