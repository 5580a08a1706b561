/*
 * Menu and toolbar handlers for the campaign analysis form. Each file action first checks a user
 * right through Utilisateur.ActionAutorisee, then usually opens a standard dialog, hands the work
 * to the campaign file objects _fichierCampagnes and FichierCampagnes, and reports the outcome
 * through OptionsGraphiques messages. The JPEG, CSV and PDF exports and printing read from the
 * chart in UCC_graphique and the DGV_valeurs grid; PDF export and printing build an
 * Impressions.Document from the pages ticked in FRM_choixPageImpressions. Edits to computed
 * channels, signatures, campaign info and display options set _demandeEnregistrement, and only the
 * two save handlers clear it after a successful save. The toolbar handlers keep the chart tool,
 * the split panels and the buttons' Selected states in step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Point = System.Drawing.Point;
using SOFT_DESIGNUI;
using ElvaLia;
using KiTable;
using Global;
using System.IO;
using System.Timers;
using System.Text;
using System.Collections.Generic;
using Campagnes;
using Utilisateurs;
using Protocoles;

namespace Melredor
{
    /// <summary>
    /// Formulaire d'analyse d'une campagne d'essai.
    /// </summary>
    public partial class FRM_campagne : Form, FenetreMelredor
    {
        #region Méthodes (privées) Evènements, Click sur Boutons,.
        /// <summary>
        /// Enregistrement du graphique en JPEG
        /// </summary>
        private void GraphiqueVersImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user holds the export right; the same check guards the
            // CSV and PDF exports.
            if (Utilisateur.ActionAutorisee(Droit.Exporter, true, true))
            {
                try
                {
                    using (SaveFileDialog sfdVersJPEG = new SaveFileDialog())
                    {
                        // The dialog opens in the configured data folder and suggests the
                        // campaign's default file name, as every save dialog in this file does.
                        sfdVersJPEG.InitialDirectory = Global.OptionsGenerales.CheminDossierDonnees;
                        sfdVersJPEG.Filter = OptionsRegionales.RecupTraduction("Trad_FichiersImage").ToString() + "|*.jpeg";
                        sfdVersJPEG.FileName = _fichierCampagnes.NomFichierParDefaut;
                        if (sfdVersJPEG.ShowDialog() == DialogResult.OK)
                        {
                            // The bitmap is always written in JPEG format, whatever extension the
                            // user types, because the format is passed explicitly instead of being
                            // inferred from the file name.
                            UCC_graphique.Graphique.CreateChartBitmap(true).Save(sfdVersJPEG.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            // The logged event carries the campaign file path, not the path of the
                            // exported image.
                            Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.FichierExporte, _fichierCampagnes.CheminFichier);
                            Global.OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_exportReussi").ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, from bitmap creation or from writing the file, ends here and is
                    // shown with the generic export error text.
                    Global.OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_MsgErreurExport").ToString(), ex);
                }
            }
        }
        /// <summary>
        /// Enregistrement du rapport de campagne en PDF
        /// </summary>
        private void RapportDeCampagneVersPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports the pages the user ticks to a PDF, assembling them in the same order
            // CreerImpression uses, but with the header image chosen before the pages are added.
            if (Utilisateur.ActionAutorisee(Droit.Exporter, true, true))
            {
                try
                {
                    // The page-choice dialog receives IndiceConfinementPossible, which it uses
                    // when offering the containment-index page.
                    using (FRM_choixPageImpressions choix = new FRM_choixPageImpressions(_fichierCampagnes.IndiceConfinementPossible))
                    {
                        using (SaveFileDialog sfdVersPDF = new SaveFileDialog())
                        {
                            // The campaign report page is ticked in advance, so the dialog opens
                            // with at least that page selected.
                            choix.RapportCampagne = true;
                            sfdVersPDF.Filter = OptionsRegionales.RecupTraduction("Trad_FichiersPDF").ToString() + "|*.pdf";
                            sfdVersPDF.InitialDirectory = Global.OptionsGenerales.CheminDossierDonnees;
                            sfdVersPDF.FileName = _fichierCampagnes.NomFichierParDefaut;

                            // The && short-circuits, so the save dialog only opens after the page
                            // choice is confirmed; cancelling either dialog ends the handler
                            // without exporting anything.
                            if (choix.ShowDialog() == DialogResult.OK && sfdVersPDF.ShowDialog() == DialogResult.OK)
                            {
                                Impressions.Document Impression = new Impressions.Document(_fichierCampagnes);
                                // The header image is the file named by the ImageImpression
                                // setting when it exists on disk, otherwise the built-in print
                                // logo.
                                string cheminImage = Parametres.LireParametre<string>("ImageImpression");

                                Impressions.PageActionsSignatures pageGestion = null;

                                if (File.Exists(cheminImage))
                                {
                                    // On récupère l'image dans le fichier voulu.
                                    Impression.ImageEntete = Image.FromFile(cheminImage);
                                }
                                else
                                {
                                    Impression.ImageEntete = Global.OptionsGraphiques.RecupImage("autres", "logo_impression");
                                }

                                // Each ticked option appends one page template, so the PDF order
                                // is fixed: report, alarms, chart, value table, containment index,
                                // then the actions and signatures page.
                                if (choix.RapportCampagne)
                                {
                                    Impressions.Page pageRapport = new Impressions.PageRapport(Impression, FichierCampagnes);
                                    Impression.PagesModeles.Add(pageRapport);
                                }
                                if (choix.Alarmes)
                                {
                                    Impressions.Page pageAlarmes = new Impressions.PageAlarmes(Impression, FichierCampagnes);
                                    Impression.PagesModeles.Add(pageAlarmes);
                                }
                                if (choix.Graphique)
                                {
                                    Impressions.Page pageGraph = new Impressions.PageGraphique(Impression, FichierCampagnes, UCC_graphique.Graphique);
                                    Impression.PagesModeles.Add(pageGraph);
                                }
                                if (choix.TableauValeurs)
                                {
                                    Impressions.Page pageTab = new Impressions.PageTableauValeurs(Impression, FichierCampagnes, DGV_valeurs);
                                    Impression.PagesModeles.Add(pageTab);
                                }
                                if (choix.IndiceConfinement)
                                {
                                    Impressions.PageIndiceConfinement pageTab = new Impressions.PageIndiceConfinement(Impression, FichierCampagnes);
                                    Impression.PagesModeles.Add(pageTab);
                                }
                                // Signatures and actions share one PageActionsSignatures page:
                                // signatures alone prints signatures only, actions alone prints
                                // actions only, and both together set both flags on the same page.
                                if (choix.Signatures)
                                {
                                    pageGestion = new Impressions.PageActionsSignatures(Impression, FichierCampagnes);
                                    pageGestion.ImprimerSignature = true;
                                    pageGestion.ImprimerActions = false;
                                }
                                if (choix.Actions)
                                {
                                    if (pageGestion == null)
                                    {
                                        pageGestion = new Impressions.PageActionsSignatures(Impression, FichierCampagnes);
                                        pageGestion.ImprimerSignature = false;
                                        pageGestion.ImprimerActions = true;
                                    }
                                    else
                                    {
                                        pageGestion.ImprimerActions = true;
                                    }
                                }
                                // The shared page is added last, and only when at least one of the
                                // two options was ticked.
                                if (pageGestion != null)
                                {
                                    Impression.PagesModeles.Add(pageGestion);
                                }
                                if (Impression.ExportPDF(sfdVersPDF.FileName))
                                {
                                    Global.OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_exportReussi").ToString());
                                }
                                else
                                {
                                    // A false return from ExportPDF is turned into an exception so
                                    // the catch below shows the same export error as a thrown
                                    // failure.
                                    throw new ApplicationException(OptionsRegionales.RecupTraduction("Trad_MsgErreurExport").ToString());
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Global.OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_MsgErreurExport").ToString(), ex);
                }
            }
        }
        /// <summary>
        /// Enregistrement de la période de campagne
        /// </summary>
        private void EnregistrerPériodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves only the part of the campaign currently visible on the chart, under a separate
            // right from a full save.
            if (Utilisateur.ActionAutorisee(Droit.SauvegarderPeriode, true, true))
            {
                using (SaveFileDialog sfdVersKFK = new SaveFileDialog())
                {
                    sfdVersKFK.InitialDirectory = Global.OptionsGenerales.CheminDossierDonnees;
                    sfdVersKFK.Filter = OptionsRegionales.RecupTraduction("Trad_FichierCampagne").ToString() + "|*.kfk";
                    sfdVersKFK.FilterIndex = 0;
                    // The suggested name gets the "_part" suffix so the full campaign file is not
                    // proposed as the target.
                    sfdVersKFK.FileName = _fichierCampagnes.NomFichierParDefaut + "_part";
                    if (sfdVersKFK.ShowDialog() == DialogResult.OK)
                    {
                        // The visible window comes from the chart's first and last visible dates,
                        // so zooming or panning before saving changes what is written. A period
                        // save leaves _demandeEnregistrement unchanged.
                        if (FichierCampagnes.EnregistrerPeriodeCampagnes(sfdVersKFK.FileName, UCC_graphique.Graphique.PremiereDateVisible, UCC_graphique.Graphique.DerniereDateVisible))
                        {
                            Global.OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_enregReussi").ToString());
                        }
                        else
                        {
                            Global.OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurEnrPeriode").ToString());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Enregistrement de la campagne en ouvrant une fenêtre de dialogue
        /// </summary>
        private void EnregistrerSousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save As writes the whole campaign to a path the user picks.
            if (Utilisateur.ActionAutorisee(Droit.SauvegarderFichier, true, true))
            {
                using (SaveFileDialog sfdVersKFK = new SaveFileDialog())
                {
                    sfdVersKFK.InitialDirectory = Global.OptionsGenerales.CheminDossierDonnees;
                    sfdVersKFK.Filter = OptionsRegionales.RecupTraduction("Trad_FichierCampagne").ToString() + "|*.kfk";
                    sfdVersKFK.FilterIndex = 0;
                    sfdVersKFK.FileName = _fichierCampagnes.NomFichierParDefaut;
                    // CheckFileExists is false so a new file name can be entered.
                    sfdVersKFK.CheckFileExists = false;
                    if (sfdVersKFK.ShowDialog() == DialogResult.OK)
                    {
                        bool enregistrer = true;
                        // Writing over an existing file needs the extra overwrite right; when it
                        // is refused, enregistrer becomes false and nothing is written.
                        if (File.Exists(sfdVersKFK.FileName))
                        {
                            enregistrer = Utilisateur.ActionAutorisee(Droit.EcraserFichier, false, true);
                        }
                        if (enregistrer)
                        {
                            // Only a successful save clears the pending-save flag; on failure it
                            // keeps its previous value and an error is shown.
                            if (FichierCampagnes.EnregistrerCampagnes(sfdVersKFK.FileName))
                            {
                                _demandeEnregistrement = false;
                                Global.OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_enregReussi").ToString());
                            }
                            else
                            {
                                Global.OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_MsgErreurEnrCamp").ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Enregistrement de la campagne
        /// </summary>
        private void EnregistrerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves to the file's current path, falling back to Save As when that path does not
            // exist on disk.
            if (Utilisateur.ActionAutorisee(Droit.SauvegarderFichier, true, true))
            {
                // EnregistrerEchelles runs before any file check, so scales are stored even when
                // the save is later refused or cancelled.
                EnregistrerEchelles();
                // An existing file is overwritten in place and so requires the overwrite right.
                if (File.Exists(FichierCampagnes.CheminFichier))
                {
                    if (Utilisateur.ActionAutorisee(Droit.EcraserFichier, false, true))
                    {
                        if (FichierCampagnes.EnregistrerCampagnes())
                        {
                            _demandeEnregistrement = false;
                            Global.OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_enregReussi").ToString());
                        }
                        else
                        {
                            Global.OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_MsgErreurEnrCamp").ToString());
                        }
                    }
                }
                else
                {
                    // PerformClick runs the Save As handler, which repeats the save-right check,
                    // prompts for a path and applies its own overwrite check.
                    enregistrerSousToolStripMenuItem.PerformClick();
                }
            }
        }
        /// <summary>
        /// Fermeture de la fenêtre
        /// </summary>
        private void FermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing goes through the normal form-closing path, so any closing handler of the
            // form still runs.
            this.Close();
        }
        /// <summary>
        /// Réinitialisation du fichier actif en ouvrant une fenêtre de dialogue
        /// </summary>
        private void RéinitialisationDuFichierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resets the active campaign file and reloads it, asking for a path first if the file
            // is not yet on disk.
            if (Utilisateur.ActionAutorisee(Droit.ReinitialiserFichier, true, true))
            {
                // demanderModifier starts true so a file that still does not exist after the
                // dialog skips the overwrite check.
                bool demanderModifier = true;
                // retoure starts as OK so a file that already exists goes straight to the
                // overwrite check without a dialog.
                DialogResult retoure = DialogResult.OK;
                // When the file is missing, the chosen path becomes the file's new path;
                // cancelling leaves retoure at Cancel and nothing below runs.
                if (!File.Exists(FichierCampagnes.CheminFichier))
                {
                    using (SaveFileDialog sfdVersKFK = new SaveFileDialog())
                    {
                        sfdVersKFK.InitialDirectory = Global.OptionsGenerales.CheminDossierDonnees;
                        sfdVersKFK.Filter = OptionsRegionales.RecupTraduction("Trad_FichierCampagne").ToString() + "|*.kfk";
                        sfdVersKFK.FilterIndex = 0;
                        sfdVersKFK.FileName = _fichierCampagnes.NomFichierParDefaut;
                        retoure = sfdVersKFK.ShowDialog();
                        if (retoure == DialogResult.OK)
                        {
                            FichierCampagnes.CheminFichier = sfdVersKFK.FileName;
                        }
                    }
                }
                // The path can now exist either because it did before or because the user picked
                // an existing file; both cases need the overwrite right.
                if (File.Exists(FichierCampagnes.CheminFichier))
                {
                    demanderModifier = Utilisateur.ActionAutorisee(Droit.EcraserFichier, false, true);
                }
                // Both conditions must hold: the overwrite right (or no existing file) and a
                // confirmed dialog, if one was shown.
                if (demanderModifier && retoure == DialogResult.OK)
                {
                    // Réinitialisation.
                    if (FichierCampagnes.ReinitialiserCampagnes())
                    {
                        // The reset is recorded as a file action with empty details before the
                        // file is reloaded.
                        FichierCampagnes.Actions.Add(new Campagnes.Action(Campagnes.Action.TypeAction.Fichier_Reinitialiser, ""));
                        Global.OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_CampReinitOK").ToString());
                        // Chart notes are cleared and the file is read again from disk, then the
                        // form rebuilds its views from the reloaded data.
                        FichierCampagnes.NotesGraphiques.Clear();
                        FichierCampagnes.ChargerCampagnes(FichierCampagnes.CheminFichier);
                        ChargerCampagnes();
                    }
                    else
                    {
                        Global.OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurReinit").ToString());
                    }
                }
            }
            // The loading window is hidden on every exit path, including when the right or the
            // overwrite is refused.
            Global.OptionsGraphiques.MasquerFenetreChargement();
        }
        /// <summary>
        /// Enregistrement du tableau de valeurs en CSV
        /// </summary>
        private void TableauVersFichierCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes the values grid to CSV using the regional list separator.
            if (Utilisateur.ActionAutorisee(Droit.Exporter, true, true))
            {
                try
                {
                    using (SaveFileDialog sfdVersCSV = new SaveFileDialog())
                    {
                        sfdVersCSV.InitialDirectory = Global.OptionsGenerales.CheminDossierDonnees;
                        sfdVersCSV.Filter = OptionsRegionales.RecupTraduction("Trad_FichiersCsv").ToString() + "|*.csv";
                        sfdVersCSV.FileName = _fichierCampagnes.NomFichierParDefaut;
                        if (sfdVersCSV.ShowDialog() == DialogResult.OK)
                        {
                            // FileMode.Create truncates an existing file, so an error raised later
                            // leaves the file partly written while the catch reports the export
                            // failure.
                            using (FileStream fileStream = new FileStream(sfdVersCSV.FileName, System.IO.FileMode.Create))
                            {
                                // The system default encoding is used for the text.
                                using (StreamWriter writer = new System.IO.StreamWriter(fileStream, System.Text.Encoding.Default))
                                {
                                    string entete = "";
                                    // The leading "sep=" line tells spreadsheet software such as
                                    // Excel which separator the file uses, since regional settings
                                    // may make it something other than a comma.
                                    writer.WriteLine("sep=" + OptionsRegionales.SeparateurListe);
                                    // The header is built with a separator after every column
                                    // title and the trailing one is then cut off; with columns A,
                                    // B, C and ";" it goes from "A;B;C;" to "A;B;C".
                                    foreach (DataGridViewColumn col in DGV_valeurs.Columns)
                                    {
                                        entete = entete + col.HeaderText + OptionsRegionales.SeparateurListe;
                                    }
                                    // On retire le dernier séparateur de liste.
                                    entete = entete.Substring(0, entete.Length - OptionsRegionales.SeparateurListe.Length);
                                    // With no grid columns the header is empty and the Substring
                                    // call gets a negative length, which throws and is reported as
                                    // an export error.
                                    writer.WriteLine(entete);

                                    foreach (DataGridViewRow row in DGV_valeurs.Rows)
                                    {
                                        // The first field is the 1-based row number (row index 0
                                        // gives "1") instead of the first cell's value, and the
                                        // column loop then starts at index 1.
                                        string structureLigne = (row.Index + 1).ToString() + OptionsRegionales.SeparateurListe;
                                        for (int indexCol = 1; indexCol < DGV_valeurs.Columns.Count; indexCol++)
                                        {
                                            // Empty cells are written as "---" so every row keeps
                                            // the same number of fields; for example, a row at
                                            // index 4 with values 12 and null gives "5;12;---".
                                            if (row.Cells[indexCol].Value != null)
                                            {
                                                structureLigne = structureLigne + row.Cells[indexCol].Value.ToString() + OptionsRegionales.SeparateurListe;
                                            }
                                            else
                                            {
                                                structureLigne = structureLigne + "---" + OptionsRegionales.SeparateurListe;
                                            }
                                        }
                                        // On retire le dernier séparateur de liste.
                                        structureLigne = structureLigne.Substring(0, structureLigne.Length - OptionsRegionales.SeparateurListe.Length);
                                        // The trailing separator is removed from each row in the
                                        // same way as from the header.
                                        writer.WriteLine(structureLigne);
                                    }
                                }
                            }
                            // The event and success message follow only after both writers have
                            // been disposed, so the file is flushed and closed before success is
                            // announced.
                            Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.FichierExporte, _fichierCampagnes.CheminFichier);
                            Global.OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_exportReussi").ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    Global.OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_MsgErreurExport").ToString(), ex);
                }
            }
        }
        /// <summary>
        /// Ouverture des menus pour remplir les listes de fonctions à modifier ou supprimer.
        /// </summary>
        private void FonctionsToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // Rebuilds both submenus each time the Functions menu opens, so they match the current
            // computed channels with no bookkeeping when channels change.
            modifierFonctionToolStripMenuItem.DropDownItems.Clear();
            supprimerFonctionToolStripMenuItem.DropDownItems.Clear();
            // Both submenus stay disabled unless at least one computed channel exists in some
            // campaign.
            modifierFonctionToolStripMenuItem.Enabled = false;
            supprimerFonctionToolStripMenuItem.Enabled = false;
            // Campaigns are walked in order, and each computed channel gets one entry in the
            // modify submenu and one in the delete submenu.
            foreach (Campagnes.Campagne camp in _fichierCampagnes.Campagnes)
            {
                foreach (Voie voieCalc in camp.VoiesCalculer)
                {
                    ToolStripMenuItem itemSuppr = new ToolStripMenuItem(voieCalc.NomCompletSansNumCampagne);
                    ToolStripMenuItem itemModif = new ToolStripMenuItem(voieCalc.NomCompletSansNumCampagne);
                    // The channel is kept in Tag; the click handlers read it back from the sender
                    // instead of looking it up by name.
                    itemSuppr.Tag = voieCalc;
                    itemModif.Tag = voieCalc;
                    itemSuppr.Click += new EventHandler(SuppressionVoieCalc_Click);
                    itemModif.Click += new EventHandler(MofificationVoieCalc_Click);
                    supprimerFonctionToolStripMenuItem.DropDownItems.Add(itemSuppr);
                    modifierFonctionToolStripMenuItem.DropDownItems.Add(itemModif);
                    modifierFonctionToolStripMenuItem.Enabled = true;
                    supprimerFonctionToolStripMenuItem.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Evènement appelé lors du clic sur le calcul d'indice de confinement.
        /// </summary>
        private void SelectionnerPlagesDePresenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the presence-range dialog; the ranges it sets on _fichierCampagnes are copied
            // to the chart only on OK.
            using (FRM_indiceConfinement indiceConfinement = new FRM_indiceConfinement(_fichierCampagnes))
            {
                if (indiceConfinement.ShowDialog() == DialogResult.OK)
                {
                    // Chart ranges are replaced, not merged, by one PlageTemps per presence range
                    // with the same start and end dates.
                    UCC_graphique.Graphique.ChartPlages.Clear();
                    foreach (PlagePresence plage in _fichierCampagnes.PlagesPresences)
                    {
                        PlageTemps plageTps = new PlageTemps();
                        plageTps.StartDate = plage.DateDebut;
                        plageTps.EndDate = plage.DateFin;
                        UCC_graphique.Graphique.ChartPlages.Add(plageTps);
                    }
                    // Statistics are recomputed with the new ranges before the chart and grid are
                    // repainted.
                    UCC_graphique.Graphique.CalculStats(false, false, true, true, false, true);
                    UCC_graphique.Refresh();
                    DGV_valeurs.Refresh();
                    // The statistics and containment-index displays are refreshed last so they
                    // read the values just computed.
                    ActualiserStatistiques(false);
                    ActualiserIndiceConfinement(false);
                }
            }
        }
        /// <summary>
        /// Evènement appelé lors du clic sur le menu de modification de fonction.
        /// </summary>
        private void MofificationVoieCalc_Click(object sender, EventArgs e)
        {
            // Opens the edit dialog for the computed channel carried by the clicked menu item.
            if (Utilisateur.ActionAutorisee(Droit.GestionVoiesCalculees, true, true))
            {
                Voie voieAcFaire = (sender as ToolStripMenuItem).Tag as Voie;
                // Campaign numbers are 1-based while the list is 0-based, so a channel with
                // NumeroCampagne 2 is looked up at index 1.
                using (FRM_fonctionsCalculer calcul = new FRM_fonctionsCalculer(FichierCampagnes.Campagnes[voieAcFaire.NumeroCampagne - 1], voieAcFaire))
                {
                    if (calcul.ShowDialog() == DialogResult.OK)
                    {
                        // After a confirmed edit the campaigns are reloaded, the chart rebuilt,
                        // and a period change is raised by hand so every view that follows the
                        // displayed period updates.
                        ChargerCampagnes();
                        UCC_graphique.InitialisationGraphique();
                        UCC_graphique.Refresh();
                        Graphique_DisplayedPeriodChanged(UCC_graphique.Graphique, new System.EventArgs());
                        // The change is recorded as a file action with the time, the connected
                        // user and the channel's full name.
                        Campagnes.Action actionVC = new Campagnes.Action()
                        {
                            DateHeure = DateTime.Now,
                            Type = Campagnes.Action.TypeAction.Fichier_ModifierVoieCalcule,
                            Utilisateur = Utilisateur.UtilisateurConnecte,
                            Details = voieAcFaire.NomComplet
                        };
                        _fichierCampagnes.Actions.Add(actionVC);
                        // The edit marks the file as needing a save; the event log and hiding of
                        // the loading window follow.
                        _demandeEnregistrement = true;
                        Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.VoieCalculeModifie, _fichierCampagnes.CheminFichier);
                        OptionsGraphiques.MasquerFenetreChargement();
                    }
                }
            }
        }
        /// <summary>
        /// Evènement appelé lors du clic sur le bouton de suppression de fonction.
        /// </summary>
        private void SuppressionVoieCalc_Click(object sender, EventArgs e)
        {
            if (Utilisateur.ActionAutorisee(Droit.GestionVoiesCalculees, true, true))
            {
                // The channel to delete comes from the clicked item's Tag, filled when the
                // Functions menu was opened.
                Voie voieASuppr = (sender as ToolStripMenuItem).Tag as Voie;
                // Deletion happens only after an explicit Yes in a confirmation that names the
                // channel without its campaign number.
                if (OptionsGraphiques.AfficherMessageChoixOuiNon(OptionsRegionales.RecupTraduction("Trad_confirmSuppression").ToString() + " : " + voieASuppr.NomCompletSansNumCampagne + "\n" + OptionsRegionales.RecupTraduction("Trad_confirmSuppression2").ToString() + " ?") == DialogResult.Yes)
                {
                    // The channel is removed from its campaign's list using the same 1-based
                    // campaign number as the edit handler.
                    _fichierCampagnes.Campagnes[voieASuppr.NumeroCampagne - 1].VoiesCalculer.Remove(voieASuppr);
                    ChargerCampagnes();
                    UCC_graphique.InitialisationGraphique();
                    UCC_graphique.Refresh();
                    Campagnes.Action actionVC = new Campagnes.Action()
                    {
                        DateHeure = DateTime.Now,
                        Type = Campagnes.Action.TypeAction.Fichier_SupprimerVoieCalcule,
                        Utilisateur = Utilisateur.UtilisateurConnecte,
                        Details = voieASuppr.NomComplet
                    };
                    _fichierCampagnes.Actions.Add(actionVC);
                    Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.VoieCalculeSupprime, _fichierCampagnes.CheminFichier);
                    _demandeEnregistrement = true;
                    // The chart is reinitialised and a period change is raised by hand, as in the
                    // edit handler, so the views stop showing the removed channel.
                    Graphique_DisplayedPeriodChanged(UCC_graphique.Graphique, new System.EventArgs());
                    OptionsGraphiques.MasquerFenetreChargement();
                }
            }
        }
        /// <summary>
        /// Gère le clic sur le bouton de signature
        /// </summary>
        private void SignerLeFichierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any connected user is logged off through Deconnecter before the SignerFichier check,
            // so that check does not run on the session open before the click.
            if (Utilisateur.UtilisateurConnecte != null)
            {
                Utilisateur.UtilisateurConnecte.Deconnecter();
            }
            if (Utilisateur.ActionAutorisee(Droit.SignerFichier, true, true))
            {
                using (FRM_ajouterSignature fenetreSignature = new FRM_ajouterSignature())
                {
                    if (fenetreSignature.ShowDialog() == DialogResult.OK)
                    {
                        // The new signature is added to the file only on OK, which also marks the
                        // file as needing a save.
                        _fichierCampagnes.Signatures.Add(fenetreSignature.Signature);
                        Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.FichierSigne, _fichierCampagnes.CheminFichier);
                        _demandeEnregistrement = true;
                    }
                }
            }
        }
        /// <summary>
        /// Gère le clic sur le bouton d'impression.
        /// </summary>
        private void ImprimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prints the chosen pages after a page-choice dialog and the standard print dialog.
            if (Utilisateur.ActionAutorisee(Droit.Imprimer, true, true))
            {
                using (FRM_choixPageImpressions frmChoixImpression = new FRM_choixPageImpressions(_fichierCampagnes.IndiceConfinementPossible))
                {
                    // The page preselected in the choice dialog follows the current view button:
                    // table and chart selects the report, table alone the value table, chart alone
                    // the chart.
                    if (BTN_tableauEtGraph.Selected)
                    {
                        frmChoixImpression.RapportCampagne = true;
                    }
                    else if (BTN_tableauSeul.Selected)
                    {
                        frmChoixImpression.TableauValeurs = true;
                    }
                    else if (BTN_graphSeul.Selected)
                    {
                        frmChoixImpression.Graphique = true;
                    }
                    if (frmChoixImpression.ShowDialog() == DialogResult.OK)
                    {
                        // Pages and header image are assembled by CreerImpression, so printing
                        // uses the same page order as its other callers.
                        Impressions.Document Impression = CreerImpression(frmChoixImpression);

                        using (PrintDialog print = new PrintDialog())
                        {
                            // Printing to file is turned off in the dialog.
                            print.AllowPrintToFile = false;
                            print.Document = Impression.DocumentImpression;
                            // The dialog edits the settings of the document's own
                            // DocumentImpression, so the printer chosen there is the one Imprimer
                            // uses.
                            if (print.ShowDialog() == DialogResult.OK)
                            {
                                Impression.Imprimer();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Document des pages choisies (impression, aperçu, export PDF), avec l'image d'en-tête.
        /// </summary>
        internal Impressions.Document CreerImpression(FRM_choixPageImpressions frmChoixImpression)
        {
            // Builds an Impressions.Document from the choices in frmChoixImpression without
            // showing any dialog; callers print or export the result.
            Impressions.Document Impression = new Impressions.Document(_fichierCampagnes);
            // pageGestion is created by whichever of the signature and action options comes first
            // and shared by both.
            Impressions.PageActionsSignatures pageGestion = null;
            // Pages are added in a fixed order: report, alarms, chart, value table, containment
            // index, then the actions and signatures page.
            if (frmChoixImpression.RapportCampagne)
            {
                Impressions.PageRapport pageRapport = new Impressions.PageRapport(Impression, FichierCampagnes);
                Impression.PagesModeles.Add(pageRapport);
            }
            if (frmChoixImpression.Alarmes)
            {
                Impressions.PageAlarmes pageAlarmes = new Impressions.PageAlarmes(Impression, FichierCampagnes);
                Impression.PagesModeles.Add(pageAlarmes);
            }
            if (frmChoixImpression.Graphique)
            {
                Impressions.PageGraphique pageGraph = new Impressions.PageGraphique(Impression, FichierCampagnes, UCC_graphique.Graphique);
                Impression.PagesModeles.Add(pageGraph);
            }
            if (frmChoixImpression.TableauValeurs)
            {
                Impressions.PageTableauValeurs pageTab = new Impressions.PageTableauValeurs(Impression, FichierCampagnes, DGV_valeurs);
                Impression.PagesModeles.Add(pageTab);
            }
            if (frmChoixImpression.IndiceConfinement)
            {
                Impressions.PageIndiceConfinement pageTab = new Impressions.PageIndiceConfinement(Impression, FichierCampagnes);
                Impression.PagesModeles.Add(pageTab);
            }
            // Signatures only: the shared page prints signatures and no actions.
            if (frmChoixImpression.Signatures)
            {
                pageGestion = new Impressions.PageActionsSignatures(Impression, FichierCampagnes);
                pageGestion.ImprimerSignature = true;
                pageGestion.ImprimerActions = false;
            }
            // Actions alone create the page with actions only; with signatures already chosen,
            // actions are turned on in the existing page, which then prints both.
            if (frmChoixImpression.Actions)
            {
                if (pageGestion == null)
                {
                    pageGestion = new Impressions.PageActionsSignatures(Impression, FichierCampagnes);
                    pageGestion.ImprimerSignature = false;
                    pageGestion.ImprimerActions = true;
                }
                else
                {
                    pageGestion.ImprimerActions = true;
                }
            }
            // The shared page is appended only if at least one of the two options was ticked, so
            // it always comes last.
            if (pageGestion != null)
            {
                Impression.PagesModeles.Add(pageGestion);
            }

            // The header image is the configured one, or the built-in logo when its file is missing.
            string cheminImage = Parametres.LireParametre<string>("ImageImpression");

            // The file existence check means a missing or empty setting falls back to the built-in
            // logo.
            if (File.Exists(cheminImage))
            {
                // On récupère l'image dans le fichier voulu.
                Impression.ImageEntete = Image.FromFile(cheminImage);
            }
            else
            {
                Impression.ImageEntete = Global.OptionsGraphiques.RecupImage("autres", "logo_impression");
            }
            // The caller receives a fully assembled document.
            return Impression;
        }
        /// <summary>
        /// Affiche les courbes.
        /// </summary>
        private void BTN_afficherCourbe_Click(object sender, EventArgs e)
        {
            // The button state and the chart's curve display are each flipped, so they stay in
            // step only if they matched before the click.
            BTN_afficherCourbe.Selected = !BTN_afficherCourbe.Selected;
            UCC_graphique.Graphique.CheckCourbe = !UCC_graphique.Graphique.CheckCourbe;
            UCC_graphique.Refresh();
            PNL_outilsGraphique.Refresh();
        }
        /// <summary>
        /// Affiche les points
        /// </summary>
        private void BTN_afficherPoint_Click(object sender, EventArgs e)
        {
            // Same pattern for points: the button state and the chart's point display are flipped
            // together.
            BTN_afficherPoint.Selected = !BTN_afficherPoint.Selected;
            UCC_graphique.Graphique.CheckPoints = !UCC_graphique.Graphique.CheckPoints;
            UCC_graphique.Refresh();
            PNL_outilsGraphique.Refresh();
        }
        /// <summary>
        /// Affiche les voies graphiques.
        /// </summary>
        private void BTN_afficherVoies_Click(object sender, EventArgs e)
        {
            BTN_afficherVoies.Selected = !BTN_afficherVoies.Selected;
            // The two toggles give four layouts: both shown, overview only, channels only, or the
            // left panel collapsed entirely.
            if (BTN_afficherVueGlobal.Selected && BTN_afficherVoies.Selected)
            {
                SC_droiteGauche.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel2Collapsed = false;
                // While _chargementOptionsGraphique is set, only the layout changes; the file's
                // display options and the pending-save flag are left alone.
                if (!_chargementOptionsGraphique)
                {
                    // Both panels shown: overview and legend are both recorded as visible.
                    _fichierCampagnes.OptionsAffichage.AfficherVueGlobale = true;
                    _fichierCampagnes.OptionsAffichage.AfficherLegende = true;
                    _demandeEnregistrement = true;
                }
            }
            else if (BTN_afficherVueGlobal.Selected)
            {
                SC_droiteGauche.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel2Collapsed = true;
                if (!_chargementOptionsGraphique)
                {
                    _fichierCampagnes.OptionsAffichage.AfficherVueGlobale = true;
                    _fichierCampagnes.OptionsAffichage.AfficherLegende = false;
                    _demandeEnregistrement = true;
                }
            }
            else if (BTN_afficherVoies.Selected)
            {
                SC_droiteGauche.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel1Collapsed = true;
                SC_vueGlobalVoie.Panel2Collapsed = false;
                if (!_chargementOptionsGraphique)
                {
                    _fichierCampagnes.OptionsAffichage.AfficherVueGlobale = false;
                    _fichierCampagnes.OptionsAffichage.AfficherLegende = true;
                    _demandeEnregistrement = true;
                }
            }
            else
            {
                SC_droiteGauche.Panel1Collapsed = true;
                SC_vueGlobalVoie.Panel1Collapsed = true;
                SC_vueGlobalVoie.Panel2Collapsed = true;
                if (!_chargementOptionsGraphique)
                {
                    _fichierCampagnes.OptionsAffichage.AfficherVueGlobale = false;
                    _fichierCampagnes.OptionsAffichage.AfficherLegende = false;
                    _demandeEnregistrement = true;
                }
            }
            // This handler and the overview handler share the same four-case mapping and differ
            // only in which button they flip and repaint.
            BTN_afficherVoies.Refresh();
        }
        /// <summary>
        /// Affiche la vue globale.
        /// </summary>
        private void BTN_afficherVueGlobal_Click(object sender, EventArgs e)
        {
            // Flips the overview button and then applies the same four-case layout as the channels
            // button.
            BTN_afficherVueGlobal.Selected = !BTN_afficherVueGlobal.Selected;
            // For example, overview selected with channels unselected shows panel 1 and collapses
            // panel 2 of SC_vueGlobalVoie, and records AfficherVueGlobale true and AfficherLegende
            // false.
            if (BTN_afficherVueGlobal.Selected && BTN_afficherVoies.Selected)
            {
                SC_droiteGauche.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel2Collapsed = false;
                if (!_chargementOptionsGraphique)
                {
                    _fichierCampagnes.OptionsAffichage.AfficherVueGlobale = true;
                    _fichierCampagnes.OptionsAffichage.AfficherLegende = true;
                    _demandeEnregistrement = true;
                }
            }
            else if (BTN_afficherVueGlobal.Selected)
            {
                SC_droiteGauche.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel2Collapsed = true;
                if (!_chargementOptionsGraphique)
                {
                    _fichierCampagnes.OptionsAffichage.AfficherVueGlobale = true;
                    _fichierCampagnes.OptionsAffichage.AfficherLegende = false;
                    _demandeEnregistrement = true;
                }
            }
            else if (BTN_afficherVoies.Selected)
            {
                SC_droiteGauche.Panel1Collapsed = false;
                SC_vueGlobalVoie.Panel1Collapsed = true;
                SC_vueGlobalVoie.Panel2Collapsed = false;
                if (!_chargementOptionsGraphique)
                {
                    _fichierCampagnes.OptionsAffichage.AfficherVueGlobale = false;
                    _fichierCampagnes.OptionsAffichage.AfficherLegende = true;
                    _demandeEnregistrement = true;
                }
            }
            else
            {
                SC_droiteGauche.Panel1Collapsed = true;
                SC_vueGlobalVoie.Panel1Collapsed = true;
                SC_vueGlobalVoie.Panel2Collapsed = true;
                if (!_chargementOptionsGraphique)
                {
                    _fichierCampagnes.OptionsAffichage.AfficherVueGlobale = false;
                    _fichierCampagnes.OptionsAffichage.AfficherLegende = false;
                    _demandeEnregistrement = true;
                }
            }
            BTN_afficherVueGlobal.Refresh();
        }
        /// <summary>
        /// Choix de l'outil curseur.
        /// </summary>
        private void BTN_curseur_Click(object sender, EventArgs e)
        {
            // Selecting a tool sets exactly one of the seven tool buttons as selected and clears
            // the others before repainting the toolbar.
            UCC_graphique.Graphique.SelectTool(ElvaLia.GraphicModule.GraphTools.CURSOR);
            BTN_curseur.Selected = true;
            BTN_zoomDynamique.Selected = false;
            BTN_zoomMoins.Selected = false;
            BTN_zoomPlus.Selected = false;
            BTN_note.Selected = false;
            BTN_pointeur.Selected = false;
            BTN_main.Selected = false;
            PNL_outilsGraphique.Refresh();
            // The overview picture goes back to the default cursor; only the hand tool changes it.
            PB_vueGlobal.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Gère le clic sur le bouton "Informations de campgagnes"
        /// </summary>
        private void BTN_infoCampagne_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored: the title and window text are reread and the file is
            // marked as needing a save even if the dialog was cancelled.
            using (FRM_ouvrirCampagne fenOpenCampagne = new FRM_ouvrirCampagne(_fichierCampagnes))
            {
                fenOpenCampagne.ShowDialog();
            }
            // The chart title and the form caption both follow the campaign name.
            UCC_graphique.Graphique.Titre = _fichierCampagnes.NomCampagnes;
            UCC_graphique.Refresh();
            this.Text = _fichierCampagnes.NomCampagnes;
            _demandeEnregistrement = true;
        }
        /// <summary>
        /// Réinitialisation du graphique et des statistiques.
        /// </summary>
        private void BTN_initGraph_Click(object sender, EventArgs e)
        {
            // Auto zoom is restored first so the statistics recomputed next cover the full
            // automatic range.
            UCC_graphique.Graphique.UtiliserZoomAuto();
            UCC_graphique.Graphique.MiseAJourStatistiquesAndGraphique(true);
            UCC_graphique.Refresh();
        }
        /// <summary>
        /// Séléction de l'outil main
        /// </summary>
        private void BTN_main_Click(object sender, EventArgs e)
        {
            // The hand tool selects dragging on the chart and puts the open-hand cursor on the
            // overview picture.
            UCC_graphique.Graphique.SelectTool(ElvaLia.GraphicModule.GraphTools.DRAG);
            BTN_curseur.Selected = false;
            BTN_zoomDynamique.Selected = false;
            BTN_zoomMoins.Selected = false;
            BTN_zoomPlus.Selected = false;
            BTN_note.Selected = false;
            BTN_pointeur.Selected = false;
            BTN_main.Selected = true;
            PNL_outilsGraphique.Refresh();
            PB_vueGlobal.Cursor = _curseurMainOuverte;
        }
        /// <summary>
        /// Clic sur l'outil note
        /// </summary>
        private void BTN_note_Click(object sender, EventArgs e)
        {
            // The note tool needs the annotations right; without it the current tool and button
            // states stay as they were.
            if (Utilisateur.ActionAutorisee(Droit.GestionAnnotations, true, true))
            {
                UCC_graphique.Graphique.SelectTool(ElvaLia.GraphicModule.GraphTools.STICKER);
                BTN_curseur.Selected = false;
                BTN_zoomDynamique.Selected = false;
                BTN_zoomMoins.Selected = false;
                BTN_zoomPlus.Selected = false;
                BTN_note.Selected = true;
                BTN_pointeur.Selected = false;
                BTN_main.Selected = false;
                PNL_outilsGraphique.Refresh();
                PB_vueGlobal.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Affiche le menu des options de légende.
        /// </summary>
        private void BTN_optionsAffichage_Click(object sender, EventArgs e)
        {
            // The button's position in the legend toolbar is mapped to screen coordinates and back
            // into the form's client coordinates, because the options panel is positioned relative
            // to the form.
            Point loc = this.PointToClient(PNL_outilsLegende.PointToScreen(BTN_optionsAffichage.Location));

            // Each click toggles the panel's visibility and brings it to the front so other
            // controls do not cover it.
            PNL_optionsAff.Visible = !PNL_optionsAff.Visible;
            PNL_optionsAff.BringToFront();
            // The panel sits just below the button: a button at form point (100, 40) with height
            // 24 places it at (100, 64).
            PNL_optionsAff.Location = new Point(loc.X, loc.Y + BTN_optionsAffichage.Height);
        }
        #endregion
    }
}
