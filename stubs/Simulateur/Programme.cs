// Stand-in d'un enregistreur de données (appareil série) pour les essais :
// lit les trames Norneren sur un pseudo-terminal et y répond comme l'appareil.
// Mise à jour du micrologiciel : l'image reçue par le chargeur (bootloader) est gardée dans
// bin/micrologiciel.bin au retour au programme normal.
// Usage : mono Simulateur.exe <pty> [C50|KH50|C220|C320]
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Simulateur
{
    static class Programme
    {
        static Enregistreur _appareil;

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage : mono Simulateur.exe <pty> [C50|KH50|C220|C320]");
                return 1;
            }
            _appareil = new Enregistreur(args.Length > 1 ? args[1] : "C50");
            Console.WriteLine("Simulateur " + _appareil.Designation + " sur " + args[0]);
            using (FileStream pty = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                List<byte> tampon = new List<byte>();
                byte[] lus = new byte[4096];
                DateTime dernierOctet = DateTime.MinValue;
                while (true)
                {
                    int n = pty.Read(lus, 0, lus.Length);
                    if (n <= 0)
                    {
                        System.Threading.Thread.Sleep(50);
                        continue;
                    }
                    // Reste d'une trame abandonnée par le PC : on repart de zéro
                    if ((DateTime.Now - dernierOctet).TotalMilliseconds > 300)
                        tampon.Clear();
                    dernierOctet = DateTime.Now;
                    for (int i = 0; i < n; i++)
                        tampon.Add(lus[i]);
                    while (tampon.Count >= 2)
                    {
                        int longueur = tampon[0] * 256 + tampon[1];
                        if (longueur < 7 || longueur > 4096)
                        {
                            tampon.Clear();
                            break;
                        }
                        if (tampon.Count < longueur)
                            break;
                        byte[] trame = tampon.GetRange(0, longueur).ToArray();
                        tampon.RemoveRange(0, longueur);
                        byte[] reponse = Traiter(trame);
                        pty.Write(reponse, 0, reponse.Length);
                        pty.Flush();
                    }
                }
            }
        }

        #region Trames

        static byte[] Traiter(byte[] t)
        {
            int somme = 0;
            for (int i = 0; i < t.Length - 2; i++)
                somme += t[i];
            if ((somme & 0xFFFF) != t[t.Length - 2] * 256 + t[t.Length - 1])
                return Erreur(t, 0x01);                 // Erreur_CKSUM
            if (t[4] != 0)
                return Erreur(t, 0x06);                 // Erreur_Adresse : aucune sonde ni module branché
            bool c50 = _appareil.Classe == 50;
            try
            {
                if (_bootloader || t[3] == 0xF1)
                    return Bootloader(t);
                switch (t[3])
                {
                    case 0xC0: return Identification(t);
                    case 0xC7: return Nom(t);
                    case 0x70: return DemarrerArreter(t);
                    case 0x72: return c50 ? PaquetsClasse50(t) : PaquetClasse200300(t);
                    case 0x73: return c50 ? EnteteClasse50(t) : EnteteClasse200300(t);
                    case 0x74: return c50 ? EcrireEnteteClasse50(t) : EcrireEnteteClasse200300(t);
                    case 0x75: if (!c50) return Dates(t); break;
                    case 0x80: if (_appareil.Classe == 320) return LireBluetooth(t); break;
                    case 0x81: if (_appareil.Classe == 320) return EcrireBluetooth(t); break;
                    case 0xB1: return EcrireDateHeure(t);
                    case 0xB4: return LireRegistre(t);
                    case 0xB5: return EcrireRegistre(t);
                    case 0xD0: return ListeMesures(t);
                    case 0xD2: return Mesures(t);
                }
            }
            catch (Exception)
            {
                return Erreur(t, 0x02);                 // Erreur_Longueur : trame trop courte pour son contenu
            }
            return Erreur(t, 0x03);                     // Erreur_Commande_Inconnue
        }

        /// <summary> Réponse : longueur, destination PC, commande, adresse, données, somme </summary>
        static byte[] Reponse(byte[] requete, params byte[] donnees)
        {
            byte[] r = new byte[7 + donnees.Length];
            r[0] = (byte)(r.Length >> 8);
            r[1] = (byte)r.Length;
            r[2] = 0x00;
            r[3] = requete[3];
            r[4] = requete[4];
            Array.Copy(donnees, 0, r, 5, donnees.Length);
            int somme = 0;
            for (int i = 0; i < r.Length - 2; i++)
                somme += r[i];
            r[r.Length - 2] = (byte)(somme >> 8);
            r[r.Length - 1] = (byte)somme;
            return r;
        }

        static byte[] Reponse(byte[] requete, List<byte> donnees)
        {
            return Reponse(requete, donnees.ToArray());
        }

        static byte[] Erreur(byte[] requete, byte code)
        {
            byte[] r = Reponse(requete, code);
            r[3] = 0xFF;
            return r;
        }

        static byte[] Int32BE(long v) { return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
        static byte[] UInt16BE(int v) { return new byte[] { (byte)(v >> 8), (byte)v }; }
        static int LireInt32(byte[] t, int i) { return (t[i] << 24) | (t[i + 1] << 16) | (t[i + 2] << 8) | t[i + 3]; }
        static byte[] Float(float v) { byte[] b = BitConverter.GetBytes(v); if (BitConverter.IsLittleEndian) Array.Reverse(b); return b; }

        static byte[] Date(DateTime d)
        {
            return new byte[] { (byte)d.Day, (byte)d.Month, (byte)(d.Year % 256), (byte)(d.Year / 256), (byte)d.Hour, (byte)d.Minute, (byte)d.Second, 0, 0 };
        }

        static DateTime LireDate(byte[] t, int i)
        {
            return new DateTime(t[i + 3] * 256 + t[i + 2], t[i + 1], t[i], t[i + 4], t[i + 5], t[i + 6]);
        }

        static DateTime Epoque(int secondes) { return new DateTime(1970, 1, 1).AddSeconds(secondes); }
        static int Secondes(DateTime d) { return (int)(d - new DateTime(1970, 1, 1)).TotalSeconds; }

        /// <summary> Champ de taille fixe, toujours terminé par un zéro </summary>
        static byte[] Fixe(byte[] texte, int taille)
        {
            byte[] r = new byte[taille];
            Array.Copy(texte, r, Math.Min(texte.Length, taille - 1));
            return r;
        }

        /// <summary> Texte terminé par un zéro à partir de i ; i passe après le zéro </summary>
        static byte[] LireTexte0(byte[] t, ref int i)
        {
            int debut = i;
            while (t[i] != 0) i++;
            byte[] r = new byte[i - debut];
            Array.Copy(t, debut, r, 0, r.Length);
            i++;
            return r;
        }

        static byte[] Coupe(byte[] t, int i, int n)
        {
            byte[] r = new byte[n];
            Array.Copy(t, i, r, 0, n);
            return r;
        }

        /// <summary> Champ de taille fixe jusqu'au premier zéro </summary>
        static byte[] LireFixe(byte[] t, int i, int taille)
        {
            int n = 0;
            while (n < taille && t[i + n] != 0) n++;
            return Coupe(t, i, n);
        }

        #endregion

        #region Commandes

        static byte[] Identification(byte[] t)
        {
            List<byte> d = new List<byte>(Int32BE(_appareil.Code));
            // Numéro de série : 2 lettres, année (16 bits, poids faible en tête), semaine, numéro (24 bits)
            d.AddRange(new byte[] { (byte)'S', (byte)'M', 26, 0, 12, (byte)(_appareil.Classe & 0xFF), 0, 0 });
            d.AddRange(Float(_appareil.Version));
            d.AddRange(UInt16BE(100));
            byte[] infos = Encoding.ASCII.GetBytes("Simulateur");
            d.Add((byte)infos.Length);
            d.AddRange(infos);
            return Reponse(t, d);
        }

        static byte[] Nom(byte[] t)
        {
            byte[] nom = Encoding.ASCII.GetBytes(_appareil.Designation);
            List<byte> d = new List<byte> { (byte)nom.Length };
            d.AddRange(nom);
            return Reponse(t, d);
        }

        /// <summary> 0x70 : 0 démarre la campagne, 1 l'arrête </summary>
        static byte[] DemarrerArreter(byte[] t)
        {
            if (t[5] == 0)
                _appareil.Demarrer();
            else
                _appareil.Arreter();
            return Reponse(t, (byte)0);
        }

        static byte[] EnteteClasse50(byte[] t)
        {
            Enregistreur a = _appareil;
            List<byte> d = new List<byte> { a.Mode, a.Depart, a.Arret, a.BoutonStop };
            d.AddRange(Int32BE(Secondes(a.DateDepart)));
            d.AddRange(Int32BE(Secondes(a.DateFin)));
            d.AddRange(Int32BE(a.Duree));
            d.AddRange(Int32BE(a.NbPointAEnregistrer));
            d.AddRange(Int32BE(a.Intervalle));
            d.AddRange(Int32BE(a.IntervalleMesure));
            d.Add(a.Affichage);
            d.Add(0);                                               // nombre de boucles
            d.AddRange(Int32BE(a.NbPoints));
            d.AddRange(Int32BE(0));                                 // index du premier point
            d.AddRange(Fixe(a.NomCampagne, 32));
            d.AddRange(Fixe(a.Commentaire, 64));
            d.Add(a.Etat);
            // This stub always reports the same battery level and voltage, whereas a real logger
            // reports the values it measures.
            d.AddRange(Float(190f));                                // niveau pile
            d.AddRange(Float(3.6f));                                // tension pile
            d.Add((byte)a.Voies.Count);
            foreach (Voie v in a.Voies)
            {
                d.Add((byte)(v.Drapeaux & 1));
                d.Add(v.Unite);
                d.Add((byte)((v.Drapeaux >> 2) & 1));
                d.AddRange(v.Seuils);
                if (a.Version > 1.06f)
                {
                    d.AddRange(UInt16BE(v.TempoBas));
                    d.AddRange(UInt16BE(v.TempoHaut));
                }
                d.AddRange(Fixe(v.Nom, 16));
            }
            return Reponse(t, d);
        }

        static byte[] EcrireEnteteClasse50(byte[] t)
        {
            Enregistreur a = _appareil;
            bool tempo = a.Version > 1.06f;
            int i = 5;
            a.Mode = t[i++]; a.Depart = t[i++]; a.Arret = t[i++]; a.BoutonStop = t[i++];
            a.DateDepart = Epoque(LireInt32(t, i)); i += 4;
            a.DateFin = Epoque(LireInt32(t, i)); i += 4;
            a.Duree = LireInt32(t, i); i += 4;
            a.NbPointAEnregistrer = LireInt32(t, i); i += 4;
            a.Intervalle = LireInt32(t, i); i += 4;
            a.Affichage = t[i++];
            a.NomCampagne = LireFixe(t, i, 32); i += 32;
            a.Commentaire = LireFixe(t, i, 64); i += 64;
            for (int n = 0; n < a.Voies.Count && i + (tempo ? 31 : 27) <= t.Length - 2; n++)
            {
                Voie v = a.Voies[n];
                byte enregistrer = t[i++];
                v.Unite = t[i++];
                byte alarme = t[i++];
                v.Drapeaux = (byte)((v.Drapeaux & 0x70) | (enregistrer != 0 ? 0x03 : 0) | (alarme != 0 ? 0x04 : 0));
                v.Seuils = Coupe(t, i, 8); i += 8;
                if (tempo)
                {
                    v.TempoBas = (ushort)(t[i] * 256 + t[i + 1]);
                    v.TempoHaut = (ushort)(t[i + 2] * 256 + t[i + 3]);
                    i += 4;
                }
                v.Nom = LireFixe(t, i, 16); i += 16;
            }
            a.Lancee = false;
            return Reponse(t, (byte)0);
        }

        static byte[] EnteteClasse200300(byte[] t)
        {
            Enregistreur a = _appareil;
            List<byte> d = new List<byte> { a.Mode, (byte)((a.Depart & 0x07) | ((a.Arret & 0x07) << 3) | ((a.BoutonStop & 1) << 6)) };
            d.AddRange(Date(a.DateDepart));
            d.AddRange(Date(a.DateFin));
            d.AddRange(Int32BE(a.Duree));
            d.AddRange(Int32BE(a.NbPointAEnregistrer));
            d.AddRange(Int32BE(a.Intervalle));
            d.AddRange(Int32BE(a.IntervalleAlarme));
            d.AddRange(Int32BE(a.IntervalleMesure));
            d.Add((byte)(a.Decalages.Length / 10));
            d.AddRange(a.Decalages);
            d.Add(a.Affichage);
            d.Add(a.Leds);
            d.Add(0);                                               // nombre de boucles
            d.AddRange(Int32BE(a.NbPoints));
            d.AddRange(Int32BE(0));                                 // index du premier point
            d.AddRange(a.NomCampagne); d.Add(0);
            d.AddRange(a.Commentaire); d.Add(0);
            d.Add(a.Etat);
            // This stub always reports the same battery level and voltage, whereas a real logger
            // reports the values it measures.
            d.AddRange(Float(90f));                                 // niveau pile (%)
            d.AddRange(Float(3.6f));                                // tension pile
            d.Add((byte)a.Voies.Count);
            foreach (Voie v in a.Voies)
            {
                d.Add(v.Drapeaux);
                d.Add(v.Unite);
                d.Add(v.TypeSonde);
                d.AddRange(v.Seuils);
                d.AddRange(UInt16BE(v.TempoBas));
                d.AddRange(UInt16BE(v.TempoHaut));
                d.AddRange(v.Nom); d.Add(0);
                if ((v.Drapeaux & 0x08) != 0)
                    d.AddRange(v.Conversion);
            }
            return Reponse(t, d);
        }

        static byte[] EcrireEnteteClasse200300(byte[] t)
        {
            Enregistreur a = _appareil;
            int i = 5;
            a.Mode = t[i++];
            a.Depart = (byte)(t[i] & 0x07); a.Arret = (byte)((t[i] >> 3) & 0x07); a.BoutonStop = (byte)((t[i] >> 6) & 1); i++;
            a.DateDepart = LireDate(t, i); i += 9;
            a.DateFin = LireDate(t, i); i += 9;
            a.Duree = LireInt32(t, i); i += 4;
            a.NbPointAEnregistrer = LireInt32(t, i); i += 4;
            a.Intervalle = LireInt32(t, i); i += 4;
            a.IntervalleAlarme = LireInt32(t, i); i += 4;
            a.IntervalleMesure = LireInt32(t, i); i += 4;
            a.Decalages = Coupe(t, i + 1, t[i] * 10); i += 1 + a.Decalages.Length;
            a.Affichage = t[i++];
            a.Leds = t[i++];
            a.NomCampagne = LireTexte0(t, ref i);
            a.Commentaire = LireTexte0(t, ref i);
            for (int n = 0; n < a.Voies.Count && i < t.Length - 2; n++)
            {
                Voie v = a.Voies[n];
                v.Drapeaux = t[i++];
                v.Unite = t[i++];
                v.TypeSonde = t[i++];
                v.Seuils = Coupe(t, i, 8); i += 8;
                v.TempoBas = (ushort)(t[i] * 256 + t[i + 1]);
                v.TempoHaut = (ushort)(t[i + 2] * 256 + t[i + 3]);
                i += 4;
                v.Nom = LireTexte0(t, ref i);
                if ((v.Drapeaux & 0x08) != 0)
                {
                    // unité, unité libre PC terminée par un zéro, 8 octets appareil, min, max
                    int debut = i;
                    i++;
                    LireTexte0(t, ref i);
                    i += 16;
                    v.Conversion = Coupe(t, debut, i - debut);
                }
            }
            a.Lancee = a.Vierge = false;
            return Reponse(t, (byte)0);
        }

        /// <summary> Classe 50 : [5..8] index du premier point, [9..12] nombre de points ; valeurs 16 bits poids faible en tête </summary>
        static byte[] PaquetsClasse50(byte[] t)
        {
            Enregistreur a = _appareil;
            List<int> voies = a.VoiesEnregistrees;
            int debut = LireInt32(t, 5);
            int fin = Math.Min(a.NbPoints, debut + LireInt32(t, 9));
            if (voies.Count == 0 || debut < 0)
                return Erreur(t, 0x05);                             // Erreur_Index
            List<byte> d = new List<byte> { (byte)voies.Count };
            for (int p = debut; p < fin; p++)
                foreach (int n in voies)
                {
                    Voie v = a.Voies[n];
                    float valeur = a.Point(n, p);
                    int brut = (int)Math.Round((valeur - v.Min) / (v.Max - v.Min) * 65535);
                    brut = Math.Max(0, Math.Min(65534, brut));
                    d.Add((byte)brut);
                    d.Add((byte)(brut >> 8));
                }
            return Reponse(t, d);
        }

        const int POINTS_PAR_PAQUET = 50;

        /// <summary> Classe 220/320 : [5..6] index du paquet ; réponse nombre de paquets puis, par voie enregistrée, longueur et points compressés </summary>
        static byte[] PaquetClasse200300(byte[] t)
        {
            Enregistreur a = _appareil;
            int nbPoints = a.NbPoints;
            int nbPaquets = (nbPoints + POINTS_PAR_PAQUET - 1) / POINTS_PAR_PAQUET;
            int paquet = t[5] * 256 + t[6];
            if (paquet >= nbPaquets)
                return Erreur(t, 0x05);                             // Erreur_Index
            List<byte> d = new List<byte>(UInt16BE(nbPaquets));
            int debut = paquet * POINTS_PAR_PAQUET, fin = Math.Min(nbPoints, debut + POINTS_PAR_PAQUET);
            foreach (int n in a.VoiesEnregistrees)
            {
                List<byte> c = Compresser(a, n, debut, fin);
                d.AddRange(UInt16BE(c.Count));
                d.AddRange(c);
            }
            return Reponse(t, d);
        }

        /// <summary>
        /// Points en dixièmes : 0x80 + valeur absolue sur 24 bits (poids faible en tête, bit 23 = signe),
        /// 0x81..0xBF écart positif, 0xC1..0xFF écart négatif, 1..127 répétitions de la valeur précédente.
        /// Chaque paquet commence par une valeur absolue.
        /// </summary>
        static List<byte> Compresser(Enregistreur a, int voie, int debut, int fin)
        {
            List<byte> c = new List<byte>();
            int precedent = 0;
            bool repetition = false;
            for (int p = debut; p < fin; p++)
            {
                int valeur = (int)Math.Round(a.Point(voie, p) * 10);
                int ecart = valeur - precedent;
                if (p > debut && ecart == 0 && repetition && c[c.Count - 1] < 127)
                    c[c.Count - 1]++;
                else if (p > debut && ecart == 0)
                    c.Add(1);
                else if (p > debut && Math.Abs(ecart) < 64)
                    c.Add((byte)(ecart > 0 ? 0x80 + ecart : 0xC0 - ecart));
                else
                {
                    int m = Math.Abs(valeur) | (valeur < 0 ? 0x800000 : 0);
                    c.AddRange(new byte[] { 0x80, (byte)m, (byte)(m >> 8), (byte)(m >> 16) });
                }
                repetition = p > debut && ecart == 0;
                precedent = valeur;
            }
            return c;
        }

        /// <summary> 0x75 : dates des changements d'intervalle (aucune : l'intervalle est fixe) </summary>
        static byte[] Dates(byte[] t)
        {
            return Reponse(t, 0, 1, 0, 0);
        }

        /// <summary> 0x80 (classe 320) : [5] 0 éteint, 1 actif, 3 actif avec mot de passe ; [6..7] mot de passe </summary>
        static byte[] LireBluetooth(byte[] t)
        {
            return Reponse(t, _appareil.Bluetooth, (byte)(_appareil.MotDePasse >> 8), (byte)_appareil.MotDePasse);
        }

        static byte[] EcrireBluetooth(byte[] t)
        {
            _appareil.Bluetooth = t[5];
            _appareil.MotDePasse = (ushort)(t[6] * 256 + t[7]);
            return Reponse(t, (byte)0);
        }

        static byte[] EcrireDateHeure(byte[] t)
        {
            _appareil.EcartHorloge = LireDate(t, 5) - DateTime.Now;
            return Reponse(t);
        }

        /// <summary> B4 : [5..6] registre ; réponse registre, état, format réel 32 bits, longueur, valeur </summary>
        static byte[] LireRegistre(byte[] t)
        {
            int registre = t[5] * 256 + t[6];
            List<byte> d = new List<byte> { t[5], t[6] };
            float valeur;
            if (!_appareil.Registres.TryGetValue(registre, out valeur))
                return Reponse(t, t[5], t[6], 0xFF, 0, 0);         // registre inexistant
            d.AddRange(new byte[] { 0, 0x04, 4 });
            d.AddRange(Float(valeur));
            return Reponse(t, d);
        }

        /// <summary> B5 : [5..6] registre, [7] format, [8] longueur, [9..] valeur </summary>
        static byte[] EcrireRegistre(byte[] t)
        {
            int registre = t[5] * 256 + t[6];
            if (!_appareil.Registres.ContainsKey(registre) || t[7] != 0x04 || t[8] != 4)
                return Reponse(t, (byte)0xFF);
            byte[] b = Coupe(t, 9, 4);
            if (BitConverter.IsLittleEndian) Array.Reverse(b);
            _appareil.Registres[registre] = BitConverter.ToSingle(b, 0);
            return Reponse(t, (byte)0);
        }

        /// <summary> D0 : liste des mesures (index, type, unité, plage) </summary>
        static byte[] ListeMesures(byte[] t)
        {
            List<byte> d = new List<byte> { t[5], (byte)_appareil.Voies.Count };
            for (int i = 0; i < _appareil.Voies.Count; i++)
            {
                Voie v = _appareil.Voies[i];
                d.Add((byte)i);
                d.Add(v.TypeMesure);
                d.Add(v.Unite);
                d.AddRange(Float(v.Min));
                d.AddRange(Float(v.Max));
            }
            return Reponse(t, d);
        }

        /// <summary> D2 : mesures courantes (classe 50 : toutes les voies, 220/320 : les voies enregistrées) </summary>
        static byte[] Mesures(byte[] t)
        {
            List<int> voies = new List<int>();
            for (int i = 0; i < _appareil.Voies.Count; i++)
                if (_appareil.Classe == 50 || _appareil.Voies[i].Enregistrer)
                    voies.Add(i);
            List<byte> d = new List<byte> { (byte)voies.Count };
            foreach (int n in voies)
            {
                d.Add((byte)(t[5] & 0xE0));
                d.Add(0);
                // These readings come from the channel's computed sine curve and correction
                // registers in the simulated state, whereas a real logger reads them from its
                // probes.
                d.AddRange(Float(_appareil.Mesure(n, _appareil.Horloge)));
            }
            return Reponse(t, d);
        }

        #endregion

        #region Bootloader

        // Mémoire flash du programme : NB_SECTEURS secteurs à partir de FLASH_DEPART (zéros : le programme en place)
        const int FLASH_DEPART = 0x2000, TAILLE_SECTEUR = 1024, NB_SECTEURS = 256, TAILLE_BUFFER = 1056;
        const int FLASH_FIN = FLASH_DEPART + NB_SECTEURS * TAILLE_SECTEUR - 1;
        static byte[] _flash = new byte[NB_SECTEURS * TAILLE_SECTEUR];
        static bool _bootloader;
        static int _finEcrite;

        /// <summary> F1 bascule entre programme et chargeur ; le chargeur seul répond aux autres trames F2..F6 </summary>
        static byte[] Bootloader(byte[] t)
        {
            switch (t[3])
            {
                case 0xF1: return Redemarrer(t);
                case 0xF2: return Reponse(t, (byte)0);     // synchronisation
                case 0xF3: return Effacer(t);
                case 0xF5: return EcrireFlash(t);
                case 0xF6: return InfosBootloader(t);
            }
            return Erreur(t, 0x03);
        }

        /// <summary> F1 : redémarrage dans le chargeur, ou dans le programme en gardant l'image écrite </summary>
        static byte[] Redemarrer(byte[] t)
        {
            if (_bootloader && _finEcrite > 0)
                File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "micrologiciel.bin"), Coupe(_flash, 0, _finEcrite));
            _bootloader = !_bootloader;
            _finEcrite = 0;
            return Reponse(t);
        }

        /// <summary> F6 : version, nom du processeur (20), secteurs, taille d'un secteur, adresses de début et de fin, taille du tampon </summary>
        static byte[] InfosBootloader(byte[] t)
        {
            List<byte> d = new List<byte>(Float(1.0f));
            d.AddRange(Fixe(Encoding.ASCII.GetBytes("Simulateur"), 20));
            d.AddRange(Int32BE(NB_SECTEURS));
            d.AddRange(Int32BE(TAILLE_SECTEUR));
            d.AddRange(Int32BE(FLASH_DEPART));
            d.AddRange(Int32BE(FLASH_FIN));
            d.AddRange(UInt16BE(TAILLE_BUFFER));
            return Reponse(t, d);
        }

        /// <summary> F3 : [5..8] début, [9..12] fin ; réponse 0, 1 mauvaise adresse </summary>
        static byte[] Effacer(byte[] t)
        {
            int debut = LireInt32(t, 5), fin = LireInt32(t, 9);
            if (debut < FLASH_DEPART || fin > FLASH_FIN || debut > fin)
                return Reponse(t, (byte)1);
            for (int a = debut; a <= fin; a++)
                _flash[a - FLASH_DEPART] = 0xFF;
            return Reponse(t, (byte)0);
        }

        /// <summary> F5 : [5..8] adresse, [9..10] longueur, [11..] données ; réponse 0, 1 écriture impossible (hors flash ou non effacée) </summary>
        static byte[] EcrireFlash(byte[] t)
        {
            int adresse = LireInt32(t, 5), n = t[9] * 256 + t[10];
            if (t.Length != 13 + n)
                return Erreur(t, 0x02);                 // Erreur_Longueur
            if (adresse < FLASH_DEPART || adresse + n - 1 > FLASH_FIN)
                return Reponse(t, (byte)1);
            for (int i = 0; i < n; i++)
                if (_flash[adresse - FLASH_DEPART + i] != 0xFF)
                    return Reponse(t, (byte)1);
            Array.Copy(t, 11, _flash, adresse - FLASH_DEPART, n);
            _finEcrite = Math.Max(_finEcrite, adresse - FLASH_DEPART + n);
            return Reponse(t, (byte)0);
        }

        #endregion
    }
}
