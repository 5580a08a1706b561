/*
 * Draws the time-series chart, either as a standalone bitmap or onto a supplied Graphics for
 * screen and print, and manages the tool and cursor state that the drawing reads.
 * GenerateChartBitmap plots the whole period into a bitmap in document units. TraceGraphique
 * paints the background. It then rescales axis origins and steps to the current region size and
 * recomputes the visible date window. Next it draws scales, time axis, alarms, ranges, series and
 * notes, and finally a zoom frame or cursor overlay. MakeTabSelectedSeries and
 * MakeTabSelectedAlarmes rebuild the index lists that both drawing paths iterate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ElvaLia;

namespace ElvaLia
{
	public partial class Chart
	{
        /// <summary>
        /// Returns a bitmap of the selected series spanning debutPeriode to finPeriode; when
        /// onlyAffichage is true only each series' indiceMin..indiceMax points are plotted,
        /// otherwise every recorded point.
        /// </summary>
        public Bitmap GenerateChartBitmap(int largeurBitmap, int hauteurBitmap, bool onlyAffichage)
		{
			Bitmap bmp = new Bitmap(largeurBitmap, hauteurBitmap);
			Graphics grph = Graphics.FromImage(bmp);
			float newX = 0;
			float newY = 0;
			float graphW = 0;
			float graphH = 0;
			float barW = 0;
			float yPixPerUnit = 0;
			Font fnt = new Font("Arial", 8, FontStyle.Bold);
			// Document units are 1/300 inch, so all coordinates below are in that unit rather than
			// pixels.
			grph.PageUnit = GraphicsUnit.Document;
			grph.SmoothingMode = SmoothingMode.AntiAlias;
			try
			{
				// Converts the pixel size to document units; at 96 DPI a 960-pixel-wide bitmap
				// gives 960 * 300 / 96 = 3000 units.
				graphW = largeurBitmap * 300 / grph.DpiX;
				graphH = hauteurBitmap * 300 / grph.DpiY;
				Pen pen = new Pen(Color.Black);
				DateTime dtp1 = this.debutPeriode;
				DateTime dtp2 = this.finPeriode;
				// Horizontal units per second of the period; a one-hour period (3600 s) over 3000
				// units gives about 0.833 units per second.
				barW = (float)(graphW / dtp2.Subtract(dtp1).TotalSeconds);
				Region rectClip = new Region(new Rectangle(1, 1, (int)graphW, (int)graphH));
				LinearGradientBrush bgGradientBrush = null;
				// graphPictW and graphPictH are written by TraceGraphique, so the background is
				// only filled once an on-screen trace has stored a non-zero size.
				if (graphPictH > 0 && graphPictW > 0)
				{
					switch (this.OrientationDegrade)
					{
						case GraphicModule.sensDegrade.Vertical:
							bgGradientBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, (int)this.graphPictH), BackGroundColor1, BackGroundColor2);
							break;
						case GraphicModule.sensDegrade.Horizontal:
							bgGradientBrush = new LinearGradientBrush(new Point(0, 0), new Point((int)this.graphPictW, 0), BackGroundColor1, BackGroundColor2);
							break;
						case GraphicModule.sensDegrade.Diagonal:
							bgGradientBrush = new LinearGradientBrush(new RectangleF(1, 0, graphW, graphH), BackGroundColor1, BackGroundColor2, LinearGradientMode.ForwardDiagonal);
			                // The blend alternates the two colours at positions 0, 0.2, 0.3, 0.5
			                // and 1.0, giving a striped diagonal background rather than a single
			                // ramp.
			                ColorBlend cblend3 = new ColorBlend(5);
			                cblend3.Colors = new Color[5] { BackGroundColor1, BackGroundColor2, BackGroundColor1, BackGroundColor2, BackGroundColor1 };
			                cblend3.Positions = new float[5] { 0.0f, 0.2f, 0.3f, 0.5f, 1.0f };
			                bgGradientBrush.InterpolationColors = cblend3;
							break;
					}
					grph.FillRegion(bgGradientBrush, rectClip);
				}
				PointF[] points = null;
				for (int i = 0; i <= this.selectedSeries.Count - 1; i++)
				{
					Serie ch = this.pChartSeries[this.selectedSeries[i]];
					YAxis YA = this.pChartYAxis[ch.Ech];
					// Vertical units per unit of the Y axis range; with graphH 1500 and Min 0, Max
					// 100 this is 15.
					yPixPerUnit = (float)(graphH / (float)Math.Abs(YA.Max - YA.Min));
					if (onlyAffichage)
					{
						// The window is inclusive, so indiceMin 10 and indiceMax 19 give 10
						// points, read from index j + indiceMin below.
						points = new PointF[ch.indiceMax - ch.indiceMin + 1];
					}
					else
					{
						points = new PointF[ch.pointsEnregistres.Count];
					}
					for (int j = 0; j <= points.Length - 1; j++)
					{
                        int k = onlyAffichage ? j + ch.indiceMin : j;
                        GraphicModule.PointMesure pm1 = ch.pointsEnregistres[k];
						// X is the point's time offset from the period start scaled by barW.
						newX = (float)((pm1.d).Subtract(dtp1).TotalSeconds * barW);
						if (!ch.pointsEnregistres[k].isNull)
						{
							// Y is flipped so that the axis Min sits at the bottom edge: with
							// height 1500, Min 0 and value 50 at 15 per unit, Y = 1500 - 750 =
							// 750.
							newY = (float)((rectClip.GetBounds(grph).Height + YA.Min * yPixPerUnit) - ch.pointsEnregistres[k].p * yPixPerUnit);
						}
						else
						{
							// Null samples use an estimated value so the polyline stays continuous
							// instead of breaking.
							newY = (float)((rectClip.GetBounds(grph).Height + YA.Min * yPixPerUnit) - ch.GetEstimatedValueAt(k) * yPixPerUnit);
						}
						// Coordinates are truncated to whole units when stored.
						points[j] = new Point((int)newX, (int)newY);
					}
					// At least two points are needed for any segment to be drawn.
					if (points.Length >= 2)
					{
						// The same Pen is reused for every series, so a LineStyle outside 0..4
						// keeps the dash settings of the previously drawn series.
						pen.Color = ch.CouleurVoie;
						pen.Width = (float)ch.LineWidth;
						pen.Alignment = PenAlignment.Center;
						pen.LineJoin = LineJoin.Round;
						switch (ch.LineStyle)
						{
							case 0:
								pen.DashStyle = DashStyle.Solid;
								break;
							case 1:
								pen.DashStyle = DashStyle.Custom;
								float[] array2 = { 3, 2 };
								pen.DashPattern = array2;
								break;
							case 2:
								pen.DashStyle = DashStyle.Custom;
								float[] array3 = { 1, 2 };
								pen.DashPattern = array3;
								break;
							case 3:
								pen.DashStyle = DashStyle.Custom;
								float[] array4 = { 3, 2, 1, 2 };
								pen.DashPattern = array4;
								break;
							case 4:
								pen.DashStyle = DashStyle.Custom;
								float[] array5 = { 3, 2, 1, 2, 1, 2 };
								pen.DashPattern = array5;
								break;
						}
						// Impulse mode draws a staircase: a horizontal step at the current value
						// up to the next X, then a vertical step to the next value.
						if (ch.RepresentationImpulsions)
						{
							for (int j = 0; j <= points.Length - 2; j++)
							{
								grph.DrawLine(pen, points[j].X, points[j].Y, points[j + 1].X, points[j].Y);
								grph.DrawLine(pen, points[j+1].X, points[j].Y, points[j + 1].X, points[j + 1].Y);
							}
						}
						else
						{
							grph.DrawLines(pen, points);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// 3.125 is 300 / 96, so the cross spans the bitmap corner to corner when the DPI
				// is 96.
				grph.DrawLine(Pens.Black, 0, 0, Convert.ToSingle(largeurBitmap * 3.125), Convert.ToSingle(hauteurBitmap * 3.125));
				grph.DrawLine(Pens.Black, 0, Convert.ToSingle(hauteurBitmap * 3.125), Convert.ToSingle(largeurBitmap * 3.125), 0);
			}
			return bmp;
		}
		
        /// <summary>
        /// Clears every tool flag before setting the one matching outil, so exactly one mode is
        /// active; annotation is the arrow tool plus useCursorNote, and an unlisted value leaves
        /// all flags false.
        /// </summary>
        public void SelectTool(GraphicModule.GraphTools outil)
		{	
			this.RadioArrow = false;
			this.RadioCurseur = false;
			this.RadioZoom = false;
			this.RadioZoomM = false;
			this.RadioZoomD = false;
			this.RadioHand = false;
			this.useCursorNote = false;
			switch (outil)
			{
				case GraphicModule.GraphTools.pointeur:
					this.RadioArrow = true;
					break;
				case GraphicModule.GraphTools.curseur:
					this.RadioCurseur = true;
					break;
				case GraphicModule.GraphTools.zoomAvant:
					this.RadioZoom = true;
					break;
				case GraphicModule.GraphTools.zoomArriere:
					this.RadioZoomM = true;
					break;
				case GraphicModule.GraphTools.zoomDynamique:
					this.RadioZoomD = true;
					break;
				case GraphicModule.GraphTools.deplacement:
					this.RadioHand = true;
					break;
				case GraphicModule.GraphTools.annotation:
					this.RadioArrow = true;
					this.useCursorNote = true;
					break;
			}
		}
		
        /// <summary>
        /// Any negative indexSerie stores -1, which the cursor overlay treats as showing a value
        /// label for every series.
        /// </summary>
        public void PlacerCurseurSurDate(DateTime dateCurseur, int indexSerie, bool forcerOutilCurseur)
		{
			if (indexSerie >= 0)
			{
				this.voieSurlignee = indexSerie;
			}
			else
			{
				this.voieSurlignee = -1;
			}
			// The tool is switched before FindPointeursX so that the RadioCurseur value passed to
			// it reflects the forced cursor mode.
			if (forcerOutilCurseur)
			{
				this.SelectTool(GraphicModule.GraphTools.curseur);
			}
			FindPointeursX(dateCurseur, false, this.RadioCurseur);
			// Refresh forces an immediate repaint so the new cursor position is drawn.
			this.pictureBox_Chart.Refresh();
		}
		
        /// <summary>
        /// Paints the full chart; printing suppresses the displayed-period event, and
        /// tracerBackground controls the gradient fills and is passed on to the scale and time axis
        /// drawers. Every exception is swallowed, and the clip is always reset at the end.
        /// </summary>
        public void TraceGraphique(Graphics g, Rectangle pictBoxBounds, bool printing, bool tracerBackground)
		{
			try
			{
			// Stored size is also read by GenerateChartBitmap for its gradient.
			graphPictW = pictBoxBounds.Width;
			graphPictH = pictBoxBounds.Height;
			switch (this.OrientationDegrade)
			{
				case GraphicModule.sensDegrade.Horizontal:
					bgGradientBrush = new LinearGradientBrush(new Point(pictBoxBounds.Left, pictBoxBounds.Top), new Point((int)(pictBoxBounds.Left + this.graphPictW), pictBoxBounds.Top), BackGroundColor1, BackGroundColor2);
					break;
				case GraphicModule.sensDegrade.Vertical:
					bgGradientBrush = new LinearGradientBrush(new Point(pictBoxBounds.Left, pictBoxBounds.Top), new Point(pictBoxBounds.Left, (int)(pictBoxBounds.Top + graphPictH)), BackGroundColor1, BackGroundColor2);
					break;
				case GraphicModule.sensDegrade.Diagonal:
			        // The diagonal brush uses a fixed 300 by 300 rectangle, and a
			        // LinearGradientBrush tiles by default, so the stripe pattern repeats every
			        // 300 units.
			        RectangleF rect3 = new RectangleF(0, 0, 300, 300);
			        bgGradientBrush = new LinearGradientBrush(rect3, BackGroundColor1, BackGroundColor2, LinearGradientMode.ForwardDiagonal);
			        ColorBlend cblend3 = new ColorBlend(5);
			        cblend3.Colors = new Color[5] { BackGroundColor1, BackGroundColor2, BackGroundColor1, BackGroundColor2, BackGroundColor1 };
			        cblend3.Positions = new float[5] { 0.0f, 0.2f, 0.3f, 0.5f, 1.0f };
			        bgGradientBrush.InterpolationColors = cblend3;

					break;
			}
			if (tracerBackground)
			{
			    g.FillRectangle(bgGradientBrush, pictBoxBounds.Left, pictBoxBounds.Top, this.graphPictW, this.graphPictH);
			}
			// Below TIME_HEIGHT + 80 units of height only the background is drawn.
			if (this.graphPictH > (GraphicModule.TIME_HEIGHT + 60 + 20))
			{
				if (this.selectedSeries.Count > 0 || this.selectedAlarmes.Count > 0)
				{
					// GraphRegion, timeLocRegion and echRegions are read after this call to
					// position every layer.
					PlaceAxes(g, pictBoxBounds.Left, pictBoxBounds.Top);
					if (tracerBackground && this.Graph3D)
					{
						LinearGradientBrush bgGradientBrush2 = new LinearGradientBrush(new Point(pictBoxBounds.Left, pictBoxBounds.Top), new Point((int)(pictBoxBounds.Left), (int)(pictBoxBounds.Top + this.graphPictH)), this.BackGroundColor1, this.BackGroundColor2);
			    		g.FillRegion(bgGradientBrush2, this.GraphRegion);
					}
					// Keeps the horizontal scroll proportional on resize: originX 100 with the
					// width going from 400 to 800 becomes 200.
					this.pChartXAxis.originX *= (this.GraphRegion.GetBounds(g).Width / this.oldGraphW);
					if (this.GraphRegion.GetBounds(g).Height > 0)
					{
						for (int i = 0; i <= this.selectedEchelles.Count - 1; i++)
						{
							this.pChartYAxis[this.selectedEchelles[i]].originY *= (this.GraphRegion.GetBounds(g).Height / this.oldGraphH);
						}
					}
					// Pixels per second of the period at the current zoom: width 800, zoomX 2 and
					// 3600 s give about 0.444.
					this.pChartXAxis.pasW = (this.GraphRegion.GetBounds(g).Width * this.pChartXAxis.zoomX / this.periodeSec);
					for (int i = 0; i <= this.selectedEchelles.Count - 1; i++)
					{
                        // An infinite vertical zoom is reset to 1 before it feeds pasH.
                        if (float.IsInfinity(this.pChartYAxis[this.selectedEchelles[i]].zoomY))
                        {
                            this.pChartYAxis[this.selectedEchelles[i]].zoomY = 1;
                        }
						// pasH is pixels per Y unit: height 400, zoomY 1 and range 0..100 give 4.
						this.pChartYAxis[this.selectedEchelles[i]].pasH = this.GraphRegion.GetBounds(g).Height * this.pChartYAxis[this.selectedEchelles[i]].zoomY / Math.Abs(this.pChartYAxis[this.selectedEchelles[i]].Max - this.pChartYAxis[this.selectedEchelles[i]].Min);
					}
					g.SmoothingMode = SmoothingMode.HighSpeed;
					// The previous window is saved so that later work runs only when it changes.
					DateTime period1 = this.firstVisibleDate;
					DateTime period2 = this.lastVisibleDate;
					if (!double.IsInfinity(this.pChartXAxis.originX))
					{
						// Dividing a pixel offset by pasW yields seconds; with pasW 0.444 and
						// originX + decalageX 400, the first visible date is 900 s after
						// debutPeriode. The last adds one region width.
						this.firstVisibleDate = this.debutPeriode.AddSeconds((this.pChartXAxis.originX + this.pChartXAxis.decalageX) * this.periodeSec / (this.GraphRegion.GetBounds(g).Width * this.pChartXAxis.zoomX));
						this.lastVisibleDate = this.debutPeriode.AddSeconds((this.pChartXAxis.originX + this.pChartXAxis.decalageX + this.GraphRegion.GetBounds(g).Width) * this.periodeSec / (this.GraphRegion.GetBounds(g).Width * this.pChartXAxis.zoomX));
					}
					else
					{
						this.firstVisibleDate = period1;
						this.lastVisibleDate = period2;
					}
					// Visible points and display statistics are recomputed only when the visible
					// window moved, and the change event is skipped when printing.
					if (this.firstVisibleDate != period1 || this.lastVisibleDate != period2)
					{
						FindVisiblePoints();
			            if (!printing)
			            {
							OnDisplayedPeriodChanged(new EventArgs());
			            }
						CalculStatsAffichage();
					}
					// Scales and the time or location axis are drawn only when the time axis
					// region has height; point campaigns get a location axis instead of a time
					// axis.
					if (this.timeLocRegion.GetBounds(g).Height > 0)
					{
						TraceEchelles(g, printing, tracerBackground);
						if (this.TypeCampagne == CampaignTypes.Ponctuelle)
						{
							TraceAxeLieux(g, printing, tracerBackground, pictBoxBounds.Left, pictBoxBounds.Top);
						}
						else
						{
							TraceTime(g, printing, tracerBackground, pictBoxBounds.Left, pictBoxBounds.Top);
						}
					}
					// Alarms are clipped to the plot area.
					g.Clip = this.GraphRegion;
					TraceAlarmes(g, printing);
					if (this.Graph3D)
					{
						// In 3D the clip is widened left and downward by 20 * sqrt(2) / 2, about
						// 14.14 units, so the 45° depth offset is not cut off.
						g.Clip = new Region(new RectangleF((float)(this.GraphRegion.GetBounds(g).Left - 20 * Math.Sqrt(2) / 2), (float)(this.GraphRegion.GetBounds(g).Top), (float)(this.GraphRegion.GetBounds(g).Width + 20 * Math.Sqrt(2) / 2), (float)(this.GraphRegion.GetBounds(g).Height + 20 * Math.Sqrt(2) / 2)));
					}
					TracePlages(g);
					TraceSeries(g, this.AfficherTexteNote, printing);
					// Errors from drawing interruptions are ignored so the notes, title and
					// overlays below still draw.
					try
					{
                        TraceInterruptions(g);
					}
					catch
					{ }
					// Notes and title are drawn without clipping so they can sit outside the plot
					// area.
					g.ResetClip();
					TraceNotesGenerales(g, this.AfficherTexteNote, printing);
			        TraceTitre(g);
					// The zoom frame is drawn only when at least one side reaches 10 units;
					// otherwise the cursor overlay is also skipped.
					if (this.affCadreZoomGraph)
					{
						if (this.rectCadreZoomGraph.Width >= 10 || this.rectCadreZoomGraph.Height >= 10)
						{
							Pen pend = new Pen(Color.Black, 1);
							pend.DashStyle = DashStyle.Dash;
							// rectCadreZoomGraph is offset by the picture box origin to match the
							// drawing coordinates.
							g.FillRectangle(new SolidBrush(Color.FromArgb(50, Color.SteelBlue)), rectCadreZoomGraph.Left - pictBoxBounds.Left, rectCadreZoomGraph.Top - pictBoxBounds.Top, rectCadreZoomGraph.Width, rectCadreZoomGraph.Height);
							g.DrawRectangle(pend, rectCadreZoomGraph.Left - pictBoxBounds.Left, rectCadreZoomGraph.Top - pictBoxBounds.Top, rectCadreZoomGraph.Width, rectCadreZoomGraph.Height);
							pend.Dispose();
							// The same pixel-to-time conversion as the visible window is used,
							// with the frame's left and right edges measured from the plot
							// region's left.
							DateTime theDate1 = this.debutPeriode.AddSeconds((this.pChartXAxis.originX + this.pChartXAxis.decalageX + (rectCadreZoomGraph.Left - pictBoxBounds.Left - this.GraphRegion.GetBounds(g).Left)) * this.periodeSec / (this.GraphRegion.GetBounds(g).Width * this.pChartXAxis.zoomX));
							DateTime theDate2 = this.debutPeriode.AddSeconds((this.pChartXAxis.originX + this.pChartXAxis.decalageX + (rectCadreZoomGraph.Left - pictBoxBounds.Left - this.GraphRegion.GetBounds(g).Left + rectCadreZoomGraph.Width)) * this.periodeSec / (this.GraphRegion.GetBounds(g).Width * this.pChartXAxis.zoomX));
							Font fnt = new Font("Arial", 8, FontStyle.Bold);
							string dtps = "";
							RectangleF rct = new RectangleF();
							StringFormat sf = new StringFormat();
							sf.Alignment = StringAlignment.Center;
							sf.LineAlignment = StringAlignment.Center;
							// Point campaigns show no date labels on the zoom frame.
							if (this.TypeCampagne != CampaignTypes.Ponctuelle)
							{
								if (this.pChartXAxis.TempsRelatif)
								{
									// Relative time is truncated to whole seconds; 3725.7 s
									// becomes 01:02:05.
									TimeSpan tsp = theDate1.Subtract(debutPeriode);
									tsp = new TimeSpan(0, 0, 0, (int)tsp.TotalSeconds);
									dtps = tsp.ToString();
								}
								else
								{
									dtps = theDate1.ToString(GraphicModule.DATE_FORMAT + "\r\n" + GraphicModule.TIME_FORMAT);
								}
			                    // The start label sits just left of the frame, aligned to its top;
			                    // the end label sits just right of it, aligned to its bottom.
			                    rct = new RectangleF(rectCadreZoomGraph.Left - pictBoxBounds.Left - g.MeasureString(dtps, fnt).Width - 6, rectCadreZoomGraph.Top - pictBoxBounds.Top, g.MeasureString(dtps, fnt).Width + 4, g.MeasureString(dtps, fnt).Height + 4);
			                    g.FillPath(Brushes.White, GraphicModule.GetRoundedRectangle(Rectangle.Round(rct)));
			                    g.DrawPath(Pens.Black, GraphicModule.GetRoundedRectangle(Rectangle.Round(rct)));
								g.DrawString(dtps, fnt, Brushes.Black, rct, sf);
								if (this.pChartXAxis.TempsRelatif)
								{
									TimeSpan tsp = theDate2.Subtract(debutPeriode);
									tsp = new TimeSpan(0, 0, 0, (int)tsp.TotalSeconds);
									dtps = tsp.ToString();
								}
								else
								{
									dtps = theDate2.ToString(GraphicModule.DATE_FORMAT + "\r\n" + GraphicModule.TIME_FORMAT);
								}
								rct = new RectangleF(rectCadreZoomGraph.Left - pictBoxBounds.Left + rectCadreZoomGraph.Width + 2, rectCadreZoomGraph.Top - pictBoxBounds.Top + rectCadreZoomGraph.Height - g.MeasureString(dtps, fnt).Height - 4, g.MeasureString(dtps, fnt).Width + 4, g.MeasureString(dtps, fnt).Height + 4);
			                    g.FillPath(Brushes.White, GraphicModule.GetRoundedRectangle(Rectangle.Round(rct)));
			                    g.DrawPath(Pens.Black, GraphicModule.GetRoundedRectangle(Rectangle.Round(rct)));
								g.DrawString(dtps, fnt, Brushes.Black, rct, sf);
							}
						}
					}
					else if (this.RadioCurseur || this.useCursorNote)
					{
						int voie = -1;
						// The cursor date comes from the first series, in list order, whose
						// pointeurX is not -1.
						for (int j = 0; j <= this.pChartSeries.Count - 1; j++)
						{
							if (this.pChartSeries[j].pointeurX != -1)
							{
								voie = j;
								break;
							}
						}
						if (voie != -1)
						{
							// Any other negative pointer is clamped to the first recorded point
							// before it is used as an index.
							if (this.pChartSeries[voie].pointeurX < 0)
							{
								this.pChartSeries[voie].pointeurX = 0;
							}
							string dtps = "";
							Point[] tabPoints3D = new Point[4];
							DateTime datPointeur = this.pChartSeries[voie].pointsEnregistres[this.pChartSeries[voie].pointeurX].d;
							// A new cursor date resets indexPremierPointScan to the current
							// pointer index.
							if (datPointeur != datePointee)
							{
								indexPremierPointScan = this.pChartSeries[voie].pointeurX;
								datePointee = datPointeur;
							}
			                double gr_x = this.GraphRegion.GetBounds(g).X;
							TimeSpan tsp = datPointeur.Subtract(debutPeriode);
							// Screen X of the cursor: region left plus seconds times pasW, minus
							// both scroll offsets.
							float pasXpointeur = (float)(gr_x + tsp.TotalSeconds * pChartXAxis.pasW - this.pChartXAxis.decalageX - this.pChartXAxis.originX);
							float newY = 0;
							Pen pend = new Pen(Color.Black, 1);
							pend.DashStyle = DashStyle.Dash;
							Font fntn = new Font("Arial", 8, FontStyle.Regular);
							Font fnt = new Font("Arial", 8, FontStyle.Bold);
							// The cursor line and its labels are drawn only when the X lies inside
							// the plot region.
							if (pasXpointeur >= this.GraphRegion.GetBounds(g).Left)
							{
								if (pasXpointeur <= this.GraphRegion.GetBounds(g).Right)
								{
									g.DrawLine(pend, pasXpointeur, this.GraphRegion.GetBounds(g).Top, pasXpointeur, this.GraphRegion.GetBounds(g).Bottom);
									if (this.Graph3D)
									{
										// In 3D a 20-unit tick at 45° joins the cursor to the
										// slanted time axis.
										g.DrawLine(pend, pasXpointeur, this.timeLocRegion.GetBounds(g).Top, Convert.ToSingle(pasXpointeur - (20 * (Math.Sqrt(2) / 2))), Convert.ToSingle(this.timeLocRegion.GetBounds(g).Top + (20 * (Math.Sqrt(2) / 2))));
									}
									string dts = "";
									// For point campaigns dts stays empty, so the date box carries
									// no text.
									if (this.TypeCampagne != CampaignTypes.Ponctuelle)
									{
										if (this.pChartXAxis.TempsRelatif)
										{
											tsp = datPointeur.Subtract(debutPeriode);
											tsp = new TimeSpan(0, 0, 0, (int)tsp.TotalSeconds);
											dts = tsp.ToString();
										}
										else
										{
											dts = datPointeur.ToString(GraphicModule.DATE_FORMAT) + "\r\n" + datPointeur.ToString(GraphicModule.TIME_FORMAT);
										}
									}
									Point ptLeft;
									if (this.Graph3D)
									{
										ptLeft = new Point((int)(pasXpointeur - 20 * Math.Sqrt(2) / 2), (int)(this.timeLocRegion.GetBounds(g).Top + 20 * Math.Sqrt(2) / 2));
									}
									else
									{
										ptLeft = new Point((int)pasXpointeur, (int)(this.timeLocRegion.GetBounds(g).Top));
									}
									// pNouveauVisuel draws a flat black box centred on the cursor;
									// otherwise a slanted parallelogram with the text written at
									// 45°.
									if (this.pNouveauVisuel)
									{
										RectangleF rct = new RectangleF(ptLeft.X - g.MeasureString(dts, fnt).Width / 2, ptLeft.Y, g.MeasureString(dts, fnt).Width, g.MeasureString(dts, fnt).Height);
										g.FillRectangle(Brushes.Black, rct);
										g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                                        g.DrawString(dts, fnt, Brushes.White, rct);
									}
									else
									{
                                        float width = (float)((g.MeasureString(dts, fnt).Width + g.MeasureString(dts, fnt).Height * Math.Sqrt(2) / 2) * Math.Sqrt(2) / 2 + 5);
										tabPoints3D[0] = new Point((int)(ptLeft.X - g.MeasureString(dts, fnt).Height * (2 / Math.Sqrt(2)) / 2 - 2), ptLeft.Y);
										tabPoints3D[1] = new Point((int)(ptLeft.X + g.MeasureString(dts, fnt).Height * (2 / Math.Sqrt(2)) / 2 + 2), ptLeft.Y);
										tabPoints3D[2] = new Point(tabPoints3D[1].X - (int)width, tabPoints3D[1].Y + (int)width);
										tabPoints3D[3] = new Point(tabPoints3D[0].X - (int)width, tabPoints3D[0].Y + (int)width);
										g.FillPolygon(Brushes.Black, tabPoints3D);
										g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
										GraphicModule.TraceTexteInclinePos(g, dts, 45, Brushes.White, fnt, new Point((int)(ptLeft.X - g.MeasureString(dts, fnt).Height * Math.Sqrt(2) / 2 / 2), ptLeft.Y + 5), 0, 0);
									}
									for (int i = 0; i <= selectedSeries.Count - 1; i++)
									{
										Serie ch = this.pChartSeries[this.selectedSeries[i]];
										if (ch.pointeurX != -1)
										{
											// Screen Y of the cursor value on the series' own
											// axis: top 0, height 400, zoomY 1, Min 0, pasH 4 and
											// value 25 with no offsets give 400 - 100 = 300.
											newY = (float)(this.GraphRegion.GetBounds(g).Top + this.GraphRegion.GetBounds(g).Height * this.pChartYAxis[ch.Ech].zoomY + this.pChartYAxis[ch.Ech].Min * this.pChartYAxis[ch.Ech].pasH - ch.pointsEnregistres[ch.pointeurX].p * this.pChartYAxis[ch.Ech].pasH - this.pChartYAxis[ch.Ech].decalageY - this.pChartYAxis[ch.Ech].originY);
											int indice = 0;
											// Finds the column of the series' scale among the
											// selected scales to place its value label; it stays 0
											// if none matches.
											for (int j = 0; j <= this.selectedEchelles.Count - 1; j++)
											{
												if (this.selectedEchelles[j] == this.pChartSeries[this.selectedSeries[i]].Ech)
												{
													indice = j;
													break;
												}
											}
											if (newY >= this.GraphRegion.GetBounds(g).Top)
											{

												// The value is drawn only when it is vertically
												// inside the plot and the pointer lies within the
												// series' visible index range.
												if (newY <= this.GraphRegion.GetBounds(g).Bottom && ch.pointeurX >= ch.indiceMin && ch.pointeurX <= ch.indiceMax)
												{
													// The highlighted series also gets a dashed
													// horizontal line across the plot at its value.
													if (this.voieSurlignee == this.selectedSeries[i])
													{
														g.DrawLine(pend, this.GraphRegion.GetBounds(g).Left, newY, this.GraphRegion.GetBounds(g).Right, newY);
													}
													if (this.voieSurlignee == -1 || this.voieSurlignee == this.selectedSeries[i])
													{
                                						GraphicModule.PointMesure pm1 = this.pChartSeries[this.selectedSeries[i]].pointsEnregistres[ch.pointeurX];
														dtps = pm1.p.ToString(GraphicModule.GetStringFormat(this.pChartSeries[this.selectedSeries[i]].Format));
													    g.FillEllipse(new SolidBrush(this.pChartSeries[this.selectedSeries[i]].CouleurVoie), pasXpointeur - 4, newY - 4, 8, 8);
														// The series bound to voieNote gets a larger
														// outlined marker on top of the standard dot.
														if (this.voieNote == this.selectedSeries[i])
														{
															g.FillEllipse(new SolidBrush(this.pChartSeries[this.selectedSeries[i]].CouleurVoie), pasXpointeur - 6, newY - 6, 12, 12);
															g.DrawEllipse(Pens.Black, pasXpointeur - 6, newY - 6, 12, 12);
														}
														if (this.Graph3D)
														{

															// 55 is the width of the 3D label box; its slanted
															// side is offset by 55 * sqrt(2) / 2, about 38.9
															// units, both across and down.
															float d = (float)(55 * (Math.Sqrt(2) / 2));
															float e = (float)(55 * (Math.Sqrt(2) / 2));
															tabPoints3D[0] = new Point((int)(this.echRegions[indice].GetBounds(g).Left + 55 - 1), (int)(newY - g.MeasureString(dtps, fntn).Height));
															tabPoints3D[1] = new Point((int)(this.echRegions[indice].GetBounds(g).Left + 55 - 1), (int)(newY + g.MeasureString(dtps, fntn).Height));
															tabPoints3D[2] = new Point((int)(tabPoints3D[1].X - e), (int)(tabPoints3D[1].Y + d));
															tabPoints3D[3] = new Point((int)(tabPoints3D[0].X - e), (int)(tabPoints3D[0].Y + d));
															g.FillPolygon(new SolidBrush(this.BackGroundColor2), tabPoints3D);
									                        g.DrawPolygon(Pens.Black, tabPoints3D);
									                        GraphicModule.TraceTexteInclineRect(g, dtps, 45, new SolidBrush(this.pChartSeries[this.selectedSeries[i]].CouleurVoie), fntn, new Rectangle((int)(this.echRegions[indice].GetBounds(g).Left), (int)(newY - g.MeasureString(dtps, fntn).Height / 2), 55, (int)g.MeasureString(dtps, fntn).Height), -2, 2);
														}
														else
														{
															// The flat label box is inset 2 units on each side
															// of the scale column, centred on the value's Y.
															g.FillRectangle(new SolidBrush(this.BackGroundColor2), echRegions[indice].GetBounds(g).Left + 2, newY - g.MeasureString(dtps, fntn).Height / 2, this.echRegions[indice].GetBounds(g).Width - 4, g.MeasureString(dtps, fntn).Height);
									                        g.DrawRectangle(Pens.Black, echRegions[indice].GetBounds(g).Left + 2, newY - g.MeasureString(dtps, fntn).Height / 2, this.echRegions[indice].GetBounds(g).Width - 4, g.MeasureString(dtps, fntn).Height);
															g.DrawString(dtps, fntn, new SolidBrush(this.pChartSeries[this.selectedSeries[i]].CouleurVoie), echRegions[indice].GetBounds(g).Left + (echRegions[indice].GetBounds(g).Width - g.MeasureString(dtps, fntn).Width) / 2, newY - g.MeasureString(dtps, fntn).Height / 2);
														}
													}
												}
											}
										}
									}
                                    pend.Dispose();
								}
							}
						}
					}
					// Set only after a trace that passed the height and selection checks.
					this.premierTraceEffectue = true;
				}
				}
			}
			catch(Exception ex)
			{ }
			// Runs after success or a swallowed exception, so the caller's Graphics is never left
			// clipped.
			g.ResetClip();
		}
		/// <summary>
		/// Draws two rectangles plainly, then through a matrix, then plainly again at (300, 200)
		/// for comparison. With the default prepend order points are sheared first (y - x), then
		/// translated, then X is scaled by sqrt(2) / 2. The translation of about 424.26 therefore
		/// lands at X 300, putting the sheared shapes' origin on the second pair.
		/// </summary>
		private void Essai3D(Graphics g)
		{
			Rectangle r2 = new Rectangle(0, 0, 120, 120);
			Rectangle r3 = new Rectangle(0, 0, 80, 80);
			g.DrawRectangle(Pens.Red, r2);
			g.DrawRectangle(Pens.Red, r3);
			Matrix mtx = new Matrix(1, 0, 0, 1, 0, 0);
			mtx.Scale((float)(Math.Sqrt(2) / 2), 1);
			mtx.Translate((float)(300 * (2 / (Math.Sqrt(2)))), 200);
			mtx.Shear(0, -1);
			g.Transform = mtx;
			g.DrawRectangle(Pens.Fuchsia, r2);
			g.DrawRectangle(Pens.Fuchsia, r3);
			g.ResetTransform();
			Rectangle r22 = new Rectangle(300, 200, 120, 120);
			Rectangle r33 = new Rectangle(300, 200, 80, 80);
			g.DrawRectangle(Pens.Red, r22);
			g.DrawRectangle(Pens.Red, r33);
		}
		
        /// <summary>
        /// Rebuilds selectedSeries as the indices, in ascending order, of visible entries in
        /// pChartSeries; both drawing paths use these indices, and the list is empty when none are
        /// visible.
        /// </summary>
        public void MakeTabSelectedSeries()
		{
			this.selectedSeries.Clear();
			for (int i = 0; i <= this.pChartSeries.Count - 1; i++)
			{
				if (this.pChartSeries[i].IsVisible)
				{
					this.selectedSeries.Add(i);
				}
			}
		}
		
        /// <summary>
        /// Rebuilds selectedAlarmes as the ascending indices of visible alarms; TraceGraphique
        /// needs this list or selectedSeries to be non-empty before it draws anything beyond the
        /// background.
        /// </summary>
        public void MakeTabSelectedAlarmes()
		{
			this.selectedAlarmes.Clear();
			for (int i = 0; i <= this.pChartAlarmes.Count - 1; i++)
			{
				if (this.pChartAlarmes[i].IsVisible)
				{
					this.selectedAlarmes.Add(i);
				}
			}
		}
    }
}
