/*
 * Draws a rectangular digital readout: an optional title, a gradient double border, a background
 * with an optional image, an optional alarm lamp, and the current value with its unit sized to
 * fit. On every paint DrawKiGauge first calls CreerRegions, which derives the rectangles, margin
 * and border sizes from the control size, and then draws each part in order.
 * CreerContoursAfficheur builds the rounded inset outlines that the border, the background and the
 * clipping all share. DrawVoyant, or DrawKiGauge when there is no lamp, sets positionValeur, which
 * DrawValeurEtUnite and DecoupeJauge both read afterwards.
 */
using System.Drawing;
using System;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Resources;
using NormeLia;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Xml.Schema;
using System.Drawing.Text;

namespace NormeLia.Gauges
{
    public class Digital_DalsaTia : BaseKiGauge
    {
        #region Efface ZONES
        /// <summary>
        /// Corner radius of the outline. CreerRegions sets it to a fortieth of the smaller gauge
        /// side, but every CreerContoursAfficheur call overwrites it with its own radius argument.
        /// </summary>
        private float rayonArrondiBordure = 0;
        /// <summary>
        /// Gap between the border and the lamp or text, one twentieth of the smaller gauge side.
        /// </summary>
        private float marge = 0;
        /// <summary>
        /// Border thickness: a tenth of the smaller gauge side when TracerBordure is on, otherwise
        /// 0, so the background then reaches the gauge edge.
        /// </summary>
        private float largeurBordure = 0;
        /// <summary>
        /// A fiftieth of the smaller gauge side, with or without a border; corner radii and the
        /// inner border inset are multiples of it.
        /// </summary>
        private float intervBordure = 0;

        /// <summary>
        /// This is the left x of the value text. DrawVoyant sets it when the lamp is shown,
        /// otherwise DrawKiGauge does.
        /// </summary>
        private float positionValeur = 0;
        #endregion

        #region CONSTRUCTOR
        //
        // Constructors
        //
        public Digital_DalsaTia()
            : base()
        {
            InitializeComponent();
            _jaugeType = Module_KiGauges.TypesJauges.simpleAfficheur; //à l'init
            InitializeKiGauge();
            CreerRegions();
        }
        #endregion
        #region METHODS
        //
        // Methods
        //
        protected override void DrawKiGauge(PaintEventArgs e)
        {

            System.Drawing.Graphics jGr = e.Graphics;
            jGr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            jGr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // Layout is recomputed on each paint, so a resize or a change to the title or border
            // flags takes effect without a separate layout call.
            CreerRegions();

            if (AfficherTitre && rectTitre.Height > 0)
            {
                DrawTitre(jGr);
            }
            // A zero-width gauge rectangle skips the border, background, lamp and value entirely.
            if (rectJauge.Width > 0)
            {

                DrawBordure(jGr);
                DrawFond(jGr);
                if (AfficherVoyantAlarme)
                {
                    DrawVoyant(jGr);
                }
                else
                {
                    // Without the lamp the value starts just inside the border and margin;
                    // DrawVoyant otherwise moves this start to the right of the lamp.
                    positionValeur = rectJauge.X + largeurBordure + marge;
                }
                if (AfficherValeur)
                {
                    DrawValeurEtUnite(jGr);
                }
            }

            // Clipping runs after drawing because DecoupeJauge reads the positionValeur set during
            // this paint; the flag is cleared so the region is rebuilt only when it is set again.
            if (redecoupageNecessaire)
            {
                redecoupageNecessaire = false;
                DecoupeJauge();
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }
        /// <summary>
        /// With a transparent background, the region keeps only the value area when the title, lamp
        /// and border are all hidden; otherwise it keeps the rounded outline plus the title
        /// outline. Without transparency the region is the whole client rectangle.
        /// </summary>
        private void DecoupeJauge()
        {
            //découpe le contour extérieur de l'afficheur en fonction des éléments que l'on souhaite montrer ou non.

            GraphicsPath gPath;
            if (_enableTransparentBackground)
            {
                if(!AfficherTitre && !AfficherVoyantAlarme && !TracerBordure)
                {
                    // This is the same value area that DrawValeurEtUnite uses; because rectJauge
                    // starts at x 0, its width runs from positionValeur to the inner right edge.
                    RectangleF rectReel = new RectangleF(positionValeur, rectJauge.Y + largeurBordure + marge, rectJauge.Width - largeurBordure - marge - positionValeur, rectJauge.Height - largeurBordure * 2 - marge * 2);
                    gPath = new GraphicsPath();
                    gPath.AddRectangle(rectReel);
                }
                else
                {
                    if (TracerBordure)
                    {
                        // One pixel beyond the outer border path, which DrawBordure builds at
                        // offset 0 with radius intervBordure*5, so its outline pen stays inside
                        // the region.
                        gPath = CreerContoursAfficheur(-1, intervBordure * 5 + 1.0f);
                    }
                    else
                    {
                        // With no border, largeurBordure is 0 and the offset becomes -1: one pixel
                        // outside the background path that DrawFond builds at offset
                        // largeurBordure with radius intervBordure*2.
                        float offSet = intervBordure * 2;
                        gPath = CreerContoursAfficheur(largeurBordure - 1, offSet + 1);
                    }
                    if (AfficherTitre && titreContoursPath != null)
                    {
                        gPath.AddPath(titreContoursPath, false);
                    }
                }
            }
            else
            {
                gPath = new GraphicsPath();
                gPath.AddRectangle(new RectangleF(0, 0, Width, Height));
            }

            this.Region = new Region(gPath);

            gPath.Dispose();
        }
        /// <summary>
        /// Outer path at offset 0 and inner path at three steps, each filled top to bottom and
        /// outlined when TracerBordure is on. For a 100-pixel smaller side, border 10 and step 2
        /// give an outer corner radius of 10 and an inner offset and radius of 6.
        /// </summary>
        private void DrawBordure(System.Drawing.Graphics jGr)
        {
            GraphicsPath gPathExt;
            GraphicsPath gPathInt;
            gPathExt = CreerContoursAfficheur(0, intervBordure * 5);
            gPathInt = CreerContoursAfficheur(intervBordure * 3, intervBordure * 3);

            if (TracerBordure)
            {
                LinearGradientBrush lGrExt = new LinearGradientBrush(new PointF(gPathExt.GetBounds().X, gPathExt.GetBounds().Top), new PointF(gPathExt.GetBounds().X, gPathExt.GetBounds().Bottom), CouleurBordureExt1, CouleurBordureExt2);
                jGr.FillPath((Brush)lGrExt, gPathExt);

                Pen pCont = new Pen(CouleurContours);
                jGr.DrawPath(pCont, gPathExt);

                LinearGradientBrush lGrInt = new LinearGradientBrush(new PointF(gPathInt.GetBounds().X, gPathInt.GetBounds().Top), new PointF(gPathInt.GetBounds().X, gPathInt.GetBounds().Bottom), CouleurBordureInt1, CouleurBordureInt2);
                jGr.FillPath((Brush)lGrInt, gPathInt);

                pCont = new Pen(CouleurNervure);
                jGr.DrawPath(pCont, gPathInt);
                lGrExt.Dispose();
                lGrInt.Dispose();
                pCont.Dispose();
            }
            gPathExt.Dispose();
            gPathInt.Dispose();
        }
        /// <summary>
        /// Fills the area inside the border, with a corner radius of two steps, then stretches
        /// ImageFond over the path bounds, clipped to that rounded shape, and finally outlines it.
        /// </summary>
        private void DrawFond(System.Drawing.Graphics jGr)
        {

            GraphicsPath gPath;

            float offSet = intervBordure * 2;
            gPath = CreerContoursAfficheur(largeurBordure, offSet);
            SolidBrush sBrush = new SolidBrush(CouleurFondJauge);
            jGr.FillPath((Brush)sBrush, gPath);

            if (ImageFond != null)
            {
                jGr.Clip = new Region(gPath);
                jGr.DrawImage(ImageFond, gPath.GetBounds());
                jGr.ResetClip();
            }

            Pen pCont = new Pen(CouleurContours);
            jGr.DrawPath(pCont, gPath);

            gPath.Dispose();
            sBrush.Dispose();
            pCont.Dispose();
        }
        /// <summary>
        /// Returns a rectangle inset by decalage on every side of rectJauge, with corners of radius
        /// rayonArrondi, traced clockwise from the top edge; each corner arc sits in a 2r square.
        /// Example: Right 100, decalage 2, r 3 place the top-right arc box at x 100-2-6 = 92.
        /// </summary>
        private GraphicsPath CreerContoursAfficheur(float decalage, float rayonArrondi)
        {
            GraphicsPath gPath = new GraphicsPath();
            rayonArrondiBordure = rayonArrondi;
            gPath = new GraphicsPath();
            gPath.AddLine(rectJauge.X + decalage + rayonArrondiBordure, rectJauge.Y + decalage, rectJauge.Right - rayonArrondiBordure * 2 - decalage, rectJauge.Y + decalage);//h
            gPath.AddArc(rectJauge.Right - decalage - rayonArrondiBordure * 2, rectJauge.Y + decalage, rayonArrondiBordure * 2, rayonArrondiBordure * 2, 270, 90);//a
            gPath.AddLine(rectJauge.Right - decalage, rectJauge.Y + rayonArrondiBordure + decalage, rectJauge.Right - decalage, rectJauge.Bottom - rayonArrondiBordure - decalage);//d
            gPath.AddArc(rectJauge.Right - decalage - rayonArrondiBordure * 2, rectJauge.Bottom - decalage - rayonArrondiBordure * 2, rayonArrondiBordure * 2, rayonArrondiBordure * 2, 0, 90);//a
            gPath.AddLine(rectJauge.Right - decalage - rayonArrondiBordure, rectJauge.Bottom - decalage, rectJauge.X + rayonArrondiBordure + decalage, rectJauge.Bottom - decalage);//b
            gPath.AddArc(rectJauge.X + decalage, rectJauge.Bottom - decalage - rayonArrondiBordure * 2, rayonArrondiBordure * 2, rayonArrondiBordure * 2, 90, 90);//a
            gPath.AddLine(rectJauge.X + decalage, rectJauge.Bottom - rayonArrondiBordure - decalage, rectJauge.X + decalage, rectJauge.Y + rayonArrondiBordure + decalage);//g
            gPath.AddArc(rectJauge.X + decalage, rectJauge.Y + decalage, rayonArrondiBordure * 2, rayonArrondiBordure * 2, 180, 90);//a
            return gPath;
        }
        private void DrawVoyant(System.Drawing.Graphics jGr)
        {
            if (timerAlarme != null)
            {
                // In alarm the timer is switched on only when VoyantClignotant is set and the
                // timer is not already running, so a running timer is left alone; out of alarm it
                // is always stopped.
                if (EnAlarme)
                {
                    if (!timerAlarme.Enabled)
                    {
                        timerAlarme.Enabled = VoyantClignotant;
                    }
                }
                else
                {
                    timerAlarme.Enabled = false;
                }
            }

            // The disc radius is a sixth of the smaller side, and the ring adds a third of that.
            // Example: a 120x60 gauge without a border gives radius 10, ring 3.33, margin 3,
            // centre x 16.33, and positionValeur 16.33+13.33+3 = 32.67.
            float rayonMini = Math.Min(rectJauge.Width, rectJauge.Height) / 6;
            float rayonEpaisseur = rayonMini / 3;

            PointF pntVoyant = new PointF(rectJauge.X + largeurBordure + marge + rayonEpaisseur + rayonMini, rectJauge.Y + rectJauge.Height / 2);
            positionValeur = pntVoyant.X + rayonEpaisseur + rayonMini + marge;

            RectangleF rectVoyant = new RectangleF(pntVoyant.X - rayonMini - rayonEpaisseur, pntVoyant.Y - rayonMini - rayonEpaisseur, (rayonMini + rayonEpaisseur) * 2, (rayonMini + rayonEpaisseur) * 2);

            // The shadow covers both disc and ring, fading downward from the shadow colour at
            // alpha 150 to transparent.
            LinearGradientBrush lgrOmbre = new LinearGradientBrush(rectVoyant, Color.FromArgb(150, CouleurOmbreVoyant), Color.Transparent, LinearGradientMode.Vertical);
            jGr.FillEllipse((Brush)lgrOmbre, rectVoyant);


            Color couleurVoyant = CouleurVoyantInactif;
            // alarmeBlink paints the inactive colour, the same as inactif; only alarmeFlash shows
            // CouleurVoyantAlarme.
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


            SolidBrush sBrush = new SolidBrush(couleurVoyant);
            jGr.FillEllipse((Brush)sBrush, pntVoyant.X - rayonMini, pntVoyant.Y - rayonMini, rayonMini * 2, rayonMini * 2);

            GraphicsPath gPath = new GraphicsPath();
            // The highlight is inset by a fifth of the radius, is brightest a fifth of its height
            // from its top, and fades to transparent at its edge.
            float offsetBrillant = rayonMini * 1 / 5;
            RectangleF rectBrillant = new RectangleF(pntVoyant.X - rayonMini + offsetBrillant, pntVoyant.Y - rayonMini + offsetBrillant, (rayonMini - offsetBrillant) * 2, (rayonMini - offsetBrillant) * 2);
            gPath.AddEllipse(rectBrillant);

            PathGradientBrush pgBrush = new PathGradientBrush(gPath);
            pgBrush.CenterPoint = new PointF(rectBrillant.Left + rectBrillant.Width / 2, rectBrillant.Top + rectBrillant.Height / 5);
            pgBrush.CenterColor = Color.FromArgb(150, Color.White);
            Color[] pgBrushSurroundColor = { Color.Transparent };
            pgBrush.SurroundColors = pgBrushSurroundColor;

            jGr.FillEllipse((Brush)pgBrush, rectBrillant);

            lgrOmbre.Dispose();
            sBrush.Dispose();
            gPath.Dispose();
            pgBrush.Dispose();
        }
        /// <summary>
        /// The value is right-aligned in the area right of positionValeur, with the unit at half
        /// size to its right. The font grows from 3 in 0.5 steps until value, space and unit no
        /// longer fit in width or height, then steps back once.
        /// </summary>
        private void DrawValeurEtUnite(System.Drawing.Graphics jGr)
        {
            StringFormat sFaFar = Module_KiGauges.GetStringFormat(StringAlignment.Far, StringAlignment.Center);
            StringFormat sFaFarFar = Module_KiGauges.GetStringFormat(StringAlignment.Far, StringAlignment.Far);
            RectangleF rectReel = new RectangleF(positionValeur, rectJauge.Y + largeurBordure + marge, rectJauge.Width - largeurBordure - marge - positionValeur, rectJauge.Height - largeurBordure * 2 - marge * 2);

            string texteValeur = ValeurActuelle.ToString(formatValeurs) + " " + UniteTexte;
            Font maPoliceValeur = new Font(PoliceValeur.FontFamily, 3.0f, PoliceValeur.Style);

            // The first size tested is 3.5, so the value font never goes below 3. Example: if 12.5
            // is the first size too big, the value uses 12 and the unit 6.25, since the unit is
            // sized from the last size tried.
            float saille = 3.0f;
            do
            {
                saille = saille + 0.5f;
                maPoliceValeur = new Font(maPoliceValeur.FontFamily, saille, PoliceValeur.Style);
            } while (jGr.MeasureString(texteValeur, maPoliceValeur).Width < rectReel.Width && jGr.MeasureString(texteValeur, maPoliceValeur).Height < rectReel.Height);
            // The value is drawn in Regular style whatever PoliceValeur.Style is, even though the
            // loop measured with that style.
            maPoliceValeur = new Font(maPoliceValeur.FontFamily, saille - 0.5f, FontStyle.Regular);

            Font maPoliceUnite2 = new Font(PoliceValeur.FontFamily, saille * 0.5f, PoliceValeur.Style);
            float largeurTexteUnite = jGr.MeasureString(UniteTexte, maPoliceUnite2).Width;
            ;
            if (AfficherUnite)
            {
                SolidBrush sBrush = new SolidBrush(CouleurPoliceUnite);
                jGr.DrawString(UniteTexte, maPoliceUnite2, (Brush)sBrush, rectReel, sFaFar);
                sBrush.Dispose();
            }
            // The unit width is subtracted even when the unit is hidden, so the value stays in the
            // same place either way.
            rectReel.Width = rectReel.Width - largeurTexteUnite;

            texteValeur = ValeurActuelle.ToString(formatValeurs);
            SolidBrush sBrush2 = new SolidBrush(CouleurPoliceValeur);
            jGr.DrawString(texteValeur, maPoliceValeur, (Brush)sBrush2, rectReel, sFaFar);
            sBrush2.Dispose();
            maPoliceUnite2.Dispose();
            maPoliceValeur.Dispose();
        }
        /// <summary>
        /// Places a title strip at the top (wrapped title height plus 4, or 0 when hidden or empty)
        /// and the gauge rectangle below it, both one pixel smaller than the control. Sizes then
        /// come from the smaller side of rectJauge after ForcerTaille. Example: for a 200x100 area,
        /// pasCadran is 10, marge 5, corner radius 2.5, border 10 with TracerBordure or 0 without,
        /// and intervBordure 2.
        /// </summary>
        protected override void CreerRegions()
        {
            float largeurDispo = this.Width - 1;
            // A temporary Graphics is used for measuring because this method also runs outside
            // painting, for example from the constructor.
            System.Drawing.Graphics jGr = this.CreateGraphics();
            float tailleTextTitre = jGr.MeasureString(TexteTitre, PoliceTitre, this.Width - 1).Height;
            jGr.Dispose();

            if (AfficherTitre && !string.IsNullOrEmpty(TexteTitre))
            {
                rectTitre = new RectangleF(0, 0, this.Width - 1, tailleTextTitre + 4);
            }
            else
            {
                rectTitre = new RectangleF(0, 0, this.Width - 1, 0);
            }

            largeurDispo = this.Width - 1;

            rectJauge = new RectangleF(0, rectTitre.Bottom, (float)this.Width - 1, this.Height - rectTitre.Height - 1);

            ForcerTaille();

            //determine les zones de dimensionnement des éléments pour la jauge

            float pasCadran = Math.Min(rectJauge.Width, rectJauge.Height) / 10;


            rayonArrondiBordure = Math.Min(rectJauge.Width, rectJauge.Height) / 40;
            marge = Math.Min(rectJauge.Width, rectJauge.Height) / 20;
            largeurBordure = 0;
            if (TracerBordure)
            {
                largeurBordure = pasCadran;
                intervBordure = largeurBordure / 5;
            }
            else
            {
                intervBordure = pasCadran / 5;
            }
        }

        /// <summary>
        /// Deserializes a gauge from the Theme folder under the start-up path and copies its ARGB
        /// colours, fonts and flags into this gauge, including marking, needle and axis settings
        /// that this class's drawing does not use. A missing file leaves the gauge and NomTheme
        /// unchanged.
        /// </summary>
        public override void AppliquerTheme(string nomTheme)
        {
            if (System.IO.File.Exists(Application.StartupPath + @"\Theme\" + nomTheme))
            {
                GaugePeldaria maJauge = GaugePeldaria.DeSerializeGauge(Application.StartupPath + @"\Theme\" + nomTheme); 
               

                CouleurPoliceUnite = Color.FromArgb(maJauge._couleurUnite);
             
                CouleurBordureExt1 = Color.FromArgb(maJauge._couleurBordureExt1);
                CouleurBordureExt2 = Color.FromArgb(maJauge._couleurBordureExt2);
                CouleurBordureInt1 = Color.FromArgb(maJauge._couleurBordureInt1);
                CouleurBordureInt2 = Color.FromArgb(maJauge._couleurBordureInt2);

                PositionNervure = (Module_KiGauges.Nervure)maJauge._positionNervure;
                CouleurNervure = Color.FromArgb(maJauge._couleurNervure); ;
                CouleurContours = Color.FromArgb(maJauge._couleurContour); ;


                TracerBarreMarquages = maJauge._tracerBarreMarquage;
                CouleurMarquage = Color.FromArgb(maJauge._couleurMarquage);
                CouleurSousDiv = Color.FromArgb(maJauge._couleurSousDivision);
                PoliceMarquages = (System.Drawing.Font)maJauge._policeMarquage;
                CouleurPoliceMarquages = Color.FromArgb(maJauge._couleurPoliceMarquage);

                CouleurOmbreVoyant = Color.FromArgb(maJauge._couleurOmbreVoyant);

                CouleurSeuilExt = Color.FromArgb(maJauge._couleurSeuilExt);
                CouleurSeuilInt = Color.FromArgb(maJauge._couleurSeuilInt);
                PoliceSeuils = (System.Drawing.Font)maJauge._policeSeuil;
                CouleurPoliceSeuils = Color.FromArgb(maJauge._couleurPoliceSeuil);

                PoliceValeur = (System.Drawing.Font)maJauge._policeValeur;
                CouleurPoliceValeur = Color.FromArgb(maJauge._couleurPoliceValeur);

                CouleurIntIndicateur1 = Color.FromArgb(maJauge._couleurIndicateurInt1);
                CouleurIntIndicateur2 = Color.FromArgb(maJauge._couleurIndicateurInt2);
                CouleurExtIndicateur = Color.FromArgb(maJauge._couleurIndicateurExt);
                TracerContoursAiguille = maJauge._tracerContourAiguille;


                CouleurAxeInterne = Color.FromArgb(maJauge._couleurAxeInterne);
                CouleurAxeExterne = Color.FromArgb(maJauge._couleurAxeExterne);
                CouleurAxeContours = Color.FromArgb(maJauge._couleurAxeContours);

                CouleurFondJauge = (Color.FromArgb(maJauge._couleurFondJauge));



                NomTheme = nomTheme;
                // Refresh repaints immediately, so the theme shows without waiting for another
                // invalidation.
                this.Refresh();
            }
        }
        #endregion

        #region Auto-generated

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
