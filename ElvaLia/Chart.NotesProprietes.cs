/*
 * Drives the chart's mouse tools (dynamic zoom, panning and the time cursor), finds which recorded
 * points lie under a date, and manages annotations, along with the dialogs and context-menu
 * handlers that edit the background, series, vertical scales and time axis. Drag handlers read the
 * press position (clicX, clicY), the zoom captured at press (zoomInitX, zoomInitY) and the pan
 * anchors (ancienX, ancienY), so these must be set before a drag begins. They then rewrite zoom,
 * origin and offset fields on pChartXAxis and pChartYAxis and repaint pictureBox_Chart.
 * Annotations live in pAnnotations: they are added through SauverAnnotation, edited or removed
 * through AjouterNote, and hit-tested by FindAnnotationsGraphique, which redraws the same triangle
 * shapes to decide what the mouse is over. Every dialog opens only while the matching double-click
 * event has a subscriber, and each confirmed dialog raises OnGraphicPropertiesChanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;

namespace ElvaLia
{
    /// <summary>
    /// Classe principale contenant toutes les informations pour tracer un éphéméride
    /// </summary>
    public partial class Chart
    {
        /// <summary>
        /// Evènement de déplacement de souris qui gère le zoom fait par l'utilisateur
        /// </summary>
        /// <param name="e">argument action souris</param>
        private void TraiterMouseMoveZoomD(Graphics g, MouseEventArgs e)
        {
            // With the left button held the movement is a zoom drag on the zone recorded in
            // expAction; with no button held only the cursor image changes, to show which kind of
            // zoom is available at that position.
            if (e.Button == MouseButtons.Left)
            {
                // A drag inside the plot area zooms both axes at once, and every selected
                // non-alarm scale is included.
                if (expAction == ZoneAction.graphique)
                {
                    // A new Cursor is built from the embedded icon stream on every mouse move.
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomD.ico"));
                    float p;
                    float s;
                    // gestion du zoom horizontal  =======================================================================================
                    s = pChartXAxis.zoomX;
                    // Dragging right zooms in logarithmically: the factor is ln(d/100 + e), so d =
                    // 0 keeps zoomInitX exactly, and d = 100 px gives about 1.31 × zoomInitX.
                    // Dragging left divides by d/100 + 1, so 100 px halves the zoom. Both branches
                    // equal zoomInitX at d = 0, so the zoom changes smoothly as the drag crosses
                    // the press point.
                    if (e.X - clicX >= 0)
                        pChartXAxis.zoomX = (float)(zoomInitX * Math.Log((e.X - clicX) / 100 + Math.E));
                    else
                        pChartXAxis.zoomX = (float)(zoomInitX * 1 / ((clicX - e.X) / 100 + 1));
        
                    // The origin is scaled by the zoom ratio r = new/old, then corrected so the
                    // content under the press point stays under it. Example: originX 0, press 200
                    // px from the left edge, r = 2 gives 0 + 400 − 200 = 200.
                    pChartXAxis.originX = pChartXAxis.originX * (pChartXAxis.zoomX / s) + ((clicX - GraphRegion.GetBounds(g).Left) * (pChartXAxis.zoomX / s) - (clicX - GraphRegion.GetBounds(g).Left));

                    // gestion du zoom vertical ==========================================================================================
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        // Alarm scales keep their zoom; only the other selected scales are
                        // rescaled.
                        if (!pChartYAxis[selectedEchelles[i]].EchelleAlarmes)
                        {
                            p = pChartYAxis[selectedEchelles[i]].zoomY;
                            // Here an upward drag (clicY > e.Y) zooms in, using the same
                            // logarithmic and reciprocal curves as the horizontal axis. Each scale
                            // starts from its own initial zoom at position i of zoomInitY.
                            if (clicY - e.Y >= 0)
                                pChartYAxis[selectedEchelles[i]].zoomY = (float)(zoomInitY[i] * Math.Log((clicY - e.Y) / 100 + Math.E));
                            else
                                pChartYAxis[selectedEchelles[i]].zoomY = (float)(zoomInitY[i] * 1 / ((e.Y - clicY) / 100 + 1));
                            // The same anchoring as the horizontal axis, measured from the plot's
                            // top edge, keeps the value under the press row fixed on screen.
                            pChartYAxis[selectedEchelles[i]].originY = pChartYAxis[selectedEchelles[i]].originY * (pChartYAxis[selectedEchelles[i]].zoomY / p) + ((clicY - GraphRegion.GetBounds(g).Top) * (pChartYAxis[selectedEchelles[i]].zoomY / p) - (clicY - GraphRegion.GetBounds(g).Top));
                        }
                    }
                }
                // attention on change l'image du curseur souris selon le type de zoom : horizontal seul, vertical seul, global
                else if (expAction == ZoneAction.axeTemps)
                {
                    // A drag that starts on the time axis zooms horizontally only.
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomDH.ico"));
                    float s;
                    // gestion du zoom horizontal  =======================================================================================
                    s = pChartXAxis.zoomX;
                    
                    if (e.X - clicX >= 0)
                        pChartXAxis.zoomX = (float)(zoomInitX * Math.Log((e.X - clicX) / 100 + Math.E));
                    else
                    {
                        // Dragging left reduces the zoom by 1/(d/100 + 1). Example: 50 px gives
                        // zoomInitX / 1.5.
                        double testZoomX;
                        testZoomX = zoomInitX * 1 / ((clicX - e.X) / 100 +1 );
                        pChartXAxis.zoomX = Convert.ToSingle(testZoomX);
                    }
                        
                    pChartXAxis.originX = pChartXAxis.originX * (pChartXAxis.zoomX / s) + ((clicX - GraphRegion.GetBounds(g).Left) * (pChartXAxis.zoomX / s) - (clicX - GraphRegion.GetBounds(g).Left));
                }
                else if ((int)expAction > 0 && !pChartYAxis[selectedEchelles[(int)expAction - 1]].EchelleAlarmes)
                {
                    // Any other positive expAction names a vertical scale: the scale index is
                    // selectedEchelles[expAction − 1], and alarm scales are excluded by the
                    // condition above. Only that one scale is zoomed.
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomDV.ico"));
                    float y;
                    // gestion du zoom vertical ==========================================================================================
                    y = pChartYAxis[selectedEchelles[(int)expAction - 1]].zoomY;
                    // The curve is the same as in the plot-area case, but the starting zoom is
                    // taken from the first entry of zoomInitY.
                    if (clicY - e.Y >= 0)
                        pChartYAxis[selectedEchelles[(int)expAction - 1]].zoomY = (float)(zoomInitY[0] * Math.Log((clicY - e.Y) / 100 + Math.E));
                    else
                        pChartYAxis[selectedEchelles[(int)expAction - 1]].zoomY = (float)(zoomInitY[0] * 1 / ((e.Y - clicY) / 100 + 1));
                    pChartYAxis[selectedEchelles[(int)expAction - 1]].originY = (float)(pChartYAxis[selectedEchelles[(int)expAction - 1]].originY * (pChartYAxis[selectedEchelles[(int)expAction - 1]].zoomY / y)) + ((clicY - GraphRegion.GetBounds(g).Top) * (pChartYAxis[selectedEchelles[(int)expAction - 1]].zoomY / y) - (clicY - GraphRegion.GetBounds(g).Top));
                }

                // Repaints at once so the new zoom and origin show during the drag.
                pictureBox_Chart.Refresh();
            }
            else
            {
                // attention on change l'image du curseur souris selon le type de zoom : horizontal seul, vertical seul, global
                if (GraphRegion.IsVisible(e.X, e.Y))
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomD.ico"));
                else if (timeLocRegion.IsVisible(e.X, e.Y))
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomDH.ico"));
                else
                {
                    // Scale regions are checked in the same order as selectedEchelles, because
                    // echRegions[i] is paired with selectedEchelles[i]. Alarm scales offer no
                    // vertical zoom cursor.
                    bool l = false;
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (echRegions[i].IsVisible(e.X, e.Y) && !pChartYAxis[selectedEchelles[i]].EchelleAlarmes)
                        {
                            pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomDV.ico"));
                            l = true;
                            break;
                        }
                    }
                    // Outside the plot, the time axis and every zoomable scale, the no-entry
                    // cursor signals that nothing can be zoomed.
                    if (!l)
                        pictureBox_Chart.Cursor = Cursors.No;
                }
            }
        }

        /// <summary>
        /// Evènement de déplacement de souris qui gère le déplacement fait par l'utilisateur
        /// </summary>
        /// <param name="e">argument action souris</param>
        private void TraiterMouseMoveTranslation(Graphics g, MouseEventArgs e)
        {
            // Panning sets offsets relative to the anchors ancienX and ancienY instead of adding
            // to them, so each move rewrites the whole displacement. Moving the mouse right or
            // down gives a negative offset.
            if (e.Button == MouseButtons.Left)
            {
                // attention on change l'image du curseur souris selon le type de déplacement : horizontal seul, vertical seul, global
                if (expAction == ZoneAction.graphique)
                {
                    // A plot-area drag pans time and every selected non-alarm scale together.
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHand.ico"));
                    // gestion du décalage horizontal ==========================================================================================
                    pChartXAxis.decalageX = pChartXAxis.ancienX - e.X;
                    // gestion du décalage vertical ============================================================================================
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (!pChartYAxis[selectedEchelles[i]].EchelleAlarmes)
                        {
                            pChartYAxis[selectedEchelles[i]].decalageY = pChartYAxis[selectedEchelles[i]].ancienY - e.Y;
                           
                        }
                    }
                }
                else if (expAction == ZoneAction.axeTemps)
                {
                    // A drag on the time axis pans horizontally only.
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHandH.ico"));
                    // gestion du décalage horizontal ==========================================================================================
                    pChartXAxis.decalageX = pChartXAxis.ancienX - e.X;
                }
                else if ((int)expAction > 0)
                {
                    // A drag on a scale region pans that single scale, found as
                    // selectedEchelles[expAction − 1]. Unlike zooming, alarm scales are not
                    // excluded here.
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHandV.ico"));
                    // gestion du décalage vertical ============================================================================================
                    pChartYAxis[selectedEchelles[(int)expAction - 1]].decalageY = pChartYAxis[selectedEchelles[(int)expAction - 1]].ancienY - e.Y;
                
                }
                // Repaints after each move so the chart follows the hand cursor.
                pictureBox_Chart.Refresh();
            }
            else
            {
                // attention on change l'image du curseur souris selon le type de déplacement : horizontal seul, vertical seul, global
                if (GraphRegion.IsVisible(e.X, e.Y))
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.openHand.ico"));
                else if (timeLocRegion.IsVisible(e.X, e.Y))
                    pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.openHandH.ico"));
                else
                {
                    bool l = false;
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        // Every scale region, alarm scales included, shows the vertical hand
                        // cursor, because vertical panning allows them.
                        if (echRegions[i].IsVisible(e.X, e.Y))
                        {
                            pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.openHandV.ico"));
                            l = true;
                            break;
                        }
                    }
                    if (!l)
                        pictureBox_Chart.Cursor = Cursors.No;
                }
            }
        }

        /// <summary>
        /// Evènement de déplacement de souris qui gère le curseur temporel
        /// </summary>
        /// <param name="e">argument action souris</param>
        private void TraiterMouseMoveCurseur(Graphics g, MouseEventArgs e)
        {
            // The cross cursor shows only over the plot area, but scanning continues while the
            // button is held anywhere.
            if (GraphRegion.IsVisible(e.X, e.Y))
                pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.cross.ico"));
            else
                pictureBox_Chart.Cursor = Cursors.No;
            if (e.Button == MouseButtons.Left)
            {
                // Converts the mouse column to a date: (originX + pixels from the left edge) ×
                // periodeSec / (width × zoomX) seconds after debutPeriode. Example: width 1000,
                // zoomX 2, originX 1000, mouse 250 px in, one-hour period gives 1250 × 3600 / 2000
                // = 2250 s.
                DateTime testDate = debutPeriode.AddSeconds((pChartXAxis.originX + (e.X - GraphRegion.GetBounds(g).Left)) * periodeSec / (GraphRegion.GetBounds(g).Width * pChartXAxis.zoomX));
                // Uses nearest-point mode (segmentSearch false), which picks the closest recorded
                // point, not the start of the segment.
                FindPointeursX(testDate, false, true);
                pictureBox_Chart.Refresh();
                // Raises the scan event after the repaint, so subscribers read pointers and
                // datePointee already set by FindPointeursX.
                OnChartScan(new EventArgs());
            }
        }

        /// <summary>
        /// Calcul à quelles dates se trouve le pointeur souris
        /// </summary>
        /// <param name="mousePosDate">date et heure du pointeur souris</param>
        /// <param name="segmentSearch">recherche sur le segment</param>
        /// <param name="scanEnCours">le scanner est-il actif</param>
        private void FindPointeursX(DateTime mousePosDate, bool segmentSearch, bool scanEnCours)
        {
            // Sets pointeurX on each series to the index of a recorded point near mousePosDate, or
            // −1 when the series does not take part. It also sets datePointee and
            // indexPremierPointScan from the first series that kept a pointer.
            double minAlldates = 0;
            voieNote = -1;
            // recherche, trajectoire/trajectoire ou ponctuelle/ponctuelle des valeurs sélectionnées par le clic souris
            // le pointeur de la série reçoit l'index du point sélectionné
            for (int s = 0; s <= pChartSeries.Count - 1; s++)
            {
                // A series with no recorded points gets pointer −1 and is skipped by every later
                // pass.
                if (pChartSeries[s].pointsEnregistres.Count > 0)
                {
                    pChartSeries[s].pointeurX = 0;
                    // The scan starts at indiceMin + 1 so that i − 1 is always within range. If
                    // indiceMin + 1 exceeds indiceMax the loop does not run and the pointer stays
                    // 0.
                    for (int i = pChartSeries[s].indiceMin + 1; i <= pChartSeries[s].indiceMax; i++)
                    {
                        // Segment mode returns the point just before the first point at or after
                        // the date, that is, the start of the segment that contains the date.
                        if (segmentSearch)
                        {
                            if (pChartSeries[s].pointsEnregistres[i].d >= mousePosDate)
                            {
                                pChartSeries[s].pointeurX = i - 1;
                                break;
                            }
                        }
                        else
                        {
                            if (pChartSeries[s].pointsEnregistres[i].d >= mousePosDate)
                            {
                                // Nearest mode compares the two points around the date, and a tie
                                // goes to the later one. Example: points at 10:00 and 10:05 with
                                // the date 10:03 give 3 min against 2 min, so the 10:05 index is
                                // chosen.
                                if (Math.Abs(pChartSeries[s].pointsEnregistres[i].d.Subtract(mousePosDate).TotalMilliseconds) <= Math.Abs(pChartSeries[s].pointsEnregistres[i - 1].d.Subtract(mousePosDate).TotalMilliseconds))
                                    pChartSeries[s].pointeurX = i;
                                else
                                    pChartSeries[s].pointeurX = i - 1;
                                break;
                            }
                        }
                        // If no point reaches the date, the last scanned index (indiceMax) is
                        // kept.
                        if (i == pChartSeries[s].indiceMax)
                            pChartSeries[s].pointeurX = i;
                    }
                }
                else
                    pChartSeries[s].pointeurX = -1;
            }

            // si aucune voie n'est sélectionnée par le scan souris on cherche la plus proche dans le temps parmi toutes les voies tracées
            if (!segmentSearch && voieSurlignee == -1)
            {
                // The starting best distance is the width of the visible range, so a series only
                // wins if its point is nearer than that. If none is, startDateSearch stays
                // firstVisibleDate.
                minAlldates = Math.Abs(lastVisibleDate.Subtract(firstVisibleDate).TotalMilliseconds);
                DateTime startDateSearch = firstVisibleDate;
                for (int s = 0; s <= pChartSeries.Count - 1; s++)
                {
                    if (pChartSeries[s].pointeurX != -1)
                    {
                        // Keeps the date of the recorded point closest to the mouse across all
                        // series, and the first series wins among equal distances.
                        if (minAlldates > Math.Abs(pChartSeries[s].pointsEnregistres[pChartSeries[s].pointeurX].d.Subtract(mousePosDate).TotalMilliseconds))
                        {
                            minAlldates = Math.Abs(pChartSeries[s].pointsEnregistres[pChartSeries[s].pointeurX].d.Subtract(mousePosDate).TotalMilliseconds);
                            startDateSearch = pChartSeries[s].pointsEnregistres[pChartSeries[s].pointeurX].d;
                        }
                    }
                }
                // on supprime les autres voies de cette recherche qui ne sont pas sélectionnées
                for (int s = 0; s <= pChartSeries.Count - 1; s++)
                {
                    if (pChartSeries[s].pointsEnregistres.Count > 0)
                    {
                        // Only series whose pointed point has exactly the winning date keep their
                        // pointer. Series sampled at the same instant all stay selected.
                        if (pChartSeries[s].pointsEnregistres[pChartSeries[s].pointeurX].d != startDateSearch)
                            pChartSeries[s].pointeurX = -1;
                    }
                    else
                        pChartSeries[s].pointeurX = -1;
                }
            }

            // si une seule voie est sélectionnée par le survol de souris sur son axe
            if (voieSurlignee != -1)
                for (int s = 0; s <= pChartSeries.Count - 1; s++)
                    if (s != voieSurlignee)
                        pChartSeries[s].pointeurX = -1;

            // If no series kept a pointer, datePointee falls back to debutPeriode and
            // indexPremierPointScan keeps its earlier value.
            datePointee = debutPeriode;
            for (int s = 0; s <= pChartSeries.Count - 1; s++)
            {
                if (pChartSeries[s].pointeurX != -1)
                {
                    // Series order decides: the lowest-index series with a pointer supplies the
                    // scan index and date.
                    indexPremierPointScan = pChartSeries[s].pointeurX;
                    datePointee = pChartSeries[s].pointsEnregistres[pChartSeries[s].pointeurX].d;
                    break;
                }
            }
        }

        /// <summary>
        /// Ajout d'une note à la position voulue
        /// </summary>
        /// <param name="dateCommentaire">date de la remarque</param>
        /// <param name="numeroVoieCommentaire">index de la voie d'affichage (-1 si non relatif à une voie)</param>
        private void AjouterNote(DateTime dateCommentaire, int numeroVoieCommentaire)
        {
            // An empty result, whether from a cancelled or blank entry, ends in useCursorNote =
            // true and, for an existing note, in the note's removal.
            string strNoteSaisie = "";
            // With no notes yet the note can only be new, so the user is prompted with empty text
            // and a note is created only if text was entered.
            if (pAnnotations.Count == 0)
            {
                strNoteSaisie = SaisieNote(numeroVoieCommentaire, dateCommentaire, "");
                if (!string.IsNullOrEmpty(strNoteSaisie))
                {
                    SauverAnnotation(DateTime.Now.Ticks, numeroVoieCommentaire, dateCommentaire, strNoteSaisie);
                    if (AnnotationsAdd != null)
                    {
                        // The added note is read back as the last entry of Annotations after
                        // SauverAnnotation has appended it.
                        AnnotationsAdd(Annotations[Annotations.Count - 1], new EventArgs());
                    }
                }
            }
            else
            {
                // A note is identified by its exact date and series index, so a second note at the
                // same date and series edits the first one instead of adding another.
                bool existeDeja = false;
                for (int i = 0; i <= pAnnotations.Count - 1; i++)
                {
                    if (pAnnotations[i].DateComm == dateCommentaire && pAnnotations[i].NumSerieComm == numeroVoieCommentaire)
                    {
                        existeDeja = true;
                        // The prompt is filled with the current text, and whatever comes back
                        // replaces it, including an empty string.
                        strNoteSaisie = SaisieNote(numeroVoieCommentaire, dateCommentaire, pAnnotations[i].TexteComm);
                        pAnnotations[i].TexteComm = strNoteSaisie;
                        string strToolTip = "";
                        if (TypeCampagne == CampaignTypes.Ponctuelle)
                            strToolTip += strNoteSaisie;
                        else
                            strToolTip += dateCommentaire.ToString(GraphicModule.DATEANDTIME_FORMAT) + "\r\n" + strNoteSaisie;
                        // The tooltip is rebuilt in the format SauverAnnotation uses: the text
                        // alone for point campaigns, the date then the text otherwise.
                        pAnnotations[i].tooltipComm.SetToolTip(pictureBox_Chart, strToolTip);
                        // Non-empty text means an edit and raises AnnotationsChanged. Empty text
                        // deletes the note and raises AnnotationsDelete with the removed object.
                        if (!string.IsNullOrEmpty(strNoteSaisie))
                        {
                            if (AnnotationsChanged != null)
                            {
                                AnnotationsChanged(pAnnotations[i], new EventArgs());
                            }
                        }
                        else
                        {
                            // on supprime la note vide
                            NoteGraphique supprNote = pAnnotations[i];
                            Annotations.Remove(supprNote);
                            if (AnnotationsDelete != null)
                            {
                                AnnotationsDelete(supprNote, new EventArgs());
                            }
                        }
                        break;
                    }
                }
                // Same path as the first-note case: the entry is saved only if non-empty, then
                // AnnotationsAdd is raised.
                if (!existeDeja)
                {
                    strNoteSaisie = SaisieNote(numeroVoieCommentaire, dateCommentaire, "");
                    if (!string.IsNullOrEmpty(strNoteSaisie))
                    {
                        SauverAnnotation(DateTime.Now.Ticks, numeroVoieCommentaire, dateCommentaire, strNoteSaisie);
                        if (AnnotationsAdd != null)
                        {
                            AnnotationsAdd(Annotations[Annotations.Count - 1], new EventArgs());
                        }
                    }
                }
            }
            // on réinitialise les variables de test
            if (string.IsNullOrEmpty(strNoteSaisie))
                useCursorNote = true;
            else
            {
                // After a saved or edited note the annotation cursor is switched off and the
                // pending series for the note (voieNote) is cleared.
                useCursorNote = false;
                voieNote = -1;
            }
            pictureBox_Chart.Refresh();
        }

        /// <summary>
        /// Fenêtre de saisie de note
        /// </summary>
        /// <param name="numVoieNote">index de la voie d'affichage (-1 si non relatif à une voie)</param>
        /// <param name="dateHeureComm">date de la remarque</param>
        /// <param name="ancienCommentaire">texte de l'ancien commentaire</param>
        private string SaisieNote(int numVoieNote, DateTime dateHeureComm, string ancienCommentaire)
        {
            string strInputBox = "";
            string strNomCompletVoie = "";
            int i;

            // A negative series index marks a note that belongs to no series and gets the
            // general-note label; otherwise the series' full name heads the prompt.
            if (numVoieNote < 0)
                strNomCompletVoie = Traductions.trad_BelneVia_Note_Generale;
            else
                strNomCompletVoie = pChartSeries[numVoieNote].GetNomCompletVoie(true);

            InputBox inboxComm = new InputBox();
            // Entry is limited to 30 characters, and the result is truncated to 30 again below.
            inboxComm.MaxInputLength = 30;
            if (TypeCampagne == CampaignTypes.Ponctuelle)
            {
                // For point campaigns the prompt shows the measurement place instead of the date.
                // The place is found at the index of the first point of series 0 whose date equals
                // the note date exactly. If no date matches, no box appears and an empty string is
                // returned.
                for (i = 0; i <= pChartSeries[0].pointsEnregistres.Count - 1; i++)
                {
                    if (pChartSeries[0].pointsEnregistres[i].d == dateHeureComm)
                    {
                        strInputBox = inboxComm.ShowInputBox(strNomCompletVoie + "\r\n" + pLieuxMesures[i].NomLieu + "\r\n\r\n" + Traductions.trad_BelneVia_30_car_max + " :", Traductions.trad_BelneVia_Annotation, ancienCommentaire);
                        break;
                    }
                }
            }
            else
                strInputBox = inboxComm.ShowInputBox(strNomCompletVoie + "\r\n" + dateHeureComm.ToString(GraphicModule.DATEANDTIME_FORMAT) + "\r\n\r\n" + Traductions.trad_BelneVia_30_car_max + " :", Traductions.trad_BelneVia_Annotation, ancienCommentaire);
            if (!string.IsNullOrEmpty(strInputBox))
            {
                // Text longer than 30 characters is cut to its first 30.
                if (strInputBox.Length > 30)
                    strInputBox = strInputBox.Substring(0, 30);
            }
            // on remet le  bon curseur si la zone de saisie (input box) est annulée
            else
                SelectTool(GraphicModule.GraphTools.annotation);

            // An empty return has already reselected the annotation tool, which restores its
            // cursor.
            return strInputBox;
        }

        /// <summary>
        /// Ajout d'une note à la liste des annotations
        /// </summary>
        /// <param name="idRemarque">id de l'annotation</param>
        /// <param name="numChannel">index de la voie d'affichage (-1 si non relatif à une voie)</param>
        /// <param name="dateRemarque">date de la remarque</param>
        /// <param name="strRemarque">texte de l'annotation</param>
        public void SauverAnnotation(long idRemarque, int numChannel, DateTime dateRemarque, string strRemarque)
        {
            // Builds the note, links it to a point index, creates its tooltip and appends it to
            // pAnnotations. The caller chooses the id; AjouterNote passes DateTime.Now.Ticks.
            NoteGraphique newNote = new NoteGraphique();
            newNote.IdComm = idRemarque;
            newNote.NumSerieComm = numChannel;
            newNote.DateComm = dateRemarque;
            newNote.TexteComm = strRemarque;
            // on recherche l'index du point dont la date correspond à la remarque
            if (numChannel >= 0)
            {
                // The note is tied to the first point of its series whose date is at or after the
                // note date. FindAnnotationsGraphique reads that point's value to place the marker
                // vertically.
                for (int i = 0; i <= pChartSeries[newNote.NumSerieComm].pointsEnregistres.Count - 1; i++)
                    if (pChartSeries[newNote.NumSerieComm].pointsEnregistres[i].d >= newNote.DateComm)
                    {
                        newNote.IndexPointComm = i;
                        break;
                    }
            }
            else
                newNote.IndexPointComm = -1;

            // Each note owns its own ToolTip on pictureBox_Chart, with text in the same format as
            // AjouterNote.
            newNote.tooltipComm = new ToolTip();
            string strToolTip = "";
            if (TypeCampagne == CampaignTypes.Ponctuelle)
                strToolTip += strRemarque;
            else
                strToolTip += dateRemarque.ToString(GraphicModule.DATEANDTIME_FORMAT) + "\r\n" + strRemarque;
            newNote.tooltipComm.SetToolTip(this.pictureBox_Chart, strToolTip);
            // The tooltip starts inactive with no delay. FindAnnotationsGraphique turns it on
            // while the mouse is over the note's triangle.
            newNote.tooltipComm.Active = false;
            newNote.tooltipComm.InitialDelay = 0;
            pAnnotations.Add(newNote);
        }

        /// <summary>
        /// Regarde si le curseur souris survole ou pas une annotation
        /// </summary>
        /// <param name="objGr">graphique</param>
        /// <param name="mouseLocation">position souris</param>
        /// <param name="ajoutNote">ajout d'une note à la list des annotations</param>
        /// <param name="notesGenerales">notes concernant la totalité des voies </param>
        private bool FindAnnotationsGraphique(Graphics objGr, System.Drawing.Point mouseLocation, bool ajoutNote, bool notesGenerales)
        {
            // Rebuilds each note's triangle and tests the mouse against it. The first hit either
            // opens the note for editing (ajoutNote) or activates its tooltip, and the method
            // returns whether any note was hit.
            bool bolNoteSurveillee = false;
            // Nothing is tested when notes are hidden, and all tooltips are then switched off
            // below.
            if (TracerNotes && pAnnotations.Count > 0)
            {
                for (int i = 0; i <= pAnnotations.Count - 1; i++)
                {
                    NoteGraphique tmpNote = pAnnotations[i];
                    // on affiche juste des triangles en pointe supérieure ou inférieure
                    if (notesGenerales)
                    {
                        // General mode tests only notes with a negative series index and text,
                        // dated within the visible range.
                        if (!string.IsNullOrEmpty(tmpNote.TexteComm) && tmpNote.NumSerieComm < 0 && tmpNote.DateComm >= firstVisibleDate && tmpNote.DateComm <= lastVisibleDate)
                        {
                            // The note's column is its seconds since debutPeriode × pasW, moved by
                            // the pan offset and the zoom origin, from the plot's left edge.
                            float x = (float)(GraphRegion.GetBounds(objGr).X + tmpNote.DateComm.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                            PointF[] triOriginal = new PointF[3];
                            // General notes sit just above the plot: the apex is 2 px above the
                            // top edge and the 10 px wide base is 10 px above it.
                            triOriginal[0] = new PointF(x, GraphRegion.GetBounds(objGr).Top - 2);
                            triOriginal[1] = new PointF(x - 5, GraphRegion.GetBounds(objGr).Top - 10);
                            triOriginal[2] = new PointF(x + 5, GraphRegion.GetBounds(objGr).Top - 10);
                            GraphicsPath gp = new GraphicsPath();
                            gp.AddPolygon(triOriginal);
                            Region triNote = new Region(gp);
                            if (triNote.IsVisible(mouseLocation.X, mouseLocation.Y))
                            {
                                bolNoteSurveillee = true;
                                // le curseur de souris passé dessus
                                if (ajoutNote == true)
                                {
                                    // Clicking a note reopens it through AjouterNote with the
                                    // note's own date and series, which leads to the edit path.
                                    AjouterNote(tmpNote.DateComm, tmpNote.NumSerieComm);
                                }
                                else
                                {
                                    // on affiche les propriétés de la note
                                    pAnnotations[i].tooltipComm.Active = true;
                                }
                                // Only the first note hit is handled, so among overlapping
                                // triangles the one earliest in the list wins.
                                break;
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(tmpNote.TexteComm) && tmpNote.NumSerieComm >= 0 && tmpNote.DateComm >= firstVisibleDate && tmpNote.DateComm >= debutPeriode && tmpNote.DateComm <= lastVisibleDate && tmpNote.DateComm <= finPeriode && ChannelIsSelected(tmpNote.NumSerieComm))
                    {
                        // il faut retrouver l'abscisse de la note
                        float x = (float)(GraphRegion.GetBounds(objGr).X + tmpNote.DateComm.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                        // et retrouver l'ordonnée du point relatif à la série sur laquelle se trouve la remarque
                        float y = (float)(GraphRegion.GetBounds(objGr).Top + GraphRegion.GetBounds(objGr).Height * pChartYAxis[pChartSeries[tmpNote.NumSerieComm].Ech].zoomY + pChartYAxis[pChartSeries[tmpNote.NumSerieComm].Ech].Min * pChartYAxis[pChartSeries[tmpNote.NumSerieComm].Ech].pasH - pChartSeries[tmpNote.NumSerieComm].GetValueAt(tmpNote.IndexPointComm) * pChartYAxis[pChartSeries[tmpNote.NumSerieComm].Ech].pasH - pChartYAxis[pChartSeries[tmpNote.NumSerieComm].Ech].decalageY - pChartYAxis[pChartSeries[tmpNote.NumSerieComm].Ech].originY);
                        // Series notes must lie within both the visible range and the period, and
                        // their series must be selected. The ordinate comes from the series'
                        // scale. Example: top 50, height 400, zoomY 1, Min 0, pasH 4, value 25 and
                        // no offset give 50 + 400 + 0 − 100 = 350.
                        PointF[] triOriginal = new PointF[3];
                        // The triangle normally sits above the point with its apex pointing down
                        // at it. TraceInverse puts it below, pointing up.
                        if (!tmpNote.TraceInverse)
                        {
                            triOriginal[0] = new PointF(x, y - 2);
                            triOriginal[1] = new PointF(x - 5, y - 10);
                            triOriginal[2] = new PointF(x + 5, y - 10);
                        }
                        else
                        {
                            triOriginal[0] = new PointF(x, y + 2);
                            triOriginal[1] = new PointF(x - 5, y + 10);
                            triOriginal[2] = new PointF(x + 5, y + 10);
                        }
                        GraphicsPath gp = new GraphicsPath();
                        gp.AddPolygon(triOriginal);
                        Region triNote = new Region(gp);
                        if (triNote.IsVisible(mouseLocation.X, mouseLocation.Y))
                        {
                            bolNoteSurveillee = true;
                            // le curseur de souris passé dessus
                            if (ajoutNote == true)
                            {
                                AjouterNote(tmpNote.DateComm, tmpNote.NumSerieComm);
                            }
                            else
                            {
                                // on affiche les propriétés de la note
                                pAnnotations[i].tooltipComm.Active = true;
                            }
                            break;
                        }
                    }
                }
            }
            // on inhibe tous les tooltip des notes qui ne doivent pas s'afficher
            if (!bolNoteSurveillee)
            {
                // When no note is hovered, every tooltip is switched off, so a tooltip turned on
                // earlier does not stay visible.
                if (pAnnotations.Count > 0)
                {
                    for (int i = 0; i <= pAnnotations.Count - 1; i++)
                    {
                        pAnnotations[i].tooltipComm.Active = false;
                    }
                }
            }
            return bolNoteSurveillee;
        }

        /// <summary>
        /// Opens the background dialog only while DoubleClickArrierePlan has a subscriber. On OK it
        /// copies the gradient colours, gradient direction, grid colour choice and time-range
        /// display settings, then raises OnGraphicPropertiesChanged.
        /// </summary>
        public void AfficherProprietesArrierePlan()
        {
            BackgroundProperties_Frm fr = new BackgroundProperties_Frm(this);
            if (DoubleClickArrierePlan != null)
            {
                if (fr.ShowDialog() == DialogResult.OK)
                {
                    this.BackGroundColor1 = fr.Button_BackColor1.BackColor;
                    this.BackGroundColor2 = fr.Button_BackColor2.BackColor;
                    // The combo box index is cast straight to the gradient-direction enum, so the
                    // list order must match the enum order.
                    this.OrientationDegrade = (GraphicModule.sensDegrade)(short)fr.ComboBox_Degrade.SelectedIndex;
                    this.UseAxisGridColor = fr.Radio_GridCouleurAxe.Checked;
                    this.GridLinesColor = fr.Button_GridCouleur.BackColor;
                    this.ShowPlageTemps = fr.CheckBox_afficherPlages.Checked;
                    this.PlageColor = fr.Button_PlageColor.BackColor;
                    OnGraphicPropertiesChanged(new EventArgs());
                }
                fr.Dispose();
            }
        }

        /// <summary>
        /// Edits the series whose id is in SerieSurlignee. The dialog receives the series object,
        /// and on OK the scales are recomputed through GestionEchelles before the change event is
        /// raised.
        /// </summary>
        public void AfficheProprietesSerie()
        {
            Serie tmpChannel = GetChannelById(this.SerieSurlignee);
            SerieProperties_Frm fr = new SerieProperties_Frm(tmpChannel, tmpChannel.UniteModifiable);
            double LimitVbas = tmpChannel.LimitB;
            double LimitVhaut = tmpChannel.LimitH;
            string NomDeLaVoie = tmpChannel.NomVoie;
            // The dialog opens only while DoubleClickSerie has a subscriber, but the form is
            // disposed in both cases.
            if (DoubleClickSerie != null)
                if (fr.ShowDialog() == DialogResult.OK)
                {
                    GestionEchelles(false, false);
                    OnGraphicPropertiesChanged(new EventArgs());
                }
            fr.Dispose();
        }

        /// <summary>
        /// Context-menu handler for a series item. It does nothing in the light version.
        /// </summary>
        public void EventHandlerSerie(object sender, EventArgs e)
        {
            {
                if (!lightversion)
                {


                    long idVoie = 0;

                    // The menu item's Tag holds the series id (IdVoie), not its position.
                    idVoie = Convert.ToInt32(((SOFT_DESIGNUI.MenuToolbar.CustomMenuItem)sender).Tag);

                    // The matching position becomes voieSurlignee. If no series has that id,
                    // voieSurlignee keeps its earlier value, but the event is still raised.
                    for (int i = 0; i < this.ChartSeries.Count; i++)
                        if (this.ChartSeries[i].IdVoie == idVoie)
                        {
                            voieSurlignee = i;
                            break;
                        }
                    OnDoubleClickSerie(new ChartEventArgs(idVoie));
                
            }}

        }

        public void EventHandlerEchelle(object sender, EventArgs e)
        {
            // The menu item's Tag becomes the item number passed with the double-click event for
            // the scale.
            ChartEventArgs ee = new ChartEventArgs(Convert.ToInt64(((SOFT_DESIGNUI.MenuToolbar.CustomMenuItem)sender).Tag));
            OnDoubleClickEchelle(ee);
        }


        /// <summary>
        /// Fenêtre de propriétés de l'échelle verticale
        /// </summary>
        /// <param name="e">id de l'échelle</param>
        public void AfficherProprietesEchelle(ChartEventArgs e)
        {
            YAxis echToEdit = null;
            // NumeroItem is used directly as the index into ChartYAxis. Alarm scales are skipped
            // and get no dialog.
            echToEdit = this.ChartYAxis[Convert.ToInt32(e.NumeroItem)];
            Graphics objGr = this.pictureBox_Chart.CreateGraphics();
            if (!echToEdit.EchelleAlarmes)
            {
                EchelleProperties_Frm fr = new EchelleProperties_Frm(echToEdit, this.GraphRegion.GetBounds(objGr).Height);
                // Sub-divisions are offered only when the new visual style is off.
                fr.AfficherSousDivision = !this.NouveauVisuel;
                if (DoubleClickEchelle != null)
                {
                    if (fr.ShowDialog() == DialogResult.OK)
                    {
                        objGr = this.pictureBox_Chart.CreateGraphics();
                        // The zoom is the full scale range over the range chosen in the dialog.
                        // Example: Max 100, Min 0, chosen 20 to 70 gives zoomY 2.
                        echToEdit.zoomY = (float)((echToEdit.Max - echToEdit.Min) / (double)(fr.NumericUpDown_Max.Value - fr.NumericUpDown_Min.Value));
                        // The origin moves the chosen maximum to the top edge. Continuing the
                        // example with height 400: (100 − 70) × (400 × 2 / 100) = 240 px.
                        echToEdit.originY = (echToEdit.Max - (double)fr.NumericUpDown_Max.Value) * (this.GraphRegion.GetBounds(objGr).Height * echToEdit.zoomY / (echToEdit.Max - echToEdit.Min));
                        echToEdit.IntervalleAuto = fr.RadioButton_MarkAuto.Checked;
                        if (fr.RadioButton_MarkCustom.Checked)
                        {
                            echToEdit.Intervalle = (float)fr.NumericUpDown_Intervalle.Value;
                            double tmpNombreDivisions = echToEdit.Max - echToEdit.Min;
                            // With a custom interval, the division count is range / interval.
                            // Example: range 100 with interval 25 gives 4.
                            echToEdit.NombreDivisions = tmpNombreDivisions / (double)echToEdit.Intervalle;
                            long tmpdecalage = 0;
                            // The offset stays 0 when Max is a multiple of the interval; otherwise
                            // it is interval × 1000 − Max.
                            if (echToEdit.Max % echToEdit.Intervalle != 0)
                                tmpdecalage = (long)(echToEdit.Intervalle * 1000 - echToEdit.Max);
                            echToEdit.decalage = tmpdecalage;
                        }
                        echToEdit.Subdivisions = (short)fr.NumericUpDown_Subdivisions.Value;
                        echToEdit.CouleurAxe = fr.Button_Couleur.BackColor;
                        echToEdit.GridLines = fr.CheckBox_Grid.Checked;
                        OnGraphicPropertiesChanged(new EventArgs());
                    }
                    fr.Dispose();
                }
            }
        }

        public void EventHandlerTempsLieux(object sender, EventArgs e)
        {
            // Item number −1 is passed for the time axis.
            OnDoubleClickAbscisse(new ChartEventArgs(-1));
        }

        /// <summary>
        /// Fenêtre de propriétés pour l'échelle de temps 
        /// </summary>
        public void AfficherProprietesAbcisse()
        {
            // The dialog opens only while DoubleClickAbscisse has a subscriber. On OK it applies
            // the time mode, tick settings, colour, grid and, if the dates changed, a new zoom and
            // origin.
            TimeProperties_Frm fr = new TimeProperties_Frm(this.ChartXAxis, this.DebutDePeriode, this.FinDePeriode);
            if (DoubleClickAbscisse != null)
            {
                if (fr.ShowDialog() == DialogResult.OK)
                {
                    Graphics objGr = this.pictureBox_Chart.CreateGraphics();
                    float tmpLargeurX;
                    // The usable time-axis width is the time region's width minus 110 px.
                    tmpLargeurX = this.timeLocRegion.GetBounds(objGr).Width - 110;
                    DateTime tmpDateDebut = fr.DateTimePicker_From.Value;
                    DateTime tmpDateFin = fr.DateTimePicker_To.Value;
                    this.ChartXAxis.TempsRelatif = fr.RadioButton_TempsRel.Checked;
                    this.ChartXAxis.IntervalleAuto = fr.RadioButton_MarkAuto.Checked;
                    if (fr.RadioButton_MarkCustom.Checked)
                        this.ChartXAxis.TimeIntervalleIndex = (short)fr.DomainUpDown_Marks.SelectedIndex;
                    this.ChartXAxis.CouleurAxe = fr.Button_Couleur.BackColor;
                    // Zoom and origin are recomputed only when either date differs from the axis'
                    // current dates, so a dialog confirmed without date changes keeps the current
                    // view.
                    if (ChartXAxis.DateDebut != fr.DateTimePicker_From.Value || ChartXAxis.DateFin != fr.DateTimePicker_To.Value)
                    {
                        // Zoom is the whole period over the chosen span. Example: a 86400 s period
                        // viewed over 21600 s gives zoomX 4.
                        ChartXAxis.zoomX = (float)(this.PeriodeEnSecondes / tmpDateFin.Subtract(tmpDateDebut).TotalSeconds);
                        // The origin scrolls to the chosen start. Continuing the example with a
                        // usable width of 890 and a start 43200 s in: 890 × 4 × 0.5 = 1780.
                        ChartXAxis.originX = tmpLargeurX * ChartXAxis.zoomX * tmpDateDebut.Subtract(this.DebutDePeriode).TotalSeconds / this.PeriodeEnSecondes;
                    }
                    this.ChartXAxis.GridLines = fr.CheckBox_Grid.Checked;
                    OnGraphicPropertiesChanged(new EventArgs());
                }
                fr.Dispose();
            }
        }

        /// <summary>
        /// Menu clic droit suite à une manipulation d'outil de graphe
        /// </summary>
        /// <param name="sender">évènement ayant déclenché la séquence</param>
        /// <param name="e">arguments</param>
        public void EventHandlerTool(object sender, EventArgs e)
        {
            // surlignage de l'outil sélectionné
            SOFT_DESIGNUI.MenuToolbar.CustomMenuItem tmpMenu = (SOFT_DESIGNUI.MenuToolbar.CustomMenuItem)sender;
            // An unknown Tag leaves the default pointer tool.
            GraphicModule.GraphTools tmpTool = GraphicModule.GraphTools.pointeur;
            switch (tmpMenu.Tag.ToString())
            {
                case "Arrow":
                    tmpTool = GraphicModule.GraphTools.pointeur;
                    break;
                case "Cross":
                    tmpTool = GraphicModule.GraphTools.curseur;
                    break;
                case "ZoomP":
                    tmpTool = GraphicModule.GraphTools.zoomAvant;
                    break;
                case "ZoomM":
                    tmpTool = GraphicModule.GraphTools.zoomArriere;
                    break;
                case "ZoomD":
                    tmpTool = GraphicModule.GraphTools.zoomDynamique;
                    break;
                case "Hand":
                    tmpTool = GraphicModule.GraphTools.deplacement;
                    break;
                case "Note":
                    tmpTool = GraphicModule.GraphTools.annotation;
                    break;
            }
            // The tool is selected before the right-click event is raised and the chart repainted,
            // so subscribers and the repaint see the new tool.
            this.SelectTool(tmpTool);
            this.OnRightClickMenu(e);
            this.pictureBox_Chart.Refresh();
        }

        public void EventHandlerView(object sender, EventArgs e)
        {
            // Item number −2 is passed for the background.
            ChartEventArgs ee = new ChartEventArgs(-2);
            OnDoubleClickArrierePlan(ee);
        }
    }
}
