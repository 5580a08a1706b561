using System.Windows.Forms;

namespace ElvaLia
{
    /// <summary>
    /// Contrôle hébergeant un graphique : la zone de dessin du graphique occupe tout le contrôle.
    /// </summary>
    public class UserChartControl : UserControl
    {
        private Chart pGraphique;

        public UserChartControl()
        {
            pGraphique = new Chart();
            Controls.Add(pGraphique.pictureBox_Chart);
        }

        /// <summary>
        /// Graphique affiché
        /// </summary>
        public Chart Graphique { get { return pGraphique; } }

        /// <summary>
        /// Version allégée du graphique (sans menu contextuel ni modification des séries)
        /// </summary>
        public bool LightVersion
        {
            get { return pGraphique.LightVersion; }
            set { pGraphique.LightVersion = value; }
        }

        /// <summary>
        /// Initialise le graphique à partir des séries et alarmes qui lui ont été ajoutées :
        /// séries et alarmes affichées, période, statistiques et échelles, puis le redessine.
        /// </summary>
        public void InitialisationGraphique()
        {
            pGraphique.MakeTabSelectedSeries();
            pGraphique.MakeTabSelectedAlarmes();
            pGraphique.ChartInit();
            pGraphique.pictureBox_Chart.Refresh();
        }
    }
}
