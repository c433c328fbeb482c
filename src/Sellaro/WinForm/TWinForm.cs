/*
 * A form that loads name and price rows from the BOOKS table through a BDP adapter into DataSet1,
 * shows them in a grid and binds a text box to the price of the current row. The constructor
 * builds the components, fills the data set and then attaches the price binding with Format and
 * Parse handlers that convert between double and currency text. Button1 writes pending edits back
 * through the adapter's commands; Button2 discards them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Data.Common;
using Elrevia.Data.Provider;
using System.Data;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;

namespace WinForm
{
    [Elrevia.Delphi.TUnitName("WinForm")]
    public class TWinForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container Components;
		private Elrevia.Data.Provider.BdpConnection BdpConnection1;
		/// <summary>
		/// Shared by Fill in the constructor and Update in Button1_Click; all four of its commands
		/// run over BdpConnection1.
		/// </summary>
		private Elrevia.Data.Provider.BdpDataAdapter BdpDataAdapter1;
		private Elrevia.Data.Provider.BdpCommand bdpSelectCommand1;
		private Elrevia.Data.Provider.BdpCommand bdpInsertCommand1;
		private Elrevia.Data.Provider.BdpCommand bdpUpdateCommand1;
		private Elrevia.Data.Provider.BdpCommand bdpDeleteCommand1;
		private System.Data.DataSet DataSet1;
		private System.Data.DataTable DataTable1;
		private System.Data.DataColumn DataColumn1;
		private System.Data.DataColumn DataColumn2;
		private System.Windows.Forms.DataGrid DataGrid1;
		private System.Windows.Forms.TextBox TextBox1;
		private System.Windows.Forms.Button Button1;
		private System.Windows.Forms.Button Button2;
		private void InitializeComponent()
		{
			BdpConnection1 = new Elrevia.Data.Provider.BdpConnection();
			BdpDataAdapter1 = new Elrevia.Data.Provider.BdpDataAdapter();
			DataSet1 = new System.Data.DataSet();
			DataTable1 = new System.Data.DataTable();
			DataColumn1 = new System.Data.DataColumn();
			DataColumn2 = new System.Data.DataColumn();
			bdpDeleteCommand1 = new Elrevia.Data.Provider.BdpCommand();
			bdpInsertCommand1 = new Elrevia.Data.Provider.BdpCommand();
			bdpSelectCommand1 = new Elrevia.Data.Provider.BdpCommand();
			bdpUpdateCommand1 = new Elrevia.Data.Provider.BdpCommand();
			DataGrid1 = new System.Windows.Forms.DataGrid();
			TextBox1 = new System.Windows.Forms.TextBox();
			Button1 = new System.Windows.Forms.Button();
			Button2 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(BdpDataAdapter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(DataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(DataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(DataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// BdpConnection1
			// 
			BdpConnection1.ConnectionOptions = "waitonlocks=False;transaction isolation=ReadCommitted;commitretain=False;sqldialec" +
				"t=3;servercharset=;rolename=myrole";
			BdpConnection1.ConnectionString = "assembly=Elrevia.Data.Interbase, Version=2.0.0.0, Culture=neutral, PublicKeyToken" +
				"=91d62ebb5b0d1b1b;vendorclient=gds32.dll;database=localhost:C:\\BiblData\\IB_BIBL" +
				".gdb;provider=Interbase;username=<username>;password=<password>";
			// 
			// BdpDataAdapter1
			// 
			BdpDataAdapter1.Active = true;
			BdpDataAdapter1.DataSet = DataSet1;
			BdpDataAdapter1.DataTable = DataTable1;
			BdpDataAdapter1.DeleteCommand = bdpDeleteCommand1;
			BdpDataAdapter1.InsertCommand = bdpInsertCommand1;
			BdpDataAdapter1.SelectCommand = bdpSelectCommand1;
			BdpDataAdapter1.StartRecord = ((int)(0));
			BdpDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										  new System.Data.Common.DataTableMapping("Table", "BOOKS", new System.Data.Common.DataColumnMapping[] {
																																																								   new System.Data.Common.DataColumnMapping("BNAME", "BNAME"),
																																																								   new System.Data.Common.DataColumnMapping("BPRICE", "BPRICE")})});
			BdpDataAdapter1.UpdateCommand = bdpUpdateCommand1;
			// 
			// DataSet1
			// 
			DataSet1.DataSetName = "NewDataSet";
			DataSet1.Locale = new System.Globalization.CultureInfo("ru-RU");
			DataSet1.Tables.AddRange(new System.Data.DataTable[] {
																			  DataTable1});
			// 
			// DataTable1
			// 
			DataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																				  DataColumn1,
																				  DataColumn2});
			DataTable1.TableName = "BOOKS";
			// 
			// DataColumn1
			// 
			DataColumn1.AllowDBNull = false;
			DataColumn1.ColumnName = "BNAME";
			DataColumn1.MaxLength = 71;
			// 
			// DataColumn2
			// 
			DataColumn2.ColumnName = "BPRICE";
			DataColumn2.DataType = typeof(double);
			// 
			// bdpDeleteCommand1
			// 
			bdpDeleteCommand1.CommandOptions = null;
			bdpDeleteCommand1.CommandText = "DELETE FROM BOOKS WHERE BNAME = ? AND BPRICE = ?";
			bdpDeleteCommand1.CommandType = System.Data.CommandType.Text;
			bdpDeleteCommand1.Connection = BdpConnection1;
			bdpDeleteCommand1.ParameterCount = ((short)(2));
			bdpDeleteCommand1.Parameters.Add(new Elrevia.Data.Common.BdpParameter("BNAMEOriginal", Elrevia.Data.Common.BdpType.String, Elrevia.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(70)), ((byte)(0)), 70, "BNAME", System.Data.DataRowVersion.Original, null));
			bdpDeleteCommand1.Parameters.Add(new Elrevia.Data.Common.BdpParameter("BPRICEOriginal", Elrevia.Data.Common.BdpType.Double, Elrevia.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "BPRICE", System.Data.DataRowVersion.Original, null));
			bdpDeleteCommand1.SchemaName = null;
			bdpDeleteCommand1.Transaction = null;
			bdpDeleteCommand1.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpInsertCommand1
			// 
			bdpInsertCommand1.CommandOptions = null;
			bdpInsertCommand1.CommandText = "INSERT INTO BOOKS (BNAME, BPRICE ) VALUES ( ?, ?)";
			bdpInsertCommand1.CommandType = System.Data.CommandType.Text;
			bdpInsertCommand1.Connection = BdpConnection1;
			bdpInsertCommand1.ParameterCount = ((short)(2));
			bdpInsertCommand1.Parameters.Add(new Elrevia.Data.Common.BdpParameter("BNAME", Elrevia.Data.Common.BdpType.String, Elrevia.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(70)), ((byte)(0)), 70, "BNAME", System.Data.DataRowVersion.Current, null));
			bdpInsertCommand1.Parameters.Add(new Elrevia.Data.Common.BdpParameter("BPRICE", Elrevia.Data.Common.BdpType.Double, Elrevia.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "BPRICE", System.Data.DataRowVersion.Current, null));
			bdpInsertCommand1.SchemaName = null;
			bdpInsertCommand1.Transaction = null;
			bdpInsertCommand1.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpSelectCommand1
			// 
			bdpSelectCommand1.CommandOptions = null;
			bdpSelectCommand1.CommandText = "SELECT BNAME, BPRICE FROM BOOKS";
			bdpSelectCommand1.CommandType = System.Data.CommandType.Text;
			bdpSelectCommand1.Connection = BdpConnection1;
			bdpSelectCommand1.ParameterCount = ((short)(0));
			bdpSelectCommand1.SchemaName = null;
			bdpSelectCommand1.Transaction = null;
			bdpSelectCommand1.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpUpdateCommand1
			// 
			bdpUpdateCommand1.CommandOptions = null;
			bdpUpdateCommand1.CommandText = "UPDATE BOOKS SET BNAME = ?, BPRICE = ? WHERE BNAME = ? AND BPRICE = ?";
			bdpUpdateCommand1.CommandType = System.Data.CommandType.Text;
			bdpUpdateCommand1.Connection = BdpConnection1;
			bdpUpdateCommand1.ParameterCount = ((short)(4));
			bdpUpdateCommand1.Parameters.Add(new Elrevia.Data.Common.BdpParameter("BNAME", Elrevia.Data.Common.BdpType.String, Elrevia.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(70)), ((byte)(0)), 70, "BNAME", System.Data.DataRowVersion.Current, null));
			bdpUpdateCommand1.Parameters.Add(new Elrevia.Data.Common.BdpParameter("BPRICE", Elrevia.Data.Common.BdpType.Double, Elrevia.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "BPRICE", System.Data.DataRowVersion.Current, null));
			bdpUpdateCommand1.Parameters.Add(new Elrevia.Data.Common.BdpParameter("BNAMEOriginal", Elrevia.Data.Common.BdpType.String, Elrevia.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(70)), ((byte)(0)), 70, "BNAME", System.Data.DataRowVersion.Original, null));
			bdpUpdateCommand1.Parameters.Add(new Elrevia.Data.Common.BdpParameter("BPRICEOriginal", Elrevia.Data.Common.BdpType.Double, Elrevia.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "BPRICE", System.Data.DataRowVersion.Original, null));
			bdpUpdateCommand1.SchemaName = null;
			bdpUpdateCommand1.Transaction = null;
			bdpUpdateCommand1.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// DataGrid1
			// 
			DataGrid1.DataMember = "";
			DataGrid1.DataSource = DataTable1;
			DataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			DataGrid1.Location = new System.Drawing.Point(8, 24);
			DataGrid1.Name = "DataGrid1";
			DataGrid1.Size = new System.Drawing.Size(264, 216);
			DataGrid1.TabIndex = 0;
			// 
			// TextBox1
			// 
			TextBox1.Location = new System.Drawing.Point(288, 72);
			TextBox1.Name = "TextBox1";
			TextBox1.Size = new System.Drawing.Size(88, 20);
			TextBox1.TabIndex = 1;
			TextBox1.Text = "TextBox1";
			// 
			// Button1
			// 
			Button1.Location = new System.Drawing.Point(296, 184);
			Button1.Name = "Button1";
			Button1.Size = new System.Drawing.Size(88, 23);
			Button1.TabIndex = 2;
			Button1.Text = "Подтвердить";
			Button1.Click += new System.EventHandler(Button1_Click);
			// 
			// Button2
			// 
			Button2.Location = new System.Drawing.Point(296, 152);
			Button2.Name = "Button2";
			Button2.Size = new System.Drawing.Size(88, 23);
			Button2.TabIndex = 3;
			Button2.Text = "Откатить";
			Button2.Click += new System.EventHandler(Button2_Click);
			// 
			// TWinForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 266);
			this.Controls.Add(Button2);
			this.Controls.Add(Button1);
			this.Controls.Add(TextBox1);
			this.Controls.Add(DataGrid1);
			this.Name = "TWinForm";
			this.Text = "Демонстрация событий Format и Parse";
			((System.ComponentModel.ISupportInitialize)(BdpDataAdapter1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(DataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(DataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(DataGrid1)).EndInit();
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Sends added, changed and deleted rows through the adapter's commands; update and delete
		/// find rows by their original name and price.
		/// </summary>
		private void Button1_Click(System.Object sender, System.EventArgs e)
		{
			BdpDataAdapter1.Update(DataSet1);
		}

		/// <summary>
		/// Restores every row to its values as of the last Fill or successful Update.
		/// </summary>
		private void Button2_Click(System.Object sender, System.EventArgs e)
		{
			DataSet1.RejectChanges();
		}

		protected override void Dispose(bool Disposing)
		{
			// Components is disposed only on an explicit Dispose, not from the finalizer path
			// where Disposing is false.
			if (Disposing && Components != null) {
				Components.Dispose();
			}

			base.Dispose(Disposing);
		}

		#region "Support methods for events and delegates"
		internal void DoubleFormat(System.Object Sender, System.Windows.Forms.ConvertEventArgs e)
		{
			// Shows the price with two decimals in the currency format of the current format
			// settings; the price of a row just added in the grid is still empty (DBNull) and stays so.
			if (e.Value is double) {
				// Precision 10 with 2 digits, so 12.5 appears as 12.50 with the currency sign.
				e.Value = Elrevia.Vcl.Units.SysUtils.FloatToStrF((double) e.Value, TFloatFormat.ffCurrency, 10, 2);
			}
		}

		internal void DoubleParse(System.Object Sender, System.Windows.Forms.ConvertEventArgs e)
		{
			string s = null;

			s = e.Value.ToString();

			// Only the first "р" is removed; text that StrToFloat still cannot read raises
			// EConvertError.
			if (Elrevia.Delphi.Units.System.Pos("р", s) != 0) {
				// Pos is 1-based, so for "150р" it returns 4 and Delete removes that one
				// character, leaving "150".
				Elrevia.Delphi.Units.System.Delete(ref s, Elrevia.Delphi.Units.System.Pos("р", s), 1);
			}

			e.Value = Elrevia.Vcl.Units.SysUtils.StrToFloat(s);
		}
		#endregion

		public TWinForm()
		{
			InitializeComponent();

			// The SELECT result comes in as "Table" and the table mapping sends it to DataTable1
			// (BOOKS).
			BdpDataAdapter1.Fill(DataSet1);

			// "BPrice" finds the BPRICE column because DataTable column lookup ignores case when
			// only one column matches.
			System.Windows.Forms.Binding priceBinding = new System.Windows.Forms.Binding("Text", DataSet1.Tables[0], "BPrice");
			priceBinding.Format += new System.Windows.Forms.ConvertEventHandler(DoubleFormat);
			priceBinding.Parse += new System.Windows.Forms.ConvertEventHandler(DoubleParse);

			// Clearing first means the Add below never meets an existing Text binding, which the
			// collection would reject.
			TextBox1.DataBindings.Clear();
			TextBox1.DataBindings.Add(priceBinding);
		}
    }
}
