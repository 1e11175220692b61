// Stand-in for Infragistics (Infragistics.Win.Misc): the dialogs' push button, a WinForms button.
namespace Infragistics.Win.Misc
{
	public class UltraButton : System.Windows.Forms.Button
	{
	}
}
