using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Dialog listing printers whose traps could not be deregistered. Its OK and Cancel results
	/// tell the caller whether to go on.
	/// </summary>
	public class TrapsFailedDereg : Form
	{			
		private DataGrid dataGrid1;
		private Button butOK;
		private Button butCancel;

		IGlobalSettings GS;
		LanguageDictionary LangObject;
		string LangID;
		private DataTable failedTable;
		private DataGridTableStyle dataGridTableStyle1;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		private System.Drawing.Graphics g;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Leaves LangObject and failedTable unset, so the localization and grid setup in the other
		/// constructor do not happen.
		/// </summary>
		public TrapsFailedDereg()
		{
			InitializeComponent();
		}

        public TrapsFailedDereg(IGlobalSettings GS, LanguageDictionary LangObject, string LangID, DataTable failedTable)
		{
			this.GS = GS;
			this.LangObject = LangObject;
			this.LangID = LangID;
			this.failedTable = failedTable;

			InitializeComponent();

			// update the button captions to be localized:
			butOK.Text = LangObject.getString(LangID, "SDE_OK");
			butCancel.Text = LangObject.getString(LangID, "SDE_CANCEL");
			
			this.Text = Common.getProductName(GS);
			label1.Text = LangObject.getString(LangID, "SDE_FOLLOWING_PRINTERS_FAILED");
			label2.Text = LangObject.getString(LangID, "SDE_PRINTER_INFORMATION_LOGGED");

			// create datatablestyle with headers... add custom grid styles
			DataGridTableStyle myGridTableStyle;
			// Uses the designer-created style at index 0. Each column's MappingName must match a
			// column name in failedTable.
			myGridTableStyle = dataGrid1.TableStyles[0];			
			myGridTableStyle.GridColumnStyles.Add(CreateColumn("p_ipAddress","SDE_IP_ADDRESS"));
			myGridTableStyle.GridColumnStyles.Add(CreateColumn("p_ipxAddress","SDE_IPX_ADDRESS"));
			myGridTableStyle.GridColumnStyles.Add(CreateColumn("p_macAddress","SDE_MAC_ADDRESS"));
			myGridTableStyle.GridColumnStyles.Add(CreateColumn("p_lastIPAddress","SDE_LAST_KNOWN_IP"));
			myGridTableStyle.GridColumnStyles.Add(CreateColumn("p_model","SDE_PRINTER_MODEL"));
			myGridTableStyle.GridColumnStyles.Add(CreateColumn("p_dnsName","SDE_DNS_NAME"));
			myGridTableStyle.GridColumnStyles.Add(CreateColumn("p_printerName","SDE_SYSTEM_NAME"));
			
			// Widths are computed before binding, from the table contents. Every mapped column
			// must exist in failedTable.
			SetRowWidthForData(dataGrid1, failedTable);

			dataGrid1.DataSource = failedTable;			
		}

		private DataGridColumnStyle CreateColumn(string mappedColumn, string headerEnum)
		{
			DataGridColumnStyle myBoolColumnStyle = new DataGridTextBoxColumn();
			myBoolColumnStyle.HeaderText = LangObject.getString(LangID, headerEnum);
			myBoolColumnStyle.MappingName = mappedColumn;			
			myBoolColumnStyle.ReadOnly = true;
			return myBoolColumnStyle;
		}

		/// <summary>
		/// Sizes each column to the wider of its header and its longest value, plus 6 pixels of
		/// padding.
		/// </summary>
		public void SetRowWidthForData(DataGrid dataGrid1, DataTable table)
		{
			if (dataGrid1.TableStyles.Count == 0)
				return;

			int headerWidth = 0;
			int columnWidth = 0;

			foreach(DataGridColumnStyle column in dataGrid1.TableStyles[0].GridColumnStyles)
			{
				headerWidth = GetGridColumnWidthForHeader(column);
				string largestString = FindLargestStringInColumn(table, column.MappingName);
				// g is created by GetGridColumnWidthForHeader in the line above, so that call must
				// come first.
				columnWidth = GetPreferredWidth(g, dataGrid1.Font, largestString);
				if (columnWidth > headerWidth)
					headerWidth = columnWidth;
				if (headerWidth > 0)
					column.Width = headerWidth + 6;
			}
		}

		private int GetGridColumnWidthForHeader(DataGridColumnStyle column)
		{		
			// Created once and reused for every measurement. Disposing the 1x1 bitmap right away
			// keeps only the Graphics.
			if (g == null)
			{
				// have to have a graphics for use later on.
				Bitmap formBitmap = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				// And the graphics needed to draw on it
				g = Graphics.FromImage(formBitmap);
				// The bitmap isn't needed after you create the graphics
				formBitmap.Dispose();
			}
			return GetPreferredWidth(g, dataGrid1.HeaderFont, column.HeaderText);
		}

		/// <summary>
		/// If measuring fails, it falls back to 50 pixels. Otherwise it returns the measured width
		/// plus 5, with the layout box capped at 1000 by 16.
		/// </summary>
		protected int GetPreferredWidth(Graphics g, Font f, string text)
		{
			int stringWidth = 50;

			try
			{
				int charactersFitted;
				int linesFilled;
				int addition = 5;
				stringWidth = System.Convert.ToInt32(g.MeasureString(text, f, new SizeF(1000, 16), new StringFormat(), out charactersFitted, out linesFilled).Width) + addition;
			}
			catch(ArgumentException e)
			{
				ErrorLog.getInstance().logInfo(e.Message);
			}
			catch(OverflowException e)
			{
				ErrorLog.getInstance().logInfo(e.Message);
			}
			return stringWidth;
		}

		/// <summary>
		/// Longest value by character count, not rendered width. Null values count as empty
		/// strings. Returns "" for an empty table.
		/// </summary>
		private string FindLargestStringInColumn(DataTable table, string strColumn)
		{
			string largest = "";

			DataColumn column = table.Columns[strColumn];

			for (int i = 0; i < table.Rows.Count; i++)
			{
				if (table.Rows[i][column].ToString().Length > largest.Length)
					largest = table.Rows[i][column].ToString();
			}
			return largest;
		}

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
				
		//Windows Form Designer generated code
    		private void InitializeComponent()
		{
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGrid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(8, 36);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.RowHeadersVisible = false;
			this.dataGrid1.Size = new System.Drawing.Size(824, 124);
			this.dataGrid1.TabIndex = 0;
			this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.dataGridTableStyle1});
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.SystemColors.ControlLight;
			this.dataGridTableStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dataGridTableStyle1.DataGrid = this.dataGrid1;
			this.dataGridTableStyle1.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "";
			this.dataGridTableStyle1.RowHeadersVisible = false;
			// 
			// butOK
			// 
			this.butOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOK.Location = new System.Drawing.Point(292, 232);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(104, 24);
			this.butOK.TabIndex = 1;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butCancel
			// 
			this.butCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCancel.Location = new System.Drawing.Point(412, 232);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(104, 24);
			this.butCancel.TabIndex = 2;
			this.butCancel.Text = "Cancel";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(816, 24);
			this.label1.TabIndex = 3;
			this.label1.Text = "The following printers failed to unregister:";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = new System.Drawing.Point(8, 168);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(824, 56);
			this.label2.TabIndex = 4;
			this.label2.Text = "This printer information has been logged in the application event log.  The print" +
				"er\'s web server (i.e. http://<ipaddress> ) may be used to deregister traps for t" +
				"his server at a later time.  Do you want to continue with the uninstall of %PROD" +
				"UCTNAME%?";
			// 
			// TrapsFailedDereg
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(840, 270);
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.dataGrid1);
			this.Name = "TrapsFailedDereg";
			this.ShowInTaskbar = false;
			this.Text = "TrapsFailedDereg";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);

		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
