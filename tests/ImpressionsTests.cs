using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Campagnes;
using ElvaLia;
using Global;
using Impressions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Utilisateurs;
using Xunit;
using static Protocoles.Norneren.Module;

// Rapport de campagne en PDF et à l'impression, journal des événements (004_Impressions).
public class ImpressionsTests : IDisposable
{
    static readonly DateTime Depart = new DateTime(2026, 1, 5, 8, 0, 0);
    readonly string _dossier = Path.Combine(Environnement.Racine, "impressions");
    readonly Form _fenetre = new Form { ClientSize = new Size(800, 500) };
    readonly UserChartControl _ucc = new UserChartControl { Dock = DockStyle.Fill };
    DataGridView _valeurs;

    public ImpressionsTests()
    {
        Environnement.Preparer();
        Directory.CreateDirectory(_dossier);
        _fenetre.Controls.Add(_ucc);
        _fenetre.Show();
    }

    public void Dispose()
    {
        _fenetre.Dispose();
        OptionsGenerales.Licence.Type = Licence.TypesLicence.Lite;
    }

    // Une campagne de nbVoies voies enregistrée puis relue du disque, reliée au graphique et au
    // tableau de valeurs comme le fait FRM_campagne (série dans Voie.Tag).
    FichierCampagnes Charger(string nom, Unites unite, Func<int, float> valeur, int nbVoies = 1)
    {
        Campagne c = new Campagne { Nom = nom, CodeAppareil = 12345, IntervalleEnregistrement = 60, DateDepart = Depart };
        for (int n = 1; n <= nbVoies; n++)
        {
            Voie v = new Voie { Enregistrer = true, Nom = "V" + n, NomModifier = "Sonde " + n, NumeroVoie = n, IndexVoie = n - 1 };
            v.Unite.Code = v.UniteModifier.Code = unite;
            v.SeuilHaut.Activer = true;
            v.SeuilHaut.Valeur = 24;
            c.Voies.Add(v);
            for (int i = 0; i < 40; i++)
                c.AjouterPoint(v, new Campagnes.Point { DateHeure = Depart.AddMinutes(i), Valeur = valeur(i) });
        }
        string chemin = Path.Combine(_dossier, nom + ".kfk");
        Assert.True(new FichierCampagnes(c).EnregistrerCampagnes(chemin));

        FichierCampagnes f = new FichierCampagnes(chemin);
        _valeurs = new DataGridView { AllowUserToAddRows = false };
        _valeurs.Columns.Add("Index", "Index");
        _valeurs.Columns.Add("Date", "Date");
        foreach (Voie voie in f.Campagnes[0].Voies)
        {
            Serie s = new Serie(voie.IndexVoie) { NomVoie = voie.NomModifier, CouleurVoie = Color.Blue, IsVisible = true, LineWidth = 1,
                IsCO2 = voie.Unite.TypeMesure == TypeMesure.CO2, LimitH = voie.SeuilHaut.Valeur, ShowLimitH = true,
                Unite = (int)voie.UniteModifier.Code, TexteUnite = voie.UniteModifier.Designation, Datasource = voie };
            voie.Couleur = Color.Blue;
            voie.Tag = s;
            _valeurs.Columns.Add(voie.NomCompletSansNumCampagne, voie.NomCompletSansNumCampagne);
            foreach (Campagnes.Point p in voie.Valeurs)
                s.pointsEnregistres.Add(new GraphicModule.PointMesure { d = p.DateHeure, p = p.Valeur });
            _ucc.Graphique.ChartSeries.Add(s);
        }
        for (int i = 0; i < f.Campagnes[0].NbPoints; i++)
            _valeurs.Rows.Add(new object[] { i, Depart.AddMinutes(i) }.Concat(f.Campagnes[0].Voies.Select(v => v.FormateValeur(v.Valeurs[i].Valeur))).ToArray());
        _ucc.InitialisationGraphique();
        return f;
    }

    Document Rapport(FichierCampagnes f)
    {
        Document d = new Document(f);
        d.PagesModeles.Add(new PageRapport(d, f));
        d.PagesModeles.Add(new PageAlarmes(d, f));
        d.PagesModeles.Add(new PageGraphique(d, f, _ucc.Graphique));
        d.PagesModeles.Add(new PageTableauValeurs(d, f, _valeurs));
        d.PagesModeles.Add(new PageActionsSignatures(d, f) { ImprimerSignature = false, ImprimerActions = true });
        return d;
    }

    // Texte des pages (chaînes des flux de contenu) et format de chaque page.
    static string[] LirePdf(string chemin, out PdfDocument pdf)
    {
        pdf = PdfReader.Open(chemin, PdfDocumentOpenMode.Import);
        return pdf.Pages.Cast<PdfPage>().Select(p => { StringBuilder sb = new StringBuilder(); Texte(ContentReader.ReadContent(p), sb); return sb.ToString(); }).ToArray();
    }

    static void Texte(CObject o, StringBuilder sb)
    {
        if (o is CString s) sb.Append(s.Value).Append('|');
        else if (o is COperator op) Texte(op.Operands, sb);
        else if (o is CSequence q) foreach (CObject e in q) Texte(e, sb);
    }

    [Fact]
    public void ExportPDF_RapportGraphiqueTableauAlarmesActions()
    {
        FichierCampagnes f = Charger("Chambre froide", Unites.C, i => 20 + i % 7);
        Document d = Rapport(f);
        string chemin = Path.Combine(_dossier, "rapport.pdf");

        Assert.True(d.ExportPDF(chemin));

        string[] pages = LirePdf(chemin, out _);
        Assert.Equal(7, pages.Length);
        Assert.Equal(d.NombrePages, pages.Length);
        Assert.Contains("Chambre froide", pages[0]);
        Assert.Contains(((Serie)f.Campagnes[0].Voies[0].Tag).ValMoy.ToString("0.0"), pages[0]);
        Assert.Contains("1/" + pages.Length, pages[0]);
        Assert.Contains(f.Actions[0].recupTypeActionTraduction(), pages.Last());
        Assert.Contains(Evenement.RecupListeEvenements(), e => e.Type == Evenement.TypesEvenements.FichierExporte && e.Description == f.CheminFichier);
    }

    // Six voies ne tiennent pas en largeur : le tableau passe sur deux bandes de colonnes, les
    // colonnes Index et Date répétées, et le total de pages l'anticipe.
    [Fact]
    public void ExportPDF_TableauTropLargeSurDeuxBandesDeColonnes()
    {
        FichierCampagnes f = Charger("Large", Unites.C, i => i, 6);
        Document d = new Document(f);
        d.PagesModeles.Add(new PageTableauValeurs(d, f, _valeurs));
        string chemin = Path.Combine(_dossier, "large.pdf");

        Assert.True(d.ExportPDF(chemin));

        string[] pages = LirePdf(chemin, out _);
        Assert.Equal(4, pages.Length);
        Assert.Equal(d.NombrePages, pages.Length);
        Assert.DoesNotContain("Sonde 6", pages[0]);
        Assert.Contains("Sonde 6", pages[1]);
        Assert.Contains("|Date|", pages[1]);
    }

    [Fact]
    public void Imprimer_ApercuMemeNombreDePagesQueLePdf()
    {
        FichierCampagnes f = Charger("Apercu", Unites.C, i => 20 + i % 7);
        Document pdf = Rapport(f);
        Assert.True(pdf.ExportPDF(Path.Combine(_dossier, "apercu.pdf")));

        Document d = Rapport(f);
        d.ApercuComplet = true;
        PreviewPrintController apercu = new PreviewPrintController();
        d.DocumentImpression.PrintController = apercu;
        Assert.True(d.Imprimer());
        Assert.Equal(pdf.NombrePages, apercu.GetPreviewPageInfo().Length);
    }

    [Fact]
    public void ExportPDF_JournalDesEvenementsEnPaysageSurPlusieursPages()
    {
        for (int i = 0; i < 60; i++)
            Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.FichierImprime, "impression " + i);
        Document d = new Document(new FichierCampagnes());
        d.PagesModeles.Add(new PageEvenements(d, Evenement.RecupListeEvenements().ToList()));
        string chemin = Path.Combine(_dossier, "evenements.pdf");

        Assert.True(d.ExportPDF(chemin));

        string[] pages = LirePdf(chemin, out PdfDocument pdf);
        Assert.True(pages.Length > 1);
        Assert.Equal(d.NombrePages, pages.Length);
        Assert.All(pdf.Pages.Cast<PdfPage>(), p => Assert.True(p.MediaBox.Width > p.MediaBox.Height));
        Assert.Contains("impression 59", string.Concat(pages));
    }

    [Fact]
    public void IndiceConfinement_PageSelonLaLicence()
    {
        FichierCampagnes f = Charger("Bureau", Unites.ppm, i => 600 + 50 * i);
        Document d = new Document(f);
        PageIndiceConfinement page = new PageIndiceConfinement(d, f);

        Assert.False(f.IndiceConfinementPossible);
        Assert.Equal(0, page.CalculerNombrePagesReels());

        OptionsGenerales.Licence.Type = Licence.TypesLicence.CFR;
        Assert.True(f.IndiceConfinementPossible);
        d.PagesModeles.Add(page);
        string chemin = Path.Combine(_dossier, "confinement.pdf");
        Assert.True(d.ExportPDF(chemin));

        string[] pages = LirePdf(chemin, out PdfDocument pdf);
        Assert.Single(pages);
        Assert.Contains("Bureau", pages[0]);
        Assert.Contains(((Serie)f.Campagnes[0].Voies[0].Tag).ICONE.ToString("0.00"), pages[0]);
    }
}
