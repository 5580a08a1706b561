using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Reflection;

namespace ElvaLia
{
   public partial class Chart
   {
      #region méthodes de la classe Chart

      /// <summary>
      /// Gstion des échelles dynamiques et calcul de leur axe des ordonnées.
      /// Mise à jour des index des voies affichées dont l'échelle est visible.
      /// </summary>
      /// <param name="majMinMax">Vrai si on demande la recalcul pour toutes les voies du min et du max</param>
      /// <param name="forcerInitialisation">Vrai si on redéfinit les paramètres initiaux de zoom et de décalage de chaque échelle</param>
      /// 
      public void GestionEchelles(bool majMinMax, bool forcerInitialisation)
      {
         // With no displayed series the axes are kept but all their counts are zeroed, so no
         // voltage scale is listed in selectedEchelles.
         if (selectedSeries.Count > 0) // 13/01/2010
         {
            // Snapshot of each axis's count of visible series, taken before the counts are
            // rebuilt, so changed axes can be detected below.
            int[] oancnbvoie = new int[pChartYAxis.Count];

            if (pChartYAxis.Count > 0) // on mémorise les échelles visibles avant le réarrangement des échelles
            {
               for (int e = 0; e <= (pChartYAxis.Count - 1); e++)
               {
                  oancnbvoie[e] = (pChartYAxis[e]).nbvoies;
                  (pChartYAxis[e]).nbvoies = 0;
               }
            }

            // Each series is matched to an existing axis by name, or a new axis is appended.
            // Hidden series still get their Ech index but do not add to nbvoies.
            for (int f = 0; f <= (pChartSeries.Count - 1); f++)
            {
               bool existeECh = false;

               for (int e = 0; e <= (pChartYAxis.Count - 1); e++)
               {
                  // Shared axes are named after the unit text alone, so all series with the same
                  // unit text land on one axis.
                  if (!(pChartSeries[f]).EchelleUnique)
                  {
                     if (pChartYAxis[e].Nom == pChartSeries[f].TexteUnite)
                     {
                        existeECh = true;
                     }
                     else
                     {
                        continue;
                     }
                     (pChartSeries[f]).Ech = e;
                     if (pChartSeries[f].IsVisible)
                     {
                        ((pChartYAxis[e])).nbvoies++;
                        break;
                     }
                     else
                     {
                        break;
                     }
                  }
                  else if (pChartYAxis[e].Nom == pChartSeries[f].TexteUnite + " #" + (f + 1).ToString())
                  {
                     existeECh = true;
                     (pChartSeries[f]).Ech = e;
                     if (pChartSeries[f].IsVisible)
                     {
                        ((pChartYAxis[e])).nbvoies++;
                        break;
                     }
                     else
                     {
                        break;
                     }
                  }
               }

               // The new axis is always the last one, which is why Ech takes Count - 1.
               if (!existeECh) // on crée une échelle
               {
                  CreerEchelleVoies(f);// création d'une échelle pour la courbe f
                  (pChartSeries[f]).Ech = pChartYAxis.Count - 1;
               }
            }


            // An axis is flagged when its visible count changed. Axes created above lie beyond the
            // snapshot length, so they are always flagged.
            bool[] mes = new bool[pChartYAxis.Count];

            for (int e = 0; e <= (pChartYAxis.Count - 1); e++)// comparaison des anciens nb etsvoies et des nouveaux
            {
               mes[e] = true;
               if (e <= oancnbvoie.Length - 1)
               {
                  if ((pChartYAxis[e]).nbvoies == oancnbvoie[e])
                  {
                     mes[e] = false;
                  }
               }
            }

            // si le nbr de voies a changé pour une échelle on recalcule son Min et son Max
            // si viens d'être créée, même si il n'y a pas de données, on recalcule le Min
            // et Max pour qu'il soit différent du Min et du Max de l'échelle précedente ou par défaut
            // afin que la division par zero soit impossible au Paint dans l'affichage des axes.
            // Par contre rester en cohérence avec les calculs des stats pour éviter de fausser le 
            // changement d'unité qui pourrait être mal interpreté par l'utilisateur
            for (int e = 0; e <= (pChartYAxis.Count - 1); e++)
            {
               if (mes[e] | majMinMax)
               {
                  // Min and Max must be refreshed before ValHauteAxe and ValBasseAxe copy them
                  // below.
                  MajMinMaxEchelle(e);

                  // Zoom, offsets and grid settings are reset only for changed axes or on request.
                  // A plain min/max refresh keeps the user's zoom.
                  if (mes[e] | forcerInitialisation) // redéfinir les propriétés initiales
                  {
                     YAxis adummy = pChartYAxis[e];
                     adummy.zoomY = 1.0F;
                     adummy.originY = 0;
                     adummy.decalageY = 0;
                     adummy.decalage = 0;
                     adummy.ancienY = 0.0F;
                     adummy.GridLines = false;
                     adummy.IntervalleAuto = true;
                     adummy.Subdivisions = 1;

                     adummy.ValHauteAxe = adummy.Max;
                     adummy.ValBasseAxe = adummy.Min;

                     // Writing the value back keeps the reset effective even if YAxis is a value
                     // type.
                     pChartYAxis[e] = adummy;
                  }
               }
            }
            // Only axes that show at least one visible series are drawn. Their positions here are
            // the i used by echRegions and by ZoneAction.echelleVoies + i.
            selectedEchelles.Clear();

            for (int e = 0; e <= (pChartYAxis.Count - 1); e++)
            {
               if (pChartYAxis[e].nbvoies > 0) // mise à jour des index des voies affichées dont l'échelle est visible
               {
                  selectedEchelles.Add(e);
               }
            }
         }
         else
         {
            selectedEchelles.Clear();
            for (int e = 0; e <= (pChartYAxis.Count - 1); e++)
            {
               (pChartYAxis[e]).nbvoies = 0;
            }
         }

         // Si échelle des alarmes
         if (selectedAlarmes.Count > 0)
         {
            // At most one alarm axis is appended, and it goes after the unit scales.
            for (int e = 0; e <= (pChartYAxis.Count - 1); e++)
            {
               // On prend la première échelle d'alarmes visible dans le passé
               if (pChartYAxis[e].EchelleAlarmes)
               {
                  selectedEchelles.Add(e);
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Création d'une nouvelle échelle verticale lorsqu'il y a une nouvelle voie affichée
      /// </summary>
      /// <param name="numVoieReference">Numéro du graphe pris comme référence pour pour les paramètres de l'échelle à créer</param>
      /// 
      private void CreerEchelleVoies(int numVoieReference)
      {
         YAxis yaxis1 = new YAxis();
         yaxis1.EchelleAlarmes = false;
         yaxis1.CouleurAxe = pChartSeries[numVoieReference].CouleurVoie;
         yaxis1.Unite = pChartSeries[numVoieReference].Unite;
         yaxis1.UniteLibre = pChartSeries[numVoieReference].TexteUnite;
         yaxis1.Nom = pChartSeries[numVoieReference].TexteUnite;
         // A dedicated axis takes the "#n" suffix so that GestionEchelles can find it again by
         // name for this series only.
         yaxis1.EchelleDediee = pChartSeries[numVoieReference].EchelleUnique;

         if (yaxis1.EchelleDediee)
         {
            yaxis1.Nom = yaxis1.Nom + " #" + (numVoieReference + 1).ToString();
         }

         // The axis starts with one series and the reference series' min and max, so its range
         // comes from real data as soon as it is created.
         yaxis1.nbvoies = 1;
         yaxis1.Max = pChartSeries[numVoieReference].pValMax;
         yaxis1.Min = pChartSeries[numVoieReference].pValMin;

         pChartYAxis.Add(yaxis1);
      }

      /// <summary>
      /// Création d'une échelle verticale des alarmes pour toutes les voies affichées ayant des limites
      /// </summary>
      private void CreerEchelleAlarmes()
      {
         YAxis yaxis1 = new YAxis();
         yaxis1.EchelleAlarmes = true;
         yaxis1.CouleurAxe = Color.Black;
         // -1 marks the alarm axis as having no measurement unit. Its fixed -2..2 range is never
         // derived from data.
         yaxis1.Unite = -1;
         yaxis1.UniteLibre = ""; // 14/01/2010
         yaxis1.Nom = "Alarmes";
         yaxis1.EchelleDediee = false;
         yaxis1.nbvoies = 0;
         yaxis1.Max = 2.0D;
         yaxis1.Min = -2.0D;
         pChartYAxis.Add(yaxis1);
      }

      /// <summary>
      /// Change les couleurs des échelles en fonction des couleurs des voies
      /// </summary>
      /// 
      public void ColorierEchelles()
      {
         for (int e = 0; e <= (pChartYAxis.Count - 1); e++)
         {
            for (int f = 0; f <= (pChartSeries.Count - 1); f++)
            {
               // The axis takes the colour of the first series pointing to it. An axis with no
               // series keeps its colour.
               if (pChartSeries[f].Ech == e)
               {
                  pChartYAxis[e].CouleurAxe = pChartSeries[f].CouleurVoie;
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Calcule l'index min et max des X pour les points visibles à l'écran de chaque voie
      /// </summary>
      private void FindVisiblePoints()
      {
         for (int z = 0; z <= (pChartSeries.Count - 1); z++)
         {
            pChartSeries[z].FindMinMaxIndexes(firstVisibleDate, lastVisibleDate);
         }
      }

      /// <summary>
      /// Appel le calcul de toutes les stats totale, affichée, des plages et par unité MKT de toutes les voies 
      /// </summary>
      /// 
      public void CalculStats(bool calculStatsGlobales, bool calculStatsPeriodeAffichee, bool calculStatsPlages, bool calculMKT, bool calculStatsAlarmes, bool calculIndiceConfinement)
      {
         // The other statistics run only inside this block, and the event fires only here. Asking
         // only for MKT, alarms or confinement does nothing.
         if (calculStatsGlobales || calculStatsPeriodeAffichee || calculStatsPlages)
         {
            Serie serie;

            for (int i = 0; i < pChartSeries.Count; i++)
            {
               serie = pChartSeries[i];
               CalculStatsCommunes(serie, calculStatsGlobales, calculStatsPeriodeAffichee, calculStatsPlages);
               if (calculMKT && serie.CalculPossibleMKT)
                  CalculStatsMKT(serie, calculStatsGlobales, calculStatsPeriodeAffichee, calculStatsPlages);
               if (calculStatsAlarmes)
               {
                  if (serie.ShowLimitB || serie.ShowLimitH)
                     CalculStatsAlarmes(serie, calculStatsGlobales, calculStatsPeriodeAffichee, calculStatsPlages);
               }
               if (calculIndiceConfinement && serie.IsCO2)
                  CalculStatsIndiceDeConfinement(serie, calculStatsGlobales, calculStatsPeriodeAffichee, calculStatsPlages);
            }

            OnChartStatsChanged(new EventArgs());
         }
      }

      /// <summary>
      /// Calcul des valeurs statistiques des coubrbes
      /// </summary>
      /// 
      private void CalculStatsCommunes(Serie serie, bool calculStatsGlobales, bool calculStatsPeriodeAffichee, bool calculStatsPlages)
      {
         int i1 = 0;
         int i2 = serie.pointsEnregistres.Count - 1;
         float f1 = 0.0F;
         float f2 = 0.0F;
         float f3 = 0.0F;

         // Remet à zéro puis calcul les statistiques
         if (calculStatsGlobales)
         {
            // 98765.43 marks a statistic as not yet computed. The first valid point overwrites min
            // and max, and mean and deviation stay at the marker when no valid point exists.
            serie.pNbVal = 0; serie.pValSom = 0; serie.pValMin = 98765.43F; serie.pValMax = 98765.43F; serie.pValMoy = 98765.43F; serie.pEcartType = 98765.43F;
         }

         if (calculStatsPeriodeAffichee)
         {
            serie.pNbVal_t = 0; serie.pValSom_t = 0; serie.pValMin_t = 98765.43F; serie.pValMax_t = 98765.43F; serie.pValMoy_t = 98765.43F; serie.pEcartType_t = 98765.43F;
         }

         if (calculStatsPlages)
         {
            serie.pNbVal_p = 0; serie.pValSom_p = 0; serie.pValMin_p = 98765.43F; serie.pValMax_p = 98765.43F; serie.pValMoy_p = 98765.43F; serie.pEcartType_p = 98765.43F;
         }

         // When only the visible period is asked for, the scan is narrowed to indiceMin..indiceMax
         // from FindMinMaxIndexes. Otherwise the whole record is scanned and visible points are
         // picked by date.
         if (calculStatsPeriodeAffichee && !calculStatsGlobales && !calculStatsPlages)
         {
            i1 = serie.indiceMin;
            i2 = serie.indiceMax;
         }

         for (int i = i1; i <= i2; i++)//somme, min, max et moyenne
         {
            GraphicModule.PointMesure ptm = serie.pointsEnregistres[i];

            if (ptm.IsValid)
            {
               if (calculStatsGlobales)
               {
                  if (((serie.pValMin == 98765.43F)) || (ptm.p < serie.pValMin)) { serie.pValMin = ptm.p; }
                  if (((serie.pValMax == 98765.43F)) || (ptm.p > serie.pValMax)) { serie.pValMax = ptm.p; }
                  serie.pValSom = serie.pValSom + ptm.p; serie.pNbVal++;
               }

               if (calculStatsPeriodeAffichee && ptm.d >= firstVisibleDate && ptm.d <= lastVisibleDate)
               {
                  if (((serie.pValMin_t == 98765.43F)) || (ptm.p < serie.pValMin_t)) { serie.pValMin_t = ptm.p; }
                  if (((serie.pValMax_t == 98765.43F)) || (ptm.p > serie.pValMax_t)) { serie.pValMax_t = ptm.p; }
                  serie.pValSom_t = serie.pValSom_t + ptm.p; serie.pNbVal_t++;
               }

               if (calculStatsPlages)
               {
                  // The break counts a point once even when it falls inside several overlapping
                  // ranges.
                  foreach (PlageTemps p in pChartPlages)
                  {
                     if (p.IsValid && p.IsInPlage(ptm.d))
                     {
                        if (((serie.pValMin_p == 98765.43F)) || (ptm.p < serie.pValMin_p)) { serie.pValMin_p = ptm.p; }
                        if (((serie.pValMax_p == 98765.43F)) || (ptm.p > serie.pValMax_p)) { serie.pValMax_p = ptm.p; }
                        serie.pValSom_p = serie.pValSom_p + ptm.p; serie.pNbVal_p++;
                        break;
                     }
                  }
               }
            }
         }

         if (calculStatsGlobales)
         {
            if (serie.pNbVal > 0) { serie.pValMoy = serie.pValSom / serie.pNbVal; }
         }

         if (calculStatsPeriodeAffichee)
         {
            if (serie.pNbVal_t > 0) { serie.pValMoy_t = serie.pValSom_t / serie.pNbVal_t; }
         }

         if (calculStatsPlages)
         {
            if (serie.pNbVal_p > 0) { serie.pValMoy_p = serie.pValSom_p / serie.pNbVal_p; }
         }

         // A second pass is needed because the deviation uses the mean computed by the first pass.
         for (int j = i1; j <= i2; j++) // variance
         {
            GraphicModule.PointMesure ptm = serie.pointsEnregistres[j];

            if (ptm.IsValid)
            {
               if (calculStatsGlobales)
               {
                  f1 = f1 + Convert.ToSingle(Math.Pow(ptm.p - serie.pValMoy, 2));
               }

               if (calculStatsPeriodeAffichee && ptm.d >= firstVisibleDate && ptm.d <= lastVisibleDate)
               {
                  f2 = f2 + Convert.ToSingle(Math.Pow(ptm.p - serie.pValMoy_t, 2));
               }

               if (calculStatsPlages)
               {
                  foreach (PlageTemps p in pChartPlages)
                  {
                     if (p.IsValid && p.IsInPlage(ptm.d))
                     {
                        f3 = f3 + Convert.ToSingle(Math.Pow(ptm.p - serie.pValMoy_p, 2));
                        break;
                     }
                  }
               }
            }
         }

         if (calculStatsGlobales)
         {
            // Population deviation, dividing by N and not N-1. For values 1, 2 and 3 the mean is 2
            // and the deviation is sqrt(2/3) ≈ 0.816.
            if (serie.pNbVal > 0) { serie.pEcartType = Convert.ToSingle(Math.Sqrt(f1 / serie.pNbVal)); }
         }

         if (calculStatsPeriodeAffichee)
         {
            if (serie.pNbVal_t > 0) { serie.pEcartType_t = Convert.ToSingle(Math.Sqrt(f2 / serie.pNbVal_t)); }
         }

         if (calculStatsPlages)
         {
            if (serie.pNbVal_p > 0) { serie.pEcartType_p = Convert.ToSingle(Math.Sqrt(f3 / serie.pNbVal_p)); }
         }
      }

      /// <summary>
      /// Calcul des valeurs statistiques des coubrbes en MKT
      /// </summary>
      /// 
      private void CalculStatsMKT(Serie serie, bool calculStatsGlobales, bool calculStatsPeriodeAffichee, bool calculStatsPlages)
      {
         int i1 = 0;
         int i2 = serie.pointsEnregistres.Count - 1;
         // b/e ≈ 10000 K is the ratio used by the mean kinetic temperature formula. Only the ratio
         // matters, because b and e always appear as b/e.
         float b = 83.14472F;
         float e = 0.008314473F;
         float temp = 0.0F;
         float sombrut = 0.0F;
         float sombrut_t = 0.0F;
         float sombrut_p = 0.0F;

         // Remet à zéro puis calcul les statistiques
         if (calculStatsGlobales)
         {
            serie.pValMKT = 98765.43F;
         }

         if (calculStatsPeriodeAffichee)
         {
            serie.pValMKT_t = 98765.43F;
         }

         if (calculStatsPlages)
         {
            serie.pValMKT_p = 98765.43F;
         }

         if (calculStatsPeriodeAffichee && !calculStatsGlobales && !calculStatsPlages)
         {
            i1 = serie.indiceMin;
            i2 = serie.indiceMax;
         }

         for (int i = i1; i <= i2; i++)
         {
            GraphicModule.PointMesure ptm = serie.pointsEnregistres[i];

            if (ptm.IsValid)
            {
               // Conversion en Kelvins systématique
               if (serie.Unite == (int)Units.UnitesGenerales.C) // °C
                  temp = (((ptm.p))) + 273.15F; // °c → Kelvins
               else if (serie.Unite == (int)Units.UnitesGenerales.F) // °F
                  temp = ((((ptm.p))) + 459.67F) / 1.8F; // °F → Kelvins
               else
                  temp = ptm.p;

               if (calculStatsGlobales)
               {
                  sombrut = sombrut + Convert.ToSingle(Math.Exp(-b / (e * temp)));
               }

               if (calculStatsPeriodeAffichee && ptm.d >= firstVisibleDate && ptm.d <= lastVisibleDate)
               {
                  sombrut_t = sombrut_t + Convert.ToSingle(Math.Exp(-b / (e * temp)));
               }

               if (calculStatsPlages)
               {
                  foreach (PlageTemps p in pChartPlages)
                  {
                     if (p.IsValid && p.IsInPlage(ptm.d))
                     {
                        sombrut_p = sombrut_p + Convert.ToSingle(Math.Exp(-b / (e * temp)));
                        break;
                     }
                  }
               }
            }
         }

         if (calculStatsGlobales)
         {
            // MKT = (b/e) / -ln(mean of exp(-(b/e)/T)). If every point is 298.15 K, the mean of
            // the exponentials is exp(-10000/298.15), so the result is 298.15 K again. The result
            // is then converted back to the series unit.
            serie.pValMKT = Convert.ToSingle(b / e / (-1.0D * Math.Log((double)(sombrut / (double)(serie.NbVal))))); // j ustifié par approx de l'exp en O(x²) avec un intervalle entre mesures inférieur ou égal à 15mn

            // retour d'une moyenne en Celsius si nécessaire
            if (serie.Unite == (int)Units.UnitesGenerales.C) // °C
               serie.pValMKT = serie.pValMKT - 273.15F; // kelvins → °c
            else if (serie.Unite == (int)Units.UnitesGenerales.F) // °F
               serie.pValMKT = serie.pValMKT * 1.8F - 459.67F; // kelvins → °F
         }

         if (calculStatsPeriodeAffichee)
         {
            serie.pValMKT_t = Convert.ToSingle(b / e / (-1.0D * Math.Log((double)(sombrut_t / (double)(serie.NbVal_t))))); // j ustifié par approx de l'exp en O(x²) avec un intervalle entre mesures inférieur ou égal à 15mn

            // retour d'une moyenne en Celsius si nécessaire
            if (serie.Unite == (int)Units.UnitesGenerales.C) // °C
               serie.pValMKT_t = serie.pValMKT_t - 273.15F; // kelvins → °c
            else if (serie.Unite == (int)Units.UnitesGenerales.F) // °F
               serie.pValMKT_t = serie.pValMKT_t * 1.8F - 459.67F; // kelvins → °F
         }

         if (calculStatsPlages && serie.pNbVal_p > 0)
         {
            serie.pValMKT_p = Convert.ToSingle(b / e / (-1.0D * Math.Log((double)(sombrut_p / (double)(serie.NbVal_p))))); // j ustifié par approx de l'exp en O(x²) avec un intervalle entre mesures inférieur ou égal à 15mn

            // retour d'une moyenne en Celsius si nécessaire
            if (serie.Unite == (int)Units.UnitesGenerales.C) // °C
               serie.pValMKT_p = serie.pValMKT_p - 273.15F; // kelvins → °c
            else if (serie.Unite == (int)Units.UnitesGenerales.F) // °F
               serie.pValMKT_p = serie.pValMKT_p * 1.8F - 459.67F; // kelvins → °F
         }
      }

      /// <summary>
      /// Calcul des valeurs statistiques des coubrbes par rapport à leur alarmes basses et hautes
      /// </summary>
      /// 
      private void CalculStatsAlarmes(Serie serie, bool calculStatsGlobales, bool calculStatsPeriodeAffichee, bool calculStatsPlages)
      {
         int i1 = 0;
         int i2 = serie.pointsEnregistres.Count - 1;

         // Current run lengths of consecutive points above or below a limit. Each scope keeps its
         // own counters because each scope skips different points.
         int curMaxSH = 0;
         int curMaxSB = 0;

         int curMaxSH_t = 0;
         int curMaxSB_t = 0;

         int curMaxSH_p = 0;
         int curMaxSB_p = 0;

         // Remet à zéro puis calcul les statistiques
         if (calculStatsGlobales)
         {
            serie.pNbValMaxSB = 0; serie.pNbValMaxSH = 0; serie.pNbValNorm = 0; serie.pNbValMaxSB = 0; serie.pNbValMaxSH = 0; serie.pNbValSH = 0; serie.pNbValSB = 0;
         }

         if (calculStatsPeriodeAffichee)
         {
            serie.pNbValMaxSB_t = 0; serie.pNbValMaxSH_t = 0; serie.pNbValNorm_t = 0; serie.pNbValMaxSB_t = 0; serie.pNbValMaxSH_t = 0; serie.pNbValSH_t = 0; serie.pNbValSB_t = 0;
         }

         if (calculStatsPlages)
         {
            serie.pNbValMaxSB_p = 0; serie.pNbValMaxSH_p = 0; serie.pNbValNorm_p = 0; serie.pNbValMaxSB_p = 0; serie.pNbValMaxSH_p = 0; serie.pNbValSH_p = 0; serie.pNbValSB_p = 0;
         }

         if (calculStatsPeriodeAffichee && !calculStatsGlobales && !calculStatsPlages)
         {
            i1 = serie.indiceMin;
            i2 = serie.indiceMax;
         }

         for (int i = i1; i <= i2; i++)
         {
            GraphicModule.PointMesure ptm = serie.pointsEnregistres[i];

            if (ptm.IsValid)
            {
               if (calculStatsGlobales)
               {
                  // The high limit is tested first, and only when it is shown. A point counts as
                  // normal when no shown limit is crossed.
                  if (ptm.p > serie.LimitH && serie.ShowLimitH)
                  {
                     serie.pNbValSH++; curMaxSH++; curMaxSB = 0;
                  }
                  else if (ptm.p < serie.LimitB && serie.ShowLimitB)
                  {
                     serie.pNbValSB++; curMaxSH = 0; curMaxSB++;
                  }
                  else
                  {
                     serie.pNbValNorm++; curMaxSB = 0; curMaxSH = 0;
                  }

                  // The longest run is kept as the maximum of the running counts. For example,
                  // high, high, normal, high gives a longest high run of 2.
                  if (curMaxSH > serie.pNbValMaxSH) { serie.pNbValMaxSH = curMaxSH; }
                  if (curMaxSB > serie.pNbValMaxSB) { serie.pNbValMaxSB = curMaxSB; }
               }

               if (calculStatsPeriodeAffichee && ptm.d >= firstVisibleDate && ptm.d <= lastVisibleDate)
               {
                  if (ptm.p > serie.LimitH && serie.ShowLimitH)
                  {
                     serie.pNbValSH_t++; curMaxSH_t++; curMaxSB_t = 0;
                  }
                  else if (ptm.p < serie.LimitB && serie.ShowLimitB)
                  {
                     serie.pNbValSB_t++; curMaxSH_t = 0; curMaxSB_t++;
                  }
                  else
                  {
                     serie.pNbValNorm_t++; curMaxSB_t = 0; curMaxSH_t = 0;
                  }

                  if (curMaxSH_t > serie.pNbValMaxSH_t) { serie.pNbValMaxSH_t = curMaxSH_t; }
                  if (curMaxSB_t > serie.pNbValMaxSB_t) { serie.pNbValMaxSB_t = curMaxSB_t; }
               }

               if (calculStatsPlages)
               {
                  foreach (PlageTemps p in pChartPlages)
                  {
                     if (p.IsValid && p.IsInPlage(ptm.d))
                     {
                        if (ptm.p > serie.LimitH && serie.ShowLimitH)
                        {
                           serie.pNbValSH_p++; curMaxSH_p++; curMaxSB_p = 0;
                        }
                        else if (ptm.p < serie.LimitB && serie.ShowLimitB)
                        {
                           serie.pNbValSB_p++; curMaxSH_p = 0; curMaxSB_p++;
                        }
                        else
                        {
                           serie.pNbValNorm_p++; curMaxSB_p = 0; curMaxSH_p = 0;
                        }

                        if (curMaxSH_p > serie.pNbValMaxSH_p) { serie.pNbValMaxSH_p = curMaxSH_p; }
                        if (curMaxSB_p > serie.pNbValMaxSB_p) { serie.pNbValMaxSB_p = curMaxSB_p; }

                        // The break stops a point in overlapping ranges from being counted twice.
                        break;
                     }
                  }
               }
            }
         }
      }

      private void CalculStatsIndiceDeConfinement(Serie serie, bool calculStatsGlobales, bool calculStatsPeriodeAffichee, bool calculStatsPlages)
      {
         int i1 = 0;
         int i2 = serie.pointsEnregistres.Count - 1;
         float rS = 0.0F;
         float rE = 0.0F;
         float rS_t = 0.0F;
         float rE_t = 0.0F;
         float rS_p = 0.0F;
         float rE_p = 0.0F;

         // Remet à zéro puis calcul les statistiques
         if (calculStatsGlobales)
         {
            serie.pNbValInfEgal1000 = 0; serie.pNbValSup1000InfEgal1700 = 0; serie.pNbValSup1700 = 0;
         }

         if (calculStatsPeriodeAffichee)
         {
            serie.pNbValInfEgal1000_t = 0; serie.pNbValSup1000InfEgal1700_t = 0; serie.pNbValSup1700_t = 0;
         }

         if (calculStatsPlages)
         {
            serie.pNbValInfEgal1000_p = 0; serie.pNbValSup1000InfEgal1700_p = 0; serie.pNbValSup1700_p = 0;
         }

         if (calculStatsPeriodeAffichee && !calculStatsGlobales && !calculStatsPlages)
         {
            i1 = serie.indiceMin;
            i2 = serie.indiceMax;
         }

         for (int i = i1; i <= i2; i++)
         {
            GraphicModule.PointMesure ptm = serie.pointsEnregistres[i];

            if (ptm.IsValid)
            {
               if (calculStatsGlobales)
               {
                  // Three bands: at most 1000, above 1000 up to 1700, and above 1700. Every valid
                  // point falls in exactly one band.
                  if (ptm.p <= 1000) // valeur idéale de confinement 
                  {
                     serie.pNbValInfEgal1000++;
                  }
                  else if (ptm.p > 1000 && ptm.p <= 1700) // valeur non adapté à la présence humaine
                  {
                     serie.pNbValSup1000InfEgal1700++;
                  }
                  else if (ptm.p > 1700) // valeur dangereuse, perturbe le cerveau
                  {
                     serie.pNbValSup1700++;
                  }
               }

               if (calculStatsPeriodeAffichee && ptm.d >= firstVisibleDate && ptm.d <= lastVisibleDate)
               {
                  if (ptm.p <= 1000) // valeur idéale de confinement 
                  {
                     serie.pNbValInfEgal1000_t++;
                  }
                  else if (ptm.p > 1000 && ptm.p <= 1700) // valeur non adapté à la présence humaine
                  {
                     serie.pNbValSup1000InfEgal1700_t++;
                  }
                  else if (ptm.p > 1700) // valeur dangereuse, perturbe le cerveau
                  {
                     serie.pNbValSup1700_t++;
                  }
               }

               if (calculStatsPlages)
               {
                  foreach (PlageTemps p in pChartPlages)
                  {
                     if (p.IsValid && p.IsInPlage(ptm.d))
                     {
                        if (ptm.p <= 1000) // valeur idéale de confinement 
                        {
                           serie.pNbValInfEgal1000_p++;
                        }
                        else if (ptm.p > 1000 && ptm.p <= 1700) // valeur non adapté à la présence humaine
                        {
                           serie.pNbValSup1000InfEgal1700_p++;
                        }
                        else if (ptm.p > 1700) // valeur dangereuse, perturbe le cerveau
                        {
                           serie.pNbValSup1700_p++;
                        }

                        break;
                     }
                  }
               }
            }
         }

         // The index is skipped, keeping its previous value, when no point was classified in the
         // scope.
         if (calculStatsGlobales && serie.NbValInfEgal1000 + serie.NbValSup1000InfEgal1700 + serie.NbValSup1700 > 0)
         {
            rS = (float)serie.NbValSup1000InfEgal1700 / (float)(serie.NbValInfEgal1000 + serie.NbValSup1000InfEgal1700 + serie.NbValSup1700);
            rE = (float)serie.NbValSup1700 / (float)(serie.NbValInfEgal1000 + serie.NbValSup1000InfEgal1700 + serie.NbValSup1700);
            // ICONE = (2.5 / log10 2) * log10(1 + rS + 3rE), which ranges from 0 to 5. For
            // example, rS = 0.5 and rE = 0 give about 8.30 × 0.176 ≈ 1.46, and rE = 1 gives 5.
            serie.pICONE = Convert.ToSingle((2.5 / Math.Log10(2)) * Math.Log10(1 + rS + 3 * rE));
         }

         if (calculStatsPeriodeAffichee && serie.NbValInfEgal1000_t + serie.NbValSup1000InfEgal1700_t + serie.NbValSup1700_t > 0)
         {
            rS_t = (float)serie.NbValSup1000InfEgal1700_t / (float)(serie.NbValInfEgal1000_t + serie.NbValSup1000InfEgal1700_t + serie.NbValSup1700_t);
            rE_t = (float)serie.NbValSup1700_t / (float)(serie.NbValInfEgal1000_t + serie.NbValSup1000InfEgal1700_t + serie.NbValSup1700_t);
            serie.pICONE_t = Convert.ToSingle((2.5 / Math.Log10(2)) * Math.Log10(1 + rS_t + 3 * rE_t));
         }

         if (calculStatsPlages && serie.NbValInfEgal1000_p + serie.NbValSup1000InfEgal1700_p + serie.NbValSup1700_p > 0)
         {
            rS_p = (float)serie.NbValSup1000InfEgal1700_p / (float)(serie.NbValInfEgal1000_p + serie.NbValSup1000InfEgal1700_p + serie.NbValSup1700_p);
            rE_p = (float)serie.NbValSup1700_p / (float)(serie.NbValInfEgal1000_p + serie.NbValSup1000InfEgal1700_p + serie.NbValSup1700_p);
            serie.pICONE_p = Convert.ToSingle((2.5 / Math.Log10(2)) * Math.Log10(1 + rS_p + 3 * rE_p));
         }
      }

      /// <summary>
      /// Calcul des stats globales de toutes les courbes visibles
      /// </summary>
      /// 
      public void CalculStatsGlobales()
      {
         // Globals and ranges are computed together, so the whole record is scanned once.
         CalculStats(true, false, true, true, true, true);
      }

      /// <summary>
      /// Calcul des stats des courbes à l'affichage
      /// </summary>
      /// 
      public void CalculStatsAffichage()
      {
         // Only the visible period is computed, so the scan is limited to the visible indices of
         // each series.
         CalculStats(false, pUseStatsAffichage, false, true, true, true);
      }

      private void pictureBox_Chart_Paint(object sender, PaintEventArgs e)
      {
         Graphics painter = e.Graphics;

         // A pending time bound request is applied once, at the next paint, and then cleared.
         if (pChartXAxis.borner)
         {
            BornerTemps(pChartXAxis.borneDebut, pChartXAxis.borneFin);
            pChartXAxis.borner = false;
         }

         this.TraceGraphique(painter, pictureBox_Chart.Bounds, false, true);

         // Raise the ChartPaint event.
         this.OnChartPaint(new PaintEventArgs(painter, pictureBox_Chart.Bounds));
      }
      /// <summary>
      /// Actualise l'affichage du graphique lorsque les dimensions de la picture
      /// box à laquelle il est affecté est redimensionnée.
      /// </summary>
      /// 
      private void pictureBox_Chart_Resize(object sender, EventArgs e)
      {
         pictureBox_Chart.Refresh();
      }
      /// <summary>
      /// Si le clic se produit dans une échelle verticale, on ouvre une boîte de dialogue
      /// pour permettre la modification de ses propriétés
      /// </summary>
      /// 
      private void pictureBox_Chart_DoubleClick(object sender, EventArgs e)
      {
         try
         {
            // Double clicks act only in arrow mode. The id -2 stands for the background and -1 for
            // the time axis, while a series sends its IdVoie.
            if (RadioArrow)
            {
               if (this.GraphRegion.IsVisible((float)clicX, (float)clicY))
               {
                  if (voieSurlignee == -1)
                  {
                     this.OnDoubleClickArrierePlan(new ChartEventArgs(-2));
                  }
                  else
                  {
                     long id = 0;
                     id = pChartSeries[voieSurlignee].IdVoie;
                     this.OnDoubleClickSerie(new ChartEventArgs(id));
                  }
               }
               else if (timeLocRegion.IsVisible((float)clicX, (float)clicY))
               {
                  this.OnDoubleClickAbscisse(new ChartEventArgs(-1));
               }
               else if (topRegion.IsVisible((float)clicX, (float)clicY))
               {
                  this.OnDoubleClickArrierePlan(new ChartEventArgs(-2));
               }
               else
               {
                  // echRegions is indexed in the same order as selectedEchelles, so the matching
                  // scale number is selectedEchelles[i].
                  for (int i = 0; i <= (selectedEchelles.Count) - 1; i++)
                  {
                     if (echRegions[i].IsVisible((float)clicX, (float)clicY))
                     {
                        this.OnDoubleClickEchelle(new ChartEventArgs(selectedEchelles[i]));
                        break;
                     }
                  }
               }
            }
         }
         catch (Exception)
         {
         }

         // The chart is repainted even when an exception was swallowed above.
         pictureBox_Chart.Refresh();
      }
      /// <summary>
      /// Selon l'action sélectionnée par l'utilisateur et la position du pointeur
      /// de la souris lors du clic.
      /// </summary>
      /// 
      private void pictureBox_Chart_MouseDown(object sender, MouseEventArgs e)
      {
         // The Graphics object is disposed at the end whatever branch runs, since the catch does
         // not rethrow.
         Graphics g = pictureBox_Chart.CreateGraphics();

         try
         {
            clicX = e.X;
            clicY = e.Y;

            if (useCursorNote)
            {
               if (e.Button == MouseButtons.Left)
               {
                  this.TraiterMouseDownNote(g, e);
               }
            }
            else
            {
               // Déplace l'image du graphe avec la souris
               if (e.Button == MouseButtons.Left)
               {
                  if (RadioHand)
                  {
                     this.TraiterMouseDownTranslation(g, e);
                  }
                  else
                  {
                     bool annotationsTraitees = false;

                     // Déplace les pointeurs sous les courbes et affiche leurs valeurs
                     // + dans la courbe la plus proche les pointeurs en magnétique + sélection de la voie avec la curseur
                     if (RadioArrow || RadioCurseur)
                     {
                        if (e.Button == MouseButtons.Left && GraphRegion.IsVisible((float)e.X, (float)e.Y))
                        {
                           this.TraiterMouseDownPointeur(g, e);
                        }
                        else if (RadioArrow && topRegion.IsVisible((float)e.X, (float)e.Y))
                        {
                           // A left click in the top band with the arrow opens the annotations.
                           // The zoom handling is then skipped.
                           this.FindAnnotationsGraphique(g, new Point(e.X, e.Y), true, true);
                           annotationsTraitees = true;
                        }
                     }

                     if (!annotationsTraitees)
                     {
                        if (RadioZoom)
                        {
                           // Zoome la partie cerclée de rouge dans la direction du trait rouge horiz ou vert
                           this.TraiterMouseDownZoomP(g, e);
                        }
                        else
                        if (RadioZoomM || RadioZoomD)
                        {
                           if (e.Button == MouseButtons.Left)
                           {
                              // Zoome vers les courbes visibles seules à la pointe de la souris
                              this.TraiterMouseDownZoomMD(g, e);
                           }
                        }
                     }
                  }
               }

               // Raise the RightMouseDown event
               // On annule un tracé de rectangle zoom de rclic avant de mettre le menu contextuel
               // clic droit dans l'application parente
               if (e.Button == MouseButtons.Right)
               {
                  // A right click first cancels a zoom rectangle being drawn. The context menu
                  // event is raised only when none is shown.
                  if (affCadreZoomGraph)
                  {
                     affCadreZoomGraph = false;
                     rectCadreZoomGraph.Width = 0;
                     rectCadreZoomGraph.Height = 0;
                     pictureBox_Chart.Refresh();
                  }
                  else
                     this.OnRightMouseDown(e);
               }
            }
         }
         catch (Exception)
         {
         }

         g.Dispose();
      }

      /// <summary>
      /// Méthode de Chart évaluant si la souris est sur l'un des pointeurs des courbes ou si 
      /// la souris est active.
      /// </summary>
      /// <param name="e">ButtonClick et coordonnées de la souris</param>
      /// 
      private void TraiterMouseDownNote(Graphics g, MouseEventArgs e)
      {
         DateTime dateClick;
         Region regionSerie;
         GraphicsPath gP;
         float posX;
         float posY;
         double transXAxis;

         // Converts the click's pixel X into a date. The pixel offset plus originX is scaled by
         // periodeSec over the graph width times zoomX. For example, at zoomX 1, the middle of the
         // graph gives debutPeriode plus half of periodeSec.
         dateClick = this.debutPeriode.AddSeconds(((pChartXAxis.originX + (e.X - this.GraphRegion.GetBounds(g).Left)) * this.periodeSec) / (this.GraphRegion.GetBounds(g).Width * pChartXAxis.zoomX));

         // On cherche d'abord les pointeurs des voies sélectionnées
         this.FindPointeursX(dateClick, false, true);

         for (int i = 0; i <= (selectedSeries.Count) - 1; i++)
         {
            Serie serie;

            serie = pChartSeries[selectedSeries[i]];
            // pointeurX is -1 when FindPointeursX found no point for this series.
            if (serie.pointeurX > -1)
            {
               transXAxis = this.GraphRegion.GetBounds(g).X;

               //en supposant que les points sont contigus et non distants aléatoirement
               posX = (float)(transXAxis +
                  serie.pointsEnregistres[serie.pointeurX].d.Subtract(this.debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
               posY = (float)(this.GraphRegion.GetBounds(g).Top
                  + this.GraphRegion.GetBounds(g).Height * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY
                  + pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH
                  - pChartSeries[selectedSeries[i]].GetValueAt(pChartSeries[selectedSeries[i]].pointeurX) * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH
                  - pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY
                  - ((pChartYAxis[pChartSeries[selectedSeries[i]].Ech])).originY);

               gP = new GraphicsPath();
               // The series pointer is hit when the click lies within a 30-pixel circle, a
               // 15-pixel radius around the point.
               gP.AddEllipse(posX - 15.0F, posY - 15.0F, 30.0F, 30.0F);
               regionSerie = new Region(gP);

               // Si on clique sur le pointeur d'une courbe, on ajoute une note
               if (regionSerie.IsVisible((float)e.X, (float)e.Y))
               {
                  this.AjouterNote(serie.pointsEnregistres[serie.pointeurX].d, selectedSeries[i]);
                  break;
               }
            }

            // Reached only when no pointer was hit, because a hit breaks out first. The note then
            // goes to the pointed date with no series (-1).
            if (i == selectedSeries.Count - 1)
            {
               // sinon on ajoute la date pointée par le click
               this.AjouterNote(datePointee, -1);
            }
         }
      }

      /// <summary>
      /// Méthode de Chart évaluant la souris dans la zone des courbes ou dans l'une des
      /// plages de l'axe vertical.
      /// </summary>
      /// <param name="e">ButtonClick et coordonnées de la souris</param>
      /// 
      private void TraiterMouseDownTranslation(Graphics g, MouseEventArgs e)
      {
         if (this.GraphRegion.IsVisible(e.X, e.Y))
         {
            expAction = ZoneAction.graphique;
            pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHand.ico"));
            pChartXAxis.ancienX = e.X;
            // The start Y is stored on every visible scale, so dragging the graph moves all of
            // them together.
            for (int i = 0; i <= (selectedEchelles.Count) - 1; i++)
            {
               pChartYAxis[selectedEchelles[i]].ancienY = e.Y;
            }
         }
         else if (timeLocRegion.IsVisible(e.X, e.Y))
         {
            expAction = ZoneAction.axeTemps;
            pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHandH.ico"));
            pChartXAxis.ancienX = e.X;
         }
         else
         {
            bool dansEchelle = false;

            for (int i = 0; i <= (selectedEchelles.Count) - 1; i++)
            {
               if (echRegions[i].IsVisible(e.X, e.Y))
               {
                  if (e.Button == MouseButtons.Left)
                  {
                     // The dragged scale is encoded as an offset from echelleVoies. i is its
                     // position in selectedEchelles, not the axis index.
                     expAction = ZoneAction.echelleVoies + i;
                     pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHandV.ico"));
                     pChartYAxis[selectedEchelles[i]].ancienY = e.Y;
                  }
                  dansEchelle = true;
                  break;
               }
            }

            // A click outside every zone clears the action, so a later drag moves nothing.
            if (!dansEchelle)
            {
               expAction = ZoneAction.aucune;
               pictureBox_Chart.Cursor = Cursors.Arrow;
            }
         }
      }
      #endregion
   }
}
