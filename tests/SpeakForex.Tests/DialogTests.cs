using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace SpeakForex.Tests
{
	/// <summary>
	/// The dialogs, used through their controls under Xvfb.
	/// </summary>
	public class DialogTests
	{
		private string shownTitle;

		[Theory]
		[InlineData("about", "关于听汇软件")]
		[InlineData("aboutus", "关于我们")]
		public void AboutWordsShowTheirDialogUntilItsButtonIsPressed(string job, string title)
		{
			Timer timer = new Timer();
			timer.Interval = 300;
			timer.Tick += new EventHandler(this.PressDialogButton);
			timer.Start();
			Program.Main(new string[] { job });
			timer.Dispose();
			Assert.Equal(title, this.shownTitle);
		}

		private void PressDialogButton(object sender, EventArgs e)
		{
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				Form form = Application.OpenForms[i];
				this.shownTitle = form.Text;
				((Button)form.Controls.Find("ultraButton1", false)[0]).PerformClick();
			}
		}

		[Fact]
		public void IndicDialogAddsAndDeletesCurrenciesWithTheirRules()
		{
			using (ForIndic indic = new ForIndic())
			{
				indic.Show();
				UltraComboEditor currency = (UltraComboEditor)Find(indic, "CB_IndicName");
				UltraComboEditor currencyMem = (UltraComboEditor)Find(indic, "CB_IndicNameMem");
				UltraComboEditor indicType = (UltraComboEditor)Find(indic, "CB_IndicType");
				((UltraComboEditor)Find(indic, "CB_IndicTime")).SelectedIndex = 0;
				currency.SelectedIndex = 0;
				Press(indic, "But_IndicAdd");
				Assert.Equal("EUR/USD\t 5 分钟", indic.DtCurr.Rows[0][0] + "\t" + indic.DtCurr.Rows[0][1]);
				Assert.Equal(18, currency.Items.Count);

				// RSI's default parameter is one period, which the dialog's check takes.
				currencyMem.SelectedIndex = 0;
				((UltraComboEditor)Find(indic, "CB_Inc_CompType")).SelectedIndex = 0;
				indicType.SelectedIndex = 3;
				Assert.Matches("^\\d+$", Find(indic, "TB_Indic").Text);
				Press(indic, "But_IndicA");
				indicType.SelectedIndex = 0;
				Press(indic, "But_IndicA");
				Assert.Equal(2, indic.DtIndic.Rows.Count);
				// So is RSI's as the second indicator of a comparison rule.
				((UltraComboEditor)Find(indic, "CB_Inc_CompType")).SelectedIndex = 1;
				((UltraComboEditor)Find(indic, "CB_IndicType2")).SelectedIndex = 3;
				Press(indic, "But_IndicA");
				Assert.Equal(3, indic.DtIndic.Rows.Count);
				PressGridButton(indic, 1, 2);
				((UltraComboEditor)Find(indic, "CB_Inc_CompType")).SelectedIndex = 0;

				// 删除 on the first rule removes that rule only.
				PressGridButton(indic, 1, 0);
				Assert.Equal(1, indic.DtIndic.Rows.Count);
				Assert.Equal("SMA", indic.DtIndic.Rows[0]["指标类型一"]);

				// 删除 on the currency removes it with its rule and moves it back to 货币选择.
				PressGridButton(indic, 0, 0);
				Assert.Equal(0, indic.DtCurr.Rows.Count);
				Assert.Equal(0, indic.DtIndic.Rows.Count);
				Assert.Empty(currencyMem.Items);
				Assert.Equal("EUR/USD", currency.Items[18].ToString());

				// The currency can be added again, with a rule.
				currency.SelectedIndex = 18;
				Press(indic, "But_IndicAdd");
				currencyMem.SelectedIndex = 0;
				indicType.SelectedIndex = 3;
				Press(indic, "But_IndicA");
				Assert.Single(currencyMem.Items);
				Assert.Equal("EUR/USD", indic.DtIndic.Rows[0]["货币"]);
				Press(indic, "Butok");
				Assert.Equal(DialogResult.OK, indic.DialogResult);
			}
		}

		private static Control Find(Form form, string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		private static void Press(Form form, string name)
		{
			((Button)Find(form, name)).PerformClick();
		}

		/// <summary>
		/// Presses the 删除 button cell of the band's row that has that index under its parent.
		/// </summary>
		private static void PressGridButton(Form form, int band, int row)
		{
			Control grid = Find(form, "DG_Indic");
			for (int i = 0; i < grid.Controls.Count; i++)
			{
				UltraGridCell cell = grid.Controls[i].Tag as UltraGridCell;
				if (grid.Controls[i] is Button && cell.Band.Index == band && cell.Row.Index == row)
				{
					((Button)grid.Controls[i]).PerformClick();
					return;
				}
			}
			Assert.Fail("no button cell in band " + band + " row " + row);
		}
	}
}
