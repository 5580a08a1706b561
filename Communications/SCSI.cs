using System;

namespace Communications
{
    /// <summary>
    /// Liaison avec la navette par les commandes SCSI de son lecteur de stockage de masse.
    /// Seul le constructeur est appelé ; l'échange de trames SCSI n'est pas disponible ici et reste
    /// celui de Communication (liaison fermée, aucune trame envoyée ni reçue).
    /// </summary>
    public class SCSI : Communication, ICommunication
    {
        public SCSI(string Lecteur, int ReadTimeout, int WriteTimeout)
        {
        }
    }
}
