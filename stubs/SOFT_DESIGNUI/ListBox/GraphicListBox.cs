// Stand-in for the vendor control SOFT_DESIGNUI.ListBox.GraphicListBox (library not available): a
// scrolling list of items each drawn with an image, a text and a sub-text (e.g. file name and full
// path) on a two-colour gradient; an owner-drawn ListBox does the listing and the selection. The item
// collection raises SelectedItemChanged and ItemDoubleClick (sender: the item).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.ListBox
{
    public class GraphicListBox : System.Windows.Forms.Panel
    {
        private readonly System.Windows.Forms.ListBox _liste = new System.Windows.Forms.ListBox();

        public GraphicListBox()
        {
            Items = new GraphicListBoxItemCollection(this);
            _liste.Dock = DockStyle.Fill;
            _liste.BorderStyle = BorderStyle.None;
            _liste.IntegralHeight = false;
            _liste.DrawMode = DrawMode.OwnerDrawFixed;
            _liste.DrawItem += Liste_DrawItem;
            _liste.SelectedIndexChanged += (s, e) => Items.SurSelection();
            _liste.DoubleClick += (s, e) => { if (SelectedItem != null) Items.SurDoubleClic(SelectedItem); };
            Controls.Add(_liste);
            AjusterHauteur();
        }

        public GraphicListBoxItemCollection Items { get; private set; }
        internal System.Windows.Forms.ListBox Liste { get { return _liste; } }

        public bool ItemsBorder { get; set; }
        public Color ItemsBorderColor { get; set; } = Color.Black;
        public DashStyle ItemsBorderStyle { get; set; } = DashStyle.Solid;
        public int ItemsBorderWidth { get; set; } = 1;
        public Color ItemsTopBackColor { get; set; } = Color.White;
        public Color ItemsBottomBackColor { get; set; } = Color.White;
        public Color ItemsSelectedTopBackColor { get; set; } = SystemColors.Highlight;
        public Color ItemsSelectedBottomBackColor { get; set; } = SystemColors.Highlight;
        public Color ItemsSubTextForeColor { get; set; } = SystemColors.GrayText;
        public HorizontalAlignment ItemsTextAlignment { get; set; } = HorizontalAlignment.Left;
        private Font _policeSousTexte = SystemFonts.DefaultFont;
        public Font ItemsSubTextFont
        {
            get { return _policeSousTexte; }
            set { _policeSousTexte = value; AjusterHauteur(); }
        }

        public GraphicListBoxItem SelectedItem
        {
            get { return _liste.SelectedItem as GraphicListBoxItem; }
            set { _liste.SelectedItem = value; }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _liste.Font = Font;
            AjusterHauteur();
        }

        private void AjusterHauteur()
        {
            _liste.ItemHeight = Math.Min(255, Math.Max(36, Font.Height + _policeSousTexte.Height + 8));
        }

        private void Liste_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= _liste.Items.Count)
                return;
            GraphicListBoxItem item = (GraphicListBoxItem)_liste.Items[e.Index];
            bool choisi = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Rectangle r = e.Bounds;
            using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(r.X, r.Y, Math.Max(1, r.Width), Math.Max(1, r.Height)),
                choisi ? ItemsSelectedTopBackColor : ItemsTopBackColor, choisi ? ItemsSelectedBottomBackColor : ItemsBottomBackColor, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, r);
            int x = r.X + 4;
            if (item.Image != null)
            {
                int c = Math.Min(r.Height - 4, item.Image.Height);
                e.Graphics.DrawImage(item.Image, x, r.Y + (r.Height - c) / 2, c * item.Image.Width / Math.Max(1, item.Image.Height), c);
                x += c * item.Image.Width / Math.Max(1, item.Image.Height) + 4;
            }
            TextFormatFlags alignement = TextFormatFlags.EndEllipsis | (ItemsTextAlignment == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                : ItemsTextAlignment == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
            Rectangle zoneTexte = new Rectangle(x, r.Y + 3, r.Right - x - 4, Font.Height);
            TextRenderer.DrawText(e.Graphics, item.Text, Font, zoneTexte, choisi ? SystemColors.HighlightText : ForeColor, alignement);
            Rectangle zoneSousTexte = new Rectangle(x, zoneTexte.Bottom + 2, zoneTexte.Width, _policeSousTexte.Height);
            TextRenderer.DrawText(e.Graphics, item.SubText, _policeSousTexte, zoneSousTexte, choisi ? SystemColors.HighlightText : ItemsSubTextForeColor, alignement);
            if (ItemsBorder && ItemsBorderWidth > 0)
                using (Pen p = new Pen(ItemsBorderColor, ItemsBorderWidth) { DashStyle = ItemsBorderStyle })
                    e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }

    /* Élément de la liste : texte, sous-texte (p. ex. chemin complet) et image */
    public class GraphicListBoxItem
    {
        public GraphicListBoxItem(string texte, string sousTexte, Image image)
        {
            Text = texte;
            SubText = sousTexte;
            Image = image;
        }
        public string Text { get; set; }
        public string SubText { get; set; }
        public Image Image { get; set; }
        public override string ToString() { return Text; }
    }

    public class GraphicListBoxItemCollection
    {
        private readonly GraphicListBox _proprietaire;
        internal GraphicListBoxItemCollection(GraphicListBox proprietaire) { _proprietaire = proprietaire; }

        public event EventHandler SelectedItemChanged;
        public event EventHandler ItemDoubleClick;

        public GraphicListBoxItem Add(string texte, string sousTexte, Image image)
        {
            GraphicListBoxItem item = new GraphicListBoxItem(texte, sousTexte, image);
            _proprietaire.Liste.Items.Add(item);
            return item;
        }
        public void Clear() { _proprietaire.Liste.Items.Clear(); }

        internal void SurSelection()
        {
            if (SelectedItemChanged != null)
                SelectedItemChanged(_proprietaire, EventArgs.Empty);
        }
        internal void SurDoubleClic(GraphicListBoxItem item)
        {
            if (ItemDoubleClick != null)
                ItemDoubleClick(item, EventArgs.Empty);
        }
    }
}
