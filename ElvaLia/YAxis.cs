/*
 * Holds the settings for one vertical value axis: its name, a numeric or free-text unit, scale
 * flags, colour, minimum and maximum, interval, divisions, grid lines and the high and low axis
 * values. It also carries public working fields for offset, zoom, origin and step height, plus an
 * untyped tag. Each property passes its value straight through to a field without validation.
 * NombreVoies and NombreDivisions wrap the internal nbvoies and nbdiv fields, so internal code and
 * callers of these properties share the same storage. Fields without an initializer start at zero,
 * false or the default colour.
 */
using System.Drawing;

namespace ElvaLia
{
	public class YAxis
	{
		public long decalage;

		public double decalageY;

		public float ancienY;

		public double originY;

		public double pasH;

		/// <summary>
		/// Has no initializer, so it starts at 0, while XAxis.zoomX starts at 1.
		/// </summary>
		public float zoomY;

		internal double nbdiv;

		internal short nbvoies;

		/// <summary>
		/// Nom and UniteLibre start as empty strings, but their setters also accept null.
		/// </summary>
		private string pNom = "";

		private int pUnite;

		private string pUniteLibre = "";

		private bool pEchelleDediee;

		private bool pEchelleOnOff;

		private bool pEchelleAlarmes;

		/// <summary>
		/// Has no initializer, so it starts as Color.Empty, while XAxis.CouleurAxe starts as black.
		/// </summary>
		private Color pCouleurAxe;

		private double pMax;

		private double pMin;

		private float pIntervalle;

		/// <summary>
		/// Starts false here, whereas XAxis.IntervalleAuto starts true.
		/// </summary>
		private bool pIntervalleAuto;

		private short pSubdivisions;

		private bool pGridLines;

		private double pValHauteAxe;

		private double pValBasseAxe;

		/// <summary>
		/// Holds any object, and nothing in this class reads it.
		/// </summary>
		public object tag;

		public string Nom
		{
			get
			{
				return pNom;
			}
			set
			{
				pNom = value;
			}
		}

		/// <summary>
		/// Reads and writes the internal nbvoies field, so values set here and internally are the
		/// same.
		/// </summary>
		public short NombreVoies
		{
			get
			{
				return nbvoies;
			}
			set
			{
				nbvoies = value;
			}
		}

		public int Unite
		{
			get
			{
				return pUnite;
			}
			set
			{
				pUnite = value;
			}
		}

		public string UniteLibre
		{
			get
			{
				return pUniteLibre;
			}
			set
			{
				pUniteLibre = value;
			}
		}

		public bool EchelleDediee
		{
			get
			{
				return pEchelleDediee;
			}
			set
			{
				pEchelleDediee = value;
			}
		}

		public bool EchelleOnOff
		{
			get
			{
				return pEchelleOnOff;
			}
			set
			{
				pEchelleOnOff = value;
			}
		}

		public bool EchelleAlarmes
		{
			get
			{
				return pEchelleAlarmes;
			}
			set
			{
				pEchelleAlarmes = value;
			}
		}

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

		public double Min
		{
			get
			{
				return pMin;
			}
			set
			{
				pMin = value;
			}
		}

		/// <summary>
		/// Nothing keeps Max above Min: setting one of them leaves the other unchanged, even if the
		/// two end up in the wrong order.
		/// </summary>
		public double Max
		{
			get
			{
				return pMax;
			}
			set
			{
				pMax = value;
			}
		}

		public float Intervalle
		{
			get
			{
				return pIntervalle;
			}
			set
			{
				pIntervalle = value;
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

		/// <summary>
		/// Stored as a double while Subdivisions is a short, and neither has a range check.
		/// </summary>
		public double NombreDivisions
		{
			get
			{
				return nbdiv;
			}
			set
			{
				nbdiv = value;
			}
		}

		public short Subdivisions
		{
			get
			{
				return pSubdivisions;
			}
			set
			{
				pSubdivisions = value;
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

		public double ValHauteAxe
		{
			get
			{
				return pValHauteAxe;
			}
			set
			{
				pValHauteAxe = value;
			}
		}

		public double ValBasseAxe
		{
			get
			{
				return pValBasseAxe;
			}
			set
			{
				pValBasseAxe = value;
			}
		}

		public YAxis()
		{
		}
	}
}
