using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pelmefen.Controls
{
    /// <summary>
    /// A column of FloatPanels. They dock to its top, so when one opens or closes the panels below
    /// it move with it.
    /// </summary>
    public class CategoryPanels : Panel
    {
        private List<FloatPanel> panels = new List<FloatPanel>();

        /// <summary>
        /// The panels of the column, from top to bottom.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<FloatPanel> Panels
        {
            get { return panels; }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Scrolling has to reach the bottom of the last panel, however high the open ones
            // make the column.
            int height = 0;
            foreach (FloatPanel panel in panels)
                height += panel.Height;
            AutoScrollMinSize = new Size(0, height);
            base.OnLayout(levent);
        }
    }
}
