/*
 * Handles the gauge editing dialog's inputs. Control events copy settings into ObjGauge and
 * refresh the label preview. The validate button writes ObjGauge's alarm flag, size and percentage
 * placement onto the in-progress gauge or alarm picked by its type code. It then collects into
 * listeProp the property names that either the result or laGaugeRecue holds a non-null value for,
 * leaving out names UserControl itself declares. InverseTaille supports validation by turning a
 * size between portrait and landscape.
 */
namespace NormeLia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class KV_F_Accueil : Form
    {
        /// <summary>
        /// Commits the edited settings to the matching in-progress object, records which properties
        /// carry values, and sets the dialog's result to OK.
        /// </summary>
        private void BTN_Valider_Click(object sender, EventArgs e)
        {
            // Codes 0 to 3 are gauges that fill GaugeResult, and codes 4 and 5 are alarms that
            // fill AlarmeResult. Any other code leaves both untouched.
            switch (this.ObjGauge._jaugeType)
            {
                case 0:
                    this.jaugeSimpleEnCours.EnAlarme = this.ObjGauge._enAlarme;
                    // The control's size is reset to tailleOrigine, so size edits made during the
                    // session do not carry into the result.
                    this.jaugeSimpleEnCours.Size = this.tailleOrigine;
                    this.jaugeSimpleEnCours.taillePourcent = this.ObjGauge._taillepourcent;
                    this.jaugeSimpleEnCours.posPourcent = this.ObjGauge._pospourcent;
                    this.GaugeResult = this.jaugeSimpleEnCours;
                    break;

                case 1:
                    this.jaugeLineaireEnCours.EnAlarme = this.ObjGauge._enAlarme;
                    // Linear and carousel gauges can change orientation. When the chosen
                    // orientation differs from orientationOrigine, the original size is turned by
                    // InverseTaille instead of being reused.
                    if (this.ObjGauge._orientationJauge != this.orientationOrigine)
                    {
                        this.jaugeLineaireEnCours.Size = this.InverseTaille(this.tailleOrigine, this.ObjGauge._orientationJauge);
                    }
                    else
                    {
                        this.jaugeLineaireEnCours.Size = this.tailleOrigine;
                    }
                    if (this.ObjGauge._orientationJauge != this.orientationOrigine)
                    {
                        // The percentage size is transposed along with the control, so a width and
                        // height of 0.8 and 0.1 become 0.1 and 0.8.
                        this.jaugeLineaireEnCours.taillePourcent = new SizeF(this.ObjGauge._taillepourcent.Height, this.ObjGauge._taillepourcent.Width);
                    }
                    else
                    {
                        this.jaugeLineaireEnCours.taillePourcent = this.ObjGauge._taillepourcent;
                    }
                    this.jaugeLineaireEnCours.posPourcent = this.ObjGauge._pospourcent;
                    this.GaugeResult = this.jaugeLineaireEnCours;
                    break;

                case 2:
                    this.jaugeCirculaireEnCours.EnAlarme = this.ObjGauge._enAlarme;
                    this.jaugeCirculaireEnCours.Size = this.tailleOrigine;
                    this.jaugeCirculaireEnCours.taillePourcent = this.ObjGauge._taillepourcent;
                    this.jaugeCirculaireEnCours.posPourcent = this.ObjGauge._pospourcent;
                    this.GaugeResult = this.jaugeCirculaireEnCours;
                    break;

                case 3:
                    this.jaugeCarousselEnCours.EnAlarme = this.ObjGauge._enAlarme;
                    if (this.ObjGauge._orientationJauge != this.orientationOrigine)
                    {
                        this.jaugeCarousselEnCours.Size = this.InverseTaille(this.tailleOrigine, this.ObjGauge._orientationJauge);
                    }
                    else
                    {
                        this.jaugeCarousselEnCours.Size = this.tailleOrigine;
                    }
                    if (this.ObjGauge._orientationJauge != this.orientationOrigine)
                    {
                        this.jaugeCarousselEnCours.taillePourcent = new SizeF(this.ObjGauge._taillepourcent.Height, this.ObjGauge._taillepourcent.Width);
                    }
                    else
                    {
                        this.jaugeCarousselEnCours.taillePourcent = this.ObjGauge._taillepourcent;
                    }
                    this.jaugeCarousselEnCours.posPourcent = this.ObjGauge._pospourcent;
                    this.GaugeResult = this.jaugeCarousselEnCours;
                    break;

                case 5:
                    // Alarms take only the alarm flag and percentage placement. Their Size is not
                    // reassigned here.
                    this.alarmeRectangulaireEnCours.EnAlarme = this.ObjGauge._enAlarme;
                    this.alarmeRectangulaireEnCours.taillePourcent = this.ObjGauge._taillepourcent;
                    this.alarmeRectangulaireEnCours.posPourcent = this.ObjGauge._pospourcent;
                    this.AlarmeResult = this.alarmeRectangulaireEnCours;
                    break;

                case 4:
                    this.alarmeRondeEnCours.EnAlarme = this.ObjGauge._enAlarme;
                    this.alarmeRondeEnCours.taillePourcent = this.ObjGauge._taillepourcent;
                    this.alarmeRondeEnCours.posPourcent = this.ObjGauge._pospourcent;
                    this.AlarmeResult = this.alarmeRondeEnCours;
                    break;

                default:
                    break;
            }
            // The gauge branch runs whenever GaugeResult is set. Otherwise the same scan runs over
            // AlarmeResult.
            if (this.GaugeResult != null)
            {
                this.propFin = TypeDescriptor.GetProperties(this.GaugeResult);
                foreach (PropertyDescriptor current in this.propFin)
                {
                    // Each descriptor name is looked up case-insensitively on both the result and
                    // the received gauge. A side that lacks the property contributes null.
                    Type type = this.GaugeResult.GetType();
                    PropertyInfo property = type.GetProperty(current.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    object objA = null;
                    if (property != null)
                    {
                        objA = property.GetValue(this.GaugeResult, null);
                    }
                    Type type2 = this.laGaugeRecue.GetType();
                    PropertyInfo info2 = type2.GetProperty(current.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    object obj3 = null;
                    if (info2 != null)
                    {
                        obj3 = info2.GetValue(this.laGaugeRecue, null);
                    }
                    Type type3 = typeof(UserControl);
                    PropertyInfo info3 = type3.GetProperty(current.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    // Names that UserControl also declares are skipped, so only the control's own
                    // properties are listed.
                    if (info3 == null)
                    {
                        // A name is added once when either side has a non-null value. It is
                        // spelled as on the result when that side has a value, otherwise as on the
                        // received gauge. When both sides are null, nothing is added.
                        if (objA != null && obj3 != null)
                        {
                            this.listeProp.Add(property.Name);
                            Console.WriteLine(property.Name);
                            continue;
                        }
                        if (objA != null)
                        {
                            this.listeProp.Add(property.Name);
                            Console.WriteLine(property.Name);
                        }
                        else if (obj3 != null)
                        {
                            this.listeProp.Add(info2.Name);
                            Console.WriteLine(info2.Name);
                        }
                    }
                }
            }
            else
            {
                // Same collection as above, with the alarm in place of the gauge.
                this.propFin = TypeDescriptor.GetProperties(this.AlarmeResult);
                foreach (PropertyDescriptor descriptor2 in this.propFin)
                {
                    Type type4 = this.AlarmeResult.GetType();
                    PropertyInfo info4 = type4.GetProperty(descriptor2.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    object obj4 = null;
                    if (info4 != null)
                    {
                        obj4 = info4.GetValue(this.AlarmeResult, null);
                    }
                    Type type5 = this.laGaugeRecue.GetType();
                    PropertyInfo info5 = type5.GetProperty(descriptor2.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    object obj5 = null;
                    if (info5 != null)
                    {
                        obj5 = info5.GetValue(this.laGaugeRecue, null);
                    }
                    Type type6 = typeof(UserControl);
                    PropertyInfo info6 = type6.GetProperty(descriptor2.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (info6 == null)
                    {
                        if (obj4 != null && obj5 != null)
                        {
                            this.listeProp.Add(info4.Name);
                            Console.WriteLine(info4.Name);
                            continue;
                        }
                        if (obj4 != null)
                        {
                            this.listeProp.Add(info4.Name);
                            Console.WriteLine(info4.Name);
                        }
                        else if (obj5 != null)
                        {
                            this.listeProp.Add(info5.Name);
                            Console.WriteLine(info5.Name);
                        }
                    }
                }
            }
            // Setting DialogResult tells the caller that the edits were accepted.
            this.DialogResult = DialogResult.OK;
        }

        private void NUD_Angle_ValueChanged(object sender, EventArgs e)
        {
            // The angle wraps at a full turn, so 360 becomes 0. Assigning Value raises this event
            // again, and that second call stores 0 and refreshes the preview before the outer call
            // finishes.
            if (this.NUD_Angle.Value >= 360M)
            {
                this.NUD_Angle.Value = 0M;
            }
            // The start angle is stored as a float in ObjGauge, and the preview is redrawn from
            // it.
            this.ObjGauge._angleDepart = (float)this.NUD_Angle.Value;
            this.UpdateApercuEtiquette();
        }

        private void BTN_MouseEnter(object sender, EventArgs e)
        {
            // The cursor is set on the whole form. The matching leave handler restores the arrow.
            this.Cursor = Cursors.Hand;
        }

        private void BTN_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void CMB_StyleContours_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's selected index is stored directly as the circular cut style, so item
            // order must match the codes the gauge expects.
            this.ObjGauge._decoupeCirculaire = this.CMB_StyleContours.SelectedIndex;
            this.UpdateApercuEtiquette();
        }

        private void NUD_ApercuValeur_ValueChanged(object sender, EventArgs e)
        {
            // The preview value is not stored in ObjGauge. It only drives the redraw of the label
            // preview.
            UpdateApercuEtiquette();
        }

        /// <summary>
        /// The orientation argument is not read. The result depends on orientationOrigine alone.
        /// </summary>
        private Size InverseTaille(Size taille, int orientation)
        {
            // When the original orientation is 0, the size is returned narrow and tall: 200 by 40
            // becomes 40 by 200.
            if (this.orientationOrigine == 0)
            {
                return new Size(Math.Min(taille.Height, taille.Width), Math.Max(taille.Height, taille.Width));
            }
            // For any other original orientation, the size is returned wide and short: 40 by 200
            // becomes 200 by 40.
            return new Size(Math.Max(taille.Height, taille.Width), Math.Min(taille.Height, taille.Width));
        }
    }
}
