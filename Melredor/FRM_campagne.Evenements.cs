/*
 * Event handlers for the campaign window. A timer starts a background worker that reads the last
 * point from a connected recorder. The completion handler appends that point to the values grid
 * and the chart. Chart events copy time-axis, background and annotation changes back into the
 * campaign file. A thumbnail picture box shows the whole period with the visible window shaded,
 * and dragging on it pans or zooms that window. Several handlers set _demandeEnregistrement, which
 * the closing handler reads to offer saving before the window closes and online mode stops.
 */
namespace Melredor
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using Campagnes;
    using Global;
    using ElvaLia;
    using Produits;
    using Utilisateurs;
    using Action = Campagnes.Action;

    public partial class FRM_campagne : Form, FenetreMelredor
    {
        /// <summary>
        /// Stops the polling timer first, so no new tick starts a background read while the device
        /// is being stopped. The campaign end date is stamped only when the device reports Ok. The
        /// window title then goes back to the file's campaign name, and the file, print and export
        /// menu entries are enabled again.
        /// </summary>
        internal void ArreterModeOnline()
        {
            TIM_online.Stop();

            if (_appareilConnecte.ArreterCampagne() == Resultat.Ok)
            {
                // If stopping fails, DateFin keeps whatever value it had before.
                _appareilConnecte.Campagne.DateFin = DateTime.Now;
            }

            this.Text = _fichierCampagnes.NomCampagnes;

            imprimerToolStripMenuItem.Enabled = true;
            aperçuAvantImpressionToolStripMenuItem.Enabled = true;
            fonctionsToolStripMenuItem.Enabled = true;
            enregistrerToolStripMenuItem.Enabled = true;
            enregistrerSousToolStripMenuItem.Enabled = true;
            enregistrerPériodeToolStripMenuItem.Enabled = true;
            exporterToolStripMenuItem.Enabled = true;
            ajouterFichierToolStripMenuItem.Enabled = true;
            réinitialisationDuFichierToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Each tick starts at most one background read. A tick that arrives while the previous
        /// read is still running is skipped, so reads never overlap and RunWorkerAsync is never
        /// called on a busy worker, which would throw InvalidOperationException.
        /// </summary>
        private void TIM_online_Tick(object sender, EventArgs e)
        {
            if (!BGW_online.IsBusy)
            {
                BGW_online.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a worker thread. Only a Kistock_2015_C220_C320 is read here; for any other
        /// device e.Result is left unset.
        /// </summary>
        private void BGW_online_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_appareilConnecte is Kistock_2015_C220_C320)
            {
                e.Result = (_appareilConnecte as Kistock_2015_C220_C320).LirePointOnline();
            }
        }

        /// <summary>
        /// Runs on the UI thread once a background read ends. Any result other than Ok,
        /// including a null result, is handled as a disconnection.
        /// </summary>
        private void BGW_online_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Starts as ErreurCommunication, so a null e.Result (a device that is not a
            // Kistock_2015_C220_C320) goes to the disconnect branch.
            var EnregistrementReussi = Resultat.ErreurCommunication;

            if (e.Result != null)
            {
                // A non-null result is the Resultat returned by LirePointOnline in the worker.
                EnregistrementReussi = (Resultat)e.Result;
            }

            if (EnregistrementReussi == Resultat.Ok)
            {
                // indexValeur counts only channels with Enregistrer set, so the grid column for a
                // channel is indexValeur + 2, after the row number and timestamp columns. Example:
                // channels 0 and 2 recorded, channel 1 not, gives channel 0 in column 2 and
                // channel 2 in column 3.
                var indexValeur = 0;
                // Mise à jour du tableau (on prévoit l'ajout ligne)
                var newRow = (DGV_valeurs.DataSource as DataTable).Rows.Add(DGV_valeurs.Rows.Count + 1);

                // Walks every channel of the connected campaign, but only channels flagged
                // Enregistrer add a cell and a chart point.
                for (int i = 0; i <= _appareilConnecte.Campagne.Voies.Count - 1; i++)
                {
                    if (_appareilConnecte.Campagne.Voies[i].Enregistrer)
                    {
                        // The chart series is matched by reference between its Datasource and the
                        // channel object.
                        var serie = UCC_graphique.Graphique.ChartSeries.Where(s => s.Datasource == (object)_appareilConnecte.Campagne.Voies[i]).FirstOrDefault();
                        // Measurement range of the channel's probe, expressed for its display
                        // unit, used below to clamp the reading.
                        var plage = (new Sonde(_appareilConnecte.Campagne.Voies[i].CodeSonde)).PlageMesure(_appareilConnecte.Campagne.Voies[i].UniteModifier);
                        ElvaLia.GraphicModule.PointMesure pm = new ElvaLia.GraphicModule.PointMesure();

                        // Takes the last element of Valeurs as the point just read. A null slot
                        // leaves its cell empty but still advances indexValeur below, so later
                        // channels keep their columns.
                        var point = _appareilConnecte.Campagne.Voies[i].Valeurs[_appareilConnecte.Campagne.Voies[i].Valeurs.Length - 1];
                        if (point != null)
                        {
                            var val = point.Valeur;
                            // valeur dans la plage
                            if (plage != null && plage.Minimum != plage.Maximum && !float.IsNaN(plage.Minimum))
                            {
                                // Clamping is skipped when the range is missing, its minimum is
                                // NaN, or both bounds are equal. Example: range -20..70 turns a
                                // reading of 85 into 70 and -25 into -20.
                                val = Math.Min(plage.Maximum, Math.Max(plage.Minimum, point.Valeur));
                            }
                            // When the display unit differs from the measured unit, the clamped
                            // value is converted; the grid cell and the chart point both receive
                            // the converted value.
                            if (_appareilConnecte.Campagne.Voies[i].Unite.Code != _appareilConnecte.Campagne.Voies[i].UniteModifier.Code)
                            {
                                val = new Conversion(_appareilConnecte.Campagne.Voies[i].Unite, _appareilConnecte.Campagne.Voies[i].UniteModifier).ConvertirValeur(val);
                            }

                            pm.d = point.DateHeure;
                            pm.p = val;
                            // Every recorded channel writes the same timestamp column, so the date
                            // of the last non-null channel in the loop is the one kept.
                            newRow[1] = point.DateHeure;
                            newRow[indexValeur + 2] = _appareilConnecte.Campagne.Voies[i].FormateValeur(val);
                            serie.pointsEnregistres.Add(pm);
                        }
                        indexValeur += 1;
                    }
                }
                // Displayed points are recomputed before the chart is redrawn. The statistics,
                // alarm and confinement panels are then refreshed so they include the new point.
                UCC_graphique.Graphique.CalculPointsAAffiche();
                UCC_graphique.Graphique.MiseAJourStatistiquesAndGraphique(true);

                ActualiserStatistiques(false);
                ActualiserAlarmes(false);
                ActualiserIndiceConfinement(false);

                // Scrolls the grid to the newest row; any exception from setting the scroll index
                // is ignored.
                try
                {
                    DGV_valeurs.FirstDisplayedScrollingRowIndex = DGV_valeurs.Rows.Count - 1;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Déconnexion
                (Application.OpenForms.Cast<Form>().Where(frm => frm is FRM_main).FirstOrDefault() as FRM_main).BTN_online.PerformClick();
                // Shown after the main window's online button has been clicked programmatically to
                // leave online mode; the text comes from the translation key Trad_MsgErreurCom.
                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_MsgErreurCom", ""));
            }
        }

        /// <summary>
        /// Runs when the window is first displayed. It renders the overview bitmap, copies the
        /// saved axis settings from the file into the chart, restores the saved visible period and
        /// hides the loading window.
        /// </summary>
        private void FRM_campagne_Shown(object sender, EventArgs e)
        {
            // Fallback size used while the picture box has no area yet.
            var width = 272;
            var height = 98;
            if (PB_vueGlobal.Width > 0 && PB_vueGlobal.Height > 0)
            {
                width = PB_vueGlobal.Width;
                height = PB_vueGlobal.Height;
            }

            // The bitmap is rendered at twice the box size. Example: a 272 x 98 box gets a 544 x
            // 196 image.
            PB_vueGlobal.Image = UCC_graphique.Graphique.GenerateChartBitmap(width * 2, height * 2, true);

            UCC_graphique.Graphique.ChartXAxis.CouleurAxe = _fichierCampagnes.AxeTemps.Couleur;
            UCC_graphique.Graphique.ChartXAxis.IntervalleAuto = _fichierCampagnes.AxeTemps.MarquageAutomatique;
            UCC_graphique.Graphique.ChartXAxis.GridLines = _fichierCampagnes.AxeTemps.Quadrillage;

            // Each channel of each campaign, measured or computed, pushes its scale settings to
            // the Y axis at its Echelle.Index. Channels sharing an index overwrite each other, so
            // the last one listed wins. Indexes at or beyond the chart's axis count are skipped.
            foreach (var camp in _fichierCampagnes.Campagnes)
            {
                foreach (var voie in camp.Voies.Concat<Voie>(camp.VoiesCalculer))
                {
                    if (voie.Echelle != null && voie.Echelle.Index < UCC_graphique.Graphique.ChartYAxis.Count)
                    {
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].CouleurAxe = voie.Echelle.Couleur;
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].EchelleDediee = voie.Echelle.EchelleDedie;
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].Intervalle = voie.Echelle.Intervalle;
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].IntervalleAuto = voie.Echelle.IntervalleAuto;
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].Min = voie.Echelle.Minimum;
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].Max = voie.Echelle.Maximum;
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].ValBasseAxe = voie.Echelle.Minimum;
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].ValHauteAxe = voie.Echelle.Maximum;
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].NombreDivisions = voie.Echelle.NombreSousDivision;
                        UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].GridLines = voie.Echelle.Quadrillage;
                    }
                }
            }

            // The saved period is applied only when it is a non-empty interval; otherwise the
            // chart keeps its own range.
            if (_fichierCampagnes.AxeTemps.PremiereDateVisible < _fichierCampagnes.AxeTemps.DerniereDateVisible)
            {
                UCC_graphique.Graphique.RecadrerTemps(_fichierCampagnes.AxeTemps.PremiereDateVisible, _fichierCampagnes.AxeTemps.DerniereDateVisible);
            }

            UCC_graphique.Refresh();
            OptionsGraphiques.MasquerFenetreChargement();
        }

        /// <summary>
        /// With no licence the handler does nothing at all. Otherwise it offers to save when the
        /// user holds the save right and there are unsaved changes, and it stops online mode when a
        /// device is connected.
        /// </summary>
        private void FRM_campagne_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (OptionsGenerales.TypeLicence != Licence.TypesLicence.Aucune)
            {
                if (Utilisateur.ActionAutorisee(Droit.SauvegarderFichier, false, false) && _demandeEnregistrement)
                {
                    var reponse = OptionsGraphiques.AfficherMessageChoixOuiNonAnnuler(OptionsRegionales.RecupTraduction("Trad_MsgEnregistrerModif", ""));
                    // Loops while the answer is Yes. A file with no existing path first asks for
                    // one, and cancelling that dialog cancels the close. A failed save asks again:
                    // Yes retries, No closes without saving, and Cancel keeps the window open.
                    while (reponse == DialogResult.Yes)
                    {
                        // Also covers a path that is set but whose file no longer exists on disk.
                        if (!System.IO.File.Exists(FichierCampagnes.CheminFichier))
                        {
                            using (var sfd = new SaveFileDialog())
                            {
                                sfd.InitialDirectory = OptionsGenerales.CheminDossierDonnees;
                                sfd.FileName = _fichierCampagnes.NomFichierParDefaut;
                                if (sfd.ShowDialog() == DialogResult.OK)
                                {
                                    FichierCampagnes.CheminFichier = sfd.FileName;
                                }
                                else
                                {
                                    reponse = DialogResult.Cancel;
                                    break;
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(FichierCampagnes.CheminFichier))
                        {
                            if (FichierCampagnes.EnregistrerCampagnes())
                            {
                                break;
                            }
                            else
                            {
                                reponse = OptionsGraphiques.AfficherMessageChoixOuiNonAnnuler(OptionsRegionales.RecupTraduction("Trad_MsgErreurEnrCamp", "") + "\n" + OptionsRegionales.RecupTraduction("Trad_reessayer", ""));
                            }
                        }
                    }

                    // Only Cancel stops the close; No lets the window close without saving.
                    if (reponse == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }

                if (_appareilConnecte != null)
                {
                    ArreterModeOnline();
                }
            }
        }

        /// <summary>
        /// Raised by the chart when its visible range changes, and also called directly after a
        /// computed channel is added. It stores the range in the file so the Shown handler can
        /// restore it, redraws the thumbnail shading and recomputes the side panels.
        /// </summary>
        private void Graphique_DisplayedPeriodChanged(object sender, EventArgs e)
        {
            FichierCampagnes.AxeTemps.PremiereDateVisible = UCC_graphique.Graphique.PremiereDateVisible;
            FichierCampagnes.AxeTemps.DerniereDateVisible = UCC_graphique.Graphique.DerniereDateVisible;
            PB_vueGlobal.Refresh();
            ActualiserStatistiques(false);
            ActualiserAlarmes(false);
            ActualiserIndiceConfinement(false);
        }

        /// <summary>
        /// On a double-click on the time axis, the chart's current X-axis colour, automatic marking
        /// and grid setting are copied into the file.
        /// </summary>
        private void Graphique_DoubleClickAbscisse(object sender, ElvaLia.ChartEventArgs ce)
        {
            _fichierCampagnes.AxeTemps.Couleur = UCC_graphique.Graphique.ChartXAxis.CouleurAxe;
            _fichierCampagnes.AxeTemps.MarquageAutomatique = UCC_graphique.Graphique.ChartXAxis.IntervalleAuto;
            _fichierCampagnes.AxeTemps.Quadrillage = UCC_graphique.Graphique.ChartXAxis.GridLines;
        }

        /// <summary>
        /// Copies the chart's two background colours and its gradient orientation, stored as an
        /// int, into the file, then refreshes the values grid.
        /// </summary>
        private void Graphique_DoubleClickArrierePlan(object sender, ElvaLia.ChartEventArgs ce)
        {
            _fichierCampagnes.CouleurFond1 = UCC_graphique.Graphique.BackGroundColor1;
            _fichierCampagnes.CouleurFond2 = UCC_graphique.Graphique.BackGroundColor2;
            _fichierCampagnes.OrientationDegrader = (int)UCC_graphique.Graphique.OrientationDegrade;
            DGV_valeurs.Refresh();
        }

        private void Graphique_DoubleClickEchelle(object sender, ElvaLia.ChartEventArgs ce)
        {
        }

        /// <summary>
        /// The series number carried by the event is used as the channel index for ActualiserVoie.
        /// </summary>
        private void Graphique_DoubleClickSerie(object sender, ElvaLia.ChartEventArgs ce)
        {
            ActualiserVoie((int)ce.NumeroItem);
        }

        private void Graphique_RightClickMenu(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the grid row that matches the chart cursor. With several campaigns the rows are
        /// searched by date in blocks of 10000, and the search stops at the first exact match. With
        /// a single campaign the chart's own scan index is used directly as the row index.
        /// </summary>
        private void Graphique_ChartScan(object sender, EventArgs e)
        {
            int sizeBloc = 10000;
            // Example: 25000 rows give 3 blocks, starting at rows 0, 10000 and 20000.
            int nbBloc = (int)Math.Ceiling((double)DGV_valeurs.Rows.Count / sizeBloc);
            int indexPremier = 0;
            // The default search range is the last block. It is kept when the cursor is not
            // earlier than the first date of any later block.
            int indexMini = Math.Max(0, (nbBloc - 1) * sizeBloc);
            int indexMaxi = DGV_valeurs.Rows.Count;

            // Column 1 holds the timestamp and is parsed back from its string form. The block
            // search relies on rows being in increasing date order.
            DateTime dateCurseurPremier = DateTime.Parse(DGV_valeurs.Rows[indexPremier].Cells[1].Value.ToString());
            DateTime dateCurseur = UCC_graphique.Graphique.DateCurseur;
            if (_fichierCampagnes.Campagnes.Length > 1)
            {
                // The first block start found later than the cursor bounds the search to the
                // previous block. Example: with 25000 rows, a cursor at or after row 10000's date
                // but before row 20000's date scans rows 10000 to 19999.
                for (int i = 1; i <= nbBloc - 1; i++)
                {
                    indexPremier = Math.Min(DGV_valeurs.Rows.Count - 1, i * sizeBloc);
                    dateCurseurPremier = DateTime.Parse(DGV_valeurs.Rows[indexPremier].Cells[1].Value.ToString());
                    if (dateCurseur < dateCurseurPremier)
                    {
                        indexMini = (i - 1) * sizeBloc;
                        indexMaxi = indexPremier;
                        break;
                    }
                }

                for (int i = indexMini; i <= indexMaxi - 1; i++)
                {
                    dateCurseurPremier = DateTime.Parse(DGV_valeurs.Rows[i].Cells[1].Value.ToString());
                    // Only exact DateTime equality selects a row; when nothing matches, the
                    // selection is left unchanged.
                    if (dateCurseurPremier == dateCurseur)
                    {
                        DGV_valeurs.ClearSelection();
                        DGV_valeurs.FirstDisplayedScrollingRowIndex = i;
                        DGV_valeurs.Rows[i].Selected = true;
                        return;
                    }
                }
            }
            else
            {
                // A negative scan index leaves the current selection as it is.
                if (UCC_graphique.Graphique.IndexPremierPointScan >= 0)
                {
                    DGV_valeurs.ClearSelection();
                    DGV_valeurs.Rows[UCC_graphique.Graphique.IndexPremierPointScan].Selected = true;
                    DGV_valeurs.FirstDisplayedScrollingRowIndex = UCC_graphique.Graphique.IndexPremierPointScan;
                }
            }
        }

        /// <summary>
        /// The sender is the edited chart note. The stored Annotation is looked up by date and
        /// point index, either in the channel of series NumSerieComm or, when that number is -1 or
        /// below, in the file's own notes. Its text is updated, an event logged and an action
        /// recorded only when a match is found. The file is marked modified in every case.
        /// </summary>
        private void Graphique_AnnotationsChanged(object sender, EventArgs e)
        {
            var noteGraph = sender as NoteGraphique;
            Annotation noteComm = null;
            if (noteGraph.NumSerieComm > -1)
            {
                noteComm = (UCC_graphique.Graphique.ChartSeries[noteGraph.NumSerieComm].Datasource as Voie).NotesGraphiques.Where(
                    n => n.Date == noteGraph.DateComm && n.IndexPoint == noteGraph.IndexPointComm).FirstOrDefault();
            }
            else
            {
                noteComm = FichierCampagnes.NotesGraphiques.Where(n => n.Date == noteGraph.DateComm && n.IndexPoint == noteGraph.IndexPointComm).FirstOrDefault();
            }

            if (noteComm != null)
            {
                noteComm.Texte = noteGraph.TexteComm;

                Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.AnnotationAjoute, _fichierCampagnes.CheminFichier);
                FichierCampagnes.Actions.Add(new Action(Action.TypeAction.Fichier_ModifierNote, noteComm.Texte));
            }
            _demandeEnregistrement = true;
        }

        /// <summary>
        /// Uses the same lookup as a change. A matching note is removed from its list and recorded
        /// as a deletion. The file is marked modified and the deletion event is logged even when no
        /// note matched.
        /// </summary>
        private void Graphique_AnnotationsDelete(object sender, EventArgs e)
        {
            var noteGraph = sender as NoteGraphique;

            Annotation noteComm = null;
            if (noteGraph.NumSerieComm > -1)
            {
                var vte = UCC_graphique.Graphique.ChartSeries[noteGraph.NumSerieComm].Datasource as Voie;
                noteComm = vte.NotesGraphiques.Where(n => n.Date == noteGraph.DateComm && n.IndexPoint == noteGraph.IndexPointComm).FirstOrDefault();
                if (noteComm != null)
                {
                    vte.NotesGraphiques.Remove(noteComm);
                    FichierCampagnes.Actions.Add(new Action(Action.TypeAction.Fichier_SupprimerNote, noteComm.Texte));
                }
            }
            else
            {
                noteComm = FichierCampagnes.NotesGraphiques.Where(n => n.Date == noteGraph.DateComm && n.IndexPoint == noteGraph.IndexPointComm).FirstOrDefault();
                if (noteComm != null)
                {
                    FichierCampagnes.NotesGraphiques.Remove(noteComm);
                    FichierCampagnes.Actions.Add(new Action(Action.TypeAction.Fichier_SupprimerNote, noteComm.Texte));
                }
            }
            _demandeEnregistrement = true;

            Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.AnnotationSupprime, _fichierCampagnes.CheminFichier);
        }

        /// <summary>
        /// Builds a new Annotation from the note's date, point index and text and appends it to the
        /// series' channel, or to the file when the series number is -1 or below. There is no
        /// duplicate check, so lookups by date and point match the first of several equal notes.
        /// </summary>
        private void Graphique_AnnotationsAdd(object sender, EventArgs e)
        {
            var noteGraph = sender as NoteGraphique;
            var noteComm = new Annotation() { Date = noteGraph.DateComm, IndexPoint = noteGraph.IndexPointComm, Texte = noteGraph.TexteComm };
            if (noteGraph.NumSerieComm > -1)
            {
                var voieComm = UCC_graphique.Graphique.ChartSeries[noteGraph.NumSerieComm].Datasource as Voie;
                voieComm.NotesGraphiques.Add(noteComm);
                FichierCampagnes.Actions.Add(new Action(Action.TypeAction.Fichier_AjouterNote, noteComm.Texte));
            }
            else
            {
                FichierCampagnes.NotesGraphiques.Add(noteComm);
                FichierCampagnes.Actions.Add(new Action(Action.TypeAction.Fichier_AjouterNote, noteComm.Texte));
            }

            Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.AnnotationAjoute, _fichierCampagnes.CheminFichier);
            // Switches the toolbar from the note tool back to the pointer and repaints the tool
            // panel.
            BTN_note.Selected = false;
            BTN_pointeur.Selected = true;
            PNL_outilsGraphique.Refresh();
            _demandeEnregistrement = true;
        }

        /// <summary>
        /// A left press with the zoom-in cursor starts a rectangle at the press X that spans the
        /// full box height; a width of 0 means nothing has been dragged yet.
        /// </summary>
        private void PB_vueGlobal_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (PB_vueGlobal.Cursor == _curseurZoomPlus)
                {
                    _rectangleZoomPlus.X = e.X;
                    _rectangleZoomPlus.Y = 0;
                    _rectangleZoomPlus.Width = 0;
                    _rectangleZoomPlus.Height = PB_vueGlobal.Height - 1;
                }
            }
        }

        /// <summary>
        /// With the open-hand cursor, the visible window keeps its length and is centred on the
        /// mouse position in the whole period. ticksQueryEnd holds the new start and ticksQueryFin
        /// the new end. Example: period 0..1000 ticks, box 100 px, visible length 200 and mouse at
        /// 30 px give a centre of 300 and a range of 200..400.
        /// </summary>
        private void PB_vueGlobal_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (PB_vueGlobal.Cursor == _curseurMainOuverte)
                {
                    var ticksDepart = UCC_graphique.Graphique.DebutDePeriode.Ticks;
                    var ticksFin = UCC_graphique.Graphique.FinDePeriode.Ticks;
                    var ticksDebutVisible = UCC_graphique.Graphique.PremiereDateVisible.Ticks;
                    var ticksFinVisible = UCC_graphique.Graphique.DerniereDateVisible.Ticks;

                    var ticksTotale = ticksFin - ticksDepart;
                    var ticksQueryStart = ticksDepart + Convert.ToInt64(e.X / (float)PB_vueGlobal.Width * ticksTotale);
                    var ticksQueryEnd = ticksQueryStart - (ticksFinVisible - ticksDebutVisible) / 2;
                    var ticksQueryFin = ticksQueryStart + (ticksFinVisible - ticksDebutVisible) / 2;
                    UCC_graphique.Graphique.RecadrerTemps(new DateTime(ticksQueryEnd), new DateTime(ticksQueryFin));
                    UCC_graphique.Graphique.MiseAJourStatistiquesAndGraphique(true);
                    UCC_graphique.Refresh();
                    PB_vueGlobal.Refresh();
                }
                else if (PB_vueGlobal.Cursor == _curseurZoomPlus)
                {
                    // Dessiner un rectangle
                    _rectangleZoomPlus.Width = e.X - _rectangleZoomPlus.X;
                    // The width set just above is negative when the mouse is left of the start
                    // point; MouseUp and Paint flip such a rectangle before using it.
                    _rectangleZoomPlus.Height = PB_vueGlobal.Height - 1;
                    PB_vueGlobal.Refresh();
                }
            }
        }

        /// <summary>
        /// For zoom-in, a leftward rectangle is flipped, its pixel edges are mapped to dates as
        /// fractions of the chart period, and the chart is reframed. A zero-width rectangle (a
        /// click with no drag) changes nothing. The rectangle is then reset to empty so Paint stops
        /// drawing it.
        /// </summary>
        private void PB_vueGlobal_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (PB_vueGlobal.Cursor == _curseurZoomPlus)
                {
                    var rect = _rectangleZoomPlus;
                    if (_rectangleZoomPlus.Width < 0)
                    {
                        rect.X = _rectangleZoomPlus.X + _rectangleZoomPlus.Width;
                        rect.Y = 0;
                        rect.Width = _rectangleZoomPlus.Width * -1;
                        rect.Height = PB_vueGlobal.Height - 1;
                    }

                    if (rect.Width != 0)
                    {
                        var ticksDepart = UCC_graphique.Graphique.DebutDePeriode.Ticks;
                        var ticksFin = UCC_graphique.Graphique.FinDePeriode.Ticks;
                        var ticksTotale = ticksFin - ticksDepart;
                        var ticksQueryStart = ticksDepart + Convert.ToInt64(rect.X / (float)PB_vueGlobal.Width * ticksTotale);
                        // Example: box 200 px, period 0..2000 ticks, rectangle X 50 and width 30
                        // give the range 500..800.
                        var ticksQueryEnd = ticksDepart + Convert.ToInt64((rect.X + rect.Width) / (float)PB_vueGlobal.Width * ticksTotale);

                        UCC_graphique.Graphique.RecadrerTemps(new DateTime(ticksQueryStart), new DateTime(ticksQueryEnd));
                        UCC_graphique.Graphique.MiseAJourStatistiquesAndGraphique(true);
                        UCC_graphique.Refresh();
                    }
                    _rectangleZoomPlus.X = 0;
                    _rectangleZoomPlus.Y = 0;
                    _rectangleZoomPlus.Width = 0;
                    _rectangleZoomPlus.Height = 0;
                    PB_vueGlobal.Refresh();
                }
                else if (PB_vueGlobal.Cursor == _curseurZoomMoins)
                {
                    // Zoom-out multiplies zoomX by 0.9, then derives originX from the click X,
                    // first in thumbnail pixels and then scaled to the chart control's width.
                    // Example: box 200 px, chart 800 px, click at 100, zoomX 2 gives zoomX 1.8,
                    // about 44.4 px, then about 320.
                    UCC_graphique.Graphique.ChartXAxis.zoomX = UCC_graphique.Graphique.ChartXAxis.zoomX * 0.9f;
                    UCC_graphique.Graphique.ChartXAxis.originX = e.X - PB_vueGlobal.Width / UCC_graphique.Graphique.ChartXAxis.zoomX / 2f;
                    UCC_graphique.Graphique.ChartXAxis.originX = UCC_graphique.Width * UCC_graphique.Graphique.ChartXAxis.originX / PB_vueGlobal.Width * UCC_graphique.Graphique.ChartXAxis.zoomX;
                    UCC_graphique.Graphique.MiseAJourStatistiquesAndGraphique(true);
                }
            }
        }

        /// <summary>
        /// Shades the visible part of the period from _dateDepart to _dateFin as a fraction of the
        /// box width. Example: visible 25%..50% in a 200 px box shades x 50, width 50. It then
        /// draws the dashed zoom rectangle with its start date on the left and its end date at the
        /// bottom right. Any exception during this is ignored.
        /// </summary>
        private void PB_vueGlobal_Paint(object sender, PaintEventArgs e)
        {
            using (var shadowBrush = new SolidBrush(Color.FromArgb(100, OptionsGraphiques.RecupCouleur("CouleurIntermediaire"))))
            {
                using (var myPen = new Pen(Color.Black, 1))
                {
                    myPen.DashStyle = DashStyle.Dash;

                    var GraphiqueZoneDebut = 0;
                    var GraphiqueZoneFin = PB_vueGlobal.Width;

                    try
                    {
                        GraphiqueZoneDebut = Convert.ToInt32((float)(UCC_graphique.Graphique.PremiereDateVisible.Ticks - _dateDepart.Ticks) / (float)(_dateFin.Ticks - _dateDepart.Ticks) * PB_vueGlobal.Width);
                        GraphiqueZoneFin = Convert.ToInt32((float)(UCC_graphique.Graphique.DerniereDateVisible.Ticks - _dateDepart.Ticks) / (float)(_dateFin.Ticks - _dateDepart.Ticks) * PB_vueGlobal.Width);
                        e.Graphics.FillRectangle(shadowBrush, new Rectangle(GraphiqueZoneDebut, 0, GraphiqueZoneFin - GraphiqueZoneDebut, PB_vueGlobal.Height));

                        var rect = _rectangleZoomPlus;
                        if (_rectangleZoomPlus.Width < 0)
                        {
                            rect.X = _rectangleZoomPlus.X + _rectangleZoomPlus.Width;
                            rect.Y = 0;
                            rect.Width = _rectangleZoomPlus.Width * -1;
                            rect.Height = PB_vueGlobal.Height - 1;
                        }

                        if (rect.Width != 0)
                        {
                            e.Graphics.DrawRectangle(myPen, rect);
                            var ticksTotale = UCC_graphique.Graphique.FinDePeriode.Ticks - UCC_graphique.Graphique.DebutDePeriode.Ticks;
                            // Label dates use the chart's DebutDePeriode..FinDePeriode with the
                            // same pixel mapping as MouseUp, so they show the range a release
                            // would apply.
                            var dateStart = new DateTime(UCC_graphique.Graphique.DebutDePeriode.Ticks + Convert.ToInt64(rect.X / (float)PB_vueGlobal.Width * ticksTotale));
                            var dateEnd = new DateTime(UCC_graphique.Graphique.DebutDePeriode.Ticks + Convert.ToInt64((rect.X + rect.Width) / (float)PB_vueGlobal.Width * ticksTotale));

                            var StrStart = dateStart.ToShortDateString() + "\n" + dateStart.ToLongTimeString();
                            var StrEnd = dateEnd.ToShortDateString() + "\n" + dateEnd.ToLongTimeString();

                            var rectStart = new RectangleF(new PointF(), e.Graphics.MeasureString(StrStart, Font));
                            var rectEnd = new RectangleF(new PointF(), e.Graphics.MeasureString(StrEnd, Font));

                            rectStart.X = rect.X - rectStart.Width;
                            rectEnd.X = rect.X + rect.Width;
                            rectEnd.Y = rect.Height - rectEnd.Height;

                            // A start label that would run past the left edge is drawn inside the
                            // rectangle instead, and an end label that would pass the right edge
                            // is moved left by its own width.
                            if (rectStart.X < 0)
                            {
                                rectStart.X = rect.X;
                            }
                            if (rectEnd.X + rectEnd.Width > PB_vueGlobal.Width)
                            {
                                rectEnd.X = rectEnd.X - rectEnd.Width;
                            }

                            e.Graphics.DrawString(StrStart, Font, Brushes.Black, rectStart);
                            e.Graphics.DrawString(StrEnd, Font, Brushes.Black, rectEnd);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The node's Tag holds the channel, and the channel's Tag holds its chart series. The
        /// checked state sets both the series visibility and the channel's Visible flag. The chart
        /// is recomputed and redrawn on every check change, including nodes with no channel.
        /// </summary>
        private void TV_voies_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                Voie voie = e.Node.Tag as Voie;
                if (voie != null && voie.Tag != null)
                {
                    var serie = voie.Tag as Serie;
                    if (serie != null)
                    {
                        serie.IsVisible = e.Node.Checked;
                    }
                }
                voie.Visible = e.Node.Checked;
            }

            UCC_graphique.Graphique.MiseAJourStatistiquesAndGraphique(true);
            UCC_graphique.Refresh();
        }

        /// <summary>
        /// A click with X greater than 30 sets _doubleClickNoeud, and any smaller X clears it. A
        /// node carrying a channel with a series then highlights that series by its IdVoie.
        /// </summary>
        private void TV_voies_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.X > 30)
            {
                _doubleClickNoeud = true;
            }
            else
            {
                _doubleClickNoeud = false;
            }

            if (e.Node.Tag != null)
            {
                Voie voie = e.Node.Tag as Voie;
                if (voie.Tag != null)
                {
                    var serie = voie.Tag as Serie;
                    UCC_graphique.Graphique.SurlignerVoie(serie.IdVoie);
                }
            }
        }

        /// <summary>
        /// Updates _doubleClickNoeud the same way as a single click. Unless there is no licence or
        /// a maintenance licence, it opens the series properties dialog modally. It then marks the
        /// file modified whatever the dialog result and refreshes the channel at the series'
        /// position in ChartSeries.
        /// </summary>
        private void TV_voies_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.X > 30)
            {
                _doubleClickNoeud = true;
            }
            else
            {
                _doubleClickNoeud = false;
            }

            if (OptionsGenerales.TypeLicence != Licence.TypesLicence.Aucune && OptionsGenerales.TypeLicence != Licence.TypesLicence.MELREDOR_MAINTENANCE)
            {
                if (e.Node.Tag != null)
                {
                    Voie voie = e.Node.Tag as Voie;
                    if (voie.Tag != null)
                    {
                        var serie = voie.Tag as Serie;
                        using (var frm = new SerieProperties_Frm(serie, true))
                        {
                            frm.ShowDialog();

                            _demandeEnregistrement = true;

                            var ind = UCC_graphique.Graphique.ChartSeries.IndexOf(serie);
                            ActualiserVoie(ind);
                            UCC_graphique.Graphique.MiseAJourStatistiquesAndGraphique(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the three statistics radio buttons. Unless options are being loaded, the
        /// checked button sets the two legend flags: global only, global plus period, or period
        /// only. CheckedChanged fires both for the button losing the check and the one gaining it,
        /// and either call reads the same checked button. Statistics are refreshed in every case.
        /// </summary>
        private void RB_stat_CheckedChanged(object sender, EventArgs e)
        {
            PNL_optionsAff.Visible = false;
            if (!_chargementOptionsGraphique)
            {
                if (RB_statGlobal.Checked)
                {
                    _fichierCampagnes.OptionsAffichage.StatLegendeGlobale = true;
                    _fichierCampagnes.OptionsAffichage.StatLegendePeriode = false;
                }
                else if (RB_statGlobalEtZoom.Checked)
                {
                    _fichierCampagnes.OptionsAffichage.StatLegendeGlobale = true;
                    _fichierCampagnes.OptionsAffichage.StatLegendePeriode = true;
                }
                else if (RB_statZoom.Checked)
                {
                    _fichierCampagnes.OptionsAffichage.StatLegendeGlobale = false;
                    _fichierCampagnes.OptionsAffichage.StatLegendePeriode = true;
                }
                _demandeEnregistrement = true;
            }
            ActualiserStatistiques(false);
        }

        /// <summary>
        /// Opens the campaign properties dialog modally and marks the file modified whatever the
        /// user did in it.
        /// </summary>
        private void PropriétésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new FRM_ouvrirCampagne(_fichierCampagnes))
            {
                frm.ShowDialog();
            }
            _demandeEnregistrement = true;
        }

        /// <summary>
        /// Requires the GestionVoiesCalculees right, and the computed-channel dialog works only on
        /// the first campaign. On OK the campaigns and chart are rebuilt. The period handler is
        /// then called directly so the stored range and side panels match the rebuilt chart. The
        /// recorded action names the last computed channel of the first campaign.
        /// </summary>
        private void AjouterFonctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Utilisateur.ActionAutorisee(Droit.GestionVoiesCalculees, true, true))
            {
                using (var frm = new FRM_fonctionsCalculer(FichierCampagnes.Campagnes[0], null))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ChargerCampagnes();

                        UCC_graphique.InitialisationGraphique();
                        UCC_graphique.Refresh();

                        Graphique_DisplayedPeriodChanged(UCC_graphique.Graphique, new EventArgs());

                        var nvl_act = new Action() { DateHeure = DateTime.Now, Type = Action.TypeAction.Fichier_AjouterVoieCalcule, Utilisateur = Utilisateur.UtilisateurConnecte, Details = _fichierCampagnes.Campagnes[0].VoiesCalculer[_fichierCampagnes.Campagnes[0].VoiesCalculer.Count - 1].NomComplet };
                        _fichierCampagnes.Actions.Add(nvl_act);
                        _demandeEnregistrement = true;

                        Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.VoieCalculeAjoute, _fichierCampagnes.CheminFichier);

                        // Hides the loading window once the rebuild is done.
                        OptionsGraphiques.MasquerFenetreChargement();
                    }
                }
            }
        }

        /// <summary>
        /// Requires the Imprimer right; the preview window is owned by this window and shown
        /// modally.
        /// </summary>
        private void AperçuAvantImpressionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Utilisateur.ActionAutorisee(Droit.Imprimer, true, true))
            {
                using (var frm = new FRM_apercuImpression(_fichierCampagnes))
                {
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
        }
    }
}
