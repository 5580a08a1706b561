namespace Protocoles.Modbus
{
    /// <summary>
    /// Fonctions de construction des trames Modbus
    /// </summary>
    public static class Commande
    {
        /// <summary>
        /// Trame de demande de lecture de registres
        /// </summary>
        /// <param name="numeroEsclave">Numéro de l'esclave (sur 8 bits)</param>
        /// <param name="adresseRegistre">Adresse du premier registre à lire</param>
        /// <param name="nbRegistresALire">Nombre de registres à lire</param>
        /// <param name="TCPModbus">Si true trame au format Modbus TCP sinon format Modbus RTU</param>
        public static byte[] TrameLectureRegistres(byte numeroEsclave, int adresseRegistre, int nbRegistresALire, bool TCPModbus)
        {
            // RTU size: 6 bytes of request plus 2 bytes of CRC.
            byte[] trame = new byte[8];
            if (TCPModbus)
            {
                // TCP size: 7 header bytes plus the 5 request bytes after the unit id. There is no
                // CRC in this format.
                trame = new byte[12];
                // Identificateur de transaction
                trame[0] = 0;
                // The transaction identifier is always 2, so replies cannot be matched to requests
                // by this field.
                trame[1] = 2;
                // Identificateur de protocole
                trame[2] = 0;
                trame[3] = 0;
                // Longueur
                trame[4] = 0;
                // The length counts the unit id plus the 5 following bytes.
                trame[5] = 6;
                // Unit_ID
                trame[6] = numeroEsclave;
                // Code fonction
                trame[7] = 3;
                // Adresse du premier registre à lire
                trame[8] = (byte)(adresseRegistre / 256);
                // Big-endian split. Values above 65535 lose their high bits through the byte cast:
                // 70000 / 256 = 273, which becomes 17, and 70000 % 256 = 112.
                trame[9] = (byte)(adresseRegistre % 256);
                // Nombre de registres à lire
                trame[10] = (byte)(nbRegistresALire / 256);
                // The same split applies to the register count.
                trame[11] = (byte)(nbRegistresALire % 256);
            }
            else
            {
                //'Réinitialisation du CRC de la trame Modbus RTU
                Module.b16_reg = 0xFFFF;
                // Numéro d'esclave.
                Module.CalculCRC16(numeroEsclave);
                // Code fonction (3 = lecture multiple de mots de 16 bits)
                Module.CalculCRC16(3);
                // Adresse du premier registre à lire
                Module.CalculCRC16(adresseRegistre / 256);
                Module.CalculCRC16(adresseRegistre % 256);
                // Nombre de registres à lire
                Module.CalculCRC16(nbRegistresALire / 256);
                Module.CalculCRC16(nbRegistresALire % 256);
                //' Construction de la trame...
                trame[0] = numeroEsclave;
                // The CRC has already been accumulated in the static state of Module over the same
                // six bytes, in this order. A byte added to the frame must also be fed to
                // CalculCRC16 in the same position. Building two frames at once on different
                // threads would mix their CRCs.
                trame[1] = 3;
                trame[2] = (byte)(adresseRegistre / 256);
                trame[3] = (byte)(adresseRegistre % 256);
                trame[4] = (byte)(nbRegistresALire / 256);
                trame[5] = (byte)(nbRegistresALire % 256);
                // The value read from Module.b8I is stored low byte first. For 0x1234, trame[6] =
                // 0x34 and trame[7] = 0x12.
                trame[7] = (byte)(Module.b8I / 256);
                trame[6] = (byte)(Module.b8I - trame[7] * 256);

            }
            return trame;
        }

        /// <summary>
        /// Trame d'écriture de registres
        /// </summary>
        /// <param name="numeroEsclave">Numéro de l'esclave (sur 8 bits)</param>
        /// <param name="adresseRegistre">Adresse du premier registre à écrire</param>
        /// <param name="valeursAEcrire">Valeurs des registres à écrire</param>
        /// <param name="TCPModbus">Si true trame au format Modbus TCP sinon format Modbus RTU</param>
        public static byte[] TrameEcritureRegistres(byte numeroEsclave, int adresseRegistre, byte[] valeursAEcrire, bool TCPModbus)
        {
            // RTU size is 9 + n: 7 header bytes, the n data bytes and 2 CRC bytes.
            byte[] trame = new byte[9 + valeursAEcrire.Length];
            // The division floors on odd lengths. With 5 bytes, the register count is 2 and the
            // byte-count field is 4, yet all 5 bytes are copied into the frame.
            int NbRegAEcrire = (int)(valeursAEcrire.Length / 2);
            if (TCPModbus)
            {
                // TCP size is 13 + n: 7 header bytes, 6 request bytes, then the data.
                trame = new byte[13 + valeursAEcrire.Length];
                // Identificateur de transaction
                trame[0] = 0;
                // The transaction identifier is fixed at 2, as in the read frame.
                trame[1] = 2;
                // Identificateur de protocole
                trame[2] = 0;
                trame[3] = 0;
                // Longueur
                trame[4] = 0;
                // Length n + 7 counts unit id, function, address (2), count (2), byte count (1)
                // and the data. The byte cast wraps once n exceeds 248.
                trame[5] = (byte)(valeursAEcrire.Length + 7);
                // Unit_ID
                trame[6] = numeroEsclave;
                // Code fonction
                trame[7] = 16;
                // Adresse du premier registre à écrire
                trame[8] = (byte)(adresseRegistre / 256);
                trame[9] = (byte)(adresseRegistre % 256);
                // Nombre de registres à écrire
                trame[10] = (byte)((int)(NbRegAEcrire / 256));
                trame[11] = (byte)((int)(NbRegAEcrire % 256));
                // Nombre d'octets à écrire
                trame[12] = (byte)(NbRegAEcrire * 2);
                // Valeurs à écrire
                for (int i = 0; i <= valeursAEcrire.Length - 1; i++)
                {
                    // Data bytes are copied in their given order, so each register must already be
                    // high byte first in valeursAEcrire.
                    trame[13 + i] = (byte)valeursAEcrire[i];
                }
            }
            else
            {
                // Réinitialisation du CRC de la trame Modbus RTU
                Module.b16_reg = 0xFFFF;
                // Numéro d'esclave.
                Module.CalculCRC16(numeroEsclave);
                // Code fonction (16 = écriture multiple de mots de 16 bits)
                Module.CalculCRC16(16);
                // Adresse du premier registre à écrire
                Module.CalculCRC16((int)(adresseRegistre / 256));
                Module.CalculCRC16((int)(adresseRegistre % 256));
                // Nombre de registres à écrire
                Module.CalculCRC16((int)(NbRegAEcrire / 256));
                Module.CalculCRC16((int)(NbRegAEcrire % 256));
                // Nombre d'octets à écrire
                Module.CalculCRC16(NbRegAEcrire * 2);
                // Valeurs à écrire
                for (int i = 0; i <= valeursAEcrire.Length - 1; i++)
                    Module.CalculCRC16(valeursAEcrire[i]);
                // Construction de la trame...
                trame[0] = numeroEsclave;
                // These bytes must match, in order, the sequence fed to CalculCRC16 above.
                trame[1] = 16;
                trame[2] = (byte)(adresseRegistre / 256);
                trame[3] = (byte)(adresseRegistre % 256);
                trame[4] = (byte)((int)(NbRegAEcrire / 256));
                trame[5] = (byte)((int)(NbRegAEcrire % 256));
                trame[6] = (byte)(NbRegAEcrire * 2);
                for (int i = 0; i <= valeursAEcrire.Length - 1; i++)
                    trame[7 + i] = valeursAEcrire[i];
                // The CRC occupies the last two bytes, low byte before high byte, as in the read
                // frame.
                trame[trame.Length - 1] = (byte)(Module.b8I / 256);
                trame[trame.Length - 2] = (byte)(Module.b8I - trame[trame.Length - 1] * 256);

            }
            return trame;
        }
    }
}
