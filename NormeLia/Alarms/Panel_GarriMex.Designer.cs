using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Xml.Serialization;

namespace NormeLia.Alarms
{
    public class Panel_GarriMex : Base_GarriMex
    {
        // création de la gauge à base de panel

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }


        #region Champs

        private System.ComponentModel.IContainer components = null;

        private PointF centreAlarme = new PointF(0, 0);

        private float largeurBordure = 0;
        private float intervBordure = 0;
        private float rayonArrondiBordure = 0;
        private float marge = 0;

        private Color _couleurVoyantAlarme = Color.Red;
        private Color _couleurVoyantOK = Color.LimeGreen;
        private Color _couleurVoyantInactif = Color.Gray;

        #endregion

        #region Fonctions
        public Panel_GarriMex()
        {
            InitializeGarriMex();
            CreerRegions();
            PositionNervure = Module_KiGauges.Nervure.centre;
        }


        protected override void CreerRegions()
        {
            float ecart, largeurInc;
            Graphics gr = this.CreateGraphics();
            float titreHeight = gr.MeasureString(TexteTitre, PoliceTitre, Width - 1).Height;
            gr.Dispose();

            if (AfficherTitre && !string.IsNullOrEmpty(TexteTitre))
                rectTitre = new RectangleF(0, 0, Width - 1, titreHeight + 4);
            else
                rectTitre = new RectangleF(0, 0, Width - 1, 0);

            ecart = Width - 1;

            rectAlarme = new RectangleF(0, rectTitre.Bottom, Width - 1, System.Math.Max(1, Height - rectTitre.Height - 1));

            // suivant la zone pour la jauge, on redimensionne réellement l'ensemble
            ForcerTaille();

            centreAlarme = new PointF(rectAlarme.X + rectAlarme.Width / 2, rectAlarme.Y + rectAlarme.Height / 2);
            largeurInc = System.Math.Min(rectAlarme.Width, rectAlarme.Height) / 14F;

            rayonArrondiBordure = System.Math.Min(rectAlarme.Width, rectAlarme.Height) / 40F;
            marge = System.Math.Min(rectAlarme.Width, rectAlarme.Height) / 20F;

            largeurBordure = 0;
            if (TracerBordure)
            {
                largeurBordure = largeurInc;
                intervBordure = largeurBordure / 5;
            }
            else
                intervBordure = largeurInc / 5;

            intervBordure = System.Math.Max(0.001F, intervBordure);

            ecart = System.Math.Min(rectAlarme.Width - largeurBordure * 2 - marge * 4, rectAlarme.Height - largeurBordure * 2 - marge * 4);

            SizeF size = new SizeF(ecart * MultiplicateurDimensions, ecart * MultiplicateurDimensions);
            rectPlacementImage = new RectangleF(rectAlarme.X + (rectAlarme.Width - size.Width) / 2F, rectAlarme.Y + (rectAlarme.Height - size.Height) / 2F, size.Width, size.Height);
        }

        protected override void DrawGarriMex(PaintEventArgs e)
        {
            Graphics jGr = e.Graphics;
            jGr.SmoothingMode = SmoothingMode.AntiAlias;
            jGr.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            CreerRegions();

            //------------ dessin du titre
            if (AfficherTitre && rectTitre.Height > 0)
            {
                DrawTitre(jGr);
            }
            //------------ dessin du cadran
            if (rectAlarme.Width > 0)
            {
                DrawBordure(jGr);
                DrawVoyant(jGr);
            }
            if (redecoupageNecessaire)
            {
                redecoupageNecessaire = false;
                DecoupeJauge();
            }
        }

        private void DrawBordure(Graphics jGr)
        {
            if (rectAlarme.Width > 0)
            {
                GraphicsPath cadre, contourInt;
                cadre = CreerContoursAlarme(0, intervBordure * 5);
                contourInt = CreerContoursAlarme(intervBordure * 3, intervBordure * 3);

                if (TracerBordure)
                {
                    Brush myBrush = new LinearGradientBrush(new PointF(cadre.GetBounds().X, cadre.GetBounds().Top), new PointF(cadre.GetBounds().X, cadre.GetBounds().Bottom), CouleurBordureExt1, CouleurBordureExt2);
                    jGr.FillPath(myBrush, cadre);
                    Pen pen = new Pen(CouleurContours);
                    jGr.DrawPath(pen, cadre);

                    Brush myBrush2 = new LinearGradientBrush(new PointF(contourInt.GetBounds().X, contourInt.GetBounds().Top), new PointF(contourInt.GetBounds().X, contourInt.GetBounds().Bottom), CouleurBordureInt1, CouleurBordureInt2);
                    jGr.FillPath(myBrush2, contourInt);
                    pen = new Pen(CouleurNervure);
                    jGr.DrawPath(pen, contourInt);

                    myBrush.Dispose();
                    myBrush2.Dispose();
                    pen.Dispose();
                }
                cadre.Dispose();
                contourInt.Dispose();
            }
        }

        private GraphicsPath CreerContoursAlarme(float decalage, float rayonArrondi)
        {
            GraphicsPath path = new GraphicsPath();

            rayonArrondi = System.Math.Max(0.001F, rayonArrondi);
            rayonArrondiBordure = rayonArrondi;

            // coins arrondis
            path = new GraphicsPath();
            path.AddLine(rectAlarme.X + decalage + rayonArrondiBordure, rectAlarme.Y + decalage, rectAlarme.Right - rayonArrondiBordure * 2 - decalage, rectAlarme.Y + decalage);
            path.AddArc(rectAlarme.Right - decalage - rayonArrondiBordure * 2, rectAlarme.Y + decalage, rayonArrondiBordure * 2, rayonArrondiBordure * 2, 270, 90);
            path.AddLine(rectAlarme.Right - decalage, rectAlarme.Y + rayonArrondiBordure + decalage, rectAlarme.Right - decalage, rectAlarme.Bottom - rayonArrondiBordure - decalage);
            path.AddArc(rectAlarme.Right - decalage - rayonArrondiBordure * 2, rectAlarme.Bottom - decalage - rayonArrondiBordure * 2, rayonArrondiBordure * 2, rayonArrondiBordure * 2, 0, 90);
            path.AddLine(rectAlarme.Right - decalage - rayonArrondiBordure, rectAlarme.Bottom - decalage, rectAlarme.X + rayonArrondiBordure + decalage, rectAlarme.Bottom - decalage);
            path.AddArc(rectAlarme.X + decalage, rectAlarme.Bottom - decalage - rayonArrondiBordure * 2, rayonArrondiBordure * 2, rayonArrondiBordure * 2, 90, 90);
            path.AddLine(rectAlarme.X + decalage, rectAlarme.Bottom - rayonArrondiBordure - decalage, rectAlarme.X + decalage, rectAlarme.Y + rayonArrondiBordure + decalage);
            path.AddArc(rectAlarme.X + decalage, rectAlarme.Y + decalage, rayonArrondiBordure * 2, rayonArrondiBordure * 2, 180, 90);

            return path;
        }

        private void DrawVoyant(Graphics jGr)
        {
            float value;
            GraphicsPath chemin;
            Color couleur;
            SolidBrush brush;
            Color couleurCouvrant;
            RectangleF rect1, rect2;
            LinearGradientBrush gradientR;
            RectangleF rectReflet;
            GraphicsPath ellipseReflet;
            Brush reflet;
            Pen pento;

            if (timerAlarme != null)
            {
                if (EnAlarme)
                {
                    if (!timerAlarme.Enabled)
                        timerAlarme.Enabled = AlarmeClignotante;
                }
                else
                    timerAlarme.Enabled = false;
            }

            value = intervBordure * 2;

            chemin = new GraphicsPath();
            chemin = CreerContoursAlarme(largeurBordure, value);
            jGr.Clip = new Region(chemin);

            couleur = CouleurVoyantInactif;

            switch (EtatAlarme)
            {
                case Module_KiGauges.EtatVoyantAlarme.inactif:
                    couleur = CouleurVoyantInactif;
                    break;
                case Module_KiGauges.EtatVoyantAlarme.normal:
                    couleur = CouleurVoyantOK;
                    break;
                case Module_KiGauges.EtatVoyantAlarme.alarmeFlash:
                    couleur = CouleurVoyantAlarme;
                    break;
                case Module_KiGauges.EtatVoyantAlarme.alarmeBlink:
                    couleur = CouleurVoyantInactif;
                    break;
                default:
                    couleur = CouleurVoyantInactif;
                    break;
            }

            brush = new SolidBrush(couleur);
            jGr.FillPath(brush, chemin);

            couleurCouvrant = Color.FromArgb(100, Color.Black);

            rect1 = chemin.GetBounds();
            rect1.Height = rect1.Height / 2;

            rect2 = chemin.GetBounds();
            rect2.Height = rect2.Height / 2 + 0.5F;
            gradientR = new LinearGradientBrush(rect2, couleurCouvrant, couleur, LinearGradientMode.Vertical);
            jGr.FillRectangle(gradientR, rect1);

            switch (EtatAlarme)
            {
                case Module_KiGauges.EtatVoyantAlarme.inactif:
                    DrawSymbol(jGr, ImageInactive, rectPlacementImage);
                    break;
                case Module_KiGauges.EtatVoyantAlarme.normal:
                    DrawSymbol(jGr, ImageNormale, rectPlacementImage);
                    break;
                case Module_KiGauges.EtatVoyantAlarme.alarmeFlash:
                    DrawSymbol(jGr, ImageAlarme, rectPlacementImage);
                    break;
                case Module_KiGauges.EtatVoyantAlarme.alarmeBlink:
                    DrawSymbol(jGr, ImageInactive, rectPlacementImage);
                    break;

            }

            try
            {
                rectReflet = new RectangleF(rectAlarme.X + largeurBordure + marge, rectAlarme.Y + largeurBordure + marge, rectAlarme.Width - largeurBordure * 2 - marge * 2, rectAlarme.Height - largeurBordure * 2 - marge * 2);
                rect2 = new RectangleF(rectReflet.X, rectReflet.Y, rectReflet.Width, rectReflet.Height / 2);
            }
            catch
            {
                rectReflet = new RectangleF(rectAlarme.X + largeurBordure + marge, rectAlarme.Y + largeurBordure + marge, rectAlarme.Width - largeurBordure * 2 - marge * 2, 1);
                rect2 = new RectangleF(rectReflet.X, rectReflet.Y, rectReflet.Width, 1);
            }

            try
            {
                ellipseReflet = SOFT_DESIGNUI.DesignModule.GetRoundedRectangle(rect2);
            }
            catch
            {
                ellipseReflet = SOFT_DESIGNUI.DesignModule.GetRoundedRectangle(new RectangleF(rect2.X, rect2.Y, rect2.Width, 1));
            }


            reflet = new LinearGradientBrush(rect2, Color.FromArgb(125, Color.White), Color.Transparent, LinearGradientMode.Vertical);
            jGr.FillPath(reflet, ellipseReflet);

            rect2 = new RectangleF(rectReflet.X, rectReflet.Bottom - rectReflet.Height / 4, rectReflet.Width, rectReflet.Height / 4);
            ellipseReflet = SOFT_DESIGNUI.DesignModule.GetRoundedRectangle(rect2);
            reflet = new LinearGradientBrush(rect2, Color.Transparent, Color.FromArgb(150, Color.White), LinearGradientMode.Vertical);
            jGr.FillPath(reflet, ellipseReflet);

            jGr.ResetClip();

            pento = new Pen(CouleurContours);
            jGr.DrawPath(pento, chemin);

            chemin.Dispose();
            pento.Dispose();
        }

        private void DrawSymbol(Graphics jGr, Image symbol, RectangleF rectImage)
        {
            float coef;
            if (symbol != null)
            {
                if (symbol.Width != symbol.Height)
                {
                    if (symbol.Width > symbol.Height)
                    {
                        coef = (float)symbol.Height / (float)symbol.Width;
                        rectImage.Height = rectImage.Height * coef;
                        rectImage.Y = centreAlarme.Y - rectImage.Height / 2;
                    }
                    else
                    {
                        coef = (float)symbol.Width / (float)symbol.Height;
                        rectImage.Width = rectImage.Width * coef;
                        rectImage.X = centreAlarme.X - rectImage.Width / 2;
                    }
                }
                jGr.DrawImage(symbol, rectImage);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            CreerRegions();
            base.OnResize(e);
        }

        private void DecoupeJauge()
        {
            if (_enableTransparentBackground)
            {
                GraphicsPath path = CreerContoursAlarme(-1, intervBordure * 5 + 1);
                if (AfficherTitre && titreContoursPath != null)
                    path.AddPath(titreContoursPath, false);
                this.Region = new Region(path);
                path.Dispose();
            }
            else
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(new RectangleF(0, 0, this.Width, this.Height));
                this.Region = new Region(path);
                path.Dispose();
            }
        }

        public override void AppliquerTheme(string nomTheme)
        {
            string cheminFichier = Application.StartupPath + "\\Theme\\" + nomTheme;

            if (System.IO.File.Exists(cheminFichier))
            {
                GaugePeldaria theme = GaugePeldaria.DeSerializeGauge(cheminFichier);
                TypeImageAlarme = (Module_KiGauges.ImagesAlarme)theme._imageAlarme;
                TypeImageInactive = (Module_KiGauges.ImagesAlarme)theme._imageInactive;
                TypeImageNormale = (Module_KiGauges.ImagesAlarme)theme._imageNormale;
                CouleurImageAlarme = (Module_KiGauges.CouleursImagesAlarme)theme._couleurAlarme;
                CouleurImageInactive = (Module_KiGauges.CouleursImagesAlarme)theme._couleurInactive;
                CouleurImageNormale = (Module_KiGauges.CouleursImagesAlarme)theme._couleurNormale;
                CouleurVoyantAlarme = Color.FromArgb(theme._couleurVoyantAlarme);
                CouleurVoyantInactif = Color.FromArgb(theme._couleurVoyantInactif);
                CouleurVoyantOK = Color.FromArgb(theme._couleurVoyantOK);

                NomTheme = nomTheme;
                Refresh();
            }
        }
        
        #endregion

        #region Proprietes
        [System.ComponentModel.Description("Couleur du voyant lorsque l'alarme est activée"),
            System.ComponentModel.Category("Apparence-3-Alarme")]
        [System.ComponentModel.Browsable(true)]
        public Color CouleurVoyantAlarme
        {
            get { return _couleurVoyantAlarme; }
            set
            {
                _couleurVoyantAlarme = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Description("Couleur du voyant lorsque l'état est normal"),
            System.ComponentModel.Category("Apparence-3-Alarme")]
        [System.ComponentModel.Browsable(true)]
        public Color CouleurVoyantOK
        {
            get { return _couleurVoyantOK; }
            set
            {
                _couleurVoyantOK = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Description("Couleur du voyant lorsque l'état est inconnu"),
            System.ComponentModel.Category("Apparence-3-Alarme")]
        [System.ComponentModel.Browsable(true)]
        public Color CouleurVoyantInactif
        {
            get { return _couleurVoyantInactif; }
            set
            {
                _couleurVoyantInactif = value;
                Invalidate();
            }
        }
        #endregion
    }
}
