namespace Produits
{
    /// <summary>
    /// Outcomes of an update check, ordered from read failure up to OK.
    /// </summary>
    public enum InfosMaj
    {
        Erreur_lecture = 0,
        Fichier_zip_introuvable = 1,
        Fichier_version_introuvable = 2,
        Erreur_droit_acces = 3,
        Reajustage_necessaire = 4,
        Reconfiguration_necessaire = 5,
        Reajustage_et_reconfiguration_necessaire = 6,
        Mauvais_produit = 7,
        OK = 8,
        // Noms de la fenêtre de configuration
        Normal = OK, ErreurGenerale = Erreur_lecture, AucunFichierMiseAJour = Fichier_zip_introuvable, FichierInvalide = Fichier_version_introuvable,
        PasAssezDePlaceEnMemoireCampagne = Erreur_droit_acces, PasDeSousVersionChanger = Reajustage_necessaire,
        PasDeSousVersionChangerModuleCarteNouvelleVersion = Reconfiguration_necessaire, TranferDesDonnesVersMemoireSecondaire = Reajustage_et_reconfiguration_necessaire,
        CarteModeleNonCompatible = Mauvais_produit
    }

    /// <summary>
    /// Enumerateur pour les résultats de commande
    /// </summary>
    public enum Resultat
    {
        /// <summary>
        /// Erreur non définie
        /// </summary>
        ErreurInconnue = 0x00,
        /// <summary>
        /// Erreur communication
        /// </summary>
        ErreurCommunication = 0x01,
        /// <summary>
        /// Erreur protocole
        /// </summary>
        ErreurProtocole = 0x02,
        /// <summary>
        /// Erreur de parametre dans la fonction
        /// </summary>
        ErreurParametres = 0x03,
        /// <summary>
        /// Appareil non compatible
        /// </summary>
        AppareilNonCompatible = 0x04,

        /// <summary>
        /// Pas de campagne à décharger
        /// </summary>
        AucuneCampagne = 0x05,      
      

        /// <summary>
        /// La commande s'est terminée correctement
        /// </summary>
        Ok = 0xFF,
        // Noms de la fenêtre de configuration : sans appareil, la lecture échoue en communication
        Aucune_erreur = Ok, Pas_d_appareil_connecte = ErreurCommunication
    }

    /// <summary>
    /// Enumerateur listant les classes 
    /// </summary>
    public enum Classe
    {
        /// <summary>
        /// Negative values are for devices not identified from the code's class bits.
        /// </summary>
        Inconnue = -2,
        KT20 = -1,
        Classe50 = 0,
        Classe70_120 = 1 ,
        Classe220 = 2,
        Classe320 = 3,
        /// <summary>
        /// Value 9 is the class read from bits 20 to 23 of the identity code that marks a shuttle;
        /// Navette.Identifier rejects any other.
        /// </summary>
        Navette = 9,
    }
}
