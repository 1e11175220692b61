/*
 * Defines two fixed-size WinForms dialogs: one describes the software and one describes its maker.
 * Each is built in InitializeComponent from labels and a button set to return DialogResult.OK.
 * Both forms have equal minimum and maximum sizes, so they cannot be resized. Both have no control
 * box, stay out of the taskbar, open centred on their parent at 85% opacity and take their icon
 * from the form's resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace SpeakForex
{
	public class ForAboutSoft : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ForAboutSoft()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on a disposing call, and it stays null
			// unless the designer adds components.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ForAboutSoft));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 136);
			this.label1.TabIndex = 0;
			this.label1.Text = "看盘，盯盘，不仅辛苦，也损害眼睛，还会耽误您做其它事情。 可以边看电视边听盘，边吃饭边听盘，边工作边听盘。                            \r\n1、定时报价： 将您关注的币种到时间就报价。\r\n2、自定义报价：自己设置报价规则，符合规则就报价。\r\n3、自定义指标：设置自定义指标，固定时间报出指标值，免费版提供多种指标任意组合，数据实时更新。 \r\n4、数据来源美国外汇数据服务商，于世界同步，稳定可靠。";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 152);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(328, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "听汇 Ver 1.0";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 176);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(328, 23);
			this.label3.TabIndex = 5;
			this.label3.Text = "版权所有(c) 2005-2005 cydalix.com";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 200);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(328, 23);
			this.label4.TabIndex = 6;
			this.label4.Text = "版权所有(c) 2005-2005 belsatro";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ultraButton1
			// 
			this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButton1.Location = new System.Drawing.Point(248, 224);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(80, 24);
			this.ultraButton1.TabIndex = 7;
			this.ultraButton1.Text = "确定";
			// 
			// ForAboutSoft
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(336, 254);
			this.ControlBox = false;
			this.Controls.Add(this.ultraButton1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(344, 288);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(344, 288);
			this.Name = "ForAboutSoft";
			this.Opacity = 0.85;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "关于听汇软件";
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Follows the same layout rules as ForAboutSoft, with two labels instead of four.
	/// </summary>
	public class ForAboutus : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ForAboutus()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ForAboutus));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(328, 88);
			this.label1.TabIndex = 0;
			this.label1.Text = "bridavia(原名：dralano)是国内首家专业制作外汇分析软件的开发商，我们将提供外汇分析，交易策略和自动交易软件，定制个人外汇软件。我们可为您提供专业的外汇分析软件和个性化服务，我们的目标是：开发真正为客户带来长期、稳定收益的外汇分析平台。能够长期、稳定的给客户带来源源财富是我们毕生追求的目标！ ";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(328, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "网站地址:http://www.zenvitra.com";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ultraButton1
			// 
			this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButton1.Location = new System.Drawing.Point(264, 144);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(80, 24);
			this.ultraButton1.TabIndex = 2;
			this.ultraButton1.Text = "确定";
			// 
			// ForAboutus
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(376, 174);
			this.ControlBox = false;
			this.Controls.Add(this.ultraButton1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(384, 208);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(384, 208);
			this.Name = "ForAboutus";
			this.Opacity = 0.85;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "关于我们";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
