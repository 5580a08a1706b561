/*
 * Drives the campaign window end to end. Each test writes a two-day CO2 campaign to a fresh .kfk
 * file, opens FRM_campagne on it, triggers a menu item or button, and checks the window's grids,
 * chart, statistics, events and written files. Private controls and fields are reached by
 * reflection through Champ, and menu items through Menu, which relies on the designer's naming.
 * Repondre is the pivot: it hooks Application.Idle so that the modal windows opened by an action
 * are answered from a queue while the action runs. Each test that needs rights calls Licence_
 * before Ouvrir, and Dispose restores the static licence and connected user that all tests share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Campagnes;
using Global;
using Melredor;
using Utilisateurs;
using Xunit;
using static Protocoles.Norneren.Module;

// Fenêtre d'une campagne (FRM_campagne) ouverte sur un fichier enregistré par FichierCampagnes ;
// chaque travail est lancé par son menu ou son bouton, les fenêtres modales répondues sous Xvfb.
public class CampagneFenetreTests : IDisposable
{
    /// <summary>
    /// Private instance members only; Champ and Repondre look fields up on the runtime type, so a
    /// private field declared in a base class is not found.
    /// </summary>
    const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
    static readonly DateTime Depart = new DateTime(2026, 1, 5, 8, 0, 0);
    readonly string _chemin;

    public CampagneFenetreTests()
    {
        Environnement.Preparer();
        // A new file name per test instance, so tests never share or overwrite a campaign file.
        _chemin = Path.Combine(Environnement.Racine, Guid.NewGuid().ToString("N") + ".kfk");
        // Campagne de CO2 (ppm), une mesure toutes les 10 minutes pendant deux jours, seuil haut 600
        Campagne c = new Campagne { Nom = "Salle", IntervalleEnregistrement = 600, DateDepart = Depart, DateFin = Depart.AddDays(2) };
        Voie v = new Voie { Enregistrer = true, Nom = "CO2", NomModifier = "CO2", NumeroVoie = 1 };
        v.Unite.Code = v.UniteModifier.Code = Unites.ppm;
        v.SeuilHaut.Valeur = 600;
        v.SeuilHaut.Activer = true;
        c.Voies.Add(v);
        // 288 points at 10-minute steps fill the two days (144 per day), with values 400 to 687
        // ppm, one more per point; the statistics and alarm checks below are derived from this
        // ramp.
        for (int i = 0; i < 288; i++)
            c.AjouterPoint(v, new Campagnes.Point { DateHeure = Depart.AddMinutes(10 * i), Valeur = 400 + i });
        // Reopening in each test goes through the saved file, so the window always starts from
        // what FichierCampagnes wrote, not from the objects built here.
        Assert.True(new FichierCampagnes(new[] { c }).EnregistrerCampagnes(_chemin));
    }

    public void Dispose()
    {
        // Licence and connected user are static, so they are reset after every test; otherwise a
        // CFR login or Standard licence would leak into the next test.
        Utilisateur.UtilisateurConnecte?.Deconnecter();
        Utilisateur.UtilisateurConnecte = null;
        OptionsGenerales.Licence.Type = Licence.TypesLicence.Lite;
    }

    // Licence du test, avec le dossier de données, les paramètres et la base de son dossier partagé
    internal static void Licence_(Licence.TypesLicence type)
    {
        // Sets the licence first, then makes sure the data folder, settings file and user base
        // exist; files already present are kept, so repeated calls across tests are cheap.
        OptionsGenerales.Licence.Type = type;
        Directory.CreateDirectory(OptionsGenerales.CheminDossierDonnees);
        if (!File.Exists(OptionsGenerales.CheminFichierConfig)) Parametres.Enregistrer();
        // The object returned by Environnement.CreerBase is disposed right away; only the base
        // file it leaves on disk is needed here.
        if (!File.Exists(OptionsGenerales.CheminBaseUtilisateurs)) Environnement.CreerBase(OptionsGenerales.CheminDossierBases).Dispose();
    }

    internal static FRM_campagne Ouvrir(string chemin)
    {
        // Show followed by DoEvents lets the window run its load handlers before the test reads
        // its controls.
        FRM_campagne frm = new FRM_campagne(new FichierCampagnes(chemin));
        frm.Show();
        Application.DoEvents();
        return frm;
    }

    internal static T Champ<T>(object o, string nom)
    {
        // Throws if the field does not exist, since GetField then returns null; a misspelt control
        // name fails the test immediately.
        return (T)o.GetType().GetField(nom, NP).GetValue(o);
    }

    internal static void Menu(FRM_campagne frm, string nom)
    {
        // Relies on designer names: "enregistrerSous" resolves to the field
        // enregistrerSousToolStripMenuItem.
        Champ<ToolStripMenuItem>(frm, nom + "ToolStripMenuItem").PerformClick();
    }

    // Joue corps en répondant aux fenêtres modales : les boîtes de message sont acceptées (Oui) et
    // leurs textes rendus ; les autres prennent, dans l'ordre, la réponse suivante : un chemin pour
    // un dialogue de fichier, null pour fermer (annuler) un dialogue, ou une action sur la fenêtre
    // de ce type. Une fenêtre sans réponse est fermée et rendue ("!" et son type).
    internal static List<string> Repondre(System.Action corps, params object[] reponses)
    {
        List<string> messages = new List<string>();
        Queue<object> file = new Queue<object>(reponses);
        // Runs on every idle pass of the message loop, including the nested loop of a modal
        // window, which is how the test answers windows while corps is blocked in ShowDialog.
        EventHandler repondre = (s, e) =>
        {
            // The last visible modal form is the innermost dialog; nothing modal open means there
            // is nothing to answer on this pass.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
            // A window already given a result is closing; skipping it ensures each window is
            // answered only once.
            if (f == null || f.DialogResult != DialogResult.None) return;
            // Message boxes never consume a queued response: their text is recorded and Yes is
            // given, so a test asserts on the returned list instead.
            if (f.GetType().Name == "MessageBoxForm")
            {
                messages.Add((string)f.GetType().GetField("msgbox_text", NP).GetValue(f));
                f.DialogResult = DialogResult.Yes;
                return;
            }
            // A common dialog shows as a private form whose owner field holds the CommonDialog;
            // for any other form d stays null.
            CommonDialog d = f.GetType().Name == "DialogForm" ? (CommonDialog)f.GetType().GetField("owner", NP).GetValue(f) : null;
            if (file.Count == 0)
            {
                // Fenêtre inattendue : fermée et signalée
                messages.Add("!" + (d ?? (object)f).GetType().Name);
                f.DialogResult = DialogResult.Cancel;
                return;
            }
            // Peek, not Dequeue: a response is consumed only when its kind matches the open
            // window, and a non-matching response is left at the head of the queue.
            object r = file.Peek();
            // Types the path into the dialog's file name box and invokes its private open/save
            // handler, as if the user had typed and confirmed.
            if (r is string && d is FileDialog)
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", NP).GetValue(d)).Text = (string)file.Dequeue();
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", NP).Invoke(d, new object[] { null, EventArgs.Empty });
            }
            else if (r == null && d != null)
            {
                file.Dequeue();
                f.DialogResult = DialogResult.Cancel;
            }
            else if (r is Delegate && ((Delegate)r).Method.GetParameters()[0].ParameterType.IsInstanceOfType(f))
                ((Delegate)file.Dequeue()).DynamicInvoke(f);
        };
        Application.Idle += repondre;
        // The handler is removed in finally, so a failing action never leaves it attached for
        // later tests.
        try { corps(); }
        finally { Application.Idle -= repondre; }
        // Every queued response must have been used; a window that never opened fails here.
        Assert.Empty(file);
        return messages;
    }

    static Action<FRM_identification> Identification(string identifiant, string motDePasse)
    {
        // Fills the login form found by control name, searching nested containers, then clicks
        // validate; the same action serves both the signature and the refused-right tests.
        return f =>
        {
            f.Controls.Find("TXB_identifiant", true)[0].Text = identifiant;
            f.Controls.Find("TXB_motDePasse", true)[0].Text = motDePasse;
            ((Button)f.Controls.Find("BTN_valider", true)[0]).PerformClick();
        };
    }

    static string Cellule(KiTable.KiTableControl t, int ligne, int colonne)
    {
        // Convert.ToString turns a null cell into an empty string, so an empty cell fails the
        // comparisons instead of throwing.
        return Convert.ToString(t.Rows[ligne].Cells[colonne].Value);
    }

    [Fact]
    public void Ouvrir_GraphiqueTableauArbreStatistiquesEtAlarmesRemplis()
    {
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            // One grid row and one chart point per stored point: 288.
            Assert.Equal(288, Champ<DataGridView>(frm, "DGV_valeurs").Rows.Count);
            Assert.Equal(288, Champ<ElvaLia.UserChartControl>(frm, "UCC_graphique").Graphique.ChartSeries.Single().pointsEnregistres.Count);
            TreeNode noeud = Champ<TreeView>(frm, "TV_voies").Nodes.Cast<TreeNode>().Single();
            Assert.Equal(frm.FichierCampagnes.Campagnes[0].Voies[0], noeud.Tag);
            KiTable.KiTableControl stats = Champ<KiTable.KiTableControl>(frm, "KTC_statistiques");
            // Column 2 holds the value; rows 0, 1 and 2 are minimum 400, maximum 687 and mean (400
            // + 687) / 2 = 543.5 of the linear ramp.
            Assert.Equal("400", Cellule(stats, 0, 2));
            Assert.Equal("687", Cellule(stats, 1, 2));
            Assert.Equal("543.5", Cellule(stats, 2, 2));
            KiTable.KiTableControl alarmes = Champ<KiTable.KiTableControl>(frm, "KTC_alarmes");
            // Column 3 of the alarm table: the threshold, then the count above it, then the time
            // above it.
            Assert.Equal("600", Cellule(alarmes, 0, 3));
            // 601 à 687 ppm : 87 points de 10 minutes au-dessus du seuil haut
            Assert.StartsWith("87 ", Cellule(alarmes, 1, 3));
            // 87 points times 10 minutes gives 870 minutes above the threshold.
            Assert.Equal(TimeSpan.FromMinutes(870).ToString(), Cellule(alarmes, 2, 3));
            // Sous licence Lite la fenêtre est en lecture seule
            Assert.False(Champ<ToolStripMenuItem>(frm, "enregistrerSousToolStripMenuItem").Enabled);
            Assert.False(Champ<Control>(frm, "BTN_indiceConfinement").Visible);
        }
    }

    [Fact]
    public void Enregistrer_PeriodeVisibleSousEtReinitialiser_Journalises()
    {
        Licence_(Licence.TypesLicence.Standard);
        string periode = _chemin + "_part.kfk", sous = _chemin + "_sous.kfk";
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            // Narrowing the chart to the first day sets the visible period that "save period"
            // writes.
            Champ<ElvaLia.UserChartControl>(frm, "UCC_graphique").Graphique.RecadrerTemps(Depart, Depart.AddDays(1));
            Repondre(() => Menu(frm, "enregistrerPériode"), periode);
            // About one day of 10-minute points, 144, is expected; the range allows for how the
            // bounds are included.
            Assert.InRange(new FichierCampagnes(periode).Campagnes[0].Voies[0].Valeurs.Length, 140, 150);
            // Saving a period writes a separate file and leaves the window on its own path.
            Assert.Equal(_chemin, frm.FichierCampagnes.CheminFichier);

            // Save as, on the other hand, switches the window to the new file and logs the save
            // event with that path.
            Repondre(() => Menu(frm, "enregistrerSous"), sous);
            Assert.Equal(sous, frm.FichierCampagnes.CheminFichier);
            Assert.Equal(288, new FichierCampagnes(sous).Campagnes[0].Voies[0].Valeurs.Length);
            Assert.Contains(Evenement.RecupListeEvenements(), e => e.Type == Evenement.TypesEvenements.FichierEnregistre && e.Description == sous);

            // An unsaved change in memory, used to show that reset reloads the file from disk.
            frm.FichierCampagnes.CouleurFond1 = Color.Red;
            List<string> messages = Repondre(() => Menu(frm, "réinitialisationDuFichier"));
            Assert.Equal(new[] { OptionsRegionales.RecupTraduction("Trad_CampReinitOK") }, messages);
            Assert.Contains(Evenement.RecupListeEvenements(), e => e.Type == Evenement.TypesEvenements.FichierReinitialise && e.Description == sous);
            // Le fichier est relu : la configuration enregistrée (couleurs) est effacée
            Assert.NotEqual(Color.Red.ToArgb(), frm.FichierCampagnes.CouleurFond1.ToArgb());
            Assert.Equal(288, Champ<DataGridView>(frm, "DGV_valeurs").Rows.Count);
        }
    }

    [Fact]
    public void Exporter_TableauCsvGraphiqueJpegRapportPdf()
    {
        Licence_(Licence.TypesLicence.Standard);
        string csv = _chemin + ".csv", jpeg = _chemin + ".jpeg", pdf = _chemin + ".pdf";
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            // Responses are consumed in the order the three exports open their windows: the CSV
            // path, the JPEG path, the page choice (report preset, graph added), then the PDF
            // path.
            List<string> messages = Repondre(() =>
            {
                Menu(frm, "tableauVersFichierCSV");
                Menu(frm, "graphiqueVersImage");
                Menu(frm, "rapportDeCampagneVersPDF");
            }, csv, jpeg, (Action<FRM_choixPageImpressions>)(c => { Assert.True(c.RapportCampagne); c.Graphique = true; c.DialogResult = DialogResult.OK; }), pdf);
            // Each export ends with one success message box, three in all.
            Assert.Equal(Enumerable.Repeat(OptionsRegionales.RecupTraduction("Trad_exportReussi"), 3), messages);
        }
        string sep = OptionsRegionales.SeparateurListe;
        string[] lignes = File.ReadAllLines(csv, System.Text.Encoding.Default);
        Assert.Equal("sep=" + sep, lignes[0]);
        Assert.Equal(290, lignes.Length);
        Assert.Equal("400", lignes[2].Split(new[] { sep }, StringSplitOptions.None).Last());
        // Loading the file as an image shows a real JPEG was written, not just a file with that
        // name.
        using (Image image = Image.FromFile(jpeg))
            Assert.True(image.Width > 0);
        // A PDF file starts with these four bytes.
        Assert.Equal("%PDF", new string(File.ReadAllBytes(pdf).Take(4).Select(b => (char)b).ToArray()));
    }

    // Aperçu des pages choisies (rapport, tableau), puis impression depuis l'aperçu : le travail reçu par
    // CUPS porte le texte du rapport
    [Fact]
    public void Apercu_PagesChoisiesPuisImpressionDepuisLApercu()
    {
        Licence_(Licence.TypesLicence.Standard);
        // The previous print output is removed so TexteImprime reads only the job sent by this
        // test.
        File.Delete(Environnement.Impression);
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            System.Drawing.Printing.PreviewPageInfo[] pages = null;
            Impressions.Document document = null;
            // Responses: the page choice adds the value table, the preview action captures pages
            // and document and then prints, and the last action accepts the print dialog through
            // its AcceptButton; no message box may appear.
            Assert.Empty(Repondre(() => Menu(frm, "aperçuAvantImpression"),
                (Action<FRM_choixPageImpressions>)(c => { c.TableauValeurs = true; c.DialogResult = DialogResult.OK; }),
                (Action<FRM_apercuImpression>)(a =>
                {
                    // Refresh makes the preview control lay out its pages, so page_infos is filled
                    // before it is read.
                    PrintPreviewControl apercu = Champ<PrintPreviewControl>(a, "PPC_apercu");
                    apercu.Refresh();
                    pages = Champ<System.Drawing.Printing.PreviewPageInfo[]>(apercu, "page_infos");
                    document = Champ<Impressions.Document>(a, "_impression");
                    Champ<Button>(a, "BTN_imprimer").PerformClick();
                    a.Close();
                }),
                (Action<Form>)(f => ((Button)f.AcceptButton).PerformClick())));
            // Report then value table, in that order: the page choice keeps the report preset and
            // appends the table.
            Assert.Equal(new[] { typeof(Impressions.PageRapport), typeof(Impressions.PageTableauValeurs) }, document.PagesModeles.Select(p => p.GetType()));
            Assert.Equal(document.NombrePages, pages.Length);
            // La page est le papier entier, marges comprises
            Assert.Equal(document.DocumentImpression.DefaultPageSettings.PaperSize.Width, document.TaillePage.Width);
        }
        string texte = Environnement.TexteImprime();
        Assert.Contains("Salle", texte);
        Assert.Contains("687", texte);
    }

    [Fact]
    public void VoieCalculee_AjouterModifierSupprimer()
    {
        Licence_(Licence.TypesLicence.Standard);
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            DataGridView valeurs = Champ<DataGridView>(frm, "DGV_valeurs");
            // Returns a fresh action per call, so the same window can get a rejected formula and
            // then an accepted one from two queued responses.
            Action<FRM_fonctionsCalculer> formule(string texte) => f =>
            {
                Champ<TextBox>(f, "TXB_nom").Text = "Double";
                Champ<TextBox>(f, "TXB_formule").Text = texte;
                Champ<Button>(f, "BTN_valider").PerformClick();
            };
            // Une formule sur une voie absente (#009) est refusée et la fenêtre reste ouverte
            List<string> messages = Repondre(() => Menu(frm, "ajouterFonction"), formule("#009*2"), formule("#001*2"));
            Assert.Equal(new[] { OptionsRegionales.RecupTraduction("Trad_ErreurFormule") }, messages);
            // Column 3 is the new calculated channel: first point 400 times 2 gives 800.0.
            Assert.Equal("800.0", valeurs.Rows[0].Cells[3].Value);
            Assert.Contains(frm.FichierCampagnes.Actions, a => a.Type == Campagnes.Action.TypeAction.Fichier_AjouterVoieCalcule);

            ToolStripMenuItem fonctions = Champ<ToolStripMenuItem>(frm, "fonctionsToolStripMenuItem");
            // The dropdown must be open for the submenu items listing the calculated channels to
            // be clicked.
            fonctions.ShowDropDown();
            Repondre(() => Champ<ToolStripMenuItem>(frm, "modifierFonctionToolStripMenuItem").DropDownItems[0].PerformClick(), formule("#001+1"));
            fonctions.HideDropDown(); // ouvert par le test : sinon il reste à l'écran, sans propriétaire
            // With the formula changed to #001+1, the first point gives 400 + 1 = 401.0.
            Assert.Equal("401.0", valeurs.Rows[0].Cells[3].Value);

            fonctions.ShowDropDown();
            Repondre(() => Champ<ToolStripMenuItem>(frm, "supprimerFonctionToolStripMenuItem").DropDownItems[0].PerformClick());
            fonctions.HideDropDown();
            Assert.Empty(frm.FichierCampagnes.Campagnes[0].VoiesCalculer);
            // Removing the channel drops its column, leaving three.
            Assert.Equal(3, valeurs.Columns.Count);
            Assert.Contains(frm.FichierCampagnes.Actions, a => a.Type == Campagnes.Action.TypeAction.Fichier_SupprimerVoieCalcule);
        }
    }

    [Fact]
    public void Note_OutilNotePuisClicSurLeGraphique()
    {
        Licence_(Licence.TypesLicence.Standard);
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            // Selects the note tool; the next mouse-down on the chart places a note instead of
            // panning or zooming.
            Champ<Button>(frm, "BTN_note").PerformClick();
            ElvaLia.Chart g = Champ<ElvaLia.UserChartControl>(frm, "UCC_graphique").Graphique;
            // Clic de l'outil note sur le point de 9 h (406 ppm) de la voie 1, là où le graphique le trace
            RectangleF zone;
            // Region in pixels where the chart draws its curves, used to turn a time and a value
            // into a click position.
            using (Graphics gr = g.pictureBox_Chart.CreateGraphics()) zone = g.GraphRegion.GetBounds(gr);
            ElvaLia.YAxis ech = g.ChartYAxis[g.ChartSeries[0].Ech];
            // x: seconds from the start of the visible period to 9 h, scaled to the region width
            // by the zoom, minus the horizontal scroll.
            int x = (int)Math.Round(zone.Left + Depart.AddHours(1).Subtract(g.DebutDePeriode).TotalSeconds * zone.Width * g.ChartXAxis.zoomX / g.PeriodeEnSecondes - g.ChartXAxis.originX);
            // y: distance of 406 ppm from the axis minimum in pixels, from the region bottom,
            // corrected by the axis offset and scroll.
            int y = (int)Math.Round(zone.Top + zone.Height * ech.zoomY + (ech.Min - 406) * ech.pasH - ech.decalageY - ech.originY);
            Repondre(() => ElvaLiaTests.Souris(g, "OnMouseDown", x, y),
                (Action<Form>)(f => { f.Controls.OfType<TextBox>().Single().Text = "Aération"; f.DialogResult = DialogResult.OK; }));
            Annotation note = frm.FichierCampagnes.Campagnes[0].Voies[0].NotesGraphiques.Single();
            Assert.Equal("Aération", note.Texte);
            // 9 h is one hour after the 8 h start; 60 / 10 minutes gives point index 6, value 406.
            Assert.Equal(6, note.IndexPoint);
            Assert.Contains(frm.FichierCampagnes.Actions, a => a.Type == Campagnes.Action.TypeAction.Fichier_AjouterNote);
            // After placing a note the tool returns to the pointer.
            Assert.True(Champ<SOFT_DESIGNUI.MenuToolbar.HoverGradientButton>(frm, "BTN_pointeur").Selected);
        }
    }

    [Fact]
    public void Signer_LicenceCFR_IdentificationPuisSignature()
    {
        Licence_(Licence.TypesLicence.CFR);
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            // The sign menu is available only under CFR licence.
            Assert.True(Champ<ToolStripMenuItem>(frm, "signerLeFichierToolStripMenuItem").Available);
            // Signing asks for a login first, then shows the signature form, whose default type is
            // checked below.
            Repondre(() => Menu(frm, "signerLeFichier"),
                Identification("admin", "admin"),
                (Action<FRM_ajouterSignature>)(f => Champ<Button>(f, "BTN_valider").PerformClick()));
            Signature signature = frm.FichierCampagnes.Signatures.Single();
            Assert.Equal("admin", signature.Utilisateur.Identifiant);
            Assert.Equal(Signature.TypeSignature.Examen, signature.Type);
            // Signing is logged with the file path.
            Assert.Contains(Evenement.RecupListeEvenements(), e => e.Type == Evenement.TypesEvenements.FichierSigne && e.Description == _chemin);
        }
    }

    [Fact]
    public void IndiceConfinement_PlageDePresenceChoisie_StatistiquesSurLaPlage()
    {
        Licence_(Licence.TypesLicence.Standard);
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            // Under Standard licence with a ppm channel the confinement index is offered.
            Assert.True(Champ<Control>(frm, "BTN_indiceConfinement").Visible);
            KiTable.KiTableControl indice = Champ<KiTable.KiTableControl>(frm, "KTC_indiceConfinement");
            Assert.True(indice.Columns.Count > 2);
            // Présence le premier jour de 8 h à 10 h (cases de 10 minutes ; le point de 10 h compte)
            Repondre(() => Champ<Button>(frm, "BTN_plage").PerformClick(), (Action<FRM_indiceConfinement>)(f =>
            {
                bool[,] cases = Champ<CTRL_planning>(f, "PLN_indice").TabRegionActive;
                // Column 0 is the first day; slot 48 is 8 h (48 × 10 min), and slots 48 to 59
                // cover 8 h to 10 h.
                for (int i = 48; i < 60; i++) cases[0, i] = true;
                Champ<Button>(f, "BTN_valider").PerformClick();
            }));
            // The range ends at 10 h, two hours after the start.
            Assert.Equal(Depart.AddHours(2), frm.FichierCampagnes.PlagesPresences.Single().DateFin);
            KiTable.KiTableControl stats = Champ<KiTable.KiTableControl>(frm, "KTC_statistiques");
            // Rows 10 and 11 are the statistics on the presence range: points from 8 h to 10 h,
            // the 10 h point included, are 400 to 412.
            Assert.Equal("400", Cellule(stats, 10, 2));
            Assert.Equal("412", Cellule(stats, 11, 2));
        }
    }

    [Fact]
    public void EnregistrerSous_LicenceCFR_DroitRefuse_RienNEstEnregistre()
    {
        Licence_(Licence.TypesLicence.CFR);
        // Random suffix so the user and group names stay unique in a user base kept across runs.
        string nom = "lecteur" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // The group has only the open-file right, not the right to save.
        Utilisateur.CreerUtilisateur(nom, "L", "Lecteur", "mdp", Groupe.CreerGroupe(nom, "", new List<Droit> { Droit.OuvrirFichier }));
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            // Save as asks for a login; the refused right shows one message and no save dialog
            // opens.
            List<string> messages = Repondre(() => Menu(frm, "enregistrerSous"), Identification(nom, "mdp"));
            Assert.StartsWith(OptionsRegionales.RecupTraduction("Trad_pasAutorise"), Assert.Single(messages));
            Assert.Equal(_chemin, frm.FichierCampagnes.CheminFichier);
        }
    }

    [Fact]
    public void Ouvrir_SansLicence_GraphiqueAllegeEtMenusDeFichierMasques()
    {
        Licence_(Licence.TypesLicence.Aucune);
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            // Without a licence the chart runs in its light mode and file menus and the tools
            // panel are hidden.
            Assert.True(Champ<ElvaLia.UserChartControl>(frm, "UCC_graphique").LightVersion);
            Assert.False(Champ<ToolStripMenuItem>(frm, "enregistrerToolStripMenuItem").Available);
            Assert.False(Champ<ToolStripMenuItem>(frm, "tableauVersFichierCSVToolStripMenuItem").Available);
            Assert.False(Champ<Control>(frm, "PNL_outils").Visible);
        }
    }

    // Fermer avec des modifications un fichier jamais enregistré : il l'est sous le nom choisi, sans redemander
    [Fact]
    public void Fermer_FichierJamaisEnregistre_EnregistreSousLeNomChoisi()
    {
        Licence_(Licence.TypesLicence.Standard);
        string neuf = _chemin + "_neuf.kfk";
        using (FRM_campagne frm = Ouvrir(_chemin))
        {
            // A path with no file behind it makes closing treat the file as never saved.
            frm.FichierCampagnes.CheminFichier = _chemin + "_absent.kfk";
            // The private flag marks unsaved changes so closing offers to save.
            typeof(FRM_campagne).GetField("_demandeEnregistrement", NP).SetValue(frm, true);
            // If a second save dialog opened after the queued path was used, Repondre would record
            // "!SaveFileDialog".
            Assert.DoesNotContain("!SaveFileDialog", Repondre(() => frm.Close(), neuf));
            Assert.True(File.Exists(neuf));
        }
    }
}
