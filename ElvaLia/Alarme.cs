/*
 * Holds one alarm's display settings and its recorded points, and works out which of those points
 * fall inside a chart's time window. FindMinMaxIndexes fills indiceMin, indiceMax and
 * nbPointsVisibles, and the three read-only visibility properties only return them. They are stale
 * until it is called again after points are added or the window changes. GetValueAt reads the
 * alarm state of one point by its position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using static ElvaLia.GraphicModule;
namespace ElvaLia
{
    public class Alarme
    {
        private long pIdAlarme;
        private string pNomAlarme="";
        private string pTexteAlarme = "";
        private bool pIsVisible = true;
        private int pindex;
        private Color pCouleurON = System.Drawing.Color.Red;
        private Color pCouleurOFF = System.Drawing.Color.LimeGreen;
        private Color pCouleurTexte = System.Drawing.Color.Black;
        private int pEch;
        /// <summary>
        /// The date checks in FindMinMaxIndexes only hold for the whole list if the points are
        /// stored in ascending order of d.
        /// </summary>
        public List<PointMesure> pointsEnregistres;
        /// <summary>
        /// These three fields are written only by FindMinMaxIndexes.
        /// </summary>
        internal int indiceMin;
        internal int indiceMax;
        internal int nbPointsVisibles;

        public long IdAlarme
        {
            get { return pIdAlarme; }
            set { pIdAlarme = value; }
        }
        public string NomAlarme
        {
            get { return pNomAlarme; }
            set { pNomAlarme = value; }
        }

        public string TexteAlarme
        {
            get { return pTexteAlarme; }
            set { pTexteAlarme = value; }
        }

        public bool IsVisible
        {
            get { return pIsVisible; }
            set { pIsVisible = value; }
        }
        
        public int Index
        {
            get { return pindex; }
            set { pindex = value; }
        }

        public Color CouleurON
        {
            get { return pCouleurON; }
            set { pCouleurON = value; }
        }

        public Color CouleurOFF
        {
            get { return pCouleurOFF; }
            set { pCouleurOFF = value; }
        }

        public Color CouleurTexte
        {
            get { return pCouleurTexte; }
            set { pCouleurTexte = value; }
        }
        public int Ech
        {
            get { return pEch; }
            set { pEch = value; }
        }
        public int IndicePremierPointVisible
        {
            get { return indiceMin; }
        }
        public int IndiceDernierPointVisible
        {
            get { return indiceMax; }
        }
        public int NombrePointsVisibles
        {
            get { return nbPointsVisibles; }
        }


        public Alarme(long idAlarme)
        {
            pIdAlarme = idAlarme;
            pointsEnregistres = new List<PointMesure>();
        }
        /// <summary>
        /// Throws if indexValue is outside pointsEnregistres; there is no bounds check.
        /// </summary>
        public bool GetValueAt(int indexValue)
        {
            return pointsEnregistres[indexValue].enAlarme;
        }
        /// <summary>
        /// Trouve les indices min et max entre lesquels les points sont visibles selon période choisie
        /// </summary>
        public void FindMinMaxIndexes(DateTime dateDebutGraphique, DateTime dateFinGraphique)
        {
            // These defaults stand for an empty list: indiceMax below indiceMin and zero visible
            // points.
            indiceMin = 0;
            indiceMax = -1;
            nbPointsVisibles = 0;
            if (pointsEnregistres.Count > 0)
            {
                // Both ends lie inside the window, so every point is visible and no search is
                // needed.
                if (pointsEnregistres[0].d >= dateDebutGraphique && pointsEnregistres[0].d <= dateFinGraphique && pointsEnregistres[pointsEnregistres.Count - 1].d >= dateDebutGraphique && pointsEnregistres[pointsEnregistres.Count - 1].d <= dateFinGraphique)
                {
                    indiceMin = 0;
                    indiceMax = pointsEnregistres.Count - 1;
                    nbPointsVisibles = pointsEnregistres.Count;
                    return;
                }
                // Every point is earlier than the window: both indices are pinned to the last
                // point and nothing counts as visible.
                if (pointsEnregistres[pointsEnregistres.Count - 1].d < dateDebutGraphique)
                {
                    indiceMin = pointsEnregistres.Count-1;
                    indiceMax = pointsEnregistres.Count - 1;
                    nbPointsVisibles = 0;
                    return;
                }

                // Every point is later than the window: both indices are pinned to the first
                // point.
                if (pointsEnregistres[0].d > dateFinGraphique)
                {
                    indiceMin = 0;
                    indiceMax = 0;
                    nbPointsVisibles = 0;
                    return;
                }
                indiceMin = 0;
                indiceMax = pointsEnregistres.Count - 1;
              
                // Stops at the first point at or after the end date, so the point just past the
                // window is kept.
                for (int t = 0; t <= pointsEnregistres.Count - 1; t++)
                {

                    if (pointsEnregistres[t].d >= dateFinGraphique)
                    {
                        indiceMax = t;
                        break;
                    }

                }
                // Stops at the last point at or before the start date, so the point just before
                // the window is kept. Example: points at 10:00, 10:05, 10:10 and 10:15 with a
                // window of 10:03 to 10:12. The forward loop gives 3 and this loop gives 0.
                for (int t = pointsEnregistres.Count - 1; t >= 0; t--)
                {
                    if (pointsEnregistres[t].d <= dateDebutGraphique)
                    {
                        indiceMin = t;
                        break;
                    }
                }
                // For the example above this gives 3 - 0 + 1 = 4. The count includes the boundary
                // points on either side of the window.
                nbPointsVisibles = indiceMax - indiceMin + 1;
            }
        }
    }
}
