///*** LIRE ***///
/// 
/// La Classe Serie sert à stocker une série correspondant à une voie de mesure 
/// le paramétrage est celui de la voie elle-même sauf la couleur de la série qui n'appartient pas à la voie mais la série en elle-même
/// 
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using static ElvaLia.GraphicModule;

namespace ElvaLia
{
	public class Serie
    {
        // Privates variables
		private string pCodeEsclave = "";
        public List<GraphicModule.PointMesure> pointsEnregistres;   // liste des points stockés
        internal List<GraphicModule.PointMesure> pointsAAffiche;  // liste des points à afficher
		private string pDesignationVoie = "";
		private string pNomVoie = "";
		private bool pNomModifiable = true;
		private string pNomEsclave = "";
		private long pIdVoie;
		private int pNumeroVoie;
		private int pindex;
		private int pNumeroEsclave;
		private int pUnite;
		private bool pUniteModifiable = true;
		private string pTexteUnite = "";
		private short pFormat = 1;
		private bool pLogged = true;
        private bool pCalculPossibleMKT = false;
        private bool pIsVisible = true;
		private Color pCouleurVoie = Color.Black;
		private bool pOmbre = true;
        private bool pHistogramme = false;
        public DateTime start;
        public DateTime end;
		private bool pRepresentationImpulsions = false;
		private short pLineStyle = 0;
		private short pLineWidth = 2;
		private short pStylePt = 1;
		private int pSpacePt = 1;
		private bool pEchelleUnique = false;
        private int pEch = 0; 
        internal bool pShowLimitChannel = true; 
        internal bool pShowLimitB = false;
        internal bool pShowLimitH = false;
        internal float pLimitB = 0;
        internal float pLimitH = 0;
        internal int pNbDecimal = 2;
        private Color pCouleurLimB = Color.Black;
        private Color pCouleurLimH = Color.Black;
        // pour l'association des hachures sur les limites
        private bool pShowHachureLim = true;			// afficher ou non le hachurage de la limite
        private HatchStyle pStyleHachureLim = HatchStyle.BackwardDiagonal;	// style de hachurage de la limites

		// marqueurs sur zone graphique
        internal int indiceMin = 0; //index min pour maximisation pour recherche optimisée
        internal int indiceMax = 0;	// index max pour maximisation pour recherche optimisée

        // marqueurs
		private bool pAfficherTexteLimit = true;
		/// <summary>
		/// This is 0 whenever the series lies entirely outside the window, even though the indexes
		/// then still point at a real point.
		/// </summary>
		internal int nbPointsVisibles = 0;

		internal int pointeurX = -1;

        private long idFonction;

        private bool pVoieInterne;	// indique si la voie est une voie interne (NB mesures, moyennage, etc..) ou non 

        private bool pIsCO2;

        #region Calculs

        // variables internes de calcul
        internal int pNbVal = 0;
        internal float pValSom = 0;
        internal float pValMin = 0;
        internal float pValMax = 0;
        internal float pValMoy = 0;
        internal float pEcartType = 0;
        internal float pValMKT = 0;
        internal int pNbValNorm = 0;
        internal int pNbValSB = 0;
        internal int pNbValSH = 0;
        internal int pNbValMaxSB = 0;
        internal int pNbValMaxSH = 0;
        internal int pNbValInfEgal1000 = 0;
        internal int pNbValSup1000InfEgal1700 = 0;
        internal int pNbValSup1700 = 0;
        internal float pICONE = 0;

        /// <summary>
        /// The _t fields hold the same statistics as the plain ones, computed for the THI
        /// calculation.
        /// </summary>
        internal int pNbVal_t = 0;
        internal float pValSom_t = 0;
        internal float pValMin_t = 0;
        internal float pValMax_t = 0;
        internal float pValMoy_t = 0;
        internal float pEcartType_t = 0;
        internal float pValMKT_t = 0;
        internal int pNbValNorm_t = 0;
        internal int pNbValSB_t = 0;
        internal int pNbValSH_t = 0;
        internal int pNbValMaxSB_t = 0;
        internal int pNbValMaxSH_t = 0;
        internal int pNbValInfEgal1000_t = 0;
        internal int pNbValSup1000InfEgal1700_t = 0;
        internal int pNbValSup1700_t = 0;
        internal float pICONE_t = 0;

        /// <summary>
        /// The _p fields hold the same statistics as the plain ones, computed for the PPD
        /// calculation.
        /// </summary>
        internal int pNbVal_p = 0;
        internal float pValSom_p = 0;
        internal float pValMin_p = 0;
        internal float pValMax_p = 0;
        internal float pValMoy_p = 0;
        internal float pEcartType_p = 0;
        internal float pValMKT_p = 0;
        internal int pNbValNorm_p = 0;
        internal int pNbValSB_p = 0;
        internal int pNbValSH_p = 0;
        internal int pNbValMaxSB_p = 0;
        internal int pNbValMaxSH_p = 0;
        internal int pNbValInfEgal1000_p = 0;
        internal int pNbValSup1000InfEgal1700_p = 0;
        internal int pNbValSup1700_p = 0;
        internal float pICONE_p = 0;
        #endregion
        #region Properties

        public bool VoieInterne { get { return pVoieInterne; } set { pVoieInterne = value; } }

		// association des hachures sur les limites
		public bool ShowHachureLimite { get { return pShowHachureLim; } set { pShowHachureLim = value; } }
		public HatchStyle StyleHachureLimite { get { return pStyleHachureLim; } set { pStyleHachureLim = value; } }

		// ajout du 10/03/2006
		public bool ShowLimitTexte { get { return pAfficherTexteLimit; } set { pAfficherTexteLimit = value; } }

		/// <summary>Identifiant de la voie de mesure</summary>
		public long IdVoie { get { return pIdVoie; } set { pIdVoie = value; } }

		/// <summary>Numéro de la voie de mesure</summary>
		public int NumeroVoie { get { return pNumeroVoie; } set { pNumeroVoie = value; } }

		/// <summary>index dans le tableau de série</summary>
		public int Index { get { return pindex; } set { pindex = value; } }

		/// <summary>Numéro de l'esclave</summary>
		public int NumeroEsclave { get { return pNumeroEsclave; } set { pNumeroEsclave = value; } }

		/// <summary>Code de l'esclave</summary>
		public string CodeEsclave { get { return pCodeEsclave; } set { pCodeEsclave = value; } }

		/// <summary>Désignation de la voie de mesure</summary>
		public string DesignationVoie { get { return pDesignationVoie; } set { pDesignationVoie = value; } }

		/// <summary>Nom de la voie de mesure</summary>
		public string NomVoie { get { return pNomVoie; } set { pNomVoie = value; } }

		/// <summary>Indique si l'utilisateur peut modifier le nom de la voie</summary>
		public bool NomModifiable { get { return pNomModifiable; } set { pNomModifiable = value; } }

		/// <summary>Nom de l'esclave</summary>
		public string NomEsclave { get { return pNomEsclave; } set { pNomEsclave = value; } }

		/// <summary>Unité de la valeur mesurée sur la voie</summary>
		public int Unite { get { return pUnite; } set { pUnite = value; } }

		/// <summary>Indique si l'utilisateur peut modifier le texte de l'unité de mesure</summary>
		public bool UniteModifiable { get { return pUniteModifiable; } set { pUniteModifiable = value; } }

		/// <summary>Texte à afficher à la place de l'unité</summary>
		public string TexteUnite { get { return pTexteUnite; } set { pTexteUnite = value; } }

		/// <summary>Format d'affichage de la voie</summary>
		public short Format { get { return pFormat; } set { pFormat = value; } }

        public bool CalculPossibleMKT { get { return pCalculPossibleMKT; } set { pCalculPossibleMKT = value; } }

		/// <summary>Indique si on doit prendre en compte l'esclave pour les calculs suivants l'unité</summary>
		public bool Logged { get { return pLogged; } set { pLogged = value; } }

		/// <summary>Indique si la voie doit être affichée ou non</summary>
		public bool IsVisible { get { return pIsVisible; } set { pIsVisible = value; } }

		/// <summary>couleur par défaut de la voie</summary>
		public Color CouleurVoie { get { return pCouleurVoie; } set { pCouleurVoie = value; } }

		/// <summary>Indique si la voie doit avoir une ombre ou non</summary>
		public bool Ombre { get { return pOmbre; } set { pOmbre = value; } }

		/// <summary>Indique si la voie doit être affichée en histogramme</summary>
		public bool Histogramme { get { return pHistogramme; } set { pHistogramme = value; } }

		///<summary>Indique si la représentation des valeurs doit être en créneaux ou non</summary>
		public bool RepresentationImpulsions { get { return pRepresentationImpulsions; } set { pRepresentationImpulsions = value; } }

		/// <summary>Style des lignes (Valeurs possibles: 1 pour ligne pleine, 2 pour ligne en pointillé)</summary>
		public short LineStyle { get { return pLineStyle; } set { pLineStyle = value; } }

		/// <summary>Epaisseur des lignes</summary>
		public short LineWidth { get { return pLineWidth; } set { pLineWidth = value; } }

		/// <summary>Style des points (Valeurs possibles: 1-symbole, 2-point)</summary>
		public short StylePt { get { return pStylePt; } set { pStylePt = value; } }

		/// <summary>Epaisseur des points</summary>
		public int SpacePt { get { return pSpacePt; } set { pSpacePt = value; } }

		/// <summary>Indique si l'on doit calculer l'échelle des graphiques sur les valeurs de la voie uniquement</summary>
		public bool EchelleUnique { get { return pEchelleUnique; } set { pEchelleUnique = value; } }

		/// <summary>Position de l'échelle</summary>
		public int Ech { get { return pEch; } set { pEch = value; } }

		///<summary>afficher la limite basse du canal</summary>
		public bool ShowLimitB { get { return pShowLimitB; } set { pShowLimitB = value; } }

		/// <summary>Afficher la limite haute du canal</summary>
		public bool ShowLimitH { get { return pShowLimitH; } set { pShowLimitH = value; } }

		/// <summary>Afficher les valeurs dans le canal</summary>
		public bool ShowLimitChannel { get { return pShowLimitChannel; } set { pShowLimitChannel = value; } }

		/// <summary>Seuil limite basse</summary>
		public float LimitB { get { return pLimitB; } set { pLimitB = value; } }

		/// <summary>Seuil limite haute</summary>
		public float LimitH { get { return pLimitH; } set { pLimitH = value; } }

		/// <summary>Couleur de la limite inférieure</summary>
		public Color CouleurLimB { get { return pCouleurLimB; } set { pCouleurLimB = value; } }

		/// <summary>Couleur de la limite supérieure</summary>
		public Color CouleurLimH { get { return pCouleurLimH; } set { pCouleurLimH = value; } }

		///<summary>indice du premier point affiché de la série</summary>
		public int IndicePremierPointVisible { get { return indiceMin; } }

		///<summary>indice du dernier point affiché de la série</summary>
		public int IndiceDernierPointVisible { get { return indiceMax; } }


		///<summary>nombre de points visibles dans la zone graphique définie</summary>
		public int NombrePointsVisibles { get { return nbPointsVisibles; } }

		/// <summary>
		/// Indique l'identifiant unique de la fonction, l'identifiant unique de la fonction identifie aussi le type d'opération à effectué (SUM, AVG, etc..)
		/// cependant une fonction de fonction seraient possibles aussi (SUM(AVG(), etc..)
		/// </summary>
		public long IdFonction { get { return idFonction; } set { idFonction = value; } }

        public int NbDecimales { get { return pNbDecimal; } set { pNbDecimal = value; } }
        #endregion

        public bool IsCO2 { get { return pIsCO2; } set { pIsCO2 = value; } }


        #region Propriétés de calcul simple

        public int NbVal { get { return pNbVal; } }
        public float ValSom { get { return pValSom; } }
        public float ValMin { get { return pValMin; } }
        public float ValMax { get { return pValMax; } }
        public float ValMoy { get { return pValMoy; } }
        public float EcartType { get { return pEcartType; } }

        public float ValMKT { get { return pValMKT; } }
        public int NbValNorm { get { return pNbValNorm; } }
        public int NbValLimiteBasse { get { return pNbValSB; } }
        public int NbValLimiteHaute { get { return pNbValSH; } }
        public int DureeMaxSB { get { return pNbValMaxSB; } }
        public int DureeMaxSH { get { return pNbValMaxSH; } }
        public int NbValInfEgal1000 { get { return pNbValInfEgal1000; } }
        public int NbValSup1000InfEgal1700 { get { return pNbValSup1000InfEgal1700; } }
        public int NbValSup1700 { get { return pNbValSup1700; } }
        public float ICONE { get { return pICONE; } }
        /// <summary>
        /// The rounding is half away from zero, so 2.5 gives 3 and -2.5 gives -3, unlike the
        /// default banker's rounding in Math.Round, which would give 2.
        /// </summary>
        public float IndiceConfinement { get { return Convert.ToSingle(Math.Round(pICONE, 0, MidpointRounding.AwayFromZero)); } }
        #endregion

        #region Propriétés de calcul THI

        public int NbVal_t { get { return pNbVal_t; } }
        public float ValSom_t { get { return pValSom_t; } }
        public float ValMin_t { get { return pValMin_t; } }
        public float ValMax_t { get { return pValMax_t; } }
        public float ValMoy_t { get { return pValMoy_t; } }
        public float EcartType_t { get { return pEcartType_t; } }

        public float ValMKT_t { get { return pValMKT_t; } }
        public int NbValNorm_t { get { return pNbValNorm_t; } }
        public int NbValLimiteBasse_t { get { return pNbValSB_t; } }
        public int NbValLimiteHaute_t { get { return pNbValSH_t; } }
        public int DureeMaxSB_t { get { return pNbValMaxSB_t; } }
        public int DureeMaxSH_t { get { return pNbValMaxSH_t; } }
        public int NbValInfEgal1000_t { get { return pNbValInfEgal1000_t; } }
        public int NbValSup1000InfEgal1700_t { get { return pNbValSup1000InfEgal1700_t; } }
        public int NbValSup1700_t { get { return pNbValSup1700_t; } }
        public float ICONE_t { get { return pICONE_t; } }
        /// <summary>
        /// Same rounding rule as IndiceConfinement, applied to the THI figure.
        /// </summary>
        public float IndiceConfinement_t { get { return Convert.ToSingle(Math.Round(pICONE_t,0, MidpointRounding.AwayFromZero)); } }
        #endregion

        #region Propriétés de calcul PPD

        public int NbVal_p { get { return pNbVal_p; } }

        public float ValSom_p { get { return pValSom_p; } }
        public float ValMin_p { get { return pValMin_p; } }
        public float ValMax_p { get { return pValMax_p; } }
        public float ValMoy_p { get { return pValMoy_p; } }
        public float EcartType_p { get { return pEcartType_p; } }

        public float ValMKT_p { get { return pValMKT_p; } }
        public int NbValNorm_p { get { return pNbValNorm_p; } }
        public int NbValLimiteBasse_p { get { return pNbValSB_p; } }
        public int NbValLimiteHaute_p { get { return pNbValSH_p; } }
        public int DureeMaxSB_p { get { return pNbValMaxSB_p; } }
        public int DureeMaxSH_p { get { return pNbValMaxSH_p; } }
        public int NbValInfEgal1000_p { get { return pNbValInfEgal1000_p; } }
        public int NbValSup1000InfEgal1700_p { get { return pNbValSup1000InfEgal1700_p; } }
        public int NbValSup1700_p { get { return pNbValSup1700_p; } }
        public float ICONE_p { get { return pICONE_p; } }
        /// <summary>
        /// Same rounding rule as IndiceConfinement, applied to the PPD figure.
        /// </summary>
        public float IndiceConfinement_p { get { return Convert.ToSingle(Math.Round(pICONE_p,0, MidpointRounding.AwayFromZero)); } }
        #endregion



		///<summary>
		///Nom de la voie complet (donc donnée de la voie + unité)
		///</summary>
        ///<param name="ajoutUnite">afficher ou non l'unité de la voie</param>
		public string GetNomCompletVoie(bool ajoutUnite)
		{
			string ret = "";
			//traitement des voies internes (net, moy, etc)
			if(pDesignationVoie == "")
			{
				// For internal channels the number is the series id, so "int" is added to tell
				// them apart from physical channels that have the same number.
				if(this.VoieInterne == true)
				{// numero = idserie
					ret = ret + Traductions.trad_BelneVia_Voie_Abrege + "int" + pNumeroVoie.ToString();
				}
				else
				{
					ret = ret + Traductions.trad_BelneVia_Voie_Abrege + pNumeroVoie.ToString();
				}
			}
			else
			{
				// A designation, when set, replaces the channel number in the label.
				ret = ret + Traductions.trad_BelneVia_Voie_Abrege + pDesignationVoie;
			}
				// ajout du nom, si existant
			if(!string.IsNullOrEmpty(pNomVoie))
			{
				ret = ret + " " + pNomVoie;
			}
			if(ajoutUnite)
			{
				// The unit text is added even when empty, which gives "[]". Example: designation
				// empty, number 3, name "T1" and unit "°C" give the abbreviation followed by "3 T1
				// [°C]".
				ret = ret + " [" + pTexteUnite + "]";
			}
			return ret;
		}

        /**************************************/
        /// <summary>
        /// retourne la valeur à l'index donné en paramêtre
        /// </summary>
        /// <param name="indexValue"></param>
        /// <returns></returns>
        public float GetValueAt(int indexValue)
        {
            // A null reading is returned as 0. Use GetEstimatedValueAt to carry the last known
            // value forward instead.
            float r = pointsEnregistres[indexValue].p;
            if (pointsEnregistres[indexValue].isNull)
                r = 0;

            return r;
        }
        /// <summary>
        /// retourne la valeur à l'index donné en paramêtre, si c'est NULL on prend la valeur précédente non NULLE
        /// </summary>
        /// <param name="indexValue"></param>
        /// <returns></returns>
        public float GetEstimatedValueAt(int indexValue)
        {
            // Walks back from indexValue to the nearest point that is not null. Example: values 5,
            // null, null and index 2 return 5. If every point up to and including indexValue is
            // null, the result is 0. indexValue must be a valid index in pointsEnregistres, or the
            // list indexer throws.
            float r = 0;

            int i = indexValue;
            bool EstNull = true;
            do
            {
                r = pointsEnregistres[i].p;
                EstNull = pointsEnregistres[i].isNull;
                i--;
            } while (EstNull == true && i >= 0);

            // At this point i has gone below 0 without finding a value that is not null, so the
            // result is 0 rather than the raw p of point 0.
            if (EstNull == true && i < 0)
            {
                r = 0;
            }

            return r;
        }
        /// <summary>
        /// recherche les points de la série visibles dans la zone dateDebutGraphique-dateFinGraphique
        /// </summary>
        /// <param name="dateDebutGraphique"></param>
        /// <param name="dateFinGraphique"></param>
        public void FindMinMaxIndexes(DateTime dateDebutGraphique, DateTime dateFinGraphique)
        {
            // The defaults describe an empty series: with no points, indiceMax - indiceMin + 1
            // would be 0, and every early return below overwrites all three fields.
            this.indiceMin = 0;
            this.indiceMax = -1;
            this.nbPointsVisibles = 0;

            if (pointsEnregistres.Count > 0)
            {
                // If the first and last points are both inside the window, every point is visible
                // and no scan is needed. This assumes the list is sorted by date, which the
                // Datasource setter gets by selecting rows ordered by the DataMemberDate column.
                if (pointsEnregistres[0].d >= dateDebutGraphique && pointsEnregistres[0].d <= dateFinGraphique
                    && pointsEnregistres[pointsEnregistres.Count - 1].d >= dateDebutGraphique && pointsEnregistres[pointsEnregistres.Count - 1].d <= dateFinGraphique)
                {
                    this.indiceMin = 0;
                    this.indiceMax = pointsEnregistres.Count - 1;
                    this.nbPointsVisibles = pointsEnregistres.Count;
                    return;
                }
                // The whole series ends before the window. Both indexes point at the last point
                // and the count is 0, so callers still get an index they can use to read the
                // nearest value.
                if (pointsEnregistres[pointsEnregistres.Count - 1].d < dateDebutGraphique)
                {
                    this.indiceMin = pointsEnregistres.Count - 1;
                    this.indiceMax = pointsEnregistres.Count - 1;
                    this.nbPointsVisibles = 0;
                    return;
                }
                // The whole series starts after the window. Both indexes point at the first point
                // and the count is 0.
                if (pointsEnregistres[0].d > dateFinGraphique)
                {
                    this.indiceMin = 0;
                    this.indiceMax = 0;
                    this.nbPointsVisibles = 0;
                    return;
                }

                // extreme valeurs de la fenetre d'affichage
                this.indiceMin = 0;
                this.indiceMax = pointsEnregistres.Count - 1;

                for (int i = 0; i < pointsEnregistres.Count; i++)
                {
                    // premier point à afficher
                    if (pointsEnregistres[0].d < dateDebutGraphique && this.indiceMin == 0 && pointsEnregistres[i].d >= dateDebutGraphique)
                    {
                        this.indiceMin = i;
                    }
                    // dernier point à afficher
                    if (pointsEnregistres[pointsEnregistres.Count - 1].d > dateFinGraphique && this.indiceMax == pointsEnregistres.Count - 1 && pointsEnregistres[i].d >= dateFinGraphique)
                    {
                        this.indiceMax = i;
                        break;
                    }
                }

                // The count is inclusive of both ends. In the example, 4 - 2 + 1 = 3.
                this.nbPointsVisibles = this.indiceMax - this.indiceMin + 1;
            }
        }
        /// <summary>
        /// Fonction servant à initialiser la série.
        /// effectue toutes les opérations nécessaires à l'affichage de la série.
        /// cela est utile si on manipule les séries de manière dynamique.
        /// </summary>
        public void InitSerie()
        {
            // -1 means no point is currently under the X pointer.
            this.pointeurX = -1;
        }
        /// <summary>
        /// Fonction servant à initialiser la série.
        /// effectue toutes les opérations nécessaires à l'affichage de la série.
        /// cela est utile si on manipule les séries de manière dynamique.
        /// </summary>
        public Serie(long idSerie)
        {
            this.pIdVoie = idSerie;
            // The list starts empty, so FindMinMaxIndexes and the Datasource setter can be used
            // before any data is loaded. pointsAAffiche is not created here.
            pointsEnregistres = new List<PointMesure>();
        }

        #region : fonctions liées à la liaison avec un control DataGridView

        private string dataMember = "";
        private string dataMemberDate = "";

        public string DataMember { get { return dataMember; } set { dataMember = value; } }
        public string DataMemberDate { get { return dataMemberDate; } set { dataMemberDate = value; } }

        private bool incrementmode = false;
        public bool IncrementMode { get { return incrementmode; } set { incrementmode = value; } }

        private bool controldoublon = false;
        public bool ControlDoublon { get { return controldoublon; } set { controldoublon = value; } }

        private object datasource;
        public object Datasource
        {
            get { return datasource; }
            set
            {
                // on récupère la Datasource Qui est un DataTable
                datasource = value;
                // If the value is not a DataTable, d is null. Select then throws, the exception is
                // swallowed and r stays empty, so nothing is added. In non-increment mode the list
                // is still cleared.
                DataTable d = new DataTable();
                d = datasource as DataTable;

                // on parcours le dataTable trié par datedemesure
                DataRow[] r = new DataRow[0];
                try
                {
                    // Rows are sorted on the DataMemberDate column, or on acquisition_date
                    // when DataMemberDate is empty. The date of each point is read from
                    // DataMemberDate.
                    r = d.Select("", string.IsNullOrEmpty(dataMemberDate) ? "acquisition_date" : dataMemberDate);
                }  
                catch (Exception)
                {
                    ;
                }

                // In increment mode the new rows are appended to the points already stored.
                // Otherwise the list is rebuilt from this table alone.
                if (incrementmode == false)
                {
                    pointsEnregistres.Clear();
                }

                    try
                    {
                        PointMesure[] conv_r = Array.ConvertAll<DataRow, GraphicModule.PointMesure>(r, DataRowToPointMesure);
                        // An appended batch must start and end no earlier than the last stored
                        // point, so the list stays in date order for FindMinMaxIndexes. An equal
                        // timestamp is accepted. If the batch fails this check, the whole batch is
                        // dropped silently and nothing is added. After a Clear the check never
                        // applies.
                        if (pointsEnregistres.Count > 0 && conv_r.Count<PointMesure>() > 0)
                        {
                            if (conv_r[0].d < pointsEnregistres[pointsEnregistres.Count - 1].d || conv_r[conv_r.Count<PointMesure>() - 1].d < pointsEnregistres[pointsEnregistres.Count - 1].d)
                            {
                                return;
                            }
                        }
                        pointsEnregistres.AddRange(conv_r);
                    }
                    catch (Exception)
                    { ; }
            }
        }

        public GraphicModule.PointMesure DataRowToPointMesure(DataRow dr)
        {
            GraphicModule.PointMesure Pt;

            Pt = new GraphicModule.PointMesure();

            try
            {
                // The date is parsed from its string form with the current culture. If parsing
                // throws, the catch keeps the default DateTime, and p and isNull keep whatever was
                // set before the failure.
                Pt.d = Convert.ToDateTime(dr[dataMemberDate].ToString());
                // A cell that does not parse as a float, including DBNull whose string is empty,
                // marks the point as null. TryParse then leaves p at 0.
                Pt.isNull = !float.TryParse(dr[dataMember].ToString(), out Pt.p);
            }
            catch
            { 
            }

            return Pt;
        }

        #endregion
    }
}
