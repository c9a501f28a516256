/*
 * A user control that lets the user pick a foreground and a background color. Each color is stored
 * only as the back color of its panel. Left-clicking the stretched palette bitmap sets the
 * foreground and right-clicking sets the background. Double-clicking a panel opens a color dialog,
 * and the small button swaps the two colors. Every change goes through the property setters, which
 * raise the matching changed event when any handler is subscribed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;
using pelmefen.Graphics.Common;

namespace pelmefen.Graphics
{

    [ToolboxBitmap(typeof(ColorSelector))]
    [DefaultProperty("ForegroundColor")]
    public partial class ColorSelector : UserControl
    {
        /// <summary>
        /// Backing delegates for the custom event accessors below; the property setters invoke them
        /// directly instead of raising the events through the accessors.
        /// </summary>
        private EventHandler foregroundColorChanged;
        private EventHandler backgroundColorChanged;

        /// <summary>
        /// Field initializers run before the constructor body, so the bitmap is loaded from the
        /// embedded resource before InitializeComponent. Type.GetType resolves the name to find the
        /// assembly that holds the resource.
        /// </summary>
        Bitmap palette = AllaviaResource.LoadBitmap(Type.GetType("pelmefen.Graphics.ColorSelector"), "pelmefen.Graphics.Resources.Palette.bmp");

        public ColorSelector()
        {
            InitializeComponent();
            // These assignments go through the setters but leave the designer colors unchanged. No
            // handler can be attached yet, so no event fires.
            ForegroundColor = fgColorPanel.BackColor;
            BackgroundColor = bgColorPanel.BackColor;
            paletteBox.Image = palette;
        }

        [Description("Returns selected foreground color")]
        [DefaultValue(typeof(Color), "WindowText")]
        public Color ForegroundColor
        {
            get
            {
                return fgColorPanel.BackColor;
            }
            set
            {
                fgColorPanel.BackColor = value;
                if (foregroundColorChanged != null)
                {
                    foregroundColorChanged.Invoke(this, new EventArgs());

                }
            }
        }

        [DefaultValue(typeof(Color), "Window")]
        [Description("Returns selected background color")]
        public Color BackgroundColor
        {
            get
            {
                return bgColorPanel.BackColor;
            }
            set
            {
                bgColorPanel.BackColor = value;
                if (backgroundColorChanged != null)
                {
                    backgroundColorChanged.Invoke(this, new EventArgs());
                }
            }
        }

        public event EventHandler ForegroundColorChanged
        {
            add { foregroundColorChanged += value; }
            remove { foregroundColorChanged -= value; }
        }

        public event EventHandler BackgroundColorChanged
        {
            add { backgroundColorChanged += value; }
            remove { backgroundColorChanged -= value; }
        }

        void paletteBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The box shows the bitmap stretched, so the click point is scaled from the box's size
            // to the bitmap's.
            Point point = new Point(e.X * palette.Width / paletteBox.Width, e.Y * palette.Height / paletteBox.Height);
            // Scaling example: a 45-wide box showing a 90-wide bitmap maps a click at X=10 to
            // pixel 20. Buttons other than left and right change nothing.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ForegroundColor = palette.GetPixel(point.X, point.Y);
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                BackgroundColor = palette.GetPixel(point.X, point.Y);
            }
        }

        void fgColorPanel_DoubleClick(object sender, EventArgs e)
        {
            // The dialog opens on the current color, and the foreground changes only when the user
            // confirms with OK.
            ColorDialog colorPicker = new ColorDialog();
            colorPicker.Color = fgColorPanel.BackColor;
            if (colorPicker.ShowDialog() == DialogResult.OK)
            {
                ForegroundColor = colorPicker.Color;
            }
            colorPicker.Dispose();
        }

        void bgColorPanel_DoubleClick(object sender, EventArgs e)
        {
            ColorDialog colorPicker = new ColorDialog();
            colorPicker.Color = bgColorPanel.BackColor;
            if (colorPicker.ShowDialog() == DialogResult.OK)
            {
                BackgroundColor = colorPicker.Color;
            }
            colorPicker.Dispose();
        }

        void changeButton_Click(object sender, EventArgs e)
        {
            // The old foreground is kept in a temporary because setting ForegroundColor first
            // overwrites it. The swap raises both events, foreground first.
            Color color = ForegroundColor;
            ForegroundColor = BackgroundColor;
            BackgroundColor = color;
        }
    }
}
