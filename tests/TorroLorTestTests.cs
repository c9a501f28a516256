/*
 * Drives the TorroLorTest window through its real controls and checks the grid and the property
 * panels against what the user would see. Each test gets its own instance, because xUnit builds a
 * new class per test. The constructor shows a fresh Form1 and fetches its grid, and Dispose closes
 * it, so no state carries from one test to the next. The helpers turn grid coordinates into
 * pixels, assuming 64-pixel columns and 16-pixel rows. Tests then send mouse, key and leave events
 * or call handlers by name through Ui, and read the grid's cells, row and column properties,
 * selection and edit state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using pelmefen.Controls;
using pelmefen.TorroLor;
using TorroLorTest;
using Xunit;

namespace pelmefen.Tests
{
    /// <summary>
    /// The jobs of the TorroLorTest window, done through its own controls and handlers.
    /// </summary>
    public class TorroLorTestTests : IDisposable
    {
        readonly Form1 form = new Form1();
        readonly TorroLor.TorroLor grid;

        public TorroLorTestTests()
        {
            // The form is shown and its messages pumped before the grid is fetched, so handles and
            // layout exist before any test sends input or reads positions.
            form.Show();
            Application.DoEvents();
            grid = Ui.Field<TorroLor.TorroLor>(form, "torroLor1");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Fetches the form's member of the given name, typed as T, through Ui.Field.
        /// </summary>
        T Get<T>(string name)
        {
            return Ui.Field<T>(form, name);
        }

        void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Picks a point 10 pixels into the column and 5 into the row. For example, Select(2, 3)
        /// clicks at (138, 53), inside cell (2, 3).
        /// </summary>
        void Select(int col, int row)
        {
            grid.SelectCellAt(col * 64 + 10, row * 16 + 5);
        }

        /// <summary>
        /// Presses in the first cell, drags to the last and releases there, so the selection covers
        /// both corners inclusively. SelectBlock(2, 3, 4, 5) gives Rectangle(2, 3, 3, 3).
        /// </summary>
        void SelectBlock(int col, int row, int lastCol, int lastRow)
        {
            Ui.Mouse(grid, "Down", MouseButtons.Left, col * 64 + 10, row * 16 + 5);
            Ui.Mouse(grid, "Move", MouseButtons.Left, lastCol * 64 + 10, lastRow * 16 + 5);
            Ui.Mouse(grid, "Up", MouseButtons.Left, lastCol * 64 + 10, lastRow * 16 + 5);
        }

        [Fact]
        public void StartOpensTheMainWindowWithItsPanelsAndNumberedGrid()
        {
            Assert.Equal("Allavia Essential Library", form.Text);
            Assert.Equal(BevelStyle.Lowered, Get<Bevel>("bevelTopControl").Style);
            // Panels are listed in display order. Only the cell panel starts open.
            FloatPanel[] panels = Get<CategoryPanels>("categoryPanels1").Panels.ToArray();
            Assert.Equal(new[] { "Global Parameters", "Cell properties", "Row properties", "Col properties" }, panels.Select(p => p.Title));
            Assert.Equal(new[] { false, true, false, false }, panels.Select(p => p.Opened));
            // Each panel's bottom must meet the next panel's top, so the panels stack with no gap
            // or overlap.
            Assert.True(panels.Zip(panels.Skip(1), (a, b) => a.Bottom == b.Top).All(x => x));
            Assert.NotNull(Get<Button>("alignLeftButton").Image);

            Assert.Equal(10, grid.ColCount);
            Assert.Equal(30, grid.RowCount);
            // Column 0 and row 0 carry 1-based numbers: the first row header reads "30" at index
            // 29, and the first column header reads "10" at index 9.
            Assert.Equal("1", grid[0, 0].Data);
            Assert.Equal("30", grid[0, 29].Data);
            Assert.Equal("10", grid[9, 0].Data);
        }

        [Fact]
        public void APanelTitleClickFoldsItAndAnOpenPanelShowsAllItsControls()
        {
            FloatPanel cell = Get<FloatPanel>("cellPropertiesFloatPanel");
            FloatPanel row = Get<FloatPanel>("rowPropertiesFloatPanel");
            // The cell panel starts open, so clicks at (10, 5) alternate closed, open, closed,
            // open, and it ends open. After each fold the row panel must move to stay directly
            // below it.
            for (int i = 0; i < 4; i++)
            {
                Ui.Mouse(cell, "Click", MouseButtons.Left, 10, 5);
                Application.DoEvents();
                Assert.Equal(i % 2 == 1, cell.Opened);
                Assert.Equal(cell.Bottom, row.Top);
            }
            // A click below the title bar leaves the panel as it is.
            Ui.Mouse(cell, "Click", MouseButtons.Left, 10, 60);
            Assert.True(cell.Opened);

            foreach (FloatPanel panel in Get<CategoryPanels>("categoryPanels1").Panels)
            {
                // Closed panels are opened first, so every panel's controls are measured in their
                // open state and must fit inside its ControlsPanel.
                if (!panel.Opened)
                    Ui.Mouse(panel, "Click", MouseButtons.Left, 10, 5);
                Application.DoEvents();
                foreach (Control c in panel.ControlsPanel.Controls)
                    Assert.True(c.Bottom <= panel.ControlsPanel.Height, panel.Title + ": " + c.Name);
            }
            CategoryPanels column = Get<CategoryPanels>("categoryPanels1");
            // The column's display area must hold all panels at once, so none is cut off.
            Assert.True(column.DisplayRectangle.Height >= column.Panels.Sum(p => p.Height));
        }

        [Fact]
        public void LeavingACountBoxResizesTheGridAndIgnoresText()
        {
            TextBox columns = Get<TextBox>("columnsNumberTextBox");
            TextBox rows = Get<TextBox>("rowsNumberTextBox");
            columns.Text = "12";
            // The count boxes act on OnLeave, not on each keystroke, so the handler is raised
            // directly after the text is set.
            Ui.Call(columns, "OnLeave", EventArgs.Empty);
            rows.Text = "34";
            Ui.Call(rows, "OnLeave", EventArgs.Empty);
            Assert.Equal(12, grid.ColCount);
            Assert.Equal(34, grid.RowCount);
            Assert.Equal("12", grid[11, 0].Data);
            Assert.Equal("34", grid[0, 33].Data);

            // Text that is not a number is ignored and the column count stays at 12.
            columns.Text = "many";
            Ui.Call(columns, "OnLeave", EventArgs.Empty);
            Assert.Equal(12, grid.ColCount);

            // Scrolling to column 6, row 20 and then shrinking to 5 rows checks that the grid
            // accepts a row count smaller than its scroll offset.
            grid.AutoScrollPosition = new Point(6 * 64, 20 * 16);
            grid.Refresh();
            rows.Text = "5";
            Ui.Call(rows, "OnLeave", EventArgs.Empty);
            Assert.Equal(5, grid.RowCount);
        }

        [Fact]
        public void ClicksDragsAndArrowKeysSelectCellsAndScroll()
        {
            grid[2, 3].Data = "value";
            Select(2, 3);
            Assert.Equal(new Point(2, 3), grid.SelectedCell);
            Assert.Equal("value", Get<TextBox>("selectedTextBox").Text);

            // Header cells cannot be selected.
            grid.SelectCellAt(10, 5 * 16 + 5);
            Assert.Equal(new Point(2, 3), grid.SelectedCell);

            SelectBlock(2, 3, 4, 5);
            Assert.Equal(new Rectangle(2, 3, 3, 3), grid.SelectedRect);

            // From the block (2,3)-(4,5), Down then Right lands on (3, 4). The arrows move from
            // the block's top-left corner, (2, 3), not its far corner.
            Ui.Key(grid, Keys.Down);
            Ui.Key(grid, Keys.Right);
            Assert.Equal(new Point(3, 4), grid.SelectedCell);
            // Three Left presses from column 3 stop at column 1, because the header column cannot
            // be selected.
            Ui.Key(grid, Keys.Left);
            Ui.Key(grid, Keys.Left);
            Ui.Key(grid, Keys.Left);
            Assert.Equal(new Point(1, 4), grid.SelectedCell);

            // Thirty Down presses from row 4 stop at the last row, 29. The grid must have scrolled
            // down, which WinForms reports as a negative AutoScrollPosition.Y.
            for (int i = 0; i < 30; i++)
                Ui.Key(grid, Keys.Down);
            Assert.Equal(29, grid.SelectedRow);
            Assert.True(grid.AutoScrollPosition.Y < 0);
        }

        [Fact]
        public void ReturnOpensTheEditorAndReturnOrEscapeCloseIt()
        {
            Select(2, 3);
            Ui.Key(grid, Keys.Return);
            // Return on a selected cell adds exactly one TextBox editor as a child of the grid.
            TextBox editor = Assert.Single(grid.Controls.OfType<TextBox>());
            editor.Text = "hello";
            // Return in the editor stores its text in the cell, updates the side panel's
            // selected-cell box and removes the editor.
            Ui.Key(editor, Keys.Return);
            Assert.Equal("hello", grid[2, 3].Data);
            Assert.Equal("hello", Get<TextBox>("selectedTextBox").Text);
            Assert.Empty(grid.Controls.OfType<TextBox>());

            Ui.Key(grid, Keys.Return);
            editor = grid.Controls.OfType<TextBox>().Single();
            editor.Text = "dropped";
            // Escape closes the editor without storing, so the cell keeps "hello".
            Ui.Key(editor, Keys.Escape);
            Assert.Equal("hello", grid[2, 3].Data);
            Assert.False(grid.IsEditMode);

            // The editor had the focus; a click on a cell gives it back to the grid.
            SelectBlock(2, 4, 2, 4);
            Assert.True(grid.Focused);
        }

        [Fact]
        public void ABooleanCellFlipsOnEditAndStoresWithoutComplaint()
        {
            Select(2, 3);
            // Choosing the Boolean kind resets the cell's data to false.
            Get<ComboBox>("cellKindComboBox").SelectedItem = "Boolean";
            Assert.Equal(false, grid[2, 3].Data);
            // A double click with click count 2 at the pixel centre of cell (2, 3) opens the
            // editor. The CheckBox comes up already checked, so opening the editor flips the
            // value.
            Ui.Call(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 2 * 64 + 10, 3 * 16 + 5, 0));
            CheckBox editor = Assert.Single(grid.Controls.OfType<CheckBox>());
            Assert.True(editor.Checked);
            // GetDataFrom returns true when it stores the editor's value, and the cell then holds
            // true.
            Assert.True(grid[2, 3].GetDataFrom(editor));
            Assert.Equal(true, grid[2, 3].Data);
        }

        [Fact]
        public void DisabledCellsRowsColumnsAndAReadOnlyGridOpenNoEditor()
        {
            // Cell, row and column enabled flags are each turned off and restored before the next
            // is tried, so only one thing blocks the editor at a time. The read-only grid is tried
            // last.
            Select(2, 3);
            Get<CheckBox>("enabledCheckBox").Checked = false;
            Ui.Key(grid, Keys.Return);
            Get<CheckBox>("enabledCheckBox").Checked = true;
            Get<CheckBox>("rowEnabledCheckBox").Checked = false;
            Ui.Key(grid, Keys.Return);
            Get<CheckBox>("rowEnabledCheckBox").Checked = true;
            Get<CheckBox>("colEnabledCheckBox").Checked = false;
            Ui.Key(grid, Keys.Return);
            Get<CheckBox>("colEnabledCheckBox").Checked = true;
            grid.Behavior.ReadOnly = true;
            Ui.Key(grid, Keys.Return);
            Assert.False(grid.IsEditMode);

            grid.Behavior.ReadOnly = false;
            // With nothing blocking it, the same Return opens the editor, which shows the earlier
            // attempts were refused.
            Ui.Key(grid, Keys.Return);
            Assert.True(grid.IsEditMode);
        }

        [Fact]
        public void CellPropertiesApplyToTheWholeSelectionAndResetUndoesThem()
        {
            // The block covers cells (2,3) through (3,4). The loop checks two opposite corners.
            SelectBlock(2, 3, 3, 4);
            Get<CheckBox>("enabledCheckBox").Checked = false;
            Click("alignRightButton");
            Get<ComboBox>("cellKindComboBox").SelectedItem = "Integer";
            foreach (TorroLorCell cell in new[] { grid[2, 3], grid[3, 4] })
            {
                Assert.False(cell.Enabled);
                // The alignment button also switches on the cells' local alignment, so their own
                // alignment takes effect.
                Assert.True(cell.UseLocalAlignment);
                Assert.Equal(HorizontalTextAlignment.Right, cell.HorizontalTextAlignment);
                Assert.Equal(CellKind.Integer, cell.Kind);
            }
            // Cell (4, 4) lies outside the block and keeps the default String kind.
            Assert.Equal(CellKind.String, grid[4, 4].Kind);

            // Local colours are set directly so the test can show that reset clears them too.
            grid[3, 4].UseLocalColors = true;
            Click("resetButton");
            Assert.True(grid[3, 4].Enabled);
            Assert.False(grid[3, 4].UseLocalColors);
            Assert.False(grid[3, 4].UseLocalAlignment);

            // The Image kind goes to the still-selected block. Selecting (3, 4), one of its cells,
            // must then enable the image button.
            Get<ComboBox>("cellKindComboBox").SelectedItem = "Image";
            Select(3, 4);
            Assert.True(Get<Button>("setImageButton").Enabled);
        }

        [Fact]
        public void RowPropertiesApplyToTheSelectedRowsAndResetUndoesThem()
        {
            // One column, rows 3 and 4, so the row settings reach rows 3 and 4 only, and row 5
            // stays enabled.
            SelectBlock(2, 3, 2, 4);
            Get<CheckBox>("rowEnabledCheckBox").Checked = false;
            Click("rowAlignCenterButton");
            grid.RowProperty[4].UseLocalColors = true;
            Assert.Equal(HorizontalTextAlignment.Center, grid.RowProperty[3].HorizontalTextAlignment);
            Assert.False(grid.RowProperty[4].Enabled);
            Assert.True(grid.RowProperty[5].Enabled);

            Click("resetRowPropertiesButton");
            Assert.True(grid.RowProperty[4].Enabled);
            Assert.False(grid.RowProperty[4].UseLocalColors);
            Assert.False(grid.RowProperty[3].UseLocalAlignment);
        }

        [Fact]
        public void ColPropertiesApplyToTheSelectedColumnsAndResetUndoesThem()
        {
            // Columns 2 and 3 in a single row, so the column settings reach columns 2 and 3 only,
            // and column 4 stays enabled.
            SelectBlock(2, 3, 3, 3);
            Get<CheckBox>("colEnabledCheckBox").Checked = false;
            Click("colAlignLeftButton");
            grid.ColumnProperty[3].UseLocalColors = true;
            Assert.Equal(HorizontalTextAlignment.Left, grid.ColumnProperty[2].HorizontalTextAlignment);
            Assert.False(grid.ColumnProperty[3].Enabled);
            Assert.True(grid.ColumnProperty[4].Enabled);

            Click("resetColPropertiesButton");
            Assert.True(grid.ColumnProperty[3].Enabled);
            Assert.False(grid.ColumnProperty[3].UseLocalColors);
            Assert.False(grid.ColumnProperty[2].UseLocalAlignment);
        }

        [Fact]
        public void DraggingAHeaderBorderResizesThatColumnOrRow()
        {
            // The column 1/2 border is at x = 128. At 130 the cursor stays default, and at 128 it
            // becomes the resize cursor.
            Ui.Mouse(grid, "Move", MouseButtons.None, 130, 5);
            Assert.Equal(Cursors.Default, grid.Cursor);
            Ui.Mouse(grid, "Move", MouseButtons.None, 128, 5);
            Assert.Equal(Cursors.SizeWE, grid.Cursor);
            // The drag ends 40 pixels right of the border, so column 1 grows from 64 to 104. The
            // move to 150 is only a step along the way.
            Ui.Mouse(grid, "Down", MouseButtons.Left, 128, 5);
            Ui.Mouse(grid, "Move", MouseButtons.Left, 150, 40);
            Ui.Mouse(grid, "Move", MouseButtons.Left, 168, 40);
            Ui.Mouse(grid, "Up", MouseButtons.Left, 168, 40);
            Assert.Equal(104, grid.ColumnProperty[1].Length);
            // Column 1 now spans 64 to 168, so x = 170 falls in column 2, and y = 20 in row 1.
            Assert.Equal(new Point(2, 1), grid.GetCellPositionAt(170, 20));

            // The row 1/2 border is at y = 32. Dragging it up to 20 leaves row 1 with 16 - 12 = 4
            // pixels.
            Ui.Mouse(grid, "Move", MouseButtons.None, 5, 32);
            Assert.Equal(Cursors.SizeNS, grid.Cursor);
            Ui.Mouse(grid, "Down", MouseButtons.Left, 5, 32);
            Ui.Mouse(grid, "Move", MouseButtons.Left, 5, 20);
            Ui.Mouse(grid, "Up", MouseButtons.Left, 5, 20);
            Assert.Equal(4, grid.RowProperty[1].Length);
            // The selection rectangle stays at the origin, so the border drags did not select a
            // cell.
            Assert.Equal(Point.Empty, grid.SelectedRect.Location);
        }

        [Fact]
        public void CellsPaintFromCellThenRowThenColumnThenDecoration()
        {
            grid.ColumnProperty[3].BackColor = Color.Red;
            grid.ColumnProperty[3].UseLocalColors = true;
            grid.RowProperty[5].BackColor = Color.Yellow;
            grid.RowProperty[5].UseLocalColors = true;
            grid[3, 6].BackColor = Color.Lime;
            grid[3, 6].UseLocalColors = true;
            grid[5, 2].Enabled = false;
            grid.RowProperty[7].Enabled = false;
            Select(6, 8);

            // DrawGrid is called on a bitmap so pixels can be sampled without the screen.
            Bitmap bitmap = new Bitmap(grid.Width, grid.Height);
            Ui.Call(grid, "DrawGrid", System.Drawing.Graphics.FromImage(bitmap));
            // Samples 50 pixels into the column and 8 into the row, the inside of the cell, away
            // from its grid lines.
            Func<int, int, int> at = (col, row) => bitmap.GetPixel(col * 64 + 50, row * 16 + 8).ToArgb();
            Assert.Equal(SystemColors.Window.ToArgb(), at(2, 2));
            Assert.Equal(Color.Red.ToArgb(), at(3, 2));
            // Cell (3, 5) has both a red column and a yellow row. Yellow shows, so the row wins
            // over the column.
            Assert.Equal(Color.Yellow.ToArgb(), at(3, 5));
            // The cell's own lime wins over both its column and its row.
            Assert.Equal(Color.Lime.ToArgb(), at(3, 6));
            // A disabled cell and a cell in a disabled row both paint ControlLight.
            Assert.Equal(SystemColors.ControlLight.ToArgb(), at(5, 2));
            Assert.Equal(SystemColors.ControlLight.ToArgb(), at(2, 7));
            Assert.Equal(SystemColors.Highlight.ToArgb(), at(6, 8));
            // x = 192 is the line between columns 2 and 3, drawn in ButtonShadow.
            Assert.Equal(SystemColors.ButtonShadow.ToArgb(), bitmap.GetPixel(3 * 64, 2 * 16 + 8).ToArgb());

            grid.ColumnProperty[4].HorizontalTextAlignment = HorizontalTextAlignment.Center;
            grid.RowProperty[6].HorizontalTextAlignment = HorizontalTextAlignment.Right;
            Func<int, int, object> align = (col, row) => Ui.Call(grid, "GetHorizontalAlignment", grid[col, row], col, row);
            Assert.Equal(HorizontalTextAlignment.Left, align(2, 2));
            Assert.Equal(HorizontalTextAlignment.Center, align(4, 2));
            // Row 6 wants Right and column 4 wants Center. Right wins, so the row beats the column
            // for alignment too.
            Assert.Equal(HorizontalTextAlignment.Right, align(4, 6));
            grid[4, 6].HorizontalTextAlignment = HorizontalTextAlignment.Left;
            grid[4, 6].UseLocalAlignment = true;
            Assert.Equal(HorizontalTextAlignment.Left, align(4, 6));
            // Only the alignment is set here, without UseLocalAlignment, and the cell's Right
            // still takes effect.
            grid[2, 2].HorizontalTextAlignment = HorizontalTextAlignment.Right;
            Assert.Equal(HorizontalTextAlignment.Right, align(2, 2));
        }
    }
}
