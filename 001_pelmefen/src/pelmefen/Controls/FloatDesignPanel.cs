using System.Windows.Forms;

namespace pelmefen.Controls
{
    /// <summary>
    /// The part of a FloatPanel below its title bar, which holds the panel's controls.
    /// </summary>
    public class FloatDesignPanel : Panel
    {
    }
}
