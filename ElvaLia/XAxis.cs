/*
 * Holds the settings for a horizontal date axis: colours, grid lines, the start and end dates, and
 * how the time interval is chosen. Public and internal working fields (offset, zoom, origin, step
 * width, bounds) sit alongside these settings, so other code in the assembly can read and change
 * them directly. Every property passes its value straight to a backing field without any check.
 * Because DateDebut and DateFin wrap the internal fields debut and fin, code that uses either form
 * reads and writes the same value.
 */
using System;
using System.Drawing;

using static ElvaLia.GraphicModule;

namespace ElvaLia
{
	public class XAxis
	{
		public double decalageX;

		public float ancienX;

		public double originX;

		/// <summary>
		/// Starts at 1, whereas YAxis.zoomY starts at 0.
		/// </summary>
		public float zoomX = 1;

		internal double pasW;

		internal DateTime debut;

		internal DateTime fin;

		internal bool borner;

		internal DateTime borneDebut;

		internal DateTime borneFin;

		internal DateTime decalageDeb;

		internal DateTime decalageFin;

		/// <summary>
		/// Stays Color.Empty until it is set, while the axis colour starts as black.
		/// </summary>
		private Color pCouleurTexte = Color.Empty;

		private Color pCouleurAxe = Color.Black;

		private bool pGridLines;

		/// <summary>
		/// Automatic intervals are on by default here, unlike on YAxis.
		/// </summary>
		private bool pIntervalleAuto = true;

		private long pTimeIntervalle = 1;

		private timeIntervalles pTimeIntervalleIndex;

		private bool pTempsRelatif;

		public Color CouleurAxe
		{
			get
			{
				return pCouleurAxe;
			}
			set
			{
				pCouleurAxe = value;
			}
		}

		public Color CouleurTexte
		{
			get
			{
				return pCouleurTexte;
			}
			set
			{
				pCouleurTexte = value;
			}
		}

		public bool GridLines
		{
			get
			{
				return pGridLines;
			}
			set
			{
				pGridLines = value;
			}
		}

		public DateTime DateDebut
		{
			get
			{
				return debut;
			}
			set
			{
				debut = value;
			}
		}

		public DateTime DateFin
		{
			get
			{
				return fin;
			}
			set
			{
				fin = value;
			}
		}

		public bool IntervalleAuto
		{
			get
			{
				return pIntervalleAuto;
			}
			set
			{
				pIntervalleAuto = value;
			}
		}

		public long TimeIntervalle
		{
			get
			{
				return pTimeIntervalle;
			}
			set
			{
				pTimeIntervalle = value;
			}
		}

		/// <summary>
		/// The value is stored as timeIntervalles, and neither cast checks its range, so any short
		/// value is kept as it is.
		/// </summary>
		public short TimeIntervalleIndex
		{
			get
			{
				return (short)pTimeIntervalleIndex;
			}
			set
			{
				pTimeIntervalleIndex = (timeIntervalles)value;
			}
		}

		public bool TempsRelatif
		{
			get
			{
				return pTempsRelatif;
			}
			set
			{
				pTempsRelatif = value;
			}
		}

		public XAxis()
		{
		}
	}
}
