/*
 * Provides ListItem, a struct that pairs a display label with a numeric constant. ToString returns
 * the label, so a list control shows the text, and sorting compares labels only.
 */
using System;
using System.Windows.Forms;

namespace ElvaLia
{
    internal class ElvaLiaUtils
    {
        public ElvaLiaUtils()
        {
        }

        #region new type
        public struct ListItem : System.IComparable
        {
            public string LabelString;
            public long Constant;

            public void SetItem(string liString, int liConstant)
            {
                LabelString = liString;
                Constant = liConstant;
            }

            public override string ToString()
            {
                return LabelString;
            }
            #region IComparable Members
            /// <summary>
            /// The cast throws if obj is null or not a ListItem. Constant plays no part, so two
            /// items with the same label compare equal.
            /// </summary>
            int System.IComparable.CompareTo(object obj)
            {
                ListItem o = (ListItem)obj;
                return string.Compare(LabelString, o.LabelString);
            }
            #endregion
        }
        #endregion new type
    }
}
