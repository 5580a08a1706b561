/*
 * Renders the selected data series of a chart onto a GDI+ surface, then draws their limit lines
 * and annotation notes. For each selected series it turns the points to display into a pixel
 * array, substituting estimated values where a point is null. It then strokes that array as a
 * curve, a step trace, a 3D ribbon or histogram bars, and adds point markers. For point-type
 * campaigns it adds theoretical-value ticks and tolerance boxes. A second pass over the same
 * series draws the low and high limit lines with optional labels and hatching, note triangles, and
 * note labels placed so they do not overlap.
 */
namespace ElvaLia
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Linq;
	using System.Windows.Forms;
	using System.Security.Cryptography;

	public partial class Chart
	{
		/// <summary>
		/// Draws into gr using the chart's current axes, zoom and selection state. afficherNotes or
		/// printing turns on note text labels. printing also makes plain curves draw one line per
		/// segment instead of a single polyline.
		/// </summary>
		public void TraceSeries( Graphics gr, bool afficherNotes, bool printing )
		{
			Pen p1 = null;
			Pen p2 = null;
			// Shadow pen for plain curves: semi-transparent gray, widened to the series pen width
			// before use, with round joins so shadow segments meet cleanly.
			Pen lgo = new Pen(Color.FromArgb(150, Color.DimGray), 3);
			lgo.Alignment = PenAlignment.Right;
			lgo.LineJoin = LineJoin.Round;
			// Highlighter pen, 10 px wide, used to underline the highlighted series
			// (voieSurlignee) before its own curve is drawn over it.
			Pen stabilo_pen = new Pen(couleurStabilo);
			stabilo_pen.Width = 10;
			stabilo_pen.Alignment = PenAlignment.Center;
			stabilo_pen.LineJoin = LineJoin.Round;
			SolidBrush br = null;
			Font fnt = new Font("Arial", 8, FontStyle.Regular);
			float lastSerieHeight = 0;
			PointF[] allPointsAAfficher = null;
			bool[] estimations = null;
			{
				float plotWidth = this.GraphRegion.GetBounds(gr).Width; // nb of pixels available on the windows to draw
				for (int i = 0; i <= selectedSeries.Count - 1; i++)
				{
					int idh = 0;
					GraphicModule.PointMesure pointMesure;
					// selectedSeries holds indices into pChartSeries; the series' Ech value picks
					// the Y axis used for every vertical mapping below.
					Serie serie = pChartSeries[this.selectedSeries[i]];
					YAxis axis = pChartYAxis[serie.Ech];
					bool estimationsPresentes = false;
					// get the pen and style from the channel style box to draw the channel
					p1 = GetStyloVoie(this.selectedSeries[i]);
					// Pen for segments that start at an estimated point: the series colour at
					// alpha 150, one pixel thinner but never negative, and dashed so estimates
					// stand out from measured data.
					p2 = new Pen(Color.FromArgb(150, p1.Color), Math.Max(0, p1.Width - 1));
					p2.Alignment = PenAlignment.Right;
					p2.LineJoin = LineJoin.Round;
					p2.DashStyle = DashStyle.Dash;
					// Rebuilds the display points when the series has none yet, so the arrays
					// below can be sized from pointsAAffiche.
					if ((serie.pointsAAffiche == null) || (serie.pointsAAffiche.Count == 0))
					{
						CalculPointsAAffiche();
					}

					// estimations runs parallel to the point array: estimations[j] is true when
					// point j's Y came from GetEstimatedValueAt rather than from a measured value.
					allPointsAAfficher = new PointF[serie.pointsAAffiche.Count];
					estimations = new bool[serie.pointsAAffiche.Count];
					idh = 0;
					if (serie.pointsAAffiche.Count > idh)
					{
						// Builds a point table for drawing the curve of a serie
						// Each element of the table contains the coordinates along X and Y of a point in the 
						// graphic region
						//
						// La méthodologie pour la construction des courbes par segments de droites est simple 
						// pour chaque point de la série mesurée, ses coordonnées en pixels dans l'aire du graphique
						// sont enregistrées dans une table de points 

						for (int j = 0; j <= allPointsAAfficher.Length - 1; j++) // get all points in the chart window
						{
							pointMesure = serie.pointsAAffiche[idh];

							// pX and pY : pixel values of the point
							try
							{
								// X is the seconds elapsed since debutPeriode times pasW, shifted
								// by the region's left edge and the scroll and origin offsets.
								// Example: region X 40, 30 s elapsed, pasW 2, offsets 0 gives 40 +
								// 60 = 100.
								allPointsAAfficher[j].X = (float)(this.GraphRegion.GetBounds(gr).X + pointMesure.d.Subtract(this.debutPeriode).TotalSeconds * this.pChartXAxis.pasW - this.pChartXAxis.decalageX - this.pChartXAxis.originX);
								// Negative X values are clamped to the left edge of the drawing
								// surface.
								if (allPointsAAfficher[j].X < 0) allPointsAAfficher[j].X = 0;
							}
							catch (Exception) { }
							if (!pointMesure.isNull)
							{
								try
								{
									// Y grows downward on screen, so the value is subtracted.
									// Example: Top 10, Height 200, zoomY 1, Min 0, pasH 2, value
									// 50, offsets 0 gives 10 + 200 - 100 = 110; value 0 would sit
									// at 210.
									allPointsAAfficher[j].Y = (float)(this.GraphRegion.GetBounds(gr).Top + this.GraphRegion.GetBounds(gr).Height * axis.zoomY + axis.Min * axis.pasH - pointMesure.p * axis.pasH - axis.decalageY - axis.originY);
									estimations[j] = false;
								}
								catch (Exception) { }
							}
							else
							{
								try
								{
									// Null measurements use the series' estimate at the same index
									// and are flagged, so they are later drawn with the dashed pen
									// and skipped by the shadow.
									allPointsAAfficher[j].Y = (float)(this.GraphRegion.GetBounds(gr).Top + this.GraphRegion.GetBounds(gr).Height * axis.zoomY + axis.Min * axis.pasH - serie.GetEstimatedValueAt(idh) * axis.pasH - axis.decalageY - axis.originY);
									estimations[j] = true;
									estimationsPresentes = true;
								}
								catch (Exception) { }
							}
							idh++;
							if (idh > serie.pointsAAffiche.Count) idh = serie.indiceMax;
						} // for
					}
					// Anti-aliasing is used only when no mouse action is under way and under 5000 points. Larger or
					// other views use the fast mode to keep redraws quick.
					if ((allPointsAAfficher.Length < 5000) && ((expAction == ZoneAction.aucune)))
					{
						gr.SmoothingMode = SmoothingMode.AntiAlias;
						gr.CompositingQuality = CompositingQuality.HighQuality;
					}
					else
					{
						gr.SmoothingMode = SmoothingMode.HighSpeed;
						gr.CompositingQuality = CompositingQuality.HighSpeed;
					}
					// Any line or step trace needs at least two points; with fewer, only histogram
					// bars and markers can appear.
					if (allPointsAAfficher.Length >= 2)
					{
						// The highlight is drawn first so the series' own curve lies on top of it.
						if (selectedSeries[i] == this.voieSurlignee)
						{ // si la série est surlignée
							if (serie.RepresentationImpulsions)
							{
								lastSerieHeight = allPointsAAfficher[0].Y;
								for (int j = 0; j <= allPointsAAfficher.Length - 2; j++)
								{
									// Step trace: a horizontal run at the current point's height
									// to the next X, then a vertical drop or rise to the next
									// point's height.
									gr.DrawLine(stabilo_pen, allPointsAAfficher[j].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j].Y);
									gr.DrawLine(stabilo_pen, allPointsAAfficher[j + 1].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j + 1].Y);
								}
							}
							else
							{
								gr.DrawLines(stabilo_pen, allPointsAAfficher);
							}
						}
						if (CheckCourbe)
						{
							// A zero-width series pen means the curve itself is not drawn;
							// histogram and markers below still are.
							if (p1.Width > 0)
							{
								Point[] points = new Point[4];
								SolidBrush brush = null;
								// The shadow pen takes the series pen's width so the shadow
								// matches the curve's thickness.
								lgo.Width = p1.Width;
								// In 3D mode the curve is drawn once and then each segment gets a
								// shaded face extruded below it.
								if (this.Graph3D == true)
								{
									if (serie.RepresentationImpulsions)
									{
										lastSerieHeight = allPointsAAfficher[0].Y;
										for (int j = 0; j <= allPointsAAfficher.Length - 2; j++)
										{
											gr.DrawLine(p1, allPointsAAfficher[j].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j].Y);
											gr.DrawLine(p1, allPointsAAfficher[j + 1].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j + 1].Y);
										}
									}
									else
									{
										gr.DrawLines(p1, allPointsAAfficher);
									}
									for (int j = 0; j <= allPointsAAfficher.Length - 2; j++)
									{
										if (this.Graph3D == true)
										{
											// Step segments that change height get two faces, one
											// for the horizontal run and one for the vertical
											// riser. Flat steps and sloped lines use the single
											// face in the else branch.
											if (serie.RepresentationImpulsions && allPointsAAfficher[j].Y != allPointsAAfficher[j + 1].Y)
											{
												// premier trapezoid
												points[0] = new Point((int)allPointsAAfficher[j].X, (int)allPointsAAfficher[j].Y);
												points[1] = new Point((int)allPointsAAfficher[j + 1].X, (int)allPointsAAfficher[j].Y);
												// The extrusion offset is 20·√2/2 ≈ 14.14 px both
												// left and down, which gives a 45° depth of about 20
												// px.
												points[2] = new Point(Convert.ToInt32(allPointsAAfficher[j + 1].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(allPointsAAfficher[j].Y + 20 * Math.Sqrt(2) / 2));
												points[3] = new Point(Convert.ToInt32(allPointsAAfficher[j].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(allPointsAAfficher[j].Y + 20 * Math.Sqrt(2) / 2));
												// Faces whose next point sits lower on screen (value
												// falling or flat) are lightened by 1.4, clamped to
												// 255. Rising faces are darkened by 0.6. Example:
												// red channel 200 gives 255 or 120.
												if (allPointsAAfficher[j + 1].Y >= allPointsAAfficher[j].Y)
												{
													brush = new SolidBrush(Color.FromArgb(150, (int)Math.Min(255, p1.Color.R * 1.4), (int)Math.Min(255, p1.Color.G * 1.4), (int)Math.Min(255, p1.Color.B * 1.4)));
												}
												else
												{
													brush = new SolidBrush(Color.FromArgb(150, (int)Math.Max(0, p1.Color.R * 0.6), (int)Math.Max(0, p1.Color.G * 0.6), (int)Math.Max(0, p1.Color.B * 0.6)));
												}
												gr.FillPolygon(brush, points);
												// The outline is drawn 1 px wide. The pen's width is
												// not restored afterwards, so later strokes of this
												// series with p1 are also 1 px.
												p1.Width = 1;
												gr.DrawPolygon(p1, points);
												// second trapezoid 
												points[0] = new Point((int)allPointsAAfficher[j + 1].X, (int)allPointsAAfficher[j].Y);
												points[1] = new Point((int)allPointsAAfficher[j + 1].X, (int)allPointsAAfficher[j + 1].Y);
												points[2] = new Point(Convert.ToInt32(allPointsAAfficher[j + 1].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(allPointsAAfficher[j + 1].Y + 20 * Math.Sqrt(2) / 2));
												points[3] = new Point(Convert.ToInt32(allPointsAAfficher[j + 1].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(allPointsAAfficher[j].Y + 20 * Math.Sqrt(2) / 2));
												if (allPointsAAfficher[j + 1].Y >= allPointsAAfficher[j].Y)
												{
													brush = new SolidBrush(Color.FromArgb(150, (int)Math.Min(255, p1.Color.R * 1.4), (int)Math.Min(255, p1.Color.G * 1.4), (int)Math.Min(255, p1.Color.B * 1.4)));
												}
												else
												{
													brush = new SolidBrush(Color.FromArgb(150, (int)Math.Max(0, p1.Color.R * 0.6), (int)Math.Max(0, p1.Color.G * 0.6), (int)Math.Max(0, p1.Color.B * 0.6)));
												}
												gr.FillPolygon(brush, points);
												p1.Width = 1;
												gr.DrawPolygon(p1, points);
											}
											else // if not impulsions
											{
												// Single sloped face between the two points and
												// their extruded copies.
												points[0] = new Point((int)allPointsAAfficher[j].X, (int)allPointsAAfficher[j].Y);
												points[1] = new Point((int)allPointsAAfficher[j + 1].X, (int)allPointsAAfficher[j + 1].Y);
												points[2] = new Point(Convert.ToInt32(allPointsAAfficher[j + 1].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(allPointsAAfficher[j + 1].Y + 20 * Math.Sqrt(2) / 2));
												points[3] = new Point(Convert.ToInt32(allPointsAAfficher[j].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(allPointsAAfficher[j].Y + 20 * Math.Sqrt(2) / 2));
												if (allPointsAAfficher[j + 1].Y >= allPointsAAfficher[j].Y)
												{
													brush = new SolidBrush(Color.FromArgb(150, (int)Math.Min(255, p1.Color.R * 1.4), (int)Math.Min(255, p1.Color.G * 1.4), (int)Math.Min(255, p1.Color.B * 1.4)));
												}
												else
												{
													brush = new SolidBrush(Color.FromArgb(150, (int)Math.Max(0, p1.Color.R * 0.6), (int)Math.Max(0, p1.Color.G * 0.6), (int)Math.Max(0, p1.Color.B * 0.6)));
												}
												gr.FillPolygon(brush, points);
												p1.Width = 1;
												gr.DrawPolygon(p1, points);
											}
										}
									} // for
								}
								else // only the curve is drawn
								{
									// The shadow is only drawn for plain (non-step) series with
									// Ombre set, and only when anti-aliasing was chosen above, so
									// large or interactive redraws skip it.
									if (!serie.RepresentationImpulsions && serie.Ombre && gr.SmoothingMode == SmoothingMode.AntiAlias)
									{
										for (int j = 0; j <= allPointsAAfficher.Length - 2; j++)
										{
											// Only segments whose end is not lower on screen than
											// their start get a shadow, meaning rising or flat
											// values. Segments starting at an estimated point are
											// skipped.
											if (allPointsAAfficher[j].Y >= allPointsAAfficher[j + 1].Y)
											{
												if (!estimations[j])
												{
													// The shadow is offset half a pen width right and
													// down from the curve.
													gr.DrawLine(lgo, allPointsAAfficher[j].X + p1.Width / 2, allPointsAAfficher[j].Y + p1.Width / 2,
														allPointsAAfficher[j + 1].X + p1.Width / 2, allPointsAAfficher[j + 1].Y + p1.Width / 2);
												}
											}
										}
									}
									// When any estimate exists, drawing goes segment by segment so
									// each segment takes the pen of its starting point: dashed p2
									// after an estimate, p1 otherwise.
									if (estimationsPresentes)
									{
										Pen p;
										for (int j = 0; j <= allPointsAAfficher.Length - 2; j++)
										{
											if (estimations[j]) p = p2;
											else p = p1;
											if (serie.RepresentationImpulsions)
											{
												gr.DrawLine(p, allPointsAAfficher[j].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j].Y);
												gr.DrawLine(p, allPointsAAfficher[j + 1].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j + 1].Y);
											}
											else
											{
												gr.DrawLine(p, allPointsAAfficher[j].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j + 1].Y);
											}
										}
									}
									else if (serie.RepresentationImpulsions)
									{
										// Step trace without estimates, drawn entirely with the
										// series pen.
										lastSerieHeight = allPointsAAfficher[0].Y;
										for (int j = 0; j <= allPointsAAfficher.Length - 2; j++)
										{
											gr.DrawLine(p1, allPointsAAfficher[j].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j].Y);
											gr.DrawLine(p1, allPointsAAfficher[j + 1].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j + 1].Y);
										}
									}
									else
									{
										try
										{
											if (!printing)
												gr.DrawLines(p1, allPointsAAfficher);
											else
											{
												// if some point are outsie the draw rectangle, there is drawing issues when printing
												for (int j = 0; j <= allPointsAAfficher.Length - 2; j++)
													gr.DrawLine(p1, allPointsAAfficher[j].X, allPointsAAfficher[j].Y, allPointsAAfficher[j + 1].X, allPointsAAfficher[j + 1].Y);
											}
										}
										catch (Exception) { }
									}
								}
							}
						}
					}// fin de si série qui a plus de 2 points
					 // rectangles sous la courbe ?
					if (serie.Histogramme)
					{
						// Histogram bars are drawn for every point, centred on its X, from the
						// zero-value line to the point. The default width is 20 px.
						float wRect = 20;
						RectangleF rect = new RectangleF();
						// Bars use the series colour at alpha 90 so the curve stays visible
						// through them.
						SolidBrush backBrush = new SolidBrush(Color.FromArgb(90, p1.Color));
						// histobase is the Y mapping with the value term removed, so it is the
						// pixel height of value 0. It is capped at the top of timeLocRegion so
						// bars do not reach into that area.
						float histobase = (float)Math.Min(this.timeLocRegion.GetBounds(gr).Top, this.GraphRegion.GetBounds(gr).Top + this.GraphRegion.GetBounds(gr).Height * axis.zoomY + axis.Min * axis.pasH - axis.decalageY - axis.originY);
						float curHeight = 0;
						if (serie.pointsEnregistres.Count > 1)
						{
							try
							{
								// For manual time campaigns the points are irregularly spaced, so
								// the width is the smallest gap between neighbouring points minus
								// 2 px.
								if (this.TypeCampagne == CampaignTypes.Temporelle_Manuelle)
								{
									wRect = allPointsAAfficher[1].X - allPointsAAfficher[0].X - 2;
									for (int i_ht = 0; i_ht <= allPointsAAfficher.Length - 2; i_ht++)
									{
										if (allPointsAAfficher[i_ht + 1].X - allPointsAAfficher[i_ht].X - 2 < wRect)
										{
											wRect = allPointsAAfficher[i_ht + 1].X - allPointsAAfficher[i_ht].X - 2;
										}
									}
								}
								else
								{
									// Otherwise the width is the average spacing minus 2. Example:
									// first X 100, last X 500, indices 0 to 20 gives 400 / 20 - 2
									// = 18 px.
									wRect = (allPointsAAfficher[allPointsAAfficher.Length - 1].X - allPointsAAfficher[0].X) / (serie.indiceMax - serie.indiceMin) - 2;
								}
								// Width never drops below 1 px, including when the spacing is
								// tighter than the 2 px gap.
								if (wRect < 1) wRect = 1;
							}
							catch (Exception)
							{
								wRect = 1;
							}
						}
						else
						{
							try
							{
								// With one recorded point or fewer, the bar is a fifth of
								// graphPictW wide, but at least 10 px.
								wRect = Math.Max(this.graphPictW / 5f, 10f);
							}
							catch (Exception)
							{
								wRect = 10;
							}
						}
						for (int i_ht = 0; i_ht <= allPointsAAfficher.Length - 1; i_ht++)
						{
							// The bar top is also capped at timeLocRegion's top, matching
							// histobase.
							curHeight = Math.Min(this.timeLocRegion.GetBounds(gr).Top, allPointsAAfficher[i_ht].Y);
							// A point lower on screen than the zero line (a negative value) gets a
							// bar hanging down from histobase. Otherwise the bar rises from the
							// point down to histobase.
							if (curHeight > histobase)
							{
								try
								{
									rect = new RectangleF(allPointsAAfficher[i_ht].X - wRect / 2, histobase, wRect, curHeight - histobase);
								}
								catch (Exception)
								{ }
							}
							else
							{
								rect = new RectangleF(allPointsAAfficher[i_ht].X - wRect / 2, curHeight, wRect, histobase - curHeight);
							}
							gr.FillRectangle(backBrush, rect);
						}
					}

					// sparks on curve ?
					br = new SolidBrush(pChartSeries[selectedSeries[i]].CouleurVoie);
					if (CheckPoints == true && pChartSeries[selectedSeries[i]].StylePt != 0)
					{
						// Outline markers are drawn with a 1 px solid pen, whatever the curve's
						// width or dash style.
						p1.Width = 1;
						p1.DashStyle = DashStyle.Solid;
						for (int j4 = 0; j4 <= allPointsAAfficher.Length - 1; j4++)
						{
							// Only every SpacePt-th point gets a marker, counted from the first
							// displayed point. Example: SpacePt 3 marks points 0, 3, 6 and so on.
							if (j4 % pChartSeries[selectedSeries[i]].SpacePt == 0)
							{
								switch (pChartSeries[selectedSeries[i]].StylePt)
								{
									case 0: //default
										break;
									case 1: // round
										// Square markers are 6×6 px centred on the point. Crosses
										// and saltires span 3 px each side.
										gr.FillEllipse(br, allPointsAAfficher[j4].X - 3, allPointsAAfficher[j4].Y - 3, 6, 6);
										break;
									case 2: // sqare
										gr.FillRectangle(br, allPointsAAfficher[j4].X - 3, allPointsAAfficher[j4].Y - 3, 6, 6);
										break;
									case 3: // cross
										gr.DrawLine(p1, allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y - 3, allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y + 3);
										gr.DrawLine(p1, allPointsAAfficher[j4].X - 3, allPointsAAfficher[j4].Y, allPointsAAfficher[j4].X + 3, allPointsAAfficher[j4].Y);
										break;
									case 4: // saltire
										gr.DrawLine(p1, allPointsAAfficher[j4].X - 3, allPointsAAfficher[j4].Y - 3, allPointsAAfficher[j4].X + 3, allPointsAAfficher[j4].Y + 3);
										gr.DrawLine(p1, allPointsAAfficher[j4].X - 3, allPointsAAfficher[j4].Y + 3, allPointsAAfficher[j4].X + 3, allPointsAAfficher[j4].Y - 3);
										break;
									case 5: // round hole
										gr.DrawEllipse(p1, allPointsAAfficher[j4].X - 3, allPointsAAfficher[j4].Y - 3, 6, 6);
										break;
									case 6: // square hole
										gr.DrawRectangle(p1, allPointsAAfficher[j4].X - 3, allPointsAAfficher[j4].Y - 3, 6, 6);
										break;
									case 7: // diamond
										// The diamond path has corners 4 px above, right of, below
										// and left of the point, and is filled with the series
										// colour.
										GraphicsPath diamond = new GraphicsPath();
										diamond.AddLine(allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y - 4, allPointsAAfficher[j4].X + 4, allPointsAAfficher[j4].Y);
										diamond.AddLine(allPointsAAfficher[j4].X + 4, allPointsAAfficher[j4].Y, allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y + 4);
										diamond.AddLine(allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y + 4, allPointsAAfficher[j4].X - 4, allPointsAAfficher[j4].Y);
										diamond.AddLine(allPointsAAfficher[j4].X - 4, allPointsAAfficher[j4].Y, allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y - 4);
										gr.FillPath(br, diamond);
										break;
									case 8: // diamond hole
										gr.DrawLine(p1, allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y - 4, allPointsAAfficher[j4].X + 4, allPointsAAfficher[j4].Y);
										gr.DrawLine(p1, allPointsAAfficher[j4].X + 4, allPointsAAfficher[j4].Y, allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y + 4);
										gr.DrawLine(p1, allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y + 4, allPointsAAfficher[j4].X - 4, allPointsAAfficher[j4].Y);
										gr.DrawLine(p1, allPointsAAfficher[j4].X - 4, allPointsAAfficher[j4].Y, allPointsAAfficher[j4].X, allPointsAAfficher[j4].Y - 4);
										break;
								}
							}
						}
					}
				}// end of for each selected series
							// sparks for pValTheoriques
				if (this.TypeCampagne == CampaignTypes.Ponctuelle)
				{
					if (this.pTraceValTheoriques || pTraceTolerances)
					{
						for (int i = 0; i <= this.selectedEchelles.Count - 1; i++)
						{
							// Only the first selected axis whose unit matches pUniteValTheoriques
							// is used; the break after the inner loop ends the search.
							if (this.pUniteValTheoriques == this.pChartYAxis[this.selectedEchelles[i]].Unite)
							{
								YAxis axis = this.pChartYAxis[this.selectedEchelles[i]];
								Color c = this.pTheorValueColor;
								if (pUseAxisColorForTheorValues)
								{
									c = this.pChartYAxis[this.selectedEchelles[i]].CouleurAxe;
								}
								Point pntTheor = new Point();
								float tolereranceHeightPix = 0;
								HatchBrush tolColor = new HatchBrush(this.pToleranceHatchStyle, c, Color.Transparent);
								// p3 outlines the tolerance boxes at alpha 80. p4 draws the 3 px
								// theoretical-value tick.
								Pen p3 = new Pen(Color.FromArgb(80, c));
								Pen p4 = new Pen(c, 3);
								// Indices come from series 0's displayed range, and X positions
								// come from series 0's recorded points at those indices.
								for (int iTheor = pChartSeries[0].indiceMin; iTheor <= pChartSeries[0].indiceMax; iTheor++)
								{
									// Indices whose theoretical value equals this constant are
									// skipped entirely.
									if ((pLieuxMesures[iTheor].ValeurTheoriqueModifiee) != 98765.43f)
									{
										try
										{
											double pX = this.GraphRegion.GetBounds(gr).X;
											GraphicModule.PointMesure mesureAtIndex = pChartSeries[0].pointsEnregistres[iTheor];
											// X uses the same time-to-pixel mapping as the curves,
											// taken from series 0's recorded point at this index.
											pntTheor.X = (int)(pX + mesureAtIndex.d.Subtract(this.debutPeriode).TotalSeconds * this.pChartXAxis.pasW - this.pChartXAxis.decalageX - this.pChartXAxis.originX);
										}
										catch (Exception) { }
										try
										{
											// Y uses the curve mapping, applied to the theoretical
											// value on the matching axis.
											pntTheor.Y = (int)(this.GraphRegion.GetBounds(gr).Top + this.GraphRegion.GetBounds(gr).Height * axis.zoomY + axis.Min * axis.pasH - pLieuxMesures[iTheor].ValeurTheoriqueModifiee * axis.pasH - axis.decalageY - axis.originY);
										}
										catch (Exception) { }
										if (pTraceTolerances)
										{
											// The tolerance is drawn as a box extending that many
											// pixels above and below the theoretical value.
											// Example: tolerance 0.5 and pasH 4 give ±2 px, a 4 px
											// tall box. A zero height is raised to 1 px so the box
											// stays visible.
											tolereranceHeightPix = (float)(this.pLieuxMesures[iTheor].ToleranceModifiee * axis.pasH);
											if (tolereranceHeightPix == 0) tolereranceHeightPix = 1;
											gr.FillRectangle(tolColor, new RectangleF(pntTheor.X - 3, pntTheor.Y - tolereranceHeightPix, 6, tolereranceHeightPix * 2));
											gr.DrawRectangle(p3, pntTheor.X - 3, pntTheor.Y - tolereranceHeightPix, 6, tolereranceHeightPix * 2);
										}
										if (pTraceValTheoriques)
										{
											// The theoretical value is a 10 px wide horizontal
											// tick centred on the point.
											gr.DrawLine(p4, pntTheor.X - 5, pntTheor.Y, pntTheor.X + 5, pntTheor.Y);
										}
									}
								}
								break;
							}
						}
					}
				}
			}
			// Only the pens and brush from the last series iteration are released here.
			if (stabilo_pen != null) stabilo_pen.Dispose();
			if (p1 != null) p1.Dispose();
			if (br != null) br.Dispose();
			if (allPointsAAfficher != null) allPointsAAfficher = null;

			// drawing limits

			float[] pattern = {5.0F, 5.0F};					// For Limits Drawing
			Pen p_limit_B = null;
			HatchBrush br_limit_B = null;
			SolidBrush brush_limit_B = null;
			Font fnt_limitText = new Font("Arial",8,FontStyle.Regular);
			float yLimit = 0;

			for (int i = 0; i <= selectedSeries.Count - 1; i++)
			{
				// A dashed limit pen is built per series in the low limit's colour. It is
				// recoloured for the high limit further down.
				p_limit_B = new Pen(this.pChartSeries[this.selectedSeries[i]].CouleurLimB, 1);
				p_limit_B.DashStyle = DashStyle.Custom;
				p_limit_B.DashPattern = pattern;
				if (pChartSeries[this.selectedSeries[i]].ShowLimitB == true)
				{
					SizeF sz = new SizeF(); 
					brush_limit_B = new SolidBrush(pChartSeries[this.selectedSeries[i]].CouleurLimB);
					// The low limit's height comes from the curve mapping on the series' own axis,
					// so the line lines up with the data it bounds.
					yLimit = (float) (this.GraphRegion.GetBounds(gr).Top + this.GraphRegion.GetBounds(gr).Height * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].zoomY + pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].pasH - pChartSeries[this.selectedSeries[i]].LimitB * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].pasH - pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].decalageY - pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].originY);	
					gr.DrawLine(p_limit_B,GraphRegion.GetBounds(gr).Left,yLimit,GraphRegion.GetBounds(gr).Right,yLimit);
					if (pChartSeries[this.selectedSeries[i]].ShowLimitTexte == true )
					{
						string str = "";
						if (pChartSeries[this.selectedSeries[i]].ShowLimitChannel)
						{
							str = pChartSeries[this.selectedSeries[i]].GetNomCompletVoie(false) + " : " + pChartSeries[this.selectedSeries[i]].LimitB.ToString("0.0##") + pChartSeries[this.selectedSeries[i]].TexteUnite;
						} 
						else
						{
							str = pChartSeries[this.selectedSeries[i]].LimitB.ToString("0.0##") + pChartSeries[this.selectedSeries[i]].TexteUnite;
						}
						sz = gr.MeasureString(str,fnt_limitText);
						// The low-limit label is drawn with its top on the line, so it sits just
						// below it.
						gr.DrawString(str,fnt_limitText,brush_limit_B,GraphRegion.GetBounds(gr).Left+5,yLimit);
					}
					brush_limit_B.Dispose();
					// The hatched area covers everything from the low limit down to the bottom of
					// the graph region.
					if (pChartSeries[this.selectedSeries[i]].ShowHachureLimite)
					{
						PointF[] pts = new PointF[6];
						// The polygon leaves a notch at the top-left the size of the label plus 10
						// px, so the label is not hatched over. Without a label, sz stays empty
						// and the notch collapses to a 10 px edge.
						pts[0] = new PointF(GraphRegion.GetBounds(gr).Left+sz.Width+10,yLimit);
						pts[1] = new PointF(GraphRegion.GetBounds(gr).Left + GraphRegion.GetBounds(gr).Width,yLimit);
						pts[2] = new PointF(GraphRegion.GetBounds(gr).Left + GraphRegion.GetBounds(gr).Width,GraphRegion.GetBounds(gr).Top + GraphRegion.GetBounds(gr).Height);
						pts[3] = new PointF(GraphRegion.GetBounds(gr).Left,GraphRegion.GetBounds(gr).Top + GraphRegion.GetBounds(gr).Height);
						pts[4] = new PointF(GraphRegion.GetBounds(gr).Left,yLimit+sz.Height);
						pts[5] = new PointF(GraphRegion.GetBounds(gr).Left+sz.Width+10,yLimit+sz.Height);
						br_limit_B = new HatchBrush (pChartSeries[this.selectedSeries[i]].StyleHachureLimite,pChartSeries[this.selectedSeries[i]].CouleurLimB, Color.Transparent);
						gr.FillPolygon(br_limit_B,pts);
						br_limit_B.Dispose();
					}
				}
				if (pChartSeries[this.selectedSeries[i]].ShowLimitH == true)
				{
					SizeF sz = new SizeF(); 
					brush_limit_B = new SolidBrush(pChartSeries[this.selectedSeries[i]].CouleurLimH);
					yLimit =  (float) (this.GraphRegion.GetBounds(gr).Top +  this.GraphRegion.GetBounds(gr).Height * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].zoomY + pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].pasH - pChartSeries[this.selectedSeries[i]].LimitH * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].pasH - pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].decalageY - pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].originY);
					// The same pen is reused for the high limit after switching its colour.
					p_limit_B.Color = pChartSeries[this.selectedSeries[i]].CouleurLimH;
					if (pChartSeries[this.selectedSeries[i]].ShowLimitTexte == true )
					{
						string str = "";
						if (pChartSeries[this.selectedSeries[i]].ShowLimitChannel)
						{
							str = pChartSeries[this.selectedSeries[i]].GetNomCompletVoie(false) + " : " + pChartSeries[this.selectedSeries[i]].LimitH.ToString("0.0##") + pChartSeries[this.selectedSeries[i]].TexteUnite;
						} 
						else
						{
							str = pChartSeries[this.selectedSeries[i]].LimitH.ToString("0.0##") + pChartSeries[this.selectedSeries[i]].TexteUnite;
						}
						sz = gr.MeasureString (str,fnt_limitText);
						// The high-limit label is raised by the height of one text line so it sits
						// just above the line.
						gr.DrawString(str,fnt_limitText,brush_limit_B,GraphRegion.GetBounds(gr).Left+5,yLimit - gr.MeasureString("X",fnt_limitText).Height);
					}
					gr.DrawLine(p_limit_B,GraphRegion.GetBounds(gr).Left,yLimit,GraphRegion.GetBounds(gr).Right,yLimit);
					brush_limit_B.Dispose();
					if (pChartSeries[this.selectedSeries[i]].ShowHachureLimite)
					{
						PointF[] pts = new PointF[6];
						// The high-limit hatching spans from the top of the graph region down to
						// the limit, with a notch at the bottom-left that leaves room for the
						// label.
						pts[0] = new PointF(GraphRegion.GetBounds(gr).Left,GraphRegion.GetBounds(gr).Top);
						pts[1] = new PointF(GraphRegion.GetBounds(gr).Left + GraphRegion.GetBounds(gr).Width,GraphRegion.GetBounds(gr).Top);
						pts[2] = new PointF(GraphRegion.GetBounds(gr).Left + GraphRegion.GetBounds(gr).Width,yLimit);
						pts[3] = new PointF(GraphRegion.GetBounds(gr).Left+sz.Width+10,yLimit);
						pts[4] = new PointF(GraphRegion.GetBounds(gr).Left+sz.Width+10,yLimit - sz.Height);
						pts[5] = new PointF(GraphRegion.GetBounds(gr).Left,yLimit - sz.Height);
						br_limit_B = new HatchBrush (pChartSeries[this.selectedSeries[i]].StyleHachureLimite,pChartSeries[this.selectedSeries[i]].CouleurLimH, Color.Transparent);
						gr.FillPolygon(br_limit_B,pts);
						br_limit_B.Dispose();
					}
				}
				bool InverseLigne = false;
				// Notes are sorted with ComparNoteGraphique before both passes, so the above/below
				// alternation follows that order.
				Comparison<NoteGraphique> cmp = new Comparison<NoteGraphique>(this.ComparNoteGraphique) ;
				this.pAnnotations.Sort(cmp);
				if ( this.TracerNotes == true )
				{
					if ( pAnnotations != null)
					{
						for (int a = 0; a <= pAnnotations.Count - 1;a++)
						{
							// Only notes attached to the current series are considered.
							if (pAnnotations[a].NumSerieComm == this.selectedSeries[i])
							{
								// Each note records which side it was placed on.
								pAnnotations[a].TraceInverse = InverseLigne;
								NoteGraphique note = pAnnotations[a];
								// A note is drawn only when it has text and its date lies within
								// both the visible window and the chart period.
								if (!string.IsNullOrEmpty(note.TexteComm) && note.DateComm >= firstVisibleDate && note.DateComm >= debutPeriode && note.DateComm <= lastVisibleDate && note.DateComm <= finPeriode)
								{
									float XHatch = (float) (this.GraphRegion.GetBounds(gr).X + note.DateComm.Subtract(this.debutPeriode).TotalSeconds * this.pChartXAxis.pasW - this.pChartXAxis.decalageX - this.pChartXAxis.originX);
									// The marker height comes from the recorded measurement at the
									// note's index, not from the display array.
									float YHatch = (float) (this.GraphRegion.GetBounds(gr).Top + this.GraphRegion.GetBounds(gr).Height * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].zoomY + pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].pasH - pChartSeries[this.selectedSeries[i]].pointsEnregistres[note.IndexPointComm].p * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].pasH - pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].decalageY - pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].originY);
									PointF[] pts = new PointF[3]; // tableau de 3 points pour faire un petit triangle
									// The triangle's tip is 2 px from the point, with a 10 px wide
									// base 10 px away. It points down onto the curve from above,
									// or up from below when inverted.
									if (InverseLigne == true)
									{
										pts[0] = new PointF(XHatch,YHatch+2);
										pts[1] = new PointF(XHatch-5,YHatch+10);
										pts[2] = new PointF(XHatch+5,YHatch+10);
									}
									else
									{
										pts[0] = new PointF(XHatch,YHatch-2);
										pts[1] = new PointF(XHatch-5,YHatch-10);
										pts[2] = new PointF(XHatch+5,YHatch-10);
									}
									gr.SmoothingMode = SmoothingMode.AntiAlias;
									br = new SolidBrush (pChartSeries[this.selectedSeries[i]].CouleurVoie);
									gr.FillPolygon(br,pts);
									gr.DrawPolygon(Pens.Black,pts);
									br.Dispose();
								}
								// The side toggles for every note of the series, visible or not,
								// so a note's side depends only on its place in the sorted order.
								InverseLigne = !InverseLigne; 
							}
						}

						// The side is reset so the label pass places each label on the same side
						// as its triangle.
						InverseLigne = false;
						if (printing || afficherNotes)
						{
							// Label rectangles already placed for this series. Labels of different
							// series are not checked against each other.
							System.Collections.Generic.List<Rectangle> occupedPlaces = new System.Collections.Generic.List<Rectangle>();
							for (int a = 0; a <= pAnnotations.Count - 1;a++)
							{
								if (pAnnotations[a].NumSerieComm == this.selectedSeries[i])
								{
									NoteGraphique note = pAnnotations[a];
									if (!string.IsNullOrEmpty(note.TexteComm) && note.DateComm >= firstVisibleDate && note.DateComm >= debutPeriode && note.DateComm <= lastVisibleDate && note.DateComm <= finPeriode)
									{
										float XHatch = (float) (this.GraphRegion.GetBounds(gr).X + note.DateComm.Subtract(this.debutPeriode).TotalSeconds * this.pChartXAxis.pasW - this.pChartXAxis.decalageX - this.pChartXAxis.originX);

										float YHatch = (float) (this.GraphRegion.GetBounds(gr).Top + this.GraphRegion.GetBounds(gr).Height * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].zoomY + pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].pasH - pChartSeries[this.selectedSeries[i]].pointsEnregistres[note.IndexPointComm].p * pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].pasH - pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].decalageY - pChartYAxis[pChartSeries[this.selectedSeries[i]].Ech].originY);
										gr.SmoothingMode =  SmoothingMode.AntiAlias;
										br = new SolidBrush(pChartSeries[this.selectedSeries[i]].CouleurVoie);
										// Fond blanc  + tracé quadrillage
										Rectangle r = new Rectangle();
										SolidBrush brushText = new SolidBrush(Color.FromArgb((int)pTransparenceCadreNoteGraphique,Color.White));
										SizeF szItem = gr.MeasureString (note.TexteComm,fnt);
										// The label is centred horizontally on the note. It sits
										// above the triangle, 10 px clear of the point, or 12 px
										// below the point when inverted.
										r.X = (int) (XHatch - szItem.Width / 2);
										if (InverseLigne == true)
										{
											r.Y = (int) (YHatch + 12);
										}
										else
										{
											r.Y = (int) (YHatch - 10 - szItem.Height);
										}
										r.Width = (int) szItem.Width;
										r.Height = (int) szItem.Height;
										// Each placed rectangle is checked against the new label.
										// On any overlap the label is moved and the scan restarts,
										// so the new position is checked against every placed
										// label again.
										for( int j=0; j < occupedPlaces.Count; j++ )
										{
											Rectangle rect = occupedPlaces[j];
											if( r.IntersectsWith( rect ) )
											{
												int interval = rect.Y - r.Y;
												if( InverseLigne == true )
												{
													// Moving down puts the label at rect.Y +
													// 2·rect.Height - r.Height. Example: equal heights
													// of 14 place its top exactly at the other label's
													// bottom.
													r.Y+= rect.Height - (r.Height - interval)+rect.Height;
												}
												else
												{
													// Moving up sets r.Y to rect.Y - r.Height, so the
													// label's bottom touches the top of the label it
													// overlapped.
													r.Y-=r.Height - interval;
												}
												j = -1;
											}
										}
										// The final position is recorded so later labels of this
										// series avoid it.
										occupedPlaces.Add(r);
										// The optional frame is white at alpha
										// pTransparenceCadreNoteGraphique with a black border.
										if (pUseCadreNoteGraphique)
										{
											gr.FillRectangle(brushText,r);
											gr.DrawRectangle(Pens.Black,r);
										}
										// The text uses the series colour, drawn at the label's
										// top-left corner.
										gr.DrawString(note.TexteComm,fnt, br,r.Location);
										brushText.Dispose();
										br.Dispose();
									}
									InverseLigne = !InverseLigne; 
								}
							}
						}
					}
				}
			} // for
			// Only the font and the limit pen from the last series iteration remain to release
			// here.
			if (fnt_limitText != null) fnt_limitText.Dispose();
			if (p_limit_B != null) p_limit_B.Dispose();
		}
	}
}
