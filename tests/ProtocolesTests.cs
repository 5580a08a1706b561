/*
 * Tests the Norneren (Kistock 2015), Modbus and Portable 2007 protocol layers through Lien. Lien
 * is a fake link that records each sent frame and answers each read with the next queued reply.
 * Two further tests use the real TCP and FTDI transports. Replies are built with Cadre, and Be
 * supplies the big-endian values the frames carry. Each test queues replies, calls the protocol,
 * then checks both the decoded result and the exact bytes sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Communications;
using Protocoles.Norneren;
using Xunit;
using N = Protocoles.Norneren.Module;

public class ProtocolesTests
{
    /// <summary>Appareil simulé sur le lien : garde chaque trame envoyée et répond avec la réponse suivante.</summary>
    class Lien : Communication
    {
        public List<byte[]> Envoyees = new List<byte[]>();
        public Queue<byte[]> Reponses = new Queue<byte[]>();
        public override bool EstOuverte => true;
        public override bool PurgeBuffers() => true;
        public override bool EnvoyerTrame(byte[] trame) { Envoyees.Add(trame); return true; }
        /// <summary>
        /// Once the queue is empty an empty array comes back, so a call that reads more replies
        /// than were queued sees an empty reply. PurgeBuffers discards nothing, so queued replies
        /// survive a purge.
        /// </summary>
        public override byte[] LireReponse() => Reponses.Count > 0 ? Reponses.Dequeue() : new byte[0];
    }

    /// <summary>Longueur sur [0..1], somme 16 bits des octets en fin de trame (Norneren et Portable 2007).</summary>
    static byte[] Cadre(params byte[][] parties)
    {
        // Two zero bytes are appended for the checksum, and the length counts the whole frame.
        // Example: Reponse(0xB5, 0) gives 6 bytes plus 2, so t[1] = 8. The sum of 0, 8, 0, 0,
        // 0xB5, 0 is 189 = 0x00BD, stored as 0x00, 0xBD.
        byte[] t = parties.SelectMany(p => p).Concat(new byte[2]).ToArray();
        t[0] = (byte)(t.Length >> 8); t[1] = (byte)t.Length;
        // The length bytes are already set, so they count in the sum; the byte casts below keep
        // only its low 16 bits.
        int somme = t.Take(t.Length - 2).Sum(b => b);
        t[t.Length - 2] = (byte)(somme >> 8); t[t.Length - 1] = (byte)somme;
        return t;
    }
    /// <summary>
    /// Norneren reply layout: two length bytes, then the command at index 3, where the tests also
    /// read it in sent frames; data follows index 4.
    /// </summary>
    static byte[] Reponse(byte commande, params byte[] donnees) => Cadre(new byte[] { 0, 0, 0x00, commande, 0 }, donnees);
    /// <summary>
    /// BitConverter gives host byte order, so reversing yields big-endian on a little-endian host.
    /// </summary>
    static byte[] Be(float f) => BitConverter.GetBytes(f).Reverse().ToArray();
    static byte[] Be(int i) => BitConverter.GetBytes(i).Reverse().ToArray();
    static byte[] Texte(string s, int n) => Encoding.ASCII.GetBytes(s).Concat(new byte[n - s.Length]).ToArray();

    static (Lien, Protocole_Kistock2015) Norneren(params byte[][] reponses)
    {
        Lien lien = new Lien();
        foreach (byte[] r in reponses) lien.Reponses.Enqueue(r);
        ICommunication com = lien;
        return (lien, new Protocole_Kistock2015(ref com));
    }

    [Fact]
    public void Registre_LectureEtEcritureReel()
    {
        // Register 520 is 0x0208, sent as 2, 8; the bytes 0x41, 0xAC, 0, 0 are 21.5f big-endian.
        var (lien, p) = Norneren(Reponse(0xB4, 2, 8, 0, 0x04, 4, 0x41, 0xAC, 0, 0), Reponse(0xB5, 0));

        Assert.Equal(N.ResultatsComm.CommOk, p.LectureRegistre(0, N.Destinations.Kistock, 520, out object valeur, out N.Formats format));
        Assert.Equal(new byte[] { 0xB4, 0, 2, 8 }, lien.Envoyees[0].Skip(3).Take(4));
        Assert.Equal(N.Formats.Reel_32_bits, format);
        Assert.Equal(21.5f, (float)valeur);

        // Formats.Reel est le nom utilisé par Produits : la valeur doit partir sur 4 octets.
        Assert.Equal(N.ResultatsComm.Ok, p.EcritureRegistre(0, N.Destinations.Kistock, 520, N.Formats.Reel, 1.5f));
        // The length 15 covers these 13 bytes plus the 2 checksum bytes; 0x3F, 0xC0, 0, 0 is 1.5f
        // big-endian.
        Assert.Equal(new byte[] { 0, 15, 0x90, 0xB5, 0, 2, 8, 4, 4, 0x3F, 0xC0, 0, 0 }, lien.Envoyees[1].Take(13));
    }

    [Fact]
    public void EnteteCampagneClasse50_Decodee()
    {
        // Channel block: thresholds -5 and 30 as big-endian floats, delays 60 and 120 on two bytes
        // each, then a 16-byte name.
        byte[] voie = new byte[] { 1, 0x10, 1 }.Concat(Be(-5f)).Concat(Be(30f)).Concat(new byte[] { 0, 60, 0, 120 }).Concat(Texte("T1", 16)).ToArray();
        // Times are seconds since the Unix epoch, so 86400 and 172800 decode to one and two days
        // after it. The campaign name takes 32 bytes, and the single channel block comes last.
        byte[] entete = new byte[] { 1, 2, 1, 1 }
            .Concat(Be(86400)).Concat(Be(172800)).Concat(Be(86400)).Concat(Be(100)).Concat(Be(60)).Concat(Be(10))
            .Concat(new byte[] { 1, 0 }).Concat(Be(5)).Concat(Be(0))
            .Concat(Texte("Essai", 32)).Concat(new byte[64])
            .Concat(new byte[] { 1 }).Concat(Be(80f)).Concat(Be(3.6f)).Concat(new byte[] { 1 }).Concat(voie).ToArray();
        var (lien, p) = Norneren(Reponse(0x73, entete));

        Assert.Equal(N.ResultatsComm.Ok, p.LectureEnteteCampagneKistockClasse50(0, N.Destinations.Kistock, true, out Module_Kistock2015.EnteteCampagneKistock e));
        Assert.Equal(0x73, lien.Envoyees[0][3]);
        Assert.Equal(new DateTime(1970, 1, 2), e.dateDepart);
        Assert.Equal(new DateTime(1970, 1, 3), e.dateFin);
        Assert.Equal(100, e.nbPointAEnregistrer);
        Assert.Equal(5, e.nbPointEnregistrer);
        Assert.Equal("Essai", e.nomCampagne);
        Assert.Equal(3.6f, e.tensionPile);
        Assert.Single(e.voies);
        Assert.Equal(30f, e.voies[0].seuilHautAlarme);
        Assert.Equal(120, e.voies[0].tempoSeuilHaut);
        Assert.Equal("T1", e.voies[0].nomVoie);
    }

    [Fact]
    public void Norneren_ErreursEtRepetition()
    {
        byte[] mauvaisCksum = Reponse(0xB5, 0);
        // Incrementing the last byte turns the checksum 0x00BD into 0x00BE, so the first call must
        // report Erreur_CKSUM.
        mauvaisCksum[mauvaisCksum.Length - 1]++;
        // The 0xFF replies carry an error code as data: 0x05 maps to Erreur_Index, and 0x09 makes
        // the protocol resend.
        var (lien, p) = Norneren(mauvaisCksum, Reponse(0xFF, 0x05), Reponse(0xFF, 0x09), Reponse(0xB5, 0));

        Assert.Equal(N.ResultatsComm.Erreur_CKSUM, p.EcritureRegistre(0, N.Destinations.Kistock, 1, N.Formats.Entier_8_bits, 1));
        Assert.Equal(N.ResultatsComm.Erreur_Index, p.EcritureRegistre(0, N.Destinations.Kistock, 1, N.Formats.Entier_8_bits, 1));
        // 0x09 (En_Cours_D_Execution) : la même trame est renvoyée jusqu'à la réponse finale.
        Assert.Equal(N.ResultatsComm.Ok, p.EcritureRegistre(0, N.Destinations.Kistock, 1, N.Formats.Entier_8_bits, 1));
        // Three calls give four frames. The third call is sent once, answered 0x09, then sent
        // again and acknowledged.
        Assert.Equal(4, lien.Envoyees.Count);
        Assert.Equal(lien.Envoyees[2], lien.Envoyees[3]);
    }

    [Fact]
    public void Modbus_LectureEcritureRtuAvecCrc()
    {
        Lien lien = new Lien();
        ICommunication com = lien;
        // The bool passed to each call selects the framing: false here, for RTU with CRC, and true
        // in the TCP test.
        var p = new Protocoles.Modbus.Protocole(ref com);
        // Replies in call order: a read of two data bytes, a write echo, the same read with the
        // CRC's last byte changed, and an exception reply.
        lien.Reponses.Enqueue(new byte[] { 1, 3, 2, 0, 0x2A, 0x39, 0x9B });
        lien.Reponses.Enqueue(new byte[] { 1, 0x10, 0, 1, 0, 2, 0x10, 0x08 });
        lien.Reponses.Enqueue(new byte[] { 1, 3, 2, 0, 0x2A, 0x39, 0x9C });
        // Function 0x83 is 0x03 with the high bit set, which is a Modbus exception; code 0x02 is
        // illegal data address, mapped to Erreur_Adresse.
        lien.Reponses.Enqueue(new byte[] { 1, 0x83, 0x02, 0xC0, 0xF1 });

        Assert.Equal(Protocoles.Modbus.Module.ResultatsComm.Ok, p.LectureRegistres(1, 0, 10, false, out byte[] valeurs));
        // Address 1, function 3, start 0, quantity 10, then the CRC with the low byte first.
        Assert.Equal(new byte[] { 1, 3, 0, 0, 0, 10, 0xC5, 0xCD }, lien.Envoyees[0]);
        // Only the reply's two data bytes come back, although 10 registers were requested.
        Assert.Equal(new byte[] { 0, 0x2A }, valeurs);

        Assert.Equal(Protocoles.Modbus.Module.ResultatsComm.Ok, p.EcritureRegistres(1, 1, false, new byte[] { 0, 10, 1, 2 }));
        // Function 0x10 frame: start 1, 2 registers, byte count 4, the four data bytes, then the
        // CRC.
        Assert.Equal(new byte[] { 1, 0x10, 0, 1, 0, 2, 4, 0, 10, 1, 2, 0x92, 0x30 }, lien.Envoyees[1]);

        Assert.Equal(Protocoles.Modbus.Module.ResultatsComm.Erreur_CRC16, p.LectureRegistres(1, 0, 1, false, out valeurs));
        Assert.Equal(Protocoles.Modbus.Module.ResultatsComm.Erreur_Adresse, p.LectureRegistres(1, 0, 1, false, out valeurs));
    }

    [Fact]
    public void Portable2007_Identification()
    {
        Lien lien = new Lien();
        ICommunication com = lien;
        var p = new Protocoles.Portable_2007.Protocole(ref com);
        // Portable 2007 frames carry the command at index 2. Here that is 0xC0, then product code
        // 0x12, 0x34, the serial, the version, a 10-byte text and one final byte.
        lien.Reponses.Enqueue(Cadre(new byte[] { 0, 0, 0xC0, 0x12, 0x34 }, Be(12345678), Be(2.5f), Texte("V1.0", 10), new byte[] { 0 }));

        Assert.Equal(Protocoles.Portable_2007.Module.ResultatsComm.Ok,
            p.LectureIdentification(Protocoles.Portable_2007.Module.Destinations.Appareil, out var id));
        // Length 6 is 4 bytes plus the 2-byte sum 0 + 6 + 0xC0 + 4 = 202 = 0x00CA.
        Assert.Equal(new byte[] { 0, 6, 0xC0, 4, 0, 0xCA }, lien.Envoyees[0]);
        Assert.Equal(0x1234, id.codeProduit);
        // The serial number 12345678 is read back formatted as 12.34.5678.
        Assert.Equal("12.34.5678", id.numeroSerie);
        Assert.Equal(2.5f, id.versionSoft);
        Assert.Equal("V1.0", id.infosSoft);
    }

    // Un nombre d'octets annoncé au-delà de la trame reçue est une erreur de longueur, pas une exception
    [Fact]
    public void Modbus_NombreDOctetsAnnonceTropGrand_ErreurDeLongueur()
    {
        // A 6-byte MBAP header, unit 1 and function 3, then a byte count of 10 with only 2 data
        // bytes present.
        Assert.Equal(Protocoles.Modbus.Module.ResultatsComm.Erreur_Longueur,
            Protocoles.Modbus.Decode.DecodeLectureRegistres(new byte[] { 0, 1, 0, 0, 0, 5, 1, 3, 10, 0, 0x2A }, true, out byte[] v));
    }

    // Mise à jour sans nouvel essai permis : tout le fichier est écrit, pas seulement le premier paquet
    [Fact]
    public void MiseAJourKistock_ZeroNouvelEssai_EcritToutLeFichier()
    {
        string f = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllBytes(f, new byte[20]);
        byte[] id = Be(0).Concat(new byte[] { (byte)'S', (byte)'M', 26, 0, 12, 50, 0, 0 }).Concat(Be(1.5f)).Concat(new byte[] { 0, 100, 0 }).ToArray();
        byte[] infos = Be(1.1f).Concat(Texte("UC", 20)).Concat(Be(256)).Concat(Be(1024)).Concat(Be(0x2000)).Concat(Be(0x2000 + 256 * 1024 - 1)).Concat(new byte[] { 4, 32 }).ToArray();
        // One reply per request, in order: 0xC0, 0xF2, 0xF6, 0xF3 and two 0xF5. Running out would
        // give empty replies.
        var (lien, p) = Norneren(Reponse(0xC0, id), Reponse(0xF2, 0), Reponse(0xF6, infos), Reponse(0xF3, 0), Reponse(0xF5, 0), Reponse(0xF5, 0));
        Assert.Equal(N.ResultatsComm.Ok, new Procedures_Kistock2015(p).SimplifierMiseAJourAppareil(0, N.Destinations.Kistock, f, null, 0, 10, 0, 0, 0));
        // Exactly two 0xF5 frames must be sent, so the 20 bytes go out in two packets even with no
        // retry allowed.
        Assert.Equal(2, lien.Envoyees.Count(t => t[3] == 0xF5));
    }

    // Une voie sans nom dans l'en-tête de campagne classe 200/300 : la trame est construite
    [Fact]
    public void EnteteClasse200300_VoieSansNom()
    {
        var e = new Module_Kistock2015.EnteteCampagneKistock { dateDepart = new DateTime(2024, 1, 1), dateFin = new DateTime(2024, 1, 2),
            nomCampagne = "C", infosCampagne = "", decalagesHoraires = new Module_Kistock2015.DecalageHoraire[0],
            voies = new[] { new Module_Kistock2015.InfosVoieKistock { enregistrer = true } } };
        byte[] t = Commande_Kistock2015.TrameEcritureEnteteCampagneKistockClasse200300(0, N.Destinations.Kistock, e);
        // The two leading bytes hold the frame length big-endian, so they must equal t.Length even
        // with an unnamed channel.
        Assert.Equal(t.Length, t[0] * 256 + t[1]);
    }

    // Fermer un lien jamais connecté le remplace : il s'ouvre ensuite
    [Fact]
    public void TCP_FermerSansConnexion_PuisOuvrir()
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
        var ecoute = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        ecoute.Start();
        try
        {
            TCP tcp = new TCP("127.0.0.1", ((System.Net.IPEndPoint)ecoute.LocalEndpoint).Port, 1000, 1000);
            // Fermer on a never-connected link must still return true, and Ouvrir must then
            // connect to the listener.
            Assert.True(tcp.Fermer());
            Assert.True(tcp.Ouvrir());
        }
        finally { ecoute.Stop(); }
    }

    // Propriétés de sonde (nombre puis codes après la commande), écriture de l'en-tête et d'un lieu ponctuels (code de leur commande)
    [Fact]
    public void Portable2007_ProprietesSondeEtEcritureEnteteEtLieuPonctuels()
    {
        Lien lien = new Lien();
        ICommunication com = lien;
        var p = new Protocoles.Portable_2007.Protocole(ref com);
        // Reply 0xC1 with a count of 2, then measurement codes 0 and 1, read as Temperature and
        // Temperature_PT100.
        lien.Reponses.Enqueue(Cadre(new byte[] { 0, 0, 0xC1, 2, 0, 1 }));
        // The write acknowledgements carry only the command code: 0xE0, then 0xE1.
        lien.Reponses.Enqueue(Cadre(new byte[] { 0, 0, 0xE0 }));
        lien.Reponses.Enqueue(Cadre(new byte[] { 0, 0, 0xE1 }));
        Assert.Equal(Protocoles.Portable_2007.Module.ResultatsComm.Ok, p.LectureProprietesSonde(Protocoles.Portable_2007.Module.Destinations.Appareil, out var m));
        Assert.Equal(new[] { Protocoles.Portable_2007.Module.TypeMesure.Temperature, Protocoles.Portable_2007.Module.TypeMesure.Temperature_PT100 }, m);
        Assert.Equal(Protocoles.Portable_2007.Module.ResultatsComm.Ok, p.EcritureEnteteCampagnePonctuelle(0, new byte[] { 1, 2 }));
        Assert.Equal(Protocoles.Portable_2007.Module.ResultatsComm.Ok, p.EcritureLieuCampagnePonctuelle(0, 1, new byte[] { 3 }));
    }

    // Liste des mesures écrite : plage basse puis plage haute de chaque mesure
    [Fact]
    public void ListeMesures_PlagesBasseEtHauteEcrites()
    {
        var (lien, p) = Norneren(Reponse(0xD1, 0));
        N.InfosMesure[] mesures = { new N.InfosMesure(1, 0x10, (N.Unites)0x10, -20, 70) };
        Assert.Equal(N.ResultatsComm.Ok, p.EcritureListeMesure(0, N.Destinations.Kistock, N.TypesValeur.Valeur_mesure, mesures));
        // Bytes 10 to 17 of the sent frame are the low and high range, -20 and 70, as big-endian
        // floats.
        Assert.Equal(Be(-20f).Concat(Be(70f)), lien.Envoyees[0].Skip(10).Take(8));
    }

    // Modbus TCP : la réponse reçue se lit après l'en-tête MBAP (adresse, commande, résultat)
    [Fact]
    public void ModbusTcp_ReponseRecueLueApresLEnTete()
    {
        Lien lien = new Lien();
        ICommunication com = lien;
        var p = new Protocoles.Modbus.Protocole(ref com);
        Protocoles.Modbus.Module.ReponseRecuEventArgs recue = null;
        p.ReponseRecu += (s, e) => recue = e;
        // A 6-byte MBAP header, then unit 1, function 3, byte count 2 and data 0x00, 0x2A. The
        // event must report the address and function found after the header.
        lien.Reponses.Enqueue(new byte[] { 0, 1, 0, 0, 0, 5, 1, 3, 2, 0, 0x2A });
        Assert.Equal(Protocoles.Modbus.Module.ResultatsComm.Ok, p.LectureRegistres(1, 0, 1, true, out byte[] valeurs));
        Assert.Equal(1, recue.Adresse);
        Assert.Equal(Protocoles.Modbus.Module.Commandes.Lecture_Registres, recue.Commande);
        Assert.Equal(Protocoles.Modbus.Module.ResultatsComm.Ok, recue.ResultatComm);
    }

    // Lien FTDI : un envoi sans appareil ouvert échoue ; ouvert sur l'enregistreur simulé, la purge
    // jette sa réponse restée en réception
    [Fact]
    public void FTDI_EnvoiSansAppareilEchoue_PurgeVideLaReception()
    {
        FTDI_USB ftdi = new FTDI_USB(300, 300, 19200, true);
        // Before Ouvrir, both the byte and the string overloads must fail.
        Assert.False(ftdi.EnvoyerTrame(new byte[] { 1 }));
        Assert.False(ftdi.EnvoyerTrame("A"));
        Assert.True(ftdi.Ouvrir());
        try
        {
            Assert.True(ftdi.EnvoyerTrame(Commande.TrameLectureIdentification(0, N.Destinations.Kistock)));
            // The pause lets the identification reply arrive, so PurgeBuffers has something to
            // discard and LireReponse then finds nothing.
            System.Threading.Thread.Sleep(500);
            Assert.True(ftdi.PurgeBuffers());
            Assert.Empty(ftdi.LireReponse());
        }
        finally { ftdi.Fermer(); }
    }
}
