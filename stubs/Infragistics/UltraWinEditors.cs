// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): the combo editor, a WinForms combo
// box that raises ValueChanged when its choice changes. Its display settings are kept only.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraComboEditor : System.Windows.Forms.ComboBox, ISupportInitialize
	{
		public event EventHandler ValueChanged;

		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

		public new Infragistics.Win.DropDownStyle DropDownStyle { get; set; }

		public Color ImageTransparentColor { get; set; }

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
		}

		#region ISupportInitialize
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
		#endregion
	}
}
