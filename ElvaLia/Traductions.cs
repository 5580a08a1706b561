namespace ElvaLia
{
    /// <summary>Class containing all control traductions.</summary>
    public static class Traductions
    {
        //#logiciel
        ///<summary>(fr) «ElvaLia»</summary>
        public static string trad_BelneVia_Application = "ElvaLia";
        ///<summary>(fr) «Annotation»</summary>
        public static string trad_BelneVia_Annotation = "Annotation";
        ///<summary>(fr) «Note générale»</summary>
        public static string trad_BelneVia_Note_Generale = "Note générale";
        ///<summary>(fr) «Double-cliquez sur l'axe pour modifier ses propriétés»</summary>
        public static string trad_BelneVia_DoubleClic_Axe = "Double-cliquez sur l'axe pour modifier ses propriétés";
        ///<summary>(fr) «Entrez une valeur»</summary>
        public static string trad_BelneVia_Entrer_Valeur = "Entrez une valeur";
        ///<summary>(fr) «v»</summary>
        public static string trad_BelneVia_Voie_Abrege = "v";
        ///<summary>(fr) «(30 caractères max.)»</summary>
        public static string trad_BelneVia_30_car_max = "(30 caractères max.)";  
        ///<summary>(fr) «Annuler pour supprimer la note»</summary>
        public static string trad_BelneVia_AnnulerNote = "Annuler pour supprimer la note";
        ///<summary>(fr) «Annuler»</summary>
        public static string trad_BelneVia_Annuler = "Annuler";
        ///<summary>(fr) «OK»</summary>
        public static string trad_BelneVia_OK = "OK";

        //#Menu contextuel
        ///<summary>(fr) «Outils»</summary>
        public static string trad_BelneVia_CtxMenu_Outils = "Outils";
        ///<summary>(fr) «Flèche de sélection»</summary>
        public static string trad_BelneVia_CtxMenu_FlecheSelection = "Flèche de sélection";
        ///<summary>(fr) «Curseur de parcours»</summary>
        public static string trad_BelneVia_CtxMenu_CurseurParcours = "Curseur de parcours";
        ///<summary>(fr) «Zoom avant»</summary>
        public static string trad_BelneVia_CtxMenu_ZoomAvant = "Zoom avant";
        ///<summary>(fr) «Zoom arrière»</summary>
        public static string trad_BelneVia_CtxMenu_ZoomArriere = "Zoom arrière";
        ///<summary>(fr) «Zoom dynamique»</summary>
        public static string trad_BelneVia_CtxMenu_ZoomDynamique = "Zoom dynamique";
        ///<summary>(fr) «Main de déplacement»</summary>
        public static string trad_BelneVia_CtxMenu_MainDeplacement = "Main de déplacement";
        ///<summary>(fr) «Propriétés des voies»</summary>
        public static string trad_BelneVia_CtxMenu_ProprietesVoies = "Propriétés des voies";
        ///<summary>(fr) «Propriétés»</summary>
        public static string trad_BelneVia_CtxMenu_ProprietesVoieDefinie = "Propriétés"; // celle du menu contectuel est différente de celle du titre de la boite de dialogue !!!
        ///<summary>(fr) «Propriétés des échelles»</summary>
        public static string trad_BelneVia_CtxMenu_ProprietesEchelles = "Propriétés des échelles";
        ///<summary>(fr) «Propriétés de l'échelle»</summary>
        public static string trad_BelneVia_CtxMenu_ProprietesEchelleDefinie = "Propriétés de l'échelle";
        ///<summary>(fr) «Propriétés de l'axe de temps»</summary>
        public static string trad_BelneVia_CtxMenu_ProprietesAxeTemps = "Propriétés de l'axe de temps";
        ///<summary>(fr) «Propriétés de l'arrière-plan»</summary>
        public static string trad_BelneVia_CtxMenu_ProprietesArrierePlan = "Propriétés de l'arrière-plan";
        ///<summary>(fr) «Insérer note»</summary>
        public static string trad_BelneVia_CtxMenu_InsererNote = "Insérer note";


        //#Propriétés de la voie (titre)
        ///<summary>(fr) «Propriétés de la voie»</summary>
        public static string trad_BelneVia_ProprietesVoie = "Propriétés de la voie"; // celle du titre de la boite de dialogue est différente du menu contextuel.

        //#Serie
        ///<summary>(fr) «Couleur»</summary>
        public static string trad_BelneVia_Couleur = "Couleur";
        ///<summary>(fr) «Epaisseur»</summary>
        public static string trad_BelneVia_Epaisseur = "Epaisseur";
        ///<summary>(fr) «Nom»</summary>
        public static string trad_BelneVia_Nom = "Nom";
        ///<summary>(fr) «Style»</summary>
        public static string trad_BelneVia_StylePoint = "Style";
        ///<summary>(fr) «Style»</summary>
        public static string trad_BelneVia_StyleLigne = "Style";
        ///<summary>(fr) «Espacement»</summary>
        public static string trad_BelneVia_Espacement = "Espacement";
        ///<summary>(fr) «Histogramme»</summary>
        public static string trad_BelneVia_Histogramme = "Histogramme";
        ///<summary>(fr) «Limite basse»</summary>
        public static string trad_BelneVia_LimiteBasse = "Limite basse";
        ///<summary>(fr) «Limite haute»</summary>
        public static string trad_BelneVia_LimiteHaute = "Limite haute";
        ///<summary>(fr) «Ombre»</summary>
        public static string trad_BelneVia_Ombre = "Ombre";
        ///<summary>(fr) «Série»</summary>
        public static string trad_BelneVia_Serie = "Série";


        //#Echelle
        ///<summary>(fr) «Echelle»</summary>
        public static string trad_BelneVia_Echelle = "Echelle";
        ///<summary>(fr) «Limites»</summary>
        public static string trad_BelneVia_Limites = "Limites";
        ///<summary>(fr) «Points»</summary>
        public static string trad_BelneVia_Points = "Points";
        ///<summary>(fr) «Unité»</summary>
        public static string trad_BelneVia_Unite = "Unité";
        ///<summary>(fr) «Commune»</summary>
        public static string trad_BelneVia_EchelleCommune = "Commune";
        ///<summary>(fr) «Unique»</summary>
        public static string trad_BelneVia_EchelleUnique = "Unique";
        ///<summary>(fr) «L'unité d'une voie calculée ne peut pas être modifiée depuis cette fenêtre.»</summary>
        public static string trad_BelneVia_Tooltip_UniteVoieCalculeePart1 = "L'unité d'une voie calculée ne peut pas être modifiée depuis cette fenêtre.";
        ///<summary>(fr) «Il est possible de la changer en passant par la fenêtre de modification de la fonction.»</summary>
        public static string trad_BelneVia_Tooltip_UniteVoieCalculeePart2 = "Il est possible de la changer en passant par la fenêtre de modification de la fonction.";

        //#Axe temps
        ///<summary>(fr) «année»</summary>
        public static string trad_BelneVia_Annee_Minuscule = "année";
        ///<summary>(fr) «mois»</summary>
        public static string trad_BelneVia_Mois_Minuscule = "mois";
        ///<summary>(fr) «jour(s)»</summary>
        public static string trad_BelneVia_Jours_Minuscule = "jour(s)";
        ///<summary>(fr) «heure(s)»</summary>
        public static string trad_BelneVia_Heures_Minuscule = "heure(s)";
        ///<summary>(fr) «minute(s)»</summary>
        public static string trad_BelneVia_Minutes_Minuscule = "minute(s)";
        ///<summary>(fr) «seconde(s)»</summary>
        public static string trad_BelneVia_Secondes_Minuscule = "seconde(s)";

        ///<summary>(fr) «Propriétés de l'axe de temps»</summary>
        public static string trad_BelneVia_ProprietesAxeTemps = "Propriétés de l'axe de temps";
        ///<summary>(fr) «Couleur Axe»</summary>
        public static string trad_BelneVia_CouleurAxe = "Couleur Axe";
        ///<summary>(fr) «Début»</summary>
        public static string trad_BelneVia_Debut = "Début";
        ///<summary>(fr) «Fin»</summary>
        public static string trad_BelneVia_Fin = "Fin";
        ///<summary>(fr) «Premier point»</summary>
        public static string trad_BelneVia_PremierPoint = "Premier point";
        ///<summary>(fr) «Dernier point»</summary>
        public static string trad_BelneVia_DernierPoint = "Dernier point";
        ///<summary>(fr) «Automatique»</summary>
        public static string trad_BelneVia_MarquageAutomatique = "Automatique";
        ///<summary>(fr) «Défini»</summary>
        public static string trad_BelneVia_MarquageDefini = "Défini";
        ///<summary>(fr) «Absolue»</summary>
        public static string trad_BelneVia_PeriodeAbsolue = "Absolue";
        ///<summary>(fr) «Relative»</summary>
        public static string trad_BelneVia_PeriodeRelative = "Relative";
        ///<summary>(fr) «Quadrillage»</summary>
        public static string trad_BelneVia_Quadrillage = "Quadrillage";
        ///<summary>(fr) «Affichage»</summary>
        public static string trad_BelneVia_Affichage = "Affichage";
        ///<summary>(fr) «Période affichée»</summary>
        public static string trad_BelneVia_PeriodeAffichee = "Période affichée";
        ///<summary>(fr) «Marquage»</summary>
        public static string trad_BelneVia_Marquage = "Marquage";
        ///<summary>(fr) «Auto max.»</summary>
        public static string trad_BelneVia_AutoMax = "Auto max.";
        ///<summary>(fr) «Auto min.»</summary>
        public static string trad_BelneVia_AutoMin = "Auto min.";
        ///<summary>(fr) «Plage»</summary>
        public static string trad_BelneVia_Plage = "Plage";
        ///<summary>(fr) «Valeur Max.»</summary>
        public static string trad_BelneVia_ValeurMax = "Valeur Max.";
        ///<summary>(fr) «Valeur Min.»</summary>
        public static string trad_BelneVia_ValeurMin = "Valeur Min.";
        ///<summary>(fr) «Sous-divisions»</summary>
        public static string trad_BelneVia_SousDivisions = "Sous-divisions";

        ///<summary>(fr) «La valeur maximum ne peut pas être inférieure à la valeur minimum»</summary>
        public static string trad_BelneVia_Msg_ValMinEtMax = "La valeur maximum ne peut pas être inférieure à la valeur minimum";

        //#Arrière plan
        ///<summary>(fr) «Propriétés de l'arrière-plan»</summary>
        public static string trad_BelneVia_ProprietesArrierePlan = "Propriétés de l'arrière-plan";
        ///<summary>(fr) «Verticale»</summary>
        public static string trad_BelneVia_OrientationVerticale = "Verticale";
        ///<summary>(fr) «Horizontale»</summary>
        public static string trad_BelneVia_OrientationHorizontale = "Horizontale";
        ///<summary>(fr) «Diagonale»</summary>
        public static string trad_BelneVia_OrientationDiagonale = "Diagonale";
        ///<summary>(fr) «Couleur de fond du dégradé»</summary>
        public static string trad_BelneVia_CouleurFondDegrade = "Couleur de fond du dégradé";
        ///<summary>(fr) «Orientation du dégradé»</summary>
        public static string trad_BelneVia_OrientationDegrade = "Orientation du dégradé";
        ///<summary>(fr) «Couleurs de l'arrière-plan»</summary>
        public static string trad_BelneVia_CouleursArrierePlan = "Couleurs de l'arrière-plan";

        ///<summary>(fr) «Utiliser la couleur de l'axe»</summary>
        public static string trad_BelneVia_UtiliserCouleurAxe = "Utiliser la couleur de l'axe";
        ///<summary>(fr) «Définir la couleur»</summary>
        public static string trad_BelneVia_DefinirCouleur = "Définir la couleur";
        ///<summary>(fr) «Afficher hachure»</summary>
        public static string trad_BelneVia_afficherHachure = "Afficher hachure";
        ///<summary>(fr) «Style hachure»</summary>
        public static string trad_BelneVia_styleHachure = "Style hachure";
    }
}
