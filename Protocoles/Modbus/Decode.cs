using System;

using Communications;
using Protocoles.Modbus;
using Protocoles.Norneren;

namespace Protocoles.Modbus
{
    /// <summary>
    /// Module encapsulant les méthodes de décodage
    /// </summary>
    public static class Decode
    {
        /// <summary>
        /// Cette méthode décode la trame de lecture de registres
        /// </summary>
        /// <param name="trame">Trame</param>
        /// <param name="TCPModbus"> True si le bus modbus communique via TCP/IP </param>
        /// <param name="valeurs">Valeurs retournées pas l'appareil</param>
        /// <returns>Résultat du décodage</returns>
        public static Module.ResultatsComm DecodeLectureRegistres(byte[] trame, bool TCPModbus, out byte[] valeurs)
        {
            Module.ResultatsComm retour = VerifTrame(trame, TCPModbus, Module.Commandes.Lecture_Registres);
            valeurs = new byte[0];

            if (retour == Module.ResultatsComm.Ok)
            {
                if (TCPModbus) // Cas du modbus TCP, on se base sur la trame MBAP
                {
                    if (trame.Length < 9 || trame.Length - 9 < trame[8])
                    {
                        return Module.ResultatsComm.Erreur_Longueur;
                    }
                    valeurs = new byte[trame[8]];
                    Array.Copy(trame, 9, valeurs, 0, valeurs.Length);
                }
                else // Cas du modbus RTU, on se base sur la PDU
                {
                    if (trame.Length - 5 < trame[2]) // adresse, fonction, nombre, données, CRC (2)
                    {
                        return Module.ResultatsComm.Erreur_Longueur;
                    }
                    valeurs = new byte[trame[2]];
                    Array.Copy(trame, 3, valeurs, 0, valeurs.Length);
                }

            }
            return retour;
        }

        /// <summary>
        /// Cette méthode décode la trame de ecriture de registre
        /// </summary>
        /// <param name="trame">Trame </param>
        /// <param name="TCPModbus"> True si le bus modbus communique via TCP/IP </param>
        /// <returns>Résultat du décodage</returns>
        public static Module.ResultatsComm DecodeEcritureRegistres(byte[] trame, bool TCPModbus)
        {
            Module.ResultatsComm retour = VerifTrame(trame, TCPModbus, Module.Commandes.Ecriture_Registres);

            return retour;
        }

        /// <summary>
        /// Cette méthode décode la trame. La plupart du temps ce méthode servira de base pour toutes les méthodes de décodage séparé pour déternminé
        /// l'erreur ou la commande qui a été envoyé
        /// </summary>
        /// <param name="trame">Trame </param>
        /// <param name="TCPModbus"> True si le bus modbus communique via TCP/IP </param>
        /// <returns></returns>
        public static Module.ResultatsComm VerifTrame(byte[] trame, bool TCPModbus, Module.Commandes commande)
        {
            Module.ResultatsComm retour = Module.ResultatsComm.Erreur_Inconnue;

            int longueurMinimum = 4;
            byte positionCommande = 1;

            if (TCPModbus)
            {
                longueurMinimum = 6;
                positionCommande = 7;
            }


            try
            {

                // On sait éffectuer la vérification que sur une trame supérieur à 4 caractères 
                if (trame.Length >= longueurMinimum)
                {

                    // Le cas où on aurai eut une trame d'erreur, on sait qu'il y a eut une erreur lors de l'envoi de notre trame
                    if (trame[positionCommande] == 0x83 || trame[positionCommande] == 0x90) // Numéro de commande
                    {
                        retour = (Module.ResultatsComm)trame[positionCommande + 1];

                    }
                    else
                    {

                        // Le bus modbus récupère bien la réponse de l'esclave, mais cette réponse ne correspond pas
                        // à la commande demandé par le maître
                        if (trame[positionCommande] == (byte)commande)
                        {

                            if (!TCPModbus)
                            {
                                // Vérification du CRC16
                                if (VerifCRC16(trame))
                                {
                                    retour = Module.ResultatsComm.Ok;
                                }
                                else
                                {
                                    retour = Module.ResultatsComm.Erreur_CRC16;
                                }
                            }
                            else
                            {
                                retour = Module.ResultatsComm.Ok;
                            }
                        }
                        else
                        {
                            retour = Module.ResultatsComm.Erreur_Commande_Inconnue;
                        }
                    }
                }
                else
                {
                    retour = Module.ResultatsComm.Erreur_Longueur;
                }
            }
            catch (Exception)
            {
                retour = Module.ResultatsComm.Erreur_Inconnue;
            }
            return retour;
        }

        /// <summary>
        /// Cette méthode vérifie que le CRC est bien présent dans la trame
        /// </summary>
        /// <param name="trame">Trame</param>
        /// <returns>Retourne True si le CRC16 est conforme</returns>
        public static bool VerifCRC16(byte[] trame)
        {
            //Initialisation
            bool retour = false;
            Module.b16_reg = 0xFFFF;

            //Le CRC fais 2 octets, il ne faut pas le compter lors du calcul
            for (int i = 0; i <= trame.Length - 3; i++)
            {
                Module.CalculCRC16(trame[i]);
            }

            //On compare les valeurs calculés avec ceux de la trame
            //Le CRC16 est dans la trame par octet alors que le calcul nous à donné un entier
            if (trame[trame.Length - 2] != (Module.b8I % 256) || trame[trame.Length - 1] != (Module.b8I / 256))
            {
                retour = false;
            }
            else
            {
                retour = true;
            }

            //On retourne True si le CRC16 est Ok
            return retour;
        }
    }
}
