// version cf. excel : echange_calisto4-portable-v4.0.1.xls
namespace Protocoles.Norneren
{
    /// <summary>
    /// Builds the request frames of the portable campaign commands as byte arrays. In each builder
    /// the frame starts with its total length as two bytes, high byte first. The destination, the
    /// command code and the device address follow at offsets 2 to 4, then the parameters, and
    /// Module.CalculCKSUM fills the two trailing bytes. Nothing is sent here:
    /// Protocole_Portable2014 passes each frame to ExecuterCommande.
    /// </summary>
    public static class Commande_Portable2014
    {
        /// <summary>
        /// 12 bytes: the 5-byte header, the campaign code at 5-8, the mode byte at 9 copied as
        /// given, then the checksum at 10-11.
        /// </summary>
        public static byte[] TrameOuvertureFermetureCampagne(byte adresseAppareil, Module.Destinations destinataire, uint codeCampagne, byte mode)
        {
            // The frame size counts the two length bytes and the two checksum bytes, and it is
            // also the value written at offsets 0-1. For 12, trame[0] = 12 / 256 = 0 and trame[1]
            // = 12 % 256 = 12. Every size in this class is below 256, so byte 0 is 0 in each
            // frame.
            const byte longueurCommande = 12;
            byte[] trame = new byte[longueurCommande];

            // offset 0-1
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            // offset 2
            trame[2] = (byte)destinataire;
            // offset 3
            trame[3] = (byte)Module_Portable2014.Commandes_Portable2014.Ouverture_Fermeture_Campagne;
            // offset 4
            trame[4] = adresseAppareil;
            // offset 5-8
            Convertion.InsertUInt32InTrame(codeCampagne, ref trame, 5);
            // offset 9 : 1 pour ouveture
            trame[9] = mode;
            // offset total - 2 : CKSUM

            Module.CalculCKSUM(ref trame);

            // CalculCKSUM runs as the last step, once every field is written, and fills the
            // trailing two bytes in place through ref.
            return trame;
        }

        /// <summary>
        /// Shortest frame, 7 bytes: the header alone with no parameter, then the checksum at 5-6.
        /// </summary>
        public static byte[] TrameLectureNombreCampagne(byte adresseAppareil, Module.Destinations destinataire)
        {
            const byte longueurCommande = 7;
            byte[] trame = new byte[longueurCommande];

            // offset 0-1
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            // offset 2
            trame[2] = (byte)destinataire;
            // offset 3
            trame[3] = (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Nombre_Campagnes;
            // offset 4
            trame[4] = adresseAppareil;
            // offset 5-6 : CKSUM
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        /// <summary>
        /// 10 bytes: the start index at 5-6 and the number of campaigns asked for at 7. Because
        /// that count is a byte, one request names at most 255 campaigns.
        /// </summary>
        public static byte[] TrameLectureListeCampagne(byte adresseAppareil, Module.Destinations destinataire, ushort indexCampagne, byte nbCampagne)
        {
            const byte longueurCommande = 10;
            byte[] trame = new byte[longueurCommande];

            // offset 0-1
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            // offset 2
            trame[2] = (byte)destinataire;
            // offset 3
            trame[3] = (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Liste_Campagnes;
            // offset 4
            trame[4] = adresseAppareil;
            // offset 5-6
            Convertion.InsertInt16InTrame(indexCampagne, ref trame, 5);
            // offset 7
            trame[7] = nbCampagne;
            // offset 8-9 : CKSUM
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        /// <summary>
        /// 11 bytes: the header plus the 4-byte campaign code at 5-8, with the checksum at 9-10. It
        /// is the open/close layout without its mode byte.
        /// </summary>
        public static byte[] TrameLectureEnteteCampagne(byte adresseAppareil, Module.Destinations destinataire, uint codeCampagne)
        {
            const byte longueurCommande = 11;
            byte[] trame = new byte[longueurCommande];
            // offset 0-1
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            // offset 2
            trame[2] = (byte)destinataire;
            // offset 3
            trame[3] = (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Entete_Campagne;
            // offset 4
            trame[4] = adresseAppareil;
            // offset 5-8
            Convertion.InsertUInt32InTrame(codeCampagne, ref trame, 5);
            // offset 9-10 : CKSUM
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        /// <summary>
        /// 15 bytes: the campaign code at 5-8 and the point index at 9-12, both written by the same
        /// 4-byte helper, with the checksum at 13-14.
        /// </summary>
        public static byte[] TrameLecturePointCampagne(byte adresseAppareil, Module.Destinations destinataire, uint codeCampagne, uint indexPoint)
        {
            const byte longueurCommande = 15;
            byte[] trame = new byte[longueurCommande];
            // offset 0-1
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            // offset 2
            trame[2] = (byte)destinataire;
            // offset 3
            trame[3] = (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Point_Campagne;
            // offset 4
            trame[4] = adresseAppareil;
            // offset 5-8
            Convertion.InsertUInt32InTrame(codeCampagne, ref trame, 5);
            // offset 9-12
            Convertion.InsertUInt32InTrame(indexPoint, ref trame, 9);
            // offset 13-14 : CKSUM
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        /// <summary>
        /// 16 bytes: the single-point layout plus the point count at 13. That count is a byte, so a
        /// request covers at most 255 points, and the checksum moves to 14-15.
        /// </summary>
        public static byte[] TrameLectureListePointsCampagne(byte adresseAppareil, Module.Destinations destinataire, uint codeCampagne, uint index1erPoint, byte nbPoint)
        {
            const byte longueurCommande = 16;
            byte[] trame = new byte[longueurCommande];
            // offset 0-1
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            // offset 2
            trame[2] = (byte)destinataire;
            // offset 3
            trame[3] = (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Plage_Points_Campagne;
            // offset 4
            trame[4] = adresseAppareil;
            // offset 5-8
            Convertion.InsertUInt32InTrame(codeCampagne, ref trame, 5);
            // offset 9-12
            Convertion.InsertUInt32InTrame(index1erPoint, ref trame, 9);
            // offset 13
            trame[13] = nbPoint;
            // offset 14-15 : CKSUM
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        /// <summary>
        /// 12 bytes, like the open/close frame, but here the mode comes first at 5 and the campaign
        /// code is shifted to 6-9. Protocole_Portable2014 passes a code of 0 for the deletion modes
        /// that do not name one campaign.
        /// </summary>
        public static byte[] TrameSuppressionCampagne(byte adresseAppareil, Module.Destinations destinataire, Module_Portable2014.TypeSuppressionCampagne mode, uint codeCampagne)
        {
            const byte longueurCommande = 12;
            byte[] trame = new byte[longueurCommande];
            // offset 0-1
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            // offset 2
            trame[2] = (byte)destinataire;
            // offset 3
            trame[3] = (byte)Module_Portable2014.Commandes_Portable2014.Suppression_Campagne;
            // offset 4
            trame[4] = adresseAppareil;
            // offset 5
            trame[5] = (byte)mode;
            // offset 6-9
            Convertion.InsertUInt32InTrame(codeCampagne, ref trame, 6);
            // offset 10-11 : CKSUM
            Module.CalculCKSUM(ref trame);

            return trame;
        }
    }
}
