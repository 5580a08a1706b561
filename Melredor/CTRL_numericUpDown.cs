using System;
using System.Windows.Forms;

namespace Melredor
{
    /// <summary>
    /// NumericUpDown qui donne le plus petit pas que ses décimales permettent (0,1 pour une décimale),
    /// pour garder deux seuils strictement ordonnés.
    /// </summary>
    public class CTRL_numericUpDown : NumericUpDown
    {
        public decimal MinimumIncrement
        {
            get { return 1m / (decimal)Math.Pow(10, DecimalPlaces); }
        }
    }
}
