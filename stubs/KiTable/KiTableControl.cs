// Stand-in for the vendor table control KiTable.KiTableControl (library not available): a read-only
// DataGridView reached through the table's own collections. Columns are keyed and carry a Style
// (width, alignments, header colours); rows carry cells with a Value and an Image and can be
// disabled; a GroupedCell merges a block of cells, drawn as one cell showing the value of its first
// cell; SelectionChange reports the selected row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace KiTable
{
    public delegate void SelectionChangeEventHandler(object sender, SelectionChangeEventArgs e);

    public class SelectionChangeEventArgs : EventArgs
    {
        public SelectionChangeEventArgs(int rowIndex) { RowIndex = rowIndex; }
        public int RowIndex { get; private set; }
    }

    /* Colonne de la table : Name est la clé, HeaderText le titre */
    public class Column : DataGridViewTextBoxColumn
    {
        public Column()
        {
            SortMode = DataGridViewColumnSortMode.NotSortable;
            Style = new KiTableControl.ColumnStyle(this);
        }
        public KiTableControl.ColumnStyle Style { get; private set; }
    }

    /* Ligne de la table ; une ligne désactivée s'affiche grisée */
    public class Row : DataGridViewRow
    {
        private bool _active = true;
        public bool Enabled
        {
            get { return _active; }
            set
            {
                _active = value;
                DefaultCellStyle.ForeColor = value ? Color.Empty : SystemColors.GrayText;
            }
        }
        public new KiTableControl.CellCollection Cells
        {
            get { return new KiTableControl.CellCollection(this); }
        }
        public override object Clone()
        {
            Row r = (Row)base.Clone();
            r._active = _active;
            return r;
        }
    }

    /* Bloc de cellules fusionnées, à partir de la cellule (ligne, colonne) */
    public class GroupedCell
    {
        public GroupedCell(int ligne, int colonne, int nbLignes, int nbColonnes)
        {
            RowIndex = ligne;
            ColumnIndex = colonne;
            RowSpan = nbLignes;
            ColumnSpan = nbColonnes;
        }
        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
        public int RowSpan { get; private set; }
        public int ColumnSpan { get; private set; }

        internal bool Contient(int ligne, int colonne)
        {
            return ligne >= RowIndex && ligne < RowIndex + RowSpan && colonne >= ColumnIndex && colonne < ColumnIndex + ColumnSpan;
        }
    }

    public class KiTableControl : DataGridView
    {
        public KiTableControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            ReadOnly = true;
            EnableHeadersVisualStyles = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            BackgroundColor = Color.White;
            RowTemplate = new Row();
            Columns = new ColumnCollection(this);
            Rows = new RowCollection(this);
            GroupedCells = new GroupedCellCollection(this);
            RowsStyle = new RowsStyleOptions(this);
        }

        public new ColumnCollection Columns { get; private set; }
        public new RowCollection Rows { get; private set; }
        public GroupedCellCollection GroupedCells { get; private set; }
        public RowsStyleOptions RowsStyle { get; private set; }

        public int ColumnsHeaderHeight
        {
            get { return ColumnHeadersHeight; }
            set { ColumnHeadersHeight = value; }
        }

        /* Options de dessin du contrôle d'origine, gardées telles quelles */
        public int ColumnsHeaderSpace { get; set; }
        public bool ExtendHeaderVerticalLine { get; set; }
        public int RoundedRadius { get; set; }
        public bool ShowEmptyVisibleRows { get; set; }
        public TextRenderingHint TextQuality { get; set; }

        public bool FullRowSelect
        {
            get { return SelectionMode == DataGridViewSelectionMode.FullRowSelect; }
            set { SelectionMode = value ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
        }

        public int FirstVisibleIndex
        {
            get { return FirstDisplayedScrollingRowIndex; }
            set
            {
                if (value >= 0 && value < base.Rows.Count)
                    FirstDisplayedScrollingRowIndex = value;
            }
        }

        public int SelectedRowIndex
        {
            get { return SelectedCells.Count > 0 ? SelectedCells[0].RowIndex : -1; }
            set
            {
                ClearSelection();
                if (value >= 0 && value < base.Rows.Count)
                    base.Rows[value].Selected = true;
            }
        }

        public Row SelectedRow
        {
            get { return SelectedRowIndex < 0 ? null : (Row)base.Rows[SelectedRowIndex]; }
            set { SelectedRowIndex = value == null ? -1 : value.Index; }
        }

        public int SelectedColumnIndex
        {
            get { return SelectedCells.Count > 0 ? SelectedCells[0].ColumnIndex : -1; }
            set
            {
                if (value < 0)
                    ClearSelection();
                else if (CurrentCell != null && value < base.Columns.Count)
                    CurrentCell = base.Rows[CurrentCell.RowIndex].Cells[value];
            }
        }

        /* Nombres calculés sur la sélection ; la valeur écrite par le concepteur est ignorée */
        public int SelectedRowCount
        {
            get { return SelectedRows.Count; }
            set { }
        }
        public int SelectedColumnCount
        {
            get { return SelectedColumns.Count; }
            set { }
        }

        public event SelectionChangeEventHandler SelectionChange;
        private bool _ajoutLigne;

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectionChange != null && !_ajoutLigne)
                SelectionChange(this, new SelectionChangeEventArgs(SelectedRowIndex));
        }

        /* Cellules fusionnées : bordures internes effacées, valeur de la première cellule centrée sur
           le bloc ; cellules avec image : image à gauche puis texte */
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            GroupedCell bloc = GroupedCells.Contenant(e.RowIndex, e.ColumnIndex);
            Image image = base.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as Image;
            if (bloc == null && image == null)
                return;
            Rectangle zone = e.CellBounds;
            object valeur = e.FormattedValue;
            if (bloc != null)
            {
                if (e.RowIndex < bloc.RowIndex + bloc.RowSpan - 1)
                    e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                if (e.ColumnIndex < bloc.ColumnIndex + bloc.ColumnSpan - 1)
                    e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
                for (int i = bloc.RowIndex; i < e.RowIndex; i++)
                    zone.Y -= base.Rows[i].Height;
                for (int j = bloc.ColumnIndex; j < e.ColumnIndex; j++)
                    zone.X -= base.Columns[j].Width;
                zone.Height = 0;
                for (int i = bloc.RowIndex; i < Math.Min(base.Rows.Count, bloc.RowIndex + bloc.RowSpan); i++)
                    zone.Height += base.Rows[i].Height;
                zone.Width = 0;
                for (int j = bloc.ColumnIndex; j < Math.Min(base.Columns.Count, bloc.ColumnIndex + bloc.ColumnSpan); j++)
                    zone.Width += base.Columns[j].Width;
                valeur = base.Rows[bloc.RowIndex].Cells[bloc.ColumnIndex].Value;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
            Region clip = e.Graphics.Clip;
            e.Graphics.SetClip(Rectangle.Intersect(e.CellBounds, e.ClipBounds));
            if (image != null)
            {
                e.Graphics.DrawImage(image, zone.X + 2, zone.Y + (zone.Height - image.Height) / 2, image.Width, image.Height);
                zone = new Rectangle(zone.X + image.Width + 4, zone.Y, Math.Max(0, zone.Width - image.Width - 4), zone.Height);
            }
            TextFormatFlags alignement = TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter | (bloc != null ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(valeur), e.CellStyle.Font, zone, e.CellStyle.ForeColor, alignement);
            e.Graphics.Clip = clip;
            e.Handled = true;
        }

        public class ColumnStyle
        {
            private readonly Column _colonne;
            internal ColumnStyle(Column colonne) { _colonne = colonne; }

            public int Width
            {
                get { return _colonne.Width; }
                set { _colonne.Width = value; }
            }
            public ContentAlignment HeaderAlignment
            {
                get { return (ContentAlignment)_colonne.HeaderCell.Style.Alignment; }
                set { _colonne.HeaderCell.Style.Alignment = (DataGridViewContentAlignment)value; }
            }
            public ContentAlignment ContentAlignment
            {
                get { return (ContentAlignment)_colonne.DefaultCellStyle.Alignment; }
                set { _colonne.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value; }
            }
            public Color HeaderForeColor
            {
                get { return _colonne.HeaderCell.Style.ForeColor; }
                set { _colonne.HeaderCell.Style.ForeColor = value; }
            }
            public Color HeaderBackColor
            {
                get { return _colonne.HeaderCell.Style.BackColor; }
                set { _colonne.HeaderCell.Style.BackColor = value; }
            }
        }

        public class ColumnCollection : IEnumerable<Column>
        {
            private readonly KiTableControl _table;
            internal ColumnCollection(KiTableControl table) { _table = table; }

            private DataGridViewColumnCollection Base { get { return ((DataGridView)_table).Columns; } }

            public int Count { get { return Base.Count; } }
            public Column this[int index] { get { return (Column)Base[index]; } }
            public Column this[string cle] { get { return (Column)Base[cle]; } }

            public Column Add(string texte)
            {
                return Add(texte, texte);
            }
            public Column Add(string texte, string cle)
            {
                Column c = new Column();
                c.Name = cle;
                c.HeaderText = texte;
                Base.Add(c);
                return c;
            }
            public bool ContainsKey(string cle) { return Base.Contains(cle); }
            public void Clear() { Base.Clear(); }

            public IEnumerator<Column> GetEnumerator()
            {
                foreach (DataGridViewColumn c in Base)
                    yield return (Column)c;
            }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        public class RowCollection
        {
            private readonly KiTableControl _table;
            internal RowCollection(KiTableControl table) { _table = table; }

            private DataGridViewRowCollection Base { get { return ((DataGridView)_table).Rows; } }

            public int Count { get { return Base.Count; } }
            public Row this[int index] { get { return (Row)Base[index]; } }
            /* Une ligne ajoutée par le programme n'est pas sélectionnée (la grille sélectionne la première) */
            public Row Add()
            {
                _table._ajoutLigne = true;
                int i = Base.Add();
                if (Base.Count == 1) _table.ClearSelection();
                _table._ajoutLigne = false;
                return this[i];
            }
            public void Clear() { Base.Clear(); }
        }

        public class Cell
        {
            private readonly DataGridViewCell _cellule;
            internal Cell(DataGridViewCell cellule) { _cellule = cellule; }

            public object Value
            {
                get { return _cellule.Value; }
                set { _cellule.Value = value; }
            }
            public Image Image
            {
                get { return _cellule.Tag as Image; }
                set
                {
                    _cellule.Tag = value;
                    if (_cellule.DataGridView != null && _cellule.RowIndex >= 0)
                        _cellule.DataGridView.InvalidateCell(_cellule);
                }
            }
        }

        public class CellCollection
        {
            private readonly DataGridViewRow _ligne;
            internal CellCollection(DataGridViewRow ligne) { _ligne = ligne; }

            public Cell this[int index] { get { return new Cell(((DataGridViewRow)_ligne).Cells[index]); } }
        }

        public class GroupedCellCollection
        {
            private readonly KiTableControl _table;
            private readonly List<GroupedCell> _blocs = new List<GroupedCell>();
            internal GroupedCellCollection(KiTableControl table) { _table = table; }

            public int Count { get { return _blocs.Count; } }
            public void Add(GroupedCell bloc)
            {
                _blocs.Add(bloc);
                _table.Invalidate();
            }
            public void Clear()
            {
                _blocs.Clear();
                _table.Invalidate();
            }
            internal GroupedCell Contenant(int ligne, int colonne)
            {
                return _blocs.Find(b => b.Contient(ligne, colonne));
            }
        }

        public class RowsStyleOptions
        {
            private readonly KiTableControl _table;
            private bool _alterner;
            private Color _fondAlterne = Color.Empty;
            private Color _texteAlterne = Color.Empty;
            internal RowsStyleOptions(KiTableControl table) { _table = table; }

            public bool UseAlternatingBackAndForeColor
            {
                get { return _alterner; }
                set { _alterner = value; Appliquer(); }
            }
            public Color AlternatingBackColor
            {
                get { return _fondAlterne; }
                set { _fondAlterne = value; Appliquer(); }
            }
            public Color AlternatingForeColor
            {
                get { return _texteAlterne; }
                set { _texteAlterne = value; Appliquer(); }
            }
            public bool ShowHorizontalLine
            {
                get { return _table.CellBorderStyle != DataGridViewCellBorderStyle.SingleVertical; }
                set { _table.CellBorderStyle = value ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleVertical; }
            }

            private void Appliquer()
            {
                _table.AlternatingRowsDefaultCellStyle.BackColor = _alterner ? _fondAlterne : Color.Empty;
                _table.AlternatingRowsDefaultCellStyle.ForeColor = _alterner ? _texteAlterne : Color.Empty;
            }
        }
    }
}
