/*
 * Defines two independent data holders. NoteGraphique describes a chart note: id, series number,
 * date, text, point index, a reverse-drawing flag and a ToolTip field. PlageTemps is a start/end
 * date range with a validity check and an inclusive membership test.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElvaLia
{
	/// <summary>
	/// Description résumée de NoteGraphique.
	/// </summary>
	public class NoteGraphique
	{
		/// <summary>
		/// A public field that stays null until something assigns it.
		/// </summary>
		public ToolTip tooltipComm;
        #region properties
        private bool pTraceInverse;
        public bool TraceInverse
        {
            get { return pTraceInverse; }
            set { pTraceInverse = value; }
        }

        private long pIdComm;
        public long IdComm
        {
          get { return pIdComm;}
          set { pIdComm = value;}
        }

		private int pNumSerieComm;
        public int NumSerieComm
        {
          get { return pNumSerieComm;}
          set { pNumSerieComm = value;}
        }

		private DateTime pDateComm;
        public DateTime DateComm
        {
          get { return pDateComm;}
          set { pDateComm = value;}
        }

		private string pTexteComm;
        public string TexteComm
        {
          get { return pTexteComm;}
          set { pTexteComm = value;}
        }

		private int pIndexPointComm;
        public int IndexPointComm
        {
          get { return pIndexPointComm;}
          set { pIndexPointComm = value;}
        }
        #endregion properties

		public NoteGraphique()
		{
		}
	}

    /// <summary>
    /// Description résumée de PlageTemps.
    /// </summary>
    public class PlageTemps
    {
        #region variables de membres
        /// <summary>
        /// Both bounds default to 1 January 2000. IsValid rejects that year, so a new range is
        /// invalid until both dates are set.
        /// </summary>
        private DateTime _startDate = new DateTime(2000,1,1);
        private DateTime _endDate = new DateTime(2000,1,1);
        #endregion variables de membres

        #region propriétés

        public DateTime StartDate
        {
            get { return (_startDate); }
            set { _startDate = value; }
        }

        public DateTime EndDate
        {
            get { return (_endDate); }
            set { _endDate = value; }
        }

        public bool IsValid
        {
            get
            {
                // Both years must be 2001 or later and the end must come strictly after the start.
                // For example, 2001-01-01 to 2001-01-01 fails because equal dates are rejected.
                if (_startDate.Year > 2000 && _endDate.Year  > 2000 && _endDate > _startDate)
                {
                    return (true);
                }
                return (false);
            }
        }

        #endregion propriétés


        public PlageTemps()
        {
        }

        public bool IsInPlage(DateTime date)
        {
            // Both ends are inclusive and IsValid is not consulted. An inverted range contains no
            // date, and the default range contains only midnight on 1 January 2000.
            if (date >= _startDate && date <= _endDate)
            {
                return (true);
            }
            return (false);
        }
    }
}
