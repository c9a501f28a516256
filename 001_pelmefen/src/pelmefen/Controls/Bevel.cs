using System.Windows.Forms;

namespace pelmefen.Controls
{
    /// <summary>
    /// The outline of a bevel: a flat bar whose edge is drawn around the whole control.
    /// </summary>
    public enum BevelShape
    {
        Flat
    }

    /// <summary>
    /// Which way the edge of a bevel looks to stand out of the surface.
    /// </summary>
    public enum BevelStyle
    {
        Lowered
    }

    /// <summary>
    /// A bar with a 3D edge, placed behind other controls to group them.
    /// </summary>
    public class Bevel : Control
    {
        private BevelShape shape = BevelShape.Flat;
        private BevelStyle style = BevelStyle.Lowered;

        public Bevel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public BevelShape Shape
        {
            get { return shape; }
            set
            {
                shape = value;
                Invalidate();
            }
        }

        public BevelStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A flat, lowered bevel has a one-pixel sunken edge: dark at the top and left, light
            // at the bottom and right.
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
        }
    }
}
