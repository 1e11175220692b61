/*
 * Provides a fixed-size dialog for setting up indicator-based quote conditions for a currency. The
 * user first picks a currency and a time type, which become a parent row in DtCurr. Then, in the
 * enabled detail group, the user adds indicator conditions as child rows in DtIndic: an indicator
 * type with parameters, a comparison rule, and an optional second indicator. Both tables sit in
 * one DataSet linked by a currency relation and are shown as a two-band grid whose button cells
 * delete rows. Currency names move between the selectable list and the already-added list, and
 * adding is locked after each add, so at most one currency row exists at a time.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace SpeakForex
{
	/// <summary>
	/// Modal-style settings form: no control box, fixed minimum and maximum size, and an OK button
	/// that closes it with DialogResult.OK.
	/// </summary>
	public class ForIndic : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox GB_IndicSet;
		private System.Windows.Forms.GroupBox GB_Mem;
		private Infragistics.Win.UltraWinGrid.UltraGrid DG_Indic;
		private Infragistics.Win.Misc.UltraButton But_IndicAdd;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor CB_IndicName;
		private System.Windows.Forms.Label label8;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor CB_IndicNameMem;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label12;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor CB_IndicType;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label Lab_IndicInfo;
		/// <summary>
		/// Public, but nothing in this form reads or sets its checked state.
		/// </summary>
		public System.Windows.Forms.CheckBox CHB_All;
		private Infragistics.Win.Misc.UltraButton But_IndicA;
        /// <summary>
        /// Parent table (Curr, Time, DelCurr). Columns are added in InitControl, not here, and the
        /// table is public so it can be read from outside the form.
        /// </summary>
        public System.Data.DataTable DtCurr=new System.Data.DataTable("CurrTime");
		/// <summary>
		/// Child table holding one row per indicator condition, keyed to DtCurr through the 货币
		/// column.
		/// </summary>
		public System.Data.DataTable DtIndic=new System.Data.DataTable("IndicType");
        /// <summary>
        /// Holds both tables and the relation between them; this DataSet is the grid's data source.
        /// </summary>
        private System.Data.DataSet DsIndic=new System.Data.DataSet();
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CB_Inc_CompType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TB_Indic;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CB_IndicType2;
        private System.Windows.Forms.TextBox TB_Indic2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Lab_IndicInfo2;
        /// <summary>
        /// Used only by InitControl to fill the currency list, which then sets it to null.
        /// </summary>
        private CMSAPI CAPI=new CMSAPI();
        /// <summary>
        /// Used only by InitControl to fill the time-type list, which then sets it to null.
        /// </summary>
        private DownData DataAPI=new DownData();
        /// <summary>
        /// Carries DialogResult.OK, so clicking it closes the form when shown with ShowDialog; it
        /// has no Click handler.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton Butok;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CB_IndicTime;
        private System.Windows.Forms.Label label11;


		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because InitControl fills and binds controls it
		/// creates.
		/// </summary>
		public ForIndic()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			InitControl();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CurrTime", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Curr");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DelCurr");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IndicType");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("IndicType", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("货币");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("指标类型一");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("指标参数一");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("指标一值");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("比较规则");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("指标类型二");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("指标参数二");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("指标二值");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("删除");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ForIndic));
            this.GB_IndicSet = new System.Windows.Forms.GroupBox();
            this.Butok = new Infragistics.Win.Misc.UltraButton();
            this.GB_Mem = new System.Windows.Forms.GroupBox();
            this.Lab_IndicInfo2 = new System.Windows.Forms.Label();
            this.CB_IndicType2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.TB_Indic2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Lab_IndicInfo = new System.Windows.Forms.Label();
            this.CHB_All = new System.Windows.Forms.CheckBox();
            this.But_IndicA = new Infragistics.Win.Misc.UltraButton();
            this.CB_Inc_CompType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.TB_Indic = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.CB_IndicType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.CB_IndicNameMem = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.DG_Indic = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.But_IndicAdd = new Infragistics.Win.Misc.UltraButton();
            this.CB_IndicName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.CB_IndicTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.GB_IndicSet.SuspendLayout();
            this.GB_Mem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicType2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Inc_CompType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicNameMem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Indic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicTime)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_IndicSet
            // 
            this.GB_IndicSet.BackColor = System.Drawing.Color.White;
            this.GB_IndicSet.Controls.Add(this.Butok);
            this.GB_IndicSet.Controls.Add(this.GB_Mem);
            this.GB_IndicSet.Controls.Add(this.DG_Indic);
            this.GB_IndicSet.Controls.Add(this.But_IndicAdd);
            this.GB_IndicSet.Controls.Add(this.CB_IndicName);
            this.GB_IndicSet.Controls.Add(this.label8);
            this.GB_IndicSet.Controls.Add(this.label11);
            this.GB_IndicSet.Controls.Add(this.CB_IndicTime);
            this.GB_IndicSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.GB_IndicSet.Location = new System.Drawing.Point(0, 0);
            this.GB_IndicSet.Name = "GB_IndicSet";
            this.GB_IndicSet.Size = new System.Drawing.Size(552, 380);
            this.GB_IndicSet.TabIndex = 3;
            this.GB_IndicSet.TabStop = false;
            this.GB_IndicSet.Text = "指标报价";
            // 
            // Butok
            // 
            this.Butok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Butok.Location = new System.Drawing.Point(472, 16);
            this.Butok.Name = "Butok";
            this.Butok.Size = new System.Drawing.Size(75, 24);
            this.Butok.TabIndex = 44;
            this.Butok.Text = "确  定";
            // 
            // GB_Mem
            // 
            this.GB_Mem.Controls.Add(this.Lab_IndicInfo2);
            this.GB_Mem.Controls.Add(this.CB_IndicType2);
            this.GB_Mem.Controls.Add(this.TB_Indic2);
            this.GB_Mem.Controls.Add(this.label1);
            this.GB_Mem.Controls.Add(this.label2);
            this.GB_Mem.Controls.Add(this.Lab_IndicInfo);
            this.GB_Mem.Controls.Add(this.CHB_All);
            this.GB_Mem.Controls.Add(this.But_IndicA);
            this.GB_Mem.Controls.Add(this.CB_Inc_CompType);
            this.GB_Mem.Controls.Add(this.label13);
            this.GB_Mem.Controls.Add(this.TB_Indic);
            this.GB_Mem.Controls.Add(this.label12);
            this.GB_Mem.Controls.Add(this.CB_IndicType);
            this.GB_Mem.Controls.Add(this.label10);
            this.GB_Mem.Controls.Add(this.CB_IndicNameMem);
            this.GB_Mem.Controls.Add(this.label9);
            this.GB_Mem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GB_Mem.Enabled = false;
            this.GB_Mem.Location = new System.Drawing.Point(3, 49);
            this.GB_Mem.Name = "GB_Mem";
            this.GB_Mem.Size = new System.Drawing.Size(546, 120);
            this.GB_Mem.TabIndex = 25;
            this.GB_Mem.TabStop = false;
            this.GB_Mem.Text = "详细设置";
            // 
            // Lab_IndicInfo2
            // 
            this.Lab_IndicInfo2.Location = new System.Drawing.Point(272, 88);
            this.Lab_IndicInfo2.Name = "Lab_IndicInfo2";
            this.Lab_IndicInfo2.Size = new System.Drawing.Size(264, 24);
            this.Lab_IndicInfo2.TabIndex = 58;
            this.Lab_IndicInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CB_IndicType2
            // 
            this.CB_IndicType2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.CB_IndicType2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CB_IndicType2.ImageTransparentColor = System.Drawing.Color.Empty;
            valueListItem1.DataValue = "SMA";
            valueListItem1.DisplayText = "SMA";
            valueListItem2.DataValue = "EMA";
            valueListItem2.DisplayText = "EMA";
            valueListItem3.DataValue = "MACD";
            valueListItem3.DisplayText = "MACD";
            valueListItem4.DataValue = "RSI";
            valueListItem4.DisplayText = "RSI";
            valueListItem5.DataValue = "KDJ K线";
            valueListItem5.DisplayText = "KDJ K线";
            valueListItem6.DataValue = "KDJ D线";
            valueListItem6.DisplayText = "KDJ D线";
            valueListItem7.DataValue = "数值";
            valueListItem7.DisplayText = "数值";
            this.CB_IndicType2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.CB_IndicType2.Location = new System.Drawing.Point(60, 88);
            this.CB_IndicType2.Name = "CB_IndicType2";
            this.CB_IndicType2.Size = new System.Drawing.Size(72, 21);
            this.CB_IndicType2.TabIndex = 57;
            this.CB_IndicType2.ValueChanged += new System.EventHandler(this.CB_IndicType2_ValueChanged);
            // 
            // TB_Indic2
            // 
            this.TB_Indic2.Location = new System.Drawing.Point(192, 88);
            this.TB_Indic2.Name = "TB_Indic2";
            this.TB_Indic2.Size = new System.Drawing.Size(72, 21);
            this.TB_Indic2.TabIndex = 56;
            this.TB_Indic2.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(136, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 23);
            this.label1.TabIndex = 55;
            this.label1.Text = "指标参数";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 23);
            this.label2.TabIndex = 53;
            this.label2.Text = "指标类型";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_IndicInfo
            // 
            this.Lab_IndicInfo.Location = new System.Drawing.Point(272, 40);
            this.Lab_IndicInfo.Name = "Lab_IndicInfo";
            this.Lab_IndicInfo.Size = new System.Drawing.Size(264, 24);
            this.Lab_IndicInfo.TabIndex = 52;
            this.Lab_IndicInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CHB_All
            // 
            this.CHB_All.Location = new System.Drawing.Point(144, 16);
            this.CHB_All.Name = "CHB_All";
            this.CHB_All.Size = new System.Drawing.Size(160, 24);
            this.CHB_All.TabIndex = 51;
            this.CHB_All.Text = "满足所有条件再报价";
            // 
            // But_IndicA
            // 
            this.But_IndicA.Location = new System.Drawing.Point(324, 16);
            this.But_IndicA.Name = "But_IndicA";
            this.But_IndicA.Size = new System.Drawing.Size(75, 24);
            this.But_IndicA.TabIndex = 50;
            this.But_IndicA.Text = "添加指标";
            this.But_IndicA.Click += new System.EventHandler(this.But_IndicA_Click);
            // 
            // CB_Inc_CompType
            // 
            this.CB_Inc_CompType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.CB_Inc_CompType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CB_Inc_CompType.ImageTransparentColor = System.Drawing.Color.Empty;
            valueListItem8.DataValue = "ValueListItem0";
            valueListItem8.DisplayText = "直接报值";
            valueListItem9.DataValue = "ValueListItem1";
            valueListItem9.DisplayText = "大于比较值";
            valueListItem10.DataValue = "ValueListItem2";
            valueListItem10.DisplayText = "小于比较值";
            valueListItem11.DataValue = "ValueListItem3";
            valueListItem11.DisplayText = "等于比较值";
            this.CB_Inc_CompType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.CB_Inc_CompType.Location = new System.Drawing.Point(60, 64);
            this.CB_Inc_CompType.Name = "CB_Inc_CompType";
            this.CB_Inc_CompType.Size = new System.Drawing.Size(72, 21);
            this.CB_Inc_CompType.TabIndex = 47;
            this.CB_Inc_CompType.ValueChanged += new System.EventHandler(this.CB_Inc_CompType_ValueChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(4, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 23);
            this.label13.TabIndex = 46;
            this.label13.Text = "比较规则";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_Indic
            // 
            this.TB_Indic.Location = new System.Drawing.Point(192, 40);
            this.TB_Indic.Name = "TB_Indic";
            this.TB_Indic.Size = new System.Drawing.Size(72, 21);
            this.TB_Indic.TabIndex = 45;
            this.TB_Indic.Text = "";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(136, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 23);
            this.label12.TabIndex = 44;
            this.label12.Text = "指标参数";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CB_IndicType
            // 
            this.CB_IndicType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.CB_IndicType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CB_IndicType.ImageTransparentColor = System.Drawing.Color.Empty;
            valueListItem12.DataValue = "SMA";
            valueListItem12.DisplayText = "SMA";
            valueListItem13.DataValue = "EMA";
            valueListItem13.DisplayText = "EMA";
            valueListItem14.DataValue = "MACD";
            valueListItem14.DisplayText = "MACD";
            valueListItem15.DataValue = "RSI";
            valueListItem15.DisplayText = "RSI";
            valueListItem16.DataValue = "KDJ K线";
            valueListItem16.DisplayText = "KDJ K线";
            valueListItem17.DataValue = "KDJ D线";
            valueListItem17.DisplayText = "KDJ D线";
            valueListItem18.DataValue = "数值";
            valueListItem18.DisplayText = "数值";
            this.CB_IndicType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18});
            this.CB_IndicType.Location = new System.Drawing.Point(60, 40);
            this.CB_IndicType.Name = "CB_IndicType";
            this.CB_IndicType.Size = new System.Drawing.Size(72, 21);
            this.CB_IndicType.TabIndex = 41;
            this.CB_IndicType.ValueChanged += new System.EventHandler(this.CB_IndicType_ValueChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(4, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 23);
            this.label10.TabIndex = 40;
            this.label10.Text = "指标类型";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CB_IndicNameMem
            // 
            this.CB_IndicNameMem.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.CB_IndicNameMem.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CB_IndicNameMem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.CB_IndicNameMem.Location = new System.Drawing.Point(60, 16);
            this.CB_IndicNameMem.Name = "CB_IndicNameMem";
            this.CB_IndicNameMem.Size = new System.Drawing.Size(72, 21);
            this.CB_IndicNameMem.TabIndex = 39;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(4, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 23);
            this.label9.TabIndex = 38;
            this.label9.Text = "货币名称";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DG_Indic
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.DG_Indic.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn1.CellAppearance = appearance2;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn1.Header.Appearance = appearance3;
            ultraGridColumn1.Header.Caption = "货币";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 80;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn2.CellAppearance = appearance4;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn2.Header.Appearance = appearance5;
            ultraGridColumn2.Header.Caption = "时间";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 80;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn3.CellAppearance = appearance6;
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn3.Header.Appearance = appearance7;
            ultraGridColumn3.Header.Caption = "删除";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.NullText = "删除";
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn3.Width = 80;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.Header.Caption = "货币时间";
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Width = 61;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 80;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Width = 80;
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Width = 80;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.Width = 80;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.Width = 80;
            ultraGridColumn12.Header.VisiblePosition = 8;
            ultraGridColumn13.Header.VisiblePosition = 7;
            ultraGridColumn13.NullText = "删除";
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn13.Width = 60;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            ultraGridBand2.Header.Caption = "指标设置";
            this.DG_Indic.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.DG_Indic.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.DG_Indic.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.DG_Indic.DisplayLayout.Override.CardAreaAppearance = appearance8;
            this.DG_Indic.DisplayLayout.Override.CellPadding = 3;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Left;
            this.DG_Indic.DisplayLayout.Override.HeaderAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.LightGray;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.DG_Indic.DisplayLayout.Override.RowAppearance = appearance10;
            this.DG_Indic.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance11.BorderColor = System.Drawing.Color.Black;
            appearance11.ForeColor = System.Drawing.Color.Black;
            this.DG_Indic.DisplayLayout.Override.SelectedRowAppearance = appearance11;
            this.DG_Indic.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.DG_Indic.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DG_Indic.Location = new System.Drawing.Point(3, 169);
            this.DG_Indic.Name = "DG_Indic";
            this.DG_Indic.Size = new System.Drawing.Size(546, 208);
            this.DG_Indic.TabIndex = 24;
            this.DG_Indic.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.DG_Indic_ClickCellButton);
            // 
            // But_IndicAdd
            // 
            this.But_IndicAdd.Location = new System.Drawing.Point(328, 16);
            this.But_IndicAdd.Name = "But_IndicAdd";
            this.But_IndicAdd.Size = new System.Drawing.Size(75, 24);
            this.But_IndicAdd.TabIndex = 23;
            this.But_IndicAdd.Text = "添加货币";
            this.But_IndicAdd.Click += new System.EventHandler(this.But_IndicAdd_Click);
            // 
            // CB_IndicName
            // 
            this.CB_IndicName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.CB_IndicName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CB_IndicName.ImageTransparentColor = System.Drawing.Color.Empty;
            this.CB_IndicName.Location = new System.Drawing.Point(64, 16);
            this.CB_IndicName.Name = "CB_IndicName";
            this.CB_IndicName.Size = new System.Drawing.Size(72, 21);
            this.CB_IndicName.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 23);
            this.label8.TabIndex = 9;
            this.label8.Text = "货币选择";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(144, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 23);
            this.label11.TabIndex = 42;
            this.label11.Text = "时间类型";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CB_IndicTime
            // 
            this.CB_IndicTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.CB_IndicTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CB_IndicTime.ImageTransparentColor = System.Drawing.Color.Empty;
            this.CB_IndicTime.Location = new System.Drawing.Point(208, 16);
            this.CB_IndicTime.Name = "CB_IndicTime";
            this.CB_IndicTime.Size = new System.Drawing.Size(72, 21);
            this.CB_IndicTime.TabIndex = 43;
            // 
            // ForIndic
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(552, 374);
            this.ControlBox = false;
            this.Controls.Add(this.GB_IndicSet);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(560, 408);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 408);
            this.Name = "ForIndic";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "听汇--指标报价设置";
            this.Load += new System.EventHandler(this.ForIndic_Load);
            this.GB_IndicSet.ResumeLayout(false);
            this.GB_Mem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicType2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Inc_CompType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicNameMem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Indic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_IndicTime)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Fills the combo boxes, builds the table schemas and relation, binds the grid, and then
        /// restyles the child band, which only exists after binding.
        /// </summary>
        private void InitControl()
        {
            // Nineteen currency names, indexes 0 through 18.
            for(int i=0;i<19;i++)
            {
                this.CB_IndicName.Items.Add(this.CAPI.MapInstrumentName(i));
            }
            // Eight time types, indexes 1 through 8; index 0 is never requested.
            for(int i=1;i<9;i++)
            {
                this.CB_IndicTime.Items.Add(this.DataAPI.GetTimeType(i));
            }
            // Both helpers are released here, so any later use of CAPI or DataAPI in this form
            // would throw a NullReferenceException.
            this.CAPI=null;
            this.DataAPI=null;
            this.DtCurr.Columns.Add("Curr",typeof(string));
            this.DtCurr.Columns.Add("Time",typeof(string));
            this.DtCurr.Columns.Add("DelCurr",typeof(string));
            this.DtIndic.Columns.Add("货币",typeof(string));
            this.DtIndic.Columns.Add("指标类型一",typeof(string));
            this.DtIndic.Columns.Add("指标参数一",typeof(string));
            this.DtIndic.Columns.Add("指标一值",typeof(string));
            this.DtIndic.Columns.Add("比较规则",typeof(string));
            this.DtIndic.Columns.Add("指标类型二",typeof(string));
            this.DtIndic.Columns.Add("指标参数二",typeof(string));
            this.DtIndic.Columns.Add("指标二值",typeof(string));
            this.DtIndic.Columns.Add("删除",typeof(string));
            this.DsIndic.Tables.Add(this.DtCurr);
            this.DsIndic.Tables.Add(this.DtIndic);
            // Parent Curr to child 货币. With the default constraints, Curr must stay unique and
            // each child currency must exist in DtCurr. This is why added currencies leave
            // CB_IndicName and only added ones appear in CB_IndicNameMem.
            this.DsIndic.Relations.Add(this.DtCurr.Columns["Curr"],this.DtIndic.Columns["货币"]);
            // Binding the DataSet makes band 0 the CurrTime rows and band 1 their related
            // IndicType rows.
            this.DG_Indic.DataSource = this.DsIndic;
            this.DG_Indic.DataBind();
            // Restyles the child band's 删除 column after binding as a centred button whose null
            // cells show the text 删除.
            this.DG_Indic.DisplayLayout.Bands[1].Columns["删除"].NullText="删除";
            this.DG_Indic.DisplayLayout.Bands[1].Columns["删除"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            this.DG_Indic.DisplayLayout.Bands[1].Columns["删除"].CellAppearance.TextHAlign=Infragistics.Win.HAlign.Center; 
            this.DG_Indic.DisplayLayout.Bands[1].Columns["删除"].CellAppearance.TextVAlign=Infragistics.Win.VAlign.Middle; 
            this.DG_Indic.DisplayLayout.Bands[1].Columns["删除"].Width=80;
            this.DG_Indic.DisplayLayout.Bands[1].Columns["删除"].Header.Appearance.TextHAlign=Infragistics.Win.HAlign.Center;
            this.DG_Indic.DisplayLayout.Bands[1].Columns["删除"].Header.Appearance.TextVAlign =Infragistics.Win.VAlign.Middle;  
            // Columns 0 to 7 come before 删除 in the table's column order. Making only these
            // activate-only keeps the delete button clickable.
            for(int i=0;i<8;i++)
            {
                this.DG_Indic.DisplayLayout.Bands[1].Columns[i].Width=80;
                this.DG_Indic.DisplayLayout.Bands[1].Columns[i].CellActivation=Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.DG_Indic.DisplayLayout.Bands[1].Columns[i].CellAppearance.TextHAlign=Infragistics.Win.HAlign.Center;
                this.DG_Indic.DisplayLayout.Bands[1].Columns[i].CellAppearance.TextVAlign=Infragistics.Win.VAlign.Middle;
                this.DG_Indic.DisplayLayout.Bands[1].Columns[i].Header.Appearance.TextHAlign=Infragistics.Win.HAlign.Center;
                this.DG_Indic.DisplayLayout.Bands[1].Columns[i].Header.Appearance.TextVAlign =Infragistics.Win.VAlign.Middle;  
            }
        }
        #region 添加货币报价
        private void But_IndicAdd_Click(object sender, EventArgs e)
        {
            // Both a currency and a time type must be chosen before a parent row is created.
            if(this.CB_IndicName.SelectedIndex==-1)
            {
                MessageBox.Show("请选择指标报价的货币选择");
                this.CB_IndicName.Focus();
                return;
            }
            if(this.CB_IndicTime.SelectedIndex==-1)
            {
                MessageBox.Show("请选择货币的时间类型");
                this.CB_IndicTime.Focus();
                return;
            }
            // DelCurr is left null, so its button cell shows the NullText set in the designer.
            DataRow dr=this.DsIndic.Tables["CurrTime"].NewRow();
            dr[0]=this.CB_IndicName.SelectedItem.ToString();
            dr[1]=this.CB_IndicTime.SelectedItem.ToString();
            this.DsIndic.Tables["CurrTime"].Rows.Add(dr);
            // Moves the currency from the selectable list to the added list, so it cannot be added
            // twice and becomes available for conditions.
            this.CB_IndicNameMem.Items.Add(this.CB_IndicName.SelectedItem.ToString());
            this.CB_IndicName.Items.Remove(this.CB_IndicName.SelectedItem);
            // Locks adding until a currency row is deleted. Unlocking happens only in
            // DG_Indic_ClickCellButton.
            this.CB_IndicName.Enabled=this.CB_IndicTime.Enabled=this.But_IndicAdd.Enabled=false;
            this.GB_Mem.Enabled=true;
        }
        #endregion

        #region 指标参数检查
        /// <summary>
        /// Validates the condition inputs in order and stops at the first failure, focusing the
        /// offending control. Only after all checks pass does it append one row to DtIndic.
        /// </summary>
        private void But_IndicA_Click(object sender, EventArgs e)
        {
            if(this.CB_IndicNameMem.SelectedIndex==-1)
            {
                MessageBox.Show("请选择货币");
                this.CB_IndicNameMem.Focus();
                return;
            }
            // The time combo is disabled after adding, but its selection stays, so this check
            // normally passes.
            if(this.CB_IndicTime.SelectedIndex==-1)
            {
                MessageBox.Show("请选择时间类型");
                this.CB_IndicTime.Focus();
                return;
            }
            if(this.CB_IndicType.SelectedIndex==-1)
            {
                MessageBox.Show("请选择指标类型一");
                this.CB_IndicType.Focus();
                return;
            }
            if(this.TB_Indic.Text=="")
            {
                MessageBox.Show("请输入指标参数一");
                this.TB_Indic.Focus();
                return;
            }
            string strparame="";
            // Indexes follow the item order SMA, EMA, MACD, RSI, KDJ K线, KDJ D线, 数值. Any other
            // index skips the format check.
            switch(this.CB_IndicType.SelectedIndex)
            {
                // SMA, EMA and RSI take one integer, for example "7"; "7.5" fails. Empty text was
                // already rejected above.
                case 0:
                case 1:
                case 3:
                    strparame="^\\d*$";
                    System.Text.RegularExpressions.Regex IndicParame=new System.Text.RegularExpressions.Regex(strparame);
                    if(IndicParame.IsMatch(this.TB_Indic.Text)==false)
                    {
                        MessageBox.Show("请输入正确的参数");
                        this.TB_Indic.Focus();
                        return;
                    }
                    break;
                // MACD and the KDJ lines need exactly two commas between digit runs: "12,26,9"
                // passes and "12,26" fails.
                case 2:
                case 4:
                case 5:
                    strparame="^(\\d*)(,{1})(\\d*)(,{1})(\\d*)$";
                    System.Text.RegularExpressions.Regex IndicParame2=new System.Text.RegularExpressions.Regex(strparame);
                    if(IndicParame2.IsMatch(this.TB_Indic.Text)==false)
                    {
                        MessageBox.Show("请输入正确的参数");
                        this.TB_Indic.Focus();
                        return;
                    }
                    break;
                // 数值 accepts digits with at most one decimal point: "1.2345" passes and "1.2.3"
                // fails.
                case 6:
                    strparame="^(\\d*)(\\.{0,1})(\\d*)$";
                    System.Text.RegularExpressions.Regex IndicParame3=new System.Text.RegularExpressions.Regex(strparame);
                    if(IndicParame3.IsMatch(this.TB_Indic.Text)==false)
                    {
                        MessageBox.Show("请输入正确的参数");
                        this.TB_Indic.Focus();
                        return;
                    }
                    break;
            }
            if(this.CB_Inc_CompType.SelectedIndex==-1)
            {
                MessageBox.Show("请输入比较规则");
                this.CB_Inc_CompType.Focus();
                return;
            }
            // Index 0 (直接报值) reports the value directly and needs no second indicator. Indexes 1
            // to 3 compare against one, so it is validated with the same rules as the first.
            if(this.CB_Inc_CompType.SelectedIndex!=0)
            {
                if(this.CB_IndicType2.SelectedIndex==-1)
                {
                    MessageBox.Show("请选择指标类型二");
                    this.CB_IndicType2.Focus();
                    return;
                }
                if(this.TB_Indic2.Text=="")
                {
                    MessageBox.Show("请输入指标参数二");
                    this.TB_Indic2.Focus();
                    return;
                }
                strparame="";
                switch(this.CB_IndicType2.SelectedIndex)
                {
                    case 0:
                    case 1:
                    case 3:
                        strparame="^\\d*$";
                        System.Text.RegularExpressions.Regex IndicParame=new System.Text.RegularExpressions.Regex(strparame);
                        if(IndicParame.IsMatch(this.TB_Indic2.Text)==false)
                        {
                            MessageBox.Show("请输入正确的参数");
                            this.TB_Indic2.Focus();
                            return;
                        }
                        break;
                    case 2:
                    case 4:
                    case 5:
                        strparame="^(\\d*)(,{1})(\\d*)(,{1})(\\d*)$";
                        System.Text.RegularExpressions.Regex IndicParame2=new System.Text.RegularExpressions.Regex(strparame);
                        if(IndicParame2.IsMatch(this.TB_Indic2.Text)==false)
                        {
                            MessageBox.Show("请输入正确的参数");
                            this.TB_Indic2.Focus();
                            return;
                        }
                        break;
                    case 6:
                        strparame="^(\\d*)(\\.{0,1})(\\d*)$";
                        System.Text.RegularExpressions.Regex IndicParame3=new System.Text.RegularExpressions.Regex(strparame);
                        if(IndicParame3.IsMatch(this.TB_Indic2.Text)==false)
                        {
                            MessageBox.Show("请输入正确的参数");
                            this.TB_Indic2.Focus();
                            return;
                        }
                        break;
                }
            }
            else
            {
                // Clears any second-indicator input left from an earlier selection, so it is not
                // kept with a direct-report rule.
                this.CB_IndicType2.SelectedIndex=-1;
                this.TB_Indic2.Text="";
            }

            // 指标一值 and 指标二值 are not set here and stay null.
            DataRow dr=this.DtIndic.NewRow();
            dr["货币"]=this.CB_IndicNameMem.SelectedItem.ToString();
            dr["指标类型一"]=this.CB_IndicType.SelectedItem.ToString();
            dr["指标参数一"]=this.TB_Indic.Text;
            dr["比较规则"]=this.CB_Inc_CompType.SelectedItem.ToString();
            // For a direct-report rule, the second type and parameter columns stay null.
            if(this.CB_Inc_CompType.SelectedIndex!=0)
            {
                dr["指标类型二"]=this.CB_IndicType2.SelectedItem.ToString();
                dr["指标参数二"]=this.TB_Indic2.Text;
            }
            this.DtIndic.Rows.Add(dr);
        }
        #endregion
        #region 指标参数信息提示
        /// <summary>
        /// Fills in a default parameter and a format hint for the chosen first indicator. For 数值 or
        /// no selection, both the text box and the hint keep their previous contents.
        /// </summary>
        private void CB_IndicType_ValueChanged(object sender, System.EventArgs e)
        {
            switch(this.CB_IndicType.SelectedIndex)
            {
                case 0:
                    this.TB_Indic.Text="7";
                    this.Lab_IndicInfo.Text="参数格式：周期参数";
                    break;
                case 1:
                    this.TB_Indic.Text="7";
                    this.Lab_IndicInfo.Text="参数格式：周期参数";
                    break;
                case 2:
                    // Three comma-separated values, matching the format checked in
                    // But_IndicA_Click.
                    this.TB_Indic.Text="12,26,9";
                    this.Lab_IndicInfo.Text="参数格式：快速EMV参数,慢速EMV参数,DIF参数";
                    break;
                case 3:
                    this.TB_Indic.Text="6";
                    this.Lab_IndicInfo.Text="参数格式：参数";
                    break;
                case 4:
                    this.TB_Indic.Text="9,3,9";
                    this.Lab_IndicInfo.Text="参数格式：长期参数,短期参数,%D参数";
                    break;
                case 5:
                    this.TB_Indic.Text="9,3,9";
                    this.Lab_IndicInfo.Text="参数格式：长期参数,短期参数,%D参数";
                    break;
            }
        }
        #endregion

        private void ForIndic_Load(object sender, EventArgs e)
        {
            
        }
        #region 比较规则
        /// <summary>
        /// The second-indicator inputs are enabled only for the comparison rules (indexes 1 to 3).
        /// Direct report and no selection disable them.
        /// </summary>
        private void CB_Inc_CompType_ValueChanged(object sender, System.EventArgs e)
        {
            if(this.CB_Inc_CompType.SelectedIndex==0||this.CB_Inc_CompType.SelectedIndex==-1)
                this.CB_IndicType2.Enabled=this.TB_Indic2.Enabled=false;
            else
                this.CB_IndicType2.Enabled=this.TB_Indic2.Enabled=true;
        }
        /// <summary>
        /// Same defaults as CB_IndicType_ValueChanged, except that SMA and EMA default to a period
        /// of 21 instead of 7.
        /// </summary>
        private void CB_IndicType2_ValueChanged(object sender, System.EventArgs e)
        {
            switch(this.CB_IndicType2.SelectedIndex)
            {
                case 0:
                    this.TB_Indic2.Text="21";
                    this.Lab_IndicInfo2.Text="参数格式：周期参数";
                    break;
                case 1:
                    this.TB_Indic2.Text="21";
                    this.Lab_IndicInfo2.Text="参数格式：周期参数";
                    break;
                case 2:
                    this.TB_Indic2.Text="12,26,9";
                    this.Lab_IndicInfo2.Text="参数格式：快速EMV参数,慢速EMV参数,DIF参数";
                    break;
                case 3:
                    this.TB_Indic2.Text="6";
                    this.Lab_IndicInfo2.Text="参数格式：参数";
                    break;
                case 4:
                    this.TB_Indic2.Text="9,3,9";
                    this.Lab_IndicInfo2.Text="参数格式：长期参数,短期参数,%D参数";
                    break;
                case 5:
                    this.TB_Indic2.Text="9,3,9";
                    this.Lab_IndicInfo2.Text="参数格式：长期参数,短期参数,%D参数";
                    break;
            }
        }
        #endregion
        #region 子表删除按钮
        /// <summary>
        /// A band 0 button deletes a currency together with its conditions and unlocks adding. A
        /// band 1 button deletes a single condition row.
        /// </summary>
        private void DG_Indic_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            string CurrName="";
            if(e.Cell.Band.Index==0)
            {
                // Reads the currency name before the row is removed, because it is needed
                // afterwards to match child rows and combo items.
                CurrName=e.Cell.Row.Cells[0].Value.ToString();
                this.DtCurr.Rows.RemoveAt(e.Cell.Row.Index);
                // Walks backwards, so RemoveAt does not shift rows that have not been checked yet.
                for(int i=this.DtIndic.Rows.Count-1;i>=0;i--)
                {
                    if(this.DtIndic.Rows[i][0].ToString()==CurrName)
                    {
                        this.DtIndic.Rows.RemoveAt(i);
                    }
                }
                // Returns the currency to the selectable list and removes its first match from the
                // added list. This reverses But_IndicAdd_Click.
                this.CB_IndicName.Items.Add(CurrName);
                for(int i=0;i<this.CB_IndicNameMem.Items.Count;i++)
                {
                    if(this.CB_IndicNameMem.Items[i].ToString()==CurrName)
                    {
                        this.CB_IndicNameMem.Items.RemoveAt(i);
                        break;
                    }
                }
                // Re-enables the add controls that But_IndicAdd_Click disabled. The detail group
                // stays enabled even though the added list may now be empty.
                this.But_IndicAdd.Enabled=this.CB_IndicName.Enabled=this.CB_IndicTime.Enabled=true;
                this.GB_Mem.Enabled=true;
            }
            else
            {
                // Removes the DtIndic row at the grid row's index.
                this.DtIndic.Rows.RemoveAt(e.Cell.Row.Index);
            }
        }
        #endregion

       
    }
}
