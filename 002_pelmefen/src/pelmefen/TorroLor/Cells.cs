using System;
using System.Drawing;
using System.Windows.Forms;


namespace pelmefen.TorroLor
{
	/// <summary>
	/// Cell kinds - specify a method of cell displaying
	/// </summary>
	public enum CellKind
	{
		Object,
		String,
		Integer,
		Boolean,
		Image
	}

	/// <summary>
	/// Horizontal text alignment
	/// </summary>
	public enum HorizontalTextAlignment
	{
		Left,
		Center,
		Right
	}

	/// <summary>
	/// A basic unit of data - one cell
	/// </summary>
	public class TorroLorCell
	{

		#region Members

		// image strip - for boolean cells this is 16x16 icon - checked/unchecked
		// rendered both as bool value and as control
		protected static System.Windows.Forms.ImageList buttonsImages =
			pelmefen.TorroLor.Common.AllaviaResource.LoadBitmapStrip(
				  System.Type.GetType("pelmefen.TorroLor.TorroLorCell"),
				  "pelmefen.TorroLor.Resources.checkbox.png",
				  new System.Drawing.Size(imageWidth, imageHeight),
				  new System.Drawing.Point(0, 0));

		/// <summary>
		/// Width of images
		/// </summary>
		protected const int imageWidth = 13;

		/// <summary>
		/// Height of images
		/// </summary>
		protected const int imageHeight = 13;


		/// <summary>
		/// Margins used in text displaing - where margins starts.
		/// </summary>
		const int TextMarginX = 2;
		const int TextMarginY = 2;


		HorizontalTextAlignment alignment;

		#endregion

		#region Constructors - destructors

		/// <summary>
		/// A new cell is a String cell holding an empty string, so Draw and GetEditControl can
		/// always call Data.ToString().
		/// </summary>
		public TorroLorCell()
		{
			SetDefaultValues();

			Kind = CellKind.String;
			Data = "";
			Font = SystemFonts.DefaultFont;
		}

		public TorroLorCell(CellKind kind)
		{
			// Defaults come first so that every constructor starts with the same colours, font and
			// override flags.
			SetDefaultValues();

			// Kind is set while Data is still null, so a Boolean cell built here ends up holding
			// false through the Kind setter.
			Kind = kind;

			switch (kind)
			{
				case CellKind.Object:
					Data = new object();
					break;
				case CellKind.String:
					Data = "";
					break;
				case CellKind.Integer:
					Data = 0;
					break;

			}
		}

		public TorroLorCell(CellKind kind, object cell)
		{
			SetDefaultValues();

			Kind = kind;
			Data = cell;
		}

		private void SetDefaultValues()
		{
			ForeColor = SystemColors.WindowText;
			BackColor = SystemColors.Window;
			Font = SystemFonts.DefaultFont;

			Enabled = true;
			UseLocalColors = false;
			UseLocalFont = false;
			UseLocalAlignment = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Whether the cell is enabled
		/// </summary>
		public bool Enabled { get; set; }

		/// <summary>
		/// The data itself
		/// </summary>
		public object Data { get; set; }

		/// <summary>
		/// How to display (kind of data
		/// </summary>
		private CellKind cellKind = CellKind.String;
		public CellKind Kind
		{
			get { return cellKind; }
			// Setting the kind to Boolean coerces Data to a real bool, because Draw casts Data
			// straight to bool.
			set 
			{
				cellKind = value;

				// validation checks
				if (cellKind == CellKind.Boolean)
				{
					bool val;
					// A missing or unparsable value becomes false rather than throwing.
					if (Data != null && bool.TryParse(Data.ToString(), out val))
						Data = val;
					else
						Data = false;
				}
			}
		}

		private Color foreground;
		public Color ForeColor
		{
			get { return foreground; }
			set { foreground = value; }
		}

		private Color background;
		public Color BackColor
		{
			get { return background; }
			set { background = value; }
		}

		private System.Drawing.Font font;
		public System.Drawing.Font Font
		{
			get { return font; }
			set { font = value; }
		}

		public HorizontalTextAlignment HorizontalTextAlignment
		{
			get { return alignment; }
			set 
			{ 
				alignment = value;
				UseLocalAlignment = true;
			}
		}

		private bool colorsOverriden;
		public bool UseLocalColors
		{
			get { return colorsOverriden; }
			set { colorsOverriden = value; }
		}

		private bool fontSettingOverriden;
		public bool UseLocalFont
		{
			get { return fontSettingOverriden; }
			set { fontSettingOverriden = value; }
		}

		private bool alignmentOverriden;
		public bool UseLocalAlignment
		{
			get { return alignmentOverriden; }
			set { alignmentOverriden = value; }
		}


		#endregion

		#region Grid cell interface

		/// <summary>
		/// Draw cell at specified position and font
		/// Note: font size may be bigger than width or height
		/// </summary>
		public void Draw(Graphics g, int x, int y, int w, int h,
			System.Drawing.Font font, System.Drawing.Brush brush, HorizontalTextAlignment alignment)
		{
			switch (Kind)
			{
				case CellKind.Image:
					if (Data is Image)
						g.DrawImage((Image)Data, new Rectangle(x, y, w, h));
					break;

				case CellKind.Boolean:

					// Centres the 13x13 glyph in the cell; with w = 64 the glyph starts (64 - 13)
					// / 2 = 25 pixels in.
					x += (w - imageWidth) / 2;
					y += (h - imageHeight) / 2;

					// Image 0 of the strip is drawn for false and image 1 for true.
					if (!(bool)Data)
						g.DrawImage(buttonsImages.Images[0], new Point(x, y));
					else
						g.DrawImage(buttonsImages.Images[1], new Point(x, y));

					break;

				default:
					{
						// Data must not be null here, because ToString is called on it.
						string st = Data.ToString();

						SizeF sizeOfText = g.MeasureString(st, font);

						switch (alignment)
						{
							case HorizontalTextAlignment.Left:
								x += TextMarginX;
								break;
							case HorizontalTextAlignment.Right:
								// Right alignment keeps the text TextMarginX pixels from the right
								// edge; it can go left of the cell when the text is wider than w.
								x = (x + w) - (int)sizeOfText.Width - TextMarginX;
								break;
							case HorizontalTextAlignment.Center:
								// With w = 64 and text 30 wide, the text starts (64 - 30) / 2 = 17
								// pixels in.
								x = x + (w - (int)sizeOfText.Width) / 2;
								break;
						}

						// The text is drawn without clipping, so long text or a large font can
						// spill past the cell.
						g.DrawString(st, font, brush, x, y + TextMarginY);
					}
					break;
			} // cell kinds
		}

		/// <summary>
		/// What control should be used while editing this cell
		/// </summary>
		/// <returns>control instance</returns>
		public Control GetEditControl()
		{
			// string cells and number cells uses the same general editor
			switch (Kind)
			{
				case CellKind.String:
				case CellKind.Integer:

					TextBox txt = new TextBox();
					txt.BorderStyle = BorderStyle.None;
					txt.Multiline = true;
					// The editor starts from the current value as text.
					txt.Text = Data.ToString();

					return txt;

				case CellKind.Boolean:

					CheckBox box = new CheckBox();
					box.CheckedChanged += new EventHandler(OnCheckedChange);
					box.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;

					// Opening the editor flips the stored value, and the box shows the flipped
					// value.
					Data = !((bool)Data);
					box.Checked = (bool)Data;
					return box;

				default:
					return null;
			}
		}


		/// <summary>
		/// Get new value of the cell
		/// </summary>
		/// <returns>true on success, invalid data passed in out of control will result false</returns>
		public bool GetDataFrom(Control control)
		{
			// Validation runs before any assignment, so a rejected value leaves Data unchanged. A
			// check box holds its value in Checked, not in its text.
			string text = (control is CheckBox) ? ((CheckBox)control).Checked.ToString() : control.Text;
			if (!ValidateData(text))
			{
				return false;
			}

			switch (Kind)
			{
				case CellKind.String:
					Data = control.Text;
					break;
				case CellKind.Integer:
					// This cannot throw, because ValidateData already checked it with TryParse.
					Data = int.Parse(control.Text);
					break;
			}

			return true;
		}

		/// <summary>
		/// Check to see if parsing will work
		/// </summary>
		/// <param name="newValue">new value of the data</param>
		/// <returns>true on success</returns>
		public bool ValidateData(string newValue)
		{
			switch (Kind)
			{
				case CellKind.Integer:
					int result;
					return int.TryParse(newValue, out result);

				case CellKind.Boolean:
					bool resultBool;
					return bool.TryParse(newValue, out resultBool);

				default:
					// String, Object and Image cells accept any text.
					return true;
			}
		}

		#endregion

		#region Event handlers

		private void OnCheckedChange(object sender, EventArgs e)
		{
			// Every toggle of the editor box writes straight back to Data.
			Data = ((CheckBox)sender).Checked;
		}

		#endregion
	}
}
