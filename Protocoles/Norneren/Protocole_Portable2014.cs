/*
 * Sends the portable campaign commands and decodes their replies: counting and listing campaigns,
 * reading a header, one point or a range of points, deleting campaigns in several modes, and
 * opening or closing a campaign. Each full method sets _result to Erreur_Inconnue and builds the
 * frame with Commande_Portable2014. It then sends the frame through ExecuterCommande with the
 * given timeout, and when that returns true, the matching Decode_Portable2014 method sets both
 * _result and the output. When ExecuterCommande returns false, _result stays Erreur_Inconnue and
 * the outputs keep the defaults set beforehand. The shorter overloads only supply
 * Communication.TimeoutLecture as the timeout.
 */
using System;

namespace Protocoles.Norneren
{
    public class Protocole_Portable2014 : Protocole
    {
        /// <summary>
        /// The link is handed to the base class by ref; this class keeps no state of its own.
        /// </summary>
        public Protocole_Portable2014(ref Communications.ICommunication ICom)
            : base(ref ICom)
        {
        }

        #region Lecture des informations d'une campagne
        /// <summary>
        /// nombreCampagne stays 0 unless a reply is received and decoded.
        /// </summary>
        public Module.ResultatsComm LectureNombreCampagne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out ushort nombreCampagne)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] commande = Commande_Portable2014.TrameLectureNombreCampagne(adresseAppareil, destinataire);
            byte[] retour = new byte[0];
            nombreCampagne = 0;

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                // The decoder alone decides the returned status, so a reply that does arrive can
                // still give a status other than Ok.
                _result = Decode_Portable2014.DecodeLectureNombreCampagnes(retour, out nombreCampagne);
            }

            return _result;
        }

        /// <summary>
        /// Overload that uses the link's read timeout.
        /// </summary>
        public Module.ResultatsComm LectureListeCampagne(byte adresseAppareil, Module.Destinations destinataire, ushort indexCampagne, byte nbCampagne, out Module_Portable2014.InfosListeCampagne[] campagnes)
        {
            return LectureListeCampagne(adresseAppareil, destinataire, Communication.TimeoutLecture, indexCampagne, nbCampagne, out campagnes);
        }

        public Module.ResultatsComm LectureListeCampagne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, ushort indexCampagne, byte nbCampagne, out Module_Portable2014.InfosListeCampagne[] campagnes)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] commande = Commande_Portable2014.TrameLectureListeCampagne(adresseAppareil, destinataire, indexCampagne, nbCampagne);
            byte[] retour = new byte[0];
            // Callers get an empty array, not null, when no reply is decoded.
            campagnes = new Module_Portable2014.InfosListeCampagne[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                _result = Decode_Portable2014.DecodeLectureListeCampagnes(retour, out campagnes);
            }

            return _result;

        }
        #endregion

        #region Suppression de campagne
        /// <summary>
        /// Deletes the single campaign named by codeCampagne, using the Campagne_unique mode.
        /// </summary>
        public Module.ResultatsComm SuppressionCampagne(byte adresseAppareil, Module.Destinations destinataire, uint codeCampagne)
        {
            return SuppressionCampagne(adresseAppareil, destinataire, Communication.TimeoutLecture, codeCampagne);
        }

        public Module.ResultatsComm SuppressionCampagne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, uint codeCampagne)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] commande = Commande_Portable2014.TrameSuppressionCampagne(adresseAppareil, destinataire, Module_Portable2014.TypeSuppressionCampagne.Campagne_unique, codeCampagne);
            byte[] retour = new byte[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                _result = Decode_Portable2014.DecodeSuppressionCampagne(retour);
            }

            return _result;
        }

        public Module.ResultatsComm SuppressionCampagnesParDate(byte adresseAppareil, Module.Destinations destinataire, DateTime dateCampagne)
        {
            return SuppressionCampagnesParDate(adresseAppareil, destinataire, Communication.TimeoutLecture, dateCampagne);
        }

        /// <summary>
        /// Deletes the campaigns that share a date, sent as a campaign code built from that date
        /// alone.
        /// </summary>
        public Module.ResultatsComm SuppressionCampagnesParDate(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, DateTime dateCampagne)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // Transformation de la date en code campagne
            uint codeCampagne = 0;
            // The year is stored as an offset from 2000 in one byte. Convert.ToByte throws
            // OverflowException for years before 2000 or after 2255, and this happens before any
            // frame is sent.
            byte annee = Convert.ToByte(dateCampagne.Year - 2000);
            byte mois = Convert.ToByte(dateCampagne.Month);
            byte jour = Convert.ToByte(dateCampagne.Day);

            // Each bit is moved by multiplying it by its power of two, which amounts to jour <<
            // 15, mois << 20 and annee << 24. The day takes bits 15-19, the month bits 20-23 and
            // the year bits 24-31, while bits 0-14 stay 0. With annee = 14, mois = 3 and jour =
            // 15, the sum is 0x0E000000 + 0x00300000 + 0x00078000 = 0x0E378000.
            codeCampagne += Convert.ToUInt32((jour & 0x01) * 32768);
            codeCampagne += Convert.ToUInt32(((jour & 0x02) >> 1) * 65536);
            codeCampagne += Convert.ToUInt32(((jour & 0x04) >> 2) * 131072);
            codeCampagne += Convert.ToUInt32(((jour & 0x08) >> 3) * 262144);
            codeCampagne += Convert.ToUInt32(((jour & 0x10) >> 4) * 524288);

            codeCampagne += Convert.ToUInt32((mois & 0x01) * 1048576);
            codeCampagne += Convert.ToUInt32(((mois & 0x02) >> 1) * 2097152);
            codeCampagne += Convert.ToUInt32(((mois & 0x04) >> 2) * 4194304);
            codeCampagne += Convert.ToUInt32(((mois & 0x08) >> 3) * 8388608);

            // The year occupies the top byte; bit 7 of annee times 2147483648 (2^31) sets the
            // highest bit of the uint.
            codeCampagne += Convert.ToUInt32((annee & 0x01) * 16777216);
            codeCampagne += Convert.ToUInt32(((annee & 0x02) >> 1) * 33554432);
            codeCampagne += Convert.ToUInt32(((annee & 0x04) >> 2) * 67108864);
            codeCampagne += Convert.ToUInt32(((annee & 0x08) >> 3) * 134217728);
            codeCampagne += Convert.ToUInt32(((annee & 0x10) >> 4) * 268435456);
            codeCampagne += Convert.ToUInt32(((annee & 0x20) >> 5) * 536870912);
            codeCampagne += Convert.ToUInt32(((annee & 0x40) >> 6) * 1073741824);
            codeCampagne += Convert.ToUInt32(((annee & 0x80) >> 7) * 2147483648);

            // The date code travels in the campaign-code field of the frame, with mode
            // Campagne_date_identique.
            byte[] commande = Commande_Portable2014.TrameSuppressionCampagne(adresseAppareil, destinataire, Module_Portable2014.TypeSuppressionCampagne.Campagne_date_identique, codeCampagne);
            byte[] retour = new byte[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                _result = Decode_Portable2014.DecodeSuppressionCampagne(retour);
            }

            return _result;
        }

        public Module.ResultatsComm SuppressionCampagnes(byte adresseAppareil, Module.Destinations destinataire)
        {
            return SuppressionCampagnes(adresseAppareil, destinataire, Communication.TimeoutLecture);
        }

        public Module.ResultatsComm SuppressionCampagnes(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            // For the all-campaigns mode, the code field is filled with 0.
            byte[] commande = Commande_Portable2014.TrameSuppressionCampagne(adresseAppareil, destinataire, Module_Portable2014.TypeSuppressionCampagne.Toutes_les_campagnes, 0);
            byte[] retour = new byte[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                _result = Decode_Portable2014.DecodeSuppressionCampagne(retour);
            }

            return _result;
        }

        public Module.ResultatsComm SuppressionCampagnesMemoireInterne(byte adresseAppareil, Module.Destinations destinataire)
        {
            return SuppressionCampagnesMemoireInterne(adresseAppareil, destinataire, Communication.TimeoutLecture);
        }

        public Module.ResultatsComm SuppressionCampagnesMemoireInterne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            // For the internal-memory mode, the code field is filled with 0.
            byte[] commande = Commande_Portable2014.TrameSuppressionCampagne(adresseAppareil, destinataire, Module_Portable2014.TypeSuppressionCampagne.Campagne_memoire_interne, 0);
            byte[] retour = new byte[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                _result = Decode_Portable2014.DecodeSuppressionCampagne(retour);
            }

            return _result;
        }

        public Module.ResultatsComm SuppressionCampagnesMemoireExterne(byte adresseAppareil, Module.Destinations destinataire)
        {
            return SuppressionCampagnesMemoireExterne(adresseAppareil, destinataire, Communication.TimeoutLecture);
        }

        public Module.ResultatsComm SuppressionCampagnesMemoireExterne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            // For the external-memory mode, the code field is filled with 0.
            byte[] commande = Commande_Portable2014.TrameSuppressionCampagne(adresseAppareil, destinataire, Module_Portable2014.TypeSuppressionCampagne.Campagne_memoire_externe, 0);
            byte[] retour = new byte[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                _result = Decode_Portable2014.DecodeSuppressionCampagne(retour);
            }

            return _result;
        }
        #endregion

        #region Lecture des informations d'une campagne
        public Module.ResultatsComm LectureEnteteCampagne(byte adresseAppareil, Module.Destinations destinataire, uint codeCampagne, out Module_Portable2014.EnteteCampagne entete)
        {
            // Overload that uses the link's read timeout.
            return LectureEnteteCampagne(adresseAppareil, destinataire, Communication.TimeoutLecture, codeCampagne, out entete);
        }

        public Module.ResultatsComm LectureEnteteCampagne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, uint codeCampagne, out Module_Portable2014.EnteteCampagne entete)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            // entete holds a default value when no reply is decoded.
            entete = new Module_Portable2014.EnteteCampagne();
            byte[] commande = Commande_Portable2014.TrameLectureEnteteCampagne(adresseAppareil, destinataire, codeCampagne);
            byte[] retour = new byte[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                _result = Decode_Portable2014.DecodeLectureEnteteCampagne(retour, out entete);
            }

            return _result;

        }

        /// <summary>
        /// Overload of the count reading, using the link's read timeout.
        /// </summary>
        public Module.ResultatsComm LectureNombreCampagne(byte adresseAppareil, Module.Destinations destinataire, out ushort nombreCampagne)
        {
            return LectureNombreCampagne(adresseAppareil, destinataire, Communication.TimeoutLecture, out nombreCampagne);
        }

        public Module.ResultatsComm LecturePointCampagne(byte adresseAppareil, Module.Destinations destinataire, uint codeCampagne, uint indexPoint, out Module_Portable2014.InfosPointCampagne point)
        {
            // Overload that uses the link's read timeout.
            return LecturePointCampagne(adresseAppareil, destinataire, Communication.TimeoutLecture, codeCampagne, indexPoint, out point);
        }

        public Module.ResultatsComm LecturePointCampagne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, uint codeCampagne, uint indexPoint, out Module_Portable2014.InfosPointCampagne point)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            // point is a fresh default value unless the decoder fills it.
            point = new Module_Portable2014.InfosPointCampagne();
            byte[] commande = Commande_Portable2014.TrameLecturePointCampagne(adresseAppareil, destinataire, codeCampagne, indexPoint);
            byte[] retour = new byte[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                _result = Decode_Portable2014.DecodeLecturePointCampagne(retour, out point);
            }

            return _result;
        }

        public Module.ResultatsComm LectureListePointCampagne(byte adresseAppareil, Module.Destinations destinataire, uint codeCampagne, uint indexPremierPoint, byte nbPoints, out Module_Portable2014.InfosPointCampagne[] points)
        {
            return LectureListePointCampagne(adresseAppareil, destinataire, Communication.TimeoutLecture, codeCampagne, indexPremierPoint, nbPoints, out points);
        }

        public Module.ResultatsComm LectureListePointCampagne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, uint codeCampagne, uint indexPremierPoint, byte nbPoints, out Module_Portable2014.InfosPointCampagne[] points)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            // points stays an empty array if nothing is decoded. nbPoints is sent as a single
            // byte.
            points = new Module_Portable2014.InfosPointCampagne[0];
            byte[] commande = Commande_Portable2014.TrameLectureListePointsCampagne(adresseAppareil, destinataire, codeCampagne, indexPremierPoint, nbPoints);
            byte[] retour = new byte[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                _result = Decode_Portable2014.DecodeLectureListePointCampagne(retour, out points);
            }

            return _result;

        }
        #endregion

        /// <summary>
        /// Opens or closes the campaign given by codeCampagne; mode is copied into the frame
        /// unchanged.
        /// </summary>
        public Module.ResultatsComm OuvertureFermetureCampagne(byte adresseAppareil, Module.Destinations destinataire, uint codeCampagne, byte mode)
        {
            return OuvertureFermetureCampagne(adresseAppareil, destinataire, Communication.TimeoutLecture, codeCampagne, mode);
        }

        public Module.ResultatsComm OuvertureFermetureCampagne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, uint codeCampagne, byte mode)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] commande = Commande_Portable2014.TrameOuvertureFermetureCampagne(adresseAppareil, destinataire, codeCampagne, mode);
            byte[] retour = new byte[0];

            if (ExecuterCommande(commande, tempoCommande, out retour))
            {
                // The decoder's status is the only outcome of this command; no data is returned to
                // the caller.
                _result = Decode_Portable2014.DecodeOuvertureFermetureCampagne(retour);
            }

            return _result;
        }
    }

}
