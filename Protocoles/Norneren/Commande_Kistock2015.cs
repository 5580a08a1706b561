using System;
using Protocoles.Norneren;
namespace Protocoles.Norneren
{
	/// <summary>
	/// Cette classe permet de rehcercher la constitution des trames de communication pour le protocole Norneren
	/// </summary>
	/// <remarks></remarks>
	public static class Commande_Kistock2015
	{

		/// <summary>
		/// Cette fonction fabrique la trame permettant de lire l'entete de la campagne en cours avec un KISTOCK équipée d'un datalogger compatible Kistock 2015.
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil avec lequel il faut communiquer.</param>
		/// <param name="destinataire">Initialisation de l'appareil adresser.</param>
		/// <returns>Trame de communication</returns>
		/// <remarks></remarks>
		public static byte[] TrameLectureEnteteCampagneKistock(byte adresseAppareil, Module.Destinations destinataire)
		{
			// A read frame with no payload: 5 header bytes plus 2 trailing bytes that are not
			// written here and are left for CalculCKSUM.
			byte[] retour = new byte[7];
			// Bytes 0 and 1 hold the total frame length, high byte first, checksum bytes included.
			// All builders in this class share this 5-byte header layout.
			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);
			retour[2] = (byte) destinataire;
			retour[3] = (byte) Module_Kistock2015.Commandes_Kistock2015.Lecture_Entete;
			retour[4] = adresseAppareil;
			Module.CalculCKSUM(ref retour);
			return retour;
		}

		/// <summary>
		/// Cette fonction fabrique la trame permettant de programmer l'entete de la campagne en cours avec un KISTOCK équipée d'un datalogger Classe 50.
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil avec lequel il faut communiquer.</param>
		/// <param name="destinataire">Initialisation de l'appareil adresser.</param>
		/// <param name="entete">Entete de la campagne à programmer.</param>
		/// <param name="withTempo">Ajouter la tempo des seuils de la durée pendant laquelle la 
		/// valeur mesurée doit rester en dessous du seuil bas ou au dessus du seuil haut.</param>
		/// <returns>Trame de communication</returns>
		/// <remarks></remarks>
		public static byte[] TrameEcritureEnteteCampagneKistockClasse50(byte adresseAppareil, Module.Destinations destinataire, Module_Kistock2015.EnteteCampagneKistock entete, bool withTempo)
		{
			// The fixed part is 128 bytes: 5 header, 4 mode bytes, five Int32 (20), the display
			// mode (1), a 32-byte name, a 64-byte comment and 2 checksum bytes. Each channel adds
			// 27 bytes, or 31 when the two 16-bit delays are included. Example: 3 channels with
			// delays give 128 + 3*31 = 221 bytes.
			byte[] retour = new byte[128 + (entete.voies.Length * (withTempo ? 31 : 27))];
			int index = 5;

			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);
			retour[2] = (byte) destinataire;
			retour[3] = (byte) Module_Kistock2015.Commandes_Kistock2015.Ecriture_Entete;
			retour[4] = adresseAppareil;

			retour[index] = (byte) (entete.modeEnregistrement);
			index++;
			retour[index] = (byte) (entete.conditionDepart);
			index++;
			retour[index] = (byte) entete.conditionArret;
			index++;
			// Convert.ToByte on a bool gives 1 for true and 0 for false.
			retour[index] = Convert.ToByte(entete.utiliserBoutonStop);
			index++;

			// Dates are sent as whole seconds since 1970-01-01, and DateTime.Kind is not taken
			// into account. Convert.ToInt32 throws OverflowException if the count does not fit in
			// an Int32.
			Convertion.InsertInt32InTrame((int) (System.Convert.ToInt32((entete.dateDepart - new DateTime(1970, 1, 1)).TotalSeconds)), ref retour, index);
			index += 4;
			Convertion.InsertInt32InTrame((int) (System.Convert.ToInt32((entete.dateFin - new DateTime(1970, 1, 1)).TotalSeconds)), ref retour, index);
			index += 4;
			Convertion.InsertInt32InTrame(entete.dureeEnregistrement, ref retour, index);
			index += 4;
			Convertion.InsertInt32InTrame(entete.nbPointAEnregistrer, ref retour, index);
			index += 4;
			Convertion.InsertInt32InTrame(entete.intervalleEnregistrement, ref retour, index);
			index += 4;
			retour[index] = Convert.ToByte(entete.modeAffichage); index++;
			// Fixed 32-byte slot. The index moves by the slot size whatever the string length, so
			// the fields after it stay at fixed offsets.
			Convertion.InsertStringInTrame(entete.nomCampagne, false, ref retour, index);
			index += 32;
			Convertion.InsertStringInTrame(entete.infosCampagne, false, ref retour, index);
			index += 64;

			foreach (Module_Kistock2015.InfosVoieKistock infos in entete.voies)
			{
				retour[index] = Convert.ToByte(infos.enregistrer);
				index++;
				retour[index] = (byte) infos.unite;
				index++;
				retour[index] = Convert.ToByte(infos.activerAlarme);
				index++;
				Convertion.InsertSingleInTrame(infos.seuilBasAlarme, ref retour, index);
				index += 4;
				Convertion.InsertSingleInTrame(infos.seuilHautAlarme, ref retour, index);
				index += 4;
				// withTempo must match what the logger expects: it changes both the size of each
				// channel block and the offset of every later channel.
				if (withTempo)
				{
					Convertion.InsertInt16InTrame((ushort) infos.tempoSeuilBas, ref retour, index);
					index += 2;
					Convertion.InsertInt16InTrame((ushort) infos.tempoSeuilHaut, ref retour, index);
					index += 2;
				}
				// Fixed 16-byte slot for the channel name.
				Convertion.InsertStringInTrame(infos.nomVoie ?? "", false, ref retour, index);
				index += 16;
			}

			Module.CalculCKSUM(ref retour);

			return retour;
		}

		/// <summary>
		/// Cette fonction fabrique la trame permettant de programmer l'entete de la campagne en cours avec un KISTOCK équipée d'un datalogger Classe 200/300.
		/// </summary>
		/// <remarks></remarks>
		public static byte[] TrameEcritureEnteteCampagneKistockClasse200300(byte adresseAppareil, Module.Destinations destinataire, Module_Kistock2015.EnteteCampagneKistock entete)
		{
			// The size only covers the parts known up front: the header fields, 10 bytes per time
			// shift (9 for the date, 1 for the offset) and the two strings. Channel blocks are
			// added later by resizing.
			byte[] retour = new byte[52 + (entete.decalagesHoraires.Length * 10) + (entete.nomCampagne.Length) + (entete.infosCampagne.Length)];
			int index = 5;

			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);
			retour[2] = (byte) destinataire;
			retour[3] = (byte) Module_Kistock2015.Commandes_Kistock2015.Ecriture_Entete;
			retour[4] = adresseAppareil;

			retour[index] = (byte) (entete.modeEnregistrement);
			index++;
			retour[index] = (byte) (entete.conditionDepart);
			// Packed mode byte: the start condition sits in the low 3 bits, the stop condition
			// from bit 3 and the stop-button flag at bit 6 (64). Convert.ToByte throws if the
			// shifted value exceeds 255.
			retour[index] |= System.Convert.ToByte(((byte) entete.conditionArret) << 3);
			retour[index] |= System.Convert.ToByte(Convert.ToByte(entete.utiliserBoutonStop) * 64);
			index++;

			// Here dates take 9 bytes each, unlike the 4-byte epoch seconds used in the Classe 50
			// frame.
			Convertion.InsertDateTimeInTrame(entete.dateDepart, true, true, ref retour, index);
			index += 9;
			Convertion.InsertDateTimeInTrame(entete.dateFin, true, true, ref retour, index);
			index += 9;
			Convertion.InsertInt32InTrame(entete.dureeEnregistrement, ref retour, index);
			index += 4;
			Convertion.InsertInt32InTrame(entete.nbPointAEnregistrer, ref retour, index);
			index += 4;
			Convertion.InsertInt32InTrame(entete.intervalleEnregistrement, ref retour, index);
			index += 4;
			Convertion.InsertInt32InTrame(entete.intervalleEnregistrementAlarme, ref retour, index);
			index += 4;
			Convertion.InsertInt32InTrame(entete.intervalleMesure, ref retour, index);
			index += 4;
			// The count is a single byte, so Convert.ToByte throws if there are more than 255 time
			// shifts.
			retour[index] = Convert.ToByte(entete.decalagesHoraires.Length); index += 1;
			foreach (Module_Kistock2015.DecalageHoraire dh in entete.decalagesHoraires)
			{
				Convertion.InsertDateTimeInTrame(dh.dateDecalage, true, true, ref retour, index);
				index += 9;
				// Convert.ToSByte throws outside -128..127, and the cast to byte keeps the
				// two's-complement bits. Example: -2 is sent as 0xFE.
				retour[index] = (byte) Convert.ToSByte(dh.decalage);
				index++;
			}
			retour[index] = Convert.ToByte(entete.modeAffichage); index++;
			// Bit 0 holds the operating LED flag and bit 1 the alarm LED flag.
			retour[index] = Convert.ToByte(entete.UtiliserLedFonctionnement);
			retour[index] += Convert.ToByte(Convert.ToByte(entete.UtiliserLedAlarme) * 2);
			index++;
			Convertion.InsertStringInTrame(entete.nomCampagne, false, ref retour, index);
			// Variable-length strings take their length plus one byte, so every later offset
			// depends on both string lengths.
			index += entete.nomCampagne.Length + 1;
			Convertion.InsertStringInTrame(entete.infosCampagne, false, ref retour, index);
			index += entete.infosCampagne.Length + 1;
			foreach (Module_Kistock2015.InfosVoieKistock infos in entete.voies)
			{
				if (infos.nomVoie != null)
				{
					// Each channel adds 16 bytes plus its name length: 15 bytes of fixed fields
					// plus the name with its extra byte.
					Array.Resize(ref retour, (retour.Length + 16) + infos.nomVoie.Length);
				} else {
					Array.Resize(ref retour, (retour.Length + 16));
				}
				retour[index] = Convert.ToByte(infos.enregistrer);
				// Packed channel byte: bit 0 record, bit 1 display, bit 2 alarm, bit 3 convert,
				// bits 4 to 7 decimal count. Convert.ToByte throws if nbDecimales is 16 or more.
				retour[index] |= Convert.ToByte(Convert.ToByte(infos.afficher) << 1);
				retour[index] |= Convert.ToByte(Convert.ToByte(infos.activerAlarme) << 2);
				retour[index] |= Convert.ToByte(Convert.ToByte(infos.convertir) << 3);
				retour[index] |= Convert.ToByte((infos.nbDecimales) << 4);
				index++;
				retour[index] = (byte) infos.unite;
				index++;
				retour[index] = Convert.ToByte(infos.typeSonde);
				index++;
				Convertion.InsertSingleInTrame(infos.seuilBasAlarme, ref retour, index);
				index += 4;
				Convertion.InsertSingleInTrame(infos.seuilHautAlarme, ref retour, index);
				index += 4;
				Convertion.InsertInt16InTrame((ushort) infos.tempoSeuilBas, ref retour, index);
				index += 2;
				Convertion.InsertInt16InTrame((ushort) infos.tempoSeuilHaut, ref retour, index);
				index += 2;
				Convertion.InsertStringInTrame(infos.nomVoie ?? "", false, ref retour, index);
				index += (infos.nomVoie != null ? infos.nomVoie.Length : 0) + 1;
				if (infos.convertir)
				{
					// The conversion block adds 18 bytes plus the length of uniteLibrePC: 1 unit
					// byte, the string with its extra byte, 8 raw bytes and two floats.
					Array.Resize(ref retour, (retour.Length + 18) + infos.uniteLibrePC.Length);
					retour[index] = (byte) infos.uniteConversion;
					index++;
					Convertion.InsertStringInTrame(infos.uniteLibrePC, true, ref retour, index);
					index += infos.uniteLibrePC.Length + 1;
					// Exactly 8 bytes are copied, so uniteLibreAppareil must hold at least 8 bytes
					// or Array.Copy throws.
					Array.Copy(infos.uniteLibreAppareil, 0, retour, index, 8);
					index += 8;
					Convertion.InsertSingleInTrame(infos.minConversion, ref retour, index);
					index += 4;
					Convertion.InsertSingleInTrame(infos.maxConversion, ref retour, index);
					index += 4;
				}
			}
			// The length is written again after all the resizes. Bytes 0 and 1 must be set before
			// CalculCKSUM so the checksum covers the final length. Lengths above 65535 keep only
			// their low 16 bits.
			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);

			Module.CalculCKSUM(ref retour);
			return retour;
		}

		/// <summary>
		/// Cette fonction fabrique la trame de commande de démarrage, d'arrêt de la campagne en cours avec un KISTOCK équipée d'un datalogger compatible Kistock 2015.
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil avec lequel il faut communiquer.</param>
		/// <param name="destinataire">Initialisation de l'appareil adresser.</param>
		/// <param name="mode">Mode de commande souhaité 0 arrêt 1 marche.</param>
		/// <returns>Trame de communication</returns>
		/// <remarks></remarks>
		public static byte[] TrameDemarrerArreterCampagneKistock(byte adresseAppareil, Module.Destinations destinataire, byte mode)
		{
			byte[] retour = new byte[8];
			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);
			retour[2] = (byte) destinataire;
			retour[3] = (byte) Module_Kistock2015.Commandes_Kistock2015.Demarrer_Arreter_Campagne;
			retour[4] = adresseAppareil;
			// Per the parameter description, 0 stops the campaign and 1 starts it.
			retour[5] = mode;
			Module.CalculCKSUM(ref retour);
			return retour;
		}

		/// <summary>
		/// Cette fonction fabrique la trame permettant de lire les points d'une campagne avec un KISTOCK équipée d'un
		/// datalogger Classe 50.
		/// </summary>
		/// <param name="adresseAppareil">The adresse appareil.</param>
		/// <param name="destinataire">The destinataire.</param>
		/// <param name="indexPaquet">The index paquet.</param>
		/// <param name="nbPaquet">The nb paquet.</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static byte[] TrameLecturePaquetsPointsKistockClasse50(byte adresseAppareil, Module.Destinations destinataire, int indexPaquet, int nbPaquet)
		{
			// 5 header bytes, then two Int32 (start packet at offset 5, packet count at offset 9),
			// then 2 checksum bytes.
			byte[] retour = new byte[15];
			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);
			retour[2] = (byte) destinataire;
			retour[3] = (byte) Module_Kistock2015.Commandes_Kistock2015.Lecture_Paquet;
			retour[4] = adresseAppareil;
			Convertion.InsertInt32InTrame(indexPaquet, ref retour, 5);
			Convertion.InsertInt32InTrame(nbPaquet, ref retour, 9);
			Module.CalculCKSUM(ref retour);
			return retour;
		}

		/// <summary>
		/// Cette fonction fabrique la trame permettant de lire les points d'une campagne avec un KISTOCK équipée d'un datalogger
		/// Classe 200/300.
		/// </summary>
		/// <param name="adresseAppareil">The adresse appareil.</param>
		/// <param name="destinataire">The destinataire.</param>
		/// <param name="indexPaquet">The index paquet.</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static byte[] TrameLecturePaquetPointsKistockClasse200300(byte adresseAppareil, Module.Destinations destinataire, ushort indexPaquet)
		{
			// Classe 200/300 loggers take a single 16-bit packet index and no count.
			byte[] retour = new byte[9];
			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);
			retour[2] = (byte) destinataire;
			retour[3] = (byte) Module_Kistock2015.Commandes_Kistock2015.Lecture_Paquet;
			retour[4] = adresseAppareil;
			Convertion.InsertInt16InTrame(indexPaquet, ref retour, 5);
			Module.CalculCKSUM(ref retour);
			return retour;
		}

		/// <summary>
		/// Cette fonction permet de lire les dates d'alarmes des points lut.
		/// </summary>
		/// <param name="adresseAppareil">The adresse appareil.</param>
		/// <param name="destinataire">The destinataire.</param>
		/// <param name="indexPaquet">The index paquet.</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static byte[] TrameLectureDatesAlarmesKistockClasse200300(byte adresseAppareil, Module.Destinations destinataire, ushort indexPaquet)
		{
			byte[] retour = new byte[9];
			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);
			retour[2] = (byte) destinataire;
			// Same layout as the packet read; only the command code differs.
			retour[3] = (byte) Module_Kistock2015.Commandes_Kistock2015.Lecture_Dates;
			retour[4] = adresseAppareil;
			Convertion.InsertInt16InTrame(indexPaquet, ref retour, 5);
			Module.CalculCKSUM(ref retour);
			return retour;
		}

		/// <summary>
		/// Cette fonction fabrique la trame permettant de lire les options Bluetooth.
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil avec lequel il faut communiquer.</param>
		/// <param name="destinataire">Initialisation de l'appareil adresser.</param>
		/// <returns>Trame de communication</returns>
		/// <remarks></remarks>
		public static byte[] TrameLectureOptionsBluetooth(byte adresseAppareil, Module.Destinations destinataire)
		{
			byte[] retour = new byte[7];
			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);
			retour[2] = (byte) destinataire;
			retour[3] = (byte) (Module_Kistock2015.Commandes_Kistock2015.Lecture_Options_Bluetooth);
			retour[4] = adresseAppareil;
			Module.CalculCKSUM(ref retour);
			return retour;
		}

		/// <summary>
		/// Cette fonction fabrique la trame permettant d'écrire les options Bluetooth.
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil avec lequel il faut communiquer.</param>
		/// <param name="destinataire">Initialisation de l'appareil adresser.</param>
		/// <param name="activerBluetooth">Active le Bluetooth ou non.</param>
		/// <param name="activerMotDePasse">Active le mot de passe ou non.</param>
		/// <param name="motDePasse">Mot de passe du Bluetooth</param>
		/// <returns>Trame de communication</returns>
		/// <remarks></remarks>
		public static byte[] TrameEcritureOptionsBluetooth(byte adresseAppareil, Module.Destinations destinataire, bool activerBluetooth, bool activerMotDePasse, short motDePasse)
		{
			byte[] retour = new byte[10];
			retour[0] = (byte) (retour.Length / 256);
			retour[1] = (byte) (retour.Length % 256);
			retour[2] = (byte) destinataire;
			retour[3] = (byte) (Module_Kistock2015.Commandes_Kistock2015.Ecriture_Options_Bluetooth);
			retour[4] = adresseAppareil;
			// Bit 0 enables Bluetooth and bit 1 enables the password. The password bit is only
			// sent together with bit 0, so the possible values are 0, 1 and 3.
			if (activerBluetooth)
			{
				if (activerMotDePasse)
				{
					retour[5] = 3;
				} else {
					retour[5] = 1;
				}
			} else {
				retour[5] = 0;
			}
			// The password is always sent, even when disabled. Convert.ToUInt16 throws
			// OverflowException for a negative value.
			Convertion.InsertInt16InTrame(System.Convert.ToUInt16(motDePasse), ref retour, 6);
			Module.CalculCKSUM(ref retour);
			return retour;
		}
	}
}
