/*
 * Draws a chart's vertical scales and works out the screen layout they sit in. PlaceAxes splits
 * the drawing area into 55-pixel scale strips, a time strip, the plot region and a 60-pixel top
 * strip. TraceEchelles then calls CalculIntervalles to choose each scale's tick spacing, paints
 * every selected scale into its strip, and writes back the axis values visible at the strip's top
 * and bottom. When oldGraphW is -1, PlaceAxes reads those ValHauteAxe and ValBasseAxe values back
 * to rebuild zoom and origin for the new size. TracePlages shades time ranges over the plot
 * region, and the remaining methods look up series by id and mark one for highlighting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElvaLia
{
    public partial class Chart
    {
        /// <summary>
        /// Paints each entry of selectedEchelles into the entry of echRegions at the same index, so
        /// PlaceAxes must have built echRegions, timeLocRegion and GraphRegion for the same
        /// selection beforehand. The printing and paintBackground flags only decide whether the
        /// gradient background is filled. Besides drawing, it changes axis state: on/off scales get
        /// fixed interval settings, and every scale gets new ValHauteAxe and ValBasseAxe values.
        /// </summary>
        public void TraceEchelles(Graphics gr, bool printing, bool paintBackground)
        {
            float drawy = 0;
            double drawValeur = 0;
            string drawLabel = "";
            Font axisTextFont = new Font("Arial", Convert.ToSingle(8), FontStyle.Regular);
            Font axisBoldFont = new Font("Arial", Convert.ToSingle(8), FontStyle.Bold);
            string axisformat = "##0.00##";
            bool ok = true;
            // Tick length in pixels, drawn inward from both vertical edges of a strip.
            int AM = 4;
            // A single dashed pen (3 on, 2 off) is shared by the grid lines of all scales. Its
            // colour may be replaced per scale below, and its alpha is set to 100 before it is
            // used.
            Pen gridPen = new Pen(GridLinesColor);
            gridPen.DashStyle = DashStyle.Custom;
            gridPen.DashPattern = new float[] { 3.0F, 2.0F };

            // Intervalle, nbdiv and decalage must be up to date before any tick position below is
            // computed from them.
            CalculIntervalles(gr);

            for (int echn = 0; echn <= selectedEchelles.Count - 1; echn++)
            {
                Pen basePen = new Pen(pChartYAxis[selectedEchelles[echn]].CouleurAxe, 1);
                basePen.Alignment = PenAlignment.Center;
                SolidBrush baseBrush = new SolidBrush(pChartYAxis[selectedEchelles[echn]].CouleurAxe);
                // With UseAxisGridColor set, grid lines take the scale's own colour. Otherwise the
                // pen keeps GridLinesColor, which carries alpha 100 after the first scale.
                if (UseAxisGridColor)
                {
                    gridPen.Color = pChartYAxis[selectedEchelles[echn]].CouleurAxe;
                }

                if (EchellesBackGroundColor == Color.Empty)
                {
                    // The gradient is always filled on screen, but on paper only when
                    // paintBackground is true.
                    if (printing == false | (printing == true && paintBackground == true))
                    {
                        gr.FillRegion(bgGradientBrush, echRegions[echn]);
                    }
                }
                else
                {
                    using (var elechBGBrush = new SolidBrush(EchellesBackGroundColor))
                    {
                        // The solid background reaches 5 pixels above and below the strip (Y -5,
                        // height +10).
                        var echRect = echRegions[echn].GetBounds(gr);
                        echRect.Height += 10;
                        echRect.Y -= 5;
                        gr.FillRectangle(elechBGBrush, echRect);
                    }
                }

                string nom = pChartYAxis[selectedEchelles[echn]].Nom;
                // With the new visual on flat charts, the name goes in a coloured square above the
                // strip, plus a 10-pixel band of the same colour whose top sits at the strip
                // bottom plus the time strip height minus 10.
                if (pNouveauVisuel && !Graph3D)
                {
                    int carreMargins = 10;
                    // For a 55-wide strip the square is 45 pixels: centred with 5 pixels on each
                    // side, its top 55 pixels above the strip top.
                    var carreWidth = echRegions[echn].GetBounds(gr).Width - carreMargins; // 45
                    var carreLeft = echRegions[echn].GetBounds(gr).X + (echRegions[echn].GetBounds(gr).Width - carreWidth) / 2;
                    var carreTop = echRegions[echn].GetBounds(gr).Y - carreWidth - carreMargins;
                    var carreBot = echRegions[echn].GetBounds(gr).Y + echRegions[echn].GetBounds(gr).Height + timeLocRegion.GetBounds(gr).Height - carreMargins;
                    RectangleF carreRect = new RectangleF(carreLeft, carreTop, carreWidth, carreWidth);
                    RectangleF carreHoriRect = new RectangleF(carreLeft, carreBot, carreWidth, 10f);

                    var carrePolice = 15f;
                    bool sizeok = false;
                    // Starting at 15 pt bold, the size drops by 0.5 pt until the measured name
                    // width, truncated to an int, is below the square width minus 5. The band, the
                    // square and the white centred name are drawn only once a size fits.
                    while (!sizeok)
                    {
                        using (var carreTextFont = new Font(axisTextFont.FontFamily, carrePolice, FontStyle.Bold))
                        {
                            if ((int)gr.MeasureString(nom, carreTextFont).Width < carreRect.Width - 5f)
                            {
                                sizeok = true;
                                using (var axisStringFormat = new StringFormat())
                                {
                                    axisStringFormat.Alignment = StringAlignment.Center;
                                    axisStringFormat.LineAlignment = StringAlignment.Center;
                                    gr.FillRectangle(baseBrush, carreHoriRect);
                                    gr.FillRectangle(baseBrush, carreRect);
                                    gr.DrawString(nom, carreTextFont, Brushes.White, carreRect, axisStringFormat);
                                }
                            }
                            else
                            {
                                carrePolice -= 0.5f;
                            }
                        }
                    }
                }
                else
                {
                    // Otherwise the name is drawn in bold 8 pt at an angle of 45 through
                    // GraphicModule. Its anchor is centred on the strip by the text width and
                    // raised above the strip top by 0.8 times that width plus 10.
                    GraphicModule.TraceTexteInclinePos(gr, nom, 45, baseBrush, axisBoldFont, new Point((int)(echRegions[echn].GetBounds(gr).Right - (echRegions[echn].GetBounds(gr).Width - gr.MeasureString(nom, axisBoldFont).Width) / 2), (int)(echRegions[echn].GetBounds(gr).Top - gr.MeasureString(nom, axisBoldFont).Width * 0.8 - 10)), -5, -5);
                }

                // An on/off scale is forced to one step per unit, no minor ticks and integer
                // labels. Turning IntervalleAuto off makes later CalculIntervalles calls keep
                // Intervalle 1. These values are stored on the axis, and in this call nbdiv was
                // computed before they were set.
                if (pChartYAxis[selectedEchelles[echn]].EchelleOnOff)
                {
                    pChartYAxis[selectedEchelles[echn]].IntervalleAuto = false;
                    pChartYAxis[selectedEchelles[echn]].Intervalle = 1;
                    pChartYAxis[selectedEchelles[echn]].Subdivisions = 0;
                    axisformat = "##0";
                }
                else
                {
                    axisformat = "##0.00##";
                }

                // On cherche quelle police permet d'inscrire les chiffres de l'échelle dans la place disponible
                axisTextFont = new Font("Arial", Convert.ToSingle(7.5), FontStyle.Regular);

                // While at least one value is driven out of the available space on the 
                // vertical axis, decrease the font size until we fit
                while(gr.MeasureString(pChartYAxis[selectedEchelles[echn]].Max.ToString("0.00"), axisTextFont).Width >= 45f 
                    | gr.MeasureString(pChartYAxis[selectedEchelles[echn]].Min.ToString("0.00"), axisTextFont).Width >= 45f) 
                { 
                    // For every scale the font restarts at 7.5 pt and shrinks by 0.5 pt until both
                    // Max and Min, written with two decimals, measure under 45 pixels.
                    axisTextFont = new Font("Arial", Convert.ToSingle(axisTextFont.Size - 0.5), FontStyle.Regular);
                }
                // Index of the first interval in view: the scroll offset originY + decalageY (plus
                // decalage converted to pixels) divided by the pixels per interval, H*zoomY/nbdiv.
                // Example: H 400, zoomY 1, nbdiv 20 gives 20 pixels; an offset of 50 gives n1 =
                // floor(2.5) = 2.
                int n1 = (int) Math.Floor((pChartYAxis[selectedEchelles[echn]].originY + pChartYAxis[selectedEchelles[echn]].decalageY + pChartYAxis[selectedEchelles[echn]].decalage * (echRegions[echn].GetBounds(gr).Height * pChartYAxis[selectedEchelles[echn]].zoomY / pChartYAxis[selectedEchelles[echn]].nbdiv) / pChartYAxis[selectedEchelles[echn]].Intervalle) / (echRegions[echn].GetBounds(gr).Height * pChartYAxis[selectedEchelles[echn]].zoomY / pChartYAxis[selectedEchelles[echn]].nbdiv));
                // nbdiv/zoomY intervals fit in the strip height, plus one extra. Continuing the
                // example: ceil(2 + 20 + 1) = 23.
                int n2 = (int) Math.Ceiling(n1 + (pChartYAxis[selectedEchelles[echn]].nbdiv / pChartYAxis[selectedEchelles[echn]].zoomY) + 1);

                // Pixels between two labelled ticks; the minor ticks divide this value by
                // Subdivisions.
                float drawoffset = Convert.ToSingle(echRegions[echn].GetBounds(gr).Height * pChartYAxis[selectedEchelles[echn]].zoomY / pChartYAxis[selectedEchelles[echn]].nbdiv);
                // FromArgb replaces the alpha rather than multiplying it, so repeating this for
                // every scale keeps the alpha at 100.
                gridPen.Color = Color.FromArgb(100, gridPen.Color);

                Region graphRegion = new Region();
                // In flat mode the tick geometry uses a copy of the strip in device coordinates;
                // 3D mode replaces it with a strip at the origin.
                graphRegion = echRegions[echn].Clone();
                gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;


                // Both values are 55*√2/2 ≈ 38.89, the horizontal and vertical reach of a 55-pixel
                // diagonal.
                float diag = Convert.ToSingle(55 * (Math.Sqrt(2) / 2));
                float diag2 = Convert.ToSingle(55 * (Math.Sqrt(2) / 2));
                if (Graph3D)
                {
                    // In 3D the strip is drawn at (0,0) and placed on screen by the transform
                    // below.
                    graphRegion = new Region(new RectangleF(0, 0, echRegions[echn].GetBounds(gr).Width, echRegions[echn].GetBounds(gr).Height));
                    gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                    // Matrix calls prepend by default, so points are sheared first, then
                    // translated, then scaled horizontally by √2/2. That is why the X translation
                    // is multiplied by 2/√2: after scaling, it lands at strip X + 54 - diag2.
                    Matrix matrix = new Matrix(1.0F, 0.0F, 0.0F, 1.0F, 0.0F, 0.0F);
                    matrix.Scale((float)(Math.Sqrt(2) / 2), 1.0F);
                    matrix.Translate((echRegions[echn].GetBounds(gr).X + 55.0F - 1.0F - diag2) * (float)(2 / Math.Sqrt(2)), echRegions[echn].GetBounds(gr).Y + diag);
                    matrix.Shear(0.0F, -(float)(Math.Sqrt(2) / 2));

                    gr.Transform = matrix;
                }

                // The new visual draws both edge lines in the X axis colour, at the left edge and
                // at X+54. The old visual uses the scale colour at X+54 and X+1.
                if (pNouveauVisuel)
                {
                    using (var axisNewVisPen = new Pen(pChartXAxis.CouleurAxe))
                    {
                        gr.DrawLine(axisNewVisPen, graphRegion.GetBounds(gr).X, graphRegion.GetBounds(gr).Y, graphRegion.GetBounds(gr).X, graphRegion.GetBounds(gr).Y + graphRegion.GetBounds(gr).Height);
                        gr.DrawLine(axisNewVisPen, graphRegion.GetBounds(gr).X + 55.0F - 1.0F, graphRegion.GetBounds(gr).Y, graphRegion.GetBounds(gr).X + 55.0F - 1.0F, graphRegion.GetBounds(gr).Y + graphRegion.GetBounds(gr).Height);
                    }
                }
                else
                {
                    gr.DrawLine(basePen, graphRegion.GetBounds(gr).X + 55.0F - 1.0F, graphRegion.GetBounds(gr).Y, graphRegion.GetBounds(gr).X + 55.0F - 1.0F, graphRegion.GetBounds(gr).Y + graphRegion.GetBounds(gr).Height);
                    gr.DrawLine(basePen, graphRegion.GetBounds(gr).X + 1.0F, graphRegion.GetBounds(gr).Y, graphRegion.GetBounds(gr).X + 1.0F, graphRegion.GetBounds(gr).Y + graphRegion.GetBounds(gr).Height);
                }

                Region oldClip = gr.Clip;
                if (pChartYAxis[selectedEchelles[echn]].EchelleAlarmes)
                {
                    gr.Clip = graphRegion;
                }

                // An alarm scale draws a column with arrows instead of numeric ticks.
                if (pChartYAxis[selectedEchelles[echn]].EchelleAlarmes)
                {
                    SolidBrush bgBrush = new SolidBrush(BackGroundColor2);
                    // The column is the middle fifth of the strip, from 2/5 to 3/5 of its width.
                    gr.FillRectangle(bgBrush, graphRegion.GetBounds(gr).X + 2 * graphRegion.GetBounds(gr).Width / 5, graphRegion.GetBounds(gr).Top, graphRegion.GetBounds(gr).Width / 5, graphRegion.GetBounds(gr).Height);
                    bgBrush.Dispose();

                    int yIndex = 0;
                    // Each selected alarm gets a band one text height tall in the OFF colour at
                    // opaciteAlarmes alpha. Band k starts at top - decalageY - originY + 2k text
                    // heights, so bands are separated by one-height gaps and scroll with the
                    // offset.
                    for (int voieAlarmIndex = 0; voieAlarmIndex <= selectedAlarmes.Count - 1; voieAlarmIndex++)
                    {
                        SolidBrush alarmBgBrush = new SolidBrush(Color.FromArgb(opaciteAlarmes, CouleurAlarmeOFF));
                        gr.FillRectangle(alarmBgBrush, graphRegion.GetBounds(gr).X + 2 * graphRegion.GetBounds(gr).Width / 5, System.Convert.ToSingle(graphRegion.GetBounds(gr).Top - pChartYAxis[selectedEchelles[echn]].decalageY - pChartYAxis[selectedEchelles[echn]].originY) + (yIndex * gr.MeasureString("TEXT", axisBoldFont).Height) * 2, graphRegion.GetBounds(gr).Width / 5, gr.MeasureString("TEXT", axisBoldFont).Height);
                        alarmBgBrush.Dispose();
                        yIndex += 1;
                    }

                    // The column is outlined and capped with black squares at top and bottom, each
                    // one fifth of the strip width on a side.
                    gr.DrawRectangle(Pens.Black, graphRegion.GetBounds(gr).X + 2 * graphRegion.GetBounds(gr).Width / 5, graphRegion.GetBounds(gr).Top, graphRegion.GetBounds(gr).Width / 5, graphRegion.GetBounds(gr).Height);
                    gr.FillRectangle(Brushes.Black, graphRegion.GetBounds(gr).X + 2 * graphRegion.GetBounds(gr).Width / 5, graphRegion.GetBounds(gr).Top, graphRegion.GetBounds(gr).Width / 5, graphRegion.GetBounds(gr).Width / 5);
                    gr.FillRectangle(Brushes.Black, graphRegion.GetBounds(gr).X + 2 * graphRegion.GetBounds(gr).Width / 5, graphRegion.GetBounds(gr).Bottom - graphRegion.GetBounds(gr).Width / 5, graphRegion.GetBounds(gr).Width / 5, graphRegion.GetBounds(gr).Width / 5);

                    gr.SmoothingMode = SmoothingMode.AntiAlias;
                    Point[] flechesPnts = new Point[3];
                    // White triangle inside the top cap with its apex at the centre of the top
                    // edge, forming an upward arrow; the next one mirrors it at the bottom.
                    flechesPnts[0] = new Point((int)(graphRegion.GetBounds(gr).Left + graphRegion.GetBounds(gr).Width / 2), (int)(graphRegion.GetBounds(gr).Top + 1));
                    flechesPnts[1] = new Point((int)(graphRegion.GetBounds(gr).Right - 2 * graphRegion.GetBounds(gr).Width / 5 - 1), (int)(graphRegion.GetBounds(gr).Top + graphRegion.GetBounds(gr).Width / 5 - 1));
                    flechesPnts[2] = new Point((int)(graphRegion.GetBounds(gr).Left + 2 * graphRegion.GetBounds(gr).Width / 5 + 1), (int)(graphRegion.GetBounds(gr).Top + graphRegion.GetBounds(gr).Width / 5 - 1));
                    gr.FillPolygon(Brushes.White, flechesPnts);

                    flechesPnts[0] = new Point((int)(graphRegion.GetBounds(gr).Left + graphRegion.GetBounds(gr).Width / 2), (int)(graphRegion.GetBounds(gr).Bottom - 1));
                    flechesPnts[1] = new Point((int)(graphRegion.GetBounds(gr).Right - 2 * graphRegion.GetBounds(gr).Width / 5 - 1), (int)(graphRegion.GetBounds(gr).Bottom - graphRegion.GetBounds(gr).Width / 5 + 1));
                    flechesPnts[2] = new Point((int)(graphRegion.GetBounds(gr).Left + 2 * graphRegion.GetBounds(gr).Width / 5 + 1), (int)(graphRegion.GetBounds(gr).Bottom - graphRegion.GetBounds(gr).Width / 5 + 1));
                    gr.FillPolygon(Brushes.White, flechesPnts);
                    gr.SmoothingMode = SmoothingMode.Default;
                }

                else
                {
                    // Goes one interval before n1 so a tick just above the visible window can
                    // still add minor ticks below it.
                    for (double i = n1 - 1; i <= n2; i++)
                    {
                        // Tick i sits i intervals below the region top, shifted up by the scroll
                        // offset. In the example, offset 50 and 20 pixels per interval put i = 3
                        // at top+10, while i = 1 (top-30) is skipped.
                        drawy = (float)(graphRegion.GetBounds(gr).Top + i * (graphRegion.GetBounds(gr).Height * pChartYAxis[selectedEchelles[echn]].zoomY / pChartYAxis[selectedEchelles[echn]].nbdiv) - pChartYAxis[selectedEchelles[echn]].originY - pChartYAxis[selectedEchelles[echn]].decalageY - pChartYAxis[selectedEchelles[echn]].decalage * (graphRegion.GetBounds(gr).Height * pChartYAxis[selectedEchelles[echn]].zoomY / pChartYAxis[selectedEchelles[echn]].nbdiv) / pChartYAxis[selectedEchelles[echn]].Intervalle);
                        // One pixel of tolerance on each side keeps ticks that fall exactly on an
                        // edge.
                        if (drawy >= graphRegion.GetBounds(gr).Top - 1)
                        {
                            if (drawy <= graphRegion.GetBounds(gr).Bottom + 1)
                            {
                                // On affiche les graduations avec pour référence le max de l'échelle
                                drawValeur = (float)(pChartYAxis[selectedEchelles[echn]].Max + pChartYAxis[selectedEchelles[echn]].decalage - i * pChartYAxis[selectedEchelles[echn]].Intervalle);

                                // Labels count down from Max: Max + decalage - i*Intervalle,
                                // formatted with axisformat.
                                drawLabel = drawValeur.ToString(axisformat);

                                // On an on/off scale, only the values 0 and 1 are shown
                                ok = true;
                                // With the integer format, only labels that read exactly "0" or
                                // "1" survive on an on/off scale.
                                if (pChartYAxis[selectedEchelles[echn]].EchelleOnOff && drawLabel != "0" && drawLabel != "1")
                                {
                                    ok = false;
                                }

                                if (ok)
                                {
                                    // The new visual draws black labels without major ticks.
                                    if (pNouveauVisuel)
				                    {
                                        using (SolidBrush blackBrush = new SolidBrush(Color.Black))
                                        {
                                            // Centred horizontally in the strip and vertically on
                                            // the tick, offset by half the height of "A".
                                            gr.DrawString(drawLabel, axisTextFont, blackBrush, (float) (graphRegion.GetBounds(gr).Left + (graphRegion.GetBounds(gr).Width - gr.MeasureString(drawLabel, axisTextFont).Width) / 2), drawy - gr.MeasureString("A", axisTextFont).Height / 2);
					                    }
				                    }
				                    else
				                    {
                                        // The old visual draws labels in the scale colour, plus
                                        // AM-long ticks from both edges.
                                        gr.DrawString(drawLabel, axisTextFont, baseBrush, (float) (graphRegion.GetBounds(gr).Left + (graphRegion.GetBounds(gr).Width - gr.MeasureString(drawLabel, axisTextFont).Width) / 2), drawy - gr.MeasureString("A", axisTextFont).Height / 2);
                                        gr.DrawLine(basePen, graphRegion.GetBounds(gr).X + 55.0F - 1.0F, drawy, graphRegion.GetBounds(gr).X + 55.0F - 1.0F - AM, drawy);
                                        gr.DrawLine(basePen, graphRegion.GetBounds(gr).X + 1.0F, drawy, graphRegion.GetBounds(gr).X + AM, drawy);
                                    }
                                }
                            }
                        }
                        // Minor ticks start at each major position, j = 0 included, and step
                        // drawoffset/Subdivisions downward. With Subdivisions 0 the loop never
                        // runs, so there are neither minor ticks nor grid lines.
                        Pen minorPen = new Pen(basePen.Color, 1);
                        for (int j = 0; j <= pChartYAxis[selectedEchelles[echn]].Subdivisions - 1; j++)
                        {
                            // Minor ticks are range-checked on their own, so they still appear
                            // below a major tick that lies above the region.
                            if (drawy + j * drawoffset / pChartYAxis[selectedEchelles[echn]].Subdivisions >= graphRegion.GetBounds(gr).Top)
                            {
                                if (drawy + j * drawoffset / pChartYAxis[selectedEchelles[echn]].Subdivisions < graphRegion.GetBounds(gr).Bottom)
                                {
                                    if (!pNouveauVisuel)
                                    {
                                        // We draw the minor ticks on the axis
                                        gr.DrawLine(minorPen, graphRegion.GetBounds(gr).X + 55.0F - 1.0F, drawy + j * drawoffset / pChartYAxis[selectedEchelles[echn]].Subdivisions, graphRegion.GetBounds(gr).X + 55.0F - 1.0F - AM, drawy + j * drawoffset / pChartYAxis[selectedEchelles[echn]].Subdivisions);
                                        gr.DrawLine(minorPen, graphRegion.GetBounds(gr).X + 1.0F, drawy + j * drawoffset / pChartYAxis[selectedEchelles[echn]].Subdivisions, graphRegion.GetBounds(gr).X + 1.0F + AM, drawy + j * drawoffset / pChartYAxis[selectedEchelles[echn]].Subdivisions);
                                    }

                                    // Grid lines span GraphRegion, the plot area, not the strip.
                                    // They are drawn with default smoothing, and the previous mode
                                    // is restored afterwards.
                                    if (pChartYAxis[selectedEchelles[echn]].GridLines)
                                    {
                                        var oldSmoothingMode = gr.SmoothingMode;
                                        gr.SmoothingMode = SmoothingMode.Default;
                                        gr.DrawLine(gridPen, GraphRegion.GetBounds(gr).Left, drawy + j * drawoffset / pChartYAxis[selectedEchelles[echn]].Subdivisions, GraphRegion.GetBounds(gr).Right, drawy + j * drawoffset / pChartYAxis[selectedEchelles[echn]].Subdivisions);
                                        gr.SmoothingMode = oldSmoothingMode;
                                    }
                                }
                            }
                        }
                    }
                }
                // Restoring clip and transform here keeps each scale, and later drawing, in device
                // coordinates.
                gr.Clip = oldClip;
                gr.ResetTransform();
                // pasH serves as pixels per axis unit: the top visible value is Max minus the
                // scroll offset in units, and the bottom value is that minus the strip height in
                // units. PlaceAxes uses both to rebuild the zoom.
                pChartYAxis[selectedEchelles[echn]].ValHauteAxe = pChartYAxis[selectedEchelles[echn]].Max - (pChartYAxis[selectedEchelles[echn]].originY + pChartYAxis[selectedEchelles[echn]].decalageY) / pChartYAxis[selectedEchelles[echn]].pasH;
                pChartYAxis[selectedEchelles[echn]].ValBasseAxe = pChartYAxis[selectedEchelles[echn]].Max - (pChartYAxis[selectedEchelles[echn]].originY + pChartYAxis[selectedEchelles[echn]].decalageY) / pChartYAxis[selectedEchelles[echn]].pasH - echRegions[echn].GetBounds(gr).Height / pChartYAxis[selectedEchelles[echn]].pasH;
            }

            // Releases the last label font and the shared grid pen.
            axisTextFont.Dispose();
            gridPen.Dispose();
        }

        /// <summary>
        /// Shades each valid time range across the full height of the plot region, but only when
        /// ranges are both in use and shown.
        /// </summary>
        public void TracePlages(Graphics gr)
        {
            if (pUsePlageTemps && pShowPlageTemps)
            {
                using (var penPlage = new Pen(pPlageColor, 1))
                {
                    using (var plageBrush = new SolidBrush(Color.FromArgb(100, pPlageColor)))
                    {
                        for (int i = 0; i < pChartPlages.Count; i++)
                        {
                            var plage = pChartPlages[i];

                            if (plage != null && plage.IsValid)
                            {
                                var r = GraphRegion.GetBounds(gr);
                                // Seconds since debutPeriode times pasW, minus the scroll offsets,
                                // gives the X pixel. Example: r.X 100, pasW 0.5, a start 60 s in
                                // and zero offsets gives 130.
                                var plageDebut = Convert.ToSingle(r.X + plage.StartDate.Subtract(debutPeriode).TotalSeconds * ChartXAxis.pasW - ChartXAxis.decalageX - ChartXAxis.originX);
                                var plageFin = Convert.ToSingle(r.X + plage.EndDate.Subtract(debutPeriode).TotalSeconds * ChartXAxis.pasW - ChartXAxis.decalageX - ChartXAxis.originX);

                                // Clamping to the plot edges keeps a range partly outside the view
                                // from painting over the scales.
                                plageDebut = Math.Max(r.X, plageDebut);
                                plageFin = Math.Min(r.X + r.Width, plageFin);

                                gr.FillRectangle(plageBrush, plageDebut, r.Y, plageFin - plageDebut, r.Height);
                                gr.DrawRectangle(penPlage, plageDebut, r.Y, plageFin - plageDebut, r.Height);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// For each selected scale, sets Intervalle (automatically or kept as is), nbdiv =
        /// (Max-Min)/Intervalle and decalage. TraceEchelles calls it at the start of every paint.
        /// </summary>
        private void CalculIntervalles(Graphics gr)
        {
            double Pasy = 0;
            float interv = 1;
            long decal = 0;

            for (int i = 0; i <= selectedEchelles.Count - 1; i++)
            {
                Pasy = pChartYAxis[selectedEchelles[i]].Max - pChartYAxis[selectedEchelles[i]].Min;
                if (pChartYAxis[selectedEchelles[i]].IntervalleAuto)
                {
                    //On fait calculer les intervalles de l'axe des ordonnées automatiquement
                    float[] valInterv = new float[] { 0.001f, 0.005f,  0.01f, 0.05f, 0.1f, 0.125f, 0.25f, 0.5f, 1, 2, 5, 10, 50, 100, 500, 1000, 5000, 10000, 25000, 50000, 100000 };
                    double nbPas = 0;
                    int j = 0;
                    // Walks the step table until one interval spans at least 20 pixels, or the
                    // table runs out and 100000 is kept. Example: height 400, zoomY 1, range 100:
                    // step 2 gives 8 pixels, step 5 gives 20, so Intervalle becomes 5 and nbdiv
                    // 20.
                    do
                    {
                        interv = Convert.ToSingle(valInterv[j]);
                        nbPas = echRegions[i].GetBounds(gr).Height * pChartYAxis[selectedEchelles[i]].zoomY / (Pasy / interv);
                        j += 1;
                    } while (!(nbPas >= 20 | j >= valInterv.Length));

                    pChartYAxis[selectedEchelles[i]].Intervalle = interv;
                    // nbdiv may be fractional when the range is not a multiple of the step.
                    pChartYAxis[selectedEchelles[i]].nbdiv = Pasy / interv;
                }
                else
                {
                    interv = pChartYAxis[selectedEchelles[i]].Intervalle;
                    pChartYAxis[selectedEchelles[i]].nbdiv = Pasy / interv;
                }

                decal = 0;
                //S'il existe un delta entre le max de l'échelle et le multiple d'intervalle inférieur, on en tient compte afin de faire correspondre le max de l'échelle au premier intervalle
                if (pChartYAxis[selectedEchelles[i]].Max % pChartYAxis[selectedEchelles[i]].Intervalle != 0)
                {
                    // decalage stays 0 when Max is an exact multiple of Intervalle; otherwise it
                    // becomes Intervalle*1000 - Max, truncated to a long.
                    decal = (long) (pChartYAxis[selectedEchelles[i]].Intervalle * 1000 - pChartYAxis[selectedEchelles[i]].Max);
                }
                pChartYAxis[selectedEchelles[i]].decalage = decal;
            }
        }

        /// <summary>
        /// Clears the scroll offsets and sets every zoom to 1 on all Y axes and on the X axis, then
        /// repaints and recomputes the display statistics.
        /// </summary>
        public void UtiliserZoomAuto()
        {
            // The X axis reset also sits inside this check, so with no Y axes nothing is reset,
            // though the repaint still happens.
            if (pChartYAxis.Count > 0)
            {
                //On upload les nouvelles valeurs de zoom
                for (int i = 0; i <= pChartYAxis.Count - 1; i++)
                {
                    pChartYAxis[i].decalageY = 0;
                    pChartYAxis[i].originY = 0;
                    pChartYAxis[i].zoomY = 1;
                }

                pChartXAxis.decalageX = 0;
                pChartXAxis.originX = 0;
                pChartXAxis.zoomX = 1;
            }
            pictureBox_Chart.Refresh();
            CalculStatsAffichage();
        }

        /// <summary>
        /// Rebuilds echRegions, timeLocRegion, GraphRegion and topRegion from graphPictW and
        /// graphPictH, shifted by decalX and decalY. When oldGraphW is -1, it also derives zoom and
        /// origin from the visible values stored earlier.
        /// </summary>
        public void PlaceAxes(Graphics gr, float decalX, float decalY)
        {
            // Garde en mémoire la dimension de la piece de graphe afin de recalcler 
            // l'origine en cas de redimensionnement
            if (oldGraphW != -1)
            {
                // The size is recorded before the regions are rebuilt, so it holds the previous
                // layout's dimensions.
                oldGraphW = GraphRegion.GetBounds(gr).Width;
                oldGraphH = GraphRegion.GetBounds(gr).Height;
            }

            int diag = 0;
            if (Graph3D)
            {
                // In 3D the time strip grows by (int)(20*√2/2) = 14 pixels.
                diag = (int) (20 * Math.Sqrt(2) / 2);
            }

            if (selectedEchelles != null)
            {
                echRegions = new Region[selectedEchelles.Count];
                if (Graph3D == true)
                {
                    for (int i = 0; i <= echRegions.Length - 1; i++)
                    {
                        // In 3D all strips line up on the left, 55 pixels apart.
                        echRegions[i] = new Region(new RectangleF(decalX + i * 55, decalY + 60.0F, 55.0F, graphPictH - 60 - (GraphicModule.TIME_HEIGHT + diag)));
                    }
                }
                else
                {
                    for (int i = 0; i <= echRegions.Length - 1; i++)
                    {
                        // Flat charts alternate sides: even indices fill from the left (0 at 0, 2
                        // at 55), odd ones from the right (1 at W-55, 3 at W-110).
                        if (i % 2 == 0)
                        {
                            echRegions[i] = new Region(new RectangleF(decalX + i / 2 * 55, decalY + 60.0F, 55.0F, graphPictH - 60 - (GraphicModule.TIME_HEIGHT + diag)));
                        }
                        else
                        {
                            echRegions[i] = new Region(new RectangleF(decalX + graphPictW - (i + 1) / 2 * 55, decalY + 60.0F, 55.0F, graphPictH - 60 - (GraphicModule.TIME_HEIGHT + diag)));
                        }
                    }
                }
            }
            else
            {
                echRegions = new Region[0];
            }

            // La dernière piece d'échelle
            if (echRegions.GetLength(0) <= 1)
            {
                // With at most one scale, the flat time strip spans graphPictW. Integer division
                // makes (Length-1)/2 equal 0 for both 0 and 1 scales.
                if (Graph3D)
                {
                    timeLocRegion = new Region(
                        new RectangleF(
                            (float)(decalX + (echRegions.Length - 1) * 55 + 20 * Math.Sqrt(2) / 2), decalY + graphPictH - (GraphicModule.TIME_HEIGHT + diag), 
                            (float)(graphPictW - (echRegions.Length - 1) * 55 - 20 * Math.Sqrt(2) / 2), GraphicModule.TIME_HEIGHT + diag));
                }
                else
                {
                    if (pNouveauVisuel)
                    {
                        timeLocRegion = new Region(new RectangleF(decalX + (echRegions.Length - 1) / 2 * 55, decalY + graphPictH - (GraphicModule.TIME_HEIGHT + diag), graphPictW, GraphicModule.TIME_HEIGHT + diag));
                    }
                    else
                    {
                        timeLocRegion = new Region(new RectangleF(decalX + (echRegions.Length - 1) / 2 * 55, decalY + graphPictH - (GraphicModule.TIME_HEIGHT + diag), graphPictW, GraphicModule.TIME_HEIGHT + diag));
                    }
                }
            }
            else
            {
                if (Graph3D)
                {
                    timeLocRegion = new Region(new RectangleF((float)(decalX + (echRegions.Length - 1) * 55 + 20 * Math.Sqrt(2) / 2), decalY + graphPictH - (GraphicModule.TIME_HEIGHT + diag), (float)(graphPictW - (echRegions.Length - 1) * 55 - 20 * Math.Sqrt(2) / 2), GraphicModule.TIME_HEIGHT + diag));
                }
                else
                {
                    if (pNouveauVisuel)
                    {
                        // With several scales the strip starts after the left-side strips but one.
                        // Example: 3 scales put it at decalX+55, with width graphPictW-55.
                        timeLocRegion = new Region(new RectangleF(decalX + (echRegions.Length - 1) / 2 * 55, decalY + graphPictH - (GraphicModule.TIME_HEIGHT + diag), graphPictW - (echRegions.Length - 2) * 55, GraphicModule.TIME_HEIGHT + diag));
                    }
                    else
                    {
                        timeLocRegion = new Region(new RectangleF(decalX + (echRegions.Length - 1) / 2 * 55, decalY + graphPictH - (GraphicModule.TIME_HEIGHT + diag), graphPictW - (echRegions.Length - 2) * 55, GraphicModule.TIME_HEIGHT + diag));
                    }
                }
            }

            // The plot region is the time strip minus 55 pixels at each end, below a 60-pixel top
            // margin; topRegion is that same span inside the margin.
            GraphRegion = new Region(new RectangleF(timeLocRegion.GetBounds(gr).X + 55F, decalY + 60F,
                timeLocRegion.GetBounds(gr).Width - 110, graphPictH - 60 - (GraphicModule.TIME_HEIGHT + diag)));

            topRegion = new Region(new RectangleF(timeLocRegion.GetBounds(gr).X + 55F, decalY + 0F, timeLocRegion.GetBounds(gr).Width - 110, 60));

            // S'il n'y a aucune série en affichage, possibilité d'avoir une Width = 0, 
            // il faut dans ce cas là toujours pouvoir tracer la piece de graphe minimum en prévoyant
            // l'emplacement des échelles
            if (GraphRegion.GetBounds(gr).Width <= 0)
            {
                // When nothing is left for the plot, the strips move just outside the picture on
                // each side, the time strip gets zero height, and the plot takes the whole width.
                for (int i = 0; i <= echRegions.Length - 1; i++)
                {
                    if (i % 2 == 0)
                    {
                        echRegions[i] = new Region(new RectangleF(decalX - 55, decalY + 55, 55, graphPictH - 60 - (GraphicModule.TIME_HEIGHT + diag)));
                    }
                    else
                    {
                        echRegions[i] = new Region(new RectangleF(decalX + graphPictW, decalY + 60.0F, 55.0F, graphPictH - 60 - (GraphicModule.TIME_HEIGHT + diag)));
                    }
                }
                timeLocRegion = new Region(new RectangleF(decalX - 55, decalY + graphPictH - (GraphicModule.TIME_HEIGHT + diag), graphPictW + 55, 0));

                GraphRegion = new Region(new RectangleF(decalX + 0, decalY + 60F, graphPictW, graphPictH - 60 - (GraphicModule.TIME_HEIGHT + diag)));

                topRegion = new Region(new RectangleF(decalX, decalY + 0F, graphPictW, 60f));
            }

            // La dimension de la pièce de graphe change, il faut donc recalculer le placement de l'origine
            if (oldGraphW == -1)
            {
                // Restores the stored visible window at the new size. Example: Max 100, Min 0,
                // visible 80 to 40 gives zoomY 2.5; with height 400 that is 10 pixels per unit, so
                // originY = (100-80)*10 = 200.
                oldGraphW = GraphRegion.GetBounds(gr).Width;
                oldGraphH = GraphRegion.GetBounds(gr).Height;
                for (int i = 0; i <= pChartYAxis.Count - 1; i++)
                {
                    pChartYAxis[i].zoomY = System.Convert.ToSingle((pChartYAxis[i].Max - pChartYAxis[i].Min) / (pChartYAxis[i].ValHauteAxe - pChartYAxis[i].ValBasseAxe));
                    pChartYAxis[i].originY = (pChartYAxis[i].Max - pChartYAxis[i].ValHauteAxe) * (GraphRegion.GetBounds(gr).Height * pChartYAxis[i].zoomY / (pChartYAxis[i].Max - pChartYAxis[i].Min));
                }
                // zoomX is the full period divided by the visible span. Example: 3600 s over 900 s
                // gives 4; with 800 usable pixels and a view starting 1800 s in, originX =
                // 800*4*1800/3600 = 1600.
                pChartXAxis.zoomX = System.Convert.ToSingle(periodeSec / pChartXAxis.decalageFin.Subtract(pChartXAxis.decalageDeb).TotalSeconds);
                pChartXAxis.originX = (timeLocRegion.GetBounds(gr).Width - 110F) * pChartXAxis.zoomX *
                    pChartXAxis.decalageDeb.Subtract(debutPeriode).TotalSeconds / periodeSec;
            }
        }

        #region Manipulation Voies

        /// <summary>
        /// Linear search by IdVoie; returns the first match, or null when none matches.
        /// </summary>
        public Serie GetChannelById(long idSerie)
        {
            Serie chn = null;

            for(int i = 0; i <= pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].IdVoie == idSerie)
                {
                    chn = pChartSeries[i];
                    break;
                }
            }

            return chn;
        }

        /// <summary>
        /// Same search as GetChannelById, but returns the position in pChartSeries, or -1.
        /// </summary>
        public int GetChannelIndex(long idSerie)
        {
            int chnIndex = -1;

            for (int i = 0; i <= pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].IdVoie == idSerie)
                {
                    chnIndex = i;
                    break;
                }
            }

            return chnIndex;
        }

        /// <summary>
        /// True only if selectedSeries holds chNumber; a null list counts as not selected.
        /// </summary>
        private bool ChannelIsSelected(int chNumber)
        {
            bool isSelected = false;
            if (selectedSeries != null)
            {
                for (int i = 0; i <= selectedSeries.Count - 1; i++)
                {
                    if (selectedSeries[i] == chNumber)
                    {
                        isSelected = true;
                        break;
                    }
                }
            }

            return isSelected;
        }

        #endregion

        #region Options d'affichage

        /// <summary>
        /// Stores the index of the series with this id for highlighting, or -1, then repaints.
        /// There is no break, so with duplicate ids the last match wins.
        /// </summary>
        public void SurlignerVoie(long voieId)
        {
            voieSurlignee = -1;
            for (int i = 0; i <= pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].IdVoie == voieId)
                {
                    voieSurlignee = i;
                }
            }
            pictureBox_Chart.Refresh();
        }

        #endregion
    }
}
