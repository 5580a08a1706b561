using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using Communications;
using static Protocoles.Norneren.Module;

namespace Protocoles.Norneren
{
    public class Protocole
    {
        /// <summary>
        /// The link every exchange goes through. It starts null and is set by the constructor or
        /// the Communication property, and any operation run while it is null throws
        /// NullReferenceException as soon as it reads TimeoutLecture or EstOuverte.
        /// </summary>
        protected internal ICommunication _communication = null;
        /// <summary>
        /// Outcome of the latest operation. Each public operation first sets it to Erreur_Inconnue,
        /// ExecuterCommande overwrites it with the VerifTrame verdict or a link error, and the
        /// decoder may overwrite it once more; the value an operation returns is this field as it
        /// stands at the end.
        /// </summary>
        protected internal ResultatsComm _result = ResultatsComm.Ok;
        /// <summary>
        /// Swapping the link between calls takes effect on the next operation because nothing
        /// caches it; the default-timeout overloads read its TimeoutLecture at the moment they are
        /// called.
        /// </summary>
        public ICommunication Communication { get { return this._communication; } set { this._communication = value; } }
        /// <summary>
        /// Read-only view of _result. ExecuterCommande itself reads it after each reply to decide
        /// whether to send the frame again.
        /// </summary>
        public ResultatsComm DernierResultat { get { return this._result; } }

        /// <summary>
        /// The ref modifier only forces callers to pass an assignable variable: the constructor
        /// stores the reference that variable holds and never assigns ICom back.
        /// </summary>
        public Protocole(ref ICommunication ICom)
        {
            this.Communication = ICom;
        }

        /// <summary>
        /// Connectivity check that keeps whatever read timeout the link currently has.
        /// </summary>
        public bool VerificationCommunication(byte adresseAppareil, Destinations destinataire)
        {
            return this.VerificationCommunication(adresseAppareil, destinataire, this.Communication.TimeoutLecture);
        }
        /// <summary>
        /// Probes the device by reading its identification and reports success only if the reply
        /// decodes to Ok; the decoded identification is discarded. Unlike the other operations it
        /// catches every exception, including one thrown by a CommandeEnvoyer or ReponseRecu
        /// handler, so a malformed reply or a decoder failure gives false with DernierResultat at
        /// Erreur_Inconnue instead of propagating.
        /// </summary>
        public bool VerificationCommunication(byte adresseAppareil, Destinations destinataire, int tempoCommande)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            InfosIdentification identification = new InfosIdentification();

            // Same request frame as LectureIdentification; the two differ only in what they return
            // and in how exceptions are treated.
            byte[] trame = Commande.TrameLectureIdentification(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            object[] valeurs = new object[0];

            try
            {
                // When ExecuterCommande returns false, _result already holds its reason:
                // Erreur_Communication_Fermer for a closed link, Erreur_Inconnue for an expired
                // window or a failed first send, or En_Cours_D_Execution if a send failed after a
                // busy reply.
                if (this.ExecuterCommande(trame, tempoCommande, out reponse))
                {
                    this._result = Decode.DecodeLectureIdentification(reponse, out identification);
                }
            }
            catch (Exception) { this._result = ResultatsComm.Erreur_Inconnue; }

            // Any result other than Ok gives false, including a reply that decoded cleanly to a
            // device error code.
            return this._result == ResultatsComm.Ok;
        }

        // ---------------------------------
        //      Lecture et écriture Mémoire
        // ---------------------------------
        public ResultatsComm LectureMemoire(byte adresseAppareil, Destinations destinataire, Formats format, int adresse, int nbValeur, out object[] valeurs)
        {
            // Generic memory read. The typed variants below fix the format and ask for exactly one
            // value.
            return this.LectureMemoire(adresseAppareil, destinataire, this.Communication.TimeoutLecture, format, adresse, nbValeur, out valeurs);
        }
        public ResultatsComm LectureMemoire(byte adresseAppareil, Destinations destinataire, int tempoCommande, Formats format, int adresse, int nbValeur, out object[] valeurs)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureMemoire(adresseAppareil, destinataire, format, adresse, nbValeur);
            byte[] reponse = new byte[0];
            // valeurs starts as an empty array, so a caller that inspects it after a failed
            // exchange gets zero elements rather than null.
            valeurs = new object[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // The decoder alone decides how many values come back; nothing here compares that
                // count with nbValeur.
                this._result = Decode.DecodeLectureMemoire(reponse, out valeurs);
            }

            return this._result;
        }

        public ResultatsComm LectureMemoireEntier1Octet(byte adresseAppareil, Destinations destinataire, int adresse, out byte valeur)
        {
            return this.LectureMemoireEntier1Octet(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresse, out valeur);
        }
        /// <summary>
        /// Single 8-bit read built on the generic memory frame with a count of 1.
        /// </summary>
        public ResultatsComm LectureMemoireEntier1Octet(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresse, out byte valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Formats.Entier_8_bits, adresse, 1);
            byte[] reponse = new byte[0];
            object[] valeurs = new object[0];
            // valeur stays 0 unless exactly one value is decoded, so a reply holding zero or
            // several values leaves 0. From valeur alone a caller cannot tell that case from a
            // stored zero.
            valeur = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureMemoire(reponse, out valeurs);
                // The value is taken whenever one element was decoded, whatever result the decoder
                // returned.
                if (valeurs.Length == 1)
                {
                    // This is an unboxing cast, so it succeeds only if the decoder boxed a byte.
                    // Any other boxed type, such as an int holding 5, throws InvalidCastException,
                    // and nothing here catches it.
                    valeur = (byte)valeurs[0];
                }
            }

            return this._result;
        }

        public ResultatsComm LectureMemoireEntier2Octets(byte adresseAppareil, Destinations destinataire, int adresse, out int valeur)
        {
            return this.LectureMemoireEntier2Octets(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresse, out valeur);
        }
        /// <summary>
        /// The 16-bit value is returned widened to int.
        /// </summary>
        public ResultatsComm LectureMemoireEntier2Octets(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresse, out int valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Formats.Entier_16_bits, adresse, 1);
            byte[] reponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureMemoire(reponse, out valeurs);
                if (valeurs.Length == 1)
                {
                    // Convert.ToInt32 accepts any boxed numeric type, unlike the unboxing casts in
                    // the 1-byte, 4-byte and float variants. A boxed UInt16 of 65535 comes back as
                    // 65535 and a boxed Int16 of -1 as -1.
                    valeur = Convert.ToInt32(valeurs[0]);
                }
            }

            return this._result;
        }
        
        public ResultatsComm LectureMemoireEntier4Octets(byte adresseAppareil, Destinations destinataire, int adresse, out int valeur)
        {
            return this.LectureMemoireEntier4Octets(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresse, out valeur);
        }
        /// <summary>
        /// Single 32-bit integer read through the generic memory frame.
        /// </summary>
        public ResultatsComm LectureMemoireEntier4Octets(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresse, out int valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Formats.Entier_32_bits, adresse, 1);
            byte[] reponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureMemoire(reponse, out valeurs);
                if (valeurs.Length == 1)
                {
                    // Unboxing cast: the decoder must have boxed exactly an int, and a boxed uint
                    // or long throws InvalidCastException.
                    valeur = (int)valeurs[0];
                }
            }

            return this._result;
        }

        public ResultatsComm LectureMemoireFloat4Octets(byte adresseAppareil, Destinations destinataire, int adresse, out float valeur)
        {
            return this.LectureMemoireFloat4Octets(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresse, out valeur);
        }
        /// <summary>
        /// Single 32-bit real read through the generic memory frame.
        /// </summary>
        public ResultatsComm LectureMemoireFloat4Octets(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresse, out float valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Formats.Reel_32_bits, adresse, 1);
            byte[] reponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureMemoire(reponse, out valeurs);
                if (valeurs.Length == 1)
                {
                    // Unboxing cast: only a boxed float works. A boxed double, even 1.5, throws
                    // InvalidCastException instead of being converted.
                    valeur = (float)valeurs[0];
                }
            }

            return this._result;
        }

        public ResultatsComm EcritureMemoire(byte adresseAppareil, Destinations destinataire, Formats format, int adresse, object[] valeurs, out int nbValeurEcrite)
        {
            return this.EcritureMemoire(adresseAppareil, destinataire, this.Communication.TimeoutLecture, format, adresse, valeurs, out nbValeurEcrite);
        }
        /// <summary>
        /// Generic memory write. The frame carries the values as given, and the count the device
        /// reports as written comes back through nbValeurEcrite, which is 0 if no reply was
        /// decoded.
        /// </summary>
        public ResultatsComm EcritureMemoire(byte adresseAppareil, Destinations destinataire, int tempoCommande, Formats format, int adresse, object[] valeurs, out int nbValeurEcrite)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, format, adresse, valeurs);
            byte[] reponse = new byte[0];
            nbValeurEcrite = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // Nothing compares nbValeurEcrite with valeurs.Length, so a partial write shows up
                // only through this count and the decoder's result.
                this._result = Decode.DecodeEcritureMemoire(reponse, out nbValeurEcrite);
            }

            return this._result;
        }

        public ResultatsComm EcritureMemoireEntier1Octet(byte adresseAppareil, Destinations destinataire, int adresse, byte valeur)
        {
            return this.EcritureMemoireEntier1Octet(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresse, valeur);
        }
        /// <summary>
        /// Typed 8-bit memory write that reuses the generic frame builder with a one-element array.
        /// </summary>
        public ResultatsComm EcritureMemoireEntier1Octet(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresse, byte valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // The byte stays boxed as a byte, so Commande receives the same object type that the
            // 8-bit read expects back.
            object[] valeurs = new object[1] { valeur };
            byte[] trame = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Formats.Entier_8_bits, adresse, valeurs);
            byte[] reponse = new byte[0];
            int nbValeurEcrite = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // The reported count is read into a local and dropped; only the decoder's result
                // reaches the caller.
                this._result = Decode.DecodeEcritureMemoire(reponse, out nbValeurEcrite);
            }

            return this._result;
        }

        public ResultatsComm EcritureMemoireEntier2Octet(byte adresseAppareil, Destinations destinataire, int adresse, UInt16 valeur)
        {
            return this.EcritureMemoireEntier2Octet(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresse, valeur);
        }
        public ResultatsComm EcritureMemoireEntier2Octet(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresse, UInt16 valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // The value stays boxed as UInt16, so Commande receives an unsigned 16-bit object for
            // Entier_16_bits.
            object[] valeurs = new object[1] { valeur };
            byte[] trame = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Formats.Entier_16_bits, adresse, valeurs);
            byte[] reponse = new byte[0];
            int nbValeurEcrite = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // As in the other typed writes, the written count is discarded.
                this._result = Decode.DecodeEcritureMemoire(reponse, out nbValeurEcrite);
            }

            return this._result;
        }

        public ResultatsComm EcritureMemoireEntier4Octet(byte adresseAppareil, Destinations destinataire, int adresse, int valeur)
        {
            return this.EcritureMemoireEntier4Octet(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresse, valeur);
        }
        public ResultatsComm EcritureMemoireEntier4Octet(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresse, int valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // Boxed as int for Entier_32_bits.
            object[] valeurs = new object[1] { valeur };
            byte[] trame = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Formats.Entier_32_bits, adresse, valeurs);
            byte[] reponse = new byte[0];
            int nbValeurEcrite = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureMemoire(reponse, out nbValeurEcrite);
            }

            return this._result;
        }

        public ResultatsComm EcritureMemoireFloat4Octet(byte adresseAppareil, Destinations destinataire, int adresse, float valeur)
        {
            return this.EcritureMemoireFloat4Octet(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresse, valeur);
        }
        public ResultatsComm EcritureMemoireFloat4Octet(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresse, float valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // Boxed as float for Reel_32_bits; a caller holding a double must narrow it before
            // calling.
            object[] valeurs = new object[1] { valeur };
            byte[] trame = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Formats.Reel_32_bits, adresse, valeurs);
            byte[] reponse = new byte[0];
            int nbValeurEcrite = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureMemoire(reponse, out nbValeurEcrite);
            }

            return this._result;
        }

        // --------------------------------
        //       Lecture liste composants
        // --------------------------------
        public ResultatsComm LectureListeComposant(byte adresseAppareil, Destinations destinataire, out InfosLectureListeComposant[] composants)
        {
            return this.LectureListeComposant(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out composants);
        }
        /// <summary>
        /// The full component list comes from one exchange, and composants stays an empty array if
        /// nothing is decoded.
        /// </summary>
        public ResultatsComm LectureListeComposant(byte adresseAppareil, Destinations destinataire, int tempoCommande, out InfosLectureListeComposant[] composants)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureListeComposants(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            composants = new InfosLectureListeComposant[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureListeComposants(reponse, out composants);
            }

            return this._result;
        }

        // --------------------------------
        //       Lecture écriture composants
        // --------------------------------
        public ResultatsComm LectureComposant(byte adresseAppareil, Destinations destinataire, byte index, out InfosComposant composant)
        {
            return this.LectureComposant(adresseAppareil, destinataire, this.Communication.TimeoutLecture, index, out composant);
        }
        /// <summary>
        /// index is a byte, so only components 0 to 255 can be addressed through this call.
        /// </summary>
        public ResultatsComm LectureComposant(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte index, out InfosComposant composant)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureComposant(adresseAppareil, destinataire, index);
            byte[] reponse = new byte[0];
            // composant starts as a fresh InfosComposant, and callers get that default back when
            // no reply is decoded.
            composant = new InfosComposant();

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureComposant(reponse, out composant);
            }

            return this._result;
        }
        public ResultatsComm EcritureComposant(byte adresseAppareil, Destinations destinataire, InfosComposant composant)
        {
            return this.EcritureComposant(adresseAppareil, destinataire, this.Communication.TimeoutLecture, composant);
        }
        public ResultatsComm EcritureComposant(byte adresseAppareil, Destinations destinataire, int tempoCommande, InfosComposant composant)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // The whole InfosComposant goes to the frame builder; the reply carries no data back,
            // only the decoder's verdict.
            byte[] trame = Commande.TrameEcritureComposant(adresseAppareil, destinataire, composant);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureComposant(reponse);
            }

            return this._result;
        }

        // --------------------------------
        //       Lecture écriture date / heure
        // --------------------------------
        public ResultatsComm LectureDateHeure(byte adresseAppareil, Destinations destinataire, out DateTime dateHeure)
        {
            return this.LectureDateHeure(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out dateHeure);
        }
        public ResultatsComm LectureDateHeure(byte adresseAppareil, Destinations destinataire, int tempoCommande, out DateTime dateHeure)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameLectureDateHeure(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            // The fixed fallback date built here is what callers receive whenever the exchange
            // fails before decoding, so check the result before trusting dateHeure.
            dateHeure = new DateTime(2000, 1, 1);

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureDateHeure(reponse, out dateHeure);
            }

            return this._result;
        }
        public ResultatsComm EcritureDateHeure(byte adresseAppareil, Destinations destinataire, DateTime dateHeure)
        {
            return this.EcritureDateHeure(adresseAppareil, destinataire, this.Communication.TimeoutLecture, dateHeure);
        }
        public ResultatsComm EcritureDateHeure(byte adresseAppareil, Destinations destinataire, int tempoCommande, DateTime dateHeure)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // This method does no conversion or time-zone adjustment; the DateTime goes to
            // Commande unchanged.
            byte[] trame = Commande.TrameEcritureDateHeure(adresseAppareil, destinataire, dateHeure);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureDateHeure(reponse);
            }

            return this._result;
        }

        // ---------------------------------
        //     Lecture id peripherique
        // ---------------------------------
        public ResultatsComm LectureListePeripherique(byte adresseAppareil, Destinations destinataire, out InfosPeripherique[] peripheriques)
        {
            return this.LectureListePeripherique(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out peripheriques);
        }
        public ResultatsComm LectureListePeripherique(byte adresseAppareil, Destinations destinataire, int tempoCommande, out InfosPeripherique[] peripheriques)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureListePeriph(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            // peripheriques stays an empty array unless a reply is decoded.
            peripheriques = new InfosPeripherique[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureListePeripherique(reponse, out peripheriques);
            }

            return this._result;
        }

        // ---------------------------------
        //     Lecture écriture registre
        // ---------------------------------
        public ResultatsComm LectureRegistre(byte adresseAppareil, Destinations destinataire, int registre, out object valeur, out Formats format)
        {
            return this.LectureRegistre(adresseAppareil, destinataire, this.Communication.TimeoutLecture, registre, out valeur, out format);
        }
        /// <summary>
        /// Reads a register whose format is not known in advance; the reply itself states the
        /// format.
        /// </summary>
        public ResultatsComm LectureRegistre(byte adresseAppareil, Destinations destinataire, int tempoCommande, int registre, out object valeur, out Formats format)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureRegistre(adresseAppareil, destinataire, registre);
            byte[] reponse = new byte[0];
            // Until a reply decodes, format reports Entier_8_bits and valeur is null, so a failed
            // read looks like an 8-bit register with no value. Only the returned result tells the
            // two apart.
            format = Formats.Entier_8_bits;
            valeur = null;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // The decoder supplies the value and its format together, so the boxed type in
                // valeur follows the format the device reports, not one the caller picked.
                this._result = Decode.DecodeLectureRegistre(reponse, out valeur, out format);
            }

            return this._result;
        }
        public ResultatsComm EcritureRegistre(byte adresseAppareil, Destinations destinataire, int registre, Formats format, object valeur)
        {
            return this.EcritureRegistre(adresseAppareil, destinataire, this.Communication.TimeoutLecture, registre, format, valeur);
        }
        public ResultatsComm EcritureRegistre(byte adresseAppareil, Destinations destinataire, int tempoCommande, int registre, Formats format, object valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] reponse = new byte[0];
            // buffer stays empty for any format the switch does not list, and the frame is then
            // still sent with a zero-length value.
            byte[] buffer = new byte[0];

            // Each case turns the untyped valeur into payload bytes for its format. The Convert
            // calls and casts throw for values that do not fit, and nothing here catches them, so
            // they escape with DernierResultat still at Erreur_Inconnue and no frame sent.
            switch (format)
            {
                case Formats.Entier_8_bits:
                    // Convert.ToByte accepts numbers and numeric strings: 200 becomes one byte,
                    // 300 throws OverflowException, and 12.5 rounds to the even neighbour, 12.
                    buffer = new byte[] { Convert.ToByte(valeur )};
                    break;
                case Formats.Entier_16_bits:
                    // The 16-bit case converts to an unsigned value first, so 40000 is accepted
                    // while -1 throws OverflowException.
                    buffer = Convertion.Int16ToBytes(Convert.ToUInt16(valeur));
                    break;
                case Formats.Entier_32_bits:
                    // Convert.ToInt32 rounds fractional input to the nearest integer with halves
                    // going to even, so 2.5 becomes 2 and 3.5 becomes 4.
                    buffer = Convertion.Int32ToBytes(Convert.ToInt32(valeur));
                    break;
                case Formats.Reel_32_bits:
                    // Convert.ToSingle narrows a double, so any precision beyond float is lost
                    // before the bytes are built.
                    buffer = Convertion.SingleToBytes(Convert.ToSingle(valeur));
                    break;
                case Formats.Date:
                    // Date, Heure and Date_Heure share one converter and differ only in its two
                    // boolean flags. Convert.ToDateTime returns a DateTime unchanged and parses a
                    // string using the current culture.
                    buffer = Convertion.DateTimeToBytes(Convert.ToDateTime(valeur), true, false);
                    break;
                case Formats.Heure:
                    buffer = Convertion.DateTimeToBytes(Convert.ToDateTime(valeur), false, true);
                    break;
                case Formats.Date_Heure:
                    buffer = Convertion.DateTimeToBytes(Convert.ToDateTime(valeur), true, true);
                    break;
                case Formats.Num_Serie:
                    // valeur.ToString() accepts any object here, while a null valeur throws
                    // NullReferenceException.
                    buffer = Convertion.StringToBytes(valeur.ToString(), true);
                    break;
                case Formats.Adresse_IP:
                    // Direct casts: this case needs an IPAddress and the next a PhysicalAddress,
                    // and anything else, such as a string holding the address text, throws
                    // InvalidCastException. An IPv4 address yields 4 bytes and an IPv6 address 16,
                    // and either length goes into the frame as it is.
                    buffer = ((IPAddress)valeur).GetAddressBytes();
                    break;
                case Formats.Adresse_MAC:
                    buffer = ((PhysicalAddress)valeur).GetAddressBytes();
                    break;
            }
            // The frame is built only after the switch, so a conversion exception leaves the link
            // untouched.
            byte[] trame = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, format, buffer);

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureRegistre(reponse);
            }

            return this._result;
            
        }
        public ResultatsComm EcritureRegistreEntier1Octet(byte adresseAppareil, Destinations destinataire, int registre, byte valeur)
        {
            return this.EcritureRegistreEntier1Octet(adresseAppareil, destinataire, this.Communication.TimeoutLecture, registre, valeur);
        }
        /// <summary>
        /// Typed register writes skip the switch in EcritureRegistre and build their payload
        /// directly, so they avoid its Convert overflow and cast exceptions.
        /// </summary>
        public ResultatsComm EcritureRegistreEntier1Octet(byte adresseAppareil, Destinations destinataire, int tempoCommande, int registre, byte valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // One-byte payload taken straight from the argument.
            byte[] buffer = new byte[1] { valeur };
            byte[] trame = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Formats.Entier_8_bits, buffer);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureRegistre(reponse);
            }

            return this._result;
        }
        public ResultatsComm EcritureRegistreEntier2Octets(byte adresseAppareil, Destinations destinataire, int registre, UInt16 valeur)
        {
            return this.EcritureRegistreEntier2Octets(adresseAppareil, destinataire, this.Communication.TimeoutLecture, registre, valeur);
        }
        public ResultatsComm EcritureRegistreEntier2Octets(byte adresseAppareil, Destinations destinataire, int tempoCommande, int registre, UInt16 valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] reponse = new byte[0];
            byte[] buffer = new Byte[2];

            // This path fills a 2-byte buffer at offset 0 with InsertInt16InTrame, while the
            // 16-bit case of EcritureRegistre uses Int16ToBytes. The two routes to the same
            // register write therefore rely on different helpers.
            Convertion.InsertInt16InTrame(valeur, ref buffer, 0);
            byte[] trame = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Formats.Entier_16_bits, buffer);

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureRegistre(reponse);
            }

            return this._result;
            
        }
        public ResultatsComm EcritureRegistreEntier4Octets(byte adresseAppareil, Destinations destinataire, int registre, int valeur)
        {
            return this.EcritureRegistreEntier4Octets(adresseAppareil, destinataire, this.Communication.TimeoutLecture, registre, valeur);
        }
        public ResultatsComm EcritureRegistreEntier4Octets(byte adresseAppareil, Destinations destinataire, int tempoCommande, int registre, int valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] reponse = new byte[0];
            byte[] buffer = new Byte[4];

            // Same pattern for 32 bits: the buffer is sized to 4 and filled at offset 0 by
            // InsertInt32InTrame, whereas EcritureRegistre uses Int32ToBytes.
            Convertion.InsertInt32InTrame(valeur, ref buffer, 0);
            byte[] trame = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Formats.Entier_32_bits, buffer);

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureRegistre(reponse);
            }

            return this._result;
            
        }
        public ResultatsComm EcritureRegistreFloat4Octets(byte adresseAppareil, Destinations destinataire, int registre, float valeur)
        {
            return this.EcritureRegistreFloat4Octets(adresseAppareil, destinataire, this.Communication.TimeoutLecture, registre, valeur);
        }
        public ResultatsComm EcritureRegistreFloat4Octets(byte adresseAppareil, Destinations destinataire, int tempoCommande, int registre, float valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] reponse = new byte[0];
            byte[] buffer = new Byte[4];

            // The float payload goes through InsertFloatInTrame here but through SingleToBytes in
            // EcritureRegistre.
            Convertion.InsertFloatInTrame(valeur, ref buffer, 0);
            byte[] trame = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Formats.Reel_32_bits, buffer);

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureRegistre(reponse);
            }

            return this._result;
            
        }

        // ---------------------------------
        //     Lecture écriture identification
        // ---------------------------------
        public ResultatsComm LectureIdentification(byte adresseAppareil, Destinations destinataire, out InfosIdentification identification)
        {
            return this.LectureIdentification(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out identification);
        }
        public ResultatsComm LectureIdentification(byte adresseAppareil, Destinations destinataire, int tempoCommande, out InfosIdentification identification)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureIdentification(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            // identification starts as a fresh InfosIdentification, which is returned unchanged if
            // no reply is decoded.
            identification = new InfosIdentification();

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // Same frame and decoder as VerificationCommunication, but exceptions propagate
                // and the decoded identification reaches the caller.
                this._result = Decode.DecodeLectureIdentification(reponse, out identification);
            }

            return this._result;
        }
        public ResultatsComm EcritureIdentification(byte adresseAppareil, Destinations destinataire, ParametresIdentification parametre, object valeur)
        {
            return this.EcritureIdentification(adresseAppareil, destinataire, this.Communication.TimeoutLecture, parametre, valeur);
        }
        public ResultatsComm EcritureIdentification(byte adresseAppareil, Destinations destinataire, int tempoCommande, ParametresIdentification parametre, object valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] reponse = new byte[0];
            byte[] buffer = new byte[0];
            // The is tests match the exact boxed type. A boxed long or short fails the int cases
            // and a double fails the Vers_soft case, so 2.1 gives Erreur_Type_Format while 2.1f is
            // accepted; null fails every test.
            switch (parametre)
            {
                case ParametresIdentification.Code_produit:
                    if (valeur is int) buffer = Convertion.Int32ToBytes((int)valeur);
                    else this._result = ResultatsComm.Erreur_Type_Format;
                    break;
                case ParametresIdentification.Num_serie:
                    // Num_serie and Nouveau_num_serie go through separate serial-number
                    // converters, and Info_soft goes through the general string converter with its
                    // flag set.
                    if (valeur is string) buffer = Convertion.NumSerieToBytes(valeur.ToString());
                    else this._result = ResultatsComm.Erreur_Type_Format;
                    break;
                case ParametresIdentification.Vers_soft:
                    if (valeur is float) buffer = Convertion.SingleToBytes((float)valeur);
                    else this._result = ResultatsComm.Erreur_Type_Format;
                    break;
                case ParametresIdentification.Build:
                    if (valeur is int) buffer = Convertion.Int32ToBytes((int)valeur);
                    else this._result = ResultatsComm.Erreur_Type_Format;
                    break;
                case ParametresIdentification.Info_soft:
                    if (valeur is string) buffer = Convertion.StringToBytes(valeur.ToString(), true);
                    else this._result = ResultatsComm.Erreur_Type_Format;
                    break;
                case ParametresIdentification.Nouveau_num_serie:
                    if (valeur is string) buffer = Convertion.NewNumSerieToBytes(valeur.ToString());
                    else this._result = ResultatsComm.Erreur_Type_Format;
                    break;
            }

            // A type mismatch returns before any frame is built, so nothing is sent. A parameter
            // missing from the switch leaves _result at Erreur_Inconnue, passes this check and is
            // sent with an empty buffer.
            if (this._result == ResultatsComm.Erreur_Type_Format) return this._result;

            byte[] trame = Commande.TrameEcritureIdentification(adresseAppareil, destinataire, parametre, buffer);

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureIdentification(reponse);
            }

            return this._result;
        }

        // ---------------------------------
        //     Lecture version
        // ---------------------------------
        public ResultatsComm LectureVersionProtocole(byte adresseAppareil, Destinations destinataire, out TypeProtocole typeProtocole, out float version)
        {
            return this.LectureVersionProtocole(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out typeProtocole, out version);
        }
        /// <summary>
        /// This reads the protocol type and version the device reports. Protocole_NORNEREN and 0 are
        /// only the defaults used on failure.
        /// </summary>
        public ResultatsComm LectureVersionProtocole(byte adresseAppareil, Destinations destinataire, int tempoCommande, out TypeProtocole typeProtocole, out float version)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureVersionProtocole(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            typeProtocole = TypeProtocole.Protocole_NORNEREN;
            version = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // The decoder fills both outputs together, so a non-Ok result means neither
                // version nor typeProtocole should be trusted.
                this._result = Decode.DecodeLectureVersionProtocole(reponse, out typeProtocole, out version);
            }

            return this._result;
        }

        // -------------------------------
        //     Gestion des certificats
        // -------------------------------
        public ResultatsComm LectureNombreCertificat(byte adresseAppareil, Destinations destinataire, out int nombreCertificat)
        {
            return this.LectureNombreCertificat(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out nombreCertificat);
        }
        public ResultatsComm LectureNombreCertificat(byte adresseAppareil, Destinations destinataire, int tempoCommande, out int nombreCertificat)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureNombreCertificat(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            // nombreCertificat stays 0 unless the reply decodes; a reply saying there are no
            // certificates looks the same apart from the returned result.
            nombreCertificat = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureNombreCertificat(reponse, out nombreCertificat);
            }

            return this._result;
        }

        public ResultatsComm LectureCertificat(byte adresseAppareil, Destinations destinataire, byte indexCertificat, out InfosCertificat certificat)
        {
            return this.LectureCertificat(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexCertificat, out certificat);
        }
        /// <summary>
        /// indexCertificat is a byte, so certificates 0 to 255 are reachable.
        /// </summary>
        public ResultatsComm LectureCertificat(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexCertificat, out InfosCertificat certificat)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureCertificat(adresseAppareil, destinataire, indexCertificat);
            byte[] reponse = new byte[0];
            certificat = new InfosCertificat();

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureCertificat(reponse, out certificat);
            }

            return this._result;
        }
        public ResultatsComm EcritureCertificat(byte adresseAppareil, Destinations destinataire, byte indexCertificat, InfosCertificat certificat)
        {
            return this.EcritureCertificat(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexCertificat, certificat);
        }
        public ResultatsComm EcritureCertificat(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexCertificat, InfosCertificat certificat)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // type and periode are narrowed to one byte each by explicit casts, which in the
            // default unchecked context keep only the low 8 bits of a larger integral value; date
            // is passed through unchanged.
            byte[] trame = Commande.TrameEcritureCertificat(adresseAppareil, destinataire, indexCertificat,
                (byte)certificat.type, certificat.date, (byte)certificat.periode);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureCertificat(reponse);
            }

            return this._result;
        }

        // ------------------------------------------------------------
        //                Gestion mesure
        // ------------------------------------------------------------
        public ResultatsComm LectureListeMesure(byte adresseAppareil, Destinations destinataire, TypesValeur typeValeur, out InfosMesure[] mesures)
        {
            return this.LectureListeMesure(adresseAppareil, destinataire, this.Communication.TimeoutLecture, typeValeur, out mesures);
        }
        /// <summary>
        /// typeValeur selects which list is read; mesures stays empty unless a reply is decoded.
        /// </summary>
        public ResultatsComm LectureListeMesure(byte adresseAppareil, Destinations destinataire, int tempoCommande, TypesValeur typeValeur, out InfosMesure[] mesures)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureListeMesures(adresseAppareil, destinataire, typeValeur);
            byte[] reponse = new byte[0];
            mesures = new InfosMesure[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureListeMesures(reponse, out mesures);
            }

            return this._result;
        }
        public ResultatsComm EcritureListeMesure(byte adresseAppareil, Destinations destinataire, TypesValeur typeValeur, InfosMesure[] mesures)
        {
            return this.EcritureListeMesure(adresseAppareil, destinataire, this.Communication.TimeoutLecture, typeValeur, mesures);
        }
        public ResultatsComm EcritureListeMesure(byte adresseAppareil, Destinations destinataire, int tempoCommande, TypesValeur typeValeur, InfosMesure[] mesures)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // The whole InfosMesure array goes into one frame, and the reply is decoded only for
            // its verdict.
            byte[] trame = Commande.TrameEcritureListeMesures(adresseAppareil, destinataire, typeValeur, mesures);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureListeMesure(reponse);
            }

            return this._result;
        }
        public ResultatsComm LectureMesure(byte adresseAppareil, Destinations destinataire, TypesValeur typeValeur, byte index, out InfosValeur[] valeurs)
        {
            return this.LectureMesure(adresseAppareil, destinataire, this.Communication.TimeoutLecture, typeValeur, index, out valeurs);
        }
        public ResultatsComm LectureMesure(byte adresseAppareil, Destinations destinataire, int tempoCommande, TypesValeur typeValeur, byte index, out InfosValeur[] valeurs)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // index picks one entry in the list of the given typeValeur, and the reply may hold
            // several InfosValeur for it.
            byte[] trame = Commande.TrameLectureMesures(adresseAppareil, destinataire, typeValeur, index);
            byte[] reponse = new byte[0];
            valeurs = new InfosValeur[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureMesure(reponse, out valeurs);
            }

            return this._result;
        }
        public ResultatsComm EcritureMesure(byte adresseAppareil, Destinations destinataire, TypesValeur typeValeur, byte index, object valeur)
        {
            return this.EcritureMesure(adresseAppareil, destinataire, this.Communication.TimeoutLecture, typeValeur, index, valeur);
        }
        public ResultatsComm EcritureMesure(byte adresseAppareil, Destinations destinataire, int tempoCommande, TypesValeur typeValeur, byte index, object valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // valeur goes to Commande untyped; unlike EcritureIdentification, no type check
            // happens before the frame is built.
            byte[] trame = Commande.TrameEcritureMesure(adresseAppareil, destinataire, typeValeur, index, valeur);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureMesure(reponse);
            }

            return this._result;
        }

        // ------------------------------------------------------------
        //                Ajustage mesure
        // ------------------------------------------------------------
        public ResultatsComm DemmarageArretModeAjustage(byte adresseAppareil, Destinations destinataire, byte indexMesure)
        {
            // This overload is spelled DemmarageArretModeAjustage and the one taking a timeout
            // DemarrageArretModeAjustage, so callers reach each one by its own spelling, not only
            // by its arguments.
            return this.DemarrageArretModeAjustage(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexMesure);
        }
        /// <summary>
        /// No argument chooses start or stop: the frame carries only indexMesure.
        /// </summary>
        public ResultatsComm DemarrageArretModeAjustage(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexMesure)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameDemmarerArreterModeAjustage(adresseAppareil, destinataire, indexMesure);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeDemmarageArretModeAjustage(reponse);
            }

            return this._result;
        }

        public ResultatsComm LectureNombrePointAjustage(byte adresseAppareil, Destinations destinataire, byte indexMesure, out int nbPointAjustage, out int nbCoeffMemoire, out int nbCoeffCalcule)
        {
            return this.LectureNombrePointAjustage(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexMesure,
                out nbPointAjustage, out nbCoeffMemoire, out nbCoeffCalcule);
        }
        public ResultatsComm LectureNombrePointAjustage(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexMesure, out int nbPointAjustage, out int nbCoeffMemoire, out int nbCoeffCalcule)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureNombrePointAjustage(adresseAppareil, destinataire, indexMesure);
            byte[] reponse = new byte[0];
            // All three counts stay 0 unless the reply decodes.
            nbPointAjustage = 0;
            nbCoeffMemoire = 0;
            nbCoeffCalcule = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureNombrePointAjustage(reponse, out nbPointAjustage, out nbCoeffMemoire, out nbCoeffCalcule);
            }

            return this._result;
        }

        public ResultatsComm LecturePointAjustage(byte adresseAppareil, Destinations destinataire, byte indexMesure, byte indexPoint, out float valeur, out Unites unite, out InfosParam[] parametres, out int tempo)
        {
            return this.LecturePointAjustage(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexMesure, indexPoint,
                out valeur, out unite, out parametres, out tempo);
        }
        /// <summary>
        /// The out parameter tempo is a value decoded from the reply and has nothing to do with
        /// tempoCommande, which is only the read timeout for this exchange.
        /// </summary>
        public ResultatsComm LecturePointAjustage(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint, out float valeur, out Unites unite, out InfosParam[] parametres, out int tempo)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLecturePointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint);
            byte[] reponse = new byte[0];
            valeur = 0;
            // Defaults on failure: value 0, unit NoUnit, no parameters and tempo 0.
            unite = Unites.NoUnit;
            tempo = 0;
            parametres = new InfosParam[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLecturePointAjustage(reponse, out valeur, out unite, out parametres, out tempo);
            }

            return this._result;
        }

        public ResultatsComm ExecutionPointAjustage(byte adresseAppareil, Destinations destinataire, byte indexMesure, byte indexPoint, byte nbValeur, out int comptageMoyen)
        {
            return this.ExecutionPointAjustage(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexMesure, indexPoint, nbValeur, out comptageMoyen);
        }
        /// <summary>
        /// The full overload lets a caller give this exchange a longer read timeout than the link
        /// default, and ExecuterCommande restores the default afterwards.
        /// </summary>
        public ResultatsComm ExecutionPointAjustage(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint, byte nbValeur, out int comptageMoyen)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameExecutionPointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint, nbValeur);
            byte[] reponse = new byte[0];
            comptageMoyen = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeExecutionPointAjustage(reponse, out comptageMoyen);
            }

            return this._result;
        }

        public ResultatsComm LectureEtatPointAjustage(byte adresseAppareil, Destinations destinataire, byte indexMesure, byte indexPoint,
            out bool etat, out int comptage, out float valeur)
        {
            return this.LectureEtatPointAjustage(adresseAppareil, destinataire, this.Communication.TimeoutLecture,
                indexMesure, indexPoint, out etat, out comptage, out valeur);
        }
        public ResultatsComm LectureEtatPointAjustage(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint,
            out bool etat, out int comptage, out float valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureEtatPointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint);
            byte[] reponse = new byte[0];
            // etat defaults to false, so a failed read is indistinguishable from an invalid point
            // unless the result is checked.
            etat = false;
            comptage = 0;
            valeur = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureEtatPointAjustage(reponse, out etat, out comptage, out valeur);
            }

            return this._result;
        }

        public ResultatsComm EcritureEtatPointAjustage(byte adresseAppareil, Destinations destinataire, byte indexMesure, byte indexPoint,
            bool valide, float valeurCorrige, int comptageMoyen)
        {
            return this.EcritureEtatPointAjustage(adresseAppareil, destinataire, this.Communication.TimeoutLecture,
                indexMesure, indexPoint, valide, valeurCorrige, comptageMoyen);
        }
        public ResultatsComm EcritureEtatPointAjustage(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint,
            bool valide, float valeurCorrige, int comptageMoyen)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // Convert.ToByte(bool) maps true to 1 and false to 0 for the frame.
            byte[] trame = Commande.TrameEcritureEtatPointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint,
                Convert.ToByte(valide), valeurCorrige, comptageMoyen);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureEtatPointAjustage(reponse);
            }

            return this._result;
        }

        public ResultatsComm LectureValeurAjustageSpecifique(byte adresseAppareil, Destinations destinataire, byte indexMesure, TypeCoefficient typeCoeff, byte indexValeur,
            TypesValeur typeValeur, out object valeur)
        {
            return this.LectureValeurAjustageSpecifique(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexMesure, typeCoeff, indexValeur,
                typeValeur, out valeur);
        }
        public ResultatsComm LectureValeurAjustageSpecifique(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexMesure, TypeCoefficient typeCoeff, byte indexValeur,
            TypesValeur typeValeur, out object valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // The argument order here differs from this method's signature: Commande takes
            // typeCoeff before typeValeur and indexValeur last.
            byte[] trame = Commande.TrameLectureValeurSpecAjustage(adresseAppareil, destinataire, indexMesure, typeCoeff, typeValeur, indexValeur);
            byte[] reponse = new byte[0];
            // valeur is null until a reply decodes, and its boxed type is whatever the decoder
            // produces.
            valeur = null;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureValeurSpecAjustage(reponse, out valeur);
            }

            return this._result;
        }

        public ResultatsComm EcritureValeurAjustageSpecifique(byte adresseAppareil, Destinations destinataire, byte indexMesure, byte indexPoint, TypesValeur typeValeur, TypeCoefficient typeCoeff, byte indexValeur, object valeur)
        {
            return this.EcritureValeurAjustageSpecifique(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexMesure,
                indexPoint, typeValeur, typeCoeff, indexValeur, valeur);
        }
        public ResultatsComm EcritureValeurAjustageSpecifique(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint, TypesValeur typeValeur, TypeCoefficient typeCoeff, byte indexValeur, object valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;

            // Unlike the read, this call passes indexPoint and keeps the signature's argument
            // order; valeur goes through untyped.
            byte[] trame = Commande.TrameEcritureValeurSpecAjustage(adresseAppareil, destinataire, indexMesure, indexPoint, typeValeur, typeCoeff, indexValeur, valeur);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureValeurSpecAjustage(reponse);
            }

            return this._result;
        }

        // --------------------------
        //       BOOTLOADER
        // --------------------------
        public ResultatsComm BootloaderInit(byte adresseAppareil, Destinations destinataire)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameBootloaderInitialisation(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];

            // The link is checked here as well as in ExecuterCommande, so a closed link gives
            // Erreur_Communication_Fermer without any send.
            if (this.Communication.EstOuverte)
            {
                // Fixed 500 ms read timeout; no overload lets a caller change it.
                if (this.ExecuterCommande(trame, 500, out reponse))
                {
                    // Any exchange that ExecuterCommande accepts counts as Ok: no decoder runs, so
                    // the VerifTrame verdict is overwritten here even when it was an error.
                    this._result = ResultatsComm.Ok;
                }
            }
            else
            {
                this._result = ResultatsComm.Erreur_Communication_Fermer;
            }

            return this._result;
        }
        public ResultatsComm BootloaderSynchronisation(byte adresseAppareil, Destinations destinataire)
        {
            return this.BootloaderSynchronisation(adresseAppareil, destinataire, this.Communication.TimeoutLecture);
        }
        public ResultatsComm BootloaderSynchronisation(byte adresseAppareil, Destinations destinataire, int tempoCommande)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameBootloaderSynchronisation(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // The synchronisation reply is checked by its own decoder, unlike BootloaderInit.
                this._result = Decode.DecodeBootloaderSynchro(reponse);
            }

            return this._result;
        }

        public ResultatsComm BootloaderErase(byte adresseAppareil, Destinations destinataire, int adresseDepart, int adresseFin)
        {
            return this.BootloaderErase(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresseDepart, adresseFin);
        }
        public ResultatsComm BootloaderErase(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresseDepart, int adresseFin)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // adresseDepart and adresseFin go into one erase request as given; the bounds are not
            // checked against each other here.
            byte[] trame = Commande.TrameBootloaderErase(adresseAppareil, destinataire, adresseDepart, adresseFin);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeBootloaderErase(reponse);
            }

            return this._result;
        }

        public ResultatsComm BootloaderLecture(byte adresseAppareil, Destinations destinataire, int adresseDepart, int longueur, out byte[] valeurs)
        {
            return this.BootloaderLecture(adresseAppareil, destinataire, this.Communication.TimeoutLecture,
                adresseDepart, longueur, out valeurs);
        }
        public ResultatsComm BootloaderLecture(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresseDepart, int longueur, out byte[] valeurs)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // One request reads longueur bytes from adresseDepart; valeurs holds whatever the
            // decoder extracts, which stays empty if no reply decodes.
            byte[] trame = Commande.TrameBootloaderRead(adresseAppareil, destinataire, adresseDepart, longueur);
            byte[] reponse = new byte[0];
            valeurs = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeBootloaderRead(reponse, out valeurs);
            }

            return this._result;
        }

        public ResultatsComm BootloaderEcriture(byte adresseAppareil, Destinations destinataire, int adresseDepart, byte[] valeurs)
        {
            return this.BootloaderEcriture(adresseAppareil, destinataire, this.Communication.TimeoutLecture, adresseDepart, valeurs);
        }
        public ResultatsComm BootloaderEcriture(byte adresseAppareil, Destinations destinataire, int tempoCommande, int adresseDepart, byte[] valeurs)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // The whole valeurs array is sent in one frame, and any splitting into blocks is left
            // to the caller.
            byte[] trame = Commande.TrameBootloaderWrite(adresseAppareil, destinataire, adresseDepart, valeurs);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeBootloaderWrite(reponse);
            }

            return this._result;
        }

        public ResultatsComm BootloaderLectureInfos(byte adresseAppareil, Destinations destinataire, out InfosBootloader infos)
        {
            return this.BootloaderLectureInfos(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out infos);
        }
        public ResultatsComm BootloaderLectureInfos(byte adresseAppareil, Destinations destinataire, int tempoCommande, out InfosBootloader infos)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameBootloaderReadInfos(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            // infos starts as a fresh InfosBootloader and is replaced only by a decoded reply.
            infos = new InfosBootloader();

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeBootloaderReadInfo(reponse, out infos);
            }

            return this._result;
        }

        // ------------------------------
        //      AJUSTAGE SORTIE
        // ------------------------------
        public ResultatsComm LectureListePointAjustageSortie(byte adresseAppareil, Destinations destinataire, out int[] comptages)
        {
            return this.LectureListePointAjustageSortie(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out comptages);
        }
        public ResultatsComm LectureListePointAjustageSortie(byte adresseAppareil, Destinations destinataire, int tempoCommande, out int[] comptages)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameLectureListePointAjustageSortie(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            // comptages stays an empty array unless the reply decodes.
            comptages = new int[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureListePointAjustageSortie(reponse, out comptages);
            }

            return this._result;
        }

        public ResultatsComm EcriturePointAjustageSortie(byte adresseAppareil, Destinations destinataire, byte indexSortie,byte indexPoint, TypeSortie typeSortie, float valeur)
        {
            return this.EcriturePointAjustageSortie(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexSortie, indexPoint, typeSortie, valeur);
        }
        public ResultatsComm EcriturePointAjustageSortie(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexSortie, byte indexPoint, TypeSortie typeSortie, float valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // indexSortie, indexPoint, typeSortie and valeur all go into one request, and the
            // reply returns only a verdict.
            byte[] trame = Commande.TrameEcriturePointAjustageSortie(adresseAppareil, destinataire, indexSortie, indexPoint, typeSortie, valeur);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcriturePointAjustageSortie(reponse);
            }

            return this._result;
        }

        public ResultatsComm LecturePointAjustageSortie(byte adresseAppareil, Destinations destinataire, byte indexSortie, byte indexPoint, TypeSortie typeSortie, out int comptage, out float valeur)
        {
            return this.LecturePointAjustageSortie(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexSortie, indexPoint, typeSortie, out comptage, out valeur);
        }
        public ResultatsComm LecturePointAjustageSortie(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexSortie, byte indexPoint, TypeSortie typeSortie, out int comptage, out float valeur)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameLecturePointAjustageSortie(adresseAppareil, destinataire, indexSortie, indexPoint, typeSortie);
            byte[] reponse = new byte[0];
            // comptage and valeur stay 0 on failure.
            comptage = 0;
            valeur = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLecturePointAjustageSortie(reponse, out comptage, out valeur);
            }

            return this._result;
        }

        // -----------------------------
        //      LANGUE
        // -----------------------------
        public ResultatsComm LectureListeLangues(byte adresseAppareil, Destinations destinataire, out string[] langues, out int nbMots, out int nbMaxMots)
        {
            return this.LectureListeLangues(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out langues, out nbMots, out nbMaxMots);
        }
        public ResultatsComm LectureListeLangues(byte adresseAppareil, Destinations destinataire, int tempoCommande, out string[] langues, out int nbMots, out int nbMaxMots)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameLectureListeLangues(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            // langues stays empty and both word counts 0 unless the reply decodes.
            langues = new string[0];
            nbMots = 0;
            nbMaxMots = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureListeLangues(reponse, out langues, out nbMots, out nbMaxMots);
            }

            return this._result;
        }

        public ResultatsComm LectureTraduction(byte adresseAppareil, Destinations destinataire, byte indexLangue, ushort indexTraduction, out string traduction)
        {
            return this.LectureTraduction(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexLangue, indexTraduction, out traduction);
        }
        public ResultatsComm LectureTraduction(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexLangue, ushort indexTraduction, out string traduction)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // indexTraduction is a ushort, so entries 0 to 65535 can be addressed in each
            // language.
            byte[] trame = Commande.TrameLectureTraduction(adresseAppareil, destinataire, indexLangue, indexTraduction);
            byte[] reponse = new byte[0];
            traduction = "";

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureTraduction(reponse, out traduction);
            }

            return this._result;
        }

        public ResultatsComm EcritureLangue(byte adresseAppareil, Destinations destinataire, byte indexLangue, string codeLangue, float version, FormatISOCodePays format, out float versionAttendue)
        {
            return this.EcritureLangue(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexLangue,
                codeLangue, version, format, out versionAttendue);
        }
        public ResultatsComm EcritureLangue(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexLangue, string codeLangue, float version, FormatISOCodePays format, out float versionAttendue)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameEcritureLangue(adresseAppareil, destinataire, indexLangue, codeLangue, version, format);
            byte[] reponse = new byte[0];
            // versionAttendue is a value decoded from the reply, 0 if nothing is decoded; it is
            // not derived from the version argument.
            versionAttendue = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureLangue(reponse, out versionAttendue);
            }

            return this._result;
        }

        public ResultatsComm EcritureTraduction(byte adresseAppareil, Destinations destinataire, byte indexLangue, ushort indexTraduction, string traduction)
        {
            return this.EcritureTraduction(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexLangue, indexTraduction, traduction);
        }
        public ResultatsComm EcritureTraduction(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexLangue, ushort indexTraduction, string traduction)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // The translation text is handed to Commande as a string, and any encoding into bytes
            // happens there.
            byte[] trame = Commande.TrameEcritureTraduction(adresseAppareil, destinataire, indexLangue, indexTraduction, traduction);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureTraduction(reponse);
            }

            return this._result;
        }

        // --------------------------
        //     Nom de l'appareil
        // --------------------------
        public ResultatsComm LectureNom(byte adresseAppareil, Destinations destinataire, out string nom)
        {
            return this.LectureNom(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out nom);
        }
        public ResultatsComm LectureNom(byte adresseAppareil, Destinations destinataire, int tempoCommande, out string nom)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameLectureNom(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            // nom starts as an empty string, so a failed read yields "" rather than null.
            nom = "";

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureNom(reponse, out nom);
            }

            return this._result;
        }

        // ---------------------------
        //      Gestion fichier
        // ---------------------------
        public ResultatsComm CreationRepertoire(byte adresseAppareil, Destinations destinataire, string cheminRepertoire)
        {
            return this.CreationRepertoire(adresseAppareil, destinataire, this.Communication.TimeoutLecture, cheminRepertoire);
        }
        public ResultatsComm CreationRepertoire(byte adresseAppareil, Destinations destinataire, int tempoCommande, string cheminRepertoire)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // The path string goes unchanged into the request.
            byte[] trame = Commande.TrameCreationRepertoire(adresseAppareil, destinataire, cheminRepertoire);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeCreationRepertoire(reponse);
            }

            return this._result;
        }

        public ResultatsComm SuppressionRepertoire(byte adresseAppareil, Destinations destinataire, string cheminRepertoire)
        {
            return this.SuppressionRepertoire(adresseAppareil, destinataire, this.Communication.TimeoutLecture, cheminRepertoire);
        }
        public ResultatsComm SuppressionRepertoire(byte adresseAppareil, Destinations destinataire, int tempoCommande, string cheminRepertoire)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameSuppressionRepertoire(adresseAppareil, destinataire, cheminRepertoire);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeSuppressionRepertoire(reponse);
            }

            return this._result;
        }

        public ResultatsComm LectureNombreFichiersEtRepertoires(byte adresseAppareil, Destinations destinataire, string cheminRepertoire, out int nbFichiers, out int nbRepertoires)
        {
            return this.LectureNombreFichiersEtRepertoires(adresseAppareil, destinataire, this.Communication.TimeoutLecture, cheminRepertoire, out nbFichiers, out nbRepertoires);
        }
        public ResultatsComm LectureNombreFichiersEtRepertoires(byte adresseAppareil, Destinations destinataire, int tempoCommande, string cheminRepertoire, out int nbFichiers, out int nbRepertoires)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // Both counts stay 0 unless the reply decodes.
            byte[] trame = Commande.TrameLectureNombreFichiersRepertoires(adresseAppareil, destinataire, cheminRepertoire);
            byte[] reponse = new byte[0];
            nbFichiers = 0;
            nbRepertoires = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureNombreFichiersEtRepertoires(reponse, out nbFichiers, out nbRepertoires);
            }

            return this._result;
        }

        public ResultatsComm LectureListeRepertoires(byte adresseAppareil, Destinations destinataire, string cheminRepertoire, out string[] repertoires)
        {
            return this.LectureListeRepertoires(adresseAppareil, destinataire, this.Communication.TimeoutLecture, cheminRepertoire, out repertoires);
        }
        public ResultatsComm LectureListeRepertoires(byte adresseAppareil, Destinations destinataire, int tempoCommande, string cheminRepertoire, out string[] repertoires)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameLectureListeRepertoires(adresseAppareil, destinataire, cheminRepertoire);
            byte[] reponse = new byte[0];
            // repertoires stays an empty array when the reply does not decode.
            repertoires = new string[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureListeRepertoires(reponse, out repertoires);
            }

            return this._result;
        }

        public ResultatsComm LectureListeFichiers(byte adresseAppareil, Destinations destinataire, string cheminRepertoire, out string[] fichiers)
        {
            return this.LectureListeFichiers(adresseAppareil, destinataire, this.Communication.TimeoutLecture, cheminRepertoire, out fichiers);
        }
        public ResultatsComm LectureListeFichiers(byte adresseAppareil, Destinations destinataire, int tempoCommande, string cheminRepertoire, out string[] fichiers)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameLectureListeFichiers(adresseAppareil, destinataire, cheminRepertoire);
            byte[] reponse = new byte[0];
            // fichiers stays an empty array when the reply does not decode.
            fichiers = new string[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureListeFichiers(reponse, out fichiers);
            }

            return this._result;
        }

        public ResultatsComm SuppressionFichier(byte adresseAppareil, Destinations destinataire, string cheminFichier)
        {
            return this.SuppressionFichier(adresseAppareil, destinataire, this.Communication.TimeoutLecture, cheminFichier);
        }
        public ResultatsComm SuppressionFichier(byte adresseAppareil, Destinations destinataire, int tempoCommande, string cheminFichier)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameSuppressionFichier(adresseAppareil, destinataire, cheminFichier);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeSuppressionFichier(reponse);
            }

            return this._result;
        }

        public ResultatsComm OuvertureFermetureFichier(byte adresseAppareil, Destinations destinataire, string cheminFichier, TypeOuvertureFichier mode, out int taille, out byte[] md5)
        {
            return this.OuvertureFermetureFichier(adresseAppareil, destinataire, this.Communication.TimeoutLecture, cheminFichier, mode, out taille, out md5);
        }
        public ResultatsComm OuvertureFermetureFichier(byte adresseAppareil, Destinations destinataire, int tempoCommande, string cheminFichier, TypeOuvertureFichier mode, out int taille, out byte[] md5)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // mode is cast to its byte value and placed before the path in the frame builder's
            // arguments.
            byte[] trame = Commande.TrameOuvertureFermetureFichier(adresseAppareil, destinataire, (byte)mode, cheminFichier);
            byte[] reponse = new byte[0];
            taille = 0;
            md5 = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // taille and md5 come from the reply; md5 stays an empty array and taille 0 when
                // nothing is decoded.
                this._result = Decode.DecodeOuvertureFermetureFichier(reponse, out taille, out md5);
            }

            return this._result;
        }

        public ResultatsComm LectureFichier(byte adresseAppareil, Destinations destinataire, int index, int nbOctet, out byte[] buffer)
        {
            return this.LectureFichier(adresseAppareil, destinataire, this.Communication.TimeoutLecture, index, nbOctet, out buffer);
        }
        public ResultatsComm LectureFichier(byte adresseAppareil, Destinations destinataire, int tempoCommande, int index, int nbOctet, out byte[] buffer)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // One request asks for nbOctet bytes at index; a caller reading a larger file has to
            // call this repeatedly with advancing indexes.
            byte[] trame = Commande.TrameLectureFichier(adresseAppareil, destinataire, index, nbOctet);
            byte[] reponse = new byte[0];
            buffer = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLectureFichier(reponse, out buffer);
            }

            return this._result;
        }

        public ResultatsComm EcritureFichier(byte adresseAppareil, Destinations destinataire, int index, byte[] buffer)
        {
            return this.EcritureFichier(adresseAppareil, destinataire, this.Communication.TimeoutLecture, index, buffer);
        }
        public ResultatsComm EcritureFichier(byte adresseAppareil, Destinations destinataire, int tempoCommande, int index, byte[] buffer)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // One frame carries the whole buffer at index, and only a verdict comes back.
            byte[] trame = Commande.TrameEcritureFichier(adresseAppareil, destinataire, index, buffer);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureFichier(reponse);
            }

            return this._result;
        }

        public ResultatsComm DeplacementFichier(byte adresseAppareil, Destinations destinataire, string fichierSource, string fichierDestination)
        {
            return this.DeplacementFichier(adresseAppareil, destinataire, this.Communication.TimeoutLecture, fichierSource, fichierDestination);
        }
        public ResultatsComm DeplacementFichier(byte adresseAppareil, Destinations destinataire, int tempoCommande, string fichierSource, string fichierDestination)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // Source and destination paths travel in one request.
            byte[] trame = Commande.TrameDeplacementFichier(adresseAppareil, destinataire, fichierSource, fichierDestination);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeDeplacementFichier(reponse);
            }

            return this._result;
        }

        // --------------------------
        //     Gestion déverouillage
        // --------------------------
        public ResultatsComm DeverouillageAppareil(byte adresseAppareil, Destinations destinataire, string numSerie, UInt16 nouveauCode)
        {
            return this.DeverouillageAppareil(adresseAppareil, destinataire, this.Communication.TimeoutLecture, numSerie, nouveauCode);
        }
        public ResultatsComm DeverouillageAppareil(byte adresseAppareil, Destinations destinataire, int tempoCommande, string numSerie, UInt16 nouveauCode)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // numSerie and nouveauCode go into the request unchanged.
            byte[] trame = Commande.TrameDeverouillageAppareil(adresseAppareil, destinataire, numSerie, nouveauCode);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeDeverouillageAppareil(reponse);
            }

            return this._result;
        }

        // --------------------------
        //     Etalonnage
        // --------------------------
        public ResultatsComm LectureTableEtalonnage(byte adresseAppareil, Destinations destinataire, out TypeEtalonnage typeEtalonnage,
            out DateTime dateEtalonnage, out Unites uniteEtalonnage, out byte nbPointsEtalonnage)
        {
            return this.LectureTableEtalonnage(adresseAppareil, destinataire, this.Communication.TimeoutLecture, out typeEtalonnage,
                out dateEtalonnage, out uniteEtalonnage, out nbPointsEtalonnage);
        }
        public ResultatsComm LectureTableEtalonnage(byte adresseAppareil, Destinations destinataire, int tempoCommande, out TypeEtalonnage typeEtalonnage,
            out DateTime dateEtalonnage, out Unites uniteEtalonnage, out byte nbPointsEtalonnage)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameLectureTableEtalonnage(adresseAppareil, destinataire);
            byte[] reponse = new byte[0];
            // Defaults on failure: type Aucun, the fixed fallback date, unit NoUnit and 0 points.
            typeEtalonnage = TypeEtalonnage.Aucun;
            dateEtalonnage = new DateTime(2000, 1, 1);
            uniteEtalonnage = Unites.NoUnit;
            nbPointsEtalonnage = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // The decoder takes the date before the type, the reverse of this method's out
                // parameter order.
                this._result = Decode.DecodeLectureTableEtalonnage(reponse, out dateEtalonnage, out typeEtalonnage,
                        out uniteEtalonnage, out nbPointsEtalonnage);
            }

            return this._result;
        } 
        
        public ResultatsComm LecturePointEtalonnage(byte adresseAppareil, Destinations destinataire, byte indexPoint, out float mesure, out float etalon)
        {
            return this.LecturePointEtalonnage(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexPoint, out mesure, out etalon);
        }
        public ResultatsComm LecturePointEtalonnage(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexPoint, out float mesure, out float etalon)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            byte[] trame = Commande.TrameLecturePointEtalonnage(adresseAppareil, destinataire, indexPoint);
            byte[] reponse = new byte[0];
            // mesure and etalon stay 0 unless the point decodes.
            mesure = 0;
            etalon = 0;

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeLecturePointEtalonnage(reponse, out mesure, out etalon);
            }

            return this._result;
        } 
        
        public ResultatsComm EcritureTableEtalonnage(byte adresseAppareil, Destinations destinataire, DateTime date, TypeEtalonnage type,
            Unites unite, byte nbPoint)
        {
            return this.EcritureTableEtalonnage(adresseAppareil, destinataire, this.Communication.TimeoutLecture, date, type,
                unite, nbPoint);
        }
        public ResultatsComm EcritureTableEtalonnage(byte adresseAppareil, Destinations destinataire, int tempoCommande, DateTime date, TypeEtalonnage type,
            Unites unite, byte nbPoint)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // Commande takes nbPoint before unite, the reverse of this method's parameter order.
            byte[] trame = Commande.TrameEcritureTableEtalonnage(adresseAppareil, destinataire, date, type, nbPoint, unite);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcritureTableEtalonnage(reponse);
            }

            return this._result;
        } 

        public ResultatsComm EcriturePointEtalonnage(byte adresseAppareil, Destinations destinataire, byte indexPoint, float mesure, float etalon)
        {
            return this.EcriturePointEtalonnage(adresseAppareil, destinataire, this.Communication.TimeoutLecture, indexPoint, mesure, etalon);
        }
        public ResultatsComm EcriturePointEtalonnage(byte adresseAppareil, Destinations destinataire, int tempoCommande, byte indexPoint, float mesure, float etalon)
        {
            this._result = ResultatsComm.Erreur_Inconnue;
            // indexPoint, mesure and etalon go into one request and only a verdict comes back.
            byte[] trame = Commande.TrameEcriturePointEtalonnage(adresseAppareil, destinataire, indexPoint, mesure, etalon);
            byte[] reponse = new byte[0];

            if (this.ExecuterCommande(trame, tempoCommande, out reponse))
            {
                this._result = Decode.DecodeEcriturePointEtalonnage(reponse);
            }

            return this._result;
        }

        /// <summary>
        /// Envoyer et recevoir une trame, en cas d'erreur spécifique ExecutionEnCours, recommence l'opération jusqu'a ce que l'ecran réponde ou timeout de 15min
        /// </summary>
        /// <param name="trame">Trame à envoyer</param>
        /// <param name="reponse">Trame de réponse</param>
        /// <returns>True si pas d'erreur</returns>
        protected virtual bool ExecuterCommande(byte[] trame, int tempo, out byte[] reponse)
        {
            // Stays false unless the link is open and the loop ends without a send failure or an
            // expired window.
            bool result = false;
            bool recommencer = true;
            // Set only by a failed send or an expired window; it decides the return value together
            // with the final _result.
            bool echec = false;
            // The link's current read timeout is saved so tempo applies to this exchange only.
            // When a caller used a default overload, tempo already equals this value and the swap
            // changes nothing.
            int timeoutTempo = Communication.TimeoutLecture;
            // Start of the 900-second window, measured from entry rather than from each send, so
            // time spent on earlier busy replies counts against later ones.
            DateTime tempo15min = DateTime.Now;

            Communication.TimeoutLecture = tempo;
            // reponse starts empty so the out parameter is assigned even when the link is closed
            // or the first send fails.
            reponse = new byte[0];
            if (Communication.EstOuverte)
            {
                // Buffers are purged once, before the first send; resends after a busy reply do
                // not purge again.
                Communication.PurgeBuffers();
                while (recommencer)
                {
                    // A false return from EnvoyerTrame ends the loop at once with echec set and
                    // leaves _result untouched. It then keeps the caller's Erreur_Inconnue on a
                    // first attempt, or En_Cours_D_Execution after a busy reply.
                    if (this.Communication.EnvoyerTrame(trame))
                    {
                        // Event handlers run synchronously on this thread before LireReponse is
                        // called, so a slow CommandeEnvoyer handler delays the read.
                        GenererEvenementCommandeEnvoyer(trame);
                        // LireReponse waits under the timeout set above, and whatever it returns
                        // is raised to ReponseRecu and then checked.
                        reponse = Communication.LireReponse();
                        GenererEvenementReponseRecu(reponse);

                        // The window is checked after each reply arrives. A device still answering
                        // busy 901 seconds after entry ends the loop with Erreur_Inconnue, and a
                        // reply read after that point is discarded even if it is valid.
                        if ((DateTime.Now - tempo15min).TotalSeconds < 900)
                        {
                            // Byte 3 of the request is passed to VerifTrame as the command code so
                            // the reply can be matched to it; request frames must therefore be at
                            // least 4 bytes long.
                            this._result = Decode.VerifTrame(reponse, (Commandes)trame[3]);
                            // Only En_Cours_D_Execution causes another send of the same frame;
                            // every other verdict, success or error, ends the loop.
                            recommencer = this.DernierResultat == ResultatsComm.En_Cours_D_Execution;
                        }
                        else
                        {
                            // Past the window, the last reply is ignored and the call fails with
                            // Erreur_Inconnue.
                            this._result = ResultatsComm.Erreur_Inconnue;
                            recommencer = false;
                            echec = true;
                        }

                    }
                    else
                    {
                        recommencer = false;
                        echec = true;
                    }
                }
                // The return value is false for a failed send, an expired window or a busy device.
                // A reply that VerifTrame rejected still returns true (a reset frame gets none),
                // and the caller's decoder then works from it.
                result = !echec && this._result != ResultatsComm.En_Cours_D_Execution;
            }
            else
            {
                // A closed link sends nothing, so result stays false and reponse stays empty.
                this._result = ResultatsComm.Erreur_Communication_Fermer;
            }
            // The saved timeout is put back on both the open and the closed paths.
            Communication.TimeoutLecture = timeoutTempo;

            return result;
        }



        // ----------------------------------
        //        GESTION EVENEMENT
        // ----------------------------------
        public delegate void CommandeEnvoyerEventHandler(object sender, Module.CommandeEnvoyerEventArgs e);
        /// <summary>
        /// Backing delegate for CommandeEnvoyer. The explicit add and remove accessors are marked
        /// Synchronized, so changing subscriptions takes a lock on this instance.
        /// </summary>
        private CommandeEnvoyerEventHandler CommandeEnvoyerEvent;
        public event CommandeEnvoyerEventHandler CommandeEnvoyer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { CommandeEnvoyerEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { CommandeEnvoyerEvent -= value; }
        }

        /// <summary>
        /// Raised by ExecuterCommande after each successful send, including every resend after a
        /// busy reply, with the request bytes.
        /// </summary>
        protected void GenererEvenementCommandeEnvoyer(byte[] trame)
        {
            // With no subscriber nothing is raised and the exchange goes on.
            if (CommandeEnvoyerEvent != null)
                CommandeEnvoyerEvent(this, new Module.CommandeEnvoyerEventArgs(trame));
        }

        public delegate void ReponseRecuEventHandler(object sender, Module.ReponseRecuEventArgs e);
        /// <summary>
        /// Backing delegate for ReponseRecu, guarded the same way as CommandeEnvoyerEvent.
        /// </summary>
        private ReponseRecuEventHandler ReponseRecuEvent;
        public event ReponseRecuEventHandler ReponseRecu
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ReponseRecuEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ReponseRecuEvent -= value; }
        }

        /// <summary>
        /// Raised after each LireReponse and before VerifTrame checks the reply, so handlers also
        /// see busy replies and replies that are later rejected.
        /// </summary>
        protected void GenererEvenementReponseRecu(byte[]trame)
        {
            // The sender passed to handlers is this Protocole, so one handler can tell several
            // instances apart.
            if (ReponseRecuEvent != null)
                ReponseRecuEvent(this, new Module.ReponseRecuEventArgs(trame));
        }
    }
}
