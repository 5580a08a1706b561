/*
 * Checks campaign reports exported to PDF and sent to print through the FRM_campagne menu, using
 * the shared helpers in CampagneFenetreTests and the Environnement preparation. Each test builds
 * campaigns, saves them as a .kfk file and reopens the file in its window. It then picks pages in
 * FRM_choixPageImpressions and reads the PDF back with PdfSharp, keeping only the text strings of
 * each page. Dispose resets the licence to Lite, so a Standard licence set by one test does not
 * carry into the next.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Campagnes;
using ElvaLia;
using Global;
using Impressions;
using Melredor;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Utilisateurs;
using Xunit;
using static Protocoles.Norneren.Module;

// Rapport de campagne en PDF et à l'impression, journal des événements (Impressions).
public class ImpressionsTests : IDisposable
{
    static readonly DateTime Depart = new DateTime(2026, 1, 5, 8, 0, 0);
    /// <summary>
    /// Every output file lands in this folder under the environment root.
    /// </summary>
    readonly string _dossier = Path.Combine(Environnement.Racine, "impressions");

    public ImpressionsTests()
    {
        // The environment is prepared before the output folder is created inside it.
        Environnement.Preparer();
        Directory.CreateDirectory(_dossier);
    }

    public void Dispose()
    {
        OptionsGenerales.Licence.Type = Licence.TypesLicence.Lite;
    }

    // Une campagne de nbVoies voies enregistrée sur le disque puis ouverte dans sa fenêtre (FRM_campagne),
    // qui la relie au graphique et au tableau de valeurs.
    FRM_campagne Ouvrir(string nom, Unites unite, Func<int, float> valeur, int nbVoies = 1)
    {
        // The 60-second interval matches the one point per minute added below.
        Campagne c = new Campagne { Nom = nom, CodeAppareil = 12345, IntervalleEnregistrement = 60, DateDepart = Depart };
        for (int n = 1; n <= nbVoies; n++)
        {
            Voie v = new Voie { Enregistrer = true, Nom = "V" + n, NomModifier = "Sonde " + n, NumeroVoie = n, IndexVoie = n - 1 };
            // Both the recorded unit and the user-edited unit get the same code.
            v.Unite.Code = v.UniteModifier.Code = unite;
            // With values 20 + i % 7, that is 20..26, the points at 25 and 26 exceed the threshold
            // of 24, so the alarms page has content.
            v.SeuilHaut.Activer = true;
            v.SeuilHaut.Valeur = 24;
            c.Voies.Add(v);
            for (int i = 0; i < 40; i++)
                c.AjouterPoint(v, new Campagnes.Point { DateHeure = Depart.AddMinutes(i), Valeur = valeur(i) });
        }
        string chemin = Path.Combine(_dossier, nom + ".kfk");
        // Saving must succeed; reopening from the path makes the test go through reading the file.
        Assert.True(new FichierCampagnes(c).EnregistrerCampagnes(chemin));
        return CampagneFenetreTests.Ouvrir(chemin);
    }

    // Choix des pages : les cases nommées cochées (le rapport, coché d'avance, seulement s'il est nommé), puis Valider.
    static Action<FRM_choixPageImpressions> Pages(params string[] cases)
    {
        return c =>
        {
            // The campaign report box starts checked, so it is cleared first and set again only
            // when it is named.
            c.RapportCampagne = false;
            foreach (string nom in cases) CampagneFenetreTests.Champ<CheckBox>(c, nom).Checked = true;
            // Setting DialogResult closes the modal page chooser.
            c.DialogResult = DialogResult.OK;
        };
    }

    // Rapport exporté en PDF par le menu de la fenêtre, avec les pages choisies ; texte de ses pages.
    static string[] ExporterPdf(FRM_campagne frm, string chemin, params string[] cases)
    {
        // Exactly one message, the translated export-success text, is expected from running the
        // menu item, answering the page chooser and giving the path.
        Assert.Equal(new[] { OptionsRegionales.RecupTraduction("Trad_exportReussi") },
            CampagneFenetreTests.Repondre(() => CampagneFenetreTests.Menu(frm, "rapportDeCampagneVersPDF"), Pages(cases), chemin));
        return LirePdf(chemin, out _);
    }

    // Texte des pages (chaînes des flux de contenu) et format de chaque page.
    static string[] LirePdf(string chemin, out PdfDocument pdf)
    {
        pdf = PdfReader.Open(chemin, PdfDocumentOpenMode.Import);
        // Each page's content stream is parsed and its strings joined into one text.
        return pdf.Pages.Cast<PdfPage>().Select(p => { StringBuilder sb = new StringBuilder(); Texte(ContentReader.ReadContent(p), sb); return sb.ToString(); }).ToArray();
    }

    static void Texte(CObject o, StringBuilder sb)
    {
        // Each string is followed by '|', so a whole string can be matched as "|text|". Operators
        // recurse into their operands and sequences into their items; numbers and names are
        // ignored.
        if (o is CString s) sb.Append(s.Value).Append('|');
        else if (o is COperator op) Texte(op.Operands, sb);
        else if (o is CSequence q) foreach (CObject e in q) Texte(e, sb);
    }

    /// <summary>
    /// The names of all five page check boxes, used for a full report.
    /// </summary>
    static readonly string[] Toutes = { "CHB_rapportCampagne", "CHB_alarmes", "CHB_graphique", "CHB_tableauValeurs", "CHB_actions" };

    [Fact]
    public void ExportPDF_RapportGraphiqueTableauAlarmesActions()
    {
        CampagneFenetreTests.Licence_(Licence.TypesLicence.Standard);
        using (FRM_campagne frm = Ouvrir("Chambre froide", Unites.C, i => 20 + i % 7))
        {
            string[] pages = ExporterPdf(frm, Path.Combine(_dossier, "rapport.pdf"), Toutes);
            FichierCampagnes f = frm.FichierCampagnes;
            Assert.Equal(7, pages.Length);
            Assert.Contains("Chambre froide", pages[0]);
            // The average comes from the chart series stored in the channel's Tag, formatted with
            // one decimal.
            Assert.Contains(((Serie)f.Campagnes[0].Voies[0].Tag).ValMoy.ToString("0.0"), pages[0]);
            // "1/7" on the first page shows the total page count is known before the first page is
            // drawn.
            Assert.Contains("1/" + pages.Length, pages[0]);
            Assert.Contains(f.Actions[0].recupTypeActionTraduction(), pages.Last());
            // Exporting logs a FichierExporte event carrying the campaign file path.
            Assert.Contains(Evenement.RecupListeEvenements(), e => e.Type == Evenement.TypesEvenements.FichierExporte && e.Description == f.CheminFichier);
        }
    }

    // Six voies ne tiennent pas en largeur : le tableau passe sur deux bandes de colonnes, les
    // colonnes Index et Date répétées, et le total de pages l'anticipe.
    [Fact]
    public void ExportPDF_TableauTropLargeSurDeuxBandesDeColonnes()
    {
        CampagneFenetreTests.Licence_(Licence.TypesLicence.Standard);
        using (FRM_campagne frm = Ouvrir("Large", Unites.C, i => i, 6))
        {
            string[] pages = ExporterPdf(frm, Path.Combine(_dossier, "large.pdf"), "CHB_tableauValeurs");
            // Two bands of columns give four pages. Page 0 lacks Sonde 6 and page 1 has it, and
            // the header of column 1 appears again on page 1, delimited as a whole string.
            Assert.Equal(4, pages.Length);
            Assert.Contains("1/4", pages[0]);
            Assert.DoesNotContain("Sonde 6", pages[0]);
            Assert.Contains("Sonde 6", pages[1]);
            Assert.Contains("|" + CampagneFenetreTests.Champ<DataGridView>(frm, "DGV_valeurs").Columns[1].HeaderText + "|", pages[1]);
        }
    }

    // Impression par le menu : le travail reçu par CUPS porte le texte du rapport et a autant de pages que le PDF.
    [Fact]
    public void Imprimer_MemeNombreDePagesQueLePdf()
    {
        CampagneFenetreTests.Licence_(Licence.TypesLicence.Standard);
        // The capture file is deleted so the page count reflects this job only.
        File.Delete(Environnement.Impression);
        using (FRM_campagne frm = Ouvrir("Apercu", Unites.C, i => 20 + i % 7))
        {
            string[] pdf = ExporterPdf(frm, Path.Combine(_dossier, "apercu.pdf"), Toutes);
            // This time the Repondre answer is a form action that clicks the print dialog's
            // AcceptButton, and no message is expected.
            Assert.Empty(CampagneFenetreTests.Repondre(() => CampagneFenetreTests.Menu(frm, "imprimer"), Pages(Toutes),
                (Action<Form>)(f => ((Button)f.AcceptButton).PerformClick())));
            Assert.Contains("Sonde 1", Environnement.TexteImprime());
            // Each "%%Page:" line is one page in the printed PostScript job, compared with the PDF
            // page count.
            Assert.Equal(pdf.Length, File.ReadLines(Environnement.Impression).Count(l => l.StartsWith("%%Page:")));
        }
    }

    [Fact]
    public void ExportPDF_JournalDesEvenementsEnPaysageSurPlusieursPages()
    {
        // Sixty events are logged so the journal overflows one page.
        for (int i = 0; i < 60; i++)
            Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.FichierImprime, "impression " + i);
        // The document is built directly, with an empty FichierCampagnes and only an events page
        // model, without any window.
        Document d = new Document(new FichierCampagnes());
        d.PagesModeles.Add(new PageEvenements(d, Evenement.RecupListeEvenements().ToList()));
        string chemin = Path.Combine(_dossier, "evenements.pdf");

        Assert.True(d.ExportPDF(chemin));

        string[] pages = LirePdf(chemin, out PdfDocument pdf);
        Assert.True(pages.Length > 1);
        Assert.Equal(d.NombrePages, pages.Length);
        // Every page is landscape: its media box is wider than it is tall.
        Assert.All(pdf.Pages.Cast<PdfPage>(), p => Assert.True(p.MediaBox.Width > p.MediaBox.Height));
        Assert.Contains("impression 59", string.Concat(pages));
    }

    [Fact]
    public void IndiceConfinement_PageSelonLaLicence()
    {
        // Licence Lite : le choix des pages n'offre pas l'indice de confinement
        bool offert = true;
        // Values in ppm rise from 600 to 2550 over the 40 points.
        using (FRM_campagne frm = Ouvrir("Bureau", Unites.ppm, i => 600 + 50 * i))
            Assert.Empty(CampagneFenetreTests.Repondre(() => CampagneFenetreTests.Menu(frm, "rapportDeCampagneVersPDF"),
                (Action<FRM_choixPageImpressions>)(c => { offert = CampagneFenetreTests.Champ<CheckBox>(c, "CHB_indiceConfinement").Enabled; c.DialogResult = DialogResult.Cancel; })));
        Assert.False(offert);

        CampagneFenetreTests.Licence_(Licence.TypesLicence.Standard);
        using (FRM_campagne frm = Ouvrir("Bureau", Unites.ppm, i => 600 + 50 * i))
        {
            string[] pages = ExporterPdf(frm, Path.Combine(_dossier, "confinement.pdf"), "CHB_indiceConfinement");
            Assert.Single(pages);
            Assert.Contains("Bureau", pages[0]);
            // The confinement index of the series appears on the single page, formatted with two
            // decimals.
            Assert.Contains(((Serie)frm.FichierCampagnes.Campagnes[0].Voies[0].Tag).ICONE.ToString("0.00"), pages[0]);
        }
    }

    // Deux campagnes, la dernière voie de la première non enregistrée : la seconde est aussi imprimée
    [Theory]
    [InlineData("CHB_rapportCampagne")]
    [InlineData("CHB_alarmes")]
    public void ExportPDF_CampagneSuivanteApresDerniereVoieNonEnregistree(string page)
    {
        CampagneFenetreTests.Licence_(Licence.TypesLicence.Standard);
        Campagne[] liste = new Campagne[2];
        for (int k = 0; k < 2; k++)
        {
            liste[k] = new Campagne { Nom = "Deux " + (k + 1), CodeAppareil = 12345, IntervalleEnregistrement = 60, DateDepart = Depart.AddDays(k) };
            // The first campaign gets two channels (A1, A2) and the second gets one (B1), through
            // 2 - k.
            for (int n = 1; n <= 2 - k; n++)
            {
                Voie v = new Voie { Enregistrer = true, Nom = "V" + n, NomModifier = "Sonde " + (char)('A' + k) + n, NumeroVoie = n, IndexVoie = n - 1 };
                v.Unite.Code = v.UniteModifier.Code = Unites.C;
                liste[k].Voies.Add(v);
                for (int i = 0; i < 40; i++)
                    liste[k].AjouterPoint(v, new Campagnes.Point { DateHeure = liste[k].DateDepart.AddMinutes(i), Valeur = 20 + i % 7 });
            }
        }
        string chemin = Path.Combine(_dossier, "deux-" + page + ".kfk");
        Assert.True(new FichierCampagnes(liste).EnregistrerCampagnes(chemin));
        using (FRM_campagne frm = CampagneFenetreTests.Ouvrir(chemin))
        {
            // Once the file is reread, the last channel of the first campaign is marked as not
            // recorded; the report must still go on to the second campaign, whose Sonde B1 is
            // checked below.
            frm.FichierCampagnes.Campagnes[0].Voies[1].Enregistrer = false; // relue du fichier, chaque voie est enregistrée
            string texte = string.Concat(ExporterPdf(frm, Path.Combine(_dossier, "deux-" + page + ".pdf"), page));
            Assert.Contains("Sonde A1", texte);
            Assert.Contains("Sonde B1", texte);
        }
    }
}
