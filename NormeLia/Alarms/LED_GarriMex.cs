/*
 * Draws a round alarm indicator light as a Windows Forms control built on Base_GarriMex.
 * CreerRegions computes the layout: a title strip, a centred square for the light, the outer,
 * nervure and background radii, and a square where the symbol image goes. The constructor,
 * OnResize and every paint all call CreerRegions. DrawGarriMex then paints the title, the border
 * rings and the light, and rebuilds the control's clipping region through DecoupeJauge when the
 * base flags it. DrawLed chooses the fill colour and symbol from EtatAlarme, starts or stops
 * timerAlarme, and adds shading, a tilted highlight and an outline. AppliquerTheme loads a theme
 * file and copies its image and colour settings onto the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Resources;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;


namespace NormeLia.Alarms
{
      public class LED_GarriMex : Base_GarriMex
      {
            #region Variables
            //Régions
            private PointF centreAlarme = new PointF(0, 0);
            /// <summary>
            /// Border thickness, set by CreerRegions to one fourteenth of the alarm square's width
            /// when TracerBordure is on, and to zero otherwise.
            /// </summary>
            private float largeurBordure = 0;
            /// <summary>
            /// A quarter of largeurBordure. It is the step between the outer contour circle, the
            /// nervure circle and the background disc.
            /// </summary>
            private float intervBordure = 0;
            /// <summary>
            /// Radius of the coloured disc of the light. It is the outer radius less four
            /// intervBordure steps, so it equals the outer radius when no border is drawn.
            /// </summary>
            private float rayonFond = 0;
            /// <summary>
            /// Outer radius, always half the alarm square's width.
            /// </summary>
            private float rayonCercleContours = 0;
            //couleurs
            private Color _couleurVoyantAlarme = Color.Red;
            /// <summary>
            /// Default colours. Each property setter below stores the new colour and invalidates,
            /// so it shows on the next paint.
            /// </summary>
            private Color _couleurVoyantOK = Color.LimeGreen;
            private Color _couleurVoyantInactif = Color.Gray;
			private System.ComponentModel.IContainer components = null;
            #endregion

            #region Propriétés

            /// <summary>
            /// Couleur du voyant lorsque l'alarme est activée
            /// </summary>
            [Category("Apparence-3-Alarme"), Browsable(true), Description("Couleur du voyant lorsque l'alarme est activée")]
            public Color CouleurVoyantAlarme
            {
                  get { return _couleurVoyantAlarme; }
                  // No validation is done. Any colour, including a transparent one, is stored and
                  // triggers a repaint.
                  set { _couleurVoyantAlarme = value; this.Invalidate(); }
            }

            /// <summary>
            /// Couleur du voyant lorsque l'état est normal
            /// </summary>
            [Category("Apparence-3-Alarme"), Browsable(true), Description("Couleur du voyant lorsque l'état est normal")]
            public Color CouleurVoyantOK
            {
                  get { return _couleurVoyantOK; }
                  set { _couleurVoyantOK = value; this.Invalidate(); }
            }

            /// <summary>
            /// Couleur du voyant lorsque l'état est inconnu
            /// </summary>
            [Category("Apparence-3-Alarme"), Browsable(true), Description("Couleur du voyant lorsque l'état est inconnu")]
            public Color CouleurVoyantInactif
            {
                  get { return _couleurVoyantInactif; }
                  set { _couleurVoyantInactif = value; this.Invalidate(); }
            }
            #endregion //Propriétés

            #region Constructeur

			/// <summary>
			/// The layout is computed here so the radii and rectangles hold real values before the
			/// first resize or paint.
			/// </summary>
			public LED_GarriMex()
			{
                  InitializeGarriMex();
                  CreerRegions();
                  // The integer value of PositionNervure sets the nervure circle's radius in
                  // DrawBordure.
                  this.PositionNervure = Module_KiGauges.Nervure.centre;
			}
            #endregion Constructeur
            #region Méthodes

            /// <summary>
            /// Créer les régions de formes de la jauge
            /// </summary>
            protected override void CreerRegions()
            {
                  float dimension = this.Width - 1;
                  // This Graphics object is only used to measure the title and is disposed right
                  // after.
                  Graphics g = this.CreateGraphics();
                  if (AfficherTitre && !string.IsNullOrEmpty(TexteTitre))
                  {
                        // The control width is passed as the layout width, so a long title wraps
                        // and gets taller. Four pixels of padding are added under it.
                        float hauteurTitre = g.MeasureString(TexteTitre, PoliceTitre, this.Width - 1).Height;
                        this.rectTitre =
                              new RectangleF(0, 0, this.Width - 1f, hauteurTitre + 4);
                  }
                  else
                  {
                        // A zero-height title rectangle makes the alarm square start at the top of
                        // the control.
                        this.rectTitre = new RectangleF(0, 0, this.Width - 1, 0);
                  }
                  g.Dispose();

                  // The light is a square limited by the smaller of the width and the space left
                  // under the title. For example, Width 100, Height 80 and a title 20 high leave
                  // 59, so the square is 59 wide, centred at X 20.5 and starting at Y 20. If the
                  // width is the limit, the square is aligned left at X 0.
                  if (this.Width > this.Height - rectTitre.Height - 1)
                  {
                        dimension = this.Height - rectTitre.Height - 1;
                        this.rectAlarme = new RectangleF(
                              (this.Width - dimension) / 2, this.rectTitre.Bottom,
                              dimension, dimension);
                  }
                  else
                  {
                        dimension = this.Width - 1;
                        this.rectAlarme = new RectangleF(
                              0, this.rectTitre.Bottom, dimension, dimension);
                  }

                  ForcerTaille();

                  #region Détermine les régions

                  // The centre of the alarm square. All circles, the symbol and the highlight are
                  // placed from this point.
                  this.centreAlarme = new PointF(
                        rectAlarme.Left + rectAlarme.Width / 2,
                        rectAlarme.Top + rectAlarme.Height / 2);

                  this.largeurBordure = 0;

                  if (this.TracerBordure)
                  {
                        // Example: a square 56 wide gives a border of 4, a step of 1, an outer
                        // radius of 28 and a background radius of 24.
                        this.largeurBordure = this.rectAlarme.Width / 14;
                        this.intervBordure = largeurBordure / 4;
                        this.rayonCercleContours = this.rectAlarme.Width / 2;
                        this.rayonFond = rayonCercleContours - (intervBordure * 4);
                  }
                  else
                  {
                        this.largeurBordure = 0;
                        this.intervBordure = 0;
                        this.rayonCercleContours = this.rectAlarme.Width / 2;
                        // Without a border, the coloured disc fills the whole square.
                        this.rayonFond = rayonCercleContours;
                  }

                  // r·√2/2 is half the side of the square that fits inside a circle of radius r,
                  // scaled here by MultiplicateurDimensions. For example, r = 24 with a multiplier
                  // of 1 gives about 16.97, so the image square is about 33.9 wide and centred.
                  float coté = MultiplicateurDimensions * this.rayonFond * (float)Math.Sqrt(2) / 2;

                  this.rectPlacementImage = new RectangleF(
                        centreAlarme.X - coté, centreAlarme.Y - coté, coté * 2, coté * 2);

                  #endregion // Détermine les régions


            }

            protected override void DrawGarriMex(PaintEventArgs e)
            {
                  Graphics gr = e.Graphics;

                  // Antialiasing keeps the circles smooth. It is set before any drawing call.
                  gr.SmoothingMode = SmoothingMode.AntiAlias;
                  gr.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                  // The layout is recomputed on every paint, so changes to the title, font or
                  // border take effect without a resize.
                  CreerRegions();

                  // A zero-height title rectangle means no title is drawn, even when AfficherTitre
                  // is set.
                  if (AfficherTitre && this.rectTitre.Height > 0)
                  {
                        DrawTitre(gr);
                  }

                  // The width can drop to zero or below when the control is too small for the
                  // title. In that case the light is skipped.
                  if (this.rectAlarme.Width > 0)
                  {
                        DrawBordure(gr);
                        DrawLed(gr);
                  }
                  
                  // The flag is cleared before the region is rebuilt, so each request rebuilds it
                  // once, after the layout for this paint has been computed.
                  if (redecoupageNecessaire)
                  {
                        redecoupageNecessaire = false;
                        DecoupeJauge();
                  }
            }

            /// <summary>
            /// Dessine les bordures de Jauge
            /// </summary>
            /// <param name="jGr">graphisme de KiJauge</param>
            private void DrawBordure(Graphics jGr)
            {
                  if (this.rectAlarme.Width > 0)
                  {
                        GraphicsPath bordureExt = new GraphicsPath();
                        bordureExt.AddEllipse(
                              centreAlarme.X - rayonCercleContours,
                              centreAlarme.Y - rayonCercleContours,
                              rayonCercleContours * 2,
                              rayonCercleContours * 2);

                        GraphicsPath cerclecentre = new GraphicsPath();
                        // Radius of the nervure circle: the outer radius less (4 −
                        // PositionNervure) steps. At 4 it matches the outer circle, and at 0 it
                        // matches rayonFond.
                        float grilleRayon =
                              rayonCercleContours -
                              (intervBordure * (4 - (int)PositionNervure));
                        cerclecentre.AddEllipse(
                              centreAlarme.X - grilleRayon,
                              centreAlarme.Y - grilleRayon,
                              grilleRayon * 2,
                              grilleRayon * 2);

                        // Both paths are built either way, but they are filled only when a border
                        // is wanted. Without a border, this method draws nothing.
                        if (TracerBordure)
                        {
                              // A vertical gradient running from the top to the bottom of the
                              // outer circle's bounds.
                              LinearGradientBrush bExt = new LinearGradientBrush(
                                    new PointF(bordureExt.GetBounds().X, bordureExt.GetBounds().Top),
                                    new PointF(bordureExt.GetBounds().X, bordureExt.GetBounds().Bottom),
                                    CouleurBordureExt1, CouleurBordureExt2);

                              jGr.FillPath(bExt, bordureExt);
                              Pen bEx = new Pen(CouleurContours);
                              jGr.DrawPath(bEx, bordureExt);

                              LinearGradientBrush bInt = new LinearGradientBrush(
                                    new PointF(cerclecentre.GetBounds().X, cerclecentre.GetBounds().Top),
                                    new PointF(cerclecentre.GetBounds().X, cerclecentre.GetBounds().Bottom),
                                    CouleurBordureInt1, CouleurBordureInt2);

                              // The inner ring is filled after the outer one so it lies on top.
                              // DrawLed later paints the background disc over its centre.
                              jGr.FillPath(bInt, cerclecentre);
                              Pen bIn = new Pen(CouleurNervure);
                              jGr.DrawPath(bIn, cerclecentre);

                              bExt.Dispose();
                              bInt.Dispose();
                              bEx.Dispose();
                        }

                        bordureExt.Dispose();
                        cerclecentre.Dispose();
                  }
            }

            /// <summary>
            /// Dessine le voyant
            /// </summary>
            /// <param name="jGr">graphisme de KiJauge</param>
            private void DrawLed(Graphics jGr)
            {
                  #region DrawFond Voyant

                  // While in alarm, the timer is switched on only if it is off and
                  // AlarmeClignotante is set, so a running timer is never restarted by a repaint.
                  // Outside alarm, it is always stopped.
                  if (timerAlarme != null)
                  {
                        if (EnAlarme)
                        {
                              if (!timerAlarme.Enabled)
                              {
                                    timerAlarme.Enabled = AlarmeClignotante;
                              }
                        }
                        else
                        {
                              timerAlarme.Enabled = false;
                        }
                  }

                  GraphicsPath cerclefond = new GraphicsPath();
                  cerclefond.AddEllipse(
                              centreAlarme.X - rayonFond,
                              centreAlarme.Y - rayonFond,
                              rayonFond * 2, rayonFond * 2);


                  // The inactive colour is the fallback for any state the switch does not list.
                  Color couleurFond = this.CouleurVoyantInactif;
                  switch (EtatAlarme)
                  {
                        case Module_KiGauges.EtatVoyantAlarme.inactif:
                              couleurFond = this.CouleurVoyantInactif;
                              break;
                        case Module_KiGauges.EtatVoyantAlarme.normal:
                              couleurFond = this.CouleurVoyantOK;
                              break;
                        case Module_KiGauges.EtatVoyantAlarme.alarmeFlash:
                              couleurFond = this.CouleurVoyantAlarme;
                              break;
                        // alarmeBlink uses the inactive colour, the same as inactif, while
                        // alarmeFlash uses the alarm colour.
                        case Module_KiGauges.EtatVoyantAlarme.alarmeBlink:
                              couleurFond = this.CouleurVoyantInactif;
                              break;
                        default:
                              break;
                  }

                  SolidBrush fondled = new SolidBrush(couleurFond);
                  jGr.FillPath(fondled, cerclefond);

                  // Shading goes from transparent at the centre to black at alpha 50 at the rim.
                  // FocusScales 0.25 keeps a central area a quarter of the size fully transparent
                  // before the darkening starts.
                  PathGradientBrush pgb = new PathGradientBrush(cerclefond);
                  pgb.CenterPoint = new PointF(centreAlarme.X, centreAlarme.Y);
                  pgb.CenterColor = Color.Transparent;

                  Color[] couleurs = { Color.FromArgb(50, Color.Black) };
                  pgb.SurroundColors = couleurs;

                  pgb.FocusScales = new PointF(0.25f, 0.25f);

                  jGr.FillPath(pgb, cerclefond);

                  #endregion //DrawFond
                  #region Image
                  // The symbol follows the same state mapping as the colour. There is no default,
                  // so an unlisted state draws no symbol.
                  switch (EtatAlarme)
                  {
                        case Module_KiGauges.EtatVoyantAlarme.inactif:
                              DrawSymbol(jGr, this.ImageInactive, this.rectPlacementImage);
                              break;
                        case Module_KiGauges.EtatVoyantAlarme.normal:
                              DrawSymbol(jGr, this.ImageNormale, this.rectPlacementImage);
                              break;
                        case Module_KiGauges.EtatVoyantAlarme.alarmeFlash:
                              DrawSymbol(jGr, this.ImageAlarme, this.rectPlacementImage);
                              break;
                        case Module_KiGauges.EtatVoyantAlarme.alarmeBlink:
                              DrawSymbol(jGr, this.ImageInactive, this.rectPlacementImage);
                              break;
                  }
                  #endregion //Image
                  #region vitre

                  // The highlight ellipse is 1.4r wide and r tall. Its centre is moved up and left
                  // by r/3 − r/10 on each axis, so r = 24 gives 33.6 × 24 with the centre 5.6 up
                  // and left of the light's centre.
                  float vitreWidth = rayonFond * 1.4f;
                  float vitreHeight = rayonFond;
                  float vitreX =
                        centreAlarme.X - rayonFond / 3 - vitreWidth / 2 + (rayonFond / 10);
                  float vitreY =
                        centreAlarme.Y - rayonFond / 3 - vitreHeight / 2 + (rayonFond / 10);

                  Matrix rotation = new Matrix();
                  float vitreXCenter = vitreX + vitreWidth / 2;
                  float vitreYCenter = vitreY + vitreHeight / 2;
                  PointF center = new PointF(vitreXCenter, vitreYCenter);
                  // Rotating by −45° about the ellipse's own centre tilts it diagonally. Assigning
                  // Transform replaces the current one, and ResetTransform below returns to
                  // identity so the outline is drawn unrotated.
                  rotation.RotateAt(-45, center);
                  jGr.Transform = rotation;

                  LinearGradientBrush vitrebrush =
                        new LinearGradientBrush(
                              new PointF(vitreX, vitreY), new PointF(vitreX, vitreY + vitreHeight),
                              Color.FromArgb(125, Color.White), Color.Transparent);

                  jGr.FillEllipse(
                        vitrebrush, vitreX, vitreY, vitreWidth, vitreHeight - 1);

                  jGr.ResetTransform();

                  #endregion //vitre
                  #region DrawContours
                  // The outline of the background disc is drawn last, over the fill, shading,
                  // symbol and highlight.
                  Pen contoursBordures = new Pen(CouleurContours);

                  jGr.DrawPath(contoursBordures, cerclefond);
                  cerclefond.Dispose();
                  contoursBordures.Dispose();

                  #endregion //DrawContours


            }

            /// <summary>
            /// Fits the symbol into the placement square while keeping its aspect ratio. The
            /// shorter side is shrunk and recentred on centreAlarme. RectangleF is a struct, so
            /// rectPlacementImage itself is not changed. Example: a 200×100 image in a 34×34 square
            /// is drawn 34×17 with Y at centre − 8.5. A null image draws nothing.
            /// </summary>
            private void DrawSymbol(Graphics jGr, Image symbol, RectangleF rectImage)
            {
                  if (symbol != null)
                  {
                        if (symbol.Width != symbol.Height)
                        {
                              if (symbol.Width > symbol.Height)
                              {
                                    float ratio = (float)symbol.Height / (float)symbol.Width;
                                    rectImage.Height = rectImage.Height * ratio;
                                    rectImage.Y = centreAlarme.Y - rectImage.Height / 2;
                              }
                              else
                              {
                                    float ratio = (float)symbol.Width / (float)symbol.Height;
                                    rectImage.Width = rectImage.Width * ratio;
                                    rectImage.X = centreAlarme.X - rectImage.Width / 2;
                              }
                        }
                        jGr.DrawImage(symbol, rectImage);
                  }

            }

			protected override void OnResize(EventArgs e)
			{
				// The layout is recomputed before the base class handles the resize.
				CreerRegions();
				base.OnResize(e);
			}

            /// <summary>
            /// Sets the control's visible region. With a transparent background, it is the outer
            /// circle grown by one pixel on every side (diameter plus 2) joined with the title
            /// outline when there is one. Otherwise, it is the full client rectangle.
            /// </summary>
            private void DecoupeJauge()
            {
                  if (_enableTransparentBackground)
                  {
                        GraphicsPath elementVisible = new GraphicsPath();


                        elementVisible.AddEllipse(
                              centreAlarme.X - rayonCercleContours - 1,
                              centreAlarme.Y - rayonCercleContours - 1,
                              rayonCercleContours * 2 + 2,
                              rayonCercleContours * 2 + 2);

                        // The title path is added unconnected to the circle, so both shapes stay
                        // visible.
                        if (AfficherTitre && titreContoursPath != null)
                        {
                              //ajoute le titre aux éléments visibles
                              elementVisible.AddPath(titreContoursPath, false);
                        }

                        this.Region = new Region(elementVisible);
                        elementVisible.Dispose();
                  }
                  else
                  {
                        GraphicsPath elementVisible = new GraphicsPath();
                        elementVisible.AddRectangle(new RectangleF(0, 0, this.Width, this.Height));
                        this.Region = new Region(elementVisible);
                        elementVisible.Dispose();

                  }
            }

            /// <summary>
            /// Appliquer le thème lors de la sélection du thème dans la propertie grid.
            /// </summary>
            /// <param name="nomTheme">Le nom du thème.</param>
            public override void AppliquerTheme(string nomTheme)
            {
                  // The theme is looked up in the Theme folder under the application's startup
                  // path. If the file is missing, nothing changes, including NomTheme.
                  if (File.Exists(Application.StartupPath + "\\Theme\\" + nomTheme))
                  {
                        GaugePeldaria temp =
                              GaugePeldaria.DeSerializeGauge(
                              Application.StartupPath + "\\Theme\\" + nomTheme);

                        #region define theme properties

                        this.TypeImageAlarme =
                              (Module_KiGauges.ImagesAlarme)temp._imageAlarme;
                        this.TypeImageInactive =
                              (Module_KiGauges.ImagesAlarme)temp._imageInactive;
                        this.TypeImageNormale =
                              (Module_KiGauges.ImagesAlarme)temp._imageNormale;

                        this.CouleurImageAlarme =
                              (Module_KiGauges.CouleursImagesAlarme)
                              temp._couleurAlarme;
                        this.CouleurImageInactive =
                              (Module_KiGauges.CouleursImagesAlarme)
                              temp._couleurInactive;
                        this.CouleurImageNormale =
                              (Module_KiGauges.CouleursImagesAlarme)
                              temp._couleurNormale;

                        // The colours are stored as packed ARGB integers. Each setter invalidates,
                        // and Refresh below forces one immediate repaint after all values are set.
                        this.CouleurVoyantAlarme = Color.FromArgb(temp._couleurVoyantAlarme);
                        this.CouleurVoyantInactif = Color.FromArgb(temp._couleurVoyantInactif);
                        this.CouleurVoyantOK = Color.FromArgb(temp._couleurVoyantOK);

                        this.NomTheme = nomTheme;

                        this.Refresh();
                        #endregion //define theme properties
                  }
            }

            /// <summary>  
            /// Clean up any resources being used.
            /// </summary> 
            protected override void Dispose( bool disposing )
            {
                  // components is disposed only on an explicit Dispose call and when it exists.
                  // The base always gets the call afterwards.
                  if( disposing && components != null)
                  {
                        components.Dispose();
                  }
                  base.Dispose( disposing );
            }

            #region Component Designer generated code
            
            /// <summary> 
            /// Required method for Designer support - do not modify 
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                  this.components = new System.ComponentModel.Container();
                  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            }
            #endregion
            #endregion //Méthodes
      }

}
