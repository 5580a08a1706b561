using System;

namespace ElvaLia
{
    /// <summary>
    /// Arguments des évènements de double clic du graphique : numéro de l'élément visé
    /// (-2 arrière-plan, -1 axe des temps, sinon id de la voie ou index de l'échelle).
    /// </summary>
    public class ChartEventArgs : EventArgs
    {
        private long pNumeroItem;

        public ChartEventArgs(long numeroItem)
        {
            pNumeroItem = numeroItem;
        }

        public long NumeroItem { get { return pNumeroItem; } }
    }
}
