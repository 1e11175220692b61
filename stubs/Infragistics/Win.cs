// Stand-in for Infragistics (Infragistics.Win): the list item, appearance and setting types that
// the dialogs' designer code names. Appearances are kept without being drawn.
using System.Drawing;

namespace Infragistics.Win
{
	#region 列表项
	/// <summary>
	/// An item of a combo editor's list, shown by its DisplayText.
	/// </summary>
	public class ValueListItem
	{
		public object DataValue { get; set; }

		public string DisplayText { get; set; }

		public override string ToString()
		{
			return this.DisplayText;
		}
	}
	#endregion

	#region 外观
	public class Appearance
	{
		public Color BackColor { get; set; }

		public Color BorderColor { get; set; }

		public Color ForeColor { get; set; }

		public HAlign TextHAlign { get; set; }

		public VAlign TextVAlign { get; set; }
	}

	public enum HAlign
	{
		Default,
		Left,
		Center
	}

	public enum VAlign
	{
		Default,
		Middle
	}

	public enum EmbeddableElementDisplayStyle
	{
		Default,
		OfficeXP
	}

	public enum DropDownStyle
	{
		Default,
		DropDown
	}

	public enum UIElementBorderStyle
	{
		Default,
		None
	}

	public enum DefaultableBoolean
	{
		Default,
		False
	}
	#endregion
}
