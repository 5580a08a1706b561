using System;
using Communications;
using Protocoles.Norneren;

namespace Produits
{
    /// <summary>
    /// Produit : base commune des appareils et des sondes (identité, communication, corrections)
    /// </summary>
    public abstract class Produit
    {
        protected ICommunication _communication = null;
        protected Protocole_Kistock2015 _protocole = null;
        protected Procedures_Kistock2015 _procedures = null;

        protected int _code = 0;
        protected int _build = 0;
        protected float _version = 0;
        protected string _numSerie = "";
        protected string _designation = "";
        protected string _infosSupplementaire = "";
        protected CorrectionMesure[] _mesuresCorrigeables = new CorrectionMesure[] { };

        #region Proprietes

        /// <summary>
        /// Permet de récupérer et d'affecter le code produit
        /// </summary>
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter la désignation du produit
        /// </summary>
        public string Designation
        {
            get { return _designation; }
            set { _designation = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter le numéro de série du produit
        /// </summary>
        public string NumeroSerie
        {
            get { return _numSerie; }
            set { _numSerie = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter la version du logiciel du produit
        /// </summary>
        public float Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter le build du logiciel du produit
        /// </summary>
        public int Build
        {
            get { return _build; }
            set { _build = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter les informations supplémentaires du logiciel
        /// </summary>
        public string InfosSupplementaire
        {
            get { return _infosSupplementaire; }
            set { _infosSupplementaire = value; }
        }

        /// <summary>
        /// Permet de récupérer la communication utilisée par le produit
        /// </summary>
        public ICommunication Communication
        {
            get { return _communication; }
        }

        /// <summary>
        /// Permet de récupérer les mesures corrigeables lues par LireMesuresCorrigeables
        /// </summary>
        public CorrectionMesure[] MesuresCorrigeables
        {
            get { return _mesuresCorrigeables; }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Identifie le produit relié
        /// </summary>
        public virtual Resultat Identifier()
        {
            return Resultat.ErreurInconnue;
        }

        /// <summary>
        /// Lit les mesures corrigeables du produit
        /// </summary>
        public virtual Resultat LireMesuresCorrigeables()
        {
            return Resultat.ErreurInconnue;
        }

        /// <summary>
        /// Ecrit la correction d'une mesure dans le produit
        /// </summary>
        public virtual Resultat EcrireCorrection(CorrectionMesure cCorrection)
        {
            return Resultat.ErreurInconnue;
        }

        /// <summary>
        /// Actualise les informations de base après une identification réussie : les mesures
        /// corrigeables lues avant appartiennent à l'identification précédente et sont oubliées.
        /// </summary>
        protected virtual void MajInfosBase()
        {
            _mesuresCorrigeables = new CorrectionMesure[] { };
        }

        #endregion
    }
}
