using System.Drawing;
using System.Windows.Forms;

namespace pelmefen.Common
{
	/// <summary>
	/// Drawing straight on the screen, over every window
	/// </summary>
	public class AllaviaSystemDraw
	{
		/// <summary>
		/// Invert the screen inside a rectangle, so drawing the same rectangle again erases it
		/// </summary>
		/// <param name="screenRect">Rectangle in screen coordinates</param>
		/// <param name="frameWidth">0 inverts the whole rectangle, a larger value only a frame
		/// that wide inside its edge</param>
		public static void DrawDragRectangle(Rectangle screenRect, int frameWidth)
		{
			ControlPaint.FillReversibleRectangle(screenRect, Color.Black);

			// Inverting the inside a second time puts it back, which leaves the frame alone.
			if (frameWidth > 0)
				ControlPaint.FillReversibleRectangle(Rectangle.Inflate(screenRect, -frameWidth, -frameWidth), Color.Black);
		}
	}
}
