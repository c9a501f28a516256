using System;
using System.Windows.Forms;
using pelmefen.Graphics;

namespace ColorSelectorExample
{
    /// <summary>
    /// Puts a ColorSelector on a form and shows the two colours it reports each time one changes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            ColorSelector selector = new ColorSelector();
            Label colors = new Label();
            colors.Location = new System.Drawing.Point(selector.Right + 8, 8);
            colors.AutoSize = true;
            EventHandler showColors = delegate
            {
                colors.Text = "Foreground: " + selector.ForegroundColor.Name + "\nBackground: " + selector.BackgroundColor.Name;
            };
            selector.ForegroundColorChanged += showColors;
            selector.BackgroundColorChanged += showColors;
            form.Controls.Add(selector);
            form.Controls.Add(colors);
            Application.Run(form);
        }
    }
}
