namespace pelmefen.TorroLor
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using pelmefen.Common;

    /// <summary>
    /// TorroLor is designed to create and manipulate with grid data
    /// </summary>
    [ToolboxBitmap(typeof(TorroLor))]
    [Description("TorroLor is designed to create and easy manipulate with grid data")]
    [DefaultProperty("ColCount"),DefaultEvent("GridSelectedItemChanged"), DesignerCategory("code")]
    public class TorroLor : UserControl
    {

        /// <summary>
        /// What the mouse is doing between a press and a release; OnMouseUp always sets it back to
        /// None.
        /// </summary>
        private enum GridMouseAction
        {
            None,
            MultiSelect,
            ColumnResizing,
            RowResizing,
        }

        /// <summary>
        /// Indexer view over the row property list, so callers can reach row settings by index
        /// without seeing the list itself.
        /// </summary>
        public class RowPropertyClass
        {
            private TorroLor Parent;
            public RowPropertyClass(TorroLor parent)
            {
                Parent = parent;
            }
            public AxisProperties this[int Row]
            {
                get
                {
                    // Only the upper bound is checked; a negative row reaches the list and fails
                    // there instead of here.
                    if (Row >= Parent.RowCount)
                        throw (new Exception("Row is out of range"));
                    return (AxisProperties)Parent.RowPropertyList[Row];
                }
            }
        }

        /// <summary>
        /// Indexer view over the column property list, shaped the same way as RowPropertyClass.
        /// </summary>
        public class ColumnPropertyClass
        {
            private TorroLor Parent;
            public ColumnPropertyClass(TorroLor parent)
            {
                Parent = parent;
            }
            public AxisProperties this[int Col]
            {
                get
                {
                    // Only the upper bound is checked; a negative column reaches the list and
                    // fails there instead of here.
                    if (Col >= Parent.ColCount)
                        throw (new Exception("Column is out of range"));
                    return (AxisProperties)Parent.columnPropertyList[Col];
                }
            }
        }

        #region Data Members


        // Active edit control on the grid
        private Control _EditControl;

        // What the mouse is doing (MultiSelect, ColumnResizing ...)
        private GridMouseAction _mouseAction = GridMouseAction.None;

        // Point where the editing has been stared (position of mouse)
        private Point MouseDownPoint = new Point(0, 0);

        // Last mouse move point
        private Point LastMouseMovePoint = new Point(0, 0);

        // Clip movin area (you cann't move the mouse further than that point)
        private Rectangle moveClipRect = new Rectangle();

        // A bitmap grid image
        private Bitmap gridBitmap = null;

        // Count of fixed rows in the grid
        // Fixed rows are always visible even when a user scrolls the grid
        private int fixedRowCount;

        // Count of fixed cols in the grid
        // Fixed cols are always visible even when a user scrolls the grid
        private int fixedColCount;

        // Default cell kind
        private CellKind cellKind;

        #region Data members for row/col properties
        // List of column properties
        private ArrayList columnPropertyList = new ArrayList();

        // List of row properties
        private ArrayList RowPropertyList = new ArrayList();

        // Origin show offset
        private Point showOriginCell = new Point(0, 0);

        // Pixel offset in the column/ row
        private Point showPixelOfset = new Point(0, 0);

        // Select rectangle
        private Rectangle selectedRect;
        #endregion

        // Currently selected cell (col, row)
        private Point selectedCell = new Point(-1, -1);

        // Is a cell being edited
        private bool editMode;

        private GridDecoration decoration = new GridDecoration();
        private GridBehavior behavior = new GridBehavior();

        // A list of grid data
        // First level in the ArrayList represents columns
        // Second level represents rows
        private ArrayList gridData = new ArrayList();

        #region Data members for row/col properties
        /// <summary>
        /// Both views are built in the constructor after the counts are set, so they are never null
        /// once construction ends.
        /// </summary>
        RowPropertyClass rowProperty;
        ColumnPropertyClass columnProperty;
        #endregion

        private System.ComponentModel.IContainer components;

        // It informs a user that selected item has been changed.
        public event EventHandler GridSelectedItemChanged;

        // It informs a user that selected value has been changed.
        public event EventHandler GridSelectedDataChanged;
        #endregion

        #region public methods
        // We need this for overriding
        /// <summary>
        /// Release managed or unmanaged resources if needed
        /// </summary>
        /// <param name="disposing">True if method is called from Dispose. False if method is called from the finalizer</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components and the grid bitmap are released here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (gridBitmap != null)
                    gridBitmap.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

		/// <summary>
		/// Class constructor
		/// </summary>
        public TorroLor()
        {
            // These setters call Repaint, which reads Width, Height and Handle, so the window
            // handle is created this early.
            FixedColCount = 0;
            FixedRowCount = 0;
            // Setting the kind rebuilds every cell through RowCount and ColCount; both counts are
            // still zero at this point, so nothing is rebuilt yet.
            DefaultCellKind = CellKind.String;

            InitializeComponent();

            rowProperty = new RowPropertyClass(this);
            columnProperty = new ColumnPropertyClass(this);
        }

		/// <summary>
		/// A number of columns in the grid
		/// </summary>
		[Description("The number of columns in the grid"), DefaultValue(0), Category("Grid")]
		public int ColCount
        {
            get
            {
                return columnPropertyList.Count;
            }
            set
            {
                // Shrinking drops columns from the end. Growing adds columns filled with RowCount
                // cells, so a new column matches the current row count.
                if (value < this.ColCount)
                    while (gridData.Count > value)
                        gridData.Remove(gridData[gridData.Count - 1]);
                else
                {
                    // This counts from gridData.Count and not from ColCount, so data columns and
                    // property entries are brought back to the same length.
                    int j = value - gridData.Count;
                    for (int i = 0; i < j; i++)
                    {
                        ArrayList list = new ArrayList();
                        for (int row = 0; row < RowCount; row++)
                            list.Add(new TorroLorCell(DefaultCellKind));
                        gridData.Add(new ArrayList(list));
                    }
                }
                // The property list decides ColCount, so it has to be resized after the data, or
                // the comparison above would see the new value.
                SetListLen(columnPropertyList, value, decoration.DefaultCellWidth);
                // after a structure change we must repain whole control
                ComputeCellOffsetTable();
                ComputeVirtualSize();
                Refresh();
            }
        }


		/// <summary>
		/// A number of rows in the grid
		/// </summary>
		[Description("The number of rows in the grid"), Category("Grid"), DefaultValue(0)]
		public int RowCount
        {
            get
            {
                return RowPropertyList.Count;
            }
            set
            {
                // Rows live inside each column list, so every column is resized on its own. With
                // no columns nothing changes here, and only the row property list grows.
                for (int i = 0; i < this.ColCount; i++)
                {
                    if (value < this.RowCount)
                        while (((ArrayList)gridData[i]).Count > value)
                            ((ArrayList)gridData[i]).Remove(((ArrayList)gridData[i])[((ArrayList)gridData[i]).Count - 1]);
                    else
                    {
                        // Each column is filled up to the requested value from its own current
                        // length, so columns of different lengths all end up with value rows.
                        int j = value;
                        if (gridData.Count > 0)
                            j -= ((ArrayList)gridData[i]).Count;	// this is tricky, but we cann't expect a full regular matrix !
                        for (int k = 0; k < j; k++)
                            ((ArrayList)gridData[i]).Add(new TorroLorCell(DefaultCellKind));
                    }
                }

                // RowCount is read from this list, so it has to change after the per-column loop,
                // which compares against the old count.
                SetListLen(RowPropertyList, value, decoration.DefaultCellHeight);
                // after a structure change we must repaint whole control
                ComputeCellOffsetTable();
                ComputeVirtualSize();
                Refresh();
            }
        }

		/// <summary>
		/// Grid look'n'feel descriptor
		/// </summary>
		[Description("Grid Decoration"), Category("Grid"), TypeConverter(typeof(DecorationConverter))]
		public GridDecoration Decoration
        {
            get
            {
                return this.decoration;
            }
            set
            {
                this.decoration = value;
            }
        }

		/// <summary>
		/// Grid behavior descriptor
		/// </summary>
		[Description("Grid Decoration"), Category("Grid"), TypeConverter(typeof(DecorationConverter))]
		public GridBehavior Behavior
        {
            get
            {
                return this.behavior;
            }
            set
            {
                this.behavior = value;
            }
        }

		/// <summary>
		/// Count of fixed rows in the Grid
		/// </summary>
		[Description("The number of fixed rows in the grid"), DefaultValue(0), Category("Grid")]
		public int FixedRowCount
        {
            get
            {
                return fixedRowCount;
            }
            set
            {
                fixedRowCount = value;
                // Only a repaint follows; offsets and scroll size do not depend on the fixed
                // count.
                Repaint();
            }
        }

		/// <summary>
		/// Count of fixed cols in the Grid
		/// </summary>
		[Description("The number of fixed columns in the grid"), DefaultValue(0), Category("Grid")]
		public int FixedColCount
        {
            get
            {
                return fixedColCount;
            }
            set
            {
                fixedColCount = value;
                Repaint();
            }
        }

		/// <summary>
		/// Default cell kind (description below)
		/// </summary>
		[Description("Default cell kind"), Category("Grid"), DefaultValue(CellKind.String)]
		public CellKind DefaultCellKind
        {
            get
            {
                return cellKind;
            }
            set
            {
                // Resetting both counts to zero and restoring them throws away every cell and
                // recreates it with the new kind, so all cell contents are lost. Column widths and
                // row heights go back to their defaults too, because the property lists are
                // rebuilt.
                cellKind = value;
                int row = RowCount;
                int col = ColCount;
                RowCount = 0;
                ColCount = 0;
                RowCount = row;
                ColCount = col;
            }
        }

		/// <summary>
		/// A selected cell in the grid (point X, Y)
		/// </summary>
		[Browsable(false)]
		public Point SelectedCell
        {
            set
            {
                // Any edit in progress is committed to the old cell before the selection moves.
                if (IsEditMode) ExitEditMode();
                selectedCell = value;
                // The new value is not range-checked; ShowCell indexes the property lists with it
                // unless a coordinate is -1.
                ShowCell();

            }
            get
            {
                return selectedCell;
            }
        }

		/// <summary>
		/// A selected row in the grid
		/// </summary>
		[Browsable(false)]
		public int SelectedRow
        {
            get
            {
                return selectedCell.Y;
            }
        }

		/// <summary>
		/// A selected column in the grid
		/// </summary>
		[Browsable(false)]
		public int SelectedCol
        {
            get
            {
                return selectedCell.X;
            }
        }

		/// <summary>
		/// Rectangle area of selected cells (point X, Y, Width, Height)
		/// </summary>
		[Browsable(false)]
		public Rectangle SelectedRect
        {
            get
            {
                return this.selectedRect;
            }
        }

		/// <summary>
		/// If you call it then the cell becomes editable
		/// </summary>
		[Browsable(false)]
		public bool IsEditMode
        {
            get
            {
                return editMode;
            }
            set
            {
                editMode = value;
            }
        }

		/// <summary>
		/// Get item (cell) in the grid
		/// </summary>
		/// <param name="Col">Col index</param>
		/// <param name="Row">Row index</param>
        public TorroLorCell this[int Col, int Row]
        {
            get
            {
                return ((TorroLorCell)(((ArrayList)gridData[Col])[Row]));
            }
        }

		/// <summary>
		/// A row properties
		/// </summary>
		public RowPropertyClass RowProperty
        {
            get
            {
                return this.rowProperty;
            }
        }

		/// <summary>
		/// A column properties
		/// </summary>
        public ColumnPropertyClass ColumnProperty
        {
            get
            {
                return columnProperty;
            }
        }

        #region public methpds
        /// <summary>
        /// Is a specific cell position nested in a currently selected cell or its area?
        /// </summary>
        /// <param name="cellCol">Cell to be tested</param>
        /// <param name="cellRow">Cell to be tested</param>
        /// <returns>True if the cell is in a current selection</returns>
        public bool IsSelected(int cellCol, int cellRow)
        {
            // The single selected cell counts even when it lies outside the block rectangle.
            if (cellCol == selectedCell.X && cellRow == selectedCell.Y)
                return true;
            // Right and Bottom are exclusive, so a 1x1 rectangle at (2,3) matches only cell (2,3).
            if (cellCol >= selectedRect.X && cellRow >= selectedRect.Y && cellCol < selectedRect.Right && cellRow < selectedRect.Bottom)
                return true;
            return false;
        }

		/// <summary>
		/// Select a cell at a specific coordinates
		/// </summary>
		/// <param name="x">X coordinate</param>
		/// <param name="y">Y coordinate</param>
        public void SelectCellAt(int x, int y)
        {
            Point cellPos = GetCellPositionAt(x, y);
            // Cells inside the fixed header rows or columns cannot be selected by clicking.
            bool inFixedArea = (cellPos.X < fixedColCount || cellPos.Y < fixedRowCount);
            if (!inFixedArea)
                SelectCell(cellPos, true);
        }

		/// <summary>
		/// Compute the (col, row) of a cell at a specific coordinates
		/// </summary>
		/// <param name="x">X coordinate</param>
		/// <param name="y">Y coordinate</param>
		/// <returns>(col, row) point of a cell at the specific position</returns>
		public Point GetCellPositionAt(int x, int y)
        {
            // The pixel offset is added so that x is measured from the left edge of the first cell
            // being shown, which may be partly scrolled off.
            x += showPixelOfset.X;
            y += showPixelOfset.Y;

            Point cellPos = new Point(-1, -1);

            int left = 0, top = 0;

            // Scanning starts at the first visible column. The result stays -1 when the point lies
            // past the last column or row.
            for (int i = showOriginCell.X; i < ColCount; i++)
            {
                // A non-short-circuit & is used, but both operands are plain comparisons, so the
                // result is the same as &&.
                if ((x >= left) & (x < left + ((AxisProperties)columnPropertyList[i]).Length))
                {
                    cellPos.X = i;
                    break;
                }
                left += ((AxisProperties)columnPropertyList[i]).Length;
            }
            for (int i = showOriginCell.Y; i < RowCount; i++)
            {
                if ((y >= top) & (y < top + ((AxisProperties)RowPropertyList[i]).Length))
                {
                    cellPos.Y = i;
                    break;
                }
                top += ((AxisProperties)RowPropertyList[i]).Length;
            }
            return cellPos;
        }

		/// <summary>
		/// Repaints an entire grid
		/// </summary>
        public void Repaint()
        {
            // The bitmap is only replaced when the control has grown, so after shrinking the old,
            // larger bitmap is kept.
            if (gridBitmap == null || gridBitmap.Width < this.Width || gridBitmap.Height < this.Height)
            {
                if (gridBitmap != null)
                    gridBitmap.Dispose();
                gridBitmap = new Bitmap(this.Width, this.Height);
            }

            // The bitmap is drawn off screen first and then copied to the window in one step.
            using (Graphics bitmapGraphics = Graphics.FromImage(gridBitmap))
                DrawGrid(bitmapGraphics);
            using (Graphics g = Graphics.FromHwnd(this.Handle))
                g.DrawImage(gridBitmap, 0, 0);
        }
        #endregion

        #region private methods

        /// <summary>
        /// Fast call for a data manipulation
        /// </summary>
        /// <param name="list">List which should be resized</param>
        /// <param name="newLen">Size of the new list</param>
        /// <param name="defSize">Default size of elements if we have to expand the list</param>
        void SetListLen(ArrayList list, int newLen, int defSize)
        {
            // Truncating removes from the tail, so indices of the entries that stay do not change.
            if (newLen < list.Count)
                while (list.Count > newLen)
                    list.Remove(list[list.Count - 1]);
            else
            {
                int k = newLen - list.Count;
                for (int i = 0; i < k; i++)
                {
                    // Every new entry gets the default length and default colours, with no local
                    // overrides.
                    list.Add(new AxisProperties(defSize));
                }
            }
        }

		/// <summary>
		/// This method will invoke "GridSelectedItemChanged" if defined
		/// </summary>
		/// <param name="position">New cell position</param>
        void SelectCell(Point position, bool Repaint)
        {
            // A new selection collapses any block to the single cell at position.
            selectedRect = new Rectangle(position.X, position.Y, 1, 1);
            // This goes through the SelectedCell setter, so an open edit is committed and the view
            // scrolls to the cell before the repaint.
            SelectedCell = new Point(position.X, position.Y);
            if (Repaint)
                this.Repaint();
            // The event is raised even when the position is the same as before, and even for
            // (-1,-1).
            if (GridSelectedItemChanged != null)
                GridSelectedItemChanged(this, new EventArgs());
        }

		/// <summary>
		/// Draw a specific cell
		/// </summary>
		/// <param name="g">Paint context</param>
		/// <param name="Item">Cell to be painted</param>
		/// <param name="fixedColRow">Is a cell representing a fixed row/col</param>
		/// <param name="left">Paint relative origin X</param>
		/// <param name="top">Paint relative origin Y</param>
		/// <param name="width">Width of a rect to be painted</param>
		/// <param name="height">Height of a rect to be painted</param>
		/// <param name="col">Column number of an item to be painted</param>
		/// <param name="row">Row number of an item to be painted</param>
        private void DrawGridCell(Graphics g, TorroLorCell Item, bool fixedColRow, int left, int top, int width, int height, int col, int row)
        {
            Pen pen;
            Brush brush;
            Font font;
            SetupDrawGridCell(Item, col, row, out pen, out brush, out font);

            HorizontalTextAlignment hta = GetHorizontalAlignment(Item, col, row);
            // Highlight colours win over any cell, row or column colour. A disabled cell, row or
            // column only changes the background.
            if (IsSelected(col, row))
            {
                brush = SystemBrushes.Highlight;
                pen = SystemPens.HighlightText;
            }
            else
                if (!((TorroLorCell)(((ArrayList)gridData[col])[row])).Enabled || (!((AxisProperties)RowPropertyList[row]).Enabled) || (!((AxisProperties)columnPropertyList[col]).Enabled))
                    brush = new SolidBrush(decoration.CellDisabledColor);
            // The fixed look replaces the selection and disabled colours computed above, so header
            // cells never show as selected.
            if (fixedColRow)
            {
                pen = SystemPens.ControlDarkDark;
                brush = new SolidBrush(this.BackColor);
                // The fill is inset by one pixel so the border drawn next stays visible.
                g.FillRectangle(brush, new Rectangle(left + 1, top + 1, width - 1, height - 1));
                g.DrawRectangle(pen, new Rectangle(left, top, width, height));
                Item.Draw(g, left, top, width, height, decoration.FixedFont, new SolidBrush(decoration.FixedFontColor), hta);
            }
            else
            {
                g.FillRectangle(brush, new Rectangle(left + 1, top + 1, width - 1, height - 1));
                Pen borderColor = new Pen(decoration.CellBorderColor);
                if (decoration.ShowHorizontalLines)
                {
                    // Only the first visible row draws a top line, and only the first visible
                    // column draws a left line. Every other cell draws just its bottom and right
                    // edges, so no line is drawn twice.
                    if ((row - showOriginCell.Y) == 0)
                        g.DrawLine(borderColor, left, top, left + width, top);
                    g.DrawLine(borderColor, left, top + height, left + width, top + height);
                }
                if (decoration.ShowVerticalLines)
                {
                    if ((col - showOriginCell.X) == 0)
                        g.DrawLine(borderColor, left, top, left, top + height);
                    g.DrawLine(borderColor, left + width, top, left + width, top + height);
                }
                Item.Draw(g, left, top, width, height, font, pen.Brush, hta);
            }
        }

		/// <summary>
		/// Compute and integrate item alignment properties
		/// </summary>
		/// <param name="gridCell">Item</param>
		/// <param name="col">Item column</param>
		/// <param name="row">Item row</param>
		/// <returns>Computed alignment</returns>
        private HorizontalTextAlignment GetHorizontalAlignment(TorroLorCell gridCell, int col, int row)
        {
            // Order of precedence: cell, then row, then column, then the grid-wide default.
            if (gridCell.UseLocalAlignment)
                return gridCell.HorizontalTextAlignment;
            if (((AxisProperties)RowPropertyList[row]).UseLocalAlignment)
                return ((AxisProperties)RowPropertyList[row]).HorizontalTextAlignment;
            if (((AxisProperties)columnPropertyList[col]).UseLocalAlignment)
                return ((AxisProperties)columnPropertyList[col]).HorizontalTextAlignment;
            return decoration.HorizontalTextAlignment;
        }

		/// <summary>
		/// Compute and integrate paremeters fot a painting a grid
		/// </summary>
		/// <param name="gridCell">Cell to be painted</param>
		/// <param name="col">Cell colomn</param>
		/// <param name="row">Cell row</param>
		/// <param name="pen">Computed pen for drawing</param>
		/// <param name="brush">Computed brush for drawing</param>
		/// <param name="font">Computed font for drawing</param>
		void SetupDrawGridCell(TorroLorCell gridCell, int col, int row, out Pen pen, out Brush brush, out Font font)
        {
            // The same cell, row, column, default order applies to colours and fonts, but each is
            // decided on its own, so a cell can take its colours from its row and its font from
            // its column.
            if (gridCell.UseLocalColors)
            {
                pen = new Pen(gridCell.ForeColor);
                brush = new SolidBrush(gridCell.BackColor);
            }
            else
            {
                if (((AxisProperties)RowPropertyList[row]).UseLocalColors)
                {
                    pen = new Pen(((AxisProperties)RowPropertyList[row]).ForeColor);
                    brush = new SolidBrush(((AxisProperties)RowPropertyList[row]).BackColor);
                }
                else
                {
                    if (((AxisProperties)columnPropertyList[col]).UseLocalColors)
                    {
                        pen = new Pen(((AxisProperties)columnPropertyList[col]).ForeColor);
                        brush = new SolidBrush(((AxisProperties)columnPropertyList[col]).BackColor);
                    }
                    else
                    {
                        pen = new Pen(this.decoration.CellForeColor);
                        brush = new SolidBrush(this.decoration.CellBackColor);
                    }
                }
            }
            if (gridCell.UseLocalFont)
                font = gridCell.Font;
            else
                if (((AxisProperties)RowPropertyList[row]).UseLocalFont)
                    font = ((AxisProperties)RowPropertyList[row]).Font;
                else
                    if (((AxisProperties)columnPropertyList[col]).UseLocalFont)
                        font = ((AxisProperties)columnPropertyList[col]).Font;
                    else
                        font = this.Font;
        }

		/// <summary>
		/// Paint a grid
		/// </summary>
		/// <param name="graph">Graphic context</param>
        private void DrawGrid(Graphics graph)
        {
            // With no rows or columns the old content is left as it is, including any leftover
            // bitmap pixels.
            if (RowCount == 0 || ColCount == 0)
                return;
            int bottom = 0;
            int right = 0;
            // Drawing starts at the first visible cell. Cells that lie past the client edge are
            // still drawn; the graphics clips them.
            for (int i = showOriginCell.Y; i < RowCount; i++)
            {
                right = 0;
                for (int k = showOriginCell.X; k < ColCount; k++)
                {
                    // A cell is fixed when its absolute row or column index is below the fixed
                    // count. Once the grid scrolls past those indices they are not drawn at all,
                    // so headers do not stay pinned.
                    bool fixedRect = ((i < fixedRowCount || k < fixedColCount));
                    // Each cell is moved back by the pixel offset, so a partly scrolled first cell
                    // starts at a negative x or y.
                    DrawGridCell(graph, (TorroLorCell)(((ArrayList)gridData[k])[i]), fixedRect, right - showPixelOfset.X, bottom - showPixelOfset.Y, ((AxisProperties)columnPropertyList[k]).Length, ((AxisProperties)RowPropertyList[i]).Length, k, i);
                    right += ((AxisProperties)columnPropertyList[k]).Length;
                }
                bottom += ((AxisProperties)RowPropertyList[i]).Length;
            }
            // clean up the rest of a client area
            if (right < Width)
                graph.FillRectangle(new SolidBrush(BackColor), new Rectangle(right + 1, 0, Width - right - 1, Height));
            if (bottom < Height)
                graph.FillRectangle(new SolidBrush(BackColor), new Rectangle(0, bottom + 1, Width, Height - bottom - 1));
        }

		/// <summary>
		/// Prepare and show edit box
		/// </summary>
        private void PrepareEditMode()
        {
            // Cell kinds that return no control are read-only; edit mode is left off for them.
            _EditControl = this[SelectedCol, SelectedRow].GetEditControl();
            if (_EditControl == null)
            {
                MessageBox.Show("The cell kind is read only");
                return;
            }
            // The position is the cell's offset relative to the first visible cell, minus the
            // pixel scroll, plus a 2 px inset inside the border. For example, column offset 200,
            // origin offset 100 and pixel offset 10 give x = 92.
            _EditControl.Location = new Point(((AxisProperties)columnPropertyList[SelectedCol]).Offset - ((AxisProperties)columnPropertyList[showOriginCell.X]).Offset - showPixelOfset.X + 2, ((AxisProperties)RowPropertyList[SelectedRow]).Offset - ((AxisProperties)RowPropertyList[showOriginCell.Y]).Offset - showPixelOfset.Y + 2);

            // Width and height shrink by 3 so the control stays inside the cell's grid lines.
            _EditControl.Width = ((AxisProperties)columnPropertyList[SelectedCol]).Length - 3;
            _EditControl.Height = ((AxisProperties)RowPropertyList[SelectedRow]).Length - 3;

            // A handler is attached to each new control; the control is disposed when editing
            // ends.
            _EditControl.KeyDown += new KeyEventHandler(this._EditControlKeyDown);
            this.Controls.Add(this._EditControl);
            _EditControl.Focus();
            IsEditMode = true;
        }

		/// <summary>
		/// A Key press in the edit box
		/// </summary>
		/// <param name="sender">Sender control</param>
		/// <param name="e">Event parameters</param>
		private void _EditControlKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape throws away the edited value: the control is disposed without
                    // GetDataFrom being called, and no data-changed event is raised.
                    IsEditMode = false;
                    _EditControl.Dispose();
                    break;
                case Keys.Return:
                    // In multiline mode Return is kept as part of the text, and the edit only ends
                    // when the control loses out to a mouse click or a selection change.
                    if (!decoration.CanCellBeMultiline)		// If has been multiline then it will be the cell content...
                        ExitEditMode();
                    break;
            }
        }

		/// <summary>
		/// Start editing of the selected cell if the grid, the cell and its row/col allow it
		/// </summary>
        private void PerfomRequiredActionOnSelect()
        {
            // Without a selection there is nothing to edit. The cell, its row and its column must
            // all be enabled as well.
            if (SelectedCol == -1 || SelectedRow == -1)
                return;
            if (!behavior.ReadOnly && this[SelectedCol, SelectedRow].Enabled && rowProperty[SelectedRow].Enabled && columnProperty[SelectedCol].Enabled)
                PrepareEditMode();
        }

		/// <summary>
		/// Take the entered value and close edit box
		/// </summary>
        private void ExitEditMode()
        {
            // If parsing fails a message is shown, but the edit still closes and the data-changed
            // event is still raised.
            if (!this[SelectedCol, SelectedRow].GetDataFrom(_EditControl))
            {
                MessageBox.Show("The value '" + _EditControl.Text + "' is incorrect. Press OK to correct the value or Cancel to cancel the changes.", "Error");
            }
            this.Invalidate();
            IsEditMode = false;

            _EditControl.Dispose();

            if (GridSelectedDataChanged != null)
                GridSelectedDataChanged(this, new EventArgs());
        }

		/// <summary>
		/// Prepare fields when scrolling
		/// </summary>
        private void PrepareShowCoords()
        {
            int showXPixel, showYPixel, rightCellIndex, bottomCellIndex, k;
            // prepare the showing matrix
            // AutoScrollPosition is negative or zero, so its absolute value is how far the content
            // has been scrolled.
            showXPixel = Math.Abs(AutoScrollPosition.X);
            showYPixel = Math.Abs(AutoScrollPosition.Y);

            rightCellIndex = 0;
            k = 0;
            if (columnPropertyList.Count > 0)
            {
                // This finds the first column whose right edge is at or past the scroll point. For
                // example, widths 50 and 50 with a scroll of 70 give origin 1 and offset 20. A
                // scroll of exactly 50 stays at origin 0 with offset 50, because the comparison is
                // strict.
                while (showXPixel > k + ((AxisProperties)columnPropertyList[rightCellIndex]).Length)
                {
                    k += ((AxisProperties)columnPropertyList[rightCellIndex]).Length;
                    rightCellIndex++;
                }
            }
            this.showOriginCell.X = rightCellIndex;
            this.showPixelOfset.X = showXPixel - k;

            bottomCellIndex = 0;
            k = 0;
            if (RowPropertyList.Count > 0)
            {
                while (showYPixel > k + ((AxisProperties)RowPropertyList[bottomCellIndex]).Length)
                {
                    k += ((AxisProperties)RowPropertyList[bottomCellIndex]).Length;
                    bottomCellIndex++;
                }
            }
            this.showOriginCell.Y = bottomCellIndex;
            this.showPixelOfset.Y = showYPixel - k;
        }

		/// <summary>
		/// Compute offsets for a quick searching of cells at the specific position
		/// </summary>
        private void ComputeCellOffsetTable()
        {
			// rows
            if (RowCount > 0)
            {
                ((AxisProperties)RowPropertyList[0]).Offset = 0;
                for (int i = 1; i < RowCount; i++)
                {
                    ((AxisProperties)RowPropertyList[i]).Offset = ((AxisProperties)RowPropertyList[i - 1]).Offset + ((AxisProperties)RowPropertyList[i - 1]).Length;
                }
            }

            // cols
            if (ColCount > 0)
            {
                ((AxisProperties)columnPropertyList[0]).Offset = 0;
                for (int i = 1; i < ColCount; i++)
                {
                    ((AxisProperties)columnPropertyList[i]).Offset = ((AxisProperties)columnPropertyList[i - 1]).Offset + ((AxisProperties)columnPropertyList[i - 1]).Length;
                }
            }
        }

		/// <summary>
		/// This method will scroll a client area to match the selected cell position
		/// </summary>
        private void ShowCell()
        {
            // With no selection in either direction nothing scrolls.
            if (selectedCell.X == -1 || selectedCell.Y == -1)
                return;

            int i, j;

            // Scroll left when the selected column is before the first visible one, or when it is
            // the first one but partly hidden.
            bool colIsMoving = showOriginCell.X > selectedCell.X || (showOriginCell.X == selectedCell.X && showPixelOfset.X > 0);
            if (colIsMoving)
            {
                j = 0;
                for (i = 0; i < selectedCell.X; i++)
                    j += ((AxisProperties)columnPropertyList[i]).Length;

                // Setting AutoScrollPosition takes positive values; the cell's left edge is
                // aligned to the view. The pixel offset is cleared directly, without
                // PrepareShowCoords.
                AutoScrollPosition = new Point(j, Math.Abs(AutoScrollPosition.Y));
                this.showPixelOfset = new Point(0, showPixelOfset.Y);
            }
            else
                if (((AxisProperties)columnPropertyList[selectedCell.X]).Offset + ((AxisProperties)columnPropertyList[selectedCell.X]).Length > ((AxisProperties)columnPropertyList[showOriginCell.X]).Offset + ClientSize.Width)
            {
                // Scroll right just far enough that the cell's right edge is inside the client
                // area, plus one pixel for its border line.
                AutoScrollPosition = new Point(((AxisProperties)columnPropertyList[selectedCell.X]).Offset + ((AxisProperties)columnPropertyList[selectedCell.X]).Length - ClientSize.Width + 1, Math.Abs(AutoScrollPosition.Y));
                PrepareShowCoords();
            }

            bool rowIsMoving = showOriginCell.Y > selectedCell.Y || (showOriginCell.Y == selectedCell.Y && showPixelOfset.Y > 0);
            if (rowIsMoving)
            {
                j = 0;
                for (i = 0; i < selectedCell.Y; i++)
                    j += ((AxisProperties)RowPropertyList[i]).Length;
                AutoScrollPosition = new Point(Math.Abs(AutoScrollPosition.X), j);
                this.showPixelOfset = new Point(showPixelOfset.X, 0);
                // Once a row scroll has been done the method returns, so no later step sees stale
                // coordinates.
                return;
            }
            else
                if (((AxisProperties)RowPropertyList[selectedCell.Y]).Offset + ((AxisProperties)RowPropertyList[selectedCell.Y]).Length > ((AxisProperties)RowPropertyList[showOriginCell.Y]).Offset + ClientSize.Height)
            {
                AutoScrollPosition = new Point(Math.Abs(AutoScrollPosition.X), ((AxisProperties)RowPropertyList[selectedCell.Y]).Offset + ((AxisProperties)RowPropertyList[selectedCell.Y]).Length - ClientSize.Height + 1);
                PrepareShowCoords();
            }
        }

		/// <summary>
		/// This will compute current virtual size of a grid
		/// </summary>
        private void ComputeVirtualSize()
        {
            if ((ColCount > 0) && (RowCount > 0))
            {
                // If the content from the first visible cell onward no longer fills the control,
                // the whole control is invalidated so the area left uncovered is cleared.
                if (((AxisProperties)RowPropertyList[RowCount - 1]).Offset + ((AxisProperties)RowPropertyList[RowCount - 1]).Length - ((AxisProperties)RowPropertyList[Math.Min(showOriginCell.Y, RowCount - 1)]).Offset < Height || ((AxisProperties)columnPropertyList[ColCount - 1]).Offset + ((AxisProperties)columnPropertyList[ColCount - 1]).Length - ((AxisProperties)columnPropertyList[Math.Min(showOriginCell.X, ColCount - 1)]).Offset < Width)
                    Invalidate();
                // The extra pixel leaves room for the last right or bottom grid line.
                AutoScrollMinSize = new Size(((AxisProperties)columnPropertyList[ColCount - 1]).Offset + ((AxisProperties)columnPropertyList[ColCount - 1]).Length + 1, ((AxisProperties)RowPropertyList[RowCount - 1]).Offset + ((AxisProperties)RowPropertyList[RowCount - 1]).Length + 1);
            }
        }

		/// <summary>
		/// This method will handle selectign a group of cells ala Excel
		/// </summary>
		/// <param name="e"></param>
        private void HandleMultiSelect(MouseEventArgs e)
		{
            Point selectedPosition = GetCellPositionAt(e.X, e.Y);
            Rectangle multiselectRect = new Rectangle();
            // While dragging into a fixed header area the selection is left unchanged.
            bool inFixedArea = (selectedPosition.X < fixedColCount || selectedPosition.Y < fixedRowCount);
            if (!inFixedArea)
            {
                // The block spans from the anchor, which is the selected cell, to the cell under
                // the mouse, in either direction. For example, anchor (3,2) and mouse at (1,4)
                // give X=1, Y=2, W=3, H=3.
                multiselectRect.X = Math.Min(selectedCell.X, selectedPosition.X);
                multiselectRect.Y = Math.Min(selectedCell.Y, selectedPosition.Y);

                multiselectRect.Width = Math.Max(selectedCell.X, selectedPosition.X) - multiselectRect.X + 1;
                multiselectRect.Height = Math.Max(selectedCell.Y, selectedPosition.Y) - multiselectRect.Y + 1;
                // Repaint only when the block really changes, so the drag does not flicker.
                if (multiselectRect.X != selectedRect.X || multiselectRect.Y != selectedRect.Y || multiselectRect.Width != selectedRect.Width || multiselectRect.Height != selectedRect.Height)
                {
                    selectedRect = multiselectRect;
                    Repaint();
                }
            }
        }

		/// <summary>
		/// This will prepare row/col resizing cursor (and read some metrics)
		/// </summary>
		/// <param name="x">X coordinate</param>
		/// <param name="y">Y coordinate</param>
		void HandleResizeCursor(int x, int y)
        {
            // a "resize cursor" is shown over boundaries of cells in a fixed row/col
            Cursor = System.Windows.Forms.Cursors.Default;

            Point cellPosition = GetCellPositionAt(x, y);
            // The resize cursor is offered only when the point is inside a fixed row or column.
            if ((cellPosition.X >= fixedColCount) && (cellPosition.Y >= fixedRowCount))
                return;

            x += showPixelOfset.X;
            y += showPixelOfset.Y;
            int sumColLens = 0, sumRowLens = 0;
            // The loop runs to ColCount inclusive so the right edge of the last column also
            // counts. i > 0 keeps the left edge of the grid from counting. Only an exact pixel
            // match changes the cursor.
            for (int i = showOriginCell.X; i <= ColCount; i++)
            {
                if (x == sumColLens && i > 0)
                {
                    Cursor = System.Windows.Forms.Cursors.SizeWE;
                    return;
                }
                if (i < ColCount)
                    sumColLens += ((AxisProperties)columnPropertyList[i]).Length;
            }
            for (int i = showOriginCell.Y; i <= RowCount; i++)
            {
                if (y == sumRowLens && i > 0)
                {
                    Cursor = System.Windows.Forms.Cursors.SizeNS;
                    return;
                }
                if (i < RowCount)
                    sumRowLens += ((AxisProperties)RowPropertyList[i]).Length;
            }
        }

        private void StartResizeAction(MouseEventArgs e)
        {
            // we are after a cursor (it will inform as about what we are going to resize)
            Point position;
            // The cursor shape set by HandleResizeCursor decides whether a column or a row is
            // being resized.
            if (Cursor == System.Windows.Forms.Cursors.SizeWE)
            {
                // One pixel is stepped back so the hit test lands in the column to the left of the
                // border, which is the one being resized.
                position = GetCellPositionAt(e.X - 1, e.Y);
                if (position.X == -1 || position.Y == -1)
                    return;
                _mouseAction = GridMouseAction.ColumnResizing;
                // The clip starts one pixel right of that column's left edge, so the width can
                // never go below one pixel. 4024 works as an effectively unlimited upper bound.
                this.moveClipRect = new Rectangle(((AxisProperties)columnPropertyList[position.X]).Offset - ((AxisProperties)columnPropertyList[showOriginCell.X]).Offset - showPixelOfset.X + 1, 0, 4024, 4024);
            }
            else
            {
                position = GetCellPositionAt(e.X, e.Y - 1);
                if (position.X == -1 || position.Y == -1)
                    return;
                _mouseAction = GridMouseAction.RowResizing;
                this.moveClipRect = new Rectangle(0, ((AxisProperties)RowPropertyList[position.Y]).Offset - ((AxisProperties)RowPropertyList[showOriginCell.Y]).Offset - showPixelOfset.Y + 1, 4024, 4024);
            }
            // The resize is measured from this press point to the last point the mouse moved to.
            this.MouseDownPoint = new Point(e.X, e.Y);
            this.LastMouseMovePoint = this.MouseDownPoint;
            DrawIndicator(LastMouseMovePoint);
        }

		private void HandleResizeAction(MouseEventArgs e)
        {
            Point newPoint = new Point(e.X, e.Y);
            if (_mouseAction == GridMouseAction.ColumnResizing)
            {
                if (newPoint.X < moveClipRect.Left)
                    newPoint.X = moveClipRect.Left;
                if (newPoint.X > moveClipRect.Right)
                    newPoint.X = moveClipRect.Right;
            }
            if (_mouseAction == GridMouseAction.RowResizing)
            {
                if (newPoint.Y < moveClipRect.Top)
                    newPoint.Y = moveClipRect.Top;
                if (newPoint.Y > moveClipRect.Bottom)
                    newPoint.Y = moveClipRect.Bottom;
            }
            // Drawing the indicator at the old point first erases the previous line, so only one
            // line is on screen.
            DrawIndicator(LastMouseMovePoint);
            LastMouseMovePoint = newPoint;
            DrawIndicator(LastMouseMovePoint);
        }

		/// <summary>
		/// Draw an indicator when resising a col/row
		/// </summary>
		/// <param name="screenPosition">New screen position</param>
        protected void DrawIndicator(Point screenPosition)
        {
            Rectangle drawRect;
            if (_mouseAction == GridMouseAction.RowResizing)
                drawRect = RectangleToScreen(new Rectangle(ClientRectangle.Left, screenPosition.Y, ClientRectangle.Width, 2));
            else
                drawRect = RectangleToScreen(new Rectangle(screenPosition.X, ClientRectangle.Top, 2, ClientRectangle.Height));
            // DrawDragRectangle draws in screen coordinates, so the rectangle is converted with
            // RectangleToScreen first.
            AllaviaSystemDraw.DrawDragRectangle(drawRect, 0);
        }

		#endregion

		#region Overriden methods

		/// <summary>
		/// This tends to be called when the component determines that it needs to repaint the background
		/// </summary>
		/// <param name="e">Paint parameters</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

		/// <summary>
		/// This tends to be called when the component determines that it needs to repaint
		/// </summary>
		/// <param name="e">Paint parameters</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The scroll origin is recomputed on every paint, so offsets always follow the current
            // scroll position.
            PrepareShowCoords();
            DrawGrid(e.Graphics);
        }
        /// <summary>
        /// This method handles a mouse picking (selecting, resizing, editing...)
        /// </summary>
        /// <param name="e">Mouse coordinates and keyboard shift states</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.IsEditMode)
                ExitEditMode();
            Focus();

            // Clicks on the very last pixel column or row are pulled back by one pixel, so the hit
            // test does not miss the cell there.
            Point position = GetCellPositionAt((e.X >= (ClientSize.Width - 1))?e.X-1:e.X, (e.Y >= (ClientSize.Height - 1))?e.Y-1:e.Y);
            bool inFixedArea = (position.X < fixedColCount || position.Y < fixedRowCount);
            if (!inFixedArea)
            {
                SelectCell(position, true);
            }
            // Multi-select starts only when the cursor is not a resize cursor, so a press on a
            // border resizes instead of selecting.
            if (behavior.MultiSelect && Cursor == System.Windows.Forms.Cursors.Default)
                _mouseAction = GridMouseAction.MultiSelect;
            if (Cursor == System.Windows.Forms.Cursors.SizeWE || Cursor == System.Windows.Forms.Cursors.SizeNS)
                StartResizeAction(e);
            base.OnMouseDown(e);
        }

		/// <summary>
		/// This method handles a mouse movement
		/// </summary>
		/// <param name="e">Mouse coordinates and keyboard shift states</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_mouseAction == GridMouseAction.MultiSelect && behavior.MultiSelect && Cursor == System.Windows.Forms.Cursors.Default)
                HandleMultiSelect(e);
            if (_mouseAction == GridMouseAction.RowResizing)
                HandleResizeAction(e);
            else if (_mouseAction == GridMouseAction.ColumnResizing)
                HandleResizeAction(e);
            else
                HandleResizeCursor(e.X, e.Y);
            base.OnMouseMove(e);
        }

		/// <summary>
		/// This method handles a mouse back release
		/// </summary>
		/// <param name="e">Mouse coordinates and keyboard shift states</param>
		protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_mouseAction == GridMouseAction.ColumnResizing)
            {
                // If the press point no longer maps to a cell, the method returns early and the
                // mode is not reset to None.
                Point position = GetCellPositionAt(MouseDownPoint.X - 1, MouseDownPoint.Y);
                if (position.X == -1 || position.Y == -1)
                    return;
                ((AxisProperties)columnPropertyList[position.X]).Length += LastMouseMovePoint.X - MouseDownPoint.X;
                // The indicator is drawn once more here to erase its last line.
                DrawIndicator(LastMouseMovePoint);

                ComputeCellOffsetTable();
                ComputeVirtualSize();
                Repaint();
            }

            if (_mouseAction == GridMouseAction.RowResizing)
            {
                Point position = GetCellPositionAt(MouseDownPoint.X, MouseDownPoint.Y - 1);
                if (position.X == -1 || position.Y == -1)
                    return;
                ((AxisProperties)RowPropertyList[position.Y]).Length += LastMouseMovePoint.Y - MouseDownPoint.Y;
                DrawIndicator(LastMouseMovePoint);

                ComputeCellOffsetTable();
                ComputeVirtualSize();
                Repaint();
            }
            _mouseAction = GridMouseAction.None;
            base.OnMouseUp(e);
        }

		/// <summary>
		/// This method starts the edit box
		/// </summary>
		/// <param name="e">Mouse coordinates and keyboard shift states</param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            PerfomRequiredActionOnSelect();
            base.OnMouseDoubleClick(e);
        }

		/// <summary>
		/// This method handles key pressed
		/// </summary>
		/// <param name="e">Keyboard state</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The actions are carried out here, once a key press; IsInputKey may be asked more
            // than once for the same key.
            HandleGridKey(e.KeyData);
            base.OnKeyDown(e);
        }

		/// <summary>
		/// This method handles keys which are not used by a grid (e.g. keys for arrows left, rigth.. - you ussually don't wont TAB)
		/// </summary>
		/// <param name="keyData">Keyboard state</param>
		/// <returns></returns>
		protected override bool IsInputKey(Keys keyData)
        {
            // Overriding IsInputKey makes arrow keys and Return reach this control instead of
            // moving focus.
            switch (keyData)
            {
                case Keys.Return:
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
                default:
                    return base.IsInputKey(keyData);
            }
        }

		/// <summary>
		/// Carry out the action of Return or an arrow key
		/// </summary>
		/// <param name="keyData">Keyboard state</param>
		private void HandleGridKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return:
                    PerfomRequiredActionOnSelect();
					break;
                case Keys.Left:
                    // Left stops at the first column after the fixed ones. Because the comparison
                    // is strict, with FixedColCount 1 the selection stops at column 1.
                    if (this.selectedCell.X > FixedColCount)
                        SelectCell(new Point(SelectedCol - 1, SelectedRow), true);
                    break;
                case Keys.Right:
                    if (this.selectedCell.X < (ColCount - 1))
                        SelectCell(new Point(((SelectedCol + 1) < this.fixedColCount) ? this.fixedColCount : (SelectedCol + 1), (SelectedRow == -1)?fixedRowCount:SelectedRow), true);
                    break;
                case Keys.Up:
                    if (this.selectedCell.Y > FixedRowCount)
                        SelectCell(new Point(SelectedCol, SelectedRow - 1), true);
                    break;
                case Keys.Down:
                    if (this.selectedCell.Y < (RowCount - 1))
                        SelectCell(new Point((SelectedCol == -1)?fixedColCount:SelectedCol, ((SelectedRow + 1) < this.fixedRowCount) ? this.fixedRowCount : (SelectedRow + 1)), true);
                    break;
            }
        }

        #endregion
    }
}
