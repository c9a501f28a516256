/*
 * Holds a grid's interaction settings: whether several cells can be selected, whether the user may
 * edit data, and whether columns and rows can be resized. The accessors only store and return a
 * field, with no checks.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using RustemSoft.Skater;



[assembly: Skater_NET_Obfuscator(cf = "TorroLor.Resources.c.RustemSettings.skaterconfig")]


namespace pelmefen.TorroLor
{
	/// <summary>
	/// Grid behavior settings
	/// </summary>
	public class GridBehavior
	{
		/// <summary>
		/// Each flag here equals its DefaultValue attribute below; changing one without the other
		/// makes the designer treat the new value as a user edit.
		/// </summary>
		public GridBehavior()
		{
			MultiSelect = true;
			ReadOnly = false;
			CanResizeColumns = true;
			CanResizeRows = true;
		}

		#region Properties

		private bool multiSelect;
		[Description("Can multiply cells be selected?"),
		Category("Behavior"),
		DefaultValueAttribute(true)]
		public bool MultiSelect
		{
			get { return multiSelect; }
			set { multiSelect = value; }
		}

		private bool readOnly;
		[Description("Can user edit grid data"),
		Category("Behavior"),
		DefaultValueAttribute(false)]
		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; }
		}

		private bool canResizeColumns;
		[Description("Can resize columns"),
		Category("Behavior"),
		DefaultValueAttribute(true)]
		public bool CanResizeColumns
		{
			get { return canResizeColumns; }
			set { canResizeColumns = value; }
		}

		private bool canResizeRows;
		[Description("Can resize rows"),
		Category("Behavior"),
		DefaultValueAttribute(true)]
		public bool CanResizeRows
		{
			get { return canResizeRows; }
			set { canResizeRows = value; }
		}

		#endregion
	}
}
