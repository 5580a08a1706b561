/*
 * Builds one chart control in a visible form and drives it through its public methods and
 * simulated mouse events, then checks what it draws, its statistics, its visible time window, its
 * notes and its property dialogs. The constructor gives every test the same 101-point series.
 * Simulated right-clicks open the real context menu. Modal dialogs are answered by a timer that
 * must be armed before the click that opens them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElvaLia;
using Xunit;

// Tests du graphique ElvaLia : tracé, statistiques, zoom, notes et fenêtres de propriétés.
public class ElvaLiaTests : IDisposable
{
    static readonly DateTime T0 = new DateTime(2026, 1, 1);
    readonly Form fenetre = new Form { ClientSize = new Size(800, 500) };
    readonly UserChartControl ucc = new UserChartControl { Dock = DockStyle.Fill };
    Chart G => ucc.Graphique;

    // Une voie en °C de 101 points toutes les 10 minutes : 20, 21, ... 29, 20, ...
    public ElvaLiaTests()
    {
        // The limits 21 and 27 split the cycle 20..29 so that the low-limit, high-limit and
        // in-range cases all occur in the data.
        Serie s = new Serie(0) { NomVoie = "T1", Unite = (int)Units.UnitesGenerales.C, TexteUnite = "°C", CouleurVoie = Color.Red,
            IsVisible = true, CalculPossibleMKT = true, LimitB = 21, LimitH = 27, ShowLimitB = true, ShowLimitH = true, LineWidth = 1 };
        // i runs 0..100, so 20 occurs 11 times (i = 100 adds one) and each other value 10 times;
        // the values sum to 2450 + 20 = 2470.
        for (int i = 0; i <= 100; i++)
            s.pointsEnregistres.Add(new GraphicModule.PointMesure { d = T0.AddMinutes(10 * i), p = 20 + i % 10 });
        G.ChartSeries.Add(s);
        G.DoubleClickArrierePlan += delegate { }; G.DoubleClickSerie += delegate { };
        G.DoubleClickEchelle += delegate { }; G.DoubleClickAbscisse += delegate { };
        fenetre.Controls.Add(ucc);
        // Initialisation runs after the control is placed in the form, so the chart is built
        // inside its real container before it is shown.
        ucc.InitialisationGraphique();
        fenetre.Show();
        // Showing the form and pumping messages creates the handles, and Refresh paints once
        // synchronously, so drawing-derived state exists before any test reads it.
        Application.DoEvents();
        G.pictureBox_Chart.Refresh();
    }

    public void Dispose() { fenetre.Dispose(); }

    // Appelle un gestionnaire protégé de la zone de dessin (OnMouseDown…), comme le ferait la souris.
    internal static void Souris(Chart g, string evt, int x, int y, MouseButtons b = MouseButtons.Left)
    {
        // Reflection reaches Control's protected handler on the picture box; the event carries one
        // click, no wheel delta and the given button.
        typeof(Control).GetMethod(evt, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(g.pictureBox_Chart, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
    }

    // Clic droit sur le graphique : son menu contextuel s'ouvre, se referme comme Mono le referme
    // avant un clic (ContextMenu.Hide, interne ; demandé par BeginInvoke, la boucle du menu ne
    // faisant pas battre les Timer), puis l'élément de ces positions est cliqué (2 propriétés des
    // voies, 3 des échelles, 4 axe des temps, 5 arrière-plan ; les libellés viennent des traductions).
    void MenuContextuel(params int[] positions)
    {
        // Queued before the mouse-down because that call does not return while the menu is open;
        // the queued hide runs inside the menu loop and lets the code continue.
        G.pictureBox_Chart.BeginInvoke((MethodInvoker)(() => typeof(ContextMenu).GetMethod("Hide", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(G.ContextMenuGraph, null)));
        Souris(G, "OnMouseDown", 400, 250, MouseButtons.Right);
        Menu m = G.ContextMenuGraph;
        // At least one position is needed: each index descends one level, so (2, 0) clicks the
        // first child of item 2.
        foreach (int p in positions)
            m = m.MenuItems[p];
        ((MenuItem)m).PerformClick();
    }

    // Répond à la prochaine fenêtre modale ouverte : remplit ses contrôles puis clique sur le bouton nommé.
    static void Repondre<F>(Action<F> remplir, string bouton = "Button_OK") where F : Form
    {
        // Polling every 50 ms lets the tick fire inside the modal dialog's own message loop, which
        // starts only after the caller's next click.
        Timer t = new Timer { Interval = 50 };
        t.Tick += delegate
        {
            F f = Application.OpenForms.OfType<F>().FirstOrDefault(x => x.Visible);
            if (f == null) return;
            // Disposed on the first visible match, so one call answers exactly one dialog.
            t.Dispose();
            try { remplir(f); ((Button)f.Controls.Find(bouton, true)[0]).PerformClick(); }
            catch { f.DialogResult = DialogResult.Abort; } // ne jamais laisser la fenêtre modale bloquer le test
        };
        t.Start();
    }

    /// <summary>
    /// The search is recursive through child controls; a missing name throws, which Repondre turns
    /// into an aborted dialog.
    /// </summary>
    static T Ctl<T>(Form f, string nom) where T : Control { return (T)f.Controls.Find(nom, true)[0]; }

    [Fact]
    public void Bitmaps_TraceLaCourbeEtLAxeDesTemps()
    {
        Bitmap vue = G.GenerateChartBitmap(400, 200, false);
        Bitmap complet = G.CreateChartBitmap(true);
        // Pixels rouges (la courbe) ; pixels noirs sous le tracé (libellés de l'axe des temps).
        int compte(Bitmap b, int y0, Func<Color, bool> f) { int n = 0; for (int x = 0; x < b.Width; x++) for (int y = y0; y < b.Height; y++) if (f(b.GetPixel(x, y))) n++; return n; }
        Func<Color, bool> rouge = c => c.R > 200 && c.G < 80 && c.B < 80;
        Assert.True(compte(vue, 0, rouge) > 100);
        Assert.True(compte(complet, 0, rouge) > 100);
        // Only the bottom 60 rows are scanned, so the dark pixels counted there come from below
        // the plot area.
        Assert.True(compte(complet, complet.Height - 60, c => c.R + c.G + c.B < 150) > 100);
        // The full bitmap is drawn at the picture box's client size, not at a requested size.
        Assert.Equal(G.pictureBox_Chart.ClientSize, complet.Size);
    }

    [Fact]
    public void Statistiques_GlobalesEtPeriodeVisible()
    {
        Serie s = G.ChartSeries[0];
        // A VALEUR_NULLE point must leave every count at 101 and every extreme unchanged.
        s.pointsEnregistres.Add(new GraphicModule.PointMesure { d = T0.AddMinutes(1010), p = GraphicModule.VALEUR_NULLE }); // ignoré
        G.CalculStats(true, false, false, true, true, false);
        Assert.Equal(101, s.NbVal); Assert.Equal(20f, s.ValMin); Assert.Equal(29f, s.ValMax); Assert.Equal(2470 / 101f, s.ValMoy, 3);
        // Limits are strict: only the 11 twenties are below 21 and only the 28s and 29s (10 each)
        // are above 27. The longest run above 27 is two consecutive points, 28 then 29.
        Assert.Equal(11, s.NbValLimiteBasse); Assert.Equal(20, s.NbValLimiteHaute); Assert.Equal(2, s.DureeMaxSH);
        // Température cinétique moyenne (ΔH/R = 10000 K) sur les n premiers points
        double mkt(int n) => 10000 / -Math.Log(s.pointsEnregistres.Take(n).Average(p => Math.Exp(-10000 / (p.p + 273.15)))) - 273.15;
        Assert.Equal(mkt(101), s.ValMKT, 1);
        // The 0 to 90 minute window holds i = 0..9, values 20..29: 10 points, mean 24.5, max 29,
        // one below 21, two above 27.
        G.RecadrerTemps(T0, T0.AddMinutes(90));
        G.CalculStats(false, true, false, true, true, false);
        Assert.Equal(10, s.NbVal_t); Assert.Equal(24.5f, s.ValMoy_t, 3); Assert.Equal(29f, s.ValMax_t);
        Assert.Equal(1, s.NbValLimiteBasse_t); Assert.Equal(2, s.NbValLimiteHaute_t);
        Assert.Equal(mkt(10), s.ValMKT_t, 1);
    }

    [Fact]
    public void ZoomDeplacementRecadrage_ChangentLaPeriodeVisible()
    {
        TimeSpan Largeur() => G.DerniereDateVisible - G.PremiereDateVisible;
        TimeSpan avant = Largeur();
        G.SelectTool(GraphicModule.GraphTools.ZoomIn);
        // A press and release at the same point is a single click with the zoom-in tool, which
        // narrows the window.
        Souris(G, "OnMouseDown", 400, 250); Souris(G, "OnMouseUp", 400, 250);
        TimeSpan zoome = Largeur();
        Assert.True(zoome < avant);
        DateTime debut = G.PremiereDateVisible;
        G.SelectTool(GraphicModule.GraphTools.DRAG);
        // Dragging leftward by 100 pixels moves the window later in time.
        Souris(G, "OnMouseDown", 400, 250); Souris(G, "OnMouseMove", 300, 250); Souris(G, "OnMouseUp", 300, 250);
        Assert.True(G.PremiereDateVisible > debut);
        G.SelectTool(GraphicModule.GraphTools.ZoomOut);
        Souris(G, "OnMouseDown", 400, 250); Souris(G, "OnMouseUp", 400, 250);
        Assert.True(Largeur() > zoome);
        G.RecadrerTemps(T0.AddHours(2), T0.AddHours(4));
        // Reframing is checked to within two minutes.
        Assert.Equal(T0.AddHours(2), G.PremiereDateVisible, TimeSpan.FromMinutes(2));
        Assert.Equal(T0.AddHours(4), G.DerniereDateVisible, TimeSpan.FromMinutes(2));
    }

    [Fact]
    public void Note_AjouteeModifieeSupprimee()
    {
        int ajouts = 0, modifs = 0, suppr = 0;
        G.AnnotationsAdd += delegate { ajouts++; }; G.AnnotationsChanged += delegate { modifs++; }; G.AnnotationsDelete += delegate { suppr++; };
        void Clic(string texte, bool ok)
        {
            G.SelectTool(GraphicModule.GraphTools.STICKER);
            // The answer is armed before the mouse-down because the InputBox opens modally from
            // that click.
            Repondre<InputBox>(f => Ctl<TextBox>(f, "textBox_Saisie").Text = texte, ok ? "Button_OK" : "Button_Cancel");
            Souris(G, "OnMouseDown", 300, 3);
        }
        Clic("annulée", false);
        Assert.Empty(G.Annotations);
        Clic("première", true);
        Assert.Equal(1, ajouts); Assert.Equal("première", G.Annotations.Single().TexteComm);
        // The same point lands on the existing note, so its text changes; Single confirms no
        // second note was added.
        Clic("modifiée", true);
        Assert.Equal(1, modifs); Assert.Equal("modifiée", G.Annotations.Single().TexteComm);
        // Confirming empty text deletes the note instead of saving it.
        Clic("", true);
        Assert.Equal(1, suppr); Assert.Empty(G.Annotations);
    }

    [Fact]
    public void Proprietes_SerieEchelleTempsArrierePlan_Appliquees()
    {
        Serie s = G.ChartSeries[0];
        Repondre<SerieProperties_Frm>(f => { Ctl<TextBox>(f, "TextBox_Nom").Text = "Ext"; Ctl<ComboBox>(f, "ComboBox_Style").SelectedIndex = 2; Ctl<NumericUpDown>(f, "NUD_LimiteHaute").Value = 26; });
        MenuContextuel(2, 0);
        Assert.Equal("Ext", s.NomVoie); Assert.Equal(2, s.LineStyle); Assert.Equal(26f, s.LimitH);
        // Cancel must discard the dialog's edit, so the name set before stays.
        Repondre<SerieProperties_Frm>(f => Ctl<TextBox>(f, "TextBox_Nom").Text = "Annulé", "Button_Cancel");
        MenuContextuel(2, 0);
        Assert.Equal("Ext", s.NomVoie);

        YAxis ech = G.ChartYAxis[s.Ech];
        Repondre<EchelleProperties_Frm>(f => { Ctl<NumericUpDown>(f, "NumericUpDown_Min").Value = 22; Ctl<NumericUpDown>(f, "NumericUpDown_Max").Value = 26; Ctl<CheckBox>(f, "CheckBox_Grid").Checked = false; });
        MenuContextuel(3, 0);
        // The 22 to 26 window is 4 units wide, so zoomY equals the scale's full range divided by
        // 4.
        Assert.Equal((ech.Max - ech.Min) / 4, ech.zoomY, 3); Assert.False(ech.GridLines);

        Repondre<TimeProperties_Frm>(f => { Ctl<RadioButton>(f, "RadioButton_TempsRel").Checked = true; Ctl<CheckBox>(f, "CheckBox_Grid").Checked = false;
            Ctl<DateTimePicker>(f, "DateTimePicker_From").Value = T0.AddHours(2); Ctl<DateTimePicker>(f, "DateTimePicker_To").Value = T0.AddHours(4); });
        MenuContextuel(4);
        // The reframed window lasts 2 hours, 7200 seconds, which is the divisor in the expected
        // zoomX.
        Assert.True(G.ChartXAxis.TempsRelatif); Assert.False(G.ChartXAxis.GridLines); Assert.Equal(60000 / 7200.0, G.ChartXAxis.zoomX, 3);

        Repondre<BackgroundProperties_Frm>(f => { Ctl<Button>(f, "Button_BackColor1").BackColor = Color.Blue; Ctl<ComboBox>(f, "ComboBox_Degrade").SelectedIndex = 2; Ctl<CheckBox>(f, "CheckBox_afficherPlages").Checked = true; });
        MenuContextuel(5);
        // Colors are compared through ToArgb because Color equality also compares names, and a
        // named Blue differs from the same ARGB value.
        Assert.Equal(Color.Blue.ToArgb(), G.BackGroundColor1.ToArgb()); Assert.Equal(GraphicModule.sensDegrade.Diagonal, G.OrientationDegrade); Assert.True(G.ShowPlageTemps);
    }

    // Échelle zoomée (fenêtre 22 à 26) puis point reçu hors des bornes, comme en direct : la fenêtre
    // visible de l'échelle reste la même
    [Fact]
    public void EchelleZoomee_PointHorsBornes_FenetreVisibleGardee()
    {
        Serie s = G.ChartSeries[0];
        Repondre<EchelleProperties_Frm>(f => { Ctl<NumericUpDown>(f, "NumericUpDown_Min").Value = 22; Ctl<NumericUpDown>(f, "NumericUpDown_Max").Value = 26; });
        MenuContextuel(3, 0);
        // The visible axis bounds are read after painting, which is when they are computed.
        G.pictureBox_Chart.Refresh();
        YAxis ech = G.ChartYAxis[s.Ech];
        Assert.Equal(26, ech.ValHauteAxe, 1); Assert.Equal(22, ech.ValBasseAxe, 1);
        s.pointsEnregistres.Add(new GraphicModule.PointMesure { d = T0.AddMinutes(1010), p = 40 });
        G.CalculPointsAAffiche();
        G.MiseAJourStatistiquesAndGraphique(true);
        // A point at 40 widens the scale's range to 40, but the zoomed 22 to 26 window must not
        // follow it.
        Assert.Equal(40, ech.Max);
        Assert.Equal(26, ech.ValHauteAxe, 1); Assert.Equal(22, ech.ValBasseAxe, 1);
    }

    // Après le chargement d'une campagne (échelles vidées, donc sans échelle d'alarmes) : une alarme
    // affichée n'empêche pas le tracé de la courbe ; une interruption en cours (sans reprise) est
    // tracée jusqu'à maintenant sans que sa reprise soit écrite
    [Fact]
    public void Trace_AlarmeSansEchelleDAlarmesEtInterruptionEnCours()
    {
        int Rouges() { Bitmap b = G.CreateChartBitmap(true); int n = 0; for (int x = 0; x < b.Width; x++) for (int y = 0; y < b.Height; y++) { Color c = b.GetPixel(x, y); if (c.R > 200 && c.G < 80 && c.B < 80) n++; } return n; }
        int sansAlarme = Rouges();
        G.ChartAlarmes.Add(new Alarme(1) { NomAlarme = "A1" });
        CampagneInterrompue interruption = new CampagneInterrompue { DateOFF = T0.AddHours(10) };
        G.CampagnesInterrompues.Add(interruption);
        G.ChartYAxis.Clear();
        ucc.InitialisationGraphique();
        // Half of the alarm-free red-pixel count is enough to show that the curve is still drawn.
        Assert.True(Rouges() > sansAlarme / 2);
        // An interruption without a resume stays open: drawing must not write a resume date into
        // it.
        Assert.Equal(default(DateTime), interruption.DateON);
    }

    // Δ°F vers Δ°C : multiplié par 5/9 ; l'unité de comptage a un libellé
    [Fact]
    public void Unites_DeltaFVersDeltaC_EtLibelleComptage()
    {
        PointF k = Units.tabConversion[(int)Units.UnitesGenerales.Delta_T_F, (int)Units.UnitesGenerales.Delta_T_C];
        // Each table entry holds a factor in X and an offset in Y; 18 Δ°F × 5/9 = 10 Δ°C.
        Assert.Equal(10.0, 18f * k.X + k.Y, 3);
        Assert.Equal("Comptage", Units.DesignUnite(Units.UnitesGenerales.Comptage, "", true));
    }
}
