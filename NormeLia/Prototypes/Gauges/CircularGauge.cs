/*
 * A toolbox prototype that reuses Circular_KiGauge drawing and only applies designer defaults: a
 * 90-degree arc starting at 180 degrees, spanning -20 to 40 °C.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

using NormeLia.Gauges;
using NormeLia;

namespace NormeLia.Prototypes.Gauges
{
    [ToolboxItem(true)]
    [ToolboxBitmap (typeof (CircularGauge), "Ressources.Resource1.CircularGauge")]

    public partial class CircularGauge : Circular_KiGauge
    {
        public CircularGauge()
        {
            InitializeComponent();
        }
    }
}
