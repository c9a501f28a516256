/*
 * Checks the ColorSelector and the two AllaviaResource helpers from outside. The selector sits on
 * a shown form, and its private paletteBox and changeButton fields are reached by name through Ui,
 * with mouse presses sent straight to the palette's OnMouseDown. Every colour the selector reports
 * is compared with the pixel at the same point of the palette's own image, and two counters track
 * how often each change event fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using pelmefen.Graphics;
using pelmefen.TorroLor;
using Xunit;

namespace pelmefen.Tests
{
    public class PelmefenTests
    {
        [Fact]
        public void TheColorSelectorSetsSwapsAndReportsItsColours()
        {
            ColorSelector selector = new ColorSelector();
            Form form = new Form();
            form.Controls.Add(selector);
            form.Show();
            PictureBox palette = Ui.Field<PictureBox>(selector, "paletteBox");
            Bitmap swatches = (Bitmap)palette.Image;
            int foreground = 0, background = 0;
            selector.ForegroundColorChanged += delegate { foreground++; };
            selector.BackgroundColorChanged += delegate { background++; };

            // A left press sets the foreground and a right press sets the background, each to the
            // image pixel under the pointer.
            Ui.Mouse(palette, "Down", MouseButtons.Left, 20, 15);
            Ui.Mouse(palette, "Down", MouseButtons.Right, 20, 80);
            Assert.Equal(swatches.GetPixel(20, 15), selector.ForegroundColor);
            Assert.Equal(swatches.GetPixel(20, 80), selector.BackgroundColor);
            Assert.NotEqual(selector.ForegroundColor, selector.BackgroundColor);
            // A middle press must change neither colour, so both counters stay at one.
            Ui.Mouse(palette, "Down", MouseButtons.Middle, 20, 40);
            Assert.Equal(new[] { 1, 1 }, new[] { foreground, background });

            Color first = selector.ForegroundColor;
            // The button swaps the colours: the old foreground becomes the background, the swatch
            // at (20, 80) becomes the foreground, and each event fires once more.
            Ui.Field<Button>(selector, "changeButton").PerformClick();
            Assert.Equal(first, selector.BackgroundColor);
            Assert.Equal(swatches.GetPixel(20, 80), selector.ForegroundColor);
            Assert.Equal(new[] { 2, 2 }, new[] { foreground, background });

            // The far corner of the box, at its laid-out size, picks the last swatch.
            Ui.Mouse(palette, "Down", MouseButtons.Left, palette.Width - 1, palette.Height - 1);
            // The image is 45 by 96 pixels, so (44, 95) is its last pixel.
            Assert.Equal(swatches.GetPixel(44, 95), selector.ForegroundColor);
            form.Dispose();
        }

        [Fact]
        public void BothResourceHelpersReadEmbeddedImages()
        {
            // Loaded whole, the palette resource is 45 by 96.
            Bitmap palette = pelmefen.Graphics.Common.AllaviaResource.LoadBitmap(typeof(ColorSelector), "pelmefen.Graphics.Resources.Palette.bmp");
            Assert.Equal(new Size(45, 96), palette.Size);
            // A strip whose frame is as large as the whole image yields exactly one image.
            ImageList strip = pelmefen.Graphics.Common.AllaviaResource.LoadBitmapStrip(typeof(ColorSelector), "pelmefen.Graphics.Resources.Palette.bmp", new Size(45, 96), new Point(0, 0));
            Assert.Single(strip.Images);

            // The 26 by 13 checkbox image cut into 13 by 13 frames gives two images, and the
            // top-left pixel of the first comes out fully transparent.
            ImageList boxes = pelmefen.TorroLor.Common.AllaviaResource.LoadBitmapStrip(typeof(TorroLorCell), "pelmefen.TorroLor.Resources.checkbox.png", new Size(13, 13), new Point(0, 0));
            Assert.Equal(2, boxes.Images.Count);
            Assert.Equal(0, ((Bitmap)boxes.Images[0]).GetPixel(0, 0).A);
            Assert.Equal(new Size(26, 13), pelmefen.TorroLor.Common.AllaviaResource.LoadBitmap(typeof(TorroLorCell), "pelmefen.TorroLor.Resources.checkbox.png").Size);

            // Only the capital C differs from the name above, and the load must fail with an
            // ArgumentException or a type derived from it.
            Assert.ThrowsAny<ArgumentException>(() => pelmefen.TorroLor.Common.AllaviaResource.LoadBitmap(typeof(TorroLorCell), "pelmefen.TorroLor.Resources.Checkbox.png"));
        }
    }
}
