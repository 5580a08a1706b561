using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;

namespace ElvaLia
{
    /// <summary>
    /// Représente, de façon abstraite, un graphique composé d'un nombre variable d'axe et d'une série de points
    /// a valeurs spécifique pour chaque point représenté (marqueurs)
    /// </summary>

    public partial class Chart
    {

        #region Fonctions
        /// <summary>
        /// Permet de trouver l'index de la region (dans le tableau echRegions) associee a une echelle de l'index de cette echelle
        /// dans la liste chartYAxis
        /// </summary>
        /// <param name="index">Index de l'echelle dans la liste echelles</param>
        /// <returns>Index de la region associee a cette echelle dans le tableau echRegions</returns>
        private int FindEchelleRegionByEchelleIndex(int index)
        {
            // When the index is not among the selected scales the result stays 0, which is the
            // first region, not an error value.
            int res = 0;
            for (int i1 = 0; i1 <= selectedEchelles.Count - 1; i1++)
            {
                if (selectedEchelles[i1] == index)
                {
                    res = i1;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Comparer date de debut de deux notes
        /// </summary>
        /// <param name="note1">Note 1 graphique</param>
        /// <param name="note2">Note 2 graphique</param>
        /// <returns>Difference entre les dates de debut de note 1 et note 2</returns>
        private int ComparNoteGraphique(NoteGraphique note1, NoteGraphique note2)
        {
            // The tick difference is reduced modulo int.MaxValue before conversion, so gaps under
            // about 214.7 seconds (2147483647 ticks) keep their sign and size, while larger gaps
            // wrap and can give a sign that does not match the real date order.
            return System.Convert.ToInt32((note1.DateComm.Ticks - note2.DateComm.Ticks) % 2147483647L);
        }
      
        /// <summary>
        /// Recuperer le Pen correspondant a l'apparence lineaire de la voie
        /// </summary>
        /// <param name="channelIndex">Index de la voie</param>
        /// <returns>Pen correspondant a la voie</returns>
        private Pen GetStyloVoie(int channelIndex)
        {
            // Definir le pen
            Pen stylo = new Pen(pChartSeries[channelIndex].CouleurVoie);
            stylo.Width = Convert.ToSingle(pChartSeries[channelIndex].LineWidth);
            stylo.Alignment = PenAlignment.Center;
            stylo.LineJoin = LineJoin.Round;
            stylo.EndCap = LineCap.Round;
            stylo.StartCap = LineCap.Round;
            // Values outside 0 to 4 leave the pen at its default dash style. The dash patterns are
            // multiples of the pen width, so a thick line also gets longer dashes.
            switch (pChartSeries[channelIndex].LineStyle)
            {
                case 0:// uni
                    stylo.DashStyle = DashStyle.Solid;
                    break;
                case 1: // tirtet

                    stylo.DashStyle = DashStyle.Custom;
                    float[] tab2 = { 3, 2 };
                    stylo.DashPattern = tab2;
                    break;
                case 2: // pointille

                    stylo.DashStyle = DashStyle.Custom;
                    float[] tab21 = { 1, 2 };
                    stylo.DashPattern = tab21;
                    break;
                case 3: // mixte

                    stylo.DashStyle = DashStyle.Custom;
                    float[] tab22 = { 3, 2, 1, 2 };
                    stylo.DashPattern = tab22;
                    break;
                case 4: // mixte 2

                    stylo.DashStyle = DashStyle.Custom;
                    float[] tab23 = { 3, 2, 1, 2, 1, 2 };
                    stylo.DashPattern = tab23;
                    break;
            }
            // The caller owns the returned Pen and must dispose it.
            return stylo;
        }
        

        /// <summary>
        /// Tracer les notes generales
        /// </summary>
        /// <param name="gr">Graphics pour dessiner</param>
        /// <param name="afficherNotes">Afficher les notes ou non</param>
        /// <param name="printing">Emission vers l'imprimante</param>
        public void TraceNotesGenerales(Graphics gr, bool afficherNotes, bool printing)
        {
            Font fontNote = new Font("Arial", 8, FontStyle.Regular);
            // anti cranlage

            gr.SmoothingMode = SmoothingMode.AntiAlias;

            // Verifier que l'option annotations est active et que des notes existent
            if (TracerNotes && pAnnotations.Count > 0)
            {
                for (int i1 = 0; i1 <= pAnnotations.Count - 1; i1++)
                {//pour toutes les annotations de la liste des annotations
                    // Recupere la note generale courante
                    NoteGraphique note = pAnnotations[i1];

                    // Verifier qu'il s'agit d'une note generale avec son texte et qui correspond a la periode affichee
                    if (!string.IsNullOrEmpty(note.TexteComm) && note.NumSerieComm < 0 && note.DateComm >= firstVisibleDate && note.DateComm >= debutPeriode && note.DateComm <= lastVisibleDate && note.DateComm <= finPeriode)
                    {
                        // Calculer la valeur X de la note
                        // debutPeriode correspond a la date a afficher a l'axe X a 0
                        // GraphRegion.GetBounds(gr).X a l'offset de la zone de graphe par rapport au debut de l'axe X a 0
                        // note.DateDebutComm.Subtract(debutPeriode).TotalSeconds donne l'offset de la note en secondes par rapport a la date debutPeriode
                        // pasW est le pas horizontal d'un segment de secondes
                        // decalageX correspond a l'offset horizontal par rapport du graphe
                        float valX = (float)(GraphRegion.GetBounds(gr).X + note.DateComm.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);

                        // Dessiner le triangle regroupant le point d'accroche de la note
                        PointF[] tab = new PointF[3];
                        // The marker is a triangle whose tip lies 2 px above the plot and whose 10
                        // px wide base lies 10 px above it; the note text is placed right above
                        // that base.
                        tab[0] = new PointF(valX, GraphRegion.GetBounds(gr).Top - 2);
                        tab[1] = new PointF(valX - 5, GraphRegion.GetBounds(gr).Top - 10);
                        tab[2] = new PointF(valX + 5, GraphRegion.GetBounds(gr).Top - 10);
                        gr.FillPolygon(Brushes.White, tab);
                        gr.DrawPolygon(Pens.Black, tab);

                        // Afficher les textes des notes selon l'option choisie

                        if (printing | afficherNotes)
                        {
                            // Configurer les parametres d'affichage des notes
                            SolidBrush brush = new SolidBrush(Color.FromArgb(pTransparenceCadreNoteGraphique, Color.White));
                            SizeF taille = gr.MeasureString(note.TexteComm, fontNote);
                            // annotations dans un cadre (parametrable)
                            if (pUseCadreNoteGraphique)
                            {
                                gr.FillRectangle(brush, valX - taille.Width / 2, GraphRegion.GetBounds(gr).Top - 10 - taille.Height, taille.Width, taille.Height);
                                // This Pen is created for each note and never disposed.
                                gr.DrawRectangle(new Pen(Color.FromArgb(pTransparenceCadreNoteGraphique, Color.Black), 1), valX - taille.Width / 2, GraphRegion.GetBounds(gr).Top - 10 - taille.Height, taille.Width, taille.Height);
                            }
                            // Dessiner le contenu de la note
                            gr.DrawString(note.TexteComm, fontNote, Brushes.Black, valX - taille.Width / 2, GraphRegion.GetBounds(gr).Top - 10 - taille.Height);

                            // Nettoyer les donnees d'affichage des notes
                            brush.Dispose();
                        }


                    }
                }
            }

            // remettre l option precedente de graphisme

            gr.SmoothingMode = SmoothingMode.HighSpeed;


        }
        #endregion


        public void OLD_TraceEchelles(Graphics gr, bool printing, bool paintBackground)
        {
            float valX = 0;
            // valeur X a l'affichage
            double valeur = 0;
            // valeur a l'affichage
            string labelEch = "";
            // libelle de la valeur a afficher sur l'echelle
            Font fontLabelEch = new Font("Arial", Convert.ToSingle(8), FontStyle.Regular);
            Font fontNomEch = new Font("Arial", Convert.ToSingle(8), FontStyle.Bold);
            // format du libelle
            string format = "##0.00##";
            bool afficherLabel = true;
            // Longueur des graduations
            int tailleLabel = 4;

            Pen stylo = new Pen(GridLinesColor);
            stylo.DashStyle = DashStyle.Custom;
            float[] tab = { 3, 2 };
            stylo.DashPattern = tab;


            // Tracer le contenu du graphe
            // Calcul de l'intervalle de l'echelle et des valeurs verticales du graphe
            CalculIntervalles(gr);


            // Balayer toutes les echelles pour lesquelles il faut tracer une graduation
            for (int i1 = 0; i1 <= selectedEchelles.Count - 1; i1++)
            {
                // Choix de la couleur de l'echelle
                Pen penEch = new Pen(pChartYAxis[selectedEchelles[i1]].CouleurAxe, 1);
                penEch.Alignment = PenAlignment.Center;
                SolidBrush brushEch = new SolidBrush(pChartYAxis[selectedEchelles[i1]].CouleurAxe);

                // Utiliser la couleur de l'axe comme couleur de la grille si option activee
                if (UseAxisGridColor)
                {
                    stylo.Color = pChartYAxis[selectedEchelles[i1]].CouleurAxe;
                }

                // Remplissage du background de l'echelle si le contexte graphique n'est pas le printer
                if ((!printing) | (!printing ? false : paintBackground))
                {
                    gr.FillRegion(bgGradientBrush, echRegions[i1]);
                }

                // Pour chaque echelle, tracer son nom a la place du point d'origine, en incline puis en la centrant horizontalement et
                // verticalement par rapport au cadre de l'echelle
                string nomEch = pChartYAxis[selectedEchelles[i1]].Nom;
                GraphicModule.TraceTexteInclinePos(gr, nomEch, 45, brushEch, fontNomEch, new Point((int)(echRegions[i1].GetBounds(gr).Right - (echRegions[i1].GetBounds(gr).Width - gr.MeasureString(nomEch, fontNomEch).Width) / 2), (int)(echRegions[i1].GetBounds(gr).Top - gr.MeasureString(nomEch, fontNomEch).Width * 0.8 - 10)), -5, -5);
                // OK pour une police de taille 8, unite en points

                // Traiter les echelles on/off
                if (pChartYAxis[selectedEchelles[i1]].EchelleOnOff)
                {
                    // On/off scales are forced to a step of 1 with no subdivisions and an integer
                    // format, so only the values 0 and 1 can pass the label filter further down.
                    pChartYAxis[selectedEchelles[i1]].IntervalleAuto = false;
                    pChartYAxis[selectedEchelles[i1]].Intervalle = 1;
                    pChartYAxis[selectedEchelles[i1]].Subdivisions = 0;
                    format = "##0";
                }
                else
                {
                    format = "##0.00##";
                }
                // Ajuster la police de l'echelle a la zone d'un graphe 

                fontLabelEch = new Font("Arial", Convert.ToSingle(7.5), FontStyle.Regular);
                // OK pour une police de taille 8, unite en points
                while (gr.MeasureString(pChartYAxis[selectedEchelles[i1]].Max.ToString("0.00"), fontLabelEch).Width >= 45 | gr.MeasureString(pChartYAxis[selectedEchelles[i1]].Min.ToString("0.00"), fontLabelEch).Width >= 45)
                {
                    // Each pass creates a new Font, and only the last one is disposed at the end
                    // of the method.
                    fontLabelEch = new Font("Arial", Convert.ToSingle(fontLabelEch.Size - 0.5), FontStyle.Regular);
                }


                // Indices de debut et de fin a afficher
                int minIndex = (int)System.Math.Floor((pChartYAxis[selectedEchelles[i1]].originY + pChartYAxis[selectedEchelles[i1]].decalageY + pChartYAxis[selectedEchelles[i1]].decalage * (echRegions[i1].GetBounds(gr).Height * pChartYAxis[selectedEchelles[i1]].zoomY / pChartYAxis[selectedEchelles[i1]].nbdiv) / pChartYAxis[selectedEchelles[i1]].Intervalle) / (echRegions[i1].GetBounds(gr).Height * pChartYAxis[selectedEchelles[i1]].zoomY / pChartYAxis[selectedEchelles[i1]].nbdiv));
                // The loop starts at minIndex - 1 and the range ends one past the visible count,
                // so labels partly above or below the frame are still reached and then filtered by
                // the Top/Bottom test.
                int maxIndex = (int)System.Math.Ceiling(minIndex + pChartYAxis[selectedEchelles[i1]].nbdiv / pChartYAxis[selectedEchelles[i1]].zoomY + 1);
                // Pixel height of one graduation: a 400 px region with zoomY 1 and nbdiv 10 gives
                // 40 px, and zoomY 2 doubles it to 80 px.
                float hauteurGrad = (float)(echRegions[i1].GetBounds(gr).Height * pChartYAxis[selectedEchelles[i1]].zoomY / pChartYAxis[selectedEchelles[i1]].nbdiv);

                // The grid pen is made translucent (alpha 100) after the optional axis colour is
                // applied, so the grid stays lighter than the axis.
                stylo.Color = Color.FromArgb(100, stylo.Color);

                if (Graph3D)
                {
                    // Ecriture partie 3D

                    float tx = Convert.ToSingle(55 * ((Math.Sqrt(2)) / 2));
                    float ty = Convert.ToSingle(55 * ((Math.Sqrt(2)) / 2));

                    gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    Point[] tabPts = new Point[4];
                    // The four corners form a parallelogram: the right edge of the column at x +
                    // 54, and the same edge moved left by tx and down by ty.
                    tabPts[0] = new Point((int)(echRegions[i1].GetBounds(gr).X + 55 - 1), (int)echRegions[i1].GetBounds(gr).Y);
                    tabPts[1] = new Point((int)(echRegions[i1].GetBounds(gr).X + 55 - 1), (int)(echRegions[i1].GetBounds(gr).Y + echRegions[i1].GetBounds(gr).Height));
                    tabPts[2] = new Point((int)(echRegions[i1].GetBounds(gr).X + 55 - 1 - tx), (int)(echRegions[i1].GetBounds(gr).Y + echRegions[i1].GetBounds(gr).Height + ty));
                    tabPts[3] = new Point((int)(echRegions[i1].GetBounds(gr).X + 55 - 1 - tx), (int)(echRegions[i1].GetBounds(gr).Y + ty));
                    gr.DrawLine(penEch, tabPts[0], tabPts[1]);
                    gr.DrawLine(penEch, tabPts[2], tabPts[3]);

                    SolidBrush brushTemp = new SolidBrush(Color.FromArgb(30, pChartYAxis[selectedEchelles[i1]].CouleurAxe));
                    // The face is filled with the axis colour at alpha 30, so the grid and labels
                    // behind it remain readable.
                    gr.FillPolygon(brushTemp, tabPts);
                    brushTemp.Dispose();

                    for (double j2 = minIndex - 1; j2 <= maxIndex; j2 += 1)
                    {
                        // Calcul de la position du label
                        valX = (float)(echRegions[i1].GetBounds(gr).Top + j2 * (echRegions[i1].GetBounds(gr).Height * pChartYAxis[selectedEchelles[i1]].zoomY / pChartYAxis[selectedEchelles[i1]].nbdiv) - pChartYAxis[selectedEchelles[i1]].originY - pChartYAxis[selectedEchelles[i1]].decalageY - pChartYAxis[selectedEchelles[i1]].decalage * (echRegions[i1].GetBounds(gr).Height * pChartYAxis[selectedEchelles[i1]].zoomY / pChartYAxis[selectedEchelles[i1]].nbdiv) / pChartYAxis[selectedEchelles[i1]].Intervalle);
                        // Si le label est dans le cadre du graphe, il est affiche
                        if (valX >= echRegions[i1].GetBounds(gr).Top - 1 && valX <= echRegions[i1].GetBounds(gr).Bottom + 1)
                        {
                            // Calcul de la valeur du label a afficher
                            valeur = pChartYAxis[selectedEchelles[i1]].Max + pChartYAxis[selectedEchelles[i1]].decalage - j2 * pChartYAxis[selectedEchelles[i1]].Intervalle;
                            // Conversion de cette valeur en string
                            labelEch = valeur.ToString(format);
                            // On affiche le label que si c'est une valeur numerique ou deux valeurs dans le cas d'absence d'echelle
                            afficherLabel = true;
                            // On an on/off scale every label other than "0" and "1" is hidden; the
                            // test compares the formatted text, so it depends on the "##0" format
                            // set above.
                            if (pChartYAxis[selectedEchelles[i1]].EchelleOnOff && labelEch != "0" && labelEch != "1")
                            {
                                afficherLabel = false;
                            }
                            if (afficherLabel)
                            {
                                // Tracer le label incline de l'echelle, centre sur le trait d'axe, et la graduation
                                GraphicModule.TraceTexteInclineRect(gr, labelEch, 45, brushEch, fontLabelEch, new Rectangle((int)echRegions[i1].GetBounds(gr).Left, (int)(valX - gr.MeasureString(labelEch, fontLabelEch).Height / 2), (int)echRegions[i1].GetBounds(gr).Width, (int)gr.MeasureString(labelEch, fontLabelEch).Height), -2, 2);
                                // In 3D the ticks are drawn along the 45 degree slant at both ends
                                // of the face, and they are tailleLabel (4 px) long on each axis.
                                gr.DrawLine(penEch, echRegions[i1].GetBounds(gr).X + 55 - 1, valX, System.Convert.ToSingle(echRegions[i1].GetBounds(gr).X + 55 - 1 - tailleLabel), System.Convert.ToSingle(valX + tailleLabel));
                                gr.DrawLine(penEch, (float)(echRegions[i1].GetBounds(gr).X + 55 - 1 - tx), System.Convert.ToSingle(valX + ty), (float)(echRegions[i1].GetBounds(gr).X + 55 - 1 - tx + tailleLabel), System.Convert.ToSingle(valX + ty - tailleLabel));
                            }
                        }
                        Pen stylo1 = new Pen(penEch.Color, Convert.ToSingle(1));
                        // Tracer les subdivisions
                        for (int decalageSubd = 0; decalageSubd <= pChartYAxis[selectedEchelles[i1]].Subdivisions - 1; decalageSubd++)
                        {
                            // A subdivision is drawn only when its y lies in [Top, Bottom) of the
                            // scale region, so marks above or below the frame are skipped.
                            if (valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions >= echRegions[i1].GetBounds(gr).Top)
                            {
                                if (valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions < echRegions[i1].GetBounds(gr).Bottom)
                                {
                                    gr.DrawLine(penEch, echRegions[i1].GetBounds(gr).X + 55 - 1, valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions, System.Convert.ToSingle(echRegions[i1].GetBounds(gr).X + 55 - 1 - tailleLabel), System.Convert.ToSingle(valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions + tailleLabel));
                                    gr.DrawLine(penEch, (float)(echRegions[i1].GetBounds(gr).X + 55 - 1 - tx), System.Convert.ToSingle(valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions + ty), (float)(echRegions[i1].GetBounds(gr).X + 55 - 1 - tx + tailleLabel), System.Convert.ToSingle(valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions + ty - tailleLabel));
                                    // Tracer les lignes dans la grille si option activee
                                    if (pChartYAxis[selectedEchelles[i1]].GridLines)
                                    {
                                        // The grid line is drawn with the default smoothing so the
                                        // dashed line stays crisp, and the previous mode is
                                        // restored right after.
                                        SmoothingMode oldMode = gr.SmoothingMode;
                                        gr.SmoothingMode = SmoothingMode.Default;
                                        gr.DrawLine(stylo, GraphRegion.GetBounds(gr).Left, valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions, GraphRegion.GetBounds(gr).Right, valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions);
                                        gr.SmoothingMode = oldMode;
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {

                    // Ecriture partie 2D
                    gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // Tracer l'echelle verticale
                    gr.DrawLine(penEch, echRegions[i1].GetBounds(gr).X + 55 - 1, echRegions[i1].GetBounds(gr).Y, echRegions[i1].GetBounds(gr).X + 55 - 1, echRegions[i1].GetBounds(gr).Y + echRegions[i1].GetBounds(gr).Height);
                    gr.DrawLine(penEch, echRegions[i1].GetBounds(gr).X + 1, echRegions[i1].GetBounds(gr).Y, echRegions[i1].GetBounds(gr).X + 1, echRegions[i1].GetBounds(gr).Y + echRegions[i1].GetBounds(gr).Height);
                    for (double j2 = minIndex - 1; j2 <= maxIndex; j2+= 1)
                    {
                        // Calcul de la position du label
                        valX = (float)(echRegions[i1].GetBounds(gr).Top + j2 * (echRegions[i1].GetBounds(gr).Height * pChartYAxis[selectedEchelles[i1]].zoomY / pChartYAxis[selectedEchelles[i1]].nbdiv) - pChartYAxis[selectedEchelles[i1]].originY - pChartYAxis[selectedEchelles[i1]].decalageY - pChartYAxis[selectedEchelles[i1]].decalage * (echRegions[i1].GetBounds(gr).Height * pChartYAxis[selectedEchelles[i1]].zoomY / pChartYAxis[selectedEchelles[i1]].nbdiv) / pChartYAxis[selectedEchelles[i1]].Intervalle);

                        // Si le label est dans le cadre du graphe, il est affiche
                        if (valX >= echRegions[i1].GetBounds(gr).Top - 1 && valX <= echRegions[i1].GetBounds(gr).Bottom + 1)
                        {
                            // Calcul de la valeur du label a afficher
                            valeur = (float)(pChartYAxis[selectedEchelles[i1]].Max + pChartYAxis[selectedEchelles[i1]].decalage - j2 * pChartYAxis[selectedEchelles[i1]].Intervalle);
                            // Conversion de cette valeur en string
                            labelEch = valeur.ToString(format);

                            // On affiche le label que si c'est une valeur numerique ou deux valeurs dans le cas d'absence d'echelle
                            afficherLabel = true;
                            // Same filter as the 3D branch: only "0" and "1" are shown on an
                            // on/off scale.
                            if (pChartYAxis[selectedEchelles[i1]].EchelleOnOff && labelEch != "0" && labelEch != "1")
                            {
                                afficherLabel = false;
                            }
                            if (afficherLabel)
                            {
                                // Tracer le label de l'echelle et la graduation gauche 
                                gr.DrawString(labelEch, fontLabelEch, brushEch, echRegions[i1].GetBounds(gr).Left + (echRegions[i1].GetBounds(gr).Width - gr.MeasureString(labelEch, fontLabelEch).Width) / 2, valX - gr.MeasureString("A", fontLabelEch).Height / 2);
                                gr.DrawLine(penEch, echRegions[i1].GetBounds(gr).X + 55 - 1, valX, echRegions[i1].GetBounds(gr).X + 55 - 1 - tailleLabel, valX);
                                gr.DrawLine(penEch, echRegions[i1].GetBounds(gr).X + 1, valX, echRegions[i1].GetBounds(gr).X + tailleLabel, valX);
                            }
                        }

                        // Tracer les subdivisions
                        Pen stylo1 = new Pen(penEch.Color, Convert.ToSingle(1));
                        for (int decalageSubd = 0; decalageSubd <= pChartYAxis[selectedEchelles[i1]].Subdivisions - 1; decalageSubd++)
                        {
                            if (valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions >= echRegions[i1].GetBounds(gr).Top)
                            {
                                if (valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions < echRegions[i1].GetBounds(gr).Bottom)
                                {
                                    gr.DrawLine(stylo1, echRegions[i1].GetBounds(gr).X + 55 - 1, valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions, echRegions[i1].GetBounds(gr).X + 55 - 1 - tailleLabel, valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions);
                                    gr.DrawLine(stylo1, echRegions[i1].GetBounds(gr).X + 1, valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions, echRegions[i1].GetBounds(gr).X + 1 + tailleLabel, valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions);
                                    // Tracer les lignes dans la grille si option activee 
                                    if (pChartYAxis[selectedEchelles[i1]].GridLines)
                                    {
                                        SmoothingMode oldMode = gr.SmoothingMode;
                                        gr.SmoothingMode = SmoothingMode.Default;
                                        gr.DrawLine(stylo, GraphRegion.GetBounds(gr).Left, valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions, GraphRegion.GetBounds(gr).Right, valX + decalageSubd * hauteurGrad / pChartYAxis[selectedEchelles[i1]].Subdivisions);
                                        gr.SmoothingMode = oldMode;
                                    }
                                }

                            }
                        }
                    }

                }

                // On a les valeurs max et min de la zone a afficher - verification pour un affichage en mode log
                pChartYAxis[selectedEchelles[i1]].ValHauteAxe = (pChartYAxis[selectedEchelles[i1]].Max - (pChartYAxis[selectedEchelles[i1]].originY + pChartYAxis[selectedEchelles[i1]].decalageY) / pChartYAxis[selectedEchelles[i1]].pasH);
                pChartYAxis[selectedEchelles[i1]].ValBasseAxe = (pChartYAxis[selectedEchelles[i1]].Max - (pChartYAxis[selectedEchelles[i1]].originY + pChartYAxis[selectedEchelles[i1]].decalageY) / pChartYAxis[selectedEchelles[i1]].pasH - echRegions[i1].GetBounds(gr).Height / pChartYAxis[selectedEchelles[i1]].pasH);
            }


            // Liberer les ressources
            fontLabelEch.Dispose();
            stylo.Dispose();

        }
        

    }

}
