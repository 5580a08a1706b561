// Stand-in d'un enregistreur de données (classe 50 ou 220/320) pour les essais :
// état de l'appareil simulé (identité, configuration, campagne, horloge, registres)
// et points enregistrés calculés à partir de cet état.
using System;
using System.Collections.Generic;

namespace Simulateur
{
    /// <summary> Une voie de mesure de l'appareil et sa configuration </summary>
    class Voie
    {
        public byte TypeMesure, Unite = 0x10, TypeSonde = 1, Drapeaux = 0x13;   // bit 0 enregistrer, 1 afficher, 2 alarme, 3 conversion, 4-6 décimales
        public float Min, Max, Centre, Amplitude;
        public byte[] Seuils = new byte[8];                                    // seuil bas et haut (float BE)
        public ushort TempoBas, TempoHaut;
        public byte[] Nom = new byte[0];
        public byte[] Conversion = new byte[0];                                // bloc conversion (classe 220/320, si bit 3)

        public bool Enregistrer { get { return (Drapeaux & 0x01) != 0; } }
    }

    /// <summary> État de l'appareil simulé </summary>
    class Enregistreur
    {
        // Etat de campagne renvoyé par la lecture d'entête (valeurs de Module_Kistock2015.EtatCampagne)
        // AUCUNE (classe 220/320) : aucune campagne écrite ni démarrée depuis la mise sous tension
        public const byte ARRETEE = 0, EN_COURS = 1, TERMINEE = 2, AUCUNE = 0xFF;

        public int Classe, Code;
        public string Designation;
        public float Version;
        public List<Voie> Voies = new List<Voie>();

        // Configuration (entête de campagne)
        public byte Mode = 1, Depart = 3, Arret, BoutonStop = 1, Affichage = 1, Leds = 1;
        public DateTime DateDepart = DateTime.Now, DateFin = DateTime.Now.AddHours(1);
        public int Duree, NbPointAEnregistrer, Intervalle = 60, IntervalleAlarme = 60, IntervalleMesure = 60;
        public byte[] Decalages = new byte[0];                                 // décalages horaires bruts (10 octets chacun)
        public byte[] NomCampagne = new byte[0], Commentaire = new byte[0];

        // Campagne
        public bool Lancee, Arretee, Vierge = true;
        public DateTime FinCampagne;
        public TimeSpan EcartHorloge;
        public Dictionary<int, float> Registres = new Dictionary<int, float>();
        public byte Bluetooth = 1;
        public ushort MotDePasse;

        public Enregistreur(string modele)
        {
            switch (modele.ToUpperInvariant())
            {
                case "KH50": Classe = 50; Code = 0x61020380; Designation = "KH50"; break;
                case "C220": Classe = 220; Code = 0x6120C4A0; Designation = "KT220"; break;
                case "C320": Classe = 320; Code = 0x61338120; Designation = "KT320"; break;
                default: Classe = 50; Code = 0x6100C540; Designation = "KT50"; break;
            }
            Version = Classe == 50 ? 1.07f : 2.0f;
            Voies.Add(new Voie { TypeMesure = 5, Unite = 0x10, Min = -40, Max = 70, Centre = 20, Amplitude = 5 });
            if (Code == 0x61020380)
                Voies.Add(new Voie { TypeMesure = 4, Unite = 0x20, TypeSonde = 2, Min = 0, Max = 100, Centre = 50, Amplitude = 10 });
            if (Classe == 320)                                                  // sonde de pression (code 2) en Pa
                Voies.Add(new Voie { TypeMesure = 0, Unite = 0x39, TypeSonde = 2, Min = -1000, Max = 1000, Centre = 50, Amplitude = 10 });
            for (int i = 0; i < Voies.Count; i++)
            {
                Registres[RegistrePente(i)] = 1f;
                Registres[RegistrePente(i) + 1] = 0f;
            }
        }

        /// <summary> Registre de la pente de correction de la voie (l'offset suit) </summary>
        public int RegistrePente(int voie)
        {
            return Classe == 50 ? 520 + 10 * voie : 500 + 5 * voie;
        }

        public DateTime Horloge { get { return DateTime.Now + EcartHorloge; } }

        public byte Etat
        {
            get
            {
                if (!Lancee) return Vierge && Classe != 50 ? AUCUNE : ARRETEE;
                if (Arretee) return ARRETEE;
                return NbPointAEnregistrer > 0 && NbPoints >= NbPointAEnregistrer ? TERMINEE : EN_COURS;
            }
        }

        public void Demarrer()
        {
            // Départ à une date : la campagne commence à la date programmée, sinon tout de suite
            DateTime maintenant = Horloge;
            if (Depart != 1) DateDepart = maintenant.AddTicks(-(maintenant.Ticks % TimeSpan.TicksPerSecond));
            Lancee = true; Arretee = false;
        }

        public void Arreter()
        {
            if (Lancee && !Arretee) { Arretee = true; FinCampagne = Horloge; }
        }

        /// <summary> Nombre de points enregistrés depuis le départ, suivant l'intervalle </summary>
        public int NbPoints
        {
            get
            {
                if (!Lancee || Intervalle <= 0) return 0;
                DateTime fin = Arretee ? FinCampagne : Horloge;
                if (fin < DateDepart) return 0;
                long n = (long)((fin - DateDepart).TotalSeconds / Intervalle) + 1;
                int capacite = Classe == 50 ? 16000 / Math.Max(1, VoiesEnregistrees.Count) : 1000000;
                if (NbPointAEnregistrer > 0) capacite = Math.Min(capacite, NbPointAEnregistrer);
                return (int)Math.Min(n, capacite);
            }
        }

        public List<int> VoiesEnregistrees
        {
            get
            {
                List<int> l = new List<int>();
                for (int i = 0; i < Voies.Count; i++)
                    if (Voies[i].Enregistrer) l.Add(i);
                return l;
            }
        }

        /// <summary> Valeur mesurée (corrigée) de la voie à un instant </summary>
        public float Mesure(int voie, DateTime instant)
        {
            Voie v = Voies[voie];
            double brut = v.Centre + v.Amplitude * Math.Sin(2 * Math.PI * (instant - new DateTime(2000, 1, 1)).TotalSeconds / 3600.0);
            return (float)Math.Round(brut * Registres[RegistrePente(voie)] + Registres[RegistrePente(voie) + 1], 1);
        }

        /// <summary> Valeur du point enregistré n° index de la voie </summary>
        public float Point(int voie, int index)
        {
            return Mesure(voie, DateDepart.AddSeconds((double)index * Intervalle));
        }
    }
}
