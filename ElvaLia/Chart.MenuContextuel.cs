using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using SOFT_DESIGNUI.MenuToolbar;
using static ElvaLia.GraphicModule;

namespace ElvaLia
{
	public partial class Chart
	{
		/// <summary>
		/// Rebuilds the whole context menu from the current series and displayed scales, so it can
		/// be called again whenever they change. In light version the menu is left empty.
		/// </summary>
		void MakeContextMenu()
		{
			// Clearing first keeps repeated calls from stacking duplicate entries.
			ContextMenuGraph.MenuItems.Clear();
			
			int pos = 0;
			int sc = 0;
			
			if (!lightversion)
			{
				pos = 0;
				CustomMenuItem itemOutils = null;
				itemOutils = new CustomMenuItem();
				itemOutils.Enabled = pMenu[0];
			if (DrawContextMenuIcons){
					itemOutils.Bitmap = images.outils_black;
				}
				itemOutils.Text = Traductions.trad_BelneVia_CtxMenu_Outils;
				ContextMenuGraph.MenuItems.Add(pos, itemOutils);
				
				sc = 0;
				CustomMenuItem itemSelector = null;
				itemSelector = new CustomMenuItem();
				itemSelector.Text = Traductions.trad_BelneVia_CtxMenu_FlecheSelection;
				// The Tag string is what EventHandlerTool receives to tell which tool was picked,
				// so it must stay in step with that handler.
				itemSelector.Tag = "Arrow";
				itemSelector.RadioCheck = true;
				itemSelector.Checked = RadioArrow;
				itemOutils.MenuItems.Add(sc, itemSelector);
				itemSelector.Click += EventHandlerTool;
				sc += 1;
				
				CustomMenuItem itemCurseur = null;
				itemCurseur = new CustomMenuItem();
				itemCurseur.Text = Traductions.trad_BelneVia_CtxMenu_CurseurParcours;
				itemCurseur.Tag = "Cross";
				itemCurseur.RadioCheck = true;
				itemCurseur.Checked = RadioCurseur;
				itemOutils.MenuItems.Add(sc, itemCurseur);
				itemCurseur.Click += EventHandlerTool;
				sc += 1;
				
				CustomMenuItem itemZoomP = null;
				itemZoomP = new CustomMenuItem();
				itemZoomP.Text = Traductions.trad_BelneVia_CtxMenu_ZoomAvant;
				itemZoomP.Tag = "ZoomP";
				itemZoomP.RadioCheck = true;
				itemZoomP.Checked = RadioZoom;
				itemOutils.MenuItems.Add(sc, itemZoomP);
				itemZoomP.Click += EventHandlerTool;
				sc += 1;
				
				CustomMenuItem itemZoomM = null;
				itemZoomM = new CustomMenuItem();
				itemZoomM.Text = Traductions.trad_BelneVia_CtxMenu_ZoomArriere;
				itemZoomM.Tag = "ZoomM";
				itemZoomM.RadioCheck = true;
				itemZoomM.Checked = RadioZoomM;
				itemOutils.MenuItems.Add(sc, itemZoomM);
				itemZoomM.Click += EventHandlerTool;
				sc += 1;
				
				CustomMenuItem itemZoomD = null;
				itemZoomD = new CustomMenuItem();
				itemZoomD.Text = Traductions.trad_BelneVia_CtxMenu_ZoomDynamique;
				itemZoomD.Tag = "ZoomD";
				itemZoomD.RadioCheck = true;
				itemZoomD.Checked = RadioZoomD;
				itemOutils.MenuItems.Add(sc, itemZoomD);
				itemZoomD.Click += EventHandlerTool;
				sc += 1;
				
				CustomMenuItem itemHand = null;
				itemHand = new CustomMenuItem();
				itemHand.Text = Traductions.trad_BelneVia_CtxMenu_MainDeplacement;
				itemHand.Tag = "Hand";
				itemHand.RadioCheck = true;
				itemHand.Checked = RadioHand;
				itemOutils.MenuItems.Add(sc, itemHand);
				itemHand.Click += EventHandlerTool;
				// Only pos advances here; sc is reset before each submenu, so the six tool entries
				// take indexes 0 to 5 under the tools item.
				pos += 1;
			
				CustomMenuItem sep = null;
				sep = new CustomMenuItem();
				sep.Text = "-";
				ContextMenuGraph.MenuItems.Add(pos, sep);
				pos += 1;
				
				CustomMenuItem itemProperties = null;
				itemProperties = new CustomMenuItem();
			if (DrawContextMenuIcons){
					itemProperties.Bitmap = images.chartlines_black;
				}
				itemProperties.Enabled = pMenu[1];
				itemProperties.Text = Traductions.trad_BelneVia_CtxMenu_ProprietesVoies;
				ContextMenuGraph.MenuItems.Add(pos, itemProperties);
				
				Serie serie = null;
				sc = 0;
				
				// Only visible series get an entry, so submenu positions do not match series
				// indexes; the Tag carries IdVoie to identify the series instead.
				for (int i = 0; i <= ChartSeries.Count - 1; i++)
				{
					if (ChartSeries[i].IsVisible)
					{
						serie = ChartSeries[i];
						
						CustomMenuItem item = null;
						item = new CustomMenuItem();
						
						System.Drawing.Bitmap imI = new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
						System.Drawing.Graphics gI = System.Drawing.Graphics.FromImage(imI);
						gI.Clear(Color.Transparent);
						gI.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
						gI.FillRectangle(Brushes.Transparent, 0, 0, 16, 16);
						// The icon is a 16x16 disc filled with the channel colour, drawn to 15x15
						// so the antialiased edge stays inside the bitmap.
						gI.FillEllipse(new SolidBrush(serie.CouleurVoie), 0, 0, imI.Width - 1, imI.Height - 1);
						
						System.Drawing.Drawing2D.GraphicsPath pth = new System.Drawing.Drawing2D.GraphicsPath();
						pth.AddEllipse(0, 0, imI.Width - 1, imI.Height - 1);
						System.Drawing.Drawing2D.PathGradientBrush brc = new System.Drawing.Drawing2D.PathGradientBrush(pth);
						brc.CenterColor = Color.FromArgb(50, Color.White);
						brc.SurroundColors = new Color[] { Color.FromArgb(250, Color.White) };
						// Integer division: (16 - 1) / 2 gives 7, not 7.5, before conversion to
						// float.
						brc.CenterPoint = new PointF((imI.Width - 1) / 2, (imI.Height - 1) / 2);
						// Highlight covers the upper half of the disc: x 3, width 9, height 7.5,
						// giving a glossy look.
						gI.FillEllipse(brc, 3, 1, imI.Width - 7, Convert.ToSingle(imI.Height - 1) / 2);
			
						brc.Dispose();
						pth.Dispose();
		
						item.Bitmap = imI;
						
						item.Text = Traductions.trad_BelneVia_CtxMenu_ProprietesVoieDefinie + " : " + serie.GetNomCompletVoie(true);
						item.Tag = serie.IdVoie.ToString();
						itemProperties.MenuItems.Add(sc, item);
						item.Click += EventHandlerSerie;
						sc += 1;
					}
				}
				pos += 1;
				
				CustomMenuItem itemEchelles = null;
				itemEchelles = new CustomMenuItem();
			if (DrawContextMenuIcons){
					itemEchelles.Bitmap = images.echelles_black;
				}
				itemEchelles.Text = Traductions.trad_BelneVia_CtxMenu_ProprietesEchelles;
				ContextMenuGraph.MenuItems.Add(pos, itemEchelles);
				
				YAxis ax = null;
				sc = 0;
				// ListeEchellesAffichees holds keys into ChartYAxis; each entry's Tag is that key
				// as text, read back by EventHandlerEchelle.
				for (int i = 0; i <= ListeEchellesAffichees.Count - 1; i++)
				{
					ax = ChartYAxis[ListeEchellesAffichees[i]];
					CustomMenuItem item = null;
					item = new CustomMenuItem();
					
					System.Drawing.Bitmap im = new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
					System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(im);
					g.Clear(Color.Transparent);
					g.FillRectangle(new SolidBrush(ax.CouleurAxe), 4, 2, 8, 12);
					
					System.Drawing.Drawing2D.GraphicsPath pth = new System.Drawing.Drawing2D.GraphicsPath();
					// The gradient ellipse reaches past the swatch on the right and top; the clip
					// below keeps the sheen inside the 8x12 rectangle.
					pth.AddEllipse(4, -2, 16, 12);
					System.Drawing.Drawing2D.PathGradientBrush brc = new System.Drawing.Drawing2D.PathGradientBrush(pth);
					brc.CenterPoint = new PointF(im.Width, 0);
					brc.CenterColor = Color.FromArgb(250, Color.White);
					brc.SurroundColors = new Color[] { Color.FromArgb(100, Color.White) };
					g.Clip = new Region(new Rectangle(4, 2, 8, 12));
					g.FillEllipse(brc, 4, -2, 16, 12);
					
					brc.Dispose();
					pth.Dispose();
					// The clip is reset so the outline drawn next is not cut by it.
					g.ResetClip();
					
					// The outline is drawn last so it sits over the gradient.
					g.DrawRectangle(new Pen(ax.CouleurAxe), 4, 2, 8, 12);
					
					item.Bitmap = im;
					item.Text = Traductions.trad_BelneVia_CtxMenu_ProprietesEchelleDefinie + " [" + ax.Nom + "]";
					item.Tag = ListeEchellesAffichees[i].ToString();
					itemEchelles.MenuItems.Add(sc, item);
					item.Click += EventHandlerEchelle;
					sc += 1;
				}
				pos += 1;
			
				CustomMenuItem itemAxeTemps = null;
				itemAxeTemps = new CustomMenuItem();
			if (DrawContextMenuIcons){
					itemAxeTemps.Bitmap = images.temps_black;
				}
				itemAxeTemps.Text = Traductions.trad_BelneVia_CtxMenu_ProprietesAxeTemps;
				ContextMenuGraph.MenuItems.Add(pos, itemAxeTemps);
				itemAxeTemps.Click += EventHandlerTempsLieux;
				pos += 1;
				
				CustomMenuItem itemBackground = null;
				itemBackground = new CustomMenuItem();
			if (DrawContextMenuIcons){
					itemBackground.Bitmap = images.affichage_black;
				}
				itemBackground.Text = Traductions.trad_BelneVia_CtxMenu_ProprietesArrierePlan;
				ContextMenuGraph.MenuItems.Add(pos, itemBackground);
				itemBackground.Click += EventHandlerView;
				pos += 1;
			
				sep = new CustomMenuItem();
				sep.Text = "-";
				ContextMenuGraph.MenuItems.Add(pos, sep);
				pos += 1;
				
				CustomMenuItem itemInsererNote = null;
				itemInsererNote = new CustomMenuItem();
				itemInsererNote.Enabled = pMenu[2];
		if (DrawContextMenuIcons){
					itemInsererNote.Bitmap = images.note_black;
				}
				// Note insertion goes through the tool handler with its own Tag, as tool selection
				// does.
				itemInsererNote.Tag = "Note";
				itemInsererNote.Text = Traductions.trad_BelneVia_CtxMenu_InsererNote;
				ContextMenuGraph.MenuItems.Add(pos, itemInsererNote);
				itemInsererNote.Click += EventHandlerTool;
			}
		}
		
#if false // doublon de ZoneAction (Chart.Souris.cs)
		/// <summary>
		/// Values are -2, -1 and 0; the negatives stay apart from zero and positive numbers.
		/// </summary>
		public enum ZoneAction :int
		{
			graphique = -2,
			axeTemps,
			aucune
		}
#endif

		/// <summary>
		/// Renders the chart at the picture box's client size. Drawing uses
		/// pictureBox_Chart.Bounds, whose origin is the control's location in its parent, not 0,0.
		/// </summary>
		public Bitmap CreateChartBitmap(bool paintBackground){
			Size curSize = new Size();
			curSize = pictureBox_Chart.ClientSize;
			// 32bpp ARGB lets an unpainted background stay transparent when paintBackground is
			// false.
			Bitmap bmp = new Bitmap(curSize.Width, curSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(bmp);
			TraceGraphique(g, pictureBox_Chart.Bounds, false, paintBackground);
			return bmp;
		}
		public delegate void ChartHandler(object sender, ChartEventArgs ce);
	}
}
