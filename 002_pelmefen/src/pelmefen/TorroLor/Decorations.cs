/*
 * Holds a grid's appearance settings as plain properties whose accessors only store and return a
 * field, so any value, including a zero width or a null font, is kept as given. The constructor
 * fills every setting from fixed numbers and from system colors and fonts. Each property carries
 * Description and Category attributes, and some also carry a DefaultValue, which the designer
 * property grid reads to label, group and compare them. DecorationConverter is a type converter
 * that lets a property grid expand an object into its own properties.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;


namespace pelmefen.TorroLor
{
	/// <summary>
	/// Grid appearance settings
	/// </summary>
	public class GridDecoration
	{
		/// <summary>
		/// The numbers and flags set here (64, 16, false, true, true) must match the DefaultValue
		/// attributes below; if one side changes alone, the designer counts the constructor value
		/// as an edit.
		/// </summary>
		public GridDecoration()
		{
			// default settings - should be visible and eyecatchy
			DefaultCellWidth = 64;
			DefaultCellHeight = 16;

			CanCellBeMultiline = false;

			ShowHorizontalLines = true;
			ShowVerticalLines = true;

			CellBackColor = SystemColors.Window;
			CellForeColor = SystemColors.WindowText;
			CellBorderColor = SystemColors.ButtonShadow;
			CellDisabledColor = SystemColors.ControlLight;

			FixedFont = SystemFonts.DefaultFont;
			FixedFontColor = SystemColors.WindowText;

			// Cells use this alignment unless their own UseLocalAlignment flag is set.
			HorizontalTextAlignment = pelmefen.TorroLor.HorizontalTextAlignment.Left;
		}

		#region Properties

		private bool showVerticalLines;
		[Description("Show or hide vertical grid lines"),
		Category("Decoration"),
		DefaultValueAttribute(true)]
		public bool ShowVerticalLines
		{
			get { return showVerticalLines; }
			set { showVerticalLines = value; }
		}

		private bool showHorizontalLines;
		[Description("Show or hide horizontal grid lines"),
		Category("Decoration"),
		DefaultValueAttribute(true)]
		public bool ShowHorizontalLines
		{
			get { return showHorizontalLines; }
			set { showHorizontalLines = value; }
		}


		private Color cellbackcolor;
		[Description("Default cell background color"),
		Category("Decoration")]
		public Color CellBackColor
		{
			get { return cellbackcolor; }
			set { cellbackcolor = value; }
		}

		private Color cellforecolor;
		[Description("Default cell foreground color"),
		Category("Decoration")]
		public Color CellForeColor
		{
			get { return cellforecolor; }
			set { cellforecolor = value; }
		}

		private Color cellbordercolor;
		[Description("Default cell border color"),
		Category("Decoration")]
		public Color CellBorderColor
		{
			get { return cellbordercolor; }
			set { cellbordercolor = value; }
		}

		private HorizontalTextAlignment alignment;
		[Description("Default text alignment"),
		Category("Decoration")]
		public HorizontalTextAlignment HorizontalTextAlignment
		{
			get { return alignment; }
			set { alignment = value; }
		}

		private Color disabledColor;
		[Description("Default cell foreground color"),
		Category("Decoration")]
		public Color CellDisabledColor
		{
			get { return disabledColor; }
			set { disabledColor = value; }
		}

		/// <summary>
		/// Width and height are plain pixel counts with no range check.
		/// </summary>
		private int defaultCellWidth;
		[Description("Default cell width"),
		Category("Grid"),
		DefaultValueAttribute(64)]
		public int DefaultCellWidth
		{
			get { return defaultCellWidth; }
			set { defaultCellWidth = value; }
		}

		private int defaultCellHeight;
		[Description("Default cell height"),
		Category("Grid"),
		DefaultValueAttribute(16)]
		public int DefaultCellHeight
		{
			get { return defaultCellHeight; }
			set {defaultCellHeight= value; }
		}

		private bool canCellBeMultiline;
		[Description("Default cell height"),
		Category("Grid"),
		DefaultValueAttribute(false)]
		public bool CanCellBeMultiline
		{
			get { return canCellBeMultiline; }
			set { canCellBeMultiline = value; }
		}

		private Font fixedFont;
		[Description("The font of fixed cells"),
		Category("Fixed")]
		public Font FixedFont
		{
			get { return fixedFont; }
			set { fixedFont = value; }
		}

		private Color fixedFontColor;
		[Description("The color of the fixed cell font"),
		Category("Fixed")]
		public Color FixedFontColor
		{
			get { return fixedFontColor; }
			set { fixedFontColor = value; }
		}

		#endregion
	}

	/// <summary>
	/// GetPropertiesSupported returns true so that a property grid shows an expand button for the
	/// value and then calls GetProperties to fill in the children.
	/// </summary>
	internal class DecorationConverter : TypeConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// TypeDescriptor is called with true as its last argument, so the object's own custom type
		/// descriptor is bypassed and only its declared properties that match the attribute filter
		/// come back. They are copied into a new collection that is marked read-only. That means
		/// descriptors cannot be added or removed, but the property values stay editable.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Get all the properties for this object [GridDecoration]
			PropertyDescriptorCollection col = TypeDescriptor.GetProperties(value, attributes, true);

			// Create a temporary array with the same number of properties as the original
			PropertyDescriptor[] descs = new PropertyDescriptor[col.Count];

			// Loop through the array and add a copy of each property into the temp array
			for (int i = 0; i < col.Count; i++)
			{
				// Only references are copied, so each entry is the same descriptor instance as in
				// col.
				descs[i] = col[i];
			}

			// Replace the original property collection with a new one created from the temp array.
			return new PropertyDescriptorCollection(descs, true);
		}
	}
}
