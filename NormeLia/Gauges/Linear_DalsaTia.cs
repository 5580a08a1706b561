using System;
using System.Drawing;
using System.Windows.Forms;

namespace NormeLia.Gauges
{
    /// <summary>
    /// Linear DalsaTia 
    /// </summary>
    public partial class Linear_DalsaTia : BaseKiGauge
    {    

        #region Constructeurs, Initialisation
        /// <summary>
        /// Constructeur
        /// </summary>
        public Linear_DalsaTia() 
        {
            InitializeComponent();

            // The gauge type is set before InitializeKiGauge and CreerRegions run.
            _jaugeType= Module_KiGauges.TypesJauges.jaugeBarre;

            InitializeKiGauge();
            // This fills the layout fields before the first paint.
            CreerRegions();
        }    
        #endregion
        #region Dessins
        /// <summary>
        /// Dessine la jauge et ses composants
        /// </summary>
        /// <param name="e">pour le dessin</param>
        protected override void DrawKiGauge(PaintEventArgs e) 
        {
            System.Drawing.Graphics jGr = e.Graphics;
            jGr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            jGr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // Layout is recomputed on every paint from the current Width, Height and title, so a
            // resize or a title change needs no separate layout step before painting.
            CreerRegions();
            if (AfficherTitre && rectTitre.Height > 0) 
                DrawTitre(jGr);
            if (rectJauge.Width > 0) 
            {
                System.Drawing.RectangleF rectCadran;

                DrawBordure(jGr);
                // DrawFond sets largeurLexanHaut and largeurLexanBas, which the dial rectangle,
                // DrawVoyant and DrawValeurEtUnite read below, so it must stay ahead of them.
                DrawFond(jGr);
                if (Orientation == Module_KiGauges.Orientations.horizontale)
                    rectCadran = new System.Drawing.RectangleF(rectJauge.X+largeurBordure+marge+largeurLexanHaut,rectJauge.Y+largeurBordure+marge,rectJauge.Width-largeurBordure*2-marge*2-largeurLexanHaut-largeurLexanBas,rectJauge.Height-largeurBordure*2-marge*2);
                else
                    rectCadran = new System.Drawing.RectangleF(rectJauge.X+largeurBordure+marge,rectJauge.Y+largeurBordure+marge+largeurLexanHaut,rectJauge.Width-largeurBordure*2-marge*2,rectJauge.Height-largeurBordure*2-marge*2-largeurLexanHaut-largeurLexanBas);
                if (AfficherVoyantAlarme)
                    DrawVoyant(jGr, rectCadran);
                if (AfficherValeur||AfficherUnite) 
                    DrawValeurEtUnite(jGr,  rectCadran);
                // The zones and scale are drawn after the value box and the alarm light, so where
                // they overlap the scale is painted on top.
                if (Orientation == Module_KiGauges.Orientations.horizontale)
                    DrawJaugeHorizontale(jGr,rectCadran);
                else
                    DrawJaugeVerticale(jGr,rectCadran);
            }
            // The flag is cleared before the region is rebuilt, so each request recuts the region
            // once and later paints skip it.
            if (redecoupageNecessaire) 
            {
                redecoupageNecessaire = false;
                DecoupeJauge();
            }
        }


        /// <summary>
        /// Dessine le fond du contrôle
        /// </summary>
        /// <param name="e">Pour le dessin</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }
        #endregion
        #region Découpes de la jauge
        /// <summary>
        /// Coupe les endroits non visibles pour laisser apparaître les composants 
        /// graphiques en-dessous pour donner l'impression d'avoir une région "transparente"
        /// redécoupe la jauge (forme, ombre...)
        /// </summary>
        private void DecoupeJauge() 
        {
            System.Drawing.Drawing2D.GraphicsPath pathTemp;
            
            if (_enableTransparentBackground) 
            {
                // The region is one pixel wider than the outer border outline (offset -1) and its
                // radius is one pixel larger (intervBordure*5+1). This keeps the antialiased edge
                // of the border inside the region. Everything outside this outline, and outside
                // the title outline if present, is cut out of the control.
                pathTemp = CreerContoursJauge(-1,intervBordure*5+1);
                if (AfficherTitre && titreContoursPath != null) 
                    pathTemp.AddPath(titreContoursPath,false);
            }
            else 
            {
                // Without transparency the region covers the whole client rectangle, replacing any
                // shaped region set before.
                pathTemp = new System.Drawing.Drawing2D.GraphicsPath();
                pathTemp.AddRectangle(new System.Drawing.RectangleF(0,0,Width,Height));
            }
            this.Region = new System.Drawing.Region(pathTemp);
            pathTemp.Dispose();
        }
        #endregion
        #region Fonctions de la jauge



        private void DrawBordure(System.Drawing.Graphics jGr) 
        {
            System.Drawing.Drawing2D.GraphicsPath pathGlobal, pathInt;

            pathGlobal = CreerContoursJauge(0,intervBordure*5);
            // The inner band is inset by three fifths of the outer radius and has a matching
            // radius. Both bands are filled with a vertical gradient from top to bottom.
            pathInt = CreerContoursJauge(intervBordure*3,intervBordure*3);

            if (TracerBordure) 
            {
                System.Drawing.Drawing2D.LinearGradientBrush brushTemp = 
                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.PointF(pathGlobal.GetBounds().X,pathGlobal.GetBounds().Top),new System.Drawing.PointF(pathGlobal.GetBounds().X,pathGlobal.GetBounds().Bottom),CouleurBordureExt1,CouleurBordureExt2);
                jGr.FillPath(brushTemp,pathGlobal);
                System.Drawing.Pen penTemp = new System.Drawing.Pen(CouleurContours);
                jGr.DrawPath(penTemp,pathGlobal);

                System.Drawing.Drawing2D.LinearGradientBrush brushInt = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.PointF(pathInt.GetBounds().X,pathInt.GetBounds().Top),new System.Drawing.PointF(pathInt.GetBounds().X,pathInt.GetBounds().Bottom),CouleurBordureInt1,CouleurBordureInt2);
                jGr.FillPath(brushInt,pathInt);
                penTemp = new System.Drawing.Pen(CouleurNervure);
                jGr.DrawPath(penTemp,pathInt);
                brushTemp.Dispose();
                brushInt.Dispose();
                penTemp.Dispose();
            }
            // The outline paths are released whether or not the border was drawn.
            pathGlobal.Dispose();
            pathInt.Dispose();
        }

        /// <summary>
        /// Dessine le fond de la jauge
        /// </summary>
        /// <param name="jGr">Pour le dessin</param>
        private void DrawFond(System.Drawing.Graphics jGr) 
        {
            System.Drawing.Drawing2D.GraphicsPath pathTemp;
            float tempDecalage;
            System.Drawing.RectangleF rectCadran;
            System.Drawing.SolidBrush brushTemp;
            tempDecalage = intervBordure*2;
            // The background fill is inset by the border width, with a smaller corner radius
            // (intervBordure*2) than the outer border.
            pathTemp = CreerContoursJauge(largeurBordure,tempDecalage);
            jGr.Clip = new System.Drawing.Region(pathTemp);
            brushTemp = new SolidBrush(CouleurFondJauge);
            jGr.FillPath(brushTemp,pathTemp);
            // The image is drawn unscaled, with its top-left corner just outside the left edge of
            // the fill and one pixel below its top. The clip crops it to the rounded fill shape.
            if (ImageFond != null) 
            {
                jGr.Clip = new System.Drawing.Region(pathTemp);
                System.Drawing.Rectangle rectSrc = new System.Drawing.Rectangle((int)pathTemp.GetBounds().X-1,(int)pathTemp.GetBounds().Y+1,(int)pathTemp.GetBounds().Width+2,(int)pathTemp.GetBounds().Height+2);
                jGr.DrawImageUnscaledAndClipped(ImageFond,rectSrc);
                jGr.ResetClip();
            }
            if (Orientation == Module_KiGauges.Orientations.horizontale)
            {
                if (AfficherVoyantAlarme)
                    largeurLexanHaut = rectJauge.Width/10;
                else
                    largeurLexanHaut = rectJauge.Width/30;
                if (AfficherValeur||AfficherUnite)
                {
                    if (AfficherValeur)
                        largeurLexanBas = rectJauge.Width/6;
                    else
                        largeurLexanBas = rectJauge.Width/10;
                }
                else
                    largeurLexanBas = rectJauge.Width/30;
            }
            else //Orientation == Module_KiGauges.Orientations.verticale
            {
                if (AfficherVoyantAlarme)
                    largeurLexanHaut = rectJauge.Height/10;
                else
                    largeurLexanHaut = rectJauge.Height/30;
                if (AfficherValeur||AfficherUnite)
                    largeurLexanBas = rectJauge.Height/12;
                else
                    largeurLexanBas = rectJauge.Height/30;
            }
            if (Orientation == Module_KiGauges.Orientations.horizontale)
                rectCadran = new System.Drawing.RectangleF(rectJauge.X+largeurBordure+marge+largeurLexanHaut,rectJauge.Y+largeurBordure+marge,rectJauge.Width-largeurBordure*2-marge*2-largeurLexanHaut,rectJauge.Height-largeurBordure*2-marge*2-largeurLexanBas);
            else
                rectCadran = new System.Drawing.RectangleF(rectJauge.X+largeurBordure+marge,rectJauge.Y+largeurBordure+marge+largeurLexanHaut,rectJauge.Width-largeurBordure*2-marge*2,rectJauge.Height-largeurBordure*2-largeurLexanHaut-largeurLexanBas-marge*2);

            // The clip is reset before the outline is stroked, so the half of the pen that lies
            // outside the path is not cut off.
            jGr.ResetClip();
            System.Drawing.Pen penTemp = new System.Drawing.Pen(CouleurContours);
            jGr.DrawPath(penTemp,pathTemp);

            pathTemp.Dispose();
            brushTemp.Dispose();
            penTemp.Dispose();
        }

        /// <summary>
        /// Crée les contours internes et externes de la jauge
        /// </summary>
        /// <param name="decalage">Pour le décalage global de la jauge</param>
        /// <param name="rayonArrondi">Rayon de l'arrondi de la jauge</param>
        /// <returns>Un graphicPath qui contient les contours
        /// </returns>
        private System.Drawing.Drawing2D.GraphicsPath CreerContoursJauge(float decalage,float rayonArrondi) 
        {
            // Builds a rounded rectangle inset by decalage on every side, with corner radius
            // rayonArrondi. The arcs run clockwise from the top-right corner (270°, 0°, 90°,
            // 180°). GraphicsPath joins each segment to the next, so the outline is continuous.
            // This method also overwrites the rayonArrondiBordure field as a side effect.
            System.Drawing.Drawing2D.GraphicsPath pathGlobal = new System.Drawing.Drawing2D.GraphicsPath();

            // This assignment replaces the value CreerRegions put in rayonArrondiBordure, so after
            // any outline is built the field holds the radius of that last outline.
            rayonArrondiBordure = rayonArrondi;
            pathGlobal = new System.Drawing.Drawing2D.GraphicsPath();
            pathGlobal.AddLine(rectJauge.X+decalage+rayonArrondiBordure,rectJauge.Y+decalage,rectJauge.Right-rayonArrondiBordure*2-decalage,rectJauge.Y+decalage);
            pathGlobal.AddArc(rectJauge.Right-decalage-rayonArrondiBordure*2,rectJauge.Y+decalage,rayonArrondiBordure*2,rayonArrondiBordure*2,270,90);
            pathGlobal.AddLine(rectJauge.Right-decalage,rectJauge.Y+rayonArrondiBordure+decalage,rectJauge.Right-decalage,rectJauge.Bottom-rayonArrondiBordure-decalage);
            pathGlobal.AddArc(rectJauge.Right-decalage-rayonArrondiBordure*2,rectJauge.Bottom-decalage-rayonArrondiBordure*2,rayonArrondiBordure*2,rayonArrondiBordure*2,0,90);
            pathGlobal.AddLine(rectJauge.Right-decalage-rayonArrondiBordure,rectJauge.Bottom-decalage,rectJauge.X+rayonArrondiBordure+decalage,rectJauge.Bottom-decalage);
            pathGlobal.AddArc(rectJauge.X+decalage,rectJauge.Bottom-decalage-rayonArrondiBordure*2,rayonArrondiBordure*2,rayonArrondiBordure*2,90,90);
            pathGlobal.AddLine(rectJauge.X+decalage,rectJauge.Bottom-rayonArrondiBordure-decalage,rectJauge.X+decalage,rectJauge.Y+rayonArrondiBordure+decalage);
            pathGlobal.AddArc(rectJauge.X+decalage,rectJauge.Y+decalage,rayonArrondiBordure*2,rayonArrondiBordure*2,180,90);

            return pathGlobal;
        }

        /// <summary>
        /// Méthode qui dessine un voyant d'alarme.
        /// </summary>
        /// <param name="jGr">Pour le dessin</param>
        /// <param name="rectCadran">Redduit à cause de l'arrondi </param>
        private void DrawVoyant(System.Drawing.Graphics jGr, System.Drawing.RectangleF rectCadran) 
        {

            float rayon, ombre;
            System.Drawing.PointF pCenter;
            //Gestion des alarmes
            if (timerAlarme != null) 
            {
                if (EnAlarme) 
                {
                    if (!timerAlarme.Enabled)
                        timerAlarme.Enabled = VoyantClignotant;
                }
                else
                    timerAlarme.Enabled = false;
            }

            if (Orientation == Module_KiGauges.Orientations.horizontale) 
            {
                // The light must fit both the left zone and the dial height. For example, with
                // largeurLexanHaut at 30 and an inner height of 56, the diameter box is 30, the
                // radius is 10 and the shadow ring is about 3.3 thick.
                float diametreRectVoyant;
                diametreRectVoyant=System.Math.Min(largeurLexanHaut ,rectJauge.Height-largeurBordure*2-marge*2);
                rayon = diametreRectVoyant/3;
                ombre = rayon/3;
                pCenter = new System.Drawing.PointF(rectJauge.X+largeurBordure+marge+largeurLexanHaut/2,rectCadran.Y+rectCadran.Height/2);
            }
            else 
            {
                rayon = largeurLexanHaut/3;
                ombre = rayon/3;
                // In vertical mode the light is centred across the width and pushed down so that
                // the top of its shadow touches the border-plus-margin line.
                pCenter = new System.Drawing.PointF(rectJauge.X+rectJauge.Width/2,rectJauge.Y+largeurBordure+marge+ombre+rayon);
            }
            System.Drawing.RectangleF ombreVoyant = new System.Drawing.RectangleF(pCenter.X-rayon-ombre,pCenter.Y-rayon-ombre,(rayon+ombre)*2,(rayon+ombre)*2);
            System.Drawing.Drawing2D.LinearGradientBrush brushOmbreVoyant =new System.Drawing.Drawing2D.LinearGradientBrush(ombreVoyant,Color.FromArgb(150, this.CouleurOmbreVoyant),System.Drawing.Color.Transparent,System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            jGr.FillEllipse(brushOmbreVoyant,ombreVoyant);

            System.Drawing.Color couleurVoyant = CouleurVoyantInactif;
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
                // alarmeBlink paints the inactive colour, the same as inactif. Only alarmeFlash
                // shows CouleurVoyantAlarme.
                case Module_KiGauges.EtatVoyantAlarme.alarmeBlink:
                    couleurVoyant = CouleurVoyantInactif;
                    break;
                default:
                    couleurVoyant = CouleurVoyantInactif;
                    break;
            }

            //Affichage Voyant
            System.Drawing.SolidBrush brushVoyant =new System.Drawing.SolidBrush(couleurVoyant);
            jGr.FillEllipse(brushVoyant,pCenter.X-rayon,pCenter.Y-rayon,rayon*2,rayon*2);
            //Reflet voyant
            System.Drawing.Drawing2D.GraphicsPath pathReflet = new System.Drawing.Drawing2D.GraphicsPath();
            float tailleReflet;
            System.Drawing.RectangleF rectReflet;
            // The highlight is inset by a fifth of the radius. Its gradient centre sits a fifth of
            // the way down, so it is brightest near the top and fades to transparent at the rim.
            tailleReflet = rayon*1/5;
            rectReflet = new System.Drawing.RectangleF(pCenter.X-rayon+tailleReflet,pCenter.Y-rayon+tailleReflet,(rayon-tailleReflet)*2,(rayon-tailleReflet)*2);
            pathReflet.AddEllipse(rectReflet);
            System.Drawing.Drawing2D.PathGradientBrush   brushPathRefec= new System.Drawing.Drawing2D.PathGradientBrush(pathReflet);
            brushPathRefec.CenterPoint = new System.Drawing.PointF(rectReflet.Left + rectReflet.Width / 2,rectReflet.Top + rectReflet.Height / 5);
            brushPathRefec.CenterColor = Color.FromArgb(150, Color.White);
            System.Drawing.Color[] colors = {System.Drawing.Color.Transparent};
            brushPathRefec.SurroundColors = colors;
            jGr.FillEllipse(brushPathRefec,rectReflet);
            //Libération
            brushOmbreVoyant.Dispose();
            brushVoyant.Dispose();
            pathReflet.Dispose();
            brushPathRefec.Dispose();
        }

        /// <summary>
        /// Dessine l'aiguille horizontale, la graduation horizontale, les zones de couleurs,
        /// les seuils, l'axe de rotation
        /// </summary>
        /// <param name="jGr">Pour le dessin</param>
        /// <param name="rectCadran">Pour le dessin</param>
        private void DrawJaugeHorizontale(System.Drawing.Graphics jGr,System.Drawing.RectangleF rectCadran) 
        {
            System.Drawing.RectangleF rectMesure;
            // The measuring bar is the middle half of the dial height, inset by an eighth of the
            // height at each end. For example, a dial 200 by 40 gives a bar 190 by 20, offset by 5
            // and 10.
            rectMesure = new System.Drawing.RectangleF(rectCadran.X+rectCadran.Height/8,
                rectCadran.Y+rectCadran.Height/4,
                rectCadran.Width-rectCadran.Height/4,
                rectCadran.Height/2);

            float tempValeur;
            // The value is clamped to ValeurDepart..ValeurFin so the filled bar never runs past
            // either end. ValeurFin must differ from ValeurDepart, because the range is a divisor
            // below.
            tempValeur = ValeurActuelle;
            tempValeur = System.Math.Max(tempValeur,ValeurDepart);
            tempValeur = System.Math.Min(tempValeur,ValeurFin);

            System.Drawing.Color [] colorsTemp={Color.FromArgb(150, CouleurAxeInterne),Color.FromArgb(150, CouleurAxeExterne),Color.FromArgb(150, CouleurAxeInterne)};
            System.Drawing.Drawing2D.LinearGradientBrush brushGauge = new System.Drawing.Drawing2D.LinearGradientBrush(rectMesure,colorsTemp[0],colorsTemp[2],System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            System.Drawing.Drawing2D.ColorBlend cb = new System.Drawing.Drawing2D.ColorBlend(3);
            cb.Colors[0] = colorsTemp[0];
            cb.Colors[1] = colorsTemp[1];
            cb.Colors[2] = colorsTemp[2];
            // The blend puts the middle colour at 30% across the bar, which gives an off-centre
            // highlight band. The same positions are used for the fill drawn next.
            cb.Positions[0] = 0f;
            cb.Positions[1] = 0.3f;
            cb.Positions[2] = 1f;
            brushGauge.InterpolationColors = cb;

            if (TracerBarreMarquages) 
                jGr.FillRectangle(brushGauge,rectMesure);
            float valActuel = 0f;
            // Worked example: with a range of 0 to 200 on a 400-pixel bar, a value of 50 fills 100
            // pixels. A value of 250 is clamped to 200 and fills all 400.
            valActuel = (tempValeur-ValeurDepart)*rectMesure.Width/(ValeurFin-ValeurDepart);
            System.Drawing.RectangleF rectIndicateur = new System.Drawing.RectangleF(
                rectMesure.X,rectMesure.Y,
                valActuel,
                rectMesure.Height);

            colorsTemp[0] = Color.FromArgb(255, CouleurIntIndicateur2);colorsTemp[1] = Color.FromArgb(255, CouleurIntIndicateur1);colorsTemp[2] = Color.FromArgb(255, CouleurIntIndicateur2);
            brushGauge = new System.Drawing.Drawing2D.LinearGradientBrush(rectMesure,colorsTemp[0],colorsTemp[2],System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            cb.Colors[0] = colorsTemp[0];
            cb.Colors[1] = colorsTemp[1];
            cb.Colors[2] = colorsTemp[2];
            cb.Positions[0] = 0f;
            cb.Positions[1] = 0.3f;
            cb.Positions[2] = 1f;
            brushGauge.InterpolationColors = cb;
            jGr.FillRectangle(brushGauge,rectIndicateur);

            // The zones are drawn over the fill, and the ticks and threshold markers are drawn
            // after them so they stay visible.
            DrawZonesAlarmesH(jGr, rectMesure);

            string max = "100";
            System.Drawing.Font TailleEcriture = new System.Drawing.Font(PoliceMarquages.FontFamily, 3, PoliceMarquages.Style);
            float tailleTemp = 3;     
            // The font grows from 3 in steps of 0.5 until the sample "100" is at least half the
            // bar height, then backs off one step. The result is the largest size tried that stays
            // under that height, and never less than 3.
            do 
            {
                tailleTemp+=0.5F;
                TailleEcriture = new System.Drawing.Font(TailleEcriture.FontFamily,tailleTemp,PoliceMarquages.Style);
                }while (jGr.MeasureString(max,TailleEcriture).Height<rectMesure.Height/2);
            TailleEcriture = new System.Drawing.Font(TailleEcriture.FontFamily,tailleTemp-0.5F,PoliceMarquages.Style);

            // This size is kept so the unit text in DrawValeurEtUnite uses it even when the scale
            // labels are hidden.
            taillePoliceMarquages = tailleTemp-0.5F;
            if (TracerMarquages) 
            {
                float debut, posGraph;
                System.Drawing.Pen penGraph = new System.Drawing.Pen(CouleurMarquage,2);
                penGraph.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
                System.Drawing.Pen penSubDiv = new System.Drawing.Pen(CouleurSousDiv,1);
                System.Drawing.SolidBrush brushTexte = new System.Drawing.SolidBrush(CouleurPoliceMarquages);
                
                debut=0;

                float actualMark = 0; //Actual Marking position when we are in the loop for drawing markings
                float markStep = Convert.ToSingle(rectMesure.Width/NombreMarquages);
                float subDivStep = Convert.ToSingle(markStep/SousDivisions);
                float valueIncrement = (ValeurFin-ValeurDepart)/NombreMarquages;


                // NombreMarquages intervals give NombreMarquages+1 major ticks, including both
                // ends. Each interval gets SousDivisions-1 minor ticks, and none follow the last
                // major tick. For example, 0..100 with 5 marks and 4 subdivisions on 400 pixels
                // gives majors every 80 pixels, labelled 0, 20, … 100, and minors every 20 pixels.
                for (int i = 0; i<=NombreMarquages;i++) 
                {
                    debut = ValeurDepart+i*valueIncrement;
                    // Scale labels use the default number format, not formatValeurs.
                    max = debut.ToString();
                    posGraph = rectMesure.X+i*markStep;
                    jGr.DrawLine(penGraph,posGraph,rectMesure.Y,posGraph,rectMesure.Bottom);
                    if (i < NombreMarquages) 
                    {
                        for (int j = 1; j < SousDivisions; j++) 
                        {
                            actualMark = posGraph+j*subDivStep;
                            jGr.DrawLine(penSubDiv,actualMark,rectMesure.Y+rectMesure.Height/4,actualMark,rectMesure.Bottom-rectMesure.Height/4);
                        }
                    }
                    // Each label is centred on its tick and sits 2 pixels above the bar.
                    jGr.DrawString(max,TailleEcriture,brushTexte,posGraph-jGr.MeasureString(max,TailleEcriture).Width/2,
                        rectMesure.Top-jGr.MeasureString(max,TailleEcriture).Height-2);

                }
            }
            DrawSeuilsAlarmesH(jGr,rectMesure);
        }

        /// <summary>
        /// Dessine l'aiguille verticale, la graduation verticale, les zones de couleurs, les seuils, l'axe de rotation
        /// </summary>
        /// <param name="jGr">Pour le dessin</param>
        /// <param name="rectCadran">Pour le dessin</param>
        private void DrawJaugeVerticale(System.Drawing.Graphics jGr,System.Drawing.RectangleF rectCadran) 
        {
            System.Drawing.RectangleF rectMesure;
            // In vertical mode the bar is the middle third of the dial width, inset by an eighth
            // of the width at the top and bottom.
            rectMesure = new System.Drawing.RectangleF(rectCadran.X+rectCadran.Width/3,
                rectCadran.Y+rectCadran.Width/8,
                rectCadran.Width/3,
                rectCadran.Height-rectCadran.Width/4);

            float tempValeur;
            tempValeur = ValeurActuelle;
            tempValeur = System.Math.Max(tempValeur,ValeurDepart);
            tempValeur = System.Math.Min(tempValeur,ValeurFin);

            System.Drawing.Color [] colors={Color.FromArgb(150, CouleurAxeInterne),Color.FromArgb(150, CouleurAxeExterne),Color.FromArgb(150, CouleurAxeInterne)};
            System.Drawing.Drawing2D.LinearGradientBrush brushGauge = new System.Drawing.Drawing2D.LinearGradientBrush(rectMesure,colors[0],colors[2],System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            System.Drawing.Drawing2D.ColorBlend cb = new System.Drawing.Drawing2D.ColorBlend(3);
            cb.Colors[0] = colors[0];
            cb.Colors[1] = colors[1];
            cb.Colors[2] = colors[2];
            cb.Positions[0] = 0f;
            cb.Positions[1] = 0.3f;
            cb.Positions[2] = 1f;
            brushGauge.InterpolationColors = cb;

            if (TracerBarreMarquages) 
                jGr.FillRectangle(brushGauge,rectMesure);
            float valActuel = 0f;
            valActuel = (tempValeur-ValeurDepart)*rectMesure.Height/(ValeurFin-ValeurDepart);
            // The fill grows upward from the bottom of the bar.
            System.Drawing.RectangleF rectIndicateur = new System.Drawing.RectangleF(
                rectMesure.X,rectMesure.Bottom-valActuel,
                rectMesure.Width,
                valActuel);

            colors[0] = Color.FromArgb(255, CouleurIntIndicateur2);colors[1] = Color.FromArgb(255, CouleurIntIndicateur1);colors[2] = Color.FromArgb(255, CouleurIntIndicateur2);
            brushGauge = new System.Drawing.Drawing2D.LinearGradientBrush(rectMesure,colors[0],colors[2],System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            cb.Colors[0] = colors[0];
            cb.Colors[1] = colors[1];
            cb.Colors[2] = colors[2];
            cb.Positions[0] = 0f;
            cb.Positions[1] = 0.3f;
            cb.Positions[2] = 1f;
            brushGauge.InterpolationColors = cb;
            jGr.FillRectangle(brushGauge,rectIndicateur);

            DrawZonesAlarmesV(jGr, rectMesure);

            //Dessin graduations et chiffres
            string max = ValeurFin.ToString();
            float tailleTemp = 3;
            System.Drawing.Font TailleEcriture = new System.Drawing.Font(PoliceMarquages.FontFamily, 3, PoliceMarquages.Style);
            // Whichever end label measures wider at size 3 is used as the sample. The font then
            // grows until that sample reaches the bar width.
            if (jGr.MeasureString(ValeurDepart.ToString(), TailleEcriture).Width > jGr.MeasureString(ValeurFin.ToString(), TailleEcriture).Width)
                max = ValeurDepart.ToString();
            do 
            {
                tailleTemp+=0.5F;
                TailleEcriture = new System.Drawing.Font(TailleEcriture.FontFamily,tailleTemp,PoliceMarquages.Style);
            } 
            while (jGr.MeasureString(max,TailleEcriture).Width < rectMesure.Width);
            TailleEcriture = new System.Drawing.Font(TailleEcriture.FontFamily,tailleTemp-0.5F,PoliceMarquages.Style);
            taillePoliceMarquages = tailleTemp-0.5F;

            if (TracerMarquages) 
            {
                float debut, posGraph;
                System.Drawing.Pen penGraph = new System.Drawing.Pen(CouleurMarquage, 2);
                penGraph.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
                System.Drawing.Pen penSubDiv = new System.Drawing.Pen(CouleurSousDiv, 1);
                System.Drawing.SolidBrush brushTexte = new System.Drawing.SolidBrush(CouleurPoliceMarquages);
                debut=0;
                float litPhyPos = 0; //Actual Marking position when we are in the loop for drawing markings
                float markStep = Convert.ToSingle(rectMesure.Height/NombreMarquages);
                float subDivStep = Convert.ToSingle(markStep/SousDivisions);
                float valueDeplacement = (ValeurFin-ValeurDepart)/NombreMarquages;

                for (int i = 0; i<=NombreMarquages;i++) 
                {
                    debut = ValeurDepart+i*valueDeplacement;
                    max = debut.ToString();
                    posGraph = rectMesure.Bottom-i*markStep;
                    jGr.DrawLine(penGraph,rectMesure.X,posGraph,rectMesure.Right,posGraph);
                    if (i<NombreMarquages) 
                    {
                        for (int j = 1; j<SousDivisions; j++) 
                        {
                            litPhyPos = posGraph-j*subDivStep;
                            jGr.DrawLine(penSubDiv,rectMesure.X+rectMesure.Width/4,litPhyPos,rectMesure.Right-rectMesure.Width/4,litPhyPos);
                        }
                    }
                    // Labels are centred half a bar width to the right of the bar and centred
                    // vertically on their tick.
                    jGr.DrawString(max,TailleEcriture,brushTexte,
                        rectMesure.Right+rectMesure.Width/2-jGr.MeasureString(max,TailleEcriture).Width/2,
                        posGraph-jGr.MeasureString(max,TailleEcriture).Height/2);
                }
            }
            DrawSeuilsAlarmesV(jGr,rectMesure,taillePoliceMarquages);
        }
        private void DrawZonesAlarmesH(System.Drawing.Graphics jGr, System.Drawing.RectangleF rectMesure) 
        {
            // Threshold 1 bounds the low alarm zone and threshold 2 bounds the high one. The
            // normal zone between them is drawn even when neither threshold is in use.
            float posSeuil1f = rectMesure.X+(ValeurSeuil1-ValeurDepart)*rectMesure.Width/(ValeurFin-ValeurDepart);
            float posSeuil2f = rectMesure.X+(ValeurSeuil2-ValeurDepart)*rectMesure.Width/(ValeurFin-ValeurDepart);
            if (TracerZoneAlarme) 
            {
                if (UtiliserSeuil1)
                    DrawZoneCouleur(jGr,rectMesure.X,posSeuil1f,rectMesure,CouleurZoneAlarme);
                if (UtiliserSeuil2)
                    DrawZoneCouleur(jGr,posSeuil2f,rectMesure.Right,rectMesure,CouleurZoneAlarme);
            }
            if (TracerZoneNormale) 
                DrawZoneCouleur(jGr,posSeuil1f,posSeuil2f,rectMesure,CouleurZoneNormale);
        }

        /// <summary>
        /// Dessine les seuils d'alarmes verticaux
        /// </summary>
        /// <param name="jGr">Pour le dessin</param>
        /// <param name="rectMesure">Pour les positions</param>
        private void DrawSeuilsAlarmesH(System.Drawing.Graphics jGr, System.Drawing.RectangleF rectMesure) 
        {

            float posSeuil1f = rectMesure.X+(ValeurSeuil1-ValeurDepart)*rectMesure.Width/(ValeurFin-ValeurDepart);
            float posSeuil2f = rectMesure.X+(ValeurSeuil2-ValeurDepart)*rectMesure.Width/(ValeurFin-ValeurDepart);
            System.Drawing.RectangleF rectSeuil;
            System.Drawing.SolidBrush brushSeuilInt = new System.Drawing.SolidBrush(CouleurSeuilInt);
            System.Drawing.SolidBrush brushTexte = new System.Drawing.SolidBrush(CouleurPoliceSeuils);
            System.Drawing.Pen penSeuilExt = new System.Drawing.Pen(CouleurSeuilExt);
            System.Drawing.SizeF taille;


            System.Drawing.Font TailleEcriture = new System.Drawing.Font(PoliceSeuils.FontFamily, 3, PoliceSeuils.Style);
            string max = "100";
            float tailleTemp = 3;     
            // The threshold font is sized by the same search as the scale font, using
            // PoliceSeuils.
            do 
            {
                tailleTemp+=0.5F;
                TailleEcriture = new System.Drawing.Font(TailleEcriture.FontFamily,tailleTemp,PoliceSeuils.Style);
            }
            while (jGr.MeasureString(max,TailleEcriture).Height<rectMesure.Height/2);
            TailleEcriture = new System.Drawing.Font(TailleEcriture.FontFamily,tailleTemp-0.5F,PoliceSeuils.Style);

            if (TracerSeuil1||AfficherSeuil1) 
            {
                // Each threshold marker is a 3-pixel-wide bar centred on its position. Its label
                // is formatted with formatValeurs and placed 2 pixels below the bar.
                rectSeuil = new System.Drawing.RectangleF(posSeuil1f-1.5f,rectMesure.Y,3,rectMesure.Height);
                if (TracerSeuil1) 
                {
                    jGr.FillRectangle(brushSeuilInt,rectSeuil);
                    jGr.DrawRectangle(penSeuilExt,rectSeuil.X,rectSeuil.Y,rectSeuil.Width,rectSeuil.Height);
                }
                if (AfficherSeuil1) 
                {
                    max = ValeurSeuil1.ToString(formatValeurs);
                    taille= jGr.MeasureString(max,TailleEcriture);
                    jGr.DrawString(max,TailleEcriture,brushTexte,rectSeuil.Left+rectSeuil.Width/2-taille.Width/2,rectSeuil.Bottom+2);
                }

            }
            if (TracerSeuil2||AfficherSeuil2) 
            {
                rectSeuil = new System.Drawing.RectangleF(posSeuil2f-1.5f,rectMesure.Y,3,rectMesure.Height);
                if (TracerSeuil2) 
                {
                    jGr.FillRectangle(brushSeuilInt,rectSeuil);
                    jGr.DrawRectangle(penSeuilExt,rectSeuil.X,rectSeuil.Y,rectSeuil.Width,rectSeuil.Height);
                }
                if (AfficherSeuil2) 
                {
                    max = ValeurSeuil2.ToString(formatValeurs);
                    taille= jGr.MeasureString(max,TailleEcriture);
                    jGr.DrawString(max,TailleEcriture,brushTexte,rectSeuil.Left+rectSeuil.Width/2-taille.Width/2,rectSeuil.Bottom+2);
                }
            }
        }

        /// <summary>
        /// Dessine les seuils d'alarmes horizontaux
        /// </summary>
        /// <param name="jGr">Pour le dessin</param>
        /// <param name="rectMesure">Pour les positions</param>
        /// <param name="tailleEcriture">Pour la taille de l'écriture (obligatoire si pas d'affichage des marquages)</param>
        private void DrawSeuilsAlarmesV(System.Drawing.Graphics jGr, System.Drawing.RectangleF rectMesure, float tailleEcriture) 
        {
            float posSeuil1f = rectMesure.Bottom-(ValeurSeuil1-ValeurDepart)*rectMesure.Height/(ValeurFin-ValeurDepart);
            float posSeuil2f = rectMesure.Bottom-(ValeurSeuil2-ValeurDepart)*rectMesure.Height/(ValeurFin-ValeurDepart);
            System.Drawing.RectangleF rectSeuil;
            System.Drawing.SolidBrush brushSeuilInt = new System.Drawing.SolidBrush(CouleurSeuilInt);
            System.Drawing.SolidBrush brushTexte = new System.Drawing.SolidBrush(CouleurPoliceSeuils);
            System.Drawing.Pen penSeuilExt = new System.Drawing.Pen(CouleurSeuilExt);
            System.Drawing.SizeF taille;
            string max = "100";
            // Vertical threshold labels reuse the scale font size passed in, applied to the
            // PoliceSeuils family and style.
            System.Drawing.Font TailleEcriture = new System.Drawing.Font(PoliceSeuils.FontFamily, tailleEcriture, PoliceSeuils.Style);
            if (TracerSeuil1||AfficherSeuil1) 
            {
                rectSeuil = new System.Drawing.RectangleF(rectMesure.X,posSeuil1f-1.5f,rectMesure.Width,3);
                if (TracerSeuil1) 
                {
                    jGr.FillRectangle(brushSeuilInt,rectSeuil);
                    jGr.DrawRectangle(penSeuilExt,rectSeuil.X,rectSeuil.Y,rectSeuil.Width,rectSeuil.Height);
                }
                if (AfficherSeuil1) 
                {
                    max = ValeurSeuil1.ToString(formatValeurs);
                    taille= jGr.MeasureString(max,TailleEcriture);
                    // The label is centred half a bar width to the left of the bar, at the
                    // threshold's height.
                    jGr.DrawString(max,TailleEcriture,brushTexte,rectSeuil.X-rectMesure.Width/2-taille.Width/2,posSeuil1f-taille.Height/2);
                }

            }
            if (TracerSeuil2||AfficherSeuil2) 
            {
                rectSeuil = new System.Drawing.RectangleF(rectMesure.X,posSeuil2f-1.5f,rectMesure.Width,3);
                if (TracerSeuil2) 
                {
                    jGr.FillRectangle(brushSeuilInt,rectSeuil);
                    jGr.DrawRectangle(penSeuilExt,rectSeuil.X,rectSeuil.Y,rectSeuil.Width,rectSeuil.Height);
                }
                if (AfficherSeuil2) 
                {
                    max = ValeurSeuil2.ToString(formatValeurs);
                    taille= jGr.MeasureString(max,TailleEcriture);
                    jGr.DrawString(max,TailleEcriture,brushTexte,rectSeuil.X-rectMesure.Width/2-taille.Width/2,posSeuil2f-taille.Height/2);
                }
            }
        }

        private void DrawZonesAlarmesV(System.Drawing.Graphics jGr, System.Drawing.RectangleF rectMesure) 
        {
            // Y is measured downward from the bottom of the bar, so a higher value gives a smaller
            // Y.
            float posSeuil1f = rectMesure.Bottom-(ValeurSeuil1-ValeurDepart)*rectMesure.Height/(ValeurFin-ValeurDepart);
            float posSeuil2f = rectMesure.Bottom-(ValeurSeuil2-ValeurDepart)*rectMesure.Height/(ValeurFin-ValeurDepart);
            if (TracerZoneAlarme) 
            {
                if (UtiliserSeuil1)
                    DrawZoneCouleur(jGr,rectMesure.Bottom,posSeuil1f,rectMesure,CouleurZoneAlarme);
                if (UtiliserSeuil2)
                    DrawZoneCouleur(jGr,posSeuil2f,rectMesure.Y,rectMesure,CouleurZoneAlarme);
            }
            if (TracerZoneNormale) 
                DrawZoneCouleur(jGr,posSeuil1f,posSeuil2f,rectMesure,CouleurZoneNormale);
        }

        /// <summary>
        /// Dessine une zone de couleur sur la jauge
        /// </summary>
        /// <param name="jGr">Pour le dessin</param>
        /// <param name="posDepart">Position en pixel du début de la zone à tracer</param>
        /// <param name="posFin">Position en pixel de la fin de la zone à tracer</param>
        /// <param name="rectMesure">Rectangle des bords de la jauge</param>
        /// <param name="couleurZone">Couleur de la zone avec alpha</param>
        private void DrawZoneCouleur(System.Drawing.Graphics jGr,float posDepart, float posFin,System.Drawing.RectangleF rectMesure, System.Drawing.Color couleurZone) 
        {
            // The zone alpha is always forced to 200, whatever alpha the given colour had.
            couleurZone=Color.FromArgb(200, couleurZone);
            if (Orientation == Module_KiGauges.Orientations.horizontale)
            {
                // Both ends are clamped to the bar. A zone that is reversed, empty or entirely
                // outside the bar draws nothing, because start must stay before end.
                posDepart = System.Math.Max(posDepart,rectMesure.X);
                posDepart = System.Math.Min(posDepart,rectMesure.Right);
                posFin = System.Math.Max(posFin,rectMesure.X);
                posFin = System.Math.Min(posFin,rectMesure.Right);

                if (posDepart<posFin) 
                {
                    // Horizontal zones occupy the bottom quarter of the bar height.
                    System.Drawing.RectangleF zoneRect = new System.Drawing.RectangleF(
                        posDepart,
                        rectMesure.Bottom-rectMesure.Height/4,
                        posFin-posDepart,
                        rectMesure.Height/4);
                    System.Drawing.Drawing2D.LinearGradientBrush brushZone =new System.Drawing.Drawing2D.LinearGradientBrush(zoneRect,couleurZone,Color.FromArgb(200, CouleurAxeInterne),System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    jGr.FillRectangle(brushZone,zoneRect);
                }
            }
            else
            {
                posDepart = System.Math.Max(posDepart,rectMesure.Y);
                posDepart = System.Math.Min(posDepart,rectMesure.Bottom);
                posFin = System.Math.Max(posFin,rectMesure.Y);
                posFin = System.Math.Min(posFin,rectMesure.Bottom);

                // Vertical positions grow downward, so the start must be lower on screen, with a
                // larger Y, than the end. These zones occupy the left quarter of the bar width.
                if (posDepart>posFin) 
                {
                    System.Drawing.RectangleF zoneRect = new System.Drawing.RectangleF(
                        rectMesure.X,
                        posFin,
                        rectMesure.Width/4,
                        posDepart-posFin);
                    System.Drawing.Drawing2D.LinearGradientBrush brushZone =new System.Drawing.Drawing2D.LinearGradientBrush(zoneRect,Color.FromArgb(200, CouleurAxeInterne),couleurZone,System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                    jGr.FillRectangle(brushZone,zoneRect);
                }
            }
        }

        private void DrawValeurEtUnite(System.Drawing.Graphics jGr, System.Drawing.RectangleF rectCadran) 
        {
            System.Drawing.StringFormat formatString=
                Module_KiGauges.GetStringFormat(System.Drawing.StringAlignment.Far,System.Drawing.StringAlignment.Center);
            System.Drawing.StringFormat formatUnite= 
                Module_KiGauges.GetStringFormat(System.Drawing.StringAlignment.Far,System.Drawing.StringAlignment.Center);

            // In horizontal mode the value box covers the right end zone. Because rectJauge starts
            // at X 0, its width works out to largeurLexanBas, so 50 pixels when the zone is 50.
            if (Orientation==Module_KiGauges.Orientations.horizontale) 
                positionValeur = rectJauge.Right-largeurLexanBas-largeurBordure-marge;
            else
                positionValeur = rectJauge.X+largeurBordure+marge;

            System.Drawing.RectangleF rectValeur;
            if (Orientation== Module_KiGauges.Orientations.horizontale)
                 rectValeur = new System.Drawing.RectangleF(
                    positionValeur,
                    rectJauge.Y+rectJauge.Height/2-rectCadran.Height/4+2,
                    rectJauge.Width-largeurBordure-marge-positionValeur,
                    rectCadran.Height/2-4);
            else
                rectValeur = new System.Drawing.RectangleF(
                    positionValeur, 
                    rectJauge.Bottom-largeurLexanBas-largeurBordure,
                    rectJauge.Width-largeurBordure-marge-positionValeur,
                    largeurLexanBas - marge);

            string max = ValeurActuelle.ToString(formatValeurs);
            //Dans le cas où le texte est trop grand on redimensionne
            System.Drawing.Font TailleEcriture = new System.Drawing.Font(PoliceValeur.FontFamily, 3, PoliceValeur.Style);
            float tailleTemp = 3;       
            // The value font grows until the text reaches either the width or the height of the
            // box.
            do 
            {
                tailleTemp+=0.5F;
                TailleEcriture = new System.Drawing.Font(TailleEcriture.FontFamily,tailleTemp,PoliceValeur.Style);
            }	while (jGr.MeasureString(max,TailleEcriture).Width<rectValeur.Width&&jGr.MeasureString(max,TailleEcriture).Height<rectValeur.Height);
            // The value is drawn in Regular style, whatever style PoliceValeur has.
            TailleEcriture = new System.Drawing.Font(TailleEcriture.FontFamily,tailleTemp-0.5F,System.Drawing.FontStyle.Regular);
            System.Drawing.Font policeUnite = new System.Drawing.Font(PoliceValeur.FontFamily,taillePoliceMarquages,PoliceValeur.Style);

            System.Drawing.SizeF tailleUnite = new System.Drawing.SizeF(jGr.MeasureString(UniteTexte,policeUnite).Width,jGr.MeasureString(UniteTexte,policeUnite).Height);
            // With the unit hidden its width counts as zero, so the vertical value keeps the full
            // box width.
            if (!AfficherUnite)
                tailleUnite.Width = 0;
            System.Drawing.RectangleF rectUnite = new System.Drawing.RectangleF(rectValeur.X,rectValeur.Y,rectValeur.Width,tailleUnite.Height);

            if (AfficherValeur||AfficherUnite) 
            {
                max = ValeurActuelle.ToString(formatValeurs);
                float widthRect;
                if (Orientation== Module_KiGauges.Orientations.horizontale)
                    widthRect = rectValeur.Width;
                else
                    widthRect = rectValeur.Width-tailleUnite.Width;
                System.Drawing.RectangleF rectEncadreValeurUnite;
                if (AfficherValeur && AfficherUnite)
                    rectEncadreValeurUnite = new System.Drawing.RectangleF(rectValeur.X,rectValeur.Y,widthRect,rectValeur.Height);
                else
                    rectEncadreValeurUnite  = new System.Drawing.RectangleF(rectValeur.X,rectValeur.Y,rectValeur.Width,rectValeur.Height);

                System.Drawing.Drawing2D.GraphicsPath pathEncadreValeurUnite = SOFT_DESIGNUI.DesignModule.GetRoundedRectangle(rectEncadreValeurUnite);
                System.Drawing.Pen penEncadreValeurUnite = new System.Drawing.Pen(CouleurContours);
                jGr.DrawPath(penEncadreValeurUnite,pathEncadreValeurUnite);
                System.Drawing.SolidBrush brushEncadreValeurUnite = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100,CouleurFondJauge));
                // The fill is translucent (alpha 100) and is painted after the outline, so it
                // partly covers the outline.
                jGr.FillPath(brushEncadreValeurUnite,pathEncadreValeurUnite);


                if (AfficherValeur) 
                {
                    rectValeur.Width = widthRect;
                    if (Orientation==Module_KiGauges.Orientations.verticale&&!AfficherUnite)
                            formatString.Alignment = System.Drawing.StringAlignment.Center;
                    System.Drawing.SolidBrush brushTexte = new System.Drawing.SolidBrush(CouleurPoliceValeur);                        
                    jGr.DrawString(max,TailleEcriture,brushTexte,rectValeur,formatString);
                    brushTexte.Dispose();
                }

                if (AfficherUnite) 
                {
                    System.Drawing.SolidBrush brushPoliceUnite = new System.Drawing.SolidBrush(CouleurPoliceUnite);
                    if (Orientation==Module_KiGauges.Orientations.horizontale) 
                    {
                        if (AfficherValeur) 
                        {
                            rectUnite.Height = tailleUnite.Height;
                            // In horizontal mode the unit sits just above the value box,
                            // right-aligned. When the value is hidden, the unit alone fills the
                            // box and is centred.
                            rectUnite.Y = rectValeur.Top-rectUnite.Height-2;
                        }
                        else 
                        {
                            rectUnite.Height = rectValeur.Height;
                            formatUnite.Alignment = System.Drawing.StringAlignment.Center;
                        }
                    }
                    else 
                    {
                        if (!AfficherValeur) 
                        {
                            rectUnite.Height = rectValeur.Height;
                            formatUnite.Alignment = System.Drawing.StringAlignment.Center;
                        }
                    }
                    jGr.DrawString(UniteTexte,policeUnite,brushPoliceUnite,rectUnite,formatUnite);
                    brushPoliceUnite.Dispose();
                }
            }
            policeUnite.Dispose();
            TailleEcriture.Dispose();
        }
        #endregion
        #region Mes propriétés particulières à la jauge


        /// <summary>
        /// Gère l'orientation de la jauge
        /// </summary>
        [
        System.ComponentModel.Description("Orientation de la jauge"),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Category("Apparence-1-Generalites")
        ]
        public Module_KiGauges.Orientations Orientation
        {
            get 
            {
                return _orientation;
            }
            set 
            {
                _orientation = value;
                // The layout for the new orientation is recomputed at the next paint.
                this.Invalidate();
            }
        }
        #endregion
        #region Zone des variables
        private float rayonArrondiBordure = 0;
        private float marge = 0;
        private float largeurBordure = 0;
        private float intervBordure = 0;
        private float largeurLexanHaut = 0;
        private float largeurLexanBas = 0; //contient la taille de la zone de valeur + la marge juste avant
        private float positionValeur = 0;
        /// <summary>
        /// This starts at 3, the lower bound of the font search, so the unit font has a size before
        /// any scale has been drawn.
        /// </summary>
        private float taillePoliceMarquages = 3;
        private Module_KiGauges.Orientations _orientation = Module_KiGauges.Orientations.horizontale;

        #endregion
        #region Surcharges et autres
        /// <summary>
        /// Cette méthode est préalable à l'affichage.
        /// </summary>
        protected override void CreerRegions()
        {
            //on en a besoin pour corriger le bug graphique
            float marge0;
            System.Drawing.Graphics g = CreateGraphics();
            float hauteurTitre;
            // The title height is measured with wrapping at Width-1, and 4 pixels of padding are
            // added. An empty title, or one that is not shown, gets a zero-height rectangle so the
            // gauge starts at the top.
            hauteurTitre = g.MeasureString(TexteTitre,PoliceTitre,Width-1).Height;
            g.Dispose();
            if (AfficherTitre && !string.IsNullOrEmpty(TexteTitre)) 
                rectTitre = new System.Drawing.RectangleF(0,0,Width-1,hauteurTitre+4);
            else
                rectTitre = new System.Drawing.RectangleF(0,0,Width-1,0);

            // The Width-1 and Height-1 sizes keep the right and bottom outline pixels inside the
            // client area.
            rectJauge = new System.Drawing.RectangleF(0,rectTitre.Bottom,Width-1,Height-rectTitre.Height-1);
            ForcerTaille();
            // All sizes scale with the shorter side of the gauge. For example, with rectJauge at
            // 300 by 80 the shorter side is 80, so marge0 is 8, marge is 4, rayonArrondiBordure is
            // 2, largeurBordure is 8 with a border, and intervBordure is 1.6. The outer border
            // radius, intervBordure*5, then equals marge0, which is 8.
            marge0=System.Math.Min(rectJauge.Width,rectJauge.Height)/10;
            rayonArrondiBordure=System.Math.Min(rectJauge.Width,rectJauge.Height)/40;

            marge=System.Math.Min(rectJauge.Width,rectJauge.Height)/20;
            // Without a border, largeurBordure stays 0 but intervBordure is still derived from
            // marge0, so the rounded corners keep the same radius either way.
            largeurBordure = 0;
            if (TracerBordure) 
            {
                largeurBordure = marge0;
                intervBordure = largeurBordure/5;
            }
            else
                intervBordure = marge0/5;
        }


        /// <summary>
        /// Permet d'appliquer les couleurs et les polices à partir d'un fichier.
        /// </summary>
        /// <param name="nomTheme">Nom du fichier</param>
        public override void AppliquerTheme(string nomTheme) 
        {
            // Themes are read from a Theme folder under the application start-up path. If the file
            // does not exist, nothing changes.
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath+"\\Theme\\"+nomTheme)) 
            {
                GaugePeldaria theme = GaugePeldaria.DeSerializeGauge(System.Windows.Forms.Application.StartupPath+"\\Theme\\"+nomTheme);
                //Apparence
                CouleurPoliceUnite = System.Drawing.Color.FromArgb(theme._couleurUnite);

                CouleurBordureExt1 = System.Drawing.Color.FromArgb(theme._couleurBordureExt1);
                CouleurBordureExt2 = System.Drawing.Color.FromArgb(theme._couleurBordureExt2);
                CouleurBordureInt1 = System.Drawing.Color.FromArgb(theme._couleurBordureInt1);
                CouleurBordureInt2 = System.Drawing.Color.FromArgb(theme._couleurBordureInt2);
                PositionNervure = (Module_KiGauges.Nervure)theme._positionNervure;
                CouleurNervure = System.Drawing.Color.FromArgb(theme._couleurNervure);
                CouleurContours = System.Drawing.Color.FromArgb(theme._couleurContour);
                //Graduation 

                TracerBarreMarquages = theme._tracerBarreMarquage;
                CouleurMarquage=System.Drawing.Color.FromArgb(theme._couleurMarquage);
                CouleurSousDiv=System.Drawing.Color.FromArgb(theme._couleurSousDivision);
                PoliceMarquages=(System.Drawing.Font)theme._policeMarquage;
                CouleurPoliceMarquages=System.Drawing.Color.FromArgb(theme._couleurPoliceMarquage);

                //Voyant d'alarme
                CouleurOmbreVoyant=System.Drawing.Color.FromArgb(theme._couleurOmbreVoyant);
                //Seuil
                CouleurSeuilExt=System.Drawing.Color.FromArgb(theme._couleurSeuilExt);
                CouleurSeuilInt=System.Drawing.Color.FromArgb(theme._couleurSeuilInt);
                PoliceSeuils=(System.Drawing.Font)theme._policeSeuil;
                CouleurPoliceSeuils=System.Drawing.Color.FromArgb(theme._couleurPoliceSeuil);
                //Valeur
                PoliceValeur=(System.Drawing.Font)theme._policeValeur;
                CouleurPoliceValeur=System.Drawing.Color.FromArgb(theme._couleurPoliceValeur);
                //Indicateur
                CouleurIntIndicateur1=System.Drawing.Color.FromArgb(theme._couleurIndicateurInt1);
                CouleurIntIndicateur2=System.Drawing.Color.FromArgb(theme._couleurIndicateurInt2);
                CouleurExtIndicateur=System.Drawing.Color.FromArgb(theme._couleurIndicateurExt);
                TracerContoursAiguille=theme._tracerContourAiguille;
                //Axe de rotation
                CouleurAxeInterne = System.Drawing.Color.FromArgb(theme._couleurAxeInterne);
                CouleurAxeExterne = System.Drawing.Color.FromArgb(theme._couleurAxeExterne);
                CouleurAxeContours = System.Drawing.Color.FromArgb(theme._couleurAxeContours);
                //Fond de la jauge
                CouleurFondJauge=System.Drawing.Color.FromArgb(theme._couleurFondJauge);

                // NomTheme is set only after every value has been applied. Refresh then repaints
                // at once rather than waiting for the next paint.
                NomTheme=nomTheme;
                this.Refresh();
            }
        }
        #endregion

    }//class Linear_DalsaTia
}//namespace NormeLia.Gauges
