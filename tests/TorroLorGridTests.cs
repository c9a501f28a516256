/*
 * Drives the TorroLor grid through its public members and through mouse handlers called by name,
 * then checks single cells on their own. xUnit builds a new instance for each test, so every test
 * gets a fresh shown form holding a fresh 4-column, 3-row grid, and Dispose closes it afterwards.
 * The pixel coordinates the tests use assume cells 64 wide and 16 high. The last test reads the
 * real screen, so the form has to be visible there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using pelmefen.Common;
using pelmefen.TorroLor;
using Xunit;

namespace pelmefen.Tests
{
    /// <summary>
    /// The TorroLor grid as another program uses it, and the cell rules it rests on.
    /// </summary>
    public class TorroLorGridTests : IDisposable
    {
        readonly Form form = new Form();
        readonly TorroLor.TorroLor grid = new TorroLor.TorroLor();

        public TorroLorGridTests()
        {
            grid.Dock = DockStyle.Fill;
            form.Controls.Add(grid);
            form.Show();
            // Cell (c, r) therefore covers x from 64c to 64c + 63 and y from 16r to 16r + 15.
            grid.ColCount = 4;
            grid.RowCount = 3;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void ItsPublicSurfaceSelectsReportsAndRebuildsCells()
        {
            int itemChanged = 0;
            grid.GridSelectedItemChanged += delegate { itemChanged++; };
            grid[2, 1].Data = "kept until the kind changes";

            // x = 129 gives column 2 and y = 16 gives row 1, while (256, 48) lies just past the
            // last column and the last row and maps to (-1, -1).
            Assert.Equal(new Point(2, 1), grid.GetCellPositionAt(2 * 64 + 1, 16));
            Assert.Equal(new Point(-1, -1), grid.GetCellPositionAt(4 * 64, 3 * 16));
            // A single selection raises GridSelectedItemChanged exactly once.
            grid.SelectCellAt(2 * 64 + 1, 16);
            Assert.Equal(1, itemChanged);
            Assert.Equal(new Point(2, 1), grid.SelectedCell);
            Assert.True(grid.IsSelected(2, 1));
            Assert.False(grid.IsSelected(1, 1));
            grid.Repaint();

            // Changing the default kind rebuilds every cell: the string stored in [2, 1] is
            // replaced by the integer default 0, and the far cell [3, 2] takes the new kind
            // without the column count changing.
            grid.DefaultCellKind = CellKind.Integer;
            Assert.Equal(0, grid[2, 1].Data);
            Assert.Equal(CellKind.Integer, grid[3, 2].Kind);
            Assert.Equal(4, grid.ColCount);
            // Index 3 is one past the last of three rows, and index 4 is one past the last of four
            // columns; each must throw exactly Exception.
            Assert.Throws<Exception>(() => grid.RowProperty[3]);
            Assert.Throws<Exception>(() => grid.ColumnProperty[4]);
        }

        [Fact]
        public void MultiSelectOffKeepsADragToOneCell()
        {
            grid.Behavior.MultiSelect = false;
            // The drag runs from cell (0, 0) to cell (3, 2), but with MultiSelect off the
            // selection stays on its first cell.
            Ui.Mouse(grid, "Down", MouseButtons.Left, 10, 5);
            Ui.Mouse(grid, "Move", MouseButtons.Left, 3 * 64 + 10, 2 * 16 + 5);
            Assert.Equal(new Rectangle(0, 0, 1, 1), grid.SelectedRect);
        }

        [Fact]
        public void ADragPastTheTopOfAScrolledGridSelectsNoNegativeRow()
        {
            // With 30 rows the grid scrolls five rows down, and the drag then leaves the client
            // area 20 pixels above its top.
            grid.RowCount = 30;
            grid.AutoScrollPosition = new Point(0, 5 * 16);
            grid.Refresh();
            Ui.Mouse(grid, "Down", MouseButtons.Left, 2 * 64 + 10, 3 * 16 + 5);
            Ui.Mouse(grid, "Move", MouseButtons.Left, 2 * 64 + 10, -20);
            Assert.True(grid.SelectedRect.Y >= 0);
        }

        [Fact]
        public void DecorationAndBehaviorExpandInAPropertyGrid()
        {
            // The Decoration and Behavior converters have to supply sub-properties so that a
            // PropertyGrid can expand them and list CellDisabledColor and ReadOnly.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(grid);
            TypeConverter decoration = properties["Decoration"].Converter;
            Assert.True(decoration.GetPropertiesSupported());
            Assert.NotNull(decoration.GetProperties(grid.Decoration)["CellDisabledColor"]);
            Assert.NotNull(properties["Behavior"].Converter.GetProperties(grid.Behavior)["ReadOnly"]);
        }

        [Fact]
        public void CellsValidateParseAndFlipByKind()
        {
            TorroLorCell integer = new TorroLorCell(CellKind.Integer);
            // Text that isn't a number is refused, and Data keeps the default 0.
            Assert.False(integer.GetDataFrom(new TextBox { Text = "twelve" }));
            Assert.Equal(0, integer.Data);
            Assert.True(integer.GetDataFrom(new TextBox { Text = "12" }));
            Assert.Equal(12, integer.Data);
            Assert.Equal("12", integer.GetEditControl().Text);

            // Switching a string cell holding "True" to Boolean parses it to true, and the Boolean
            // check then refuses "yes".
            TorroLorCell boolean = new TorroLorCell(CellKind.String, "True");
            boolean.Kind = CellKind.Boolean;
            Assert.Equal(true, boolean.Data);
            Assert.False(boolean.ValidateData("yes"));
            ((CheckBox)boolean.GetEditControl()).Checked = true;
            Assert.Equal(true, boolean.Data);

            // Object and Image cells have no edit control at all.
            Assert.Null(new TorroLorCell(CellKind.Object).GetEditControl());
            Assert.Null(new TorroLorCell(CellKind.Image).GetEditControl());
        }

        [Fact]
        public void BooleanAndImageCellsDrawTheirPictures()
        {
            // The bitmap is the size of one cell; darkPixels draws a cell onto white and counts
            // the pixels whose brightness falls below one half.
            Bitmap target = new Bitmap(64, 16);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(target);
            Func<object, CellKind, int> darkPixels = (data, kind) =>
            {
                g.Clear(Color.White);
                new TorroLorCell(kind, data).Draw(g, 0, 0, 64, 16, SystemFonts.DefaultFont, Brushes.Black, HorizontalTextAlignment.Left);
                int dark = 0;
                for (int x = 0; x < 64; x++)
                    for (int y = 0; y < 16; y++)
                        if (target.GetPixel(x, y).GetBrightness() < 0.5)
                            dark++;
                return dark;
            };
            // A true Boolean cell has to darken more pixels than a false one.
            Assert.True(darkPixels(true, CellKind.Boolean) > darkPixels(false, CellKind.Boolean));
            Bitmap black = new Bitmap(8, 8);
            System.Drawing.Graphics.FromImage(black).Clear(Color.Black);
            // 64 × 16 × 9 / 10 = 921 of the 1024 pixels, so the 8 by 8 black image has to be
            // stretched over nearly the whole cell.
            Assert.True(darkPixels(black, CellKind.Image) > 64 * 16 * 9 / 10);
        }

        [Fact]
        public void TheResizeIndicatorDrawnTwiceLeavesTheScreenAsItWas()
        {
            // A strip 2 pixels wide and 40 high, 30 pixels in from the grid's left edge, in screen
            // coordinates.
            Rectangle line = grid.RectangleToScreen(new Rectangle(30, 0, 2, 40));
            Func<Bitmap> screen = () =>
            {
                Bitmap shot = new Bitmap(line.Width, line.Height);
                System.Drawing.Graphics.FromImage(shot).CopyFromScreen(line.Location, Point.Empty, line.Size);
                return shot;
            };
            // Painting first makes the screen show the grid's own pixels before the colour is
            // sampled.
            grid.Repaint();
            Color before = screen().GetPixel(1, 30);
            // Frame width 0 inverts the whole strip, so a second call with the same rectangle has
            // to restore the pixel it changed.
            AllaviaSystemDraw.DrawDragRectangle(line, 0);
            Assert.NotEqual(before, screen().GetPixel(1, 30));
            AllaviaSystemDraw.DrawDragRectangle(line, 0);
            Assert.Equal(before, screen().GetPixel(1, 30));
        }
    }
}
