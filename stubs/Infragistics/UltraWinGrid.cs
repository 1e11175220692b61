// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid): a hierarchical grid bound to a
// DataSet. Band 0 shows the first table; under each of its rows the next band shows that row's
// child rows through the table's first relation. Bands and columns set up in the designer are
// matched to the bound tables and columns by name. Each cell is a text box, read-only for
// ActivateOnly columns, or a button for Button-style columns that raises ClickCellButton.
// Appearances and the other layout settings are kept without being drawn.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public delegate void CellEventHandler(object sender, CellEventArgs e);

	public class UltraGrid : System.Windows.Forms.Panel, ISupportInitialize
	{
		private const int RowHeight = 24;
		private const int BandIndent = 20;
		private UltraGridLayout displayLayout = new UltraGridLayout();

		public event CellEventHandler ClickCellButton;

		public UltraGrid()
		{
			this.AutoScroll = true;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}

		public UltraGridLayout DisplayLayout
		{
			get { return this.displayLayout; }
		}

		public object DataSource { get; set; }

		#region 绑定
		/// <summary>
		/// Builds one band a table, from the DataSet's first table down its first relations, and
		/// shows the rows again whenever a bound table changes.
		/// </summary>
		public void DataBind()
		{
			this.displayLayout.Bands.Clear();
			DataTable table = ((DataSet)this.DataSource).Tables[0];
			while (table != null)
			{
				this.displayLayout.Bands.Add(this.BindBand(table));
				table.RowChanged += new DataRowChangeEventHandler(this.OnRowChanged);
				table.RowDeleted += new DataRowChangeEventHandler(this.OnRowChanged);
				table = table.ChildRelations.Count > 0 ? table.ChildRelations[0].ChildTable : null;
			}
			this.ShowRows();
		}

		private UltraGridBand BindBand(DataTable table)
		{
			UltraGridBand band = null;
			for (int i = 0; i < this.displayLayout.BandsSerializer.Count; i++)
			{
				if (this.displayLayout.BandsSerializer[i].Key == table.TableName)
				{
					band = this.displayLayout.BandsSerializer[i];
				}
			}
			if (band == null)
			{
				band = new UltraGridBand(table.TableName, this.displayLayout.Bands.Count - 1);
			}
			// The bound columns follow the table's columns; a designer column of the same key
			// keeps its settings.
			ColumnsCollection columns = new ColumnsCollection();
			for (int i = 0; i < table.Columns.Count; i++)
			{
				UltraGridColumn column = band.Columns[table.Columns[i].ColumnName];
				if (column == null)
				{
					column = new UltraGridColumn(table.Columns[i].ColumnName);
				}
				columns.Add(column);
			}
			band.Columns = columns;
			band.Index = this.displayLayout.Bands.Count;
			return band;
		}

		private void OnRowChanged(object sender, DataRowChangeEventArgs e)
		{
			this.ShowRows();
		}
		#endregion

		#region 显示
		private void ShowRows()
		{
			this.SuspendLayout();
			while (this.Controls.Count > 0)
			{
				this.Controls[0].Dispose();
			}
			DataTable table = ((DataSet)this.DataSource).Tables[0];
			DataRow[] rows = new DataRow[table.Rows.Count];
			int count = 0;
			for (int i = 0; i < table.Rows.Count; i++)
			{
				if (table.Rows[i].RowState != DataRowState.Deleted)
				{
					rows[count] = table.Rows[i];
					count++;
				}
			}
			Array.Resize(ref rows, count);
			this.AddRows(0, rows, 0, 0);
			this.ResumeLayout();
		}

		/// <summary>
		/// Adds the header of the band and its rows from the top y, each row followed by its
		/// child rows, indented; returns the y below them.
		/// </summary>
		private int AddRows(int bandIndex, DataRow[] rows, int x, int y)
		{
			UltraGridBand band = this.displayLayout.Bands[bandIndex];
			if (rows.Length == 0 && bandIndex > 0)
			{
				return y;
			}
			int left = x;
			for (int c = 0; c < band.Columns.Count; c++)
			{
				Label header = new Label();
				header.Text = band.Columns[c].Header.Caption;
				header.TextAlign = ContentAlignment.MiddleCenter;
				header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				header.BackColor = SystemColors.Control;
				this.AddCell(header, left, y, band.Columns[c].Width);
				left += band.Columns[c].Width;
			}
			y += RowHeight;
			for (int i = 0; i < rows.Length; i++)
			{
				UltraGridRow row = new UltraGridRow(band, i, rows[i]);
				left = x;
				for (int c = 0; c < band.Columns.Count; c++)
				{
					Control cell;
					if (band.Columns[c].Style == ColumnStyle.Button)
					{
						cell = new Button();
						cell.Click += new EventHandler(this.OnCellButtonClick);
					}
					else
					{
						TextBox box = new TextBox();
						box.ReadOnly = band.Columns[c].CellActivation == Activation.ActivateOnly;
						cell = box;
					}
					cell.Text = row.Cells[c].Text;
					cell.Tag = row.Cells[c];
					this.AddCell(cell, left, y, band.Columns[c].Width);
					left += band.Columns[c].Width;
				}
				y += RowHeight;
				if (bandIndex + 1 < this.displayLayout.Bands.Count)
				{
					y = this.AddRows(bandIndex + 1, rows[i].GetChildRows(rows[i].Table.ChildRelations[0]), x + BandIndent, y);
				}
			}
			return y;
		}

		private void AddCell(Control cell, int x, int y, int width)
		{
			cell.SetBounds(x + this.AutoScrollPosition.X, y + this.AutoScrollPosition.Y, width, RowHeight);
			this.Controls.Add(cell);
		}

		private void OnCellButtonClick(object sender, EventArgs e)
		{
			if (this.ClickCellButton != null)
			{
				this.ClickCellButton(this, new CellEventArgs((UltraGridCell)((Control)sender).Tag));
			}
		}
		#endregion

		#region ISupportInitialize
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
		#endregion
	}

	#region 布局
	public class UltraGridLayout
	{
		private BandsCollection bandsSerializer = new BandsCollection();
		private BandsCollection bands = new BandsCollection();
		private UltraGridOverride gridOverride = new UltraGridOverride();

		public Appearance Appearance { get; set; }

		/// <summary>
		/// The bands set up in the designer, matched by key to the tables when the grid binds.
		/// </summary>
		public BandsCollection BandsSerializer
		{
			get { return this.bandsSerializer; }
		}

		/// <summary>
		/// The bound bands, one a table.
		/// </summary>
		public BandsCollection Bands
		{
			get { return this.bands; }
		}

		public UltraGridOverride Override
		{
			get { return this.gridOverride; }
		}

		public RowConnectorStyle RowConnectorStyle { get; set; }
	}

	public class UltraGridOverride
	{
		public UIElementBorderStyle BorderStyleCell { get; set; }

		public Appearance CardAreaAppearance { get; set; }

		public int CellPadding { get; set; }

		public Appearance HeaderAppearance { get; set; }

		public Appearance RowAppearance { get; set; }

		public DefaultableBoolean RowSelectors { get; set; }

		public Appearance SelectedRowAppearance { get; set; }
	}

	public class BandsCollection : Collection<UltraGridBand>
	{
	}

	public class ColumnsCollection : Collection<UltraGridColumn>
	{
		public void AddRange(object[] columns)
		{
			for (int i = 0; i < columns.Length; i++)
			{
				this.Add((UltraGridColumn)columns[i]);
			}
		}

		/// <summary>
		/// The column of that key, or null.
		/// </summary>
		public UltraGridColumn this[string key]
		{
			get
			{
				for (int i = 0; i < this.Count; i++)
				{
					if (this[i].Key == key)
					{
						return this[i];
					}
				}
				return null;
			}
		}
	}

	public class UltraGridBand
	{
		public UltraGridBand(string key, int parentIndex)
		{
			this.Key = key;
			this.Columns = new ColumnsCollection();
			this.Header = new HeaderBase();
		}

		public string Key { get; private set; }

		public int Index { get; internal set; }

		public ColumnsCollection Columns { get; internal set; }

		public HeaderBase Header { get; private set; }
	}

	public class UltraGridColumn
	{
		public UltraGridColumn(string key)
		{
			this.Key = key;
			this.Width = 100;
			this.NullText = "";
			this.CellAppearance = new Appearance();
			this.Header = new HeaderBase();
			this.Header.Caption = key;
		}

		public string Key { get; private set; }

		public int Width { get; set; }

		public Activation CellActivation { get; set; }

		public Appearance CellAppearance { get; set; }

		public HeaderBase Header { get; private set; }

		public string NullText { get; set; }

		public ColumnStyle Style { get; set; }
	}

	public class HeaderBase
	{
		public HeaderBase()
		{
			this.Appearance = new Appearance();
		}

		public Appearance Appearance { get; set; }

		public string Caption { get; set; }

		public int VisiblePosition { get; set; }
	}

	public enum Activation
	{
		AllowEdit,
		ActivateOnly
	}

	public enum ColumnStyle
	{
		Default,
		Button
	}

	public enum RowConnectorStyle
	{
		Default,
		None
	}
	#endregion

	#region 行与单元格
	public class UltraGridRow
	{
		public UltraGridRow(UltraGridBand band, int index, DataRow dataRow)
		{
			this.Band = band;
			this.Index = index;
			this.DataRow = dataRow;
			this.Cells = new UltraGridCell[band.Columns.Count];
			for (int i = 0; i < band.Columns.Count; i++)
			{
				this.Cells[i] = new UltraGridCell(this, band.Columns[i]);
			}
		}

		public UltraGridBand Band { get; private set; }

		/// <summary>
		/// The row's place among its band's rows under the same parent row.
		/// </summary>
		public int Index { get; private set; }

		public UltraGridCell[] Cells { get; private set; }

		internal DataRow DataRow { get; private set; }
	}

	public class UltraGridCell
	{
		public UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			this.Row = row;
			this.Column = column;
		}

		public UltraGridRow Row { get; private set; }

		public UltraGridColumn Column { get; private set; }

		public UltraGridBand Band
		{
			get { return this.Row.Band; }
		}

		public object Value
		{
			get { return this.Row.DataRow[this.Column.Key]; }
		}

		/// <summary>
		/// The value as shown: the column's NullText when the value is null.
		/// </summary>
		internal string Text
		{
			get { return this.Value is DBNull ? this.Column.NullText : this.Value.ToString(); }
		}
	}

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell)
		{
			this.Cell = cell;
		}

		public UltraGridCell Cell { get; private set; }
	}
	#endregion
}
