using System;
using Communications;

namespace Protocoles.Norneren
{
    /// <summary>
    /// GP500 command set. Every public command comes as a pair. The shorter overload uses the
    /// current Communication.TimeoutLecture as its wait. The longer one takes tempoCommande, which
    /// ExecuterCommande applies only for the duration of that call.
    /// </summary>
    public class Protocole_GP500 : Protocole
    {
        /// <summary>Constructeur</summary>
        /// <param name="ICom">objet communication à utilisé</param>
        public Protocole_GP500(ref ICommunication ICom)
            : base(ref ICom)
        {
        }

        /// <summary>
        /// COMMANDE 112 \ Lecture du nombre de séquences
        /// Commande - Identification: 70 \ Lecture du nombre de séquences (112\0x70)
        /// La fonction permet de connaitre le nombre de séquences mémorisées dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="nbSequence" out>Nombre de séquence</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LectureNombreSequence(byte adresseAppareil, Module.Destinations destinataire, out byte nbSequence)
        {
            // The timeout is read at call time, so a changed session timeout affects later calls
            // that use this overload.
            return LectureNombreSequence(adresseAppareil, destinataire, Communication.TimeoutLecture, out nbSequence);
        }
        /// <summary>
        /// COMMANDE 112 \ Lecture du nombre de séquences
        /// Commande - Identification: 70 \ Lecture du nombre de séquences (112\0x70)
        /// La fonction permet de connaitre le nombre de séquences mémorisées dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="nbSequence" out>Nombre de séquence</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LectureNombreSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out byte nbSequence)
        {
            // This is the value returned if neither ExecuterCommande nor the decoder sets another
            // one. Because ExecuterCommande writes the same field, a closed link returns its error
            // instead.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // Builds the frame. Byte 3 of the frame must hold the command code, because
            // ExecuterCommande reads it to pick the reply check.
            byte[] _trame_envoi = Commande_GP500.TrameLectureNombreSequence(adresseAppareil, destinataire);

            byte[] _trame_reponse = new byte[0];
            // Set before sending, so the out value is 0 whenever the exchange fails or is never
            // decoded.
            nbSequence = 0;

            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Decoding happens only when the loop ended on a final status. The decoder's
                // result then replaces any status from the loop.
                _result = Decode_GP500.DecodeLectureNombreSequence(_trame_reponse, out nbSequence);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 113 \ Lecture d'une séquence
        /// Commande - Identification: 71 \ Lecture d’une séquence (113\0x71)
        /// La fonction permet de lire le nom, le délais, l’unité et les paliers d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexSequence">Index de la séquence à lire</param>
        /// <param name="sequence" out>Séquence lue</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LectureSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, out Module_GP500.Sequence sequence)
        {
            return LectureSequence(adresseAppareil, destinataire, Communication.TimeoutLecture, indexSequence, out sequence);
        }
        /// <summary>
        /// COMMANDE 113 \ Lecture d'une séquence
        /// Commande - Identification: 71 \ Lecture d’une séquence (113\0x71)
        /// La fonction permet de lire le nom, le délais, l’unité et les paliers d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexSequence">Index de la séquence à lire</param>
        /// <param name="sequence" out>Séquence lue</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LectureSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, out Module_GP500.Sequence sequence)
        {
            // The same result rules apply as for the sequence count read.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // The index is passed unchanged. Its range is not checked on this side.
            byte[] _trame_envoi = Commande_GP500.TrameLectureSequence(adresseAppareil, destinataire, indexSequence);

            byte[] _trame_reponse = new byte[0];
            // On failure, the caller gets a default struct whose nom and paliers are null and
            // whose delai is 0. Check the result before using these fields.
            sequence = new Module_GP500.Sequence();

            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Fills the name, delay, unit and steps in one response.
                _result = Decode_GP500.DecodeLectureSequence(_trame_reponse, out sequence);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 114 \ Ecriture du nom d'une séquence
        /// Commande - Identification: 72 \ Ecriture du nom d’une séquence (114\0x72)
        /// La fonction permet d’écrire le nom d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexSequence">Numéro de la séquence à modifier</param>
        /// <param name="nom">Nom de la séquence</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureNomSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, string nom)
        {
            // The name, delay and unit writes all share command 0x72 and one decoder. Only the
            // frame builder differs.
            return EcritureNomSequence(adresseAppareil, destinataire, Communication.TimeoutLecture, indexSequence, nom);
        }
        /// <summary>
        /// COMMANDE 114 \ Ecriture du nom d'une séquence
        /// Commande - Identification: 72 \ Ecriture du nom d’une séquence (114\0x72)
        /// La fonction permet d’écrire le nom d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexSequence">Numéro de la séquence à modifier</param>
        /// <param name="nom">Nom de la nouvelle séquence</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureNomSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, string nom)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // The name is handed as is to the frame builder. Null, empty or long names are handled
            // there, not here.
            byte[] _trame_envoi = Commande_GP500.TrameEcritureNomSequence(adresseAppareil, destinataire, indexSequence, nom);

            byte[] _trame_reponse = new byte[0];
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Uses the decoder shared by every 0x72 write and by the 0x73 clear.
                _result = Decode_GP500.DecodeEcritureSequence(_trame_reponse);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 114 \ Ecriture du délai entre les paliers d'une séquence
        /// Commande - Identification: 72 \ Ecriture du délai entre les paliers d’une séquence (114\0x72)
        /// La fonction permet d’écrire le délai entre les paliers d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexSequence">Numéro de la séquence à modifier</param>
        /// <param name="delai">Délai en seconde entre les différents paliers de la séquence</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureDelaiSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, ushort delai)
        {
            return EcritureDelaiSequence(adresseAppareil, destinataire, Communication.TimeoutLecture, indexSequence, delai);
        }
        /// <summary>
        /// COMMANDE 114 \ Ecriture du délai entre les paliers d'une séquence
        /// Commande - Identification: 72 \ Ecriture du délai entre les paliers d’une séquence (114\0x72)
        /// La fonction permet d’écrire le délai entre les paliers d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexSequence">Numéro de la séquence à modifier</param>
        /// <param name="delai">Délai en seconde entre les différents paliers de la séquence</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureDelaiSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, ushort delai)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // The delay is a ushort, so values above 65535 cannot be passed.
            byte[] _trame_envoi = Commande_GP500.TrameEcritureDelaiSequence(adresseAppareil, destinataire, indexSequence, delai);

            byte[] _trame_reponse = new byte[0];
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Same decoder as the name and unit writes.
                _result = Decode_GP500.DecodeEcritureSequence(_trame_reponse);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 114 \ Ecriture de l'unité d'une séquence
        /// Commande - Identification: 72 \ Ecriture de l’unité d’une séquence (114\0x72)
        /// La fonction permet d’écrire l’unité de mesure d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexSequence">Numéro de la séquence à modifier</param>
        /// <param name="unite">Unité à appliquer aux paliers de la séquence</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureUniteSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, Module.Unites unite)
        {
            return EcritureUniteSequence(adresseAppareil, destinataire, Communication.TimeoutLecture, indexSequence, unite);
        }
        /// <summary>
        /// COMMANDE 114 \ Ecriture de l'unité d'une séquence
        /// Commande - Identification: 72 \ Ecriture de l’unité d’une séquence (114\0x72)
        /// La fonction permet d’écrire l’unité de mesure d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexSequence">Numéro de la séquence à modifier</param>
        /// <param name="unite">Unité à appliquer aux paliers de la séquence</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureUniteSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, Module.Unites unite)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // The unit enum is passed to the builder. Its byte encoding is decided there.
            byte[] _trame_envoi = Commande_GP500.TrameEcritureUniteSequence(adresseAppareil, destinataire, indexSequence, unite);

            byte[] _trame_reponse = new byte[0];
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Same decoder as the name and delay writes.
                _result = Decode_GP500.DecodeEcritureSequence(_trame_reponse);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 115 \ Effacer une séquence
        /// Commande - Identification:73 \ Effacer une séquence (115\0x73)
        /// La fonction permet d’effacer tous les paliers d’une séquence.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexSequence">Numéro de la séquence à effacer</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EffacerPaliers(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence)
        {
            // Clears the steps of a sequence, but the sequence itself stays stored.
            return EffacerPaliers(adresseAppareil, destinataire, Communication.TimeoutLecture, indexSequence);
        }
        /// <summary>
        /// COMMANDE 115 \ Effacer une séquence
        /// Commande - Identification:73 \ Effacer une séquence (115\0x73)
        /// La fonction permet d’effacer tous les paliers d’une séquence.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexSequence">Numéro de la séquence à effacer</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EffacerPaliers(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // Sent on the steps command 0x73, but decoded with the sequence-write decoder below,
            // unlike the other 0x73 calls.
            byte[] _trame_envoi = Commande_GP500.TrameSupprimerPaliers(adresseAppareil, destinataire, indexSequence);

            byte[] _trame_reponse = new byte[0];
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // This is the sequence-write decoder, not DecodeEcriturePalier.
                _result = Decode_GP500.DecodeEcritureSequence(_trame_reponse);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 115 \ Ajouter un palier
        /// Commande - Identification: 73 \ Ajouter un palier (115\0x73)
        /// La fonction permet d’ajouter un palier dans la séquence.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexSequence">Numéro de la séquence où insérer le palier</param>
        /// <param name="palier">Valeur en pourcentage du palier à insérer</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm AjoutPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, float palier)
        {
            // The step is a percentage and is not range-checked on this side.
            return AjoutPalier(adresseAppareil, destinataire, Communication.TimeoutLecture, indexSequence, palier);
        }
        /// <summary>
        /// COMMANDE 115 \ Ajouter un palier
        /// Commande - Identification: 73 \ Ajouter un palier (115\0x73)
        /// La fonction permet d’ajouter un palier dans la séquence.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexSequence">Numéro de la séquence où insérer le palier</param>
        /// <param name="palier">Valeur du palier en pourcentage à insérer</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm AjoutPalier(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, float palier)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // Adds a step without an index. Where it lands is decided by the frame builder and the
            // device.
            byte[] _trame_envoi = Commande_GP500.TrameAjoutPalier(adresseAppareil, destinataire, indexSequence, palier);

            byte[] _trame_reponse = new byte[0];
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // The add, insert, modify and delete calls all share this step decoder.
                _result = Decode_GP500.DecodeEcriturePalier(_trame_reponse);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 115 \ Insertion d'un palier
        /// Commande - Identification: 73 \ Insérer un palier (115\0x73)
        /// La fonction permet d’insérer un palier dans le tableau de paliers d’une séquence.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexSequence">Numéro de la séquence où insérer le palier</param>
        /// <param name="indexPalier">Index du palier à insérer</param>
        /// <param name="palier">Valeur en pourcentage du palier à insérer</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm InsertionPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, byte indexPalier, float palier)
        {
            // Unlike AjoutPalier, this places the step at indexPalier.
            return InsertionPalier(adresseAppareil, destinataire, Communication.TimeoutLecture, indexSequence, indexPalier, palier);
        }
        /// <summary>
        /// COMMANDE 115 \ Insertion d'un palier
        /// Commande - Identification: 73 \ Insérer un palier (115\0x73)
        /// La fonction permet d’insérer un palier dans le tableau de paliers d’une séquence.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexSequence">Numéro de la séquence où insérer le palier</param>
        /// <param name="indexPalier">Index du palier à insérer</param>
        /// <param name="palier">Valeur du palier en pourcentage à insérer</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm InsertionPalier(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, byte indexPalier, float palier)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // Neither index is checked against the stored sequence before sending.
            byte[] _trame_envoi = Commande_GP500.TrameInsertionPalier(adresseAppareil, destinataire, indexSequence, indexPalier, palier);

            byte[] _trame_reponse = new byte[0];
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                _result = Decode_GP500.DecodeEcriturePalier(_trame_reponse);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 115 \ Modification d'un palier
        /// Commande - Identification: 73 \ Modifier un palier (115\0x73)
        /// La fonction permet de modifier la valeur d’un palier mémorisé dans le tableau de paliers d’une séquence.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexSequence">Numéro de la séquence où se trouve le palier</param>
        /// <param name="indexPalier">Index du palier à modifier</param>
        /// <param name="palier">Valeur en pourcentage du nouveau palier</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm ModificationPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, byte indexPalier, float palier)
        {
            // Replaces the value of an existing step. The number of steps stays the same.
            return ModificationPalier(adresseAppareil, destinataire, Communication.TimeoutLecture, indexSequence, indexPalier, palier);
        }
        /// <summary>
        /// COMMANDE 115 \ Modification d'un palier
        /// Commande - Identification: 73 \ Modifier un palier (115\0x73)
        /// La fonction permet de modifier la valeur d’un palier mémorisé dans le tableau de paliers d’une séquence.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexSequence">Numéro de la séquence où se trouve le palier</param>
        /// <param name="indexPalier">Index du palier à modifier</param>
        /// <param name="palier">Valeur en pourcentage du nouveau palier</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm ModificationPalier(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, byte indexPalier, float palier)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // The same frame layout as an insert, with the sub-operation chosen inside the
            // builder.
            byte[] _trame_envoi = Commande_GP500.TrameModificationPalier(adresseAppareil, destinataire, indexSequence, indexPalier, palier);

            byte[] _trame_reponse = new byte[0];
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                _result = Decode_GP500.DecodeEcriturePalier(_trame_reponse);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 115 \ Suppression d'un palier
        /// Commande - Identification: 73 \ Supprimer un palier (115\0x73)
        /// La fonction permet de supprimer un palier d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexSequence">Numéro de la séquence où se trouve le palier</param>
        /// <param name="indexPalier">Index du palier à supprimer</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm SuppressionPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, byte indexPalier)
        {
            // Removes one step. The indexes of the steps after it may then shift on the device.
            return SuppressionPalier(adresseAppareil, destinataire, Communication.TimeoutLecture, indexSequence, indexPalier);
        }
        /// <summary>
        /// COMMANDE 115 \ Suppression d'un palier
        /// Commande - Identification: 73 \ Supprimer un palier (115\0x73)
        /// La fonction permet de supprimer un palier d’une séquence mémorisée dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexSequence">Numéro de la séquence où se trouve le palier</param>
        /// <param name="indexPalier">Index du palier à supprimer</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm SuppressionPalier(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, byte indexPalier)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] _trame_envoi = Commande_GP500.TrameSuppressionPalier(adresseAppareil, destinataire, indexSequence, indexPalier);

            byte[] _trame_reponse = new byte[0];
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Shares the step decoder with the add, insert and modify calls.
                _result = Decode_GP500.DecodeEcriturePalier(_trame_reponse);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 117 \ Lecture de la table d’étalonnage GP500
        /// Commande - Identification:75 \ Lecture de la table d’étalonnage GP500 (117\0x75)
        /// La fonction permet de lire le type, la date, l’unité et le nombre de points de l’étalonnage enregistré dans l’appareil .
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="typeEtalonnage">Type d’étalonnage</param>
        /// <param name="dateEtalonnage">Date d’étalonnage</param>
        /// <param name="uniteEtalonnage">Unité d’étalonnage</param>
        /// <param name="nbPointsEtalonnage">Nombre de points pour l'étalonnage</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LectureTableEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire,
                                                             out Module.TypeEtalonnage typeEtalonnage, out DateTime dateEtalonnage, 
                                                             out Module.Unites uniteEtalonnage, out byte nbPointsEtalonnage)
        {
            // Reads only the table header. The points are read one by one with
            // LecturePointEtalonnageGP500.
            return this.LectureTableEtalonnageGP500(adresseAppareil, destinataire, Communication.TimeoutLecture, out typeEtalonnage, 
                out dateEtalonnage, out uniteEtalonnage, out nbPointsEtalonnage);
        }
        /// <summary>
        /// COMMANDE 117 \ Lecture de la table d’étalonnage GP500
        /// Commande - Identification:75 \ Lecture de la table d’étalonnage GP500 (117\0x75)
        /// La fonction permet de lire le type, la date, l’unité et le nombre de points de l’étalonnage enregistré dans l’appareil .
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="typeEtalonnage">Type d’étalonnage</param>
        /// <param name="dateEtalonnage">Date d’étalonnage</param>
        /// <param name="uniteEtalonnage">Unité d’étalonnage</param>
        /// <param name="nbPointsEtalonnage">Nombre de points pour l'étalonnage</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LectureTableEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande,
                                                                out Module.TypeEtalonnage typeEtalonnage, out DateTime dateEtalonnage, out Module.Unites uniteEtalonnage, out byte nbPointsEtalonnage)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            
            byte[] _trame_envoi = Commande_GP500.TrameLectureTableEtalonnageGP500(adresseAppareil, destinataire);

            byte[] _trame_reponse = new byte[0];
            // These defaults are what the caller gets on failure: no type, no unit, zero points.
            typeEtalonnage = Module.TypeEtalonnage.Aucun;
            // 2000-01-01 stands in for the date when nothing is decoded, so do not treat it as a
            // real calibration date.
            dateEtalonnage = new DateTime(2000, 1, 1);
            uniteEtalonnage = Module.Unites.NoUnit;
            nbPointsEtalonnage = 0;
            
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // The decoder takes the date before the type, unlike this method's out order. Keep
                // the arguments matched by name.
                _result = Decode_GP500.DecodeLectureTableEtalonnageGP500(_trame_reponse, out dateEtalonnage, out typeEtalonnage, out uniteEtalonnage, out nbPointsEtalonnage);
            }
            
            return _result;
        }

        /// <summary>
        /// COMMANDE 118 \ Lecture d'un point d’étalonnage GP500
        /// Commande - Identification:76 \ Lecture d'un point d’étalonnage GP500 (118\0x76)
        /// La fonction permet de lire la valeur mesurée et la valeur de la source d’étalonnage d’un point de l’étalonnage enregistré dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexPoint">Index du point</param>
        /// <param name="mesure">Valeur mesurée par la sonde</param>
        /// <param name="etalon">Valeur de l'étalon converti dans l'unité choisie</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LecturePointEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire, byte indexPoint,
                                                             out float mesure, out float etalon)
        {
            // indexPoint should stay below the point count returned by the table read. No check is
            // made here.
            return this.LecturePointEtalonnageGP500(adresseAppareil, destinataire, Communication.TimeoutLecture, indexPoint,
                out mesure, out etalon);
        }

        /// <summary>
        /// COMMANDE 118 \ Lecture d'un point d’étalonnage GP500
        /// Commande - Identification:76 \ Lecture d'un point d’étalonnage GP500 (118\0x76)
        /// La fonction permet de lire la valeur mesurée et la valeur de la source d’étalonnage d’un point de l’étalonnage enregistré dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexPoint">Index du point</param>
        /// <param name="mesure">Valeur mesurée par la sonde</param>
        /// <param name="etalon">Valeur de l'étalon converti dans l'unité choisie</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LecturePointEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande,
                                                                byte indexPoint, out float mesure, out float etalon)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            
            byte[] _trame_envoi = Commande_GP500.TrameLecturePointEtalonnageGP500(adresseAppareil, destinataire, indexPoint);

            byte[] _trame_reponse = new byte[0];
            // Both values are 0 when the read fails.
            mesure = 0;
            etalon = 0;
            
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Gives the measured value and the reference value for one point.
                _result = Decode_GP500.DecodeLecturePointEtalonnageGP500(_trame_reponse, out mesure, out etalon);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 119 \ Ecriture de la table d’étalonnage GP500
        /// Commande - Identification:77 \ Ecriture de la table d’étalonnage GP500 (119\0x77)
        /// La fonction permet d’écrire le type, la date, l’unité et le nombre de points de l’étalonnage enregistré dans l’appareil .
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="date">Date d’étalonnage</param>
        /// <param name="type">Type d’étalonnage</param>
        /// <param name="unite">Unité d’étalonnage</param>
        /// <param name="nbPoint">Nombre de points pour l'étalonnage</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureTableEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire,
                                                             DateTime date, Module.TypeEtalonnage type, Module.Unites unite, byte nbPoint)
        {
            // Writes only the header. The points are written separately with
            // EcriturePointEtalonnageGP500.
            return this.EcritureTableEtalonnageGP500(adresseAppareil, destinataire, Communication.TimeoutLecture,
                date, type, unite, nbPoint);
        }
        /// <summary>
        /// COMMANDE 119 \ Ecriture de la table d’étalonnage GP500
        /// Commande - Identification:77 \ Ecriture de la table d’étalonnage GP500 (119\0x77)
        /// La fonction permet d’écrire le type, la date, l’unité et le nombre de points de l’étalonnage enregistré dans l’appareil .
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="date">Date d’étalonnage</param>
        /// <param name="type">Type d’étalonnage</param>
        /// <param name="unite">Unité d’étalonnage</param>
        /// <param name="nbPoint">Nombre de points pour l'étalonnage</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureTableEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, 
                                                                 DateTime date, Module.TypeEtalonnage type, Module.Unites unite, byte nbPoint)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            
            // The builder takes nbPoint before unite, unlike this method's parameters. Reordering
            // either list silently swaps values only where the types match.
            byte[] _trame_envoi = Commande_GP500.TrameEcritureTableEtalonnageGP500(adresseAppareil, destinataire, date, type, nbPoint, unite);

            byte[] _trame_reponse = new byte[0];
            
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Has its own decoder, separate from the point write.
                _result = Decode_GP500.DecodeEcritureTableEtalonnageGP500(_trame_reponse);
            }
            
            return _result;
        }

        /// <summary>
        /// COMMANDE 120 \ Ecriture d’un point d’étalonnage GP500
        /// Commande - Identification: 78 \ Ecriture d’un point d’étalonnage GP500 (120\0x78)
        /// La fonction permet d’écrire la valeur mesurée et la valeur de la source d’étalonnage d’un point de l’étalonnage enregistré dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="indexPoint">Index du point</param>
        /// <param name="mesure">Valeur mesurée par la sonde</param>
        /// <param name="etalon">Valeur de l'étalon converti dans l'unité choisie</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcriturePointEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire, byte indexPoint, 
                                                        float mesure, float etalon)
        {
            // The values are sent as given. Conversion to the table unit is the caller's job.
            return this.EcriturePointEtalonnageGP500(adresseAppareil, destinataire, Communication.TimeoutLecture, indexPoint, mesure, etalon);
        }
        /// <summary>
        /// COMMANDE 120 \ Ecriture d’un point d’étalonnage GP500
        /// Commande - Identification: 78 \ Ecriture d’un point d’étalonnage GP500 (120\0x78)
        /// La fonction permet d’écrire la valeur mesurée et la valeur de la source d’étalonnage d’un point de l’étalonnage enregistré dans l’appareil.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="indexPoint">Index du point</param>
        /// <param name="mesure">Valeur mesurée par la sonde</param>
        /// <param name="etalon">Valeur de l'étalon converti dans l'unité choisie</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcriturePointEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande,
                                                                 byte indexPoint, float mesure, float etalon)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            
            // The index is not checked against the header's point count.
            byte[] _trame_envoi = Commande_GP500.TrameEcriturePointEtalonnageGP500(adresseAppareil, destinataire, indexPoint, mesure, etalon);

            byte[] _trame_reponse = new byte[0];
            
            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Has its own decoder, separate from the table write.
                _result = Decode_GP500.DecodeEcriturePointEtalonnageGP500(_trame_reponse);
            }
            
            return _result;
        }

        /// <summary>
        /// COMMANDE 121 \ Ecriture du mode et de la fuite d'une séquence GP500
        /// Commande - Identification: 79 \ Ecriture du mode et de la fuite d'une séquence GP500 (121\0x79)
        /// La fonction permet de définir le mode (pression négative, positive ou mesure) et le type de fuite à simuler (grosse, moyenne ou petite).
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="mode">Mode mesure ou pression</param>
        /// <param name="fuite">Type de fuite à simuler</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureModeEtFuite(byte adresseAppareil, Module.Destinations destinataire, Module_GP500.TypeMode mode, Module_GP500.TypeFuite fuite)
        {
            // Sets the mode and the leak in one frame. Both values are always sent together.
            return EcritureModeEtFuite(adresseAppareil, destinataire, Communication.TimeoutLecture, mode, fuite);
        }
        /// <summary>
        /// COMMANDE 121 \ Ecriture du mode et de la fuite d'une séquence GP500
        /// Commande - Identification: 79 \ Ecriture du mode et de la fuite d'une séquence GP500 (121\0x79)
        /// La fonction permet de définir le mode (pression négative, positive ou mesure) et le type de fuite à simuler (grosse, moyenne ou petite).
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="mode">Mode mesure ou pression</param>
        /// <param name="fuite">Type de fuite à simuler</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm EcritureModeEtFuite(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module_GP500.TypeMode mode, Module_GP500.TypeFuite fuite)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // The enums are byte-based, so their values go into the frame as they are.
            byte[] _trame_envoi = Commande_GP500.TrameEcritureModeEtFuite(adresseAppareil, destinataire, mode, fuite);

            byte[] _trame_reponse = new byte[0];

            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // Write-only command. Only the status is decoded.
                _result = Decode_GP500.DecodeEcritureModeEtFuite(_trame_reponse);
            }

            return _result;
        }

        /// <summary>
        /// COMMANDE 122 \ Lecture de la valeur de la consigne
        /// Commande - Identification: 7A \ Lecture de la valeur de la consigne (122\0x7A)
        /// La fonction permet de lire la mesure de pression, le comptage et la valeur de la consigne d’une séquence GP500.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="pression">Mesure de pression actuelle</param>
        /// <param name="comptage">Comptage de l’entrée fréquence</param>
        /// <param name="consigne">Valeur de la consigne</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LectureValeurConsigne(byte adresseAppareil, Module.Destinations destinataire,
                                                          out float pression, out int comptage, out ushort consigne)
        {
            // Reads the pressure, count and setpoint in one exchange.
            return this.LectureValeurConsigne(adresseAppareil, destinataire, Communication.TimeoutLecture, out pression,
                out comptage, out consigne);
        }
        /// <summary>
        /// COMMANDE 122 \ Lecture de la valeur de la consigne
        /// Commande - Identification: 7A \ Lecture de la valeur de la consigne (122\0x7A)
        /// La fonction permet de lire la mesure de pression, le comptage et la valeur de la consigne d’une séquence GP500.
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l’appareil</param>
        /// <parms name="destinataire">Destinataire (module ou simulateur)</parms>
        /// <param name="tempoCommande">Temps d'attente maximul pour la commande</param>
        /// <param name="pression">Mesure de pression actuelle</param>
        /// <param name="comptage">Comptage de l’entrée fréquence</param>
        /// <param name="consigne">Valeur de la consigne</param>
        /// <returns>Résultat de la communication</returns>
        public Module.ResultatsComm LectureValeurConsigne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande,
                                                          out float pression, out int comptage, out ushort consigne)
        {
            // Starts as the unknown error, which stays the result if no response is decoded.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // All three outputs are zero when the exchange fails.
            pression = 0;
            comptage = 0;
            consigne = 0;

            // The request has no arguments other than the address and the target.
            byte[] _trame_envoi = Commande_GP500.TrameLectureValeurConsigne(adresseAppareil, destinataire);

            byte[] _trame_reponse = new byte[0];

            if (ExecuterCommande(_trame_envoi, tempoCommande, out _trame_reponse))
            {
                // The setpoint comes back as a ushort and the count as an int. The pressure is a
                // float.
                _result = Decode_GP500.DecodeLectureValeurConsigne(_trame_reponse, out pression, out comptage, out consigne);
            }

            return _result;
        }
	
	    #region FONCTIONS PRIVEES

        /// <summary>
        /// Envoi d'une trame et lecture de la réponse tant que l'appareil indique que la commande est en cours d'exécution
        /// </summary>
        /// <param name="trame">Trame à envoyer</param>
        /// <param name="tempo">Tempo de réception</param>
        /// <param name="reponse">Réponse à l'envoi de la trame</param>
        /// <returns>Résultat de l'execution</returns>
        protected override bool ExecuterCommande(byte[] trame, int tempo, out byte[] reponse)
        {
            // Stays false when the link is closed, so callers then return the result set here
            // rather than decoding a response.
            bool out_ExecuterCommande = false;			//Variable de retour de la fonction en cours

            // Controls the retry loop. Each pass resends the whole frame and clears this once the
            // device no longer reports the command as running, the send fails, the time cap is
            // reached, or an acknowledgement was sent.
            bool _tst_execution_en_cours = true;        //Est vrai tant que la fonction ne sort pas du while	[InOut]
            // The session read timeout is saved here and restored before returning, so one
            // command's tempo never leaks into later calls that use Communication.TimeoutLecture
            // as their default.
            int _tempo_session = Communication.TimeoutLecture;
            // Taken once before the loop, so the time cap below covers all resends together, not
            // each one.
            DateTime _date_envoi = DateTime.Now;

            // Applies the per-command wait to every read in the loop. Every path reaches the
            // restore below, so nothing returns between this line and that one.
            Communication.TimeoutLecture = tempo;
            // Starts as an empty array, so the out value is never null, even when nothing is read.
            reponse = new byte[0];

            // With the link closed, nothing is sent and the result becomes
            // Erreur_Communication_Fermer.
            if (Communication.EstOuverte)
            {
                // Purged once before the first send, so bytes left over from an earlier exchange
                // are not read as this command's response. Resends inside the loop do not purge
                // again.
                Communication.PurgeBuffers();

                // A device that keeps answering "running" causes repeated resends until the cap
                // below is reached.
                while (_tst_execution_en_cours)
                {
                    // If the send fails, the loop stops without reading, and _result keeps
                    // whatever value it already had.
                    if (Communication.EnvoyerTrame(trame))
                    {
                        // Byte 3 of the frame is the command code. Code 241 marks an
                        // acknowledgement frame, which gets no reply and so must not wait for one.
                        if (trame[3] != 241)                                                                //Verification que la trame n'est pas un Acquittement
                        {
                            // Read with the timeout set above. A missing reply comes back as
                            // whatever LireReponse returns and is checked like any other response.
                            reponse = Communication.LireReponse();											//Lecture de la réponse	

                            // Hard cap of 900 seconds (15 minutes) from the first send. Past it,
                            // the response is no longer checked and the loop ends with
                            // Erreur_Inconnue.
                            if ((DateTime.Now - _date_envoi).TotalSeconds < 900)
                            {
                                // The response is checked against the command code it answers.
                                // Byte 3 of the sent frame is cast to Module.Commandes, so the
                                // GP500 codes 0x70 to 0x7A are passed through that enum as raw
                                // values.
                                _result = Decode.VerifTrame(reponse, (Module.Commandes)trame[3]);
                                // Only the "running" status repeats the loop. Any other status,
                                // success or error, ends it and is left for the caller to decode.
                                _tst_execution_en_cours = (DernierResultat == Module.ResultatsComm.En_Cours_D_Execution);
                            }
                            else
                            {
                                // A timeout is reported as an unknown error, because no device
                                // status is available to report.
                                _result = Module.ResultatsComm.Erreur_Inconnue;
                                _tst_execution_en_cours = false;
                            }
                        }
                        else
                        {
                            //Le fonction vient d'envoyer un acquittement ==> retour sans rien attendre
                            _communication.Fermer();
                            // Nothing is read after an acknowledgement, so reponse stays empty.
                            _tst_execution_en_cours = false;
                        }
                    }
                    else
                    {
                        // A failed send ends the loop at once, with no resend.
                        _tst_execution_en_cours = false;
                    }
                }

                // True whenever the loop ended on a status other than "running". This includes
                // device errors and the time cap, so callers still decode or return _result
                // themselves.
                out_ExecuterCommande = (_result != Module.ResultatsComm.En_Cours_D_Execution);	//Calcul de la valeur de retour de la fonction
            }
            else
            {
                // The out array stays empty and the method returns false.
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;                     		//Remplissage variable Retour => la communication n'est pas ouverte			
            }
            
            // Restored on both branches, whatever the outcome.
            Communication.TimeoutLecture = _tempo_session;
            // False only when the link is closed or the last status is still "running".
            return out_ExecuterCommande;
        }

        #endregion
    }
}
