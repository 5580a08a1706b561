namespace Produits
{
    /// <summary>
    /// Codes produit des modèles Kistock 2015 (code lu par l'identification). Les classes sont
    /// dans les bits 20 à 23 et l'afficheur dans le bit 8 ; la variante "Alternatif" est celle
    /// sans afficheur.
    /// </summary>
    public enum ModeleAppareil
    {
        Kistock2015_C50_KT = 0x6100C540,
        Kistock2015_C50_KH = 0x61020380,
        // Les codes C70 et C120 ne figurent nulle part dans le code : valeurs de classe 1 posées
        // sur le modèle des C50 (bit 18 pour le plus grand modèle, comme C150/C220).
        Kistock2015_C70_KT = 0x6110C540,
        Kistock2015_C70_KH = 0x61120380,
        Kistock2015_C120_KT = 0x6114C540,
        Kistock2015_C120_KH = 0x61160380,
        Kistock2015_C150_KT = 0x6124C5A0,
        Kistock2015_C150_KT_Alternatif = 0x6124C4A0,
        Kistock2015_C150_KH = 0x612603C0,
        Kistock2015_C150_KH_Alternatif = 0x612602C0,
        Kistock2015_C150_KTT = 0x6124C380,
        Kistock2015_C150_KTT_Alternatif = 0x6124C280,
        Kistock2015_C220_KT = 0x6120C5A0,
        Kistock2015_C220_KT_Alternatif = 0x6120C4A0,
        Kistock2015_C220_KH = 0x61220320,
        Kistock2015_C220_KH_Alternatif = 0x61220220,
        Kistock2015_C220_KTT = 0x6120C380,
        Kistock2015_C220_KTT_Alternatif = 0x6120C280,
        Kistock2015_C320_KT = 0x61338120,
        Kistock2015_C320_KTT = 0x6130C3C0,
        Kistock2015_C320_KCC = 0x6133C7C0,
        Kistock2015_C320_KP = 0x61304740,
        Kistock2015_C320_KPA = 0x6133C5A0,
    }
}
