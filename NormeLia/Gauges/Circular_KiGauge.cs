/*
 * Draws a circular dial control on top of BaseKiGauge: a bordered face that is either cut out or a
 * plain circle, spanning a configurable arc, with a scale band carrying major and minor ticks and
 * labels, coloured alarm and normal zones with threshold markers, a value box, an alarm LED, a
 * unit caption and a needle. On each paint, DrawKiGauge first recomputes every radius from the
 * current square gauge area through CreerRegions. It then calls the draw methods in a fixed order
 * and finally reshapes the control's Region when a property change has asked for it. All geometry
 * is built pointing along the positive x axis and then turned into place by RotatePoint or
 * RotateGraphicsPath, which share one rotation matrix. DrawBarre also chooses the marking font
 * that the value, unit and threshold texts reuse, so it must run before them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using SOFT_DESIGNUI;
using FontCombo;
using System.Drawing.Drawing2D;

namespace NormeLia.Gauges
{
    /// <summary>
    /// Angles are in degrees, measured clockwise from the positive x axis as GDI+ does on a y-down
    /// surface; with the defaults 135 and 270 the arc starts at the lower left, passes over the top
    /// and ends at the lower right.
    /// </summary>
    public class Circular_KiGauge : BaseKiGauge
    {
        #region "Variables privées"

        /// <summary>
        /// Centre of the square gauge area, set by CreerRegions; every rotation in this class turns
        /// about this point.
        /// </summary>
        System.Drawing.PointF centreJauge = new System.Drawing.PointF(0, 0);

        /// <summary>
        /// Shared by RotatePoint and RotateGraphicsPath: RotateAt multiplies into the existing
        /// matrix, so it has to be identity when either method starts, and both replace it with a
        /// fresh identity after use.
        /// </summary>
        Matrix RotationTransform = new Matrix(1, 0, 0, 1, 0, 0);
        /// <summary>
        /// Identity matrix applied to each point or path before the rotation; no code here changes
        /// it, so it leaves coordinates as they are.
        /// </summary>
        Matrix TranslationTransform = new Matrix(1, 0, 0, 1, 0, 0);

        /// <summary>
        /// These sizes are fractions of the gauge square's width, recomputed on every CreerRegions
        /// call; for a 160-pixel square: margin 4, border 10 (0 when no border is drawn), border
        /// step 2.5, hub radius 16, outer radius 80, scale inner radius 50, band width 3.2.
        /// </summary>
        float rayonArrondiBordure = 0;
        float marge = 0;
        float rayonCercleCentral = 0;
        float rayonCercleContours = 0;
        float largeurBordure = 0;
        /// <summary>
        /// A quarter of the border width; the border, rib and face outlines step inward in
        /// multiples of it, so four steps reach the inner edge of the border.
        /// </summary>
        float intervBordure = 0;       
        /// <summary>
        /// Radius where the scale band, ticks and zones begin; it is also the needle length.
        /// </summary>
        float rayonInterieurBarre;
        float largeurBarre = 0;
        float lgAiguille = 0;
        /// <summary>
        /// Marking font chosen by DrawBarre on each paint; it stays null until DrawBarre has run
        /// once, and DrawValeur, DrawUnite and the threshold labels read it.
        /// </summary>
        Font fontMarquage = null;

        #endregion

        #region "Propriétés"

        private Module_KiGauges.TypeContours _styleDecoupage = Module_KiGauges.TypeContours.detoure;

        [Category("Apparence-2-Bordure"), 
        Description("Type de contours de la jauge (plein ou détouré)"), 
        Browsable(true)]
        public Module_KiGauges.TypeContours StyleDecoupage
        {
            get { return _styleDecoupage; }
            set
            {
                _styleDecoupage = value;
                // DrawKiGauge rebuilds the control's Region only at the end of a paint where this
                // flag is set; the Invalidate call then triggers that paint.
                this.redecoupageNecessaire = true;
                this.Invalidate();
            }
        }

        private float _angleDepart = 135;

        [Category("Apparence-Jauge_Circulaire"),
        Description("Angle de début de tracé de la jauge"),
        Browsable(true)]
        public float AngleDepart
        {
            get { return _angleDepart; }
            set
            {
                // _angleFin is not touched here; DrawKiGauge recomputes it as start plus span at
                // the beginning of each paint.
                _angleDepart = value;
                redecoupageNecessaire = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The default 45 equals 135 + 270 minus a full turn; after the first paint the field holds
        /// 405, which points the same way.
        /// </summary>
        private float _angleFin = 45.0f;

        [Category("Apparence-Jauge_Circulaire"),
        Description("Angle de fin de tracé de la jauge"),
        Browsable(true)]
        public float AngleFin
        {
            // Read-only: it is derived as AngleDepart plus AngleAffichageTotal, so it can exceed
            // 360.
            get { return _angleFin; }
        }

        private float _angleAffichageTotal = 270f;

        [Category("Apparence-Jauge_Circulaire"),
        Description("Angle d'affichage de la jauge (angle du tracé)"),
        Browsable(true)]
        public float AngleAffichageTotal
        {
            get { return _angleAffichageTotal; }
            set
            {
                _angleAffichageTotal = value;
                // The end angle is kept equal to start plus span; for example, start 135 and span
                // 180 give 315, the upper right.
                _angleFin = _angleDepart + _angleAffichageTotal;
                redecoupageNecessaire = true;
                this.Invalidate();
            }
        }
        #endregion

        #region "constructeur"

        /// <summary>
        /// Sets the gauge type, lets the base class initialize, then computes the geometry once so
        /// the radii and centre hold values before the first paint.
        /// </summary>
        public Circular_KiGauge()
            : base()
        {
            _jaugeType = Module_KiGauges.TypesJauges.jaugeCirculaire;
            this.InitializeKiGauge();
            this.CreerRegions();
        }
        
        #endregion

        #region "Méthodes"

        /// <summary>
        /// Paint entry point: the geometry is recomputed from the current size every time, so
        /// resizing needs no extra handling.
        /// </summary>
        protected override void DrawKiGauge(PaintEventArgs e)
        {
            Graphics jGr = e.Graphics;
            jGr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            jGr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // This must precede every draw call, because all radii and the centre come from here.
            this.CreerRegions();
            _angleFin = _angleDepart + _angleAffichageTotal;

            // The title is skipped when its rectangle has no height, which CreerRegions produces
            // when the title is hidden or its text is empty.
            if (this.AfficherTitre && rectTitre.Height > 0)         DrawTitre(jGr);
            // A zero-width gauge square draws nothing but the title.
            if (this.rectJauge.Width > 0)
            {
                DrawBordure(jGr);
                DrawFond(jGr);
                // DrawBarre sets fontMarquage, which DrawZonesAlarme, DrawValeur and DrawUnite
                // read, so it has to come before them.
                DrawBarre(jGr);
                DrawZonesAlarme(jGr);
                if (AfficherValeur) this.DrawValeur(jGr);
                if (AfficherVoyantAlarme) this.DrawVoyant(jGr);
                if (AfficherUnite) this.DrawUnite(jGr);
                // The needle and hub are drawn last so they sit on top of the scale, zones and
                // texts.
                DrawAiguille(jGr);
            }
            // The Region is reshaped after drawing and only when a property asked for it; the flag
            // is cleared first so the reshaping happens once per request.
            if (this.redecoupageNecessaire)
            {
                this.redecoupageNecessaire = false;
                this.DecoupeJauge();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Sets the control's Region, which limits the visible part of the control. With a
        /// transparent background the region follows the gauge outline, or a circle, with each
        /// radius grown by one pixel so the outline pen is not cut off; the title outline is added
        /// when the title is shown. Otherwise the region is the whole client rectangle.
        /// </summary>
        private void DecoupeJauge()
        {
            System.Drawing.Drawing2D.GraphicsPath jgPath;
            if (this._enableTransparentBackground)
            {
                if (this.StyleDecoupage == Module_KiGauges.TypeContours.detoure)
                {
                    // Same shape as the outer border path in DrawBordure, with each argument one
                    // pixel larger.
                    jgPath = CreerContoursJauge(rayonCercleContours + 1, intervBordure * 5 + marge + 1, rayonCercleCentral + largeurBordure + 1);
                }
                else
                {
                    jgPath = new System.Drawing.Drawing2D.GraphicsPath();
                    jgPath.AddEllipse(centreJauge.X - rayonCercleContours - 1, centreJauge.Y - rayonCercleContours - 1, rayonCercleContours * 2 + 2, rayonCercleContours * 2 + 2);
                }
                if (this.AfficherTitre && this.titreContoursPath != null)
                {
                    // AddPath with connect set to false keeps the title outline as its own figure
                    // beside the gauge outline.
                    jgPath.AddPath(this.titreContoursPath, false);
                }
            }
            else
            {
                jgPath = new System.Drawing.Drawing2D.GraphicsPath();
                jgPath.AddRectangle(new Rectangle(0,0,this.Width, this.Height));
            }

            this.Region = new Region(jgPath);
            jgPath.Dispose();
        }

        /// <summary>
        /// Lays out the title strip and the largest square gauge area below it, then derives every
        /// radius from that square's width. Example: a 161 by 200 control without a title has 161
        /// &lt;= 199, so the square is 160 wide at the left edge; a 300 by 200 control gives a
        /// 199-pixel square centred horizontally at x 50.5.
        /// </summary>
        protected override void CreerRegions()
        {
            float Cote = this.Width - 1;
            // A temporary Graphics is needed only to measure the title; the measured height is
            // used only when a non-empty title is shown.
            Graphics jGr = this.CreateGraphics();
            // Width minus one is passed as the layout width, so a long title wraps and its height
            // grows.
            float HauteurTitre = jGr.MeasureString(this.TexteTitre, this.PoliceTitre, this.Width - 1).Height;
            jGr.Dispose();
            if (AfficherTitre && !string.IsNullOrEmpty(this.TexteTitre))
            { rectTitre = new RectangleF(0, 0, this.Width - 1, HauteurTitre + 4); }
            else
            {
                rectTitre = new RectangleF(0, 0, this.Width - 1, 0);
            }
            // Compares the width with the height left under the title, minus one pixel; the
            // smaller of the two becomes the side of the square.
            if (this.Width > this.Height - rectTitre.Height - 1) // jauge plus large que haute
            {
                Cote = this.Height - rectTitre.Height - 1;
                rectJauge = new RectangleF((this.Width - Cote) / 2, rectTitre.Bottom, Cote, Cote);
            }
            else // jauge plus haute que large
            {
                Cote = this.Width - 1;
                rectJauge = new RectangleF(0, rectTitre.Bottom, Cote, Cote);
            }
            this.ForcerTaille();
            
            ///////////////////////////////////////////////////////////////////////////
            ///BORDURE
            ///
            centreJauge = new PointF(rectJauge.Left + (rectJauge.Width) / 2, rectJauge.Top + rectJauge.Height / 2);

            rayonArrondiBordure = rectJauge.Width / 40;
            marge = rectJauge.Width / 40;
            largeurBordure = 0;
            if (this.TracerBordure)
            {
                largeurBordure = rectJauge.Width / 16;
            }
            intervBordure = largeurBordure / 4;

            rayonCercleCentral = rectJauge.Width / 10;
            rayonCercleContours = rectJauge.Width / 2;
            // The scale starts one border width and then an eighth of the width inside the outer
            // edge: 80 - 10 - 20 = 50 for a 160 square.
            rayonInterieurBarre = rayonCercleContours - largeurBordure - rectJauge.Width / 8;

            largeurBarre = rectJauge.Width / 50;
            // The needle tip reaches exactly the inner edge of the scale band.
            lgAiguille = rayonInterieurBarre;

        }

        /// <summary>
        /// Fills the outer border shape with a vertical gradient and outlines it, then fills and
        /// outlines a smaller inner shape whose size depends on PositionNervure, leaving a ring of
        /// border colour between them. Both shapes follow StyleDecoupage: cut-out sectors from
        /// CreerContoursJauge or plain circles.
        /// </summary>
        private void DrawBordure(Graphics jGr)
        {
            System.Drawing.Drawing2D.GraphicsPath jgPathExterne;
            System.Drawing.Drawing2D.GraphicsPath jgPathInterne;

            if (rectJauge.Width > 0)
            {
                if (this.StyleDecoupage == Module_KiGauges.TypeContours.detoure)
                {
                    jgPathExterne = CreerContoursJauge(rayonCercleContours, intervBordure * 5 + marge, rayonCercleCentral + largeurBordure);
                    // With p the integer value of PositionNervure, the inner shape shrinks by (4 -
                    // p) border steps, its corner rounding grows to p + 1 steps plus the margin,
                    // and its hub radius grows by p steps. For a 160 square and p = 1 that gives
                    // radius 72.5, rounding 9 and hub 18.5, against 80, 16.5 and 26 for the outer
                    // shape.
                    jgPathInterne = CreerContoursJauge(rayonCercleContours - intervBordure * (4 - (int)this.PositionNervure), intervBordure * ((int)this.PositionNervure + 1) + marge, rayonCercleCentral + intervBordure * (int)this.PositionNervure);
                }
                else
                {
                    jgPathExterne = new System.Drawing.Drawing2D.GraphicsPath();
                    jgPathExterne.AddEllipse(this.centreJauge.X - rayonCercleContours, this.centreJauge.Y - rayonCercleContours, rayonCercleContours * 2, rayonCercleContours * 2);

                    jgPathInterne = new System.Drawing.Drawing2D.GraphicsPath();
                    float dia = rayonCercleContours - intervBordure * (4 - (int)this.PositionNervure);
                    jgPathInterne.AddEllipse(this.centreJauge.X - dia, this.centreJauge.Y - dia, dia * 2, dia * 2);
                }
   
                // Only the filling depends on TracerBordure; the paths are disposed either way.
                if (this.TracerBordure)
                {
                    // The gradient runs from the top to the bottom of the path bounds, so the
                    // first colour lights the upper edge whatever the arc angles.
                    System.Drawing.Drawing2D.LinearGradientBrush jgLGBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.PointF(jgPathExterne.GetBounds().X,
                        jgPathExterne.GetBounds().Top), new System.Drawing.PointF(jgPathExterne.GetBounds().X, jgPathExterne.GetBounds().Bottom),
                        this.CouleurBordureExt1, this.CouleurBordureExt2);
                    jGr.FillPath(jgLGBrush, jgPathExterne);
                    System.Drawing.Pen jPen = new System.Drawing.Pen(this.CouleurContours);
                    jGr.DrawPath(jPen, jgPathExterne);

                    System.Drawing.Drawing2D.LinearGradientBrush jgLGBrushInterne = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.PointF(jgPathInterne.GetBounds().X,
                        jgPathInterne.GetBounds().Top), new System.Drawing.PointF(jgPathInterne.GetBounds().X, jgPathInterne.GetBounds().Bottom),
                        this.CouleurBordureInt1, this.CouleurBordureInt2);
                    jGr.FillPath(jgLGBrushInterne, jgPathInterne);
                    jPen = new System.Drawing.Pen(this.CouleurNervure);
                    jGr.DrawPath(jPen, jgPathInterne);

                    jgLGBrush.Dispose();
                    jgLGBrushInterne.Dispose();
                    jPen.Dispose();
                }
                jgPathExterne.Dispose();
                jgPathInterne.Dispose();
            }

        }

        /// <summary>
        /// Draws the current value in a translucent rounded box inside the dial. The box is centred
        /// on the bisector of the arc at (outer radius - border - hub radius) / 2 from the centre;
        /// that is 27 pixels for a 160 square, which with the default angles lies straight above
        /// the hub at 135 + 135 = 270 degrees.
        /// </summary>
        private void DrawValeur(Graphics jGr)
        {
            System.Drawing.StringFormat jsFormat = Module_KiGauges.GetStringFormat(System.Drawing.StringAlignment.Center, System.Drawing.StringAlignment.Center);
            // Relies on fontMarquage having been set by DrawBarre earlier in the same paint; only
            // the family comes from PoliceValeur, and the size is one point above the marking
            // font.
            System.Drawing.Font jFont = new System.Drawing.Font(this.PoliceValeur.FontFamily, fontMarquage.Size + 1, System.Drawing.FontStyle.Regular);
            string valeur = this.ValeurFin.ToString(this.formatValeurs);
            // The box width is taken from the widest of the start, end and current texts, so the
            // box keeps its size while the value moves inside the range.
            if (jGr.MeasureString(this.ValeurDepart.ToString(this.formatValeurs), jFont).Width > jGr.MeasureString(this.ValeurFin.ToString(this.formatValeurs), jFont).Width) { valeur = this.ValeurDepart.ToString(this.formatValeurs); }
            if (jGr.MeasureString(this.ValeurActuelle.ToString(this.formatValeurs), jFont).Width > jGr.MeasureString(valeur, jFont).Width) { valeur = this.ValeurActuelle.ToString(this.formatValeurs); }
            float hauteurValeur = jGr.MeasureString(valeur, jFont).Height;
            float largeurValeur = jGr.MeasureString(valeur, jFont).Width;
            PointF centreBas = new PointF(centreJauge.X + (rayonCercleContours - largeurBordure - rayonCercleCentral) / 2, centreJauge.Y);

            PointF pCentreV = RotatePoint(AngleDepart + _angleAffichageTotal / 2, centreBas, centreJauge);
            System.Drawing.RectangleF rectValeur = new RectangleF(pCentreV.X - largeurValeur / 2, pCentreV.Y - hauteurValeur / 2, largeurValeur, hauteurValeur);
            System.Drawing.Drawing2D.GraphicsPath jgPathVal = SOFT_DESIGNUI.DesignModule.GetRoundedRectangle(rectValeur);

            System.Drawing.Pen bKPen = new System.Drawing.Pen(this.CouleurContours);
            jGr.DrawPath(bKPen, jgPathVal);
            // An alpha of 100 out of 255 lets the face or background image show through the box.
            System.Drawing.SolidBrush jsbrush = new SolidBrush(Color.FromArgb(100,this.CouleurFondJauge));
            jGr.FillPath(jsbrush, jgPathVal);

            // The text drawn is always the current value, centred in the box sized above.
            valeur = this.ValeurActuelle.ToString(this.formatValeurs);
            System.Drawing.SolidBrush jsBrushPolice = new System.Drawing.SolidBrush(this.CouleurPoliceValeur);
            jGr.DrawString(valeur, jFont, jsBrushPolice, rectValeur, jsFormat);

            ////libérations
            jFont.Dispose();
            jgPathVal.Dispose();
            bKPen.Dispose();
            jsbrush.Dispose();
            jsBrushPolice.Dispose();
        }

        /// <summary>
        /// Drives the alarm blink timer and draws the LED: a soft shadow disc, the coloured body
        /// and a white highlight, placed just past the start of the arc.
        /// </summary>
        private void DrawVoyant(Graphics jGr)
        {
            // While in alarm, the timer is switched on only when blinking is wanted and only if it
            // is not already running, so repeated paints leave a running timer alone; outside an
            // alarm it is always stopped.
            if (timerAlarme != null)
            {
                if (this.EnAlarme)
                {
                    if (!timerAlarme.Enabled)
                    {
                        timerAlarme.Enabled = this.VoyantClignotant;
                    }
                }
                else
                {
                    timerAlarme.Enabled = false;
                }
            }

            // Named as a diameter but used as the radius of the LED body.
            float diamVoyant = rectJauge.Width / 30;
            // The LED sits halfway along the free radius between the hub and the scale, minus the
            // zone band when zones are drawn. For a 160 square, 50 - 16 = 34, minus 4.8 gives
            // 29.2, so the LED centre is 16 + 14.6 = 30.6 from the gauge centre.
            float longCOrdon = rayonInterieurBarre - rayonCercleCentral;            
            if (this.TracerZoneAlarme) { longCOrdon -= this.largeurBarre * 1.5f; }
            float rayonCentreV = rayonCercleCentral + longCOrdon / 2;
            PointF centreV = new PointF(centreJauge.X + rayonCentreV, centreJauge.Y);
            // Angle whose sine is the LED radius over its distance from the centre, about 10
            // degrees for 5.33 over 30.6, so the LED clears the start line of the arc; Asin
            // returns NaN when diamVoyant exceeds rayonCentreV.
            float ecart = System.Convert.ToSingle(System.Math.Asin(diamVoyant / rayonCentreV) * 180 / System.Math.PI);
            centreV = RotatePoint(_angleDepart + ecart, centreV, centreJauge);
            // The shadow disc extends a third of the LED radius beyond the body and fades from the
            // shadow colour at the top to transparent at the bottom.
            float ombreV = diamVoyant / 3;
            RectangleF rectFondV = new RectangleF(centreV.X - diamVoyant - ombreV, centreV.Y - diamVoyant - ombreV, (diamVoyant + ombreV) * 2, (diamVoyant + ombreV) * 2);
            System.Drawing.Drawing2D.LinearGradientBrush jVBrush = new LinearGradientBrush(rectFondV, this.CouleurOmbreVoyant, Color.Transparent, LinearGradientMode.Vertical);
            jGr.FillEllipse(jVBrush, rectFondV);

            Color jVColor = this.CouleurVoyantInactif;

            // Each paint picks the body colour from EtatLedAlarme: the flash state shows the alarm
            // colour, the blink state the inactive colour, and any value not listed falls back to
            // the inactive colour.
            switch (EtatLedAlarme)
            {
                case Module_KiGauges.EtatVoyantAlarme.inactif:
                default:
                    jVColor = this.CouleurVoyantInactif;
                    break;
                case Module_KiGauges.EtatVoyantAlarme.normal:
                    jVColor = this.CouleurVoyantOK;
                    break;
                case Module_KiGauges.EtatVoyantAlarme.alarmeFlash:
                    jVColor = this.CouleurVoyantAlarme;
                    break;
                case Module_KiGauges.EtatVoyantAlarme.alarmeBlink:
                    jVColor = this.CouleurVoyantInactif;
                    break;
            }

            SolidBrush jVInBrush = new System.Drawing.SolidBrush(jVColor);            
            jGr.FillEllipse(jVInBrush, centreV.X - diamVoyant, centreV.Y - diamVoyant, diamVoyant * 2, diamVoyant * 2);

            System.Drawing.Drawing2D.GraphicsPath jgPathBrillance = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.PathGradientBrush pgBrush;
            // The highlight is inset by a fifth of the LED radius, with its bright centre one
            // fifth down from its top, and fades from partly opaque white to transparent at the
            // rim.
            float ecartBord = diamVoyant * 1f / 5f;
            RectangleF rectBrillance = new RectangleF(centreV.X - diamVoyant + ecartBord, centreV.Y - diamVoyant + ecartBord, (diamVoyant - ecartBord) * 2, (diamVoyant - ecartBord) * 2);
            jgPathBrillance.AddEllipse(rectBrillance);
            pgBrush = new PathGradientBrush(jgPathBrillance);
            pgBrush.CenterPoint = new PointF(rectBrillance.Left + rectBrillance.Width / 2, rectBrillance.Top + rectBrillance.Height / 5);
            pgBrush.CenterColor = Color.FromArgb(150, Color.White);
            Color[] jSurColor = { Color.Transparent };
            pgBrush.SurroundColors = jSurColor;
            jGr.FillEllipse(pgBrush, rectBrillance);

            jVBrush.Dispose();
            jVInBrush.Dispose();
            jgPathBrillance.Dispose();
            pgBrush.Dispose();
        }

        /// <summary>
        /// Draws the unit text near the end of the arc, at half the outer radius minus the border
        /// width from the centre (30 pixels for a 160 square). It uses the marking font's family,
        /// half a point larger and bold, so it too depends on DrawBarre having run first.
        /// </summary>
        private void DrawUnite(Graphics jGr)
        {
            StringFormat jsFormat = Module_KiGauges.GetStringFormat(System.Drawing.StringAlignment.Center, System.Drawing.StringAlignment.Center);
            Font jFontU = new Font(this.fontMarquage.FontFamily, this.fontMarquage.Size + 0.5f, FontStyle.Bold);
            float hauteurUnite = jGr.MeasureString(this.UniteTexte, jFontU).Height;
            float largeurUnite = jGr.MeasureString(this.UniteTexte, jFontU).Width;

            // The y offset of half the text height is applied before rotation, so after rotation
            // it shifts the text across the end ray rather than straight up.
            PointF centreH = new PointF(centreJauge.X + rayonCercleContours / 2 - largeurBordure, centreJauge.Y - hauteurUnite / 2);
            PointF pCentre = RotatePoint(_angleFin, centreH, centreJauge);
            RectangleF rectUnite = new RectangleF(pCentre.X - largeurUnite / 2, pCentre.Y - hauteurUnite / 2, largeurUnite, hauteurUnite);

            SolidBrush jUBrush = new SolidBrush(this.CouleurPoliceUnite);

            jGr.DrawString(this.UniteTexte, jFontU, jUBrush, rectUnite, jsFormat);
        }

        /// <summary>
        /// Draws the hub and the needle. The needle is a thin triangle running from a rounded tail
        /// behind the centre to a tip on the inner edge of the scale; it is built along the
        /// positive x axis and rotated to the angle of the current value.
        /// </summary>
        private void DrawAiguille(Graphics jGr)
        {
            // Used as a radius, so the hub disc for a 160 square is 16 pixels across.
            float diaAxe = rectJauge.Width / 20;
            SolidBrush jBrushInAxe = new SolidBrush(this.CouleurAxeInterne);
            jGr.FillEllipse(jBrushInAxe, centreJauge.X - diaAxe, centreJauge.Y - diaAxe, diaAxe * 2, diaAxe * 2);
            Pen jPenAAx = new Pen(this.CouleurAxeContours);
            jGr.DrawEllipse(jPenAAx, centreJauge.X - diaAxe, centreJauge.Y - diaAxe, diaAxe * 2, diaAxe * 2);
            jPenAAx = new Pen(this.CouleurAxeExterne);
            // A second ring one pixel inside the first, in the external axis colour.
            jGr.DrawEllipse(jPenAAx, centreJauge.X - diaAxe + 1, centreJauge.Y - diaAxe + 1, diaAxe * 2 - 2, diaAxe * 2 - 2);

            // The tail extends three quarters of the hub radius behind the centre (12 pixels for a
            // 160 square), and the needle base is two thirds of diaAxe wide.
            float longAxe = rayonCercleCentral * 3 / 4;
            float largAxe = diaAxe / 1.5f;

            float angleInd = _angleDepart;

            // Linear map of the value onto the arc, clamped at both ends: range 0 to 100, value
            // 50, start 135 and span 270 give 135 + 50 * 270 / 100 = 270, pointing straight up.
            // Values at or past either end pin the needle to that end.
            if (this.ValeurActuelle > this.ValeurDepart && this.ValeurActuelle < this.ValeurFin)
            {
                angleInd = _angleDepart + (this.ValeurActuelle - this.ValeurDepart) * _angleAffichageTotal / (this.ValeurFin - this.ValeurDepart);
            }
            else
            {
                if (this.ValeurActuelle <= this.ValeurDepart)
                {
                    angleInd = _angleDepart;
                }
                if (this.ValeurActuelle >= this.ValeurFin)
                {
                    angleInd = _angleDepart + _angleAffichageTotal;
                }
            }

            System.Drawing.Drawing2D.GraphicsPath jgPathIndicateur = new System.Drawing.Drawing2D.GraphicsPath();
            jgPathIndicateur.AddLine(centreJauge.X - longAxe, centreJauge.Y - largAxe / 2, centreJauge.X + lgAiguille, centreJauge.Y);
            jgPathIndicateur.AddLine(centreJauge.X + lgAiguille, centreJauge.Y, centreJauge.X - longAxe, centreJauge.Y + largAxe / 2);
            // A half circle from 90 to 270 degrees rounds the tail between the two base corners.
            jgPathIndicateur.AddArc(centreJauge.X - longAxe - largAxe / 2, centreJauge.Y - largAxe / 2, largAxe, largAxe, 90, 180);

            // RotateGraphicsPath transforms this path in place and returns the same object.
            jgPathIndicateur = RotateGraphicsPath(angleInd, jgPathIndicateur, centreJauge);

            // The base corners are rotated the same way, so the gradient runs across the needle's
            // width whatever its angle.
            PointF pIndHG = new PointF(centreJauge.X - longAxe, centreJauge.Y - largAxe / 2);
            PointF pIndBG = new PointF(centreJauge.X - longAxe, centreJauge.Y + largAxe / 2);
            pIndHG = RotatePoint(angleInd, pIndHG, centreJauge);
            pIndBG = RotatePoint(angleInd, pIndBG, centreJauge);

            System.Drawing.Drawing2D.LinearGradientBrush jgLGBrush = new System.Drawing.Drawing2D.LinearGradientBrush(pIndHG,
                 pIndBG, this.CouleurIntIndicateur1, this.CouleurIntIndicateur2);
            jGr.FillPath(jgLGBrush, jgPathIndicateur);

            if (this.TracerContoursAiguille)
            {
                System.Drawing.Pen jPen = new System.Drawing.Pen(this.CouleurExtIndicateur);
                jGr.DrawPath(jPen, jgPathIndicateur);
            }
        }

        /// <summary>
        /// Fills the dial face inside the border, optionally stretches ImageFond over it clipped to
        /// the face shape, then outlines it.
        /// </summary>
        private void DrawFond(Graphics jGr)
        {
            System.Drawing.Drawing2D.GraphicsPath jgPathFond;
            // Four border steps equal one border width, so the face starts where the border ends:
            // 80 - 10 = 70 for a 160 square, or the full radius without a border.
            float rayonTop = rayonCercleContours - intervBordure * 4;
            if (this.StyleDecoupage == Module_KiGauges.TypeContours.detoure)
            {
                // The rounding is one border step plus the margin, 6.5 for a 160 square, with the
                // hub radius unchanged.
                jgPathFond = CreerContoursJauge(rayonTop, intervBordure + marge, rayonCercleCentral);
            }
            else
            {
                jgPathFond = new System.Drawing.Drawing2D.GraphicsPath();
                jgPathFond.AddEllipse(centreJauge.X - rayonTop, centreJauge.Y - rayonTop, rayonTop * 2, rayonTop * 2);
            }

            System.Drawing.SolidBrush jBrush = new System.Drawing.SolidBrush(this.CouleurFondJauge);
            jGr.FillPath(jBrush, jgPathFond);

            if (this.ImageFond != null)
            {
                // Clipping to the face keeps the image, which is stretched to the face's bounding
                // box, inside the cut-out shape; ResetClip restores full drawing for the later
                // steps.
                Region region = new Region(jgPathFond);
                jGr.Clip = region;
                jGr.DrawImage(ImageFond, jgPathFond.GetBounds());
                jGr.ResetClip();
                
            }

            System.Drawing.Pen jPen = new System.Drawing.Pen(this.CouleurContours);
            jGr.DrawPath(jPen, jgPathFond);

            jgPathFond.Dispose();
            jBrush.Dispose();
            jPen.Dispose();
        }

        /// <summary>
        /// Picks the marking font size, then draws the scale band, the major and minor ticks and
        /// the value labels. The font it stores in fontMarquage is reused by later drawing steps of
        /// the same paint.
        /// </summary>
        private void DrawBarre(Graphics jGr)
        {
            System.Drawing.Drawing2D.GraphicsPath jgPathBarre = new System.Drawing.Drawing2D.GraphicsPath();
            float rayonExterieurBarre = rayonInterieurBarre + largeurBarre;
            float ecartHorizontal = 0;
            // Radial room between the outer end of the major ticks and the inner edge of the
            // border: (80 - 10) - (50 + 6.4) = 13.6 for a 160 square; the labels are fitted into
            // this width.
            ecartHorizontal = (rayonCercleContours - largeurBordure) - (rayonInterieurBarre + largeurBarre * 2);
            fontMarquage = new System.Drawing.Font(this.PoliceMarquages.FontFamily, 3, System.Drawing.FontStyle.Regular);
            float size = 3;
            // The labels use unformatted ToString here, unlike the value and threshold texts,
            // which use formatValeurs.
            string texteRef = this.ValeurFin.ToString();
            if (jGr.MeasureString(this.ValeurDepart.ToString(), fontMarquage).Width > jGr.MeasureString(this.ValeurFin.ToString(), fontMarquage).Width) { texteRef = this.ValeurDepart.ToString(); }
            // Grows the font by half points from 3.5 while the wider of the start and end texts is
            // still narrower than the room, then steps back half a point, keeping the last size
            // that fitted. If even 3.5 points is too wide, or the room is zero or negative, the
            // result is 3 points.
            do
            {
                size = size + 0.5f;
                fontMarquage = new System.Drawing.Font(fontMarquage.FontFamily, size, FontStyle.Regular);
            }
            while (jGr.MeasureString(texteRef, fontMarquage).Width < ecartHorizontal);
            fontMarquage = new System.Drawing.Font(fontMarquage.FontFamily, size - 0.5f, FontStyle.Regular);
            PointF pArc1A = new PointF(centreJauge.X, centreJauge.Y);
            PointF pArc1B = new PointF(centreJauge.X, centreJauge.Y);
            // The band is a closed ring sector: a radial edge at the start from outer to inner
            // radius, the inner arc forward over the span, a radial edge at the end back out, and
            // the outer arc backward to close it.
            if (this.TracerBarreMarquages)
            {
                pArc1A = new PointF(centreJauge.X + rayonExterieurBarre, centreJauge.Y);
                pArc1B = new PointF(centreJauge.X + rayonInterieurBarre, centreJauge.Y);
                pArc1A = RotatePoint(_angleDepart, pArc1A, centreJauge);
                pArc1B = RotatePoint(_angleDepart, pArc1B, centreJauge);
                jgPathBarre.AddLine(pArc1A, pArc1B);
                jgPathBarre.AddArc(centreJauge.X - rayonInterieurBarre, centreJauge.Y - rayonInterieurBarre, rayonInterieurBarre * 2, rayonInterieurBarre * 2, _angleDepart, _angleAffichageTotal);

                pArc1A = new PointF(centreJauge.X + rayonExterieurBarre, centreJauge.Y);
                pArc1B = new PointF(centreJauge.X + rayonInterieurBarre, centreJauge.Y);
                pArc1A = RotatePoint(_angleFin, pArc1A, centreJauge);
                pArc1B = RotatePoint(_angleFin, pArc1B, centreJauge);
                jgPathBarre.AddLine(pArc1B, pArc1A);
                jgPathBarre.AddArc(centreJauge.X - rayonExterieurBarre, centreJauge.Y - rayonExterieurBarre, rayonExterieurBarre * 2, rayonExterieurBarre * 2, _angleFin, -_angleAffichageTotal);
                System.Drawing.SolidBrush jBrush = new System.Drawing.SolidBrush(this.CouleurMarquage);
                jGr.FillPath(jBrush, jgPathBarre);
                jBrush.Dispose();
            }

            if (this.TracerMarquages)
            {
                float hauteurTexte = jGr.MeasureString("100", fontMarquage).Height;
                RectangleF rectTexteMarquage = new RectangleF(0, 0, 10, 10);
                PointF centreTexteMarquage = new PointF(centreJauge.X + rayonInterieurBarre + largeurBarre * 2 + ecartHorizontal / 2, centreJauge.Y);

                StringFormat jsFormat = Module_KiGauges.GetStringFormat(System.Drawing.StringAlignment.Center, System.Drawing.StringAlignment.Center);

                // Angles between major and minor ticks: a span of 270 with 10 markings and 5
                // subdivisions gives 27 and 5.4 degrees.
                float ecartEntreMarquages = System.Convert.ToSingle(_angleAffichageTotal / this.NombreMarquages);
                float ecartEntreSD = System.Convert.ToSingle(ecartEntreMarquages / this.SousDivisions);

                // Value step between labels; a range of 0 to 100 over 10 markings labels the ticks
                // 0, 10 and so on up to 100.
                float ecartValMarquage = (this.ValeurFin - this.ValeurDepart) / this.NombreMarquages;
                Pen jPen = new Pen(this.CouleurMarquage);   
                jPen.Width = largeurBarre / 2;
                jPen.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
                Pen jPenSD = new Pen(this.CouleurSousDiv);
                jPenSD.Width = System.Math.Max(jPen.Width / 2, 1);

                SolidBrush jBrushTexteMarquage = new SolidBrush(this.CouleurPoliceMarquages);

                // NombreMarquages intervals need NombreMarquages + 1 major ticks, each running
                // from the band's inner radius out two band widths.
                for (int i = 0; i <= NombreMarquages; i++)
                {
                    pArc1A = new PointF(centreJauge.X + rayonInterieurBarre, centreJauge.Y);
                    pArc1B = new PointF(centreJauge.X + rayonInterieurBarre + largeurBarre * 2, centreJauge.Y);
                    pArc1A = RotatePoint(_angleDepart + ecartEntreMarquages * i, pArc1A, centreJauge);
                    pArc1B = RotatePoint(_angleDepart + ecartEntreMarquages * i, pArc1B, centreJauge);
                    jGr.DrawLine(jPen, pArc1A, pArc1B);

                    // Minor ticks exist only between majors, so none follow the last one; j runs
                    // from 1 to SousDivisions - 1, skipping the positions the majors occupy, and
                    // each minor tick spans half to one and a half band widths.
                    if (i < NombreMarquages)
                    {
                        for (int j = 1; j < this.SousDivisions; j++)
                        {
                            pArc1A = new PointF(centreJauge.X + rayonInterieurBarre + largeurBarre / 2, centreJauge.Y);
                            pArc1B = new PointF(centreJauge.X + rayonInterieurBarre + largeurBarre * 1.5f, centreJauge.Y);
                            pArc1A = RotatePoint(_angleDepart + ecartEntreMarquages * i + ecartEntreSD * j, pArc1A, centreJauge);
                            pArc1B = RotatePoint(_angleDepart + ecartEntreMarquages * i + ecartEntreSD * j, pArc1B, centreJauge);
                            jGr.DrawLine(jPenSD, pArc1A, pArc1B);
                        }
                    }

                    // Only the label's centre is rotated; the text itself stays upright in a box
                    // as wide as the room computed above.
                    pArc1A = RotatePoint(_angleDepart + ecartEntreMarquages * i, centreTexteMarquage, centreJauge);
                    rectTexteMarquage = new System.Drawing.RectangleF(pArc1A.X - ecartHorizontal / 2, pArc1A.Y - hauteurTexte / 2, ecartHorizontal, hauteurTexte);
                    jGr.DrawString((this.ValeurDepart + ecartValMarquage * i).ToString(), fontMarquage, jBrushTexteMarquage, rectTexteMarquage, jsFormat);
                }
                jPen.Dispose();
                jPenSD.Dispose();
                jBrushTexteMarquage.Dispose();
            }
            jgPathBarre.Dispose();
        }

        /// <summary>
        /// Draws the coloured alarm and normal zones in a ring just inside the scale band and, when
        /// thresholds are used, a small marker bar and a label for each threshold. Zone 1 runs from
        /// the arc start to threshold 1, zone 2 from threshold 2 to the arc end, and the normal
        /// zone lies between the two thresholds.
        /// </summary>
        private void DrawZonesAlarme(Graphics jGr)
        {
            // The zone ring is one and a half band widths deep, running from rayonInterieurBarre
            // down to this radius: 50 to 45.2 for a 160 square.
            float rayonZoneSeuil = rayonInterieurBarre - largeurBarre * 1.5f;
            float valSeuil1 = ValeurSeuil1;
            float angleValSeuil1 = 0;
            // Thresholds are clamped into the range before conversion, so the zones never sweep
            // past the arc ends; a threshold of 120 on a 0 to 100 scale is treated as 100.
            if (valSeuil1 < this.ValeurDepart) { valSeuil1 = this.ValeurDepart; }
            if (valSeuil1 > this.ValeurFin) { valSeuil1 = this.ValeurFin; }
            angleValSeuil1 = this.GetAngleValeur(valSeuil1);

            float valSeuil = ValeurSeuil2;
            float angleValSeuil = 0;
            if (valSeuil < this.ValeurDepart) { valSeuil = this.ValeurDepart; }
            if (valSeuil > this.ValeurFin) { valSeuil = this.ValeurFin; }
            angleValSeuil = GetAngleValeur(valSeuil);

            if (this.TracerZoneAlarme)
            {
                // zone alarme seuil 1
                if (this.UtiliserSeuil1)
                {
                    DrawZoneCouleur(jGr, rayonZoneSeuil, 0, angleValSeuil1, this.CouleurZoneAlarme);
                }

                // zone alarme Seuil 2
                if (this.UtiliserSeuil2)
                {
                    // The sweep is what remains of the span after threshold 2: with span 270 and
                    // threshold 2 at 80 on a 0 to 100 scale, the angle is 216 and the zone covers
                    // the last 54 degrees.
                    DrawZoneCouleur(jGr, rayonZoneSeuil, angleValSeuil, _angleAffichageTotal - angleValSeuil, this.CouleurZoneAlarme);
                }
            }

            // The normal zone's sweep is threshold 2 minus threshold 1 in angle; when threshold 2
            // lies below threshold 1 the sweep is negative and GDI+ draws the arc
            // counter-clockwise.
            if (this.TracerZoneNormale)
            {
                // zone normale
                DrawZoneCouleur(jGr, rayonZoneSeuil, angleValSeuil1, angleValSeuil - angleValSeuil1, this.CouleurZoneNormale);
            }

            // The marker is a 3-pixel-thick bar starting at the zone ring's inner radius and
            // reaching 3.5 band widths outward, laid along the x axis and rotated to each
            // threshold's angle. The marker and label are drawn only for a threshold that lies in
            // the range before clamping.
            if (this.UtiliserSeuil1 || this.UtiliserSeuil2)
            {
                // seuils et textes 
                System.Drawing.RectangleF rectRemplissage = new System.Drawing.RectangleF(centreJauge.X + rayonZoneSeuil, centreJauge.Y - 1.5f, largeurBarre * 3.5f, 3);

                System.Drawing.SolidBrush jBrush = new System.Drawing.SolidBrush(this.CouleurSeuilInt);
                System.Drawing.SolidBrush jBrushPoliceSeuil = new System.Drawing.SolidBrush(this.CouleurPoliceSeuils);
                System.Drawing.Pen jPen = new System.Drawing.Pen(this.CouleurSeuilExt);
                System.Drawing.StringFormat jsFormat = Module_KiGauges.GetStringFormat(System.Drawing.StringAlignment.Center, System.Drawing.StringAlignment.Center);
                if (ValeurSeuil1 >= this.ValeurDepart && ValeurSeuil1 <= this.ValeurFin && (this.TracerSeuil1 || this.AfficherSeuil1))
                {
                    System.Drawing.Drawing2D.GraphicsPath jgPathSeuil1 = new System.Drawing.Drawing2D.GraphicsPath();
                    jgPathSeuil1.AddRectangle(rectRemplissage);
                    jgPathSeuil1 = RotateGraphicsPath(_angleDepart + angleValSeuil1, jgPathSeuil1, centreJauge);
                    if (this.TracerSeuil1)
                    {
                        jGr.FillPath(jBrush, jgPathSeuil1);
                        jGr.DrawPath(jPen, jgPathSeuil1);
                    }
                    if (this.AfficherSeuil1)
                    {
                        float hauteurTexteSeuil = jGr.MeasureString(this.ValeurSeuil1.ToString(this.formatValeurs), fontMarquage).Height;
                        float largeurTexteSeuil = jGr.MeasureString(this.ValeurSeuil1.ToString(this.formatValeurs), fontMarquage).Width;
                        // The label centre is pulled inward by half the text width before
                        // rotation, so the upright text sits just inside the zone ring on the
                        // threshold's ray; it uses the marking font, not PoliceSeuils.
                        System.Drawing.PointF centreA1 = new PointF(centreJauge.X + rayonZoneSeuil - largeurTexteSeuil / 2, centreJauge.Y);
                        System.Drawing.PointF pTexte = RotatePoint(_angleDepart + angleValSeuil1, centreA1, centreJauge);
                        System.Drawing.RectangleF rTexte = new System.Drawing.RectangleF(pTexte.X - largeurTexteSeuil / 2, pTexte.Y - hauteurTexteSeuil / 2, largeurTexteSeuil, hauteurTexteSeuil);
                        jGr.DrawString(ValeurSeuil1.ToString(this.formatValeurs), fontMarquage, jBrushPoliceSeuil, rTexte, jsFormat);
                    }
                    jgPathSeuil1.Dispose();
                }

                if (ValeurSeuil2 >= this.ValeurDepart && ValeurSeuil2 <= this.ValeurFin && (this.TracerSeuil2 || this.AfficherSeuil2))
                {
                    System.Drawing.Drawing2D.GraphicsPath jgPathSeuil2 = new System.Drawing.Drawing2D.GraphicsPath();
                    jgPathSeuil2.AddRectangle(rectRemplissage);
                    jgPathSeuil2 = RotateGraphicsPath(_angleDepart + angleValSeuil, jgPathSeuil2, centreJauge);
                    if (this.TracerSeuil2)
                    {
                        jGr.FillPath(jBrush, jgPathSeuil2);
                        jGr.DrawPath(jPen, jgPathSeuil2);
                    }
                    if (this.AfficherSeuil2)
                    {
                        float hauteurTexteSeuil = jGr.MeasureString(this.ValeurSeuil2.ToString(this.formatValeurs), fontMarquage).Height;
                        float largeurTexteSeuil = jGr.MeasureString(this.ValeurSeuil2.ToString(this.formatValeurs), fontMarquage).Width;
                        System.Drawing.PointF centreA2 = new PointF(centreJauge.X + rayonZoneSeuil - largeurTexteSeuil / 2, centreJauge.Y);
                        System.Drawing.PointF pTexte = RotatePoint(_angleDepart + angleValSeuil, centreA2, centreJauge);
                        System.Drawing.RectangleF rTexte = new System.Drawing.RectangleF(pTexte.X - largeurTexteSeuil / 2, pTexte.Y - hauteurTexteSeuil / 2, largeurTexteSeuil, hauteurTexteSeuil);
                        jGr.DrawString(ValeurSeuil2.ToString(this.formatValeurs), fontMarquage, jBrushPoliceSeuil, rTexte, jsFormat);
                    }
                    jgPathSeuil2.Dispose();
                }

                jBrush.Dispose();
                jBrushPoliceSeuil.Dispose();
                jPen.Dispose();                               
            }
        }

        /// <summary>
        /// Fills a ring sector between the scale's inner radius and rayonZone, starting
        /// angleDebutZone degrees past the arc start and sweeping angleZone degrees. It is built
        /// like the scale band: a radial edge in, an arc along rayonZone, a radial edge out and the
        /// inner arc back.
        /// </summary>
        private void DrawZoneCouleur(Graphics gr, float rayonZone, float angleDebutZone, float angleZone, Color couleurZone)
        {
            GraphicsPath gpZone = new GraphicsPath();
            PointF debutLigne = new PointF(centreJauge.X + rayonInterieurBarre, centreJauge.Y);
            PointF finLigne = new PointF(centreJauge.X + rayonZone, centreJauge.Y);
            debutLigne = RotatePoint(_angleDepart + angleDebutZone, debutLigne, centreJauge);
            finLigne = RotatePoint(_angleDepart + angleDebutZone, finLigne, centreJauge);
            gpZone.AddLine(debutLigne, finLigne);
            gpZone.AddArc(centreJauge.X - rayonZone, centreJauge.Y - rayonZone, rayonZone * 2, rayonZone * 2, _angleDepart + angleDebutZone, angleZone);
            debutLigne = new PointF(centreJauge.X + rayonZone, centreJauge.Y);
            finLigne = new PointF(centreJauge.X + rayonInterieurBarre, centreJauge.Y);
            debutLigne = RotatePoint(_angleDepart + angleDebutZone + angleZone, debutLigne, centreJauge);
            finLigne = RotatePoint(_angleDepart + angleDebutZone + angleZone, finLigne, centreJauge);
            gpZone.AddLine(finLigne, debutLigne);
            gpZone.AddArc(centreJauge.X - rayonInterieurBarre, centreJauge.Y - rayonInterieurBarre,
                rayonInterieurBarre * 2, rayonInterieurBarre * 2, 
                _angleDepart + angleDebutZone + angleZone, 
                -angleZone);
            SolidBrush sBrush = new SolidBrush(couleurZone);
            gr.FillPath(sBrush, gpZone);
            gpZone.Dispose();
            sBrush.Dispose();
        }

        /// <summary>
        /// Returns the angle of a value measured from the arc start, not an absolute angle: 25 on a
        /// 0 to 100 scale with span 270 gives 67.5, and callers add _angleDepart. A range whose
        /// start equals its end divides by zero.
        /// </summary>
        float GetAngleValeur(float valeurAPlacer)
        {
            float angleVal = 0;
            angleVal = _angleAffichageTotal * (valeurAPlacer - ValeurDepart) / (ValeurFin - ValeurDepart);
            return angleVal;
        }

        #region "méthodes de Rotation"

        /// <summary>
        /// Builds the cut-out gauge outline: a sector of radius rayonContours over the span, with
        /// its two outer corners rounded by rayonArrondi, closed through the gap below the arc by a
        /// circle of radius rayonCentral around the centre. Each straight edge runs parallel to its
        /// end ray, offset rayonArrondi outside the sector, so the rounded corners meet the outer
        /// circle exactly on the end rays.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath CreerContoursJauge(float rayonContours, float rayonArrondi, float rayonCentral)
        {
            System.Drawing.Drawing2D.GraphicsPath jgPathJauge = new System.Drawing.Drawing2D.GraphicsPath();
            PointF pArc1 = new PointF(0, 0);
            PointF pArc2 = new PointF(0, 0);
            // Angle at which a point on the hub circle lies rayonArrondi from the end ray, so the
            // straight edge meets the hub circle; 6.5 over 16 gives about 24 degrees. A
            // rayonArrondi larger than rayonCentral makes Asin return NaN.
            float angleRotation = Convert.ToSingle(System.Math.Asin(rayonArrondi / rayonCentral) * 180 / System.Math.PI);

            PointF[] jP = new PointF[6];

            pArc1.X = centreJauge.X + rayonCentral;
            pArc1.Y = centreJauge.Y;
            pArc1 = RotatePoint(angleRotation, pArc1, centreJauge);
            jP[0] = RotatePoint(_angleFin, pArc1, centreJauge);

            pArc2.X = centreJauge.X + rayonContours - rayonArrondi;
            pArc2.Y = centreJauge.Y + rayonArrondi;
            jP[1] = RotatePoint(_angleFin, pArc2, centreJauge);
            jgPathJauge.AddLine(jP[0], jP[1]);

            pArc1.X = centreJauge.X + rayonContours - rayonArrondi;
            pArc1.Y = centreJauge.Y;
            pArc2 = RotatePoint(_angleFin, pArc1, centreJauge);

            // Corner arc at the end: centred on the end ray at rayonContours - rayonArrondi, it
            // turns from the edge's offset side back onto the ray, where it meets the outer
            // circle.
            jgPathJauge.AddArc(pArc2.X - rayonArrondi, pArc2.Y - rayonArrondi, rayonArrondi * 2, rayonArrondi * 2, _angleFin + 90, -90);
            // The outer arc runs backward from end to start so the whole figure is traced in one
            // direction.
            jgPathJauge.AddArc(centreJauge.X - rayonContours, centreJauge.Y - rayonContours, rayonContours * 2, rayonContours * 2, _angleFin, - _angleAffichageTotal);


            pArc1.X = centreJauge.X + rayonContours - rayonArrondi;
            pArc1.Y = centreJauge.Y;
            pArc2 = RotatePoint(_angleDepart, pArc1, centreJauge);
            jgPathJauge.AddArc(pArc2.X - rayonArrondi, pArc2.Y - rayonArrondi, rayonArrondi * 2, rayonArrondi * 2, _angleDepart, -90);

            pArc1.X = centreJauge.X + rayonContours - rayonArrondi;
            pArc1.Y = centreJauge.Y - rayonArrondi;
            jP[4] = RotatePoint(_angleDepart, pArc1, centreJauge);
            pArc2.X = centreJauge.X + rayonCentral;
            pArc2.Y = centreJauge.Y;
            pArc2 = RotatePoint(-angleRotation, pArc2, centreJauge);
            jP[5] = RotatePoint(_angleDepart, pArc2, centreJauge);
            jgPathJauge.AddLine(jP[4], jP[5]);
            // The hub arc starts just outside the start edge, and its sweep, span + 2 *
            // angleRotation - 360, is negative, so it goes counter-clockwise through the gap back
            // to the first point; span 270 with 24 degrees gives -42.
            jgPathJauge.AddArc(centreJauge.X - rayonCentral, centreJauge.Y - rayonCentral, rayonCentral * 2, rayonCentral * 2, _angleDepart - angleRotation, _angleAffichageTotal + angleRotation * 2 - 360);
            return jgPathJauge;
        }

        /// <summary>
        /// Rotates one point by angle degrees, clockwise on screen, around centreRotation by
        /// wrapping it in a one-point line of a GraphicsPath, transforming the path and reading the
        /// point back. Example: centre (80, 80), point (130, 80) and angle 90 give (80, 130),
        /// straight below the centre.
        /// </summary>
        private PointF RotatePoint(float angle, PointF pointOriginal, PointF centreRotation)
        {
            PointF pPoint = new PointF(0, 0);
            System.Drawing.Drawing2D.GraphicsPath jGP = new System.Drawing.Drawing2D.GraphicsPath();
            jGP.AddLine(pointOriginal, pointOriginal); //permet la manipulation de points dans les graphicsPath
            jGP.Transform(TranslationTransform);
            // RotateAt multiplies into whatever the matrix holds, which is why the matrix is
            // replaced by identity right after.
            RotationTransform.RotateAt(angle, centreRotation);
            jGP.Transform(RotationTransform);
            pPoint.X = jGP.PathPoints[0].X;
            pPoint.Y = jGP.PathPoints[0].Y;
            RotationTransform.Dispose();
            RotationTransform = new System.Drawing.Drawing2D.Matrix(1, 0, 0, 1, 0, 0);
            return pPoint;
        }

        /// <summary>
        /// Rotates the given path in place around centreRotation with the same shared matrix as
        /// RotatePoint; the returned path is the argument itself, not a copy.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath RotateGraphicsPath(float angle, System.Drawing.Drawing2D.GraphicsPath gpOriginal, PointF centreRotation)
        {
            System.Drawing.Drawing2D.GraphicsPath jgPathHCercle = gpOriginal;
            jgPathHCercle.Transform(TranslationTransform);
            RotationTransform.RotateAt(angle, centreRotation);
            jgPathHCercle.Transform(RotationTransform);
            RotationTransform.Dispose();
            RotationTransform = new System.Drawing.Drawing2D.Matrix(1, 0, 0, 1, 0, 0);
            return jgPathHCercle;
        }

        #endregion

        /// <summary>
        /// Loads a theme file from the Theme folder under the application's start-up directory and
        /// copies its stored colours, fonts and flags onto the gauge; a missing file leaves the
        /// gauge unchanged. Colours are stored as ARGB integers and rebuilt with Color.FromArgb,
        /// and the rib position is stored as its integer enum value. Properties not assigned here
        /// keep their current values.
        /// </summary>
        public override void AppliquerTheme(string nomTheme)
        {
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\Theme\\" + nomTheme))
            {
                GaugePeldaria gn = GaugePeldaria.DeSerializeGauge(System.Windows.Forms.Application.StartupPath + "\\Theme\\" + nomTheme);

                this.CouleurPoliceUnite = Color.FromArgb(gn._couleurUnite);

                this.CouleurBordureExt1 = Color.FromArgb(gn._couleurBordureExt1);
                this.CouleurBordureExt2 = Color.FromArgb(gn._couleurBordureExt2);
                this.CouleurBordureInt1 = Color.FromArgb(gn._couleurBordureInt1);
                this.CouleurBordureInt2 = Color.FromArgb(gn._couleurBordureInt2);
                this.PositionNervure = (Module_KiGauges.Nervure)gn._positionNervure;
                this.CouleurNervure = Color.FromArgb(gn._couleurNervure);
                this.CouleurContours = Color.FromArgb(gn._couleurContour);

                this.TracerBarreMarquages = gn._tracerBarreMarquage;
                this.CouleurMarquage = Color.FromArgb(gn._couleurMarquage);
                this.CouleurSousDiv = Color.FromArgb(gn._couleurSousDivision);
                this.PoliceMarquages = (Font)gn._policeMarquage;
                this.CouleurPoliceMarquages = Color.FromArgb(gn._couleurPoliceMarquage);
                this.CouleurOmbreVoyant = Color.FromArgb(gn._couleurOmbreVoyant);
                this.CouleurSeuilExt = Color.FromArgb(gn._couleurSeuilExt);
                this.CouleurSeuilInt = Color.FromArgb(gn._couleurSeuilInt);
                this.PoliceSeuils = (Font)gn._policeSeuil;
                this.CouleurPoliceSeuils = Color.FromArgb(gn._couleurPoliceSeuil);

                this.PoliceValeur = (Font)gn._policeValeur;
                this.CouleurPoliceValeur = Color.FromArgb(gn._couleurPoliceValeur);
                this.CouleurIntIndicateur1 = Color.FromArgb(gn._couleurIndicateurInt1);
                this.CouleurIntIndicateur2 = Color.FromArgb(gn._couleurIndicateurInt2);
                this.CouleurExtIndicateur = Color.FromArgb(gn._couleurIndicateurExt);
                this.TracerContoursAiguille = gn._tracerContourAiguille;
                this.CouleurAxeInterne = Color.FromArgb(gn._couleurAxeInterne);
                this.CouleurAxeExterne = Color.FromArgb(gn._couleurAxeExterne);
                this.CouleurAxeContours = Color.FromArgb(gn._couleurAxeContours);

                this.CouleurFondJauge = Color.FromArgb(gn._couleurFondJauge);


                this.NomTheme = nomTheme;
                // Refresh repaints at once, so the new colours and fonts show without waiting for
                // the next invalidation.
                this.Refresh();
            }
        }


        #endregion
    }
}
