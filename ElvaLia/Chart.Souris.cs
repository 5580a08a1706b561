/*
 * Handles mouse press, move and release on the chart's picture box, turning pixel positions into
 * chart state: which series is highlighted, which instant is pointed, and how the time axis and
 * value scales are zoomed or shifted. A press records in expAction which zone the gesture started
 * in: the plot area, the time axis, or a scale strip numbered from 1. Move handlers use expAction
 * to choose cursors and, for pointer zoom, to size the zoom frame rectCadreZoomGraph. The release
 * handler applies the zoom or translation from that state, then resets expAction. View state lives
 * in pChartXAxis (zoomX, originX, decalageX) and the pChartYAxis entries (zoomY, originY,
 * decalageY), which drawing reads after each Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ElvaLia.GraphicModule;
namespace ElvaLia
{
    public partial class Chart
    {
        //Actions possibles (les valeurs positives désignent une échelle)
        public enum ZoneAction
        {
            /// <summary>
            /// A positive value n designates selectedEchelles[n - 1] and echRegions[n - 1]; the
            /// press handlers build it by casting i + 1, so values above 1 occur even though only
            /// echelleVoies is named. aucune means no gesture is in progress.
            /// </summary>
            aucune = 0,
            /// <summary>
            /// The zones that are not scales are negative, so the test (int)expAction &gt; 0 picks
            /// out exactly the scale strips.
            /// </summary>
            graphique = -1,
            axeTemps = -2,
            echelleVoies = 1
        }

        /// <summary>
        /// In pointer mode, a click on an annotation takes priority. Otherwise the click is turned
        /// into a date, each series gets the index of its point at that date, and the first
        /// selected series whose drawn segment passes near the click becomes the highlighted
        /// series.
        /// </summary>
        private void TraiterMouseDownPointeur(Graphics g, MouseEventArgs e)
        {
            // When FindAnnotationsGraphique reports a hit, nothing below runs: the highlight, the
            // pointers and the scan event are all left as they were.
            if (!FindAnnotationsGraphique(g, new Point(e.X, e.Y), true, false))
            {
                voieSurlignee = -1;
                // Pixel to date: the whole period spans GraphRegion.Width * zoomX zoomed pixels,
                // and originX is the scroll offset in those pixels. Example: width 800, zoomX 2,
                // originX 400, click 200 px right of the region's left edge, periodeSec 3600 gives
                // (400 + 200) * 3600 / 1600 = 1350 s after debutPeriode.
                DateTime dateMesure = debutPeriode.AddSeconds((pChartXAxis.originX + (e.X - GraphRegion.GetBounds(g).Left)) * periodeSec / (GraphRegion.GetBounds(g).Width * pChartXAxis.zoomX));
                // Sets pointeurX on the series for dateMesure; the loop below reads those indexes.
                // A value of -1 means the series has no usable point there.
                FindPointeursX(dateMesure, true,false);
                //Si on sélectionne une voie on ne met q'un pointeur dessus, sinon on positionne le curseur sur les voies
                for (int i = 0; i <= selectedSeries.Count - 1; i++)
                {
                    //La voie a un contenu affichable et visible
                    if (pChartSeries[selectedSeries[i]].pointeurX != -1 && pChartSeries[selectedSeries[i]].pointeurX != pChartSeries[selectedSeries[i]].pointsEnregistres.Count - 1)
                    {
                        //Rectangle englobant la ligne tracée entre deux points
                        GraphicModule.PointMesure ptMes = pChartSeries[selectedSeries[i]].pointsEnregistres[pChartSeries[selectedSeries[i]].pointeurX];
                        // Date to pixel is the inverse of the conversion above: the seconds since
                        // debutPeriode times pasW, minus the pending drag offset decalageX and the
                        // committed originX.
                        float x1 = (float)(GraphRegion.GetBounds(g).X + ptMes.d.Subtract(this.debutPeriode).TotalSeconds * this.pChartXAxis.pasW - this.pChartXAxis.decalageX - this.pChartXAxis.originX);
                        // Value to pixel: y grows downward, so a larger value gives a smaller y.
                        // Example: Top 10, Height 400, zoomY 1, Min 0, pasH 4, value 25, no
                        // offsets gives y = 10 + 400 + 0 - 100 = 310.
                        float y1 = (float)(GraphRegion.GetBounds(g).Top + GraphRegion.GetBounds(g).Height * this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY + this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartSeries[selectedSeries[i]].GetEstimatedValueAt(pChartSeries[selectedSeries[i]].pointeurX) * this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY - this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);
                        // The segment's right end is the next recorded point. This is why the test
                        // above excludes the last index, which has no successor.
                        ptMes = pChartSeries[selectedSeries[i]].pointsEnregistres[pChartSeries[selectedSeries[i]].pointeurX + 1];
                        float x2 = (float)(GraphRegion.GetBounds(g).X + ptMes.d.Subtract(this.debutPeriode).TotalSeconds * this.pChartXAxis.pasW - this.pChartXAxis.decalageX - this.pChartXAxis.originX);
                        float y2 = (float)( GraphRegion.GetBounds(g).Top + GraphRegion.GetBounds(g).Height * this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY + this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartSeries[selectedSeries[i]].GetEstimatedValueAt(pChartSeries[selectedSeries[i]].pointeurX + 1) * this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY - this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);
                        // In impulse representation the trace holds its level until the next
                        // point, so the hit band stays flat at the first point's height.
                        if (pChartSeries[selectedSeries[i]].RepresentationImpulsions)
                        {
                            y2 = y1;
                        }
                        // Builds a parallelogram that reaches 4 px past each end of the segment
                        // and 8 px above and below it. Example: ends (100, 50) and (140, 70) give
                        // corners (96, 42), (96, 58), (144, 78), (144, 62).
                        System.Drawing.Drawing2D.GraphicsPath pth = new System.Drawing.Drawing2D.GraphicsPath();
                        Point[] pts = new Point[4];
                        pts[0].X = (int)(x1 - 4);
                        pts[0].Y = (int)(y1 - 8);
                        pts[1].X = (int)(x1 - 4);
                        pts[1].Y = (int)(y1 + 8);
                        pts[2].X = (int)(x2 + 4);
                        pts[2].Y = (int)(y2 + 8);
                        pts[3].X = (int)(x2 + 4);
                        pts[3].Y = (int)(y2 - 8);
                        pth.AddPolygon(pts);
                        // The series are tested in selectedSeries order and the loop breaks on the
                        // first hit, so where bands overlap the earlier series wins.
                        System.Drawing.Region rgn = new System.Drawing.Region(pth);
                        //On signale la voie correspondant à l'endroit cliqué
                        if (rgn.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                        {
                            voieSurlignee = selectedSeries[i];
                            break;
                        }
                    }
                }
                //Si la voie surlignée est trouvée on met un pointeur sur toutes les voies pour l'instant du curseur le plus proche du point cliqué sur la voie sélectionnée
                if (voieSurlignee != -1)
                {
                    // Despite the comment above, only the highlighted series keeps its pointer:
                    // every other series has pointeurX cleared to -1.
                    for (int i = 0; i <= pChartSeries.Count - 1; i++)
                    {
                        if (i == voieSurlignee)
                        {
                            // The scan start and the pointed date come from the segment's left
                            // point (pointeurX), not from whichever end is closer to the click.
                            indexPremierPointScan = pChartSeries[i].pointeurX;
                            datePointee = pChartSeries[i].pointsEnregistres[pChartSeries[i].pointeurX].d;
                        }
                        else
                        {
                            pChartSeries[i].pointeurX = -1;
                        }
                    }
                }
                else
                    if (RadioCurseur)
                        FindPointeursX(dateMesure, false, true);

                // In cursor mode the scan event is raised whether or not a series was hit.
                if (RadioCurseur)
                    OnChartScan(new EventArgs());
            }
        }

        /// <summary>
        /// Pointer-zoom press: classifies the press zone into expAction. In the plot area it also
        /// records the start point and opens a zero-sized zoom frame.
        /// </summary>
        private void TraiterMouseDownZoomP(Graphics g, MouseEventArgs e)
        {
            if ( GraphRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
            {
                expAction = ZoneAction.graphique;
                // zoomStartX/Y are picture-box-local, while rectCadreZoomGraph is kept in the
                // parent's coordinates, offset by pictureBox_Chart.Left/Top.
                zoomStartX = e.X;
                zoomStartY = e.Y;
                rectCadreZoomGraph.Width = 0;
                rectCadreZoomGraph.Height = 0;
                rectCadreZoomGraph.Y = pictureBox_Chart.Top + e.Y;
                rectCadreZoomGraph.X = pictureBox_Chart.Left + e.X;
            }
            else if (timeLocRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                expAction = ZoneAction.axeTemps;

            else
            {
                bool trouve = false;
                // echRegions[i] is taken to match selectedEchelles[i]. Example: a press in the
                // third strip gives i = 2, so expAction is 3, and release later zooms
                // selectedEchelles[2].
                for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                {
                    if (echRegions[i].IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                    {
                        expAction = (ZoneAction)(i + 1);
                        trouve = true;
                        break;
                    }
                }

                // A press outside every zone sets aucune, so the following release changes no
                // zoom.
                if (trouve == false)
                    expAction = ZoneAction.aucune;
            }
        }

        /// <summary>
        /// Records the press position and the zoom factors at press time, for the zone that was
        /// pressed.
        /// </summary>
        private void TraiterMouseDownZoomMD(Graphics g, MouseEventArgs e)
        {
            // clicX/clicY are stored for every press, whatever zone it falls in.
            clicX = Convert.ToDouble(e.X);
            clicY = Convert.ToDouble(e.Y);
            if (GraphRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
            {
                expAction = ZoneAction.graphique;
                zoomInitX = this.pChartXAxis.zoomX;
                // Entry i of zoomInitY matches selectedEchelles[i]; alarm scales are skipped and
                // their entries stay 0.
                zoomInitY = new float[selectedEchelles.Count];
                for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                {
                    if (!this.pChartYAxis[selectedEchelles[i]].EchelleAlarmes)
                        zoomInitY[i] = this.pChartYAxis[selectedEchelles[i]].zoomY;
                }
            }
            else if (timeLocRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
            {
                expAction = ZoneAction.axeTemps;
                zoomInitX = this.pChartXAxis.zoomX;
            }

            else
            {
                bool trouve = false;
                for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                {
                    if (echRegions[i].IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                    {
                        expAction = (ZoneAction)(i + 1);
                        trouve = true;
                        // For an alarm scale, expAction is still set, but zoomInitY is left as it
                        // was before the press.
                        if (this.pChartYAxis[selectedEchelles[i]].EchelleAlarmes)
                            break;

                        // For a scale strip, zoomInitY becomes a one-entry array holding only that
                        // scale's factor, not one entry per scale.
                        zoomInitY = new float[1];
                        zoomInitY[0] = this.pChartYAxis[selectedEchelles[i]].zoomY;
                        break;
                    }
                }

                if (trouve == false)
                    expAction = ZoneAction.aucune;
            }
        }

        /// <summary>
        /// Ends a gesture. Note placement takes precedence, then the current tool decides; the zoom
        /// tools act only on the left button.
        /// </summary>
        private void pictureBox_Chart_MouseUp(object sender, MouseEventArgs e)
        {
            // This Graphics is used only to read GraphRegion's bounds in the handlers.
            Graphics g = pictureBox_Chart.CreateGraphics();
            //Si on pointe une note
            if (useCursorNote)
            {
                // Leaving note mode returns early, so expAction is not reset here and the display
                // statistics are not recomputed.
                useCursorNote = false;
                voieNote = -1;
                pictureBox_Chart.Refresh();                
                return;
            }
            else if (RadioHand)
                TraiterMouseUpTranslation(g, e);
            else if (RadioZoom && e.Button == System.Windows.Forms.MouseButtons.Left)
                TraiterMouseUpZoomP(g, e);
            else if (RadioZoomM && e.Button == System.Windows.Forms.MouseButtons.Left)
                TraiterMouseUpZoomM(g, e);

            // Resetting expAction ensures that a later move without a press is not handled as a
            // drag from the old zone.
            expAction = ZoneAction.aucune;
            pictureBox_Chart.Refresh();
			// Runs after the new zoom or offsets are set, so the statistics match the range now
			// shown.
			CalculStatsAffichage();
        }

        /// <summary>
        /// Commits a drag: the drawing formulas subtract both the offset and the origin, so folding
        /// decalageX/Y into originX/Y and zeroing the offset keeps the view in place. Example:
        /// originX 300 and decalageX -50 become originX 250 and decalageX 0.
        /// </summary>
        private void TraiterMouseUpTranslation(Graphics g, MouseEventArgs e)
        {
            pChartXAxis.originX = pChartXAxis.originX + pChartXAxis.decalageX;
            pChartXAxis.decalageX = 0.0;
            for (int i = 0; i <= (selectedEchelles.Count - 1); i++)
            {
                pChartYAxis[selectedEchelles[i]].originY = pChartYAxis[selectedEchelles[i]].originY + pChartYAxis[selectedEchelles[i]].decalageY;
                pChartYAxis[selectedEchelles[i]].decalageY = 0.0;
            }
        }

        private void TraiterMouseUpZoomP(Graphics g, MouseEventArgs e)
        {
            //Zoom Pointeur
                        
            //Si la zone est le graphique
            if (expAction == ZoneAction.graphique)
            {
                //Si la distance entre les points est suffisante
                if (((rectCadreZoomGraph.Width >= 10) || (rectCadreZoomGraph.Height >= 10)) && (rectCadreZoomGraph.Width >= 1) && (rectCadreZoomGraph.Height >= 1))
                {
                    //Calcul du zoomX à effectuer
                    float zoomXInit = this.pChartXAxis.zoomX;
                    // The zoom factor grows by region width over frame width. Example: an 800 px
                    // region and a 200 px frame multiply zoomX by 4.
                    this.pChartXAxis.zoomX = this.pChartXAxis.zoomX * (GraphRegion.GetBounds(g).Width / rectCadreZoomGraph.Width);
                    // Puts the frame's centre at the view's centre. Example: originX 0, zoomX 1 to
                    // 4, frame starting 300 px into the region with width 200: the centre is at
                    // 400, so originX = 400 * 4 - 400 = 1200, which shows zoomed pixels 1200 to
                    // 2000, the old 300 to 500.
                    this.pChartXAxis.originX = this.pChartXAxis.originX * (this.pChartXAxis.zoomX / zoomXInit) + ((rectCadreZoomGraph.X - pictureBox_Chart.Left - GraphRegion.GetBounds(g).Left + rectCadreZoomGraph.Width / 2) * (this.pChartXAxis.zoomX / zoomXInit) - GraphRegion.GetBounds(g).Width / 2);

                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (!this.pChartYAxis[selectedEchelles[i]].EchelleAlarmes)
                        {
                            //Calcul du zoomY à effectuer
                            float zoomYInit = this.pChartYAxis[selectedEchelles[i]].zoomY;
                            // The same rescaling applies vertically to every non-alarm scale;
                            // alarm scales keep their zoom and origin.
                            this.pChartYAxis[selectedEchelles[i]].zoomY = this.pChartYAxis[selectedEchelles[i]].zoomY * (GraphRegion.GetBounds(g).Height / rectCadreZoomGraph.Height);
                            // rectCadreZoomGraph.Y had pictureBox_Chart.Top added at press time,
                            // so it is removed here along with GraphRegion.Top.
                            this.pChartYAxis[selectedEchelles[i]].originY = this.pChartYAxis[selectedEchelles[i]].originY * (this.pChartYAxis[selectedEchelles[i]].zoomY / zoomYInit) + ((rectCadreZoomGraph.Y - pictureBox_Chart.Top - GraphRegion.GetBounds(g).Top + rectCadreZoomGraph.Height / 2) * (this.pChartYAxis[selectedEchelles[i]].zoomY / zoomYInit) - GraphRegion.GetBounds(g).Height / 2);
                        }
                    }
                }
                else
                {
                    //Calcul du zoomX à effectuer
                    float zoomXInit = this.pChartXAxis.zoomX;
                    // A click zooms by 1.1 and centres the clicked point. Example: originX 0,
                    // zoomX 1, click 600 px into an 800 px region: originX = 600 * 1.1 - 400 =
                    // 260, and the view 260 to 1060 is centred on 660, the clicked spot after
                    // zooming.
                    this.pChartXAxis.zoomX = (float)(this.pChartXAxis.zoomX * 1.1);
                    this.pChartXAxis.originX = this.pChartXAxis.originX * (this.pChartXAxis.zoomX / zoomXInit) + ((e.X - GraphRegion.GetBounds(g).Left) * (this.pChartXAxis.zoomX/zoomXInit) - GraphRegion.GetBounds(g).Width/2);

                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (!this.pChartYAxis[selectedEchelles[i]].EchelleAlarmes)
                        {

                            //Calcul du zoomY à effectuer
                            float zoomYInit = this.pChartYAxis[selectedEchelles[i]].zoomY;
                            this.pChartYAxis[selectedEchelles[i]].zoomY = (float)(this.pChartYAxis[selectedEchelles[i]].zoomY * 1.1);
                            this.pChartYAxis[selectedEchelles[i]].originY = this.pChartYAxis[selectedEchelles[i]].originY * (this.pChartYAxis[selectedEchelles[i]].zoomY / zoomYInit) + ((e.Y - GraphRegion.GetBounds(g).Top) * (this.pChartYAxis[selectedEchelles[i]].zoomY / zoomYInit) - GraphRegion.GetBounds(g).Height / 2);
                        }
                    }
                }
                // Hides the frame and empties it, so the next repaint draws no frame.
                affCadreZoomGraph = false;
                rectCadreZoomGraph.Width = 0;
                rectCadreZoomGraph.Height = 0;
            }
            else if (expAction == ZoneAction.axeTemps)
            {
                //Calcul du zoomX à effectuer
                float zoomXInit = this.pChartXAxis.zoomX;
                // On the time axis only zoomX changes, centred on the release X; the value scales
                // are untouched.
                this.pChartXAxis.zoomX = (float)(this.pChartXAxis.zoomX * 1.1);
                this.pChartXAxis.originX = this.pChartXAxis.originX * (this.pChartXAxis.zoomX / zoomXInit) + ((e.X - GraphRegion.GetBounds(g).Left) * (this.pChartXAxis.zoomX/zoomXInit) - GraphRegion.GetBounds(g).Width/2);
            }

            else if ((int)(this.expAction) > 0)
            {
                // expAction - 1 selects the scale under the press. Only that scale is zoomed,
                // centred on the release Y, and an alarm scale is left unchanged.
                if (!this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].EchelleAlarmes)
                {
                    //Calcul du zoomY à effectuer
                    float zoomYInit = this.pChartYAxis[selectedEchelles[(int)(this.expAction)-1]].zoomY;
                    this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].zoomY = (float)(this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].zoomY * 1.1);
                    this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].originY = this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].originY * (this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].zoomY / zoomYInit) + ((e.Y - GraphRegion.GetBounds(g).Top) * (this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].zoomY / zoomYInit) - GraphRegion.GetBounds(g).Height / 2);
                }
            }
        }

        /// <summary>
        /// Mirrors pointer-zoom release with a factor of 0.9 and no frame size. The two factors do
        /// not cancel: one 1.1 step and one 0.9 step leave zoomX at 0.99 of its start.
        /// </summary>
        private void TraiterMouseUpZoomM(Graphics g, MouseEventArgs e)
        {
            //Zoom Dézoom
            if (expAction == ZoneAction.graphique)
            {
                //Calcul du zoomX à effectuer
                float zoomXInit = this.pChartXAxis.zoomX;
                this.pChartXAxis.zoomX = (float)(this.pChartXAxis.zoomX * 0.9);
                // The same centring formula as pointer zoom, so the released point moves to the
                // middle of the region.
                this.pChartXAxis.originX = this.pChartXAxis.originX * (this.pChartXAxis.zoomX / zoomXInit) + ((e.X - GraphRegion.GetBounds(g).Left) * (this.pChartXAxis.zoomX/zoomXInit) - GraphRegion.GetBounds(g).Width/2);

                for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                {
                    if (!this.pChartYAxis[selectedEchelles[i]].EchelleAlarmes)
                    {
                        //Calcul du zoomY à effectuer
                        float zoomYInit = this.pChartYAxis[selectedEchelles[i]].zoomY;
                        this.pChartYAxis[selectedEchelles[i]].zoomY = (float)(this.pChartYAxis[selectedEchelles[i]].zoomY * 0.9);
                        this.pChartYAxis[selectedEchelles[i]].originY = this.pChartYAxis[selectedEchelles[i]].originY * (this.pChartYAxis[selectedEchelles[i]].zoomY / zoomYInit) + ((e.Y - GraphRegion.GetBounds(g).Top) * (this.pChartYAxis[selectedEchelles[i]].zoomY / zoomYInit) - GraphRegion.GetBounds(g).Height / 2);
                    }
                }
                affCadreZoomGraph = false;
                rectCadreZoomGraph.Width = 0;
                rectCadreZoomGraph.Height = 0;
            }
            else if (expAction == ZoneAction.axeTemps)
            {
                //Calcul du zoomX à effectuer
                float zoomXInit = this.pChartXAxis.zoomX;
                this.pChartXAxis.zoomX = (float)(this.pChartXAxis.zoomX * 0.9);
                this.pChartXAxis.originX = this.pChartXAxis.originX * (this.pChartXAxis.zoomX / zoomXInit) + ((e.X - GraphRegion.GetBounds(g).Left) * (this.pChartXAxis.zoomX/zoomXInit) - GraphRegion.GetBounds(g).Width/2);
            }

            else if ((int)(this.expAction) > 0)
            {
                if (!this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].EchelleAlarmes)
                {
                    //Calcul du zoomY à effectuer
                    float zoomYInit = this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].zoomY;
                    this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].zoomY = (float)(this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].zoomY * 0.9);
                    this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].originY = this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].originY * (this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].zoomY / zoomYInit) + ((e.Y - GraphRegion.GetBounds(g).Top) * (this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].zoomY / zoomYInit) - GraphRegion.GetBounds(g).Height / 2);
                }
            }
        }  

        /// <summary>
        /// Dispatches moves. Note mode overrides every tool. The arrow tool updates tooltips, while
        /// all other tools switch both tooltips off.
        /// </summary>
        private void pictureBox_Chart_MouseMove(object sender, MouseEventArgs e)
        {
            Graphics g = pictureBox_Chart.CreateGraphics();
            // Any exception raised by the move handlers is caught and ignored, so a failing
            // handler just ends that move event.
            try
            {
                if (useCursorNote)
                    TraiterMouseMoveNote(g, e);
                else
                {
                    //Info bulle déplacée dans TraiterMouseMovePointeur()
                    if (RadioArrow)
                        TraiterMouseMovePointeur(g, e);
                    else
                    {
                        ToolTip_Echelles.Active = false;
                        ToolTip_Temps.Active = false;
                    }
                    //Test Bouton droit
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        // With the right button held, only the position is recorded; none of the
                        // tool handlers below run.
                        clicX = Convert.ToDouble(e.X);
                        clicY = Convert.ToDouble(e.Y);
                    }
                    else if (RadioZoom)
                        TraiterMouseMoveZoomP(g, e);
                    else if (RadioZoomM)
                        TraiterMouseMoveZoomM(g, e);
                    else if (RadioZoomD)
                        TraiterMouseMoveZoomD(g, e);
                    else if (RadioArrow)
                    {
                        pictureBox_Chart.Cursor = Cursors.Arrow;
                    }
                    else if (RadioHand)
                        TraiterMouseMoveTranslation(g, e);
                    else if (RadioCurseur)
                        TraiterMouseMoveCurseur(g, e);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// While a note is being placed, finds the first displayed series with a point within 15 px
        /// of the mouse and stores it in voieNote. The view is then repainted and the scan event
        /// raised on every move.
        /// </summary>
        private void TraiterMouseMoveNote(Graphics g, MouseEventArgs e)
        {
            // The cursor is loaded from an embedded resource stream on every move.
            pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.annotation.cur"));
            voieSurlignee = -1;
            // Uses the same pixel-to-date conversion as the pointer press.
            DateTime dateMesure = debutPeriode.AddSeconds((pChartXAxis.originX + (e.X - GraphRegion.GetBounds(g).Left)) * periodeSec / (GraphRegion.GetBounds(g).Width * pChartXAxis.zoomX));
            FindPointeursX(dateMesure, false, true);
            //On parcourt les voies affichées sur le graphique du plus haut au plus bas
            for (int i = 0; i <= selectedSeries.Count - 1; i++)
            {
                //La voie a un contenu affichable et visible
                if (pChartSeries[selectedSeries[i]].pointeurX > -1)
                {
                    PointMesure ptMes = pChartSeries[selectedSeries[i]].pointsEnregistres[pChartSeries[selectedSeries[i]].pointeurX];
                    float x1 = (float)(GraphRegion.GetBounds(g).X + ptMes.d.Subtract(this.debutPeriode).TotalSeconds * this.pChartXAxis.pasW - this.pChartXAxis.decalageX - this.pChartXAxis.originX);
                    float y1 = (float)(GraphRegion.GetBounds(g).Top + GraphRegion.GetBounds(g).Height * this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY + this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartSeries[selectedSeries[i]].GetValueAt(pChartSeries[selectedSeries[i]].pointeurX) * this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY - this.pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);
                    System.Drawing.Drawing2D.GraphicsPath pth = new System.Drawing.Drawing2D.GraphicsPath();
                    // The circle is 30 px across, centred on the point's drawn position.
                    pth.AddEllipse(x1 - 15, y1 - 15, 30, 30);
                    Region rgn = new Region(pth);
                    if (rgn.IsVisible(e.X, e.Y))
                    {
                        // When no circle is hit, voieNote keeps its previous value; MouseUp resets
                        // it to -1.
                        voieNote = selectedSeries[i];
                        break;
                    }
                }
            }
            pictureBox_Chart.Refresh();
            OnChartScan(new EventArgs());
        }

        /// <summary>
        /// In arrow mode, chooses which tooltip is active from the zone under the mouse, checked in
        /// this order: time axis, top band, plot area, then the scale strips. Over the top band and
        /// the plot area it also looks up annotations.
        /// </summary>
        private void TraiterMouseMovePointeur(Graphics g, MouseEventArgs e)
        {
            if (selectedSeries.Count > 0)
            {
                //Traitement de l'univers de l'axe de temps
                if (timeLocRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                {
                    ToolTip_Echelles.Active = false;
                    ToolTip_Temps.Active = true;
                }

                else if (topRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                {
                    ToolTip_Echelles.Active = false;
                    ToolTip_Temps.Active = false;
                    FindAnnotationsGraphique(g, new Point(e.X, e.Y),false,true);
                }

                else if (GraphRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                {
                    ToolTip_Echelles.Active = false;
                    ToolTip_Temps.Active = false;
                    FindAnnotationsGraphique(g, new Point(e.X, e.Y),false,false);
                }

                else
                {
                    // This loop runs over every echRegions entry, not selectedEchelles. Both
                    // tooltips are switched off only when the last region is also missed; if
                    // echRegions is empty the tooltips keep their previous state.
                    for (int i = 0; i <= echRegions.Length - 1; i++)
                    {
                        if (echRegions[i].IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                        {
                            ToolTip_Echelles.Active = true;
                            ToolTip_Temps.Active = false;
                            break;
                        }
                        if (i == echRegions.Length - 1)
                        {
                            ToolTip_Echelles.Active = false;
                            ToolTip_Temps.Active = false;
                        }
                    }
                }                
            }
            else
            {
                ToolTip_Echelles.Active = false;
                ToolTip_Temps.Active = false;
            }
        }

        /// <summary>
        /// Pointer zoom while moving: with the left button held it sets the cursor for the pressed
        /// zone and, in the plot area, resizes the zoom frame. Without a button it only previews
        /// the cursor for the zone under the mouse.
        /// </summary>
        private void TraiterMouseMoveZoomP(Graphics g, MouseEventArgs e)
        {
            //Zoom Pointeur
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (expAction == ZoneAction.graphique)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomP.ico"));
                    affCadreZoomGraph = true;
                    // The frame is normalised so its width and height stay non-negative, whichever
                    // way the mouse is dragged from the start point.
                    if (e.X > zoomStartX)
                    {
                        rectCadreZoomGraph.X = Convert.ToInt32(pictureBox_Chart.Left + zoomStartX);
                        // Clamps the frame to the region's right edge. Example: start 300, Right
                        // 750, mouse at 800 gives a width of 450.
                        if (e.X < GraphRegion.GetBounds(g).Right)
                            rectCadreZoomGraph.Width = Convert.ToInt32(e.X - zoomStartX);
                        else
                            rectCadreZoomGraph.Width = (int)(GraphRegion.GetBounds(g).Right - zoomStartX);
                    }
                    else
                    {
                        // Dragging left moves the frame's X to the mouse. Example: start 300, Left
                        // 50, mouse at 200 gives a width of 100; mouse at 20 clamps to the left
                        // edge with a width of 250.
                        if (e.X > GraphRegion.GetBounds(g).Left )
                        {
                            rectCadreZoomGraph.X = pictureBox_Chart.Left + e.X;
                            rectCadreZoomGraph.Width = Convert.ToInt32(zoomStartX - e.X);
                        }
                        else
                        {
                            // Like the other branches, the clipped left edge adds
                            // pictureBox_Chart.Left.
                            rectCadreZoomGraph.X = (int)(pictureBox_Chart.Left + GraphRegion.GetBounds(g).Left);
                            rectCadreZoomGraph.Width = (int)(zoomStartX - GraphRegion.GetBounds(g).Left);
                        }
                    }
                    // The vertical sizing follows the same rules against the region's Top and
                    // Bottom.
                    if (e.Y > zoomStartY)
                    {
                        rectCadreZoomGraph.Y = Convert.ToInt32(pictureBox_Chart.Top + zoomStartY);
                        if (e.Y < GraphRegion.GetBounds(g).Bottom)
                            rectCadreZoomGraph.Height = Convert.ToInt32(e.Y - zoomStartY);
                        else
                            rectCadreZoomGraph.Height = (int)(GraphRegion.GetBounds(g).Bottom - zoomStartY);
                    }
                    else
                    {
                        if (e.Y > GraphRegion.GetBounds(g).Top)
                        {
                            rectCadreZoomGraph.Y = pictureBox_Chart.Top + e.Y;
                            rectCadreZoomGraph.Height = Convert.ToInt32(zoomStartY - e.Y);
                        }
                        else
                        {
                            rectCadreZoomGraph.Y = (int)(pictureBox_Chart.Top + GraphRegion.GetBounds(g).Top);
                            rectCadreZoomGraph.Height = (int)(zoomStartY - GraphRegion.GetBounds(g).Top);
                        }
                    }
                }
                else if (expAction == ZoneAction.axeTemps)
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomHP.ico"));
                else if ((int)(this.expAction) > 0)
                {
                    if (!this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].EchelleAlarmes)
                        pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomVP.ico"));
                }
                // Repaints on every move while the button is held, so the frame follows the mouse.
                pictureBox_Chart.Refresh();
            }
            else
            {
                //On détermine l'objet dans lequel se trouve le curseur
                if (GraphRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomP.ico"));

                else if (timeLocRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomHP.ico"));

                else
                {
                    // The no-entry cursor appears when the mouse is over no zoomable zone; alarm
                    // scale strips count as not zoomable.
                    bool trouve = false;
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (echRegions[i].IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                            if (!(this.pChartYAxis[selectedEchelles[i]].EchelleAlarmes))
                            {
                                pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomVP.ico"));
                                trouve = true;
                                break;
                            }
                    }
                    if (trouve == false)
                        pictureBox_Chart.Cursor = Cursors.No;
                }
            }
        }       

        /// <summary>
        /// Zoom-out only changes the cursor while moving, choosing it from the pressed zone or from
        /// the zone under the mouse. No frame is drawn for this tool.
        /// </summary>
        private void TraiterMouseMoveZoomM(Graphics g, MouseEventArgs e)
        {
            //Zoom Dézoom
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (expAction == ZoneAction.graphique)
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomM.ico"));
                else if (expAction == ZoneAction.axeTemps)
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomHM.ico"));
                else if ((int)(this.expAction) > 0)
                {
                    if (!this.pChartYAxis[selectedEchelles[(int)(this.expAction) - 1]].EchelleAlarmes)
                        pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomVM.ico"));
                }
            }
            else
            {
                //On détermine l'objet dans lequel se trouve le curseur

                if (GraphRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomM.ico"));
                }
                else if (timeLocRegion.IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomHM.ico"));
                }
                else
                {
                    // As with pointer zoom, alarm scales and empty space get the no-entry cursor.
                    bool trouve = false;
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (echRegions[i].IsVisible(Convert.ToSingle(e.X), Convert.ToSingle(e.Y)))
                            if (!(this.pChartYAxis[selectedEchelles[i]].EchelleAlarmes))
                            {
                                pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomVM.ico"));
                                trouve = true;
                                break;
                            }
                    }
                    if (trouve == false)
                        pictureBox_Chart.Cursor = Cursors.No;
                }

            }     
        
        }

    }
}
