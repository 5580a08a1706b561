using System;
using System.IO;
using System.Text;

namespace Produits
{
    /// <summary>
    /// Kistock 2015 de classe 70 / 120 : enregistreur vu comme un lecteur amovible, identifié par
    /// le fichier _ID à sa racine (même disposition que celui de la navette).
    /// </summary>
    public class Kistock_2015_C70_C120 : Kistock
    {
        internal string _lettreLecteur = "";
        private bool _activerGenerationPdf = false;

        public Kistock_2015_C70_C120(string lLettreLecteur)
        {
            if (!String.IsNullOrEmpty(lLettreLecteur))
                _lettreLecteur = lLettreLecteur;
        }

        /// <summary>
        /// Permet de récupérer et d'affecter la génération du pdf par l'appareil
        /// </summary>
        public bool ActiverGenerationPdf
        {
            get { return _activerGenerationPdf; }
            set { _activerGenerationPdf = value; }
        }

        public override Resultat Identifier()
        {
            Resultat lRetour = Resultat.Ok;
            if (!File.Exists(_lettreLecteur + "_ID"))
                return Resultat.ErreurCommunication;

            using (BinaryReader eLecteur = new BinaryReader(new FileStream(_lettreLecteur + "_ID", FileMode.Open, FileAccess.Read)))
            {
                if (eLecteur.ReadByte() >= 3)
                    eLecteur.ReadByte();
                _code = eLecteur.ReadInt32();
                _codeClasse = (Classe)((_code >> 20) & 0x0F);
                _numSerie = Protocoles.Norneren.Convertion.CalculNewNumSerieInTrame(eLecteur.ReadBytes(8), 0);
                _version = eLecteur.ReadSingle();
                _build = eLecteur.ReadUInt16();
                _infosSupplementaire = Encoding.Default.GetString(eLecteur.ReadBytes(eLecteur.ReadByte()));
                _designation = Encoding.Default.GetString(eLecteur.ReadBytes(eLecteur.ReadByte()));
            }

            if (_codeClasse != Classe.Classe70_120)
                lRetour = Resultat.AppareilNonCompatible;
            else
                MajInfosBase();
            return lRetour;
        }
    }
}
