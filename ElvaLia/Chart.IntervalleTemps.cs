/*
 * Works out the chart's time axis and draws its time-based overlays: the tick step and the first
 * aligned tick date, the zoom and origin for a chosen time window, the alarm state bands, and the
 * hatched zones where campaigns were interrupted. All of it reads and writes state held on the
 * chart: mainly pChartXAxis (TimeIntervalleIndex, TimeIntervalle, zoomX, originX, pasW,
 * decalageX), the period limits debutPeriode and finPeriode, and GraphRegion. RecadrerTemps
 * records a window on the axis and repaints, while BornerTemps turns a window into zoomX and
 * originX. Both drawing methods place a date on screen with the same formula (GraphRegion.X plus
 * seconds since debutPeriode times pasW, minus decalageX and originX), so alarm bands and
 * interruption zones line up with each other as the view scrolls or zooms.
 */
#region Directives
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlClient;
#endregion

namespace ElvaLia
{
    public partial class Chart
    {
        /// <summary>
        /// Picks the axis tick step and returns the date of the first tick. When IntervalleAuto is
        /// set, the span between the two visible dates chooses TimeIntervalleIndex; otherwise the
        /// index already on the axis is kept. The switch then stores the step in seconds in
        /// TimeIntervalle. Unless TempsRelatif is set, it also walks debutPeriode backwards to a
        /// calendar boundary of that step. The visible dates only measure the span, because the
        /// start always comes from debutPeriode, and the returned date is never later than
        /// debutPeriode.
        /// </summary>
        private DateTime CalculTimeIntervalle(DateTime firstVisibleDate, DateTime lastVisibleDate)
        {
            //date de début dans la zone visibles
            DateTime dateDepart = debutPeriode;
            //on arrondi la date a la seconde;
            if (!pChartXAxis.TempsRelatif)
            {
                // Steps back one millisecond at a time until the millisecond field is zero, so an
                // absolute start of 10:15:42.730 becomes 10:15:42.000 before any coarser
                // alignment. In relative time all alignment is skipped and the start stays exactly
                // debutPeriode.
                while (dateDepart.Millisecond != 0)
                    dateDepart = dateDepart.AddMilliseconds(-1);
            }            
            // Without IntervalleAuto, nothing below changes TimeIntervalleIndex, so the switch
            // uses whatever index was set earlier. An index outside 0 to 24 matches no case and
            // leaves TimeIntervalle as it was.
            if (pChartXAxis.IntervalleAuto)
            {
                //on détermine la période représentée dans les limites du graphique
                double periodeJours = lastVisibleDate.Subtract(firstVisibleDate).TotalDays;//en jours
                // All four values measure the same span in different units. The cascade below
                // picks the coarsest unit whose lower threshold the span reaches (180 days, 4
                // days, 6 hours, 6 minutes) and then narrows the step within that unit.
                double periodeHeures = lastVisibleDate.Subtract(firstVisibleDate).TotalHours;//en heures
                double periodeMinutes = lastVisibleDate.Subtract(firstVisibleDate).TotalMinutes;//en minutes
                double periodeSecondes = lastVisibleDate.Subtract(firstVisibleDate).TotalSeconds;//en secondes
                // Indexes run from 0 for 365-day ticks to 24 for one-second ticks, so a smaller
                // index means a longer step. 24 is the value held before the span is classified.
                pChartXAxis.TimeIntervalleIndex = 24;
                // Example: a 300-day span is at least 240 and under 480, giving index 2 (90-day
                // ticks). A span of 960 days or more gets yearly ticks.
                if (periodeJours >= 180)
                {
                    //on calcule le nombre d'intervalles dans la période visible
                    if (periodeJours < 240)
                    {
                        pChartXAxis.TimeIntervalleIndex = 3;//intervalles de 30 jours
                    }                       
                    else if (periodeJours < 480)
                    {
                        pChartXAxis.TimeIntervalleIndex = 2;//intervalles de 90 jours
                    }
                    else if (periodeJours < 960)
                    {
                        pChartXAxis.TimeIntervalleIndex = 1;//intervalles de 180 jours
                    }
                    else
                    {
                        pChartXAxis.TimeIntervalleIndex = 0;//intervalles de 365 jours
                    }
                }
                else
                {
                    // From 4 up to 180 days the step is counted in days. A 30-day span fails the
                    // 10 and 20 tests and stops at under 60, giving 5-day ticks (index 6).
                    if (periodeJours >= 4)
                    {
                        if (periodeJours < 10)
                        {
                            pChartXAxis.TimeIntervalleIndex = 8;//intervalles de 1 jour
                        }
                        else if (periodeJours < 20)
                        {
                            pChartXAxis.TimeIntervalleIndex = 7;//intervalles de 2 jours
                        }
                        else if (periodeJours < 60)
                        {
                            pChartXAxis.TimeIntervalleIndex = 6;//intervalles de 5 jours
                        }
                        else if (periodeJours < 120)
                        {
                            pChartXAxis.TimeIntervalleIndex = 5;//intervalles de 10 jours
                        }
                        else if (periodeJours < 180)
                        {
                            pChartXAxis.TimeIntervalleIndex = 4;//intervalles de 15 jours
                        }
                    }//fin période en jours
                    else
                    {
                        // This branch covers spans under 4 days but of at least 6 hours; since 4
                        // days is 96 hours, the last test closes the range. Example: 3 days is 72
                        // hours, which fails under 48 and passes under 96, giving 12-hour ticks
                        // (index 9).
                        if (periodeHeures >= 6)
                        {
                            if (periodeHeures < 10)
                            {
                                pChartXAxis.TimeIntervalleIndex = 12;//intervalles de 1 heure
                            }
                            else if (periodeHeures < 20)
                            {
                                pChartXAxis.TimeIntervalleIndex = 11;//intervalles de 2 heures
                            }
                            else if (periodeHeures < 48)
                            {
                                pChartXAxis.TimeIntervalleIndex = 10;//intervalles de 6 heures
                            }
                            else if (periodeHeures < 96)
                            {
                                pChartXAxis.TimeIntervalleIndex = 9;//intervalles de 12 heures
                            }
                        }
                        else//intervalle divisible par minutes
                        {
                            // Spans here are under 6 hours, which is 360 minutes, so the under-360
                            // test closes the range. Example: a 45-minute span gives 5-minute
                            // ticks (index 16).
                            if (periodeMinutes >= 6)
                            {
                                if (periodeMinutes < 10)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 18;//intervalles de 1 min
                                }
                                else if (periodeMinutes < 20)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 17;//intervalles de 2 min
                                }
                                else if (periodeMinutes < 60)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 16;//intervalles de 5 min
                                }
                                else if (periodeMinutes < 120)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 15;//intervalles de 10 min
                                }
                                else if (periodeMinutes < 180)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 14;//intervalles de 15 min
                                }
                                else if (periodeMinutes < 360)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 13;//intervalles de 30 min
                                }
                            }
                            else
                            {
                                // Spans here are under 6 minutes, so at most 360 seconds. A span
                                // that is zero or negative, as when lastVisibleDate precedes
                                // firstVisibleDate, falls into under 10 and gets one-second ticks.
                                // Example: 90 seconds gives 10-second ticks (index 21).
                                if (periodeSecondes < 10)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 24;//intervalles de 1 seconde
                                }
                                else if (periodeSecondes < 20)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 23;//intervalle de 2 secondes
                                }
                                else if (periodeSecondes < 60)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 22;//intervalle de 5 secondes
                                }
                                else if (periodeSecondes < 120)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 21;//intervalle de 10 secondes
                                }
                                else if (periodeSecondes < 180)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 20;//intervalle de 15 secondes
                                }
                                else if (periodeSecondes < 360)
                                {
                                    pChartXAxis.TimeIntervalleIndex = 19;//intervalle de 30 secondes
                                }
                            }
                        }
                    }//fin période en heures/minutes/secondes
                }//fin période inférieure a 180 jours
            }//fin si intervalle auto

            // Calcul de la première date du graphe en prenant en compte le cadrage
            switch (pChartXAxis.TimeIntervalleIndex)
            {
                // TimeIntervalle is the step in seconds. For steps of a month and longer it is a
                // fixed day count times 86400, while the start is aligned on the calendar. For 30
                // days the start goes back to midnight on the first of its month, so 17 March
                // 10:05:00 becomes 1 March 00:00:00.
                case 3://intervalle de 30 jours
                    pChartXAxis.TimeIntervalle = 2592000;//30*24*3600= 2 592 000sec 
                    if (!pChartXAxis.TempsRelatif)
                    {
                        // Each loop steps back one unit at a time until its field reaches zero (or
                        // day 1). Its iteration count is therefore bounded by the field's range:
                        // at most 59 seconds, 59 minutes, 23 hours or 30 days.
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour != 0)
                            dateDepart = dateDepart.AddHours(-1);
                        while (dateDepart.Day != 1)
                            dateDepart = dateDepart.AddDays(-1);
                    }
                    break;
                // The 90-, 180- and 365-day steps all align to midnight on 1 January, so the first
                // tick falls at the start of debutPeriode's year. For example, 17 March 10:05
                // becomes 1 January 00:00 of the same year.
                case 2://intervalle de 90 jours
                    pChartXAxis.TimeIntervalle = 7776000;//90*24*3600= 7 776 000sec  
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour != 0)
                            dateDepart = dateDepart.AddHours(-1);
                        while (dateDepart.Day != 1)
                            dateDepart = dateDepart.AddDays(-1);
                        // Runs after the day is already 1, so each AddMonths(-1) lands on day 1 of
                        // the previous month, and the loop ends in January of the same year.
                        while (dateDepart.Month != 1)
                            dateDepart = dateDepart.AddMonths(-1);
                    }
                    break;
                case 1://intervalle de 180 jours
                    pChartXAxis.TimeIntervalle = 15552000;//180*24*3600= 15 552 000sec 
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour != 0)
                            dateDepart = dateDepart.AddHours(-1);
                        while (dateDepart.Day != 1)
                            dateDepart = dateDepart.AddDays(-1);
                        while (dateDepart.Month != 1)
                            dateDepart = dateDepart.AddMonths(-1);
                    }
                    break;
                case 0://intervalle de 365 jours
                    pChartXAxis.TimeIntervalle = 31536000;//365*24*3600= 31 536 000sec
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour != 0)
                            dateDepart = dateDepart.AddHours(-1);
                        while (dateDepart.Day != 1)
                            dateDepart = dateDepart.AddDays(-1);
                        while (dateDepart.Month != 1)
                            dateDepart = dateDepart.AddMonths(-1);
                    }
                    break;
                // The day steps (1, 2, 5, 10 and 15 days) align only to midnight of debutPeriode's
                // own day, not to a multiple of the day count. In the cases below, 2 days is
                // written as 48 hours, 5 as 120, 10 as 240 and 15 as 360, each times 3600 seconds.
                case 8://intervalle de 1 jour
                    pChartXAxis.TimeIntervalle = 24 * 60 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour != 0)
                            dateDepart = dateDepart.AddHours(-1);
                    }
                    break;
                case 7://intervalle de 2 jour
                    pChartXAxis.TimeIntervalle = 48 * 60 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour != 0)
                            dateDepart = dateDepart.AddHours(-1);
                    }
                    break;
                case 6://intervalle de 5 jour
                    pChartXAxis.TimeIntervalle = 120 * 60 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour != 0)
                            dateDepart = dateDepart.AddHours(-1);
                    }
                    break;
                case 5://intervalle de 10 jour
                    pChartXAxis.TimeIntervalle = 240 * 60 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour != 0)
                            dateDepart = dateDepart.AddHours(-1);
                    }
                    break;
                case 4://intervalle de 15 jour
                    pChartXAxis.TimeIntervalle = 360 * 60 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour != 0)
                            dateDepart = dateDepart.AddHours(-1);
                    }
                    break;
                // One-hour steps clear only seconds and minutes, so 13:47:20 becomes 13:00:00.
                case 12://intervalle de 1 heure
                    pChartXAxis.TimeIntervalle = 60 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                    }
                    break;

                case 11://intervalle de 2 heures
                    pChartXAxis.TimeIntervalle = 2 * 60 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        // Steps back whole hours until the hour is even, so 13:47:20 becomes
                        // 12:00:00. The 6- and 12-hour cases below use the same loop with % 6 and
                        // % 12, landing on 0, 6, 12 or 18 and on 0 or 12.
                        while (dateDepart.Hour % 2 != 0)
                            dateDepart = dateDepart.AddHours(-1);
                    }
                    break;

                case 10://intervalle de 6 heures
                    pChartXAxis.TimeIntervalle = 6 * 60 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour % 6 != 0)
                            dateDepart = dateDepart.AddHours(-1);
                    }
                    break;

                case 9://intervalle de 12 heures
                    pChartXAxis.TimeIntervalle = 12 * 60 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                        while (dateDepart.Hour % 12 != 0)
                            dateDepart = dateDepart.AddHours(-1);
                    }
                    break;

                // Minute steps clear the seconds. For 2 to 30 minutes they then step back until
                // the minute is a multiple of the step.
                case 18://intervalle de 1 minute
                    pChartXAxis.TimeIntervalle = 1 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                    }
                    break;

                case 17://intervalle de 2 minutes
                    pChartXAxis.TimeIntervalle = 2 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute % 2 != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                    }
                    break;

                case 16://intervalle de 5 minutes
                    pChartXAxis.TimeIntervalle = 5 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute % 5 != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                    }
                    break;

                case 15://intervalle de 10 minutes
                    pChartXAxis.TimeIntervalle = 10 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute % 10 != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                    }
                    break;

                case 14://intervalle de 15 minutes
                    pChartXAxis.TimeIntervalle = 15 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        // Example: 14:37:42 becomes 14:37:00 and then steps back to 14:30:00, the
                        // nearest earlier multiple of 15 minutes.
                        while (dateDepart.Minute % 15 != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                    }
                    break;

                case 13://intervalle de 30 minutes
                    pChartXAxis.TimeIntervalle = 30 * 60;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                        while (dateDepart.Minute % 30 != 0)
                            dateDepart = dateDepart.AddMinutes(-1);
                    }
                    break;

                // One- and two-second steps keep the start from the millisecond rounding above,
                // with no further alignment, so a two-second axis may start on an odd second.
                case 24://intervalle de 1 seconde
                    pChartXAxis.TimeIntervalle = 1;
                    break;

                case 23://intervalle de 2 secondes
                    pChartXAxis.TimeIntervalle =2;
                    break;

                case 22://intervalle de 5 secondes
                    pChartXAxis.TimeIntervalle = 5;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        // Example: 12:00:43 steps back to 12:00:40. The 10-, 15- and 30-second
                        // cases use the same loop with their own modulus.
                        while (dateDepart.Second % 5 != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                    }
                    break;

                case 21://intervalle de 10 secondes
                    pChartXAxis.TimeIntervalle = 10;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second % 10 != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                    }
                    break;

                case 20://intervalle de 15 secondes
                    pChartXAxis.TimeIntervalle = 15;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second % 15 != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                    }
                    break;

                case 19://intervalle de 30 secondes
                    pChartXAxis.TimeIntervalle = 30;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (dateDepart.Second % 30 != 0)
                            dateDepart = dateDepart.AddSeconds(-1);
                    }
                    break;
            }//fin switch
            // Returns the aligned start; the step chosen for it is left in
            // pChartXAxis.TimeIntervalle.
            return dateDepart;
        }

        /// <summary>
        /// Recadre le graph sur un intervale de temps donne
        /// </summary>
        /// <param name="premDate">date de début</param>
        /// <param name="derDate">date de fin</param>
        public void RecadrerTemps(DateTime premDate, DateTime derDate)
        {
            // Before the first trace has been done the call is ignored, and the bounds are not
            // kept for later. Otherwise the window and the borner flag are stored on the X axis,
            // and Refresh forces an immediate repaint of pictureBox_Chart.
            if (premierTraceEffectue)
            {                
                pChartXAxis.borneDebut = premDate;
                pChartXAxis.borneFin = derDate;
                pChartXAxis.borner = true;
                //on rafraichit le graph
                pictureBox_Chart.Refresh(); 
            }
        }

        /// <summary>
        /// Turns a time window into the X zoom and origin used by the drawing code. zoomX is the
        /// full period divided by the window: periodeSec of 86400 with a 6-hour window (21600 s)
        /// gives 4. originX is premDate's pixel offset at that zoom, based on the timeLocRegion
        /// width less 110. With that width at 1000, zoomX 4 and premDate 6 hours after
        /// debutPeriode, originX = 1000 × 4 × 21600 / 86400 = 1000. derDate must be later than
        /// premDate for the ratio to be positive.
        /// </summary>
        internal void BornerTemps(DateTime premDate,DateTime derDate)
        {
            Graphics gr = pictureBox_Chart.CreateGraphics();
            //on calcule le zoomX pour les objets graphiques du chart
            pChartXAxis.zoomX = (float)(periodeSec / derDate.Subtract(premDate).TotalSeconds);
            // on calcule l'origine pour tracé les objets graphiques du chart
            pChartXAxis.originX = ((timeLocRegion.GetBounds(gr).Width - 110) * pChartXAxis.zoomX) * premDate.Subtract(debutPeriode).TotalSeconds / periodeSec;
        }
        /// <summary>
        /// procédure de tracé des alarmes dans le graph
        /// </summary>
        /// <param name="gr"></param>
        public void TraceAlarmes(Graphics gr, bool printing)
        {
            // Draws one horizontal band per selected alarm, stacked downward from the top of
            // GraphRegion with one text height of gap between bands. Each band is cut into
            // segments running from one recorded point to the next. A segment is coloured
            // CouleurON when its point is in alarm and CouleurOFF otherwise, both at
            // opaciteAlarmes opacity. An alarm with no recorded points gets a grey band across the
            // whole period, and the bold 8-point font sets both band height and spacing.
            Font f = new Font("Arial", Convert.ToSingle(8), FontStyle.Bold);
            SolidBrush bgAlarm = new SolidBrush(Color.FromArgb(opaciteAlarmes, Color.Gray));
            SolidBrush areaBrush = new SolidBrush(Color.Red);            
            SolidBrush bgAlarmATTENTE = new SolidBrush(Color.Green);            
            //zone de dessin rectangle
            SolidBrush drawnBrush = new SolidBrush(Color.Blue);
            //zone d'écriture texte
            SolidBrush textBrush = new SolidBrush(Color.Black);
            // Each x follows GraphRegion.X + seconds since debutPeriode × pasW − decalageX −
            // originX. With X at 50, pasW at 2 pixels per second and no scroll or origin, a date
            // 10 seconds after debutPeriode lands at x = 70.
            float x1;//coordonnées de la zone en X
            float x2;//coordonnées de la zone en X
            float y1;//coordonnées de la zone en Y            
            //les deux dates de début et fin de zone
            DateTime d1 = DateTime.Now;
            DateTime d2 = DateTime.Now;            
            //le numéro de l'échelle d'alarmes dans la liste           
            int echelleAlarme = -1;
            // The first selected Y scale that is marked as an alarm scale gives the vertical
            // offset for all alarm bands. If none is marked, echelleAlarme stays at -1 and the
            // bands are drawn without an offset.
            for (int i = 0; i <= selectedEchelles.Count - 1; i++)
            {
                if (pChartYAxis[selectedEchelles[i]].EchelleAlarmes)
                {
                    echelleAlarme = selectedEchelles[i];
                    break;
                }
            }
            Alarme AL=null;
            // Bands are stacked in the order of selectedAlarmes, so the position of an alarm in
            // that list decides its row.
            for (int i = 0; i <= selectedAlarmes.Count - 1; i++)
            {
                //on identifie l'alarme
                AL = ChartAlarmes[selectedAlarmes[i]] as Alarme;
                //couleur de fond pour les alarmes en cours
                areaBrush = new SolidBrush(Color.FromArgb(opaciteAlarmes, AL.CouleurON));
                //couleur de fond pour les alarmes rétablies;
                bgAlarmATTENTE = new SolidBrush(Color.FromArgb(opaciteAlarmes, AL.CouleurOFF));
                //on calcul le coordonnées Y du rectangle par rapport a l'origine de l'échelle d'alarmes
                y1 = (float)(GraphRegion.GetBounds(gr).Top + (i * gr.MeasureString(AL.NomAlarme, f).Height * 2) - (echelleAlarme < 0 ? 0 : pChartYAxis[echelleAlarme].decalageY + pChartYAxis[echelleAlarme].originY));
                if (AL.pointsEnregistres.Count > 0)
                {
                    // Every point except the last opens a segment that ends at the next point's
                    // date. The start is clamped to debutPeriode and the end to finPeriode, so
                    // segments stay inside the charted period, and the colour comes from the
                    // opening point's enAlarme state.
                    for (int j = 0; j <= AL.pointsEnregistres.Count - 2; j++)
                    {
                        d1 = AL.pointsEnregistres[j].d < debutPeriode ? debutPeriode : AL.pointsEnregistres[j].d;
                        if (j < AL.pointsEnregistres.Count - 1)
                        {
                            d2 = AL.pointsEnregistres[j + 1].d > finPeriode ? finPeriode : AL.pointsEnregistres[j + 1].d;
                        }
                        else
                        {
                            d2 = AL.pointsEnregistres[j].d > finPeriode ? finPeriode : AL.pointsEnregistres[j].d;
                        }
                        //on calcule le coordonnées X du rectangle
                        x1 = (float)(GraphRegion.GetBounds(gr).X + d1.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                        x2 = (float)(GraphRegion.GetBounds(gr).X + d2.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                        drawnBrush = AL.pointsEnregistres[j].enAlarme ? areaBrush : bgAlarmATTENTE;
                        gr.FillRectangle(drawnBrush, x1, y1, x2 - x1, gr.MeasureString(AL.NomAlarme, f).Height);
                    }
                    // The last point's state is drawn from its date up to finPeriode, since no
                    // later point closes it.
                    d1 = AL.pointsEnregistres[AL.pointsEnregistres.Count - 1].d < debutPeriode ? debutPeriode : AL.pointsEnregistres[AL.pointsEnregistres.Count - 1].d;
                    d2 = finPeriode;
                    //on calcule le coordonnées X du rectangle
                    x1 = (float)(GraphRegion.GetBounds(gr).X + d1.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                    x2 = (float)(GraphRegion.GetBounds(gr).X + d2.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                    drawnBrush = AL.pointsEnregistres[AL.pointsEnregistres.Count - 1].enAlarme ? areaBrush : bgAlarmATTENTE;
                    gr.FillRectangle(drawnBrush, x1, y1, x2 - x1, gr.MeasureString(AL.NomAlarme, f).Height);
                }
                else
                {
                    // With no recorded points the alarm state is unknown, so the whole period from
                    // debutPeriode to finPeriode is filled with the grey bgAlarm.
                    d1 = debutPeriode;
                    d2 = finPeriode;
                    //on calcule le coordonnées X du rectangle
                    x1 = (float)(GraphRegion.GetBounds(gr).X + d1.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                    x2 = (float)(GraphRegion.GetBounds(gr).X + d2.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                    gr.FillRectangle(bgAlarm, x1, y1, x2 - x1, gr.MeasureString(AL.NomAlarme, f).Height);
                }
                // The label is drawn two pixels after the x of debutPeriode. Once scrolling or
                // zoom pushes that x left of the region, the label is pinned to the region's left
                // edge so it stays in view.
                textBrush = new SolidBrush(AL.CouleurTexte);
                //on calcul le coordonnées X pour le texte
                x1 = (float)(GraphRegion.GetBounds(gr).X - pChartXAxis.decalageX - pChartXAxis.originX);
                if (x1 >= GraphRegion.GetBounds(gr).Left)
                {
                    gr.DrawString(AL.NomAlarme, f, textBrush, x1 + 2, y1);
                }
                else
                {
                    gr.DrawString(AL.NomAlarme, f, textBrush, GraphRegion.GetBounds(gr).Left + 2, y1);
                }
            }
            if (textBrush != null) { textBrush.Dispose(); }
            if (areaBrush != null) { areaBrush.Dispose(); }
            if (bgAlarmATTENTE != null) { bgAlarmATTENTE.Dispose(); }
            if (bgAlarm != null) { bgAlarm.Dispose(); }
        }

        /// <summary>
        /// trace sur le chart les zones de désactivation de la courbe
        /// </summary>
        /// <param name="gr"></param>
        public void TraceInterruptions(Graphics gr)
        {
            // For each interrupted campaign, a hatched rectangle covers the full height of
            // GraphRegion from DateOFF to DateON. The hatch has a transparent background, so
            // curves under it stay visible between the hatch lines. Nothing is drawn when the list
            // is null or empty.
            HatchBrush hb = new HatchBrush(styleHachures, couleurHachures, Color.Transparent);
            if (pCampagnesInterrompues != null && pCampagnesInterrompues.Count > 0)
            {
                for (int i = 0; i <= pCampagnesInterrompues.Count - 1; i++)
                {
                    PointF p1;
                    p1 = new PointF();
                    // The left edge uses the same date-to-pixel mapping as the alarm bands,
                    // including the scroll offset decalageX and originX.
                    p1.X = (float)(GraphRegion.GetBounds(gr).X + (pCampagnesInterrompues[i].DateOFF.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX));
                    // A campaign with no DateON yet is still interrupted, so it is drawn up to
                    // now, without writing that time into the stored campaign.
                    DateTime dateON = pCampagnesInterrompues[i].DateON;
                    if (dateON.ToString() == GraphicModule.DATE_NULLE)
                    {
                        dateON = DateTime.Now;
                    }
                    // The width is the ON minus OFF duration in seconds times pasW; the scroll
                    // offsets cancel because both ends share them. Example: OFF at 100 s and ON at
                    // 400 s after debutPeriode, with pasW 0.5, gives 150 pixels. The result is
                    // then capped at the region width.
                    float l = (float)((dateON.Subtract(debutPeriode).TotalSeconds - pCampagnesInterrompues[i].DateOFF.Subtract(debutPeriode).TotalSeconds) * pChartXAxis.pasW);
                    l = Math.Min(l, GraphRegion.GetBounds(gr).Width);
                    // The rectangle runs from the region's top for its full height, so every curve
                    // drawn in GraphRegion over the interruption lies under the hatch.
                    gr.FillRectangle(hb, new RectangleF(p1.X,GraphRegion.GetBounds(gr).Top,l,GraphRegion.GetBounds(gr).Height));
                }
            } 
        }
    }//fin classe chart
}
