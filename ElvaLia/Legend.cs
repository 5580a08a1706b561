/*
 * Declares Legend, an empty class with only a parameterless constructor and no state.
 */
using System.Windows.Forms;

namespace ElvaLia
{
    public class Legend
    {
        public Legend()
        {
        }
    }
}
