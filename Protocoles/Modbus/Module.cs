using System;
using Communications;
namespace Protocoles.Modbus
{
	public static class Module
	{
		/// <summary>
		/// Liste les commandes du protocole modbus
		/// </summary>
		/// <remarks></remarks>
		public enum Commandes : byte
		{
			/// <summary>
			/// Returned by the event properties when the function code cannot be read.
			/// </summary>
			Inconnue = 0,
			Lecture_Registres = 0x03,
			Ecriture_Registres = 0x10
		}

		/// <summary>
		/// identifiantValeurs renvoyés par la fonction VerifTrame
		/// </summary>
		/// <remarks></remarks>
		public enum ResultatsComm : byte
		{
			Ok = 0x00,
			Erreur_Code_Fonction = 0x01,
			Erreur_Adresse = 0x02,
			Erreur_Donnee = 0x03,
			/// <summary>
			/// Values from 0xA1 upward are local results; the lower values are error codes.
			/// </summary>
			Erreur_Communication_Fermer = 0xA1,
			Erreur_CRC16 = 0xA2,
			Erreur_Longueur = 0xA3,
			Erreur_Commande_Inconnue = 0xA4,
			Erreur_Donnees = 0xA5,
			Erreur_Inconnue = 0xA6
		}

		public class CommandeEnvoyerEventArgs : Communication.TrameEnvoyerEventArgs
		{
			private bool _tcpModbus = false;
			/// <summary>
			/// The TCP flag decides how the frame is read: after the MBAP header for TCP, from byte 0 otherwise.
			/// </summary>
			public CommandeEnvoyerEventArgs(byte[] trame, bool TCPModbus) : base(trame)
			{
				_tcpModbus = TCPModbus;
				_trame = trame;
				_dateHeure = DateTime.Now;
			}

			/// <summary>
			/// Commande envoyée à l'appareil.
			/// </summary>
			/// <value></value>
			/// <returns></returns>
			/// <remarks></remarks>
			public Commandes Commande
			{
				get
				{
					Commandes retour = Commandes.Inconnue;
					// A TCP frame starts with the 7-byte MBAP header: byte 6 is the unit address
					// and byte 7 the function code.
					if (_tcpModbus)
					{
						if (_trame.Length > 7)
						{
							retour = (Commandes) _trame[7];
						}
					} else {
						// Byte 0 is the slave address and byte 1 the function code; at least 2
						// bytes are needed.
						if (_trame.Length > 1)
						{
							retour = (Commandes) _trame[1];
						}
					}
					return retour;
				}
			}

			/// <summary>
			/// Adresse de l'appareil.
			/// </summary>
			/// <value></value>
			/// <returns></returns>
			/// <remarks></remarks>
			public int Adresse
			{
				get
				{
					// -1 means the address could not be read (frame too short).
					int retour = -1;
					if (_tcpModbus)
					{
						if (_trame.Length > 7)
						{
							retour = _trame[6];
						}
					} else {
						if (_trame.Length > 1)
						{
							retour = _trame[0];
						}
					}
					return retour;
				}
			}
		}

		public class ReponseRecuEventArgs : Communication.TrameRecuEventArgs
		{
			private bool _tcpModbus = false;
			public ReponseRecuEventArgs(byte[] trame, bool TCPModbus) : base(trame)
			{
				_tcpModbus = TCPModbus;
				_trame = trame;
				_dateHeure = DateTime.Now;
			}

			/// <summary>
			/// Commande reçu par l'appareil.
			/// </summary>
			/// <value></value>
			/// <returns></returns>
			/// <remarks></remarks>
			public Commandes Commande
			{
				get
				{
					Commandes retour = Commandes.Inconnue;
					if (_tcpModbus)
					{
						if (_trame.Length > 7)
						{
							retour = (Commandes) _trame[7];
						}
					} else {
						if (_trame.Length > 1)
						{
							retour = (Commandes) _trame[1];
						}
					}
					return retour;
				}
			}

			/// <summary>
			/// Adresse de l'appareil
			/// </summary>
			/// <value></value>
			/// <returns></returns>
			/// <remarks></remarks>
			public int Adresse
			{
				get
				{
					int retour = -1;
					if (_tcpModbus)
					{
						if (_trame.Length > 7)
						{
							retour = _trame[6];
						}
					} else {
						if (_trame.Length > 1)
						{
							retour = _trame[0];
						}
					}
					return retour;
				}
			}

			/// <summary>
			/// Résultats de communication
			/// </summary>
			/// <value></value>
			/// <returns></returns>
			/// <remarks></remarks>
			public ResultatsComm ResultatComm
			{
				get
				{
					ResultatsComm retour = ResultatsComm.Erreur_Inconnue;
					// The result is computed again on every access from the stored frame, using
					// the decoded function code.
					retour = (ResultatsComm) Decode.VerifTrame(_trame, _tcpModbus, this.Commande);
					return retour;
				}
			}
		}

		/// <summary>
		/// Calcul le reste de la division en CRC16 d'un caratère
		/// </summary>
		/// <param name="b8_bits">Caractère avec lequel il faut calculer le CRC16.</param>
		/// <remarks></remarks>
		public static void CalculCRC16(int b8_bits)
		{
			// First reverses the bit order of the input over 16 bits, so bit 0 of the byte ends up
			// at bit 15. Example: 0x01 becomes 0x8000.
			b8I = 0;
			nbDecal = 0;
			while (nbDecal < 16)
			{
				b8I *= 2;
				if ((b8_bits & 1) == 1)
					b8I++;
				b8_bits /= 2;
				nbDecal++;
			}
			// The reflected byte is XORed into the top byte of the register, then shifted 8 times
			// with polynomial 0x8005.
			b16_reg &= 0xFFFF;
			b16_reg ^= b8I;
			nbDecal = 0;
			while (nbDecal < 8)
			{
				if ((b16_reg & 0x8000) == 0x8000)
				{
					b16_reg *= 2;
					b16_reg = 0x8005 ^ b16_reg;
				}
				else
				{
					b16_reg *= 2;
				}
				nbDecal++;
			}
			b16_reg &= 0xFFFF;
			// The register is reflected into b8I, so b8I holds the bit-reversed CRC after each
			// byte. The register itself stays unreflected for the next byte.
			b16_reg2 = b16_reg;
			nbDecal = 0;
			b8I = 0;
			while (nbDecal < 16)
			{
				b8I *= 2;
				if ((b16_reg2 & 1) == 1)
					b8I++;
				b16_reg2 /= 2;
				nbDecal++;
			}
		}
		internal static int b8I = 0;
		/// <summary>
		/// The state is static and shared by every caller. b16_reg starts at 0xFFFF and carries
		/// over between calls, so it must be set back to 0xFFFF before a new frame, and two frames
		/// computed at the same time would mix.
		/// </summary>
		internal static int b16_reg = 65535;
		internal static int b16_reg2 = 0;
		internal static byte nbDecal = 0;
	}
}
