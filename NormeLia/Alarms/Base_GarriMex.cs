/*
 * Base class for alarm indicator user controls. It holds the appearance settings (border colours,
 * title, and one image per indicator state) and an indicator state that moves between inactif,
 * normal, alarmeFlash and alarmeBlink. That state is recomputed by the EnAlarme and
 * AlarmeDesactivee setters and by a 500 ms timer tick. EnAlarme always decides between alarm and
 * normal, while AlarmeDesactivee overrides both with inactif. Painting clamps rectAlarme and then
 * calls the virtual DrawGarriMex, which does nothing here, so derived controls do the actual
 * drawing and can use DrawTitre and the rectangles. Styles and the timer exist only after a
 * derived class calls InitializeGarriMex.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using NormeLia;
using KiGauges.Design;
using SOFT_DESIGNUI;

namespace NormeLia.Alarms
{
    /// <summary>
    /// Classe mère des controles d'alarmes
    /// </summary>
    /// <remarks>
    /// Cette classe est héritée des UserControl. Cela permet de faire de la double bufferisation, de définir une transparence, ...
    /// </remarks>
    [Designer(typeof(SurfaceComponentDesigner))]
    public class Base_GarriMex : System.Windows.Forms.UserControl
    {
        #region Variables de gestion & Internes à la classe
        /// <summary>Permet de savoir si un redécoupage des rectangles est nécessaire (évite les calculs inutiles)</summary>
        protected bool redecoupageNecessaire = true;
        /// <summary>Path des contours du titre</summary>
        protected GraphicsPath titreContoursPath = null;

        /// <summary>Rectangle réel du titre</summary>
        protected RectangleF rectTitre = new RectangleF();
        /// <summary>Rectangle réel dans lequel se trouve l'image d'alarme</summary>
        protected RectangleF rectAlarme = new RectangleF();
        /// <summary>Rectangle dans le quel est inscrit l'image</summary>
        protected RectangleF rectPlacementImage = new RectangleF(); 
        /// <summary>Timer de clignotement de l'alarme</summary>
        protected System.Windows.Forms.Timer timerAlarme;
        #endregion

        #region Variables Publiques

        /// <summary>
        /// Variable permettant d'accrocher un objet au control graphique
        /// </summary>
        public object attachedObject = null;
        /// <summary>
        /// Stored and returned by IsLocked; nothing in this class reads it, so any design-time
        /// locking has to come from code that checks the property.
        /// </summary>
        private bool islocked = false;

        /// <summary>
        /// Taille du rectangle en % de la taille du design
        /// </summary>
        public SizeF taillePourcent = new SizeF(10, 15);
        /// <summary>
        /// Position du rectangle en % de la taille du design
        /// </summary>
        public SizeF posPourcent = new SizeF(10, 15);
        #endregion

        #region Variables locales (simple accés, pas d'événement)
        /// <summary>
        /// Protected so derived drawing code can read it directly. The EnableTransparentBackground
        /// setter writes it and forces a synchronous Refresh.
        /// </summary>
        protected bool _enableTransparentBackground = false;
        #endregion

        #region Variables utilisées par les propriétés
        /// <summary>
        /// Border switch. Unlike the colour settings, its setter also raises redecoupageNecessaire,
        /// so derived code knows the layout rectangles must be recomputed.
        /// </summary>
        private bool _tracerBordure = true;
        /// <summary>
        /// Default border colours, stored as two outer and two inner shades. Changing any of them
        /// only repaints and never triggers a layout recompute.
        /// </summary>
        private System.Drawing.Color _couleurBordureExt1 = Color.FromArgb(220, 225, 230);
        private System.Drawing.Color _couleurBordureExt2 = Color.FromArgb(180, 185, 190);
        private System.Drawing.Color _couleurBordureInt1 = Color.FromArgb(140, 150, 165);
        private System.Drawing.Color _couleurBordureInt2 = Color.FromArgb(220, 220, 230);
        /// <summary>
        /// Rib position defaults to interne. Like the rib and outline colours below, it only
        /// triggers a repaint when changed.
        /// </summary>
        private NormeLia.Module_KiGauges.Nervure _positionNervure = NormeLia.Module_KiGauges.Nervure.interne;
        private System.Drawing.Color _couleurNervure = Color.FromArgb(240, 240, 240);
        private System.Drawing.Color _couleurContours = Color.DarkSlateGray;

        /// <summary>
        /// The three alarm fields work together. _etatAlarme is derived from _enAlarme and
        /// _alarmeDesactivee by the EnAlarme setter and by each timer tick. It can also be
        /// overwritten directly through EtatAlarme until the next tick or EnAlarme change.
        /// </summary>
        private bool _enAlarme = false;
        private bool _alarmeDesactivee = false;
        private Module_KiGauges.EtatVoyantAlarme _etatAlarme = Module_KiGauges.EtatVoyantAlarme.inactif;
        /// <summary>
        /// Read on each timer tick. True alternates alarmeFlash and alarmeBlink while in alarm;
        /// false holds alarmeFlash.
        /// </summary>
        private bool _alarmeClignotante = true;

        /// <summary>
        /// Title settings. The display flag, the text and the font also raise redecoupageNecessaire
        /// in their setters, because they feed the title rectangle; the two colours only repaint.
        /// </summary>
        private bool _afficherTitre = false;
        private string _texteTitre = "";
        private System.Drawing.Font _policeTitre = new System.Drawing.Font("Arial", 10, FontStyle.Regular);
        private System.Drawing.Color _couleurPoliceTitre = Color.Black;
        private System.Drawing.Color _couleurFondTitre = Color.WhiteSmoke;

        /// <summary>
        /// Type and colour pair for each of the three states. A type of aucune makes ChangeImage
        /// return null, so that state shows no image.
        /// </summary>
        private NormeLia.Module_KiGauges.ImagesAlarme _typeImageAlarme = Module_KiGauges.ImagesAlarme.aucune;
        private NormeLia.Module_KiGauges.CouleursImagesAlarme _couleurImageAlarme = Module_KiGauges.CouleursImagesAlarme.black;
        private NormeLia.Module_KiGauges.ImagesAlarme _typeImageNormale = Module_KiGauges.ImagesAlarme.aucune;
        private NormeLia.Module_KiGauges.CouleursImagesAlarme _couleurImageNormale = Module_KiGauges.CouleursImagesAlarme.black;
        private NormeLia.Module_KiGauges.ImagesAlarme _typeImageInactive = Module_KiGauges.ImagesAlarme.aucune;
        private NormeLia.Module_KiGauges.CouleursImagesAlarme _couleurImageInactive = Module_KiGauges.CouleursImagesAlarme.black;

        /// <summary>
        /// Cached images rebuilt by ChangeImage whenever a matching type or colour is set, and on
        /// every resize. Each is null for aucune or when the resource cannot be loaded.
        /// </summary>
        private Image _imageAlarme = null;
        private Image _imageNormale = null;
        private Image _imageInactive = null;

        /// <summary>
        /// Defaults to 1. Here it is only stored, and setting it repaints; no code in this class
        /// scales anything by it.
        /// </summary>
        private float _multiplicateurDimensions = 1;
        
        #endregion

        #region Constructeur / Destructeur
        /// <summary>
        /// Does no setup. Styles, the white background and timerAlarme are created only by
        /// InitializeGarriMex, so timerAlarme stays null until that method runs.
        /// </summary>
        public Base_GarriMex()
        {            
        }
        #endregion

        #region Propriétés des controles UserDraw

        /// <summary>
        /// Adds one extended window style bit to the creation parameters returned by the base
        /// class.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // OR keeps every extended style the base class already set and only adds this bit.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        #region Gestions dans designer

        /// <summary>
        /// Its setter calls Refresh, which repaints synchronously, instead of the Invalidate used
        /// by the other properties.
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-1-Generalites")]
        [Description("")]
        [DefaultValue(false)]
        public bool EnableTransparentBackground
        {
            set
            {
                _enableTransparentBackground = value;
                this.Refresh();
            }
            get
            {
                return _enableTransparentBackground;
            }

        }

        /// <summary>
        /// Property wrapper over the public field attachedObject; both read and write the same
        /// storage.
        /// </summary>
        public object AttachedObject
        {
            get { return attachedObject; }
            set { attachedObject = value; }
        }

        [Browsable(true)]
        [Category("Apparence-1-Generalites")]
        [Description("Control bloqué en mode design")]
        public bool IsLocked
        {
            get { return islocked; }
            set { islocked = value; }
        }

        /// <summary>
        /// Wraps the public field taillePourcent, default 10 x 15. Nothing in this class uses it
        /// for layout, and PosPourcent below is the same.
        /// </summary>
        public SizeF TaillePourcent
        {
            get { return taillePourcent; }
            set { taillePourcent = value; }
        }

        public SizeF PosPourcent
        {
            get { return posPourcent; }
            set { posPourcent = value; }
        }
           
        [Browsable(true)]
        [Category("Apparence-2-Bordure")]
        [Description("Tracer la bordure")]
        public bool TracerBordure
        {
            get { return _tracerBordure; }
            set
            {
                // Raising redecoupageNecessaire before Invalidate means the flag is already set
                // when the queued paint runs.
                _tracerBordure = value;
                redecoupageNecessaire = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la valeur de la partie extérieure de la couleur 1
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-2-Bordure")]
        [Description("Couleur 1 de la bordure extérieure de la bordure")]
        public System.Drawing.Color CouleurBordureExt1
        {
            get { return _couleurBordureExt1; }
            set
            {
                // Colour setters only repaint. Colours do not change geometry, so
                // redecoupageNecessaire is left untouched.
                _couleurBordureExt1 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la valeur de la partie extérieure de la couleur 2
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-2-Bordure")]
        [Description("Couleur 2 de la bordure extérieure de la bordure")]
        public System.Drawing.Color CouleurBordureExt2
        {
            get { return _couleurBordureExt2; }
            set
            {
                _couleurBordureExt2 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la valeur de la partie intérieure de la couleur 1
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-2-Bordure")]
        [Description("Couleur 1 de la bordure intérieure de la bordure")]
        public System.Drawing.Color CouleurBordureInt1
        {
            get { return _couleurBordureInt1; }
            set
            {
                _couleurBordureInt1 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la valeur de la partie intérieure de la couleur 2
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-2-Bordure")]
        [Description("Couleur 2 de la bordure intérieure de la bordure")]
        public System.Drawing.Color CouleurBordureInt2
        {
            get { return _couleurBordureInt2; }
            set
            {
                _couleurBordureInt2 = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Apparence-2-Bordure")]
        [Description("Position de la nervure")]
        public NormeLia.Module_KiGauges.Nervure PositionNervure
        {
            get { return _positionNervure; }
            set
            {
                _positionNervure = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la couleur du trait de cassure
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-2-Bordure")]
        [Description("Couleur du trait de cassure de la bordure")]
        public System.Drawing.Color CouleurNervure
        {
            get { return _couleurNervure; }
            set
            {
                _couleurNervure = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la couleur du trait de contours
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-2-Bordure")]
        [Description("Couleur du trait de contours de la bordure")]
        [DefaultValue(typeof(Color), "15,20,30")]
        public System.Drawing.Color CouleurContours
        {
            get { return _couleurContours; }
            set
            {
                _couleurContours = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété indiquant si l'alarme est active
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-3-Alarme")]
        [Description("Indicateur d'état de l'alarme")]
        public bool EnAlarme
        {
            get { return _enAlarme; }
            set
            {
                // Setting the current value again does nothing. This means a state set by the
                // timer or by EtatAlarme is not reset by redundant assignments.
                if (_enAlarme != value)
                {
                    _enAlarme = value;
                    // A deactivated alarm takes precedence and forces inactif whatever the new
                    // value is.
                    if (AlarmeDesactivee == true) _etatAlarme = Module_KiGauges.EtatVoyantAlarme.inactif;
                    else
                    {
                        // Example with AlarmeDesactivee false: false to true gives alarmeFlash,
                        // true to false gives normal. The timer then moves the state on from
                        // there.
                        if (EnAlarme == true) _etatAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                        else _etatAlarme = Module_KiGauges.EtatVoyantAlarme.normal;
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Propriété indiquant si l'alarme est désactivée
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-3-Alarme")]
        [Description("Indicateur de désactivation de l'alarme")]
        public bool AlarmeDesactivee
        {
            get { return _alarmeDesactivee; }
            set
            {
                // No equality guard here. Setting true forces inactif. Setting false leaves the
                // state as it is, so it stays inactif until EnAlarme changes or a timer tick
                // recomputes it from both flags.
                _alarmeDesactivee = value;
                if (_alarmeDesactivee == true)
                {
                    _etatAlarme = Module_KiGauges.EtatVoyantAlarme.inactif;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant l'état du voyant d'alarme
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-3-Alarme")]
        [Description("Indicateur d'état du voyant d'alarme")]
        public Module_KiGauges.EtatVoyantAlarme EtatAlarme
        {
            get { return _etatAlarme; }
            set
            {
                // Direct override with no check against EnAlarme or AlarmeDesactivee. The next
                // tick or EnAlarme change replaces it.
                _etatAlarme = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété définissant si le voyant clignote en alarme
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-3-Alarme")]
        [Description("Valeur indiquant si le voyant doit clignoter en alarme")]
        public bool AlarmeClignotante
        {
            get { return _alarmeClignotante; }
            set
            {
                // Takes effect at the next timer tick, which reads the backing field.
                _alarmeClignotante = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété définissant si on affiche le titre
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-4-Titre")]
        [Description("Afficher le titre")]
        public bool AfficherTitre
        {
            get { return _afficherTitre; }
            set
            {
                // Showing or hiding the title changes how space is split, so the rectangles are
                // marked for recomputation.
                _afficherTitre = value;
                redecoupageNecessaire = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant le texte du titre
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-4-Titre")]
        [Description("Texte du titre")]
        public string TexteTitre
        {
            get { return _texteTitre; }
            set
            {
                // The title width comes from the measured text in DrawTitre, so new text marks the
                // layout for recomputation.
                _texteTitre = value;
                redecoupageNecessaire = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la police d écriture
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-4-Titre")]
        [Description("Police d'écriture du titre")]
        public System.Drawing.Font PoliceTitre
        {
            get { return _policeTitre; }
            set
            {
                // A new font changes the measured text size, so the layout is marked for
                // recomputation as well.
                _policeTitre = value;
                redecoupageNecessaire = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la couleur de la police d écriture
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-4-Titre")]
        [Description("Couleur de la police d'écriture du titre")]
        public System.Drawing.Color CouleurPoliceTitre
        {
            get { return _couleurPoliceTitre; }
            set
            {
                _couleurPoliceTitre = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété définissant la couleur de fond du titre
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-4-Titre")]
        [Description("Couleur de fond du titre")]
        public System.Drawing.Color CouleurFondTitre
        {
            get { return _couleurFondTitre; }
            set
            {
                _couleurFondTitre = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant le type d'image affichée lorsque l'alarme est activée
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("Type d'image lorque l'alarme est activée")]
        public Module_KiGauges.ImagesAlarme TypeImageAlarme
        {
            get { return _typeImageAlarme; }
            set
            {
                // The image is reloaded immediately. Its size folder depends on rectPlacementImage
                // as it stands now, which may change after the next layout pass.
                _typeImageAlarme = value;
                _imageAlarme = ChangeImage(_typeImageAlarme, _couleurImageAlarme);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la couleur de l'image affichée lorsque l'alarme est activée
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("Couleur d'image lorque l'alarme est activée")]
        public Module_KiGauges.CouleursImagesAlarme CouleurImageAlarme
        {
            get { return _couleurImageAlarme; }
            set
            {
                _couleurImageAlarme = value;
                // Same reload as for the type: the cached image always matches the current type
                // and colour pair.
                _imageAlarme = ChangeImage(_typeImageAlarme, _couleurImageAlarme);
                this.Invalidate();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant le type d'image affichée lorsque l'état est normal
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("Type d'image lorque l'état est normal")]
        public Module_KiGauges.ImagesAlarme TypeImageNormale
        {
            get { return _typeImageNormale; }
            set
            {
                _typeImageNormale = value;
                // Same pattern for the normal-state image; it is reloaded from the current type,
                // colour and rectPlacementImage.
                _imageNormale = ChangeImage(_typeImageNormale, _couleurImageNormale);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la couleur de l'image affichée lorsque l'état est normal
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("Couleur d'image lorque l'état est normal")]
        public Module_KiGauges.CouleursImagesAlarme CouleurImageNormale
        {
            get { return _couleurImageNormale; }
            set
            {
                _couleurImageNormale = value;
                _imageNormale = ChangeImage(_typeImageNormale, _couleurImageNormale);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant le type d'image affichée lorsque l'état est inactif
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("Type d'image lorque l'état est inactif")]
        public Module_KiGauges.ImagesAlarme TypeImageInactive
        {
            get { return _typeImageInactive; }
            set
            {
                _typeImageInactive = value;
                // Same pattern for the inactive-state image.
                _imageInactive = ChangeImage(_typeImageInactive, _couleurImageInactive);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Propriété gérant la couleur de l'image affichée lorsque l'état est inactif
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("Couleur d'image lorque l'état est inactif")]
        public Module_KiGauges.CouleursImagesAlarme CouleurImageInactive
        {
            get { return _couleurImageInactive; }
            set
            {
                _couleurImageInactive = value;
                _imageInactive = ChangeImage(_typeImageInactive, _couleurImageInactive);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Read-only. The cached image changes only through the type and colour properties of its
        /// state or through OnResize.
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("Image affichée lorque l'alarme est activée")]
        public Image ImageAlarme
        {
            get { return _imageAlarme; }
        }

        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("Image affichée lorque l'état est normal")]
        public Image ImageNormale
        {
            get { return _imageNormale; }
        }

        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("Image affichée lorque l'état est inactif")]
        public Image ImageInactive
        {
            get { return _imageInactive; }
        }

        /// <summary>
        /// Propriété gérant le multiplicateur qui fixe les dimensions des images
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-5-Images")]
        [Description("TValeur permettant d'ajuster les dimensions des images")]
        public float MultiplicateurDimensions
        {
            get { return _multiplicateurDimensions; }
            set
            {
                // Stored and repaints only; any use of the multiplier is left to derived drawing
                // code.
                _multiplicateurDimensions = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Theme name, written by NomTheme and by AppliquerTheme through that property.
        /// </summary>
        private string _nomTheme = "";
        /// <summary>
        /// Propriété gérant le nom du thème
        /// </summary>
        [Browsable(true)]
        [Category("Apparence-1-Generalites")]
        [Description("Nom du theme")]
        public string NomTheme
        {
            get { return _nomTheme; }
            set
            {
                // Setting the name only stores it and repaints; it applies no colours by itself.
                _nomTheme = value ;
                this.Invalidate();
            }
        }
       
        #endregion

        #endregion
      
        #region Code graphique de la gauge

        /// <summary>
        /// Initialise un nouveau control et crée le timer d'alarme
        /// </summary>
        protected void InitializeGarriMex()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer route all drawing through
            // OnPaint into an off-screen buffer, which avoids flicker. ResizeRedraw repaints the
            // whole surface on resize. SupportsTransparentBackColor lets BackColor carry alpha.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // White background by default; derived controls or the designer can override it
            // afterwards.
            this.BackColor = System.Drawing.Color.White;

            // Blink timer: a 500 ms interval and created disabled, so it ticks only once enabled.
            // While blinking, flash and blink each last one tick, which makes a full cycle one
            // second.
            timerAlarme = new System.Windows.Forms.Timer();
            timerAlarme.Interval = 500;
            timerAlarme.Enabled = false;
            // Each tick runs timerAlarme_Tick, which recomputes _etatAlarme and repaints.
            timerAlarme.Tick += new EventHandler(timerAlarme_Tick);
        }

        /// <summary>
        /// Gère le Paint du control
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The size clamp must come before DrawGarriMex, which reads rectAlarme.
            ForcerTaille();
            // DrawGarriMex is empty here. Derived classes override it and read rectAlarme, which
            // has just been clamped.
            DrawGarriMex(e);
        }


        /// <summary>
        /// Permet d'éviter une taille trop petite
        /// </summary>
        public void ForcerTaille()
        {
            // Clamps the alarm rectangle to at least 10 x 10. A width of 4, 0 or a negative value
            // becomes 10, and 10 itself stays 10. Position is not touched.
            if (rectAlarme.Width <= 10) rectAlarme.Width = 10;
            if (rectAlarme.Height <= 10) rectAlarme.Height = 10;
        }

        protected override void OnResize(EventArgs e)
        {
            // Base handling runs first so the control's new size is in place before the images are
            // reloaded.
            base.OnResize(e);

            // All three images are reloaded from rectPlacementImage as it is at this point. The
            // flag raised just below only asks derived code to recompute the rectangles.
            _imageAlarme = ChangeImage(_typeImageAlarme, _couleurImageAlarme);
            _imageNormale = ChangeImage(_typeImageNormale, _couleurImageNormale);
            _imageInactive = ChangeImage(_typeImageInactive, _couleurImageInactive);

            // The rectangles are recomputed lazily. Resize only marks them stale, and the layout
            // code checks this flag.
            redecoupageNecessaire = true;
        }

        /// <summary>
        /// Créer les régions
        /// </summary>
        protected virtual void CreerRegions()
        {
        }

        /// <summary>
        /// Dessine l'alarme
        /// </summary>
        protected virtual void DrawGarriMex(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Dessine le titre
        /// </summary>
        protected void DrawTitre(System.Drawing.Graphics jGr)
        {
            //On calcule la taille du rectangle du text en fonction de sa taille
            float Large = jGr.MeasureString(TexteTitre, PoliceTitre).Width + 2;
            // The capsule width follows the text but never exceeds the title rectangle less 4.
            // Example: text measuring 120 gives 122; with rectTitre 100 wide, Large becomes 96.
            Large = Math.Min(Large, rectTitre.Width - 4);
            // Text is centred both horizontally and vertically inside the rectangle it is drawn
            // into.
            StringFormat JustifTitre = Module_KiGauges.GetStringFormat(StringAlignment.Center, StringAlignment.Center);
            // Capsule centred on rectTitre: x is the centre minus Large/2 minus 2, and the width
            // is Large+4, inset by 1 at the top and bottom. With Large 96 and rectTitre at x 0 and
            // 100 wide, it spans 0 to 100.
            RectangleF JustifTitreRect = new RectangleF(rectTitre.X + rectTitre.Width / 2 - Large / 2 - 2, rectTitre.Y + 1, Large + 4, rectTitre.Height - 2);

            // Rounded outline of the capsule, filled with the title background and then stroked
            // with the outline colour.
            GraphicsPath path = DesignModule.GetRoundedRectangle(JustifTitreRect);
            System.Drawing.Pen UnPen = new System.Drawing.Pen(CouleurContours);
            System.Drawing.SolidBrush BrossRemplissage = new System.Drawing.SolidBrush(CouleurFondTitre);
            System.Drawing.SolidBrush BrossTexte = new System.Drawing.SolidBrush(CouleurPoliceTitre);

            jGr.FillPath(BrossRemplissage, path);
            jGr.DrawPath(UnPen, path);
            // The text is laid out in the full rectTitre rather than the capsule. Both are centred
            // on the same axis, so the text sits over the capsule and may be clipped at the
            // rectangle's edges.
            jGr.DrawString(TexteTitre, PoliceTitre, BrossTexte, rectTitre, JustifTitre);

            //Le sclipping area est surélevé de 1 afin d'éviter un chevauchement du texte sur le contour 
            JustifTitreRect = new RectangleF(rectTitre.X + rectTitre.Width / 2 - Large / 2 - 3, rectTitre.Y + 1, Large + 6, rectTitre.Height - 1);
            // Second path, one pixel wider on each side and one pixel taller, built from the
            // recomputed rectangle.
            path = DesignModule.GetRoundedRectangle(JustifTitreRect);

            // A new path each call replaces the previous reference in titreContoursPath, which
            // other drawing code can use; nothing in this class reads it.
            titreContoursPath = new GraphicsPath();
            titreContoursPath.AddPath(path, false);
            // The geometry is copied into titreContoursPath by AddPath, so the temporary path can
            // be disposed.
            path.Dispose();

            // Pen and brushes are created per call and released here; the first path passed to
            // FillPath and DrawPath is not disposed in this method.
            UnPen.Dispose(); BrossRemplissage.Dispose(); BrossTexte.Dispose();
        }

        /// <summary>
        /// Loads the embedded PNG for a type and colour pair. Aucune returns null without any
        /// lookup. The folder comes from the smaller side of rectPlacementImage: up to 32 gives
        /// s32x32, up to 64 gives s64x64, up to 128 gives s128x128, and anything larger gives
        /// s256x256. Example: 50 x 90 gives 50 and therefore s64x64; an empty rectangle gives
        /// s32x32.
        /// </summary>
        private Image ChangeImage(Module_KiGauges.ImagesAlarme typImg, Module_KiGauges.CouleursImagesAlarme colImg)
        {
            Image image = null;
            if (typImg != Module_KiGauges.ImagesAlarme.aucune)
            {
                try
                {
                    string name = "";
                    string folder = "s128x128";
                    float dim = Math.Min(rectPlacementImage.Width, rectPlacementImage.Height);
                
                    if (dim <= 32)
                    {
                        folder = "s32x32";
                    }
                    else if (dim <= 64)
                    {
                        folder = "s64x64";
                    }
                    else if (dim <= 128)
                    {
                        folder = "s128x128";
                    }
                    else
                    {
                        folder = "s256x256";
                    }
                    // The resource name is the folder, then the enum names joined by an
                    // underscore, then .png. It is prefixed with KiGauges.Symboles. on the next
                    // line.
                    name = folder + "." + typImg.ToString() + "_" + colImg.ToString() + ".png";
                    // A missing resource makes GetManifestResourceStream return null, so
                    // Image.FromStream throws. The catch turns that, or any load error, into a
                    // null image.
                    image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("KiGauges.Symboles." + name));
                }
                catch (Exception) { image = null; }
            }
            return image;
        }

        /// <summary>
        /// Advances the indicator state on each tick and repaints. Alarm states are produced only
        /// while EnAlarme is true and AlarmeDesactivee is false.
        /// </summary>
        protected void timerAlarme_Tick(object sender, EventArgs e)
        {
            // A deactivated alarm always wins, as in the EnAlarme setter: the else branch then
            // sets inactif.
            if (EnAlarme && !AlarmeDesactivee)
            {
                // Blinking alternates two states. From normal the sequence is alarmeFlash,
                // alarmeBlink, alarmeFlash, and so on. Inactif, normal and any other value restart
                // at alarmeFlash.
                if(_alarmeClignotante)
                {
                    switch(_etatAlarme)
                    {
                        case Module_KiGauges.EtatVoyantAlarme.inactif :
                        _etatAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                        break;
                        
                        case Module_KiGauges.EtatVoyantAlarme.normal :
                        _etatAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                        break;

                        case Module_KiGauges.EtatVoyantAlarme.alarmeFlash:
                        _etatAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeBlink;
                        break;

                        case Module_KiGauges.EtatVoyantAlarme.alarmeBlink :
                        _etatAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                        break;

                        default :
                        _etatAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                        break;
                    }
                }
                else
                {
                    // Without blinking, every tick holds alarmeFlash.
                    _etatAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                }

            }
            else
            {
                // Provisional value, always replaced by one of the two branches below: inactif
                // when deactivated, otherwise normal.
                _etatAlarme = Module_KiGauges.EtatVoyantAlarme.normal; 

                if(AlarmeDesactivee)
                {
                    _etatAlarme= Module_KiGauges.EtatVoyantAlarme.inactif;
                }
                else
                {
                    _etatAlarme = Module_KiGauges.EtatVoyantAlarme.normal;
                }
            }
            // Refresh paints synchronously, so derived DrawGarriMex code draws the new state
            // before the next tick.
            this.Refresh();
        }
        #endregion

        #region Interface publique

        /// <summary>
        /// Application du thème
        /// </summary>
        public virtual void AppliquerTheme(string nomTheme)
        {
            // The base version only records the name through NomTheme, which repaints. Overrides
            // can do more and still call this to keep the name.
            NomTheme = nomTheme;
        }

        /// <summary>
        /// Lance la fenêtre de paramétrage de l'alarme et retourne les paramètres au form appelant
        /// </summary>
        public object OuvrirParametres(ref List<string> param)
        {
            // Opens a modal settings dialog bound to this control. On OK, param is replaced by the
            // dialog's property list and the dialog's result object is returned. Otherwise param
            // is left as passed and the control itself is returned, so the caller always receives
            // an object.
            KV_F_Accueil f = new KV_F_Accueil(this);
            if (f.ShowDialog() == DialogResult.OK)
            {
                param = f.listeProp;
                return f.AlarmeResult;
            }
            else
            {
                return this;
            }
        }

        #endregion

        #region Code généré par le Concepteur de composants

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">True si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only objects held in components are disposed here, and only when called from Dispose
            // rather than the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after this class's own resources.
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerAlarme = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerAlarme
            // 
            this.timerAlarme.Interval = 500;
            // 
            // Base_GarriMex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Base_GarriMex";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
