/*
 * Draws the chart title and the horizontal axis along the top of timeLocRegion, either as a time
 * axis or as an axis of measurement locations. TraceTime and TraceAxeLieux share one geometry: the
 * axis starts 55 px right of the region's left edge and spans the region width less 110 px. Both
 * derive the visible window from debutPeriode, periodeSec and the zoom and scroll values of
 * pChartXAxis. Both write that window back to pChartXAxis.debut and fin, and both set the tick
 * interval fields of pChartXAxis, so the method that ran last leaves its values there. Gradient
 * brushes are anchored at the printing offsets, and 3D mode adds a 45° floor parallelogram below
 * the axis.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SOFT_DESIGNUI;

namespace ElvaLia
{
    public partial class Chart
    {
        #region Fonctions d'affichage
        /// <summary>
        /// Draws Titre horizontally centred over GraphRegion, with its bottom edge 25 px above the
        /// region top. An empty title draws nothing. Antialiasing is turned on only for the text,
        /// and afterwards the mode is set to HighSpeed instead of being restored to its earlier
        /// value.
        /// </summary>
        public void TraceTitre(Graphics gr)
        {
            Font titreFont = new Font("Arial", 10, FontStyle.Bold);
            gr.SmoothingMode = SmoothingMode.AntiAlias;

            // This is half the region width, so it is a centre relative to the region; the
            // region's X is added back below. Example: bounds X 60, width 400 and a title 100 px
            // wide give x = 200 + 60 − 50 = 210.
            float centreX = GraphRegion.GetBounds(gr).Width / 2;
            if (Titre != "") {
                gr.DrawString(Titre, titreFont, Brushes.Black,
                            centreX + GraphRegion.GetBounds(gr).X - gr.MeasureString(Titre, titreFont).Width / 2,
                                           GraphRegion.GetBounds(gr).Top - 25 - gr.MeasureString(Titre, titreFont).Height);
            }
            
            gr.SmoothingMode = SmoothingMode.HighSpeed;
        }

        /// <summary>
        /// Draws the time axis with its end labels, tick marks and tick labels, and inside
        /// GraphRegion the alternating shaded bands and dashed grid lines. When printing is true,
        /// fills and backgrounds are skipped unless paintBackground is true, while outlines, ticks
        /// and text are still drawn. The offsets place the gradient brushes on the printed picture
        /// instead of at the surface origin.
        /// </summary>
        public void TraceTime(Graphics gr, bool printing, bool paintBackground, float printingLeftOffset, float printingTopOffset)
        {
            Graphics graph = gr;

            float yAxe = timeLocRegion.GetBounds(gr).Top;
            float xAxeDebut = timeLocRegion.GetBounds(gr).Left + 55;
            // xAxeFin is the axis length, not an end coordinate, and the right end is xAxeDebut +
            // xAxeFin throughout. Example: bounds left 10 and width 800 give an axis that starts
            // at 65 and spans 690 px.
            float xAxeFin = timeLocRegion.GetBounds(gr).Width - 2 * 55;

            DateTime date = new DateTime();
            DateTime dateFin = new DateTime();

            // noir draws the axis, the floor outline and the ticks in the axis colour. noirB draws
            // the text and is replaced below by a CouleurTexte brush when that colour is set.
            Pen noir = new Pen(pChartXAxis.CouleurAxe, 1);
            SolidBrush noirB = new SolidBrush(pChartXAxis.CouleurAxe);

            // This is the dashed grid pen, 3 px on and 2 off. Its colour comes from GridLinesColor
            // or, with UseAxisGridColor, from the axis colour, and in both cases its alpha is then
            // forced to 100 of 255.
            Pen dessin = new Pen(GridLinesColor);
            dessin.DashStyle = DashStyle.Custom;
            float[] pDash = { 3, 2};
            dessin.DashPattern = pDash;

            if (pChartXAxis.CouleurTexte != Color.Empty)
            {
                noirB = new SolidBrush(pChartXAxis.CouleurTexte);
            }

            if (UseAxisGridColor)
            {
                dessin.Color = pChartXAxis.CouleurAxe;
            }
            dessin.Color = Color.FromArgb(100, dessin.Color);

            // The clip is saved here because the loop switches between it and GraphRegion. That
            // keeps bands and grid lines inside the plot while ticks and labels below the axis are
            // still drawn.
            Region oldRegion = graph.Clip;

            string txtAddition = "";

            try
            {
                // This brush uses the undarkened background colours and fills only the 3D floor
                // under the whole axis.
                LinearGradientBrush gradient = new LinearGradientBrush(
                                  new Point((int)printingLeftOffset, (int)printingTopOffset),
                                  new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)),
                                            BackGroundColor1, BackGroundColor2);

                // This condition equals !printing || paintBackground. In the new visual style the
                // region is not filled here at all.
                if (!printing || (printing && paintBackground != false))
                {
                    if (!pNouveauVisuel)
                    {
                        gr.FillRegion(bgGradientBrush, timeLocRegion);
                    }
                }

                // c1 and c2 are the background colours at 90 % brightness, so the shaded bands
                // stand apart from the background. FromArgb with three values makes them opaque.
                // Example: a red component of 200 becomes 180.
                Color c1 = Color.FromArgb(Math.Max(0, (int)(BackGroundColor1.R * 0.9)), Math.Max(0, (int)(BackGroundColor1.G * 0.9)), Math.Max(0, (int)(BackGroundColor1.B * 0.9)));
                Color c2 = Color.FromArgb(Math.Max(0, (int)(BackGroundColor2.R * 0.9)), Math.Max(0, (int)(BackGroundColor2.G * 0.9)), Math.Max(0, (int)(BackGroundColor2.B * 0.9)));

                LinearGradientBrush gradientGraph = null;
                LinearGradientBrush gradientEchelle;
                

                // gradientGraph shades the 2D bands. Vertical runs over graphPictH, horizontal
                // over graphPictW, and diagonal over a 300 px square that the brush repeats across
                // the surface. Any other value leaves gradientGraph null.
                switch (OrientationDegrade)
                {
                    case GraphicModule.sensDegrade.Vertical:
                        gradientGraph = new LinearGradientBrush(
                       new Point((int)printingLeftOffset, (int)printingTopOffset),
                       new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)),
                                 c1, c2);
                        break;
                    case GraphicModule.sensDegrade.Horizontal:
                        gradientGraph = new LinearGradientBrush(
                 new Point((int)printingLeftOffset, (int)printingTopOffset),
                 new Point((int)(printingLeftOffset + graphPictW), (int)printingTopOffset),
                           c1, c2);
                        break;
                    case GraphicModule.sensDegrade.Diagonal:
                        gradientGraph = new LinearGradientBrush(new RectangleF(printingLeftOffset, printingTopOffset, 300, 300),
                                                                c2,c1,LinearGradientMode.ForwardDiagonal);
                        // The diagonal blend steps through c1, c2, c1, c2, c1 at 0, 0.2, 0.3, 0.5
                        // and 1, so each 300 px tile holds several colour changes instead of a
                        // single ramp.
                        ColorBlend colorBlend = new ColorBlend(5);
                        colorBlend.Colors[0] = c1;
                        colorBlend.Colors[1] = c2;
                        colorBlend.Colors[2] = c1;
                        colorBlend.Colors[3] = c2;
                        colorBlend.Colors[4] = c1;

                        colorBlend.Positions[0] = 0;
                        colorBlend.Positions[1] = 0.2f;
                        colorBlend.Positions[2] = 0.3f;
                        colorBlend.Positions[3] = 0.5f;
                        colorBlend.Positions[4] = 1f;

                        
                        gradientGraph.InterpolationColors = colorBlend;
                        break;
                }
               // gradientEchelle is a vertical c1-to-c2 brush, used for the bands and the floor
               // segments in 3D mode.
               gradientEchelle = new LinearGradientBrush(
                      new Point((int)printingLeftOffset, (int)printingTopOffset),
                      new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)),
                                c1, c2);

                // The left edge of the view is the scrolled pixels (originX + decalageX) times the
                // seconds per pixel, periodeSec / (xAxeFin × zoomX). Example: periodeSec 3600, a
                // 600 px axis and zoomX 2 give 3 s per pixel, so 100 px of scroll puts date at
                // debutPeriode + 300 s.
                date = debutPeriode.AddSeconds(((pChartXAxis.originX + pChartXAxis.decalageX) * periodeSec / (xAxeFin * pChartXAxis.zoomX)));
                // xAxeFin cancels out, so the visible span is periodeSec / zoomX whatever the axis
                // width. In the example above, dateFin is date + 1800 s.
                dateFin = date.AddSeconds(xAxeFin * periodeSec / (xAxeFin * pChartXAxis.zoomX));

                noir.Alignment = PenAlignment.Center;

                // This array is reused for the whole floor and later for each band's floor
                // segment.
                Point[] p3d = new Point[4];

                if (Graph3D)
                {
                    // The parallelogram goes back from the axis along a 45° depth of 20 px, which
                    // is about 14 px left and 14 px down (20 × √2 / 2 ≈ 14.14).
                    p3d[0] = new Point((int)xAxeDebut, (int)yAxe);
                    p3d[1] = new Point((int)(xAxeDebut + xAxeFin), (int)yAxe);
                    p3d[2] = new Point(Convert.ToInt32(xAxeDebut + xAxeFin - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2)));
                    p3d[3] = new Point(Convert.ToInt32(xAxeDebut - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2)));
                    // The floor is filled only when backgrounds are painted, but its outline is
                    // always drawn.
                    if (!printing || (printing && paintBackground != false))
                    {
                        graph.FillPolygon(gradient, p3d);
                    }
                    graph.DrawPolygon(noir, p3d);
                    
                }
                else
                {
                    // Without 3D, each end of the axis gets a 5 px tick below the line.
                    graph.DrawLine(noir, xAxeDebut, yAxe, xAxeDebut, yAxe + 5);
                    graph.DrawLine(noir, xAxeDebut + xAxeFin, yAxe, xAxeDebut + xAxeFin, yAxe + 5);
                }
                graph.DrawLine(noir, xAxeDebut, yAxe, xAxeDebut + xAxeFin, yAxe);

                Font rubikCbTitre;
                rubikCbTitre = new Font("Arial", (float)8.5, FontStyle.Bold);
                graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                //Afficher les dates extrèmes
                if (pChartXAxis.TempsRelatif)
                {
                    // This is the elapsed time since debutPeriode, truncated to whole seconds so
                    // that TimeSpan.ToString prints no fraction. Example: 1 h 30 min 0.7 s shows
                    // as 01:30:00. A span of a day or more gains a leading day count.
                    TimeSpan span = date.Subtract(debutPeriode);
                    span = new TimeSpan(0, 0, 0, (int)span.TotalSeconds);
                    txtAddition = span.ToString();
                    // Both end labels are placed the same way. In 3D they start at the front
                    // corner of the floor with offsets −5 and 5. In the new visual style they are
                    // horizontal and centred 5 px below the end. Otherwise they are slanted at 45°
                    // from the end point.
                    if (Graph3D)
                    {
                        GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCbTitre,
                            new Point(Convert.ToInt32(xAxeDebut - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2))), -5, 5);
                    }
                    else
                    {
                        if (pNouveauVisuel)
                        {
                            // The measured width is halved so that the text is centred on the axis
                            // end.
                            int WidthTxt = (int)gr.MeasureString(txtAddition, rubikCbTitre).Width;

                            gr.DrawString(txtAddition, rubikCbTitre, noirB, new PointF((int)xAxeDebut - WidthTxt / 2, (int)yAxe + 5));
                        }
                        else
                        {
                            GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCbTitre,
                            new Point((int)xAxeDebut, (int)yAxe + 5), 0, 0);
                        }
                    }

                    // The right-end label repeats the same steps for dateFin.
                    TimeSpan span2 = dateFin.Subtract(debutPeriode);
                    span2 = new TimeSpan(0, 0, 0, (int)span2.TotalSeconds);
                    txtAddition = span2.ToString();

                    if (Graph3D)
                    {
                        GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCbTitre,
                            new Point(Convert.ToInt32(xAxeDebut + xAxeFin - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2))), -5, 5);
                    }
                    else
                    {
                        if (pNouveauVisuel)
                        {
                            int WidthTxt = (int)gr.MeasureString(txtAddition, rubikCbTitre).Width;

                            gr.DrawString(txtAddition, rubikCbTitre, noirB, new PointF((int)(xAxeDebut + xAxeFin) - WidthTxt / 2, (int)yAxe + 5));
                        }
                        else
                        {
                            GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCbTitre,
                            new Point((int)(xAxeDebut + xAxeFin), (int)yAxe + 5), 0, 0);
                        }
                       
                    }

                }
                else
                {
                    
                    // In absolute mode each end shows the date and the time on two lines.
                    txtAddition = date.ToString(GraphicModule.DATE_FORMAT);
                        txtAddition = txtAddition + "\r\n" + date.ToString(GraphicModule.TIME_FORMAT);

                    if (Graph3D)
                    {
                        GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCbTitre,
                            new Point(Convert.ToInt32(xAxeDebut - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2))), -5, 5);
                    }
                    else 
                    {
                        if (pNouveauVisuel)
                        {
                            int WidthTxt = (int)gr.MeasureString(txtAddition, rubikCbTitre).Width;

                            gr.DrawString(txtAddition, rubikCbTitre, noirB, new PointF((int)xAxeDebut - WidthTxt / 2, (int)yAxe + 5));
                        }
                        else
                        {
                            // Here the last argument is 5, against 0 for the slanted relative
                            // labels above.
                            GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCbTitre,
                            new Point((int)xAxeDebut, (int)yAxe + 5), 0, 5);
                        }
                    }

                    txtAddition = dateFin.ToString(GraphicModule.DATE_FORMAT);
                        txtAddition = txtAddition + "\r\n" + dateFin.ToString(GraphicModule.TIME_FORMAT);

                    if (Graph3D)
                    {
                        GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCbTitre,
                            new Point(Convert.ToInt32(xAxeDebut + xAxeFin - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2))), -5, 5);
                    }
                    else
                    {
                        if (pNouveauVisuel)
                        {
                            int WidthTxt = (int)gr.MeasureString(txtAddition, rubikCbTitre).Width;

                            gr.DrawString(txtAddition, rubikCbTitre, noirB, new PointF((int)(xAxeDebut + xAxeFin) - WidthTxt / 2, (int)yAxe + 5));
                        }
                        else
                        {
                            GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCbTitre,
                                new Point((int)(xAxeDebut + xAxeFin), (int)yAxe + 5), 0, 5);
                        }
                    }
                }
                

                // The visible window is stored on pChartXAxis. TraceAxeLieux writes the same two
                // fields.
                pChartXAxis.debut = date;
                pChartXAxis.fin = dateFin;

                double intervalleTemps = 0;
                double intervalleGrille = 0;
                // This start value is overwritten at once by the result of CalculTimeIntervalle.
                DateTime temp1900 = new DateTime(1900, 1, 1, 0, 0, 0);
                // CalculTimeIntervalle gives the grid origin. As its use below shows, it
                // also sets TimeIntervalle and TimeIntervalleIndex.
                temp1900 = CalculTimeIntervalle(date, dateFin);
                Font rubikCr2 = new Font("Arial", (float)8, FontStyle.Regular);

                //Valider ou modifier l'intervalle de temps selon la largeur du graphe et les labels
                if (((xAxeFin / 10) <= 30) && (pChartXAxis.TimeIntervalle != 1) && (pChartXAxis.TimeIntervalle * 2 <= 3600 * 24 * 15))
                {
                    pChartXAxis.TimeIntervalle = pChartXAxis.TimeIntervalle * 2;
                }
                // rubikCr, at 10 pt, only measures date text to decide which ticks have room for a
                // label. The labels themselves use the 8 pt rubikCr2, so the check leaves extra
                // space. The measure taken from DateTime.Now is replaced at each tick that passes
                // the position test.
                Font rubikCr = new Font("Arial", (float)10, FontStyle.Regular);
                DateTime horodatage = DateTime.Now;
                float stringLen = graph.MeasureString(horodatage.ToString(GraphicModule.DATE_FORMAT), rubikCr).Width;
                float intervalleGrillePix = 0;

                int multiplienMois = 0;

                // Month step per tick for the month-based mode. Indexes 3, 2, 1 and 0 give 1, 3, 6
                // and 12 months. Any other index leaves it at 0, and the month tick estimate below
                // then divides by zero.
                switch (pChartXAxis.TimeIntervalleIndex)
                {
                    case 3:
                        multiplienMois = 1;
                        break;
                    case 2:
                        multiplienMois = 3;
                        break;
                    case 1:
                        multiplienMois = 6;
                        break;
                    case 0:
                        multiplienMois = 12;
                        break;
                }

                //Tracer la grille avec des labels
                int intervalleDebut = 0;
                int intervalleFin = 0;
                // Up to 15 days the grid works in seconds and every interval has the same width.
                // Above that it works in minutes, and ticks fall on month steps from temp1900, so
                // their widths follow the real month lengths.
                if (pChartXAxis.TimeIntervalle <= 3600 * 24 * 15)
                {
                    // intervalleTemps is seconds per pixel and intervalleGrille is the pixel width
                    // of one interval. Example: 3 s per pixel and a 600 px axis showing 1800 s
                    // with TimeIntervalle 300 s give 6 intervals of 100 px.
                    intervalleTemps = periodeSec / (xAxeFin * pChartXAxis.zoomX);
                    intervalleGrille = xAxeFin / ((dateFin.Subtract(date).TotalSeconds) / pChartXAxis.TimeIntervalle);
                    // This is the index of the first interval in view, counted from temp1900. It
                    // takes the scrolled pixels, subtracts the pixel offset of temp1900 from
                    // debutPeriode, and divides by the interval width. intervalleFin then adds the
                    // number of intervals in the window.
                    intervalleDebut = (int)((pChartXAxis.decalageX + pChartXAxis.originX - temp1900.Subtract(debutPeriode).TotalSeconds / intervalleTemps) / intervalleGrille);
                    intervalleFin = (int)(intervalleDebut + (double)(dateFin.Subtract(date).TotalSeconds / pChartXAxis.TimeIntervalle));
                }
                else
                {
                    // The month mode does the same in minutes, but intervalleGrille is only an
                    // average width. intervalleFin estimates months as 30 days and adds one to
                    // cover the rounding.
                    intervalleGrille = xAxeFin / ((dateFin.Subtract(date).TotalMinutes) / (pChartXAxis.TimeIntervalle / 60));
                    intervalleTemps = ((periodeSec / 60) / (xAxeFin * pChartXAxis.zoomX));
                    intervalleDebut = (int)((pChartXAxis.decalageX + pChartXAxis.originX - temp1900.Subtract(debutPeriode).TotalMinutes / intervalleTemps) / intervalleGrille);
                    intervalleFin = Convert.ToInt32((double)(intervalleDebut + (double)dateFin.Subtract(date).TotalDays / 30 / multiplienMois)) + 1;
                }

                // Starting one interval early covers a band that is partly scrolled off the left
                // edge. Positions outside the axis are filtered out further down.
                for (int i = intervalleDebut - 1; i <= intervalleFin; i++)
                {
                    float intervallePixel2 = 0;

                    if (pChartXAxis.TimeIntervalle <= 3600 * 24 * 15)
                    {
                        // Tick i lies at the time temp1900 + i × TimeIntervalle. Its pixel is
                        // xAxeDebut plus i widths, less the scroll, plus the pixel offset of
                        // temp1900 from debutPeriode.
                        intervallePixel2 = (float)((double)xAxeDebut + (double)i * intervalleGrille - pChartXAxis.decalageX - pChartXAxis.originX + temp1900.Subtract(debutPeriode).TotalSeconds / intervalleTemps);
                        intervalleGrillePix = Convert.ToSingle(intervalleGrille);
                    }
                    else
                    {
                        // Month tick i lies at temp1900 plus i × multiplienMois months. The band
                        // width is the pixel distance to tick i + 1, so a 31-day month is wider
                        // than a 28-day month.
                        intervallePixel2 = (float)((double)xAxeDebut - pChartXAxis.decalageX - pChartXAxis.originX + temp1900.Subtract(debutPeriode).TotalMinutes / intervalleTemps + temp1900.AddMonths(i * multiplienMois).Subtract(temp1900).TotalMinutes / intervalleTemps);
                        intervalleGrillePix = (float)((double)xAxeDebut - pChartXAxis.decalageX - pChartXAxis.originX + temp1900.Subtract(debutPeriode).TotalMinutes / intervalleTemps + temp1900.AddMonths((i + 1) * multiplienMois).Subtract(temp1900).TotalMinutes / intervalleTemps) - intervallePixel2;
                    }

                    SmoothingMode sm = graph.SmoothingMode;

                    //Tracer rectangles colorés et fond 3D, dégradés ressort et graphique
                    if (pChartXAxis.GridLines && i%2!=0)
                    {
                        graph.Clip = GraphRegion;

                        if (Graph3D)
                        {
                            // In 3D the band is first filled inside the plot; then its strip of
                            // the floor is drawn without clipping, because the floor lies outside
                            // GraphRegion.
                            if (!printing || (printing && paintBackground != false))
                                graph.FillRectangle(gradientEchelle,
                                                    intervallePixel2, GraphRegion.GetBounds(graph).Top, intervalleGrillePix,
                                                    GraphRegion.GetBounds(graph).Bottom - GraphRegion.GetBounds(graph).Top - 1);

                            // Only a band that overlaps the axis gets a floor strip. Its edges are
                            // clamped to the axis ends, so the strip stays within the floor
                            // outline drawn earlier.
                            if ((intervallePixel2 + Convert.ToSingle(intervalleGrille) > xAxeDebut) && (intervallePixel2 < (xAxeDebut + xAxeFin)))
                            {
                                graph.Clip = oldRegion;

                                graph.SmoothingMode = SmoothingMode.AntiAlias;
                                p3d[0] = new Point((int)Math.Max(intervallePixel2, xAxeDebut), (int)yAxe);
                                p3d[1] = new Point((int)Math.Min(intervallePixel2 + Convert.ToInt32(intervalleGrille), xAxeDebut + xAxeFin), (int)yAxe);
                                p3d[2] = new Point(Convert.ToInt32(Math.Min(intervallePixel2 + Convert.ToInt32(intervalleGrille), xAxeDebut + xAxeFin) - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2)));
                                p3d[3] = new Point(Convert.ToInt32(Math.Max(intervallePixel2, xAxeDebut) - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2)));
                               
                                if (!printing || (printing && paintBackground != false))
                                {
                                    graph.FillPolygon(gradientEchelle, p3d);
                                }
                                graph.DrawPolygon(noir, p3d);
                            }
                        }
                        else
                        {
                            // The 2D band uses gradientGraph, which follows OrientationDegrade.
                            if (!printing || (printing && paintBackground != false))
                                graph.FillRectangle(gradientGraph,
                                                    intervallePixel2, GraphRegion.GetBounds(graph).Top, intervalleGrillePix,
                                                    GraphRegion.GetBounds(graph).Bottom - GraphRegion.GetBounds(graph).Top - 1);
                        }
                        graph.Clip = GraphRegion;

                        // A dashed line along the top of the plot closes off each shaded band.
                        graph.DrawLine(dessin, intervallePixel2, GraphRegion.GetBounds(graph).Top,
                            intervallePixel2 + Convert.ToSingle(intervalleGrille),
                            GraphRegion.GetBounds(graph).Top);
                    }

                    // In 3D, dashed verticals at both axis ends border the plot. They are drawn on
                    // each pass of the loop.
                    if (Graph3D)
                    {
                        graph.DrawLine(dessin, xAxeDebut, GraphRegion.GetBounds(graph).Top, xAxeDebut, GraphRegion.GetBounds(graph).Bottom);
                        graph.DrawLine(dessin, xAxeDebut + xAxeFin, GraphRegion.GetBounds(graph).Top,
                            xAxeDebut + xAxeFin, GraphRegion.GetBounds(graph).Bottom);
                    }

                    
                        // The clip goes back to the saved region, so ticks and labels below the
                        // axis are not cut off.
                        graph.Clip = oldRegion;


                    // Ticks and labels need a position strictly inside the axis, because the ends
                    // already have their own marks and labels.
                    if (intervallePixel2 > (xAxeDebut) && intervallePixel2 < (xAxeDebut + xAxeFin))
                    {
                        if (pChartXAxis.GridLines)
                        {
                            // Grid lines use default smoothing, and the previous mode is restored
                            // afterwards.
                            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            graph.DrawLine(dessin, intervallePixel2, GraphRegion.GetBounds(graph).Top, intervallePixel2,
                                GraphRegion.GetBounds(graph).Bottom);

                            graph.SmoothingMode = sm;
                        }
                        // Il s'agit des graduations en haut du graphe
                        if (Graph3D)
                        {
                            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            // In 3D the tick runs down and to the left from the axis, along the
                            // floor depth, about 14 px each way.
                            graph.DrawLine(noir,
                                           new Point((int)Math.Max(intervallePixel2, xAxeDebut), (int)yAxe),
                                           new Point(Convert.ToInt32(Math.Max(intervallePixel2, xAxeDebut) - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2)))
                                            );

                            graph.SmoothingMode = sm;
                        }
                        else
                        {
                            graph.DrawLine(noir, intervallePixel2, yAxe, intervallePixel2,
                                      yAxe + 5);
                        }

                        // The tick's label time is temp1900 plus i intervals and half a second in
                        // seconds mode. In month mode it is temp1900 plus i × multiplienMois
                        // months.
                        if (pChartXAxis.TimeIntervalle <= 3600 * 24 * 15)
                        {
                            horodatage = temp1900.AddSeconds((i * pChartXAxis.TimeIntervalle) + 0.5);
                        }
                        else
                        {
                            horodatage = temp1900.AddMonths(i * multiplienMois);
                        }

                        stringLen = graph.MeasureString(horodatage.ToString(GraphicModule.DATE_FORMAT), rubikCr).Width;

                        // A label is drawn only if half its measured width plus 10 px fits on the
                        // left and half its width plus 5 px fits on the right. Example: a 70 px
                        // date needs the tick more than 45 px from the axis start and more than 40
                        // px from the axis end.
                        if (intervallePixel2 > (xAxeDebut + stringLen / 2 + 10) && intervallePixel2 < (xAxeDebut + xAxeFin - (stringLen / 2 + 5)))
                        {
                            if (pChartXAxis.TempsRelatif)
                            {
                                TimeSpan span = horodatage.Subtract(debutPeriode);
                                span = new TimeSpan(0, 0, 0, (int)span.TotalSeconds);
                                txtAddition = span.ToString();
                            }
                            else
                            {
                                txtAddition = horodatage.ToString(GraphicModule.DATE_FORMAT);
                                // For intervals under one day, a window that crosses midnight
                                // shows the date and the time, and a window within one calendar
                                // day shows the time only. Intervals of a day or more show the
                                // date only.
                                if (date.Date != dateFin.Date)
                                {
                                    if (pChartXAxis.TimeIntervalle < 24 * 3600)
                                        txtAddition = txtAddition + "\r\n" + horodatage.ToString(GraphicModule.TIME_FORMAT);
                                }
                                else
                                {
                                    if (pChartXAxis.TimeIntervalle < 24 * 3600)
                                        txtAddition = horodatage.ToString(GraphicModule.TIME_FORMAT);
                                }
                            }
                            if (Graph3D)
                            {
                                GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCr2,
                                    new Point(Convert.ToInt32(intervallePixel2 - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2))), -5, 5);
                            }
                            else
                            {
                                // The new visual style centres a horizontal label under the tick,
                                // while the old style slants it at 45°.
                                int WidthTxt = (int)gr.MeasureString(txtAddition, rubikCr2).Width;
                                if (pNouveauVisuel)
                                {
                                    gr.DrawString(txtAddition, rubikCr2, noirB, new PointF((int)intervallePixel2 - WidthTxt / 2, (int)yAxe + 5));
                                }
                                else
                                {
                                    GraphicModule.TraceTexteInclinePos(graph, txtAddition, 45, noirB, rubikCr2,
                                new Point((int)intervallePixel2, (int)yAxe + 5), 0, 0);
                                }

                            }
                        
                        }
                    }
                }
                gradientEchelle.Dispose();

            }
            catch (Exception ex)
            {
            }

            // Any exception in the block above is swallowed. Drawing stops partway, and the method
            // still reaches these disposals and the smoothing reset.
            noir.Dispose();
            noirB.Dispose();

            // The smoothing mode is set to Default, not restored to the caller's value.
            graph.SmoothingMode = SmoothingMode.Default;
        }

        /// <summary>
        /// Draws the location axis, using the same geometry and visible window as TraceTime. Each
        /// one-second slot of the period stands for one entry of LieuxMesures and is labelled with
        /// its NomLieu. The time end labels and the shaded bands are not drawn here.
        /// </summary>
        public void TraceAxeLieux(Graphics gr, bool printing, bool paintBackground, float printingLeftOffset, float printingTopOffset)
        {
            Graphics graph = gr;

            float yAxe = timeLocRegion.GetBounds(gr).Top;
            float xAxeDebut = timeLocRegion.GetBounds(gr).Left + 55;
            float xAxeFin = timeLocRegion.GetBounds(gr).Width - 2 * 55;

            DateTime date = new DateTime();
            DateTime dateFin = new DateTime();

            Pen noir = new Pen(pChartXAxis.CouleurAxe, 1);
            // Unlike in TraceTime, text here always uses the axis colour, and CouleurTexte is not
            // read.
            SolidBrush noirB = new SolidBrush(pChartXAxis.CouleurAxe);

            Pen dessin = new Pen(GridLinesColor);
            dessin.DashStyle = DashStyle.Custom;
            float[] pDash = { 3, 2 };
            dessin.DashPattern = pDash;

            if (UseAxisGridColor)
            {
                dessin.Color = pChartXAxis.CouleurAxe;
            }
            dessin.Color = Color.FromArgb(100, dessin.Color);

            Region oldRegion = graph.Clip;

            graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            string lieuAffiche = "";

            try
            {
                LinearGradientBrush gradient = new LinearGradientBrush(
                       new Point((int)printingLeftOffset, (int)printingTopOffset),
                       new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)),
                                 BackGroundColor1, BackGroundColor2);

                // The background fill depends only on the printing flags here, and pNouveauVisuel
                // is not checked.
                if (!printing || (printing && paintBackground != false))
                {
                    gr.FillRegion(bgGradientBrush, timeLocRegion);
                }

                Color c1 = Color.FromArgb(Math.Max(0, (int)(BackGroundColor1.R * 0.9)), Math.Max(0, (int)(BackGroundColor1.G * 0.9)), Math.Max(0, (int)(BackGroundColor1.B * 0.9)));
                Color c2 = Color.FromArgb(Math.Max(0, (int)(BackGroundColor2.R * 0.9)), Math.Max(0, (int)(BackGroundColor2.G * 0.9)), Math.Max(0, (int)(BackGroundColor2.B * 0.9)));

                LinearGradientBrush gradientG = new LinearGradientBrush(
                       new Point((int)printingLeftOffset, (int)printingTopOffset),
                       new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)),
                                 c1, c2);


                // This uses the same window formula as TraceTime, so the scroll and zoom apply to
                // slots in the same way they apply to seconds.
                date = debutPeriode.AddSeconds(((pChartXAxis.originX + pChartXAxis.decalageX) * periodeSec / (xAxeFin * pChartXAxis.zoomX)));
                dateFin = date.AddSeconds(xAxeFin * periodeSec / (xAxeFin * pChartXAxis.zoomX));

                noir.Alignment = PenAlignment.Center;

                Point[] p3d = new Point[4];

                if (Graph3D)
                {
                    p3d[0] = new Point((int)xAxeDebut, (int)yAxe);
                    p3d[1] = new Point((int)(xAxeDebut + xAxeFin), (int)yAxe);
                    p3d[2] = new Point(Convert.ToInt32(xAxeDebut + xAxeFin - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2)));
                    p3d[3] = new Point(Convert.ToInt32(xAxeDebut - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2)));
                    if (!printing || (printing && paintBackground != false))
                    {
                        graph.FillPolygon(gradient, p3d);
                    }
                    graph.DrawPolygon(noir, p3d);
                }
                // In 2D no end ticks are drawn here, only the axis line.
                graph.DrawLine(noir, xAxeDebut, yAxe, xAxeDebut + xAxeFin, yAxe);

                // These are the same fields TraceTime writes, so the method that ran last leaves
                // its window there.
                pChartXAxis.debut = date;
                pChartXAxis.fin = dateFin;


                double intervalleTemps = 0;
                double intervalleGrille = 0;
                DateTime temp1900 = new DateTime(1900, 1, 1, 0, 0, 0);
                // The grid origin is debutPeriode itself, so the origin-offset term in the
                // formulas below is zero.
                temp1900 = debutPeriode;
                Font rubikCr2 = new Font("Arial", (float)8, FontStyle.Regular);

                // This forces one-second intervals on the shared axis object. TraceTime sets these
                // fields again through CalculTimeIntervalle.
                pChartXAxis.TimeIntervalle = 1;
                pChartXAxis.TimeIntervalleIndex = 24;

                //Tracer la grille avec des labels
                int intervalleDebut = 0;
                int intervalleFin = 0;

                // With one-second slots, intervalleGrille is the pixel width of one slot. Example:
                // 20 slots in a 600 px view give 30 px each, and 90 px of scroll makes
                // intervalleDebut 3.
                intervalleTemps = periodeSec / (xAxeFin * pChartXAxis.zoomX);
                intervalleGrille = xAxeFin / ((dateFin.Subtract(date).TotalSeconds) / pChartXAxis.TimeIntervalle);
                intervalleDebut = (int)((pChartXAxis.decalageX + pChartXAxis.originX - temp1900.Subtract(debutPeriode).TotalSeconds / intervalleTemps) / intervalleGrille);
                intervalleFin = (int)(intervalleDebut + (double)(dateFin.Subtract(date).TotalSeconds / pChartXAxis.TimeIntervalle));

                int echelle = 1;
                // The major-tick step keeps labelled ticks at least 20 px apart. Example: 800 px
                // with 100 slots is 8 px each, so every 3rd tick is labelled. If intervalleFin
                // equals intervalleDebut, the step is kept at 1 so that every tick is labelled.
                echelle = Math.Max(1, (int)Math.Ceiling((double)(20 / (xAxeFin / (intervalleFin - intervalleDebut)))));
                for (int i = intervalleDebut - 1; i <= intervalleFin; i++)
                {
                    float intervallePixel2 = 0;

                    // Slot i lies at xAxeDebut plus i slot widths, less the scroll, so slot 0 sits
                    // at the axis start when nothing is scrolled.
                    intervallePixel2 = (float)((double)xAxeDebut + (double)i * intervalleGrille - pChartXAxis.decalageX - pChartXAxis.originX + temp1900.Subtract(debutPeriode).TotalSeconds / intervalleTemps);

                    SmoothingMode sm = graph.SmoothingMode;
                    
                    if (Graph3D)
                    {
                        graph.DrawLine(dessin, xAxeDebut, GraphRegion.GetBounds(graph).Top, xAxeDebut, GraphRegion.GetBounds(graph).Bottom);
                        graph.DrawLine(dessin, xAxeDebut + xAxeFin, GraphRegion.GetBounds(graph).Top,
                            xAxeDebut + xAxeFin, GraphRegion.GetBounds(graph).Bottom);
                    }
                    graph.Clip = oldRegion;

                    // Unlike on the time axis, both ends are included here, so slot 0 gets a tick
                    // and a label at the axis start.
                    if (intervallePixel2 >= (xAxeDebut) && intervallePixel2 <= (xAxeDebut + xAxeFin))
                    {
                        // Only major ticks, every echelle-th index, get a grid line. In 2D, major
                        // ticks are 5 px and minor ticks 3 px, and in 3D only major ticks are
                        // drawn.
                        if (pChartXAxis.GridLines && i % echelle == 0)
                        {
                            sm = graph.SmoothingMode;
                            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            graph.DrawLine(dessin, intervallePixel2, GraphRegion.GetBounds(graph).Top, intervallePixel2,
                                GraphRegion.GetBounds(graph).Bottom);

                            graph.SmoothingMode = sm;
                        }
                        // Il s'agit des graduations en haut du graphe
                        if (Graph3D)
                        {
                            if (i % echelle == 0)
                            {
                                sm = graph.SmoothingMode;
                                graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                graph.DrawLine(noir,
                                               new Point((int)Math.Max(intervallePixel2, xAxeDebut), (int)yAxe),
                                               new Point(Convert.ToInt32(Math.Max(intervallePixel2, xAxeDebut) - ((double)20 * Math.Sqrt(2) / 2)), Convert.ToInt32(yAxe + ((double)20 * Math.Sqrt(2) / 2)))
                                                );

                                graph.SmoothingMode = sm;
                            }
                        }
                        else
                        {
                            if (i % echelle == 0)
                            {
                                graph.DrawLine(noir, intervallePixel2, yAxe, intervallePixel2,
                                      yAxe + 5);
                            }
                            else
                            {
                                graph.DrawLine(noir, intervallePixel2, yAxe, intervallePixel2,
                                      yAxe + 3);
                            }
                        }

                        // With a single location, its name is placed at tick 1 rather than tick 0.
                        // With several locations, each major tick whose index lies in the list's
                        // range shows the name at that index, so minor ticks carry no name.
                        if (LieuxMesures.Count == 1)
                        {
                            if (i == 1)
                            {
                                lieuAffiche = LieuxMesures[0].NomLieu;

                                if (Graph3D)
                                {
                                    GraphicModule.TraceTexteInclinePos(graph, lieuAffiche, 45, noirB, rubikCr2,
                                        new Point((int)(intervallePixel2 - ((double)20 * Math.Sqrt(2) / 2)), (int)(yAxe + ((double)20 * Math.Sqrt(2) / 2))), -5, 5);
                                }
                                else
                                {
                                    GraphicModule.TraceTexteInclinePos(graph, lieuAffiche, 45, noirB, rubikCr2,
                                                        new Point((int)intervallePixel2, (int)yAxe + 5), 0, 0);
                                }
                            }
                        }
                        else
                        {
                            if (i % echelle == 0 && i >= 0 & i <= LieuxMesures.Count - 1)
                            {
                                lieuAffiche = LieuxMesures[i].NomLieu;

                                if (Graph3D)
                                {
                                    GraphicModule.TraceTexteInclinePos(graph, lieuAffiche, 45, noirB, rubikCr2,
                                        new Point((int)(intervallePixel2 - ((double)20 * Math.Sqrt(2) / 2)), (int)(yAxe + ((double)20 * Math.Sqrt(2) / 2))), -5, 5);
                                }
                                else
                                {
                                    GraphicModule.TraceTexteInclinePos(graph, lieuAffiche, 45, noirB, rubikCr2,
                                                        new Point((int)intervallePixel2, (int)yAxe + 5), 0, 0);
                                }
                            }
                        }
                    }
                }
                gradientG.Dispose();
            }
            catch (Exception ex)
            {

            }

            noir.Dispose();
            noirB.Dispose();
        }
        #endregion
    }
}
