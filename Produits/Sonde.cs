/*
 * Represents a probe either as a bare product code or as a device on a serial link, where every
 * protocol request addresses the probe by _index. Identifier, LireMesuresCorrigeables and
 * EcrireCorrection each open the link, send their requests and close the link in a finally block.
 * They report communication or protocol failures as a Resultat instead of throwing. PlageMesure
 * takes its range from the GLOBAL SQL CE database rather than from the device.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using Communications;
using Global;
using Protocoles.Norneren;
using static Protocoles.Norneren.Module;

namespace Produits
{
    /// <summary>
    /// Sonde : type de sonde (code) ou sonde reliée au Kistock, interrogée par le port de
    /// l'appareil à l'adresse de sa position (1 ou 2)
    /// </summary>
    public class Sonde : Produit
    {
        /// <summary>
        /// Sent as the first argument of every protocol request. It stays 0 for the constructors
        /// that take no port.
        /// </summary>
        private byte _index = 0;

        public Sonde()
        {
        }

        public Sonde(int cCode)
        {
            _code = cCode;
        }

        /// <summary>
        /// This is the only constructor that sets up _communication, _protocole and _procedures,
        /// and the device methods below use them.
        /// </summary>
        public Sonde(string pPortCOM, byte iIndex)
        {
            _index = iIndex;
            if (!string.IsNullOrEmpty(pPortCOM))
            {
                _communication = new Serie(pPortCOM, 3000, 3000, 19200, true);
                (_communication as Serie).LectureGenerique = false;
                // The protocol is built on this same link and the procedures on that protocol, so
                // all three share one port.
                _protocole = new Protocole_Kistock2015(ref _communication);
                _procedures = new Procedures_Kistock2015(_protocole);
            }
        }

        /// <summary>
        /// Plage de mesure de la sonde dans l'unité donnée, lue dans la base GLOBAL
        /// (PR_KEY 'PLAGE_code_unité', PR_VALUE 'min:max') ; NaN si elle n'y figure pas.
        /// </summary>
        public Plage PlageMesure(Campagnes.Unite uUnite)
        {
            Plage plage = new Plage();
            using (BaseSQLCE bdd = new BaseSQLCE(OptionsGenerales.CheminBaseGLOBAL, "<database-password>"))
            {
                // Example: for code 1234 and a unit whose code is 5, the query looks for PR_KEY
                // 'PLAGE_1234_5' under APPAREILSAP_CODE '1234'. A PR_VALUE of '-20.5:70' then
                // gives Minimum -20.5 and Maximum 70.
                DataTable table = bdd.ExecuterRequetteLecture(
                    "SELECT PR_VALUE FROM PROPRIETES WHERE APPAREILSAP_CODE = @code AND PR_KEY = @cle",
                    new SqlCeParameter[] { new SqlCeParameter("@code", _code.ToString()), new SqlCeParameter("@cle", "PLAGE_" + _code + "_" + (int)uUnite.Code) });
                if (table != null && table.Rows.Count > 0)
                {
                    // The parts are parsed with the invariant culture, so '.' is the decimal
                    // separator whatever the locale. A value without ':' throws
                    // IndexOutOfRangeException, and a non-numeric part throws FormatException;
                    // neither is caught.
                    string[] valeurs = table.Rows[0]["PR_VALUE"].ToString().Split(':');
                    plage.Minimum = float.Parse(valeurs[0], CultureInfo.InvariantCulture);
                    plage.Maximum = float.Parse(valeurs[1], CultureInfo.InvariantCulture);
                }
            }
            return plage;
        }

        public override Resultat Identifier()
        {
            Resultat retour = Resultat.Ok;
            InfosIdentification identification = new InfosIdentification();
            string designation = "";

            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (retour == Resultat.Ok)
                {
                    // Each step runs only if every earlier one succeeded. For example, if the
                    // identification read succeeds and the name read fails, _code, _version and
                    // the other identity fields are already updated, _designation is not, and
                    // MajInfosBase is skipped.
                    if (_protocole.LectureIdentification(_index, Destinations.Module1, out identification) != ResultatsComm.Ok)
                        retour = Resultat.ErreurProtocole;
                    else
                    {
                        _code = identification.codeProduit;
                        _version = identification.versionSoft;
                        _build = identification.build;
                        _infosSupplementaire = identification.infosSoft;
                        _numSerie = identification.numeroSerie;
                    }
                }

                if (retour == Resultat.Ok)
                {
                    if (_protocole.LectureNom(_index, Destinations.Module1, out designation) != ResultatsComm.Ok)
                        retour = Resultat.ErreurProtocole;
                    else
                        _designation = designation;
                }

                if (retour == Resultat.Ok)
                    MajInfosBase();
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }
            return retour;
        }

        /// <summary>
        /// Lit les mesures corrigeables de la sonde ; elles sont numérotées à la suite des
        /// nNombrePrecedent mesures déjà listées.
        /// </summary>
        public Resultat LireMesuresCorrigeables(int nNombrePrecedent)
        {
            Resultat retour = Resultat.Ok;
            InfosMesure[] mesures = new InfosMesure[0];

            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (retour == Resultat.Ok)
                {
                    // A failed list read returns at once; the finally block still closes the link,
                    // and _mesuresCorrigeables keeps its previous content.
                    if (_protocole.LectureListeMesure(_index, Destinations.Module1, TypesValeur.Valeur_corrigeable, out mesures) != ResultatsComm.Ok)
                        return Resultat.ErreurProtocole;

                    _mesuresCorrigeables = new CorrectionMesure[mesures.Length];
                    for (int i = 0; i < mesures.Length; i++)
                    {
                        object valeur = null;
                        Formats format = Formats.Reel_32_bits;

                        _mesuresCorrigeables[i] = new CorrectionMesure();
                        _mesuresCorrigeables[i].Mesure = mesures[i].type;
                        _mesuresCorrigeables[i].Unite.Code = mesures[i].unite;
                        _mesuresCorrigeables[i].Plage.Minimum = mesures[i].plageMin;
                        _mesuresCorrigeables[i].Plage.Maximum = mesures[i].plageMax;
                        // Numbering starts at 1 and continues after the earlier entries: with
                        // nNombrePrecedent = 3, the first measurement here gets 4.
                        _mesuresCorrigeables[i].Numero = nNombrePrecedent + i + 1;
                        _mesuresCorrigeables[i].Index = mesures[i].index;
                        _mesuresCorrigeables[i].Interne = mesures[i].mesureInterne;

                        // Each measurement has a block of 5 registers, so index 2 reads
                        // REGISTRE_PENTE_CLIENT + 10 and REGISTRE_OFFSET_CLIENT + 10. The value is
                        // unboxed as a float. If a read fails, the result becomes ErreurProtocole
                        // but the loop goes on with the next register.
                        if (_protocole.LectureRegistre(_index, Destinations.Module1, Kistock_2015_C220_C320.REGISTRE_PENTE_CLIENT + mesures[i].index * 5, out valeur, out format) == ResultatsComm.Ok)
                            _mesuresCorrigeables[i].Pente = (float)valeur;
                        else
                            retour = Resultat.ErreurProtocole;
                        if (_protocole.LectureRegistre(_index, Destinations.Module1, Kistock_2015_C220_C320.REGISTRE_OFFSET_CLIENT + mesures[i].index * 5, out valeur, out format) == ResultatsComm.Ok)
                            _mesuresCorrigeables[i].Offset = (float)valeur;
                        else
                            retour = Resultat.ErreurProtocole;
                    }
                }
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }
            return retour;
        }

        public override Resultat EcrireCorrection(CorrectionMesure cCorrection)
        {
            Resultat retour = Resultat.Ok;
            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (retour == Resultat.Ok)
                {
                    // Both writes are attempted even if the first one fails. They use the same
                    // register blocks as LireMesuresCorrigeables, so cCorrection.Index must be the
                    // device index read there, not Numero.
                    if (_protocole.EcritureRegistre(_index, Destinations.Module1, Kistock_2015_C220_C320.REGISTRE_PENTE_CLIENT + cCorrection.Index * 5, Formats.Reel_32_bits, cCorrection.Pente) != ResultatsComm.Ok)
                        retour = Resultat.ErreurProtocole;
                    if (_protocole.EcritureRegistre(_index, Destinations.Module1, Kistock_2015_C220_C320.REGISTRE_OFFSET_CLIENT + cCorrection.Index * 5, Formats.Reel_32_bits, cCorrection.Offset) != ResultatsComm.Ok)
                        retour = Resultat.ErreurProtocole;
                }
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }
            return retour;
        }

        /// <summary>
        /// Nom affiché dans les listes de sondes
        /// </summary>
        public override string ToString()
        {
            return _designation;
        }
    }
}
