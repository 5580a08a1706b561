/*
 * Draws a sliding-scale gauge: the graduated strip moves so that the current value always sits
 * under a fixed centre line, horizontally or vertically according to Orientation. DrawKiGauge is
 * the paint entry; it calls CreerRegions to lay out rectTitre, rectJauge and the border sizes,
 * then draws title, border, background, alarm light, value text and the scale, and finally
 * reshapes the control's Region when redecoupageNecessaire is set. DrawFond sets largeurLexanHaut
 * and largeurLexanBas, which DrawVoyant, DrawValeurEtUnite and both scale methods read, so it must
 * run before them. AppliquerTheme reloads colours and fonts from a serialized file and repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using SOFT_DESIGNUI;
using NormeLia;
using NormeLia.Gauges;

namespace NormeLia.Gauges
{
    /// <summary>
    /// Colours, fonts, thresholds, NombreMarquages, SousDivisions and ValeurActuelle are inherited
    /// members; this class adds only orientation, bounding and the mark step, and overrides the
    /// drawing and layout.
    /// </summary>
    public class SlidingScale_DalsaTia : BaseKiGauge
    {
        #region "Propriétés"

        /// <summary>
        /// Selects which of DrawJaugeHorizontale and DrawJaugeVerticale runs and how DrawFond
        /// splits the reserved bands: horizontal puts light and value together in one top band,
        /// vertical puts the light on top and the value at the bottom.
        /// </summary>
        [Description("Orientation de la jauge"), Category("Apparence-1-Generalites"),
         Browsable(true)]
        public Module_KiGauges.Orientations Orientation
        {
            get { return _orientation; }
            // Invalidate only queues a repaint; the new orientation takes effect when DrawKiGauge
            // next runs, and that run also recomputes every derived size.
            set { _orientation = value; Invalidate(); }
        }
        
        /// <summary>
        /// When true, the value used to position the strip is clamped to ValeurDepart..ValeurFin,
        /// and marks, ticks and labels outside that range are skipped; the value text drawn by
        /// DrawValeurEtUnite still shows the raw ValeurActuelle.
        /// </summary>
        [Description("Valeur indiquant si la jauge doit être bornée aux valeurs de départ et de fin"), Browsable(true),
         Category("Apparence-1-Generalites")]
        public bool BornerJauge
        {
            get { return _bornerJauge; }
            set { _bornerJauge = value; Invalidate(); }
        }
        
        /// <summary>
        /// Value distance between two major marks. The visible strip spans NombreMarquages times
        /// this step, so with 10 marks and a step of 10 the strip shows 100 units. A zero step
        /// makes the float divisions produce infinite or NaN positions rather than an exception.
        /// </summary>
        [Description("Pas (intervalle) entre 2 graduations principales"), Category("Apparence-3-Marquages"),
         Browsable(true)]
        public float PasMarquages
        {
            get { return _pasMarquages; }
            set { _pasMarquages = value; Invalidate(); }
        }
        
        #endregion

        #region "Attributs"

        // Attributs
        private float rayonArrondiBordure = 0;
        /// <summary>
        /// Inset between the border and the content, one twentieth of the smaller side of
        /// rectJauge; set by CreerRegions on each paint.
        /// </summary>
        private float marge = 0;
        /// <summary>
        /// Border thickness: one tenth of the smaller side of rectJauge when TracerBordure is on,
        /// otherwise 0, so the inner window then reaches the outer edge less marge.
        /// </summary>
        private float largeurBordure = 0;
        /// <summary>
        /// Unit for corner radii and the inner border inset, one fiftieth of the smaller side of
        /// rectJauge whether or not the border is drawn; a 200 by 100 gauge gives 2, hence an outer
        /// corner radius of 10.
        /// </summary>
        private float intervBordure = 0;
        /// <summary>
        /// Height of the band above the scale reserved for the alarm light and, when horizontal,
        /// the value text; recomputed by DrawFond each paint and read by DrawVoyant,
        /// DrawValeurEtUnite and the scale methods.
        /// </summary>
        private float largeurLexanHaut = 0;
        /// <summary>
        /// Height of the band below the scale, non-zero only in vertical orientation when value or
        /// unit text is shown.
        /// </summary>
        private float largeurLexanBas = 0;
        /// <summary>
        /// Left edge of the value text rectangle, set in DrawKiGauge just before DrawValeurEtUnite
        /// reads it.
        /// </summary>
        private float positionValeur = 0;
        /// <summary>
        /// Backing fields of the three properties above; the defaults give a horizontal, unbounded
        /// scale with a step of 10.
        /// </summary>
        Module_KiGauges.Orientations _orientation = Module_KiGauges.Orientations.horizontale;
        Boolean _bornerJauge = false;
        float _pasMarquages = 10;
        /// <summary>
        /// Designer container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Constructeurs"

        /// <summary>
        /// InitializeComponent runs first so components exists; the gauge type is assigned before
        /// InitializeKiGauge so that call already sees it, and CreerRegions gives rectTitre and
        /// rectJauge values before the first paint.
        /// </summary>
        public SlidingScale_DalsaTia()
        {
            InitializeComponent();

            _jaugeType = Module_KiGauges.TypesJauges.jaugeTournante;

            InitializeKiGauge();
            CreerRegions();
        }

        #endregion

        #region "Gestion du tracé de la jauge"

        /// <summary>
        /// Paint entry. Layout is recomputed on every paint, so a resize needs no extra handling;
        /// the order below matters because DrawFond fills the shared band heights that the light,
        /// value text and scale methods size themselves from.
        /// </summary>
        protected override void DrawKiGauge(PaintEventArgs e)
        {
            // Graphics destination
            Graphics jGr = e.Graphics;

            // Antialiasing smooths the rounded border arcs and the round light; grid-fitted
            // ClearType keeps the small scale labels sharp.
            jGr.SmoothingMode = SmoothingMode.AntiAlias;
            jGr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // Mise à jour des régions dans le cas de dimensionnement de l'instance
            CreerRegions();
            // rectTitre has zero height when the title text is empty, so the title is skipped then
            // even if AfficherTitre is on.
            if (AfficherTitre && rectTitre.Height > 0)
            {
                DrawTitre(jGr);
            }

            // La méthode Refresh est appelée lors la création de l'instance alors qu'on a pas les dimensions et on obtient une erreur
            if (rectJauge.Width > 0)
            {
                // Dessin de la bordure
                DrawBordure(jGr);

                // Must precede DrawVoyant and DrawValeurEtUnite, which size themselves from
                // largeurLexanHaut and largeurLexanBas set here.
                DrawFond(jGr);

                if (AfficherVoyantAlarme)
                {
                    DrawVoyant(jGr);
                }

                if (Orientation == Module_KiGauges.Orientations.horizontale)
                {
                    // Horizontal: the value text occupies the right half of the top band, leaving
                    // the left part for the alarm light.
                    positionValeur = rectJauge.X + rectJauge.Width / 2;
                }
                else
                {
                    // Vertical: the value text starts at the inner left edge, since it has the
                    // bottom band to itself.
                    positionValeur = rectJauge.X + largeurBordure + marge;
                }


                // The value bands lie outside the rectangles the scale methods clip to and shade,
                // so the scale drawn next does not cover this text.
                if (AfficherValeur || AfficherUnite)
                {
                    DrawValeurEtUnite(jGr);
                }

                if (Orientation == Module_KiGauges.Orientations.horizontale)
                {
                    DrawJaugeHorizontale(jGr);
                }
                else
                {
                    DrawJaugeVerticale(jGr);
                }
            }

            // The flag is cleared before DecoupeJauge so the control Region is rebuilt once per
            // request rather than on every paint.
            if (redecoupageNecessaire == true)
            {
                redecoupageNecessaire = false;
                DecoupeJauge();
            }
        }

        /// <summary>
        /// Only defers to the base implementation.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Sets the control's Region, which limits where the control paints and receives mouse
        /// input. With a transparent background the region follows the rounded gauge outline plus
        /// the title outline; otherwise it is the full client rectangle.
        /// </summary>
        private void DecoupeJauge()
        {
            GraphicsPath jGp;

            if (_enableTransparentBackground == true)
            {
                // Offset -1 and radius intervBordure*5+1 make this outline one pixel larger than
                // the outer border path DrawBordure uses (offset 0, radius intervBordure*5), so
                // the border's edge pixels stay inside the region.
                jGp = CreerContoursJauge(-1, intervBordure*5 + 1);
                if (AfficherTitre && titreContoursPath != null)
                {
                    // The title outline is added as a separate figure so the title area stays
                    // visible outside the gauge body.
                    jGp.AddPath(titreContoursPath, false);
                }
            }
            else
            {
                jGp = new GraphicsPath();
                jGp.AddRectangle(new RectangleF(0, 0, Width, Height));
            }
            Region = new Region(jGp);
            jGp.Dispose();
        }

        /// <summary>
        /// Draws the two-layer bezel: an outer rounded shape at offset 0 with radius
        /// intervBordure*5 and an inner one inset by intervBordure*3 with radius intervBordure*3,
        /// each filled with a top-to-bottom gradient and outlined. With intervBordure 2 that gives
        /// radius 10 outside and a 6-pixel inset with radius 6 inside. The paths are built even
        /// when TracerBordure is off and then only disposed.
        /// </summary>
        private void DrawBordure(Graphics jGr)
        {
            GraphicsPath jGpBordureExt = CreerContoursJauge(0, intervBordure*5);
            GraphicsPath jGpBordureInt = CreerContoursJauge(intervBordure*3, intervBordure*3);

            if (TracerBordure)
            {
                // Both gradient points share the bounds' X, so the colour varies only vertically,
                // from the path's top to its bottom.
                LinearGradientBrush jLgBordExt = new LinearGradientBrush(
                    new PointF(jGpBordureExt.GetBounds().X, jGpBordureExt.GetBounds().Top),
                    new PointF(jGpBordureExt.GetBounds().X, jGpBordureExt.GetBounds().Bottom), CouleurBordureExt1,
                    CouleurBordureExt2);
                jGr.FillPath(jLgBordExt, jGpBordureExt);
                Pen jPnContours = new Pen(CouleurContours);
                jGr.DrawPath(jPnContours, jGpBordureExt);

                LinearGradientBrush jLgBordInt = new LinearGradientBrush(
                    new PointF(jGpBordureInt.GetBounds().X, jGpBordureInt.GetBounds().Top),
                    new PointF(jGpBordureInt.GetBounds().X, jGpBordureInt.GetBounds().Bottom), CouleurBordureInt1,
                    CouleurBordureInt2);
                // The inner shape is filled over the outer one; the visible outer ring is the band
                // left between them.
                jGr.FillPath(jLgBordInt, jGpBordureInt);
                jPnContours = new Pen(CouleurNervure);
                jGr.DrawPath(jPnContours, jGpBordureInt);

                jLgBordExt.Dispose();
                jLgBordInt.Dispose();
                jPnContours.Dispose();
            }

            jGpBordureExt.Dispose();
            jGpBordureInt.Dispose();
        }

        /// <summary>
        /// Fills the area inside the border, sets the band heights for this paint and paints the
        /// black scale window. The shape is inset by largeurBordure with radius intervBordure*2,
        /// and the clip keeps the fill and the image inside its rounded corners.
        /// </summary>
        private void DrawFond(Graphics jGr)
        {
            GraphicsPath jGp;
            float rayonArrondiInterieur;
            Pen jPnContours;
            RectangleF rectJaugeInt;

            rayonArrondiInterieur = intervBordure*2;
            // With no border largeurBordure is 0, so this shape follows the outer edge of
            // rectJauge.
            jGp = CreerContoursJauge(largeurBordure, rayonArrondiInterieur);

            {
                jGr.Clip = new Region(jGp);

                SolidBrush jSb = new SolidBrush(CouleurFondJauge);
                jGr.FillPath(jSb, jGp);

                if (ImageFond != null)
                {
                    jGr.Clip = new Region(jGp);
                    // The image rectangle is the shape's bounds widened by 2 pixels and moved one
                    // pixel left and one down; DrawImageUnscaledAndClipped draws at the image's
                    // own size and cuts it to this rectangle rather than stretching it.
                    Rectangle rt = new Rectangle((int)jGp.GetBounds().X - 1, (int)jGp.GetBounds().Y + 1, (int)jGp.GetBounds().Width + 2, (int)jGp.GetBounds().Height + 2);
                    jGr.DrawImageUnscaledAndClipped(ImageFond, rt);
                    jGr.ResetClip();
                }

                // Horizontal: one band of a quarter of rectJauge height on top, shared by light
                // and value text, so a 100-pixel gauge reserves 25; there is no bottom band.
                if (Orientation == Module_KiGauges.Orientations.horizontale)
                {
                    if (AfficherVoyantAlarme || AfficherValeur || AfficherUnite)
                    {
                        largeurLexanHaut = rectJauge.Height / 4;
                    }
                    else
                    {
                        largeurLexanHaut = 0;
                    }

                    largeurLexanBas = 0;

                }
                else
                {
                    // Vertical: a tenth of the height on top for the light and a tenth at the
                    // bottom for the value text, each only when its element is shown.
                    if (AfficherVoyantAlarme)
                    {
                        largeurLexanHaut = rectJauge.Height / 10;
                    }
                    else
                    {
                        largeurLexanHaut = 0;
                    }

                    if (AfficherValeur || AfficherUnite)
                    {
                        largeurLexanBas = rectJauge.Height / 10;
                    }
                    else
                    {
                        largeurLexanBas = 0;
                    }
                }


                // Scale window between the bands and inside border and margin;
                // DrawJaugeHorizontale and DrawJaugeVerticale rebuild the same rectangle, so the
                // three formulas must stay identical.
                rectJaugeInt = new RectangleF(rectJauge.X + largeurBordure + marge,
                    rectJauge.Y + largeurBordure + marge + largeurLexanHaut,
                    rectJauge.Width - largeurBordure*2 - marge*2,
                    rectJauge.Height - largeurBordure*2 - largeurLexanHaut - largeurLexanBas - marge*2);

                // The scale methods later fill a rectangle 2 pixels smaller on each side, so this
                // black fill remains as a thin frame around the scale.
                jGr.FillRectangle(Brushes.Black, rectJaugeInt);
                jGr.ResetClip();

                jPnContours = new Pen(CouleurContours);
                jGr.DrawPath(jPnContours, jGp);

                jGp.Dispose();
                jSb.Dispose();
                jPnContours.Dispose();
            }
        }

        /// <summary>
        /// Builds a rounded rectangle following rectJauge, inset by decalage on every side
        /// (negative values enlarge it) with corner radius rayonArrondi. Segments run clockwise
        /// from the top-left: top edge, top-right arc from 270 degrees, right edge, bottom-right
        /// arc, bottom edge, bottom-left arc, left edge, top-left arc; consecutive segments of one
        /// figure are joined, and filling closes the figure. Each call also writes
        /// rayonArrondiBordure, replacing the value CreerRegions set. The caller disposes the
        /// returned path.
        /// </summary>
        private GraphicsPath CreerContoursJauge(float decalage, float rayonArrondi)
        {
            GraphicsPath jGpContours = new GraphicsPath();
            rayonArrondiBordure = rayonArrondi;

            jGpContours = new GraphicsPath();
            jGpContours.AddLine((float) (rectJauge.X + decalage + rayonArrondiBordure),
                (float) (rectJauge.Y + decalage), (float) (rectJauge.Right - rayonArrondiBordure*2 - decalage),
                (float) (rectJauge.Y + decalage));
            jGpContours.AddArc((float) (rectJauge.Right - decalage - rayonArrondiBordure*2), (float) (rectJauge.Y + decalage), (float) (rayonArrondiBordure*2),
                (float) (rayonArrondiBordure*2), (float) 270, (float) 90);
            jGpContours.AddLine((float) (rectJauge.Right - decalage), (float) (rectJauge.Y + rayonArrondiBordure + decalage),
                (float) (rectJauge.Right - decalage), (float) (rectJauge.Bottom - rayonArrondiBordure - decalage));
            jGpContours.AddArc((float) (rectJauge.Right - decalage - rayonArrondiBordure*2), (float) (rectJauge.Bottom - decalage - rayonArrondiBordure*2), (float) (rayonArrondiBordure*2),
                (float) (rayonArrondiBordure*2), (float) 0, (float) 90);
            jGpContours.AddLine((float) (rectJauge.Right - decalage - rayonArrondiBordure), (float) (rectJauge.Bottom - decalage),
                (float) (rectJauge.X + rayonArrondiBordure + decalage), (float) (rectJauge.Bottom - decalage));
            jGpContours.AddArc((float) (rectJauge.X + decalage), (float) (rectJauge.Bottom - decalage - rayonArrondiBordure*2), (float) (rayonArrondiBordure*2), (float) (rayonArrondiBordure*2), (float) 90,
                (float) 90);
            jGpContours.AddLine((float) (rectJauge.X + decalage), (float) (rectJauge.Bottom - rayonArrondiBordure - decalage),
                (float) (rectJauge.X + decalage), (float) (rectJauge.Y + rayonArrondiBordure + decalage));
            jGpContours.AddArc((float) (rectJauge.X + decalage), (float) (rectJauge.Y + decalage), (float) (rayonArrondiBordure*2), (float) (rayonArrondiBordure*2), (float) 180,
                (float) 90);

            return jGpContours;
        }
        /// <summary>
        /// Draws the alarm light: a fading shadow disc, a body coloured from EtatLedAlarme and a
        /// highlight. Sizes come from largeurLexanHaut: body radius a third of it, shadow ring a
        /// third of that, so a 25-pixel band gives radius 8.33 and ring 2.78. It also starts or
        /// stops timerAlarme according to EnAlarme before drawing.
        /// </summary>
        private void DrawVoyant(Graphics jGr)
        {
            float rayonExterieur, rayonBordure;
            PointF voyantCentre;
            RectangleF voyantOmbreRect;
            LinearGradientBrush voyantOmbreBrush;
            Color couleurVoyant;
            GraphicsPath voyantPath;
            PathGradientBrush voyantReflectBrush;
            RectangleF voyantReflectRect;
            float coinExterieurVoyant;
            Color[] reflecCouleurTable;

            // In alarm, an idle timer is enabled only when VoyantClignotant is true and a running
            // one is left as is; outside alarm the timer is always stopped.
            if (timerAlarme != null)
            {
                if (EnAlarme == true)
                {
                    if (timerAlarme.Enabled == false)
                    {
                        timerAlarme.Enabled = VoyantClignotant;
                    }
                }
                else
                {
                    timerAlarme.Enabled = false;
                }
            }

            // Horizontal: the light sits at the inner top-left of the band, its centre ring plus
            // radius in from both inner edges.
            if (Orientation == Module_KiGauges.Orientations.horizontale)
            {
                rayonExterieur = largeurLexanHaut / 3;
                rayonBordure = rayonExterieur / 3;
                voyantCentre = new PointF(rectJauge.X + largeurBordure + marge + rayonBordure + rayonExterieur,
                    rectJauge.Y + largeurBordure + marge + rayonBordure + rayonExterieur);
            }
            else
            {
                rayonExterieur = largeurLexanHaut / 3;
                rayonBordure = rayonExterieur / 3;
                // Vertical: the light is centred horizontally across the gauge, at the same height
                // as in the horizontal layout.
                voyantCentre = new PointF(rectJauge.X + rectJauge.Width / 2,
                    rectJauge.Y + largeurBordure + marge + rayonBordure + rayonExterieur);
            }

            // ombre
            voyantOmbreRect = new RectangleF(voyantCentre.X - rayonExterieur - rayonBordure,
                voyantCentre.Y - rayonExterieur - rayonBordure, (rayonExterieur + rayonBordure)*2,
                (rayonExterieur + rayonBordure)*2);
            // The shadow disc has radius body plus ring and fades from the shadow colour at alpha
            // 150 at its top to transparent at its bottom.
            voyantOmbreBrush = new LinearGradientBrush(voyantOmbreRect, Color.FromArgb(150, CouleurOmbreVoyant), Color.Transparent, LinearGradientMode.Vertical);
            jGr.FillEllipse(voyantOmbreBrush, voyantOmbreRect);

            // Voyant
            couleurVoyant = CouleurVoyantInactif;
            // normal uses the OK colour, alarmeFlash the alarm colour, and inactif, alarmeBlink
            // and any other state the inactive colour.
            switch (EtatLedAlarme)
            {
                case Module_KiGauges.EtatVoyantAlarme.inactif:
                    couleurVoyant = CouleurVoyantInactif;
                    break;
                case Module_KiGauges.EtatVoyantAlarme.normal:
                    couleurVoyant = CouleurVoyantOK;
                    break;
                case Module_KiGauges.EtatVoyantAlarme.alarmeFlash:
                    couleurVoyant = CouleurVoyantAlarme;
                    break;
                case Module_KiGauges.EtatVoyantAlarme.alarmeBlink:
                    couleurVoyant = CouleurVoyantInactif;
                    break;
                default:
                    couleurVoyant = CouleurVoyantInactif;
                    break;
            }
            SolidBrush jSbVoyIntK = new SolidBrush(couleurVoyant);
            jGr.FillEllipse(jSbVoyIntK, voyantCentre.X - rayonExterieur, voyantCentre.Y - rayonExterieur, rayonExterieur*2,
                rayonExterieur*2);

            // Reflet
            voyantPath = new GraphicsPath();
            // The highlight ellipse is inset by a fifth of the radius; its gradient centre sits a
            // fifth of the way down and fades from semi-transparent white to transparent at the
            // rim.
            coinExterieurVoyant = rayonExterieur*1/5;
            voyantReflectRect = new RectangleF(voyantCentre.X - rayonExterieur + coinExterieurVoyant,
                voyantCentre.Y - rayonExterieur + coinExterieurVoyant, (rayonExterieur - coinExterieurVoyant)*2,
                (rayonExterieur - coinExterieurVoyant)*2);
            voyantPath.AddEllipse(voyantReflectRect);
            voyantReflectBrush = new PathGradientBrush(voyantPath);
            voyantReflectBrush.CenterPoint = new PointF((float) (voyantReflectRect.Left + voyantReflectRect.Width / 2),
                voyantReflectRect.Top + voyantReflectRect.Height / 5);
            voyantReflectBrush.CenterColor = Color.FromArgb(150, Color.White);
            reflecCouleurTable = new Color[] { Color.Transparent };
            voyantReflectBrush.SurroundColors = reflecCouleurTable;
            jGr.FillEllipse(voyantReflectBrush, voyantReflectRect);

            voyantOmbreBrush.Dispose();
            jSbVoyIntK.Dispose();
            voyantPath.Dispose();
            voyantReflectBrush.Dispose();
        }

        /// <summary>
        /// Draws the horizontal strip so the current value lands on the centre line, scaled so
        /// NombreMarquages steps fill the strip width. Floor finds the largest multiple of the step
        /// not above the value, and that mark is drawn its remainder in pixels left of centre.
        /// Example: value 37, step 10, 10 marks, width 400: multiple 30, remainder 7, 4 pixels per
        /// unit, so mark 30 is 28 pixels left of centre, mark 40 is 12 right, and 37 falls on the
        /// centre. Negatives work too: -3 gives multiple -10, remainder 7.
        /// </summary>
        private void DrawJaugeHorizontale(Graphics jGr)
        {
            // rectCompass is the scale window inset 2 pixels per side; everything up to the alarm
            // zones is clipped to it, so marks scrolling past the ends are cut.
            RectangleF rectCompass = new RectangleF(rectJauge.X + largeurBordure + marge + 2,
                rectJauge.Y + largeurBordure + marge + largeurLexanHaut + 2,
                rectJauge.Width - largeurBordure*2 - marge*2 - 4,
                rectJauge.Height - largeurBordure*2 - marge*2 - largeurLexanHaut - largeurLexanBas - 4
                );
            // The full window, used after the clip is reset for the edge shading and the centre
            // line.
            RectangleF rectJaugeInt = new RectangleF(rectJauge.X + largeurBordure + marge,
                rectJauge.Y + largeurBordure + marge + largeurLexanHaut,
                rectJauge.Width - largeurBordure*2 - marge*2,
                rectJauge.Height - largeurBordure*2 - marge*2 - largeurLexanHaut - largeurLexanBas
                );
            SolidBrush jSbRectCompass = new SolidBrush(CouleurAxeInterne);
            jGr.FillRectangle(jSbRectCompass, rectCompass);
            jGr.Clip = new Region(rectCompass);

            RectangleF rectMarquage;
            SolidBrush jSbRectMarquage;

            if (TracerBarreMarquages == true)
            {
                // Optional bar one eighth of the strip height tall, starting one eighth down.
                rectMarquage = new RectangleF(rectCompass.X, (float) (rectCompass.Y + rectCompass.Height / 8),
                    rectCompass.Width, (float) (rectCompass.Height / 8));
                jSbRectMarquage = new SolidBrush(CouleurMarquage);
                jGr.FillRectangle(jSbRectMarquage, rectMarquage);
            }

            // Clamping keeps the strip from scrolling past ValeurDepart or ValeurFin; unbounded,
            // any value is shown.
            float xValeurModifiee = ValeurActuelle;
            if (BornerJauge == true)
            {
                xValeurModifiee = Math.Max(xValeurModifiee, ValeurDepart);
                xValeurModifiee = Math.Min(xValeurModifiee, ValeurFin);
            }
            float xMultiple = (float) Math.Floor(xValeurModifiee/PasMarquages);
            float xMultipleReel = PasMarquages*xMultiple;
            float xExcesAgauche = xValeurModifiee - xMultipleReel;
            float xCoefEchelle = rectCompass.Width/(NombreMarquages*PasMarquages);
            float xExcesPixels = xExcesAgauche*xCoefEchelle;
            // Pixels between two major marks, equal to xCoefEchelle times the step.
            float xInterval = rectCompass.Width/NombreMarquages;
            // Sample label used only for its measured height while sizing the font.
            String xValeurTexteMarquer = "100";

            Font xPoliceMarquage = new Font(PoliceMarquages.FontFamily, 3, PoliceMarquages.Style);
            // Calcul de la bonne taille de police pour les marquages
            float xTaillePolice = 3;
            // Grows the label font by half points from 3.5 until a label is at least a third of
            // the strip height, then steps back half a point, giving the largest half-point size
            // below that height and never less than 3.
            do
            {
                xTaillePolice += 0.5F;
                xPoliceMarquage = new Font(xPoliceMarquage.FontFamily, xTaillePolice, PoliceMarquages.Style);
            } while (jGr.MeasureString(xValeurTexteMarquer, xPoliceMarquage).Height < rectCompass.Height/3);
            xPoliceMarquage = new Font(xPoliceMarquage.FontFamily, xTaillePolice - 0.5F, PoliceMarquages.Style);

            if (TracerMarquages == true)
            {
                float x1, x2, xPasSousMarquage;
                float xCoefMarquages = 1;
                Pen jPnMarquage = new Pen(CouleurMarquage, 2);
                Pen jPnSousMarquage = new Pen(CouleurSousDiv, 1);
                SolidBrush jSbPoliceMarquage = new SolidBrush(CouleurPoliceMarquages);
                float xValeurMarquage = 0;
                float xValeurSousMarquage = 0;

                // Value between minor ticks; a step of 10 with 5 subdivisions gives ticks at +2,
                // +4, +6 and +8 after each major mark.
                xPasSousMarquage = PasMarquages/SousDivisions;


                // Runs from one mark beyond half the count on the left to one beyond on the right,
                // with integer division, so partly visible marks at both ends are drawn; 10 marks
                // give 13 iterations from -6 to 6.
                for (int icpt = -NombreMarquages/2 - 1; icpt <= NombreMarquages/2 + 1; icpt++)
                {
                    xValeurMarquage = xMultipleReel + icpt*PasMarquages;
                    // Labels use the float's default ToString, not formatValeurs.
                    xValeurTexteMarquer = xValeurMarquage.ToString();
                    // With bounds on, marks outside ValeurDepart..ValeurFin are skipped together
                    // with their ticks and label.
                    if (BornerJauge == false ||
                        (xValeurMarquage >= ValeurDepart &&
                         xValeurMarquage <= ValeurFin))
                    {
                        // Major mark x is the centre, less the remainder in pixels, plus icpt
                        // intervals; the line runs from a quarter down the strip to 2 pixels above
                        // its label.
                        x1 = rectCompass.X + rectCompass.Width/2 - xExcesPixels + icpt*(xInterval*xCoefMarquages);
                        jGr.DrawLine(jPnMarquage, x1, (float) (rectCompass.Y + rectCompass.Height/4), x1,
                            rectCompass.Bottom - jGr.MeasureString(xValeurTexteMarquer, xPoliceMarquage).Height - 2);
                        for (int j = 1; j <= SousDivisions - 1; j++)
                        {
                            xValeurSousMarquage = xValeurMarquage + j*xPasSousMarquage;
                            if (BornerJauge == false ||
                                (xValeurSousMarquage >= ValeurDepart && xValeurSousMarquage <= ValeurFin))
                            {
                                // Minor ticks go right of their major mark, from a quarter to half
                                // the strip height, each also checked against the bounds.
                                x2 = x1 + j*(xInterval/SousDivisions);
                                jGr.DrawLine(jPnSousMarquage, x2, (float) (rectCompass.Y + rectCompass.Height/4), x2,
                                    rectCompass.Bottom - rectCompass.Height/2);
                            }
                        }
                        // Label centred under its mark, 2 pixels above the bottom of the strip.
                        jGr.DrawString(xValeurTexteMarquer, xPoliceMarquage, jSbPoliceMarquage,
                            x1 - jGr.MeasureString(xValeurTexteMarquer, xPoliceMarquage).Width/2,
                            rectCompass.Bottom - jGr.MeasureString(xValeurTexteMarquer, xPoliceMarquage).Height - 2);
                    }
                }
            }

            // Tracage des zones alarmes gauche et droite
            DrawZonesAlarmesH(jGr, rectCompass, (float) (rectCompass.Height*0.25), xValeurModifiee);
            // The zones and threshold markers were drawn while still clipped to the strip; the
            // clip is dropped now so the shading covers the full window.
            jGr.ResetClip();

            LinearGradientBrush jLgUpIndic;
            // Near-opaque black at both ends and transparent in the middle; with blend positions
            // 0, 0.5 and 1 the edges are darkest and the centre line area clear.
            Color[] jClCouleurCouleur1 = new Color[] { Color.FromArgb(240, Color.Black), Color.Transparent, Color.FromArgb(240, Color.Black) };
            ColorBlend colorBlend;
            
            jLgUpIndic = new LinearGradientBrush(rectJaugeInt, jClCouleurCouleur1[0], jClCouleurCouleur1[2],
                                                     LinearGradientMode.Horizontal);

            colorBlend = new ColorBlend(3);
            colorBlend.Colors[0] = jClCouleurCouleur1[0];
            colorBlend.Colors[1] = jClCouleurCouleur1[1];
            colorBlend.Colors[2] = jClCouleurCouleur1[2];
            colorBlend.Positions[0] = 0;
            colorBlend.Positions[1] = (float)0.5;
            colorBlend.Positions[2] = 1;

            // InterpolationColors replaces the two colours passed to the constructor with the
            // three-stop blend.
            jLgUpIndic.InterpolationColors = colorBlend;

            jGr.FillRectangle(jLgUpIndic, rectJaugeInt);
            Pen jPeIndic = new Pen(CouleurIntIndicateur1);
            jPeIndic.Width = 1;
            jPeIndic.Alignment = PenAlignment.Center;

            // The fixed 1-pixel vertical line at the window's centre marks where the current value
            // is read.
            jGr.DrawLine(jPeIndic, rectJaugeInt.X + rectJaugeInt.Width / 2, rectJaugeInt.Y, rectJaugeInt.X + rectJaugeInt.Width / 2, rectJaugeInt.Bottom);
        }

        /// <summary>
        /// Vertical counterpart of DrawJaugeHorizontale where values increase upward: the
        /// multiple's mark is placed the remainder in pixels below the vertical centre and each
        /// further mark one interval higher. Example: value 37, step 10, 10 marks, height 300: 3
        /// pixels per unit, mark 30 is 21 pixels below centre, mark 40 is 9 above. Labels sit on
        /// the right, marks span from a quarter of the width to just left of the label, and the
        /// font is sized by width instead of height.
        /// </summary>
        private void DrawJaugeVerticale(Graphics jGr)
        {
            RectangleF rectCompass = new RectangleF(rectJauge.X + largeurBordure + marge + 2,
                rectJauge.Y + largeurBordure + marge + largeurLexanHaut + 2,
                rectJauge.Width - largeurBordure*2 - marge*2 - 4,
                rectJauge.Height - largeurBordure*2 - marge*2 - largeurLexanHaut - largeurLexanBas - 4
                );
            RectangleF rectJaugeInt = new RectangleF(rectJauge.X + largeurBordure + marge,
                rectJauge.Y + largeurBordure + marge + largeurLexanHaut,
                rectJauge.Width - largeurBordure*2 - marge*2,
                rectJauge.Height - largeurBordure*2 - marge*2 - largeurLexanHaut - largeurLexanBas
                );
            SolidBrush jSbRectCompass = new SolidBrush(CouleurAxeInterne);
            jGr.FillRectangle(jSbRectCompass, rectCompass);
            jGr.Clip = new Region(rectCompass);

            RectangleF rectMarquage;
            SolidBrush jSbRectMarquage;

            if (TracerBarreMarquages == true)
            {
                // Optional bar one eighth of the strip width wide, starting one eighth in from the
                // left.
                rectMarquage = new RectangleF((float) (rectCompass.X + rectCompass.Width / 8), rectCompass.Y,
                    (float) (rectCompass.Width / 8), rectCompass.Height);
                jSbRectMarquage = new SolidBrush(CouleurMarquage);
                jGr.FillRectangle(jSbRectMarquage, rectMarquage);
            }

            float xValeurModifiee = ValeurActuelle;
            if (BornerJauge == true)
            {
                xValeurModifiee = Math.Max(xValeurModifiee, ValeurDepart);
                xValeurModifiee = Math.Min(xValeurModifiee, ValeurFin);
            }
            float xMultiple = (float) Math.Floor(xValeurModifiee/PasMarquages);
            float xMultipleReel = PasMarquages*xMultiple;
            float xExcesAgauche = xValeurModifiee - xMultipleReel;
            float xCoefEchelle = rectCompass.Height/(NombreMarquages*PasMarquages);
            float xExcesPixels = xExcesAgauche*xCoefEchelle;
            float yInterval = rectCompass.Height/NombreMarquages;
            // The wider of the ValeurDepart and ValeurFin texts at size 3 serves as the sizing
            // sample.
            String xValeurTexteMarquer = ValeurFin.ToString();
            float xTaillePolice = 3;
            Font xPoliceMarquage = new Font(PoliceMarquages.FontFamily, 3, PoliceMarquages.Style);

            if (jGr.MeasureString(ValeurDepart.ToString(), xPoliceMarquage).Width >
                jGr.MeasureString(ValeurFin.ToString(), xPoliceMarquage).Width)
            {
                xValeurTexteMarquer = ValeurDepart.ToString();
            }
            // Calcul de la bonne taille de police pour les marquages
            do
            {
                xTaillePolice += 0.5F;
                xPoliceMarquage = new Font(xPoliceMarquage.FontFamily, xTaillePolice, PoliceMarquages.Style);
            } while (jGr.MeasureString(xValeurTexteMarquer, xPoliceMarquage).Width < rectCompass.Width/3);
            // The loop above grows the size by half points until the sample reaches a third of the
            // strip width; stepping back half a point keeps the largest size below that width.
            xPoliceMarquage = new Font(xPoliceMarquage.FontFamily, xTaillePolice - 0.5F, PoliceMarquages.Style);

            if (TracerMarquages == true)
            {
                float y1, y2, yPasSousMarquage;
                float yCoefMarquages = 1;
                Pen jPnMarquage = new Pen(CouleurMarquage, 2);
                Pen jPnSousMarquage = new Pen(CouleurSousDiv, 1);
                SolidBrush jSbPoliceMarquage = new SolidBrush(CouleurPoliceMarquages);
                // Major and minor marks start a quarter of the width in from the left edge.
                float xPositionValeurMarquage = (float) (rectCompass.X + rectCompass.Width/4);
                float yValeurMarquage = 0;
                float yValeurSousMarquage = 0;

                yPasSousMarquage = PasMarquages/SousDivisions;

                for (int icpt = -NombreMarquages/2 - 1; icpt <= NombreMarquages/2 + 1; icpt++)
                {
                    yValeurMarquage = xMultipleReel + icpt*PasMarquages;
                    xValeurTexteMarquer = yValeurMarquage.ToString();
                    if (BornerJauge == false ||
                        (yValeurMarquage >= ValeurDepart &&
                         yValeurMarquage <= ValeurFin))
                    {
                        // Mark y is the vertical centre plus the remainder in pixels minus icpt
                        // intervals, so larger values are drawn higher.
                        y1 = rectCompass.Bottom - rectCompass.Height/2 + xExcesPixels - icpt*(yInterval*yCoefMarquages);
                        jGr.DrawLine(jPnMarquage, xPositionValeurMarquage, y1,
                            rectCompass.Right - jGr.MeasureString(xValeurTexteMarquer, xPoliceMarquage).Width - 4, y1);
                        for (int j = 1; j <= SousDivisions - 1; j++)
                        {
                            yValeurSousMarquage = yValeurMarquage + j*yPasSousMarquage;
                            if (BornerJauge == false ||
                                (yValeurSousMarquage >= ValeurDepart && yValeurSousMarquage <= ValeurFin))
                            {
                                // Minor ticks go above their major mark and end at 40 percent of
                                // the width, shorter than the major marks.
                                y2 = y1 - j*(yInterval/SousDivisions);
                                jGr.DrawLine(jPnSousMarquage, xPositionValeurMarquage, y2,
                                    rectCompass.X + rectCompass.Width*0.4F, y2);
                            }
                        }
                        // Label right-aligned 2 pixels from the right edge and vertically centred
                        // on its mark.
                        jGr.DrawString(xValeurTexteMarquer, xPoliceMarquage, jSbPoliceMarquage,
                            rectCompass.Right - jGr.MeasureString(xValeurTexteMarquer, xPoliceMarquage).Width - 2,
                            y1 - jGr.MeasureString(xValeurTexteMarquer, xPoliceMarquage).Height/2);
                    }
                }
            }

            // Zones and thresholds use a quarter of the strip width and are drawn before the clip
            // is removed.
            DrawZonesAlarmesV(jGr, rectCompass, (float) (rectCompass.Width*0.25), xValeurModifiee);
            jGr.ResetClip();

            // dessin de l'image de l'indicateur vertical
            LinearGradientBrush jLgUpIndic;
            Color[] jClCouleurCouleur1 = new Color[] { Color.FromArgb(240, Color.Black), Color.Transparent, Color.FromArgb(240, Color.Black) };
            ColorBlend colorBlend;

            // Same edge shading as the horizontal scale but running top to bottom, and the
            // indicator line is horizontal at mid-height.
            jLgUpIndic = new LinearGradientBrush(rectJaugeInt, jClCouleurCouleur1[0], jClCouleurCouleur1[2],
                                                     LinearGradientMode.Vertical);

            colorBlend = new ColorBlend(3);
            colorBlend.Colors[0] = jClCouleurCouleur1[0];
            colorBlend.Colors[1] = jClCouleurCouleur1[1];
            colorBlend.Colors[2] = jClCouleurCouleur1[2];
            colorBlend.Positions[0] = 0;
            colorBlend.Positions[1] = (float)0.5;
            colorBlend.Positions[2] = 1;

            jLgUpIndic.InterpolationColors = colorBlend;

            jGr.FillRectangle(jLgUpIndic, rectJaugeInt);
            Pen jPeIndic = new Pen(CouleurIntIndicateur1);
            jPeIndic.Width = 1;
            jPeIndic.Alignment = PenAlignment.Center;

            jGr.DrawLine(jPeIndic, rectJaugeInt.X, rectJaugeInt.Y + rectJaugeInt.Height / 2, rectJaugeInt.Right, rectJaugeInt.Y + rectJaugeInt.Height / 2);
        }

        /// <summary>
        /// Positions both thresholds with the scale's pixels-per-unit factor relative to the centre
        /// value, so they scroll with the marks. Example: reference 37, threshold 20, 4 pixels per
        /// unit puts the threshold 68 pixels left of centre. Then fills alarm and normal zones in
        /// the top quarter, sizes the threshold font and draws each threshold as a 3-pixel bar with
        /// an optional label below it.
        /// </summary>
        private void DrawZonesAlarmesH(Graphics jGr, RectangleF rectCompass, float hauteurSeuils, float valeurReference)
        {
            float position = 0;
            float xCoefEchelle = rectCompass.Width/(NombreMarquages*PasMarquages);
            position = (ValeurSeuil1 - valeurReference)*xCoefEchelle;
            float xSeuil1 = rectCompass.X + rectCompass.Width/2 + position;
            position = (ValeurSeuil2 - valeurReference)*xCoefEchelle;
            float xSeuil2 = rectCompass.X + rectCompass.Width/2 + position;

            // Alarm zones run from the left end to threshold 1 and from threshold 2 to the right
            // end, each only when its threshold is used; DrawZoneCouleur clamps them to the strip.
            if (TracerZoneAlarme == true)
            {
                if (UtiliserSeuil1 == true)
                {
                    DrawZoneCouleur(jGr, rectCompass.X, xSeuil1, rectCompass, CouleurZoneAlarme);
                }
                if (UtiliserSeuil2 == true)
                {
                    DrawZoneCouleur(jGr, xSeuil2, rectCompass.Right, rectCompass, CouleurZoneAlarme);
                }
            }
            // The normal zone spans threshold 1 to threshold 2 whether or not the thresholds are
            // used, and appears only when threshold 1 lies left of threshold 2.
            if (TracerZoneNormale == true)
            {
                DrawZoneCouleur(jGr, xSeuil1, xSeuil2, rectCompass, CouleurZoneNormale);
            }


            SolidBrush jSbBrushSeuil = new SolidBrush(CouleurSeuilInt);
            SolidBrush jSbBrushValeurSeuil = new SolidBrush(CouleurPoliceSeuils);
            // Threshold labels get a background of the strip colour at alpha 100.
            SolidBrush jSbBrushFondValeurSeuil = new SolidBrush(Color.FromArgb(100, CouleurAxeInterne));
            Pen jPnSeuilPen = new Pen(CouleurSeuilExt);

            RectangleF rectSeuil;
            // The sizing sample stays 100 unless threshold texts replace it; threshold 2's text
            // wins only if it measures taller than the current one at size 3.
            string aEcrire = "100";
            string aEcrireComparaison = "100";
            SizeF tailleValeurSeuil;

            if (UtiliserSeuil1 == true)
            {
                aEcrire = ValeurSeuil1.ToString(formatValeurs);
            }
            Font xPoliceSeuils = new Font(PoliceSeuils.FontFamily, 3, PoliceSeuils.Style);
            if (UtiliserSeuil2 == true)
            {
                aEcrireComparaison = ValeurSeuil2.ToString(formatValeurs);
                if (jGr.MeasureString(aEcrireComparaison, xPoliceSeuils).Height > jGr.MeasureString(aEcrire, xPoliceSeuils).Height)
                {
                    aEcrire = aEcrireComparaison;
                }
            }
            // Half-point growth until the sample is a third of the strip height, then one step
            // back, as for the mark labels.
            float xTaillePolice = 3;
            do
            {
                xTaillePolice += 0.5F;
                xPoliceSeuils = new Font(xPoliceSeuils.FontFamily, xTaillePolice, PoliceSeuils.Style);
            } while (jGr.MeasureString(aEcrire, xPoliceSeuils).Height < rectCompass.Height/3);
            xPoliceSeuils = new Font(xPoliceSeuils.FontFamily, xTaillePolice - 0.5F, PoliceSeuils.Style);

            // Threshold 1 marker is 3 pixels wide, centred on its x, from the strip top down
            // hauteurSeuils; its label, centred below the marker, is drawn only when the marker
            // itself is.
            if (TracerSeuil1 == true)
            {
                rectSeuil = new RectangleF(xSeuil1 - 1.5F, rectCompass.Y, 3, hauteurSeuils);
                jGr.FillRectangle(jSbBrushSeuil, rectSeuil);
                jGr.DrawRectangle(jPnSeuilPen, rectSeuil.X, rectSeuil.Y, rectSeuil.Width, rectSeuil.Height);
                if (AfficherSeuil1 == true)
                {
                    aEcrire = ValeurSeuil1.ToString(formatValeurs);
                    tailleValeurSeuil = jGr.MeasureString(aEcrire, xPoliceSeuils);
                    jGr.FillRectangle(jSbBrushFondValeurSeuil, xSeuil1 - tailleValeurSeuil.Width/2 - 1,
                        rectCompass.Top + hauteurSeuils, tailleValeurSeuil.Width + 2, tailleValeurSeuil.Height);
                    jGr.DrawString(aEcrire, xPoliceSeuils, jSbBrushValeurSeuil, xSeuil1 - tailleValeurSeuil.Width/2,
                        rectCompass.Top + hauteurSeuils);
                }
            }
            // Threshold 2 uses the same layout at its own x.
            if (TracerSeuil2 == true)
            {
                rectSeuil = new RectangleF(xSeuil2 - 1.5F, rectCompass.Y, 3, hauteurSeuils);
                jGr.FillRectangle(jSbBrushSeuil, rectSeuil);
                jGr.DrawRectangle(jPnSeuilPen, rectSeuil.X, rectSeuil.Y, rectSeuil.Width, rectSeuil.Height);
                if (AfficherSeuil2 == true)
                {
                    aEcrire = ValeurSeuil2.ToString(formatValeurs);
                    tailleValeurSeuil = jGr.MeasureString(aEcrire, xPoliceSeuils);
                    jGr.FillRectangle(jSbBrushFondValeurSeuil, xSeuil2 - tailleValeurSeuil.Width/2 - 1,
                        rectCompass.Top + hauteurSeuils, tailleValeurSeuil.Width + 2, tailleValeurSeuil.Height);
                    jGr.DrawString(aEcrire, xPoliceSeuils, jSbBrushValeurSeuil, xSeuil2 - tailleValeurSeuil.Width/2,
                        rectCompass.Top + hauteurSeuils);
                }
            }
        }

        /// <summary>
        /// Vertical version: threshold y is the centre minus the offset, so higher values sit
        /// higher. Alarm zones run from the bottom up to threshold 1 and from threshold 2 up to the
        /// top, with the normal zone between. The font is sized by width against a third of the
        /// strip width, and markers are 3-pixel horizontal bars from the left edge, labels to their
        /// right.
        /// </summary>
        private void DrawZonesAlarmesV(Graphics jGr, RectangleF rectCompass, float largeurSeuils, float valeurReference)
        {
            float position = 0;
            float xCoefEchelle = rectCompass.Height/(NombreMarquages*PasMarquages);
            position = (ValeurSeuil1 - valeurReference)*xCoefEchelle;
            float xSeuil1 = rectCompass.Y + rectCompass.Height/2 - position;
            position = (ValeurSeuil2 - valeurReference)*xCoefEchelle;
            float xSeuil2 = rectCompass.Y + rectCompass.Height/2 - position;

            if (TracerZoneAlarme == true)
            {
                if (UtiliserSeuil1 == true)
                {
                    // Arguments are passed bottom first because DrawZoneCouleur, in vertical mode,
                    // draws only when the start lies below the end on screen.
                    DrawZoneCouleur(jGr, rectCompass.Bottom, xSeuil1, rectCompass, CouleurZoneAlarme);
                }
                if (UtiliserSeuil2 == true)
                {
                    DrawZoneCouleur(jGr, xSeuil2, rectCompass.Y, rectCompass, CouleurZoneAlarme);
                }
            }
            if (TracerZoneNormale == true)
            {
                DrawZoneCouleur(jGr, xSeuil1, xSeuil2, rectCompass, CouleurZoneNormale);
            }


            SolidBrush jSbBrushSeuil = new SolidBrush(CouleurSeuilInt);
            SolidBrush jSbBrushValeurSeuil = new SolidBrush(CouleurPoliceSeuils);
            SolidBrush jSbBrushFondValeurSeuil = new SolidBrush(Color.FromArgb(100, CouleurAxeInterne));
            Pen jPnSeuilPen = new Pen(CouleurSeuilExt);

            RectangleF rectSeuil;
            string aEcrire = "100";
            string aEcrireComparaison = "100";
            SizeF tailleValeurSeuil;

            if (UtiliserSeuil1 == true)
            {
                aEcrire = ValeurSeuil1.ToString(formatValeurs);
            }
            Font xPoliceSeuils = new Font(PoliceSeuils.FontFamily, 3, PoliceSeuils.Style);
            if (UtiliserSeuil2 == true)
            {
                aEcrireComparaison = ValeurSeuil2.ToString(formatValeurs);
                // Threshold 2's text replaces the sample when it is wider at size 3.
                if (jGr.MeasureString(aEcrireComparaison, xPoliceSeuils).Width > jGr.MeasureString(aEcrire, xPoliceSeuils).Width)
                {
                    aEcrire = aEcrireComparaison;
                }
            }
            float xTaillePolice = 3;
            do
            {
                xTaillePolice += 0.5F;
                xPoliceSeuils = new Font(xPoliceSeuils.FontFamily, xTaillePolice, PoliceSeuils.Style);
            } while (jGr.MeasureString(aEcrire, xPoliceSeuils).Width < rectCompass.Width/3);
            xPoliceSeuils = new Font(xPoliceSeuils.FontFamily, xTaillePolice - 0.5F, PoliceSeuils.Style);

            // Here a label can appear without its marker: the bar needs TracerSeuil1, the label
            // only AfficherSeuil1.
            if (TracerSeuil1 == true || AfficherSeuil1 == true)
            {
                rectSeuil = new RectangleF(rectCompass.X, xSeuil1 - 1.5F, largeurSeuils, 3);
                if (TracerSeuil1 == true)
                {
                    jGr.FillRectangle(jSbBrushSeuil, rectSeuil);
                    jGr.DrawRectangle(jPnSeuilPen, rectSeuil.X, rectSeuil.Y, rectSeuil.Width, rectSeuil.Height);
                }
                if (AfficherSeuil1 == true)
                {
                    aEcrire = ValeurSeuil1.ToString(formatValeurs);
                    tailleValeurSeuil = jGr.MeasureString(aEcrire, xPoliceSeuils);
                    // Label placed 1 pixel right of the bar and vertically centred on the
                    // threshold line.
                    jGr.FillRectangle(jSbBrushFondValeurSeuil, rectCompass.X + largeurSeuils + 1,
                        xSeuil1 - tailleValeurSeuil.Height/2, tailleValeurSeuil.Width + 2, tailleValeurSeuil.Height);
                    jGr.DrawString(aEcrire, xPoliceSeuils, jSbBrushValeurSeuil, rectCompass.X + largeurSeuils + 1,
                        xSeuil1 - tailleValeurSeuil.Height/2);
                }
            }
            if (TracerSeuil2 == true || AfficherSeuil2 == true)
            {
                rectSeuil = new RectangleF(rectCompass.X, xSeuil2 - 1.5F, largeurSeuils, 3);
                if (TracerSeuil2 == true)
                {
                    jGr.FillRectangle(jSbBrushSeuil, rectSeuil);
                    jGr.DrawRectangle(jPnSeuilPen, rectSeuil.X, rectSeuil.Y, rectSeuil.Width, rectSeuil.Height);
                }
                if (AfficherSeuil2 == true)
                {
                    aEcrire = ValeurSeuil2.ToString(formatValeurs);
                    tailleValeurSeuil = jGr.MeasureString(aEcrire, xPoliceSeuils);
                    jGr.FillRectangle(jSbBrushFondValeurSeuil, rectCompass.X + largeurSeuils + 1,
                        xSeuil2 - tailleValeurSeuil.Height/2, tailleValeurSeuil.Width + 2, tailleValeurSeuil.Height);
                    jGr.DrawString(aEcrire, xPoliceSeuils, jSbBrushValeurSeuil, rectCompass.X + largeurSeuils + 1,
                        xSeuil2 - tailleValeurSeuil.Height/2);
                }
            }
        }

        /// <summary>
        /// Fills one coloured zone between two positions along the scale axis, clamped to
        /// rectToupie, in a band a quarter of its thickness along the top edge (horizontal) or left
        /// edge (vertical). Example: a strip from x 10 to 410 with start -50 and end 100 clamps to
        /// 10 and 100, giving a zone 90 wide. A zone wholly off-scale clamps both ends to one edge
        /// and is skipped.
        /// </summary>
        private void DrawZoneCouleur(Graphics jGr, float posDepart, float posFin, RectangleF rectToupie, Color couleurZone)
        {
            RectangleF jRectZone;
            SolidBrush jSbZone;

            if (Orientation == Module_KiGauges.Orientations.horizontale)
            {
                posDepart = Math.Max(posDepart, rectToupie.X);
                posDepart = Math.Min(posDepart, rectToupie.Right);
                posFin = Math.Max(posFin, rectToupie.X);
                posFin = Math.Min(posFin, rectToupie.Right);
                // Horizontal needs the start left of the end; reversed arguments draw nothing.
                if (posDepart < posFin)
                {
                    jRectZone = new RectangleF(posDepart, rectToupie.Y, posFin - posDepart, rectToupie.Height*0.25F);
                    jSbZone = new SolidBrush(couleurZone);
                    jGr.FillRectangle(jSbZone, jRectZone);
                }
            }
            else
            {
                posDepart = Math.Max(posDepart, rectToupie.Y);
                posDepart = Math.Min(posDepart, rectToupie.Bottom);
                posFin = Math.Max(posFin, rectToupie.Y);
                posFin = Math.Min(posFin, rectToupie.Bottom);
                // Vertical needs the start below the end on screen (larger y); the rectangle then
                // begins at the end.
                if (posDepart > posFin)
                {
                    jRectZone = new RectangleF(rectToupie.X, posFin, rectToupie.Width * 0.25F, posDepart - posFin);
                    jSbZone = new SolidBrush(couleurZone);
                    jGr.FillRectangle(jSbZone, jRectZone);
                }
            }
        }

        /// <summary>
        /// Draws the unit text and the current value in the reserved band: right half of the top
        /// band when horizontal, the bottom band when vertical. One font size is chosen for the
        /// combined value-and-unit text, the unit gets three quarters of it, and the value is
        /// right-aligned against the unit's left side inside a translucent rounded box.
        /// </summary>
        private void DrawValeurEtUnite(Graphics jGr)
        {
            StringFormat jSfValeur = Module_KiGauges.GetStringFormat(StringAlignment.Far, StringAlignment.Center);
            StringFormat jSfUnite = Module_KiGauges.GetStringFormat(StringAlignment.Far, StringAlignment.Center);
            RectangleF rectValeur;
            // Sizing sample joining the formatted value and the unit with a space, so both fit
            // together.
            string aEcrire = ValeurActuelle.ToString(formatValeurs) + " " + UniteTexte;
            

            if (Orientation == Module_KiGauges.Orientations.horizontale)
            {
                // Spans from positionValeur to the inner right edge, with a height marge smaller
                // than the top band.
                rectValeur = new RectangleF(positionValeur, rectJauge.Y + largeurBordure + marge,
                    rectJauge.Width - largeurBordure - marge - positionValeur, largeurLexanHaut - marge);
            }
            else
            {
                // Vertical: the band just above the bottom border, largeurLexanBas less marge
                // high.
                rectValeur = new RectangleF(positionValeur, rectJauge.Bottom - largeurLexanBas - largeurBordure,
                    rectJauge.Width - largeurBordure - marge - positionValeur, largeurLexanBas - marge);
            }
            Font jPolice = new Font(PoliceValeur.FontFamily, 3, PoliceValeur.Style);

            // Calcul de la bonne taille de police des caractères du texte value + unité
            float xTaillePolice = 3;
            // Grows by half points while the sample fits both the width and the height of
            // rectValeur, so the loop exits at the first size that no longer fits.
            do
            {
                xTaillePolice += 0.5F;
                jPolice = new Font(jPolice.FontFamily, xTaillePolice, PoliceValeur.Style);
            } while (jGr.MeasureString(aEcrire, jPolice).Width < rectValeur.Width && jGr.MeasureString(aEcrire, jPolice).Height < rectValeur.Height);
            // The backed-off size is the largest that fit, but the style becomes Regular
            // regardless of PoliceValeur.Style.
            jPolice = new Font(jPolice.FontFamily, xTaillePolice - 0.5F, FontStyle.Regular);

            // The unit font is three quarters of the first size that no longer fit, not of the
            // backed-off size.
            Font jPoliceUnite = new Font(PoliceValeur.FontFamily, xTaillePolice * 3 / 4, PoliceValeur.Style);

            float largeurTexteUnite = jGr.MeasureString(UniteTexte, jPoliceUnite).Width;

            // Unit drawn right-aligned and vertically centred in rectValeur; when hidden its width
            // counts as 0, so the value takes the whole rectangle.
            if (AfficherUnite == true)
            {
                SolidBrush jSbUniteText = new SolidBrush(CouleurPoliceUnite);
                jGr.DrawString(UniteTexte, jPoliceUnite, jSbUniteText, rectValeur, jSfUnite);
                jSbUniteText.Dispose();
            }
            else
            {
                largeurTexteUnite = 0;
            }

            if (AfficherValeur == true)
            {
                // The value alone, without the unit, is drawn here.
                aEcrire = ValeurActuelle.ToString(formatValeurs);
                float largeurValeur;
                if (Orientation == Module_KiGauges.Orientations.horizontale)
                {
                    largeurValeur = rectValeur.Width - largeurTexteUnite;
                    // La largeur du rectangle doit permettre la lisibilité de la valeur
                    largeurValeur = Math.Max(largeurValeur, (float) jGr.MeasureString(aEcrire, jPolice).Width);
                    // Mais le rectangle ne doit pas déborder de la jauge
                    largeurValeur = Math.Min(largeurValeur, rectValeur.Width - largeurTexteUnite);
                }
                else
                {
                    largeurValeur = rectValeur.Width - largeurTexteUnite;
                }
                // The box runs from the left of rectValeur to the unit's left edge; with width 100
                // and a 20-pixel unit it is 80 wide. The outline is drawn before the alpha-100
                // fill, which partly covers it.
                RectangleF rectValeurZoneGrise =
                    new RectangleF(rectValeur.Right - largeurTexteUnite - largeurValeur, rectValeur.Y, largeurValeur,
                        rectValeur.Height);

                GraphicsPath jGpPolygoneZoneGrise = DesignModule.GetRoundedRectangle(rectValeurZoneGrise);
                Pen jPnPolygoneZoneGrise = new Pen(CouleurContours);
                jGr.DrawPath(jPnPolygoneZoneGrise, jGpPolygoneZoneGrise);
                SolidBrush jSbValeurBackGrise = new SolidBrush(Color.FromArgb(100, CouleurFondJauge));
                jGr.FillPath(jSbValeurBackGrise, jGpPolygoneZoneGrise);

                // Narrowing by the unit width makes right alignment end the value where the unit
                // begins.
                rectValeur = new RectangleF(rectValeur.X, rectValeur.Y, rectValeur.Width - largeurTexteUnite,
                    rectValeur.Height);

                SolidBrush jSbValeurFore = new SolidBrush(CouleurPoliceValeur);
                jGr.DrawString(aEcrire, jPolice, jSbValeurFore, rectValeur, jSfValeur);
                jSbValeurFore.Dispose();
            }

            jPoliceUnite.Dispose();
            jPolice.Dispose();
        }

        #endregion

        #region "Création des régions de tracés"

        /// <summary>
        /// Splits the client area into the title strip and the gauge area and derives the shared
        /// sizes from the gauge's smaller side. Example: a 200 by 100 gauge area with a border
        /// gives 10 for largeurBordure, 2 for intervBordure, 5 for marge and 2.5 for
        /// rayonArrondiBordure. Called from the constructor and at the start of every paint.
        /// </summary>
        protected override void CreerRegions()
        {
            // Calcul de la place pour les différents éléments de la jauge.
            float jQuartHauteur = 0;
            // A temporary Graphics from CreateGraphics measures the title wrapped to the control
            // width and is disposed at once; the measure is taken even when the title is hidden.
            Graphics tabGraph = CreateGraphics();
            float hauteurTitre = tabGraph.MeasureString(TexteTitre, PoliceTitre, Width - 1).Height;
            tabGraph.Dispose();

            if (AfficherTitre == true && String.IsNullOrEmpty(TexteTitre) == false)
            {
                // The title strip is the wrapped text height plus 4 pixels; without title text it
                // has zero height and the gauge area starts at the top.
                rectTitre = new RectangleF(0, 0, Width - 1, hauteurTitre + 4);
            }
            else
            {
                rectTitre = new RectangleF(0, 0, Width - 1, 0);
            }

            // Width-1 and Height-1 make Right and Bottom the last pixel column and row, so
            // outlines drawn on them stay visible.
            rectJauge = new RectangleF(0, rectTitre.Bottom, Width - 1, (float) (Height - rectTitre.Height - 1));

            // The derived sizes below use rectJauge as it stands after ForcerTaille.
            ForcerTaille();

            // Rayon des arcs de cercle
            jQuartHauteur = Math.Min(rectJauge.Width, rectJauge.Height) / 10;
            rayonArrondiBordure = Math.Min(rectJauge.Width, rectJauge.Height) / 40;
            // marge entre éléments
            marge = Math.Min(rectJauge.Width, rectJauge.Height) / 20;

            // Contour de la jauge sur épaisseur
            largeurBordure = 0;
            // intervBordure is the smaller side over 50 in both branches; only largeurBordure
            // depends on TracerBordure.
            if (TracerBordure == true)
            {
                largeurBordure = jQuartHauteur;
                intervBordure = largeurBordure / 5;
            }
            else
            {
                intervBordure = jQuartHauteur / 5;
            }
        }

        /// <summary>
        /// Loads a theme file from the Theme folder under the application start path and copies its
        /// colours, fonts, nervure position and flags onto the gauge; a missing file leaves
        /// everything unchanged. Colours are stored as ARGB integers rebuilt with Color.FromArgb,
        /// fonts are cast back to Font and the nervure value to its enum. Orientation, BornerJauge
        /// and PasMarquages are not part of the theme.
        /// </summary>
        public override void AppliquerTheme(String nomTheme)
        {
            if (File.Exists(Application.StartupPath + @"\Theme\" + nomTheme))
            {
                GaugePeldaria nouvel_etat;
                nouvel_etat = GaugePeldaria.DeSerializeGauge(Application.StartupPath + @"\Theme\" + nomTheme);

                CouleurPoliceUnite = Color.FromArgb(nouvel_etat._couleurUnite);
                CouleurBordureExt1 = Color.FromArgb(nouvel_etat._couleurBordureExt1);
                CouleurBordureExt2 = Color.FromArgb(nouvel_etat._couleurBordureExt2);
                CouleurBordureInt1 = Color.FromArgb(nouvel_etat._couleurBordureInt1);
                CouleurBordureInt2 = Color.FromArgb(nouvel_etat._couleurBordureInt2);
                PositionNervure = (Module_KiGauges.Nervure)nouvel_etat._positionNervure;
                CouleurNervure = Color.FromArgb(nouvel_etat._couleurNervure);
                CouleurContours = Color.FromArgb(nouvel_etat._couleurContour);

                TracerBarreMarquages = nouvel_etat._tracerBarreMarquage;
                CouleurMarquage = Color.FromArgb(nouvel_etat._couleurMarquage);
                CouleurSousDiv = Color.FromArgb(nouvel_etat._couleurSousDivision);
                PoliceMarquages = (Font)nouvel_etat._policeMarquage;
                CouleurPoliceMarquages = Color.FromArgb(nouvel_etat._couleurPoliceMarquage);
                CouleurOmbreVoyant = Color.FromArgb(nouvel_etat._couleurOmbreVoyant);
                
                CouleurSeuilExt = Color.FromArgb(nouvel_etat._couleurSeuilExt);
                CouleurSeuilInt = Color.FromArgb(nouvel_etat._couleurSeuilInt);
                PoliceSeuils = (Font)nouvel_etat._policeSeuil;
                CouleurPoliceSeuils = Color.FromArgb(nouvel_etat._couleurPoliceSeuil);

                PoliceValeur = (Font)nouvel_etat._policeValeur;
                CouleurPoliceValeur = Color.FromArgb(nouvel_etat._couleurPoliceValeur);

                CouleurIntIndicateur1 = Color.FromArgb(nouvel_etat._couleurIndicateurInt1);
                CouleurIntIndicateur2 = Color.FromArgb(nouvel_etat._couleurIndicateurInt2);
                CouleurExtIndicateur = Color.FromArgb(nouvel_etat._couleurIndicateurExt);
                TracerContoursAiguille = nouvel_etat._tracerContourAiguille;

                CouleurAxeInterne = Color.FromArgb(nouvel_etat._couleurAxeInterne);
                CouleurAxeExterne = Color.FromArgb(nouvel_etat._couleurAxeExterne);
                CouleurAxeContours = Color.FromArgb(nouvel_etat._couleurAxeContours);

                CouleurFondJauge = Color.FromArgb(nouvel_etat._couleurFondJauge);
                // NomTheme records the applied file name, and Refresh repaints at once rather than
                // waiting for the next paint message.
                NomTheme = nomTheme;

                Refresh();
            }
        }

        #endregion


        #region " Code généré par le Concepteur Windows Form "



        //UserControl remplace Dispose pour nettoyer la liste des composants.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; the base class is
            // always called so its own cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
