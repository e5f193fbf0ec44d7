// Stand-in for the C1FlexGrid grid control (no package serves it here): a small working grid
// with only the members the dialog calls. It keeps the cell texts and paints the header rows,
// the data rows with their back colours, the column widths (the last one extended when asked)
// and the border colour, with the text centred.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum TextAlignEnum { CenterCenter }
    public enum SelectionModeEnum { Cell }
    public enum FocusRectEnum { None }
    public enum ShowSortPositionEnum { None }
    public enum AllowSortingEnum { None }
    public enum AllowResizingEnum { None }
    public enum AllowDraggingEnum { None }

    public class CellBorder
    {
        public Color Color { get; set; } = SystemColors.ControlDark;
    }

    public class CellStyle
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public CellBorder Border { get; } = new CellBorder();
    }

    public class CellStyleCollection
    {
        public CellStyle Normal { get; } = new CellStyle { BackColor = SystemColors.Window };
        public CellStyle Highlight { get; } = new CellStyle { BackColor = SystemColors.Highlight };
    }

    public class Row
    {
        public TextAlignEnum TextAlign { get; set; }
        public TextAlignEnum TextAlignFixed { get; set; }
        public CellStyle Style { get; } = new CellStyle();
    }

    public class Column
    {
        public int Width { get; set; } = 90;
    }

    //Rows or columns: a count that adds or drops items, and the number of fixed ones
    public class ItemCollection<T> where T : new()
    {
        private readonly List<T> m_Items = new List<T>();

        public int Count
        {
            get { return m_Items.Count; }
            set
            {
                while (m_Items.Count < value) m_Items.Add(new T());
                if (m_Items.Count > value) m_Items.RemoveRange(value, m_Items.Count - value);
            }
        }
        public int Fixed { get; set; }
        public T this[int index] { get { return m_Items[index]; } }
    }

    public class RowCollection : ItemCollection<Row>
    {
        public int DefaultSize { get; set; } = 18;
    }

    public class ColumnCollection : ItemCollection<Column>
    {
    }

    public class C1FlexGrid : Control, ISupportInitialize
    {
        private readonly Dictionary<Point, object> m_Cells = new Dictionary<Point, object>();

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Rows and Cols start empty with no fixed items in this stub, while a new C1FlexGrid
        /// already has rows and columns with a fixed row and column, so a caller here must set
        /// Count.
        /// </summary>
        public RowCollection Rows { get; } = new RowCollection();
        public ColumnCollection Cols { get; } = new ColumnCollection();
        public CellStyleCollection Styles { get; } = new CellStyleCollection();
        /// <summary>
        /// ColumnInfo and StyleInfo are only stored in this stub and change nothing, unlike
        /// C1FlexGrid, which reads them into column and style settings.
        /// </summary>
        public string ColumnInfo { get; set; }
        public string StyleInfo { get; set; }
        public bool ExtendLastCol { get; set; }
        /// <summary>
        /// These settings are only stored here. The stub draws no selection, focus rectangle or
        /// scroll bars and offers no sorting, editing, resizing or dragging, while C1FlexGrid acts
        /// on them.
        /// </summary>
        public SelectionModeEnum SelectionMode { get; set; }
        public FocusRectEnum FocusRect { get; set; }
        public ShowSortPositionEnum ShowSortPosition { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public bool AllowEditing { get; set; }
        public AllowResizingEnum AllowResizing { get; set; }
        public AllowDraggingEnum AllowDragging { get; set; }
        public int RowSel { get; set; }
        public ScrollBars ScrollBars { get; set; }

        /// <summary>
        /// The cell's content; null for a cell never set.
        /// </summary>
        public object this[int row, int col]
        {
            get
            {
                object value;
                m_Cells.TryGetValue(new Point(col, row), out value);
                return value;
            }
            set
            {
                m_Cells[new Point(col, row)] = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Does nothing in this stub. Only EndInit repaints.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.AppWorkspace);
            using (Pen border = new Pen(Styles.Normal.Border.Color))
            using (Brush text = new SolidBrush(Styles.Normal.ForeColor))
            using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int row = 0; row < Rows.Count; row++)
                {
                    Color back = row < Rows.Fixed ? SystemColors.Control
                        : (Rows[row].Style.BackColor.IsEmpty ? Styles.Normal.BackColor : Rows[row].Style.BackColor);
                    int x = 0;
                    for (int col = 0; col < Cols.Count; col++)
                    {
                        int width = (ExtendLastCol && col == Cols.Count - 1) ? System.Math.Max(Cols[col].Width, ClientSize.Width - x) : Cols[col].Width;
                        Rectangle cell = new Rectangle(x, row * Rows.DefaultSize, width, Rows.DefaultSize);
                        using (Brush backBrush = new SolidBrush(back))
                        {
                            e.Graphics.FillRectangle(backBrush, cell);
                        }
                        e.Graphics.DrawRectangle(border, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                        e.Graphics.DrawString(System.Convert.ToString(this[row, col]), Font, text, cell, centred);
                        x += width;
                    }
                }
            }
        }
    }
}
