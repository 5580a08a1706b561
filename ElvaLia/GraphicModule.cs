/*
 * Shared chart-drawing support: enums for tools, gradient direction and time steps, a PointMesure
 * sample struct, formats and a decimal separator taken from the culture, default colours and
 * sizes, and helpers that build a notched rectangle path, draw rotated text and build numeric
 * format strings. Everything is static, so the mutable fields act as settings shared by every
 * caller in the process. Static fields are initialised in declaration order when the class is
 * first used, which is why DATEANDTIME_FORMAT can join DATE_FORMAT and TIME_FORMAT from the
 * culture current at that moment.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElvaLia
{
    /// <summary>
    /// <para>module utilitaire pour dessiner des graphiques.</para>
    /// </summary>
    public static class GraphicModule
    {
        #region enumeration
        public enum GraphTools
        {
            pointeur = 1,
            curseur = 2,
            zoomAvant = 3,
            zoomArriere = 4,
            zoomDynamique = 5,
            deplacement = 6,
            annotation = 7,
            /// <summary>
            /// Each English alias reuses the value of a French member, so ZoomIn == zoomAvant and
            /// the two names select the same tool.
            /// </summary>
            Selection = pointeur, CURSOR = curseur, ZoomIn = zoomAvant, ZoomOut = zoomArriere,
            ZoomRegion = zoomDynamique, DRAG = deplacement, STICKER = annotation
        }

        public enum sensDegrade : short
        {
            Vertical = 0,
            Horizontal = 1,
            Diagonal = 2
        }
        /// <summary>
        /// Members get implicit values 0 to 24 from the longest step to the shortest, so a larger
        /// value means a finer interval.
        /// </summary>
        public enum timeIntervalles : short
        {
            _1Year,
            _6Months,
            _3Months,
            _1Month,
            _15Days,
            _10Days,
            _5Days,
            _2Days,
            _1Day,
            _12Hours,
            _6Hours,
            _2Hours,
            _1Hour,
            _30Minutes,
            _15Minutes,
            _10Minutes,
            _5Minutes,
            _2Minutes,
            _1Minute,
            _30Seconds,
            _15Seconds,
            _10Seconds,
            _5Seconds,
            _2Seconds,
            _1Second
        }
        #endregion enumeration

        #region structure
        public struct PointMesure
        {
            public System.DateTime d;
            public float p;
            public bool valeurReelle, enAlarme;
            public decimal id;
            public bool isNull;

            /// <summary>
            /// A sample counts only if isNull is false, p is not NaN and p is not the VALEUR_NULLE
            /// sentinel. The exact float comparison works because the sentinel is stored from the
            /// same constant.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    if (isNull == false && float.IsNaN(this.p) == false && this.p != VALEUR_NULLE)
                    {
                        return true;
                    }

                    return false;
                }
            }
        }
        #endregion structure

        #region constant
        public const string SEPARATEUR_POINT = ".";
        public const string SEPARATEUR_VIRGULE = ",";
        /// <summary>
        /// Read once at type initialisation, so a later change of CurrentCulture does not update
        /// these patterns.
        /// </summary>
        public static string DATE_FORMAT = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        public static string TIME_FORMAT = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
        public static string DATEANDTIME_FORMAT = DATE_FORMAT + " " + TIME_FORMAT;
        /// <summary>
        /// A fixed text that does not follow the culture, unlike the patterns above.
        /// </summary>
        public static string DATE_NULLE = "01/01/0001 00:00:00";
        public const float VALEUR_NULLE = 98765.43F;
        /// <summary>
        /// Set by calling GetSeparateurDecimales during static initialisation, so it also reflects
        /// the culture at first use.
        /// </summary>
        public static string SEPARATEUR_DECIMALES = GetSeparateurDecimales();
        public static int UniteTemperatureC = 1, UniteTemperatureF = 2, UniteTemperatureK = 3;

        public const int ECHELLE_WIDTH = 55;
        public const int TOP_MARGE = 60;
        public const int LINE3D_WIDTH = 20;

        public static Color frmTitleColor = Color.Red;
        public static Color frmTitleBackColor1 = Color.White;
        public static Color frmTitleBackColor2 = Color.LightGray;
        public static Color frmTitleBackColor3 = Color.LightGray;
        public static Color frmTitleBackColor4 = Color.Gray;
        public static Color frmImageBackColor1 = Color.Red;
        public static Color frmImageBackColor2 = Color.Red;
        public static Color frmImageBackColor3 = Color.Red;
        public static Color frmImageBackColor4 = Color.Red;
        #region bandeau temps
        public static int TIME_HEIGHT = 70;
        #endregion bandeau temps

        #region couleurs
        /// <summary>
        /// Ten colours, valid indexes 0 to 9.
        /// </summary>
        static public Color[] couleursCourbes = {Color.Black,
															   Color.Blue,
															   Color.Green,
															   Color.DarkViolet,
															   Color.DarkBlue,
															   Color.DarkCyan,
															   Color.Red,
															   Color.DarkOrange,
															   Color.MediumVioletRed,
															   Color.Brown };

        #endregion

        #endregion constant

        #region les couleurs générales d'affichages - quasi-globales
        /// <summary>
        /// Public mutable statics; a change made by one caller affects every later reader.
        /// </summary>
        static public Color defaultGridColor = Color.DimGray;
        static public bool useAxisColorForGrid = true;
        static public Color defaultTimeColor = Color.Black;
        static public bool gridTime = false;
        static public int defaultLineWidth = 1;//les courbes par défaut
        static public bool ombreCourbes = true;
        static public Color defaultLimHColor = Color.Red;
        static public Color defaultLimBColor = Color.Blue;

        static public sensDegrade defaultBackGroundGradient = sensDegrade.Diagonal;
        static public Color defaultBackGroundColor1 = Color.LightBlue;
        static public Color defaultBackGroundColor2 = Color.Ivory;
        #endregion les couleurs générales d'affichages - quasi-globales

        #region private methods
        /// <summary>
        /// Formats 1.1F with the current culture and takes the character at index 1. For example
        /// "1.1" gives "." and "1,1" gives ",".
        /// </summary>
        public static string GetSeparateurDecimales()
        {
            float f = 0;
            f = 1.1F;
            return f.ToString().Substring(1, 1);
        }

        /// <summary>
        /// Maps a typed "." or "," to the culture's separator, so in a comma culture "." becomes
        /// ','. Any other string returns its first character, and an empty string throws when
        /// indexed.
        /// </summary>
        public static char Valid_NUD_Separator(string kChr)
        {
            char kChrOk = kChr[0];
            if (kChr == SEPARATEUR_POINT || kChr == SEPARATEUR_VIRGULE) //[.] ou [,]
            {
                kChrOk = SEPARATEUR_DECIMALES[0];
            }

            return kChrOk;
        }

        /// <summary>
        /// Traces the outline with a one-pixel step cut at each corner. For X=0, Y=0, Width=10,
        /// Height=5 the points are
        /// (1,0),(8,0),(8,1),(9,1),(9,3),(8,3),(8,4),(1,4),(1,3),(0,3),(0,1),(1,1).
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath GetRoundedRectangle(Rectangle refRect)
        {
            Point[] points = new Point[12];
            points[0] = new Point(refRect.X + 1, refRect.Y);
            points[1] = new Point(refRect.X + refRect.Width - 2, refRect.Y);
            points[2] = new Point(refRect.X + refRect.Width - 2, refRect.Y + 1);

            points[3] = new Point(refRect.X + refRect.Width - 1, refRect.Y + 1);
            points[4] = new Point(refRect.X + refRect.Width - 1, refRect.Y + refRect.Height - 2);
            points[5] = new Point(refRect.X + refRect.Width - 2, refRect.Y + refRect.Height - 2);

            points[6] = new Point(refRect.X + refRect.Width - 2, refRect.Y + refRect.Height - 1);
            points[7] = new Point(refRect.X + 1, refRect.Y + refRect.Height - 1);
            points[8] = new Point(refRect.X + 1, refRect.Y + refRect.Height - 2);

            points[9] = new Point(refRect.X, refRect.Y + refRect.Height - 2);
            points[10] = new Point(refRect.X, refRect.Y + 1);
            points[11] = new Point(refRect.X + 1, refRect.Y + 1);

            byte[] types = new byte[12];
            // Every point is marked as a line segment, so the path is made only of straight edges.
            for (int i = 0; i <= types.Length - 1; i++)
            {
                types[i] = System.Convert.ToByte(System.Drawing.Drawing2D.PathPointType.Line);
            }

            return new System.Drawing.Drawing2D.GraphicsPath(points, types);
        }

        #endregion private methods

        #region methodes dessin
        /// <summary>
        /// Measures the text and places a box of that size with its right edge at oLocation.X, then
        /// rotates the box by oAngle about the origin. The drawing rectangle keeps the text size,
        /// with its bottom-right corner on the rotated box's bounds, shifted by the two offsets.
        /// The text is drawn centred under a -oAngle rotation. ResetTransform then clears every
        /// transform on oGr, including any the caller set beforehand.
        /// </summary>
        internal static void TraceTexteInclinePos(Graphics oGr, string oText, int oAngle, Brush oBrush, Font oFont, Point oLocation, int oDecalageX, int oDecalageY)
        {
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;

            Matrix oMatrix = new Matrix();
            oMatrix.RotateAt(oAngle, new PointF(0, 0));

            GraphicsPath myPath = new GraphicsPath();
            myPath.AddRectangle(new RectangleF(oLocation.X - oGr.MeasureString(oText, oFont).Width, oLocation.Y, oGr.MeasureString(oText, oFont).Width, oGr.MeasureString(oText, oFont).Height));
            myPath.Transform(oMatrix);

            RectangleF rect = new RectangleF(myPath.GetBounds().Right - oGr.MeasureString(oText, oFont).Width + oDecalageX, myPath.GetBounds().Bottom - oGr.MeasureString(oText, oFont).Height + oDecalageY, oGr.MeasureString(oText, oFont).Width, oGr.MeasureString(oText, oFont).Height);

            oGr.RotateTransform(-oAngle);
            oGr.DrawString(oText, oFont, oBrush, rect, sFormat);
            oGr.ResetTransform();
        }


        /// <summary>
        /// Follows the same steps as TraceTexteInclinePos, but starts from the given layout box
        /// instead of a measured one, and the drawing rectangle keeps the layout's size.
        /// </summary>
        internal static void TraceTexteInclineRect(Graphics oGr, string oText, int oAngle, Brush oBrush, Font oFont, Rectangle oLayout, int oDecalageX, int oDecalageY)
        {
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;

            Matrix oMatrix = new Matrix();
            oMatrix.RotateAt(oAngle, new PointF(0, 0));

            GraphicsPath myPath = new GraphicsPath();
            myPath.AddRectangle(oLayout);
            myPath.Transform(oMatrix);

            RectangleF layout = new RectangleF(myPath.GetBounds().Right - oLayout.Width+oDecalageX, myPath.GetBounds().Bottom - oLayout.Height+oDecalageY, oLayout.Width, oLayout.Height);
            oGr.RotateTransform(-oAngle);
            oGr.DrawString(oText, oFont, oBrush, layout, sFormat);
            oGr.ResetTransform();
        }

        #endregion methodes dessin



        #region private function
        /// <summary>
        /// Builds a custom numeric format: 2 gives "0.00". Zero or a negative count gives "0", with
        /// no decimal point.
        /// </summary>
        internal static string GetStringFormat(int nbDecimales)
        {
            string sres = "0";
            if (nbDecimales > 0)
            {
                sres = sres + ".";
                for (int i = 0; i <= nbDecimales - 1; i++)
                {
                    sres = sres + "0";
                }
            }
            return sres;
        }
        #endregion private function
    }
}
