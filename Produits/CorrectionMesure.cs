/*
 * Keeps the settings of one measurement on a device: its number, measurement type, unit, slope,
 * offset, range, index, an internal flag and a display label. When no label has been set, the
 * label comes from a translation looked up by measurement type and is cached, and ToString
 * combines number, label and a translated internal marker.
 */
using System;
using Global;
using Norneren = Protocoles.Norneren;

namespace Produits
{
    public class CorrectionMesure
    {
        private int _numero = 0;
        /// <summary>
        /// Starts as the enum value 255 rather than a named member, so until Mesure is set
        /// Designation looks up the key "Mes_255".
        /// </summary>
        private Norneren.Module.TypeMesure _mesure = (Norneren.Module.TypeMesure)255;
        /// <summary>
        /// Created once and exposed through a getter only, so callers change this unit in place
        /// instead of replacing it.
        /// </summary>
        private Campagnes.Unite _unite = new Campagnes.Unite();
        private float _pente = 1;
        private float _offset = 0;
        /// <summary>
        /// Like the unit, this range object is never reassigned here; callers edit the instance
        /// that the Plage property returns.
        /// </summary>
        private Plage _plage = new Plage();
        private int _index = 0;
        /// <summary>
        /// Defaults to true, so ToString shows the translated internal marker until Interne is
        /// cleared.
        /// </summary>
        private bool _interne = true;
        private string _designation = "";

        public CorrectionMesure()
        {
        }

        /// <summary>
        /// Permet de récupérer et d'affecter le numero associé a la mesure dans l'appareil
        /// </summary>
        public int Numero 
        {
            get { return _numero; }
            set { _numero = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter le type de la mesure
        /// </summary>
        public Norneren.Module.TypeMesure Mesure 
        {
            get { return _mesure; }
            set { _mesure = value; }
        }

        /// <summary>
        /// Permet de récupérer l'unité associé a la conversion
        /// </summary>
        public Campagnes.Unite Unite 
        {
            get { return _unite; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter la pente associé a la conversion
        /// </summary>
        public float Pente 
        {
            get { return _pente; }
            set { _pente = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter l'offset associé a la conversion
        /// </summary>
        public float Offset 
        {
            get { return _offset; }
            set { _offset = value; }
        }

        /// <summary>
        /// Permet de récupérer la limite de la conversion
        /// </summary>
        public Plage Plage 
        {
            get { return _plage; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter l'index associé a la conversion
        /// </summary>
        public int Index 
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter la propriété interne pour marqué cette mesure comme non utilisable par l'utilisateur
        /// </summary>
        public bool Interne
        {
            get { return _interne; }
            set { _interne = value; }
        }

        /// <summary>
        /// Appel de la méthode pour connaître le nom de la mesure
        /// </summary>
        /// <returns>Le nom de la mesure</returns>
        public override string ToString()
        {
            string tmp = "";
            // With _numero 3, label "X" and _interne true, the result is "3 : X (marker)"; with
            // _interne false tmp stays empty and the result keeps a trailing space, "3 : X ".
            if (_interne)
                tmp = "(" + OptionsRegionales.RecupTraduction("Trad_interne") + ")";
            return string.Format("{0} : {1} {2}", _numero, Designation, tmp);
        }

        /// <summary>
        /// Permet de récupérer et d'affecter la désignation de la mesure
        /// </summary>
        public string Designation
        {
            get 
            {
                // Fills the label lazily from the "Mes_" + integer type key, for example type 4
                // gives "Mes_4", and caches it, so changing Mesure later does not refresh the
                // label unless Designation is first set to null or empty.
                string s = _designation;
                if (string.IsNullOrEmpty(s))
                    _designation = OptionsRegionales.RecupTraduction("Mes_" + (int)_mesure);
                return _designation; 
            }
            set { _designation = value; }
        }
    }
}
