using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pelmefen.Controls
{
    /// <summary>
    /// A panel with a title bar: a click on the title bar closes it to the bar alone, or opens it
    /// to the bar over its ControlsPanel.
    /// </summary>
    public class FloatPanel : Panel
    {
        private const int TitleHeight = 22;

        private FloatDesignPanel controlsPanel = new FloatDesignPanel();
        private string title = "";
        private bool opened = true;
        private int panelHeight;

        public FloatPanel()
        {
            // The title bar is kept free as top padding, so a ControlsPanel docked to Fill starts
            // below it.
            Padding = new Padding(0, TitleHeight, 0, 0);
            panelHeight = Height - TitleHeight;
            SetStyle(ControlStyles.ResizeRedraw, true);
            Controls.Add(controlsPanel);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FloatDesignPanel ControlsPanel
        {
            get { return controlsPanel; }
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Whether the ControlsPanel shows below the title bar.
        /// </summary>
        public bool Opened
        {
            get { return opened; }
            set
            {
                opened = value;
                Height = opened ? TitleHeight + panelHeight : TitleHeight;
            }
        }

        /// <summary>
        /// The height of the ControlsPanel while the panel is open. Resizing an open panel sets it
        /// too, so the panel opens again at the height it last had open.
        /// </summary>
        public int PanelHeight
        {
            get { return panelHeight; }
            set
            {
                panelHeight = value;
                if (opened)
                    Height = TitleHeight + panelHeight;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (opened)
                panelHeight = Height - TitleHeight;
            base.OnSizeChanged(e);
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Scaling resizes an open panel, which sets its PanelHeight, but not the height a
            // closed one will open to, while the controls it holds grow all the same.
            if (!opened)
                panelHeight = (int)Math.Round(panelHeight * factor.Height);
            base.ScaleControl(factor, specified);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Y < TitleHeight)
                Opened = !opened;
            base.OnMouseClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle titleBar = new Rectangle(0, 0, Width, TitleHeight);
            ControlPaint.DrawButton(e.Graphics, titleBar, ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, title, Font, Rectangle.Inflate(titleBar, -4, 0), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
