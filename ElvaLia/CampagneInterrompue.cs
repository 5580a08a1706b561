using System;

namespace ElvaLia
{
    /// <summary>
    /// Interruption d'une campagne : période entre l'arrêt (DateOFF) et la reprise (DateON).
    /// </summary>
    public class CampagneInterrompue
    {
        public DateTime DateOFF { get; set; }
        public DateTime DateON { get; set; }
    }
}
