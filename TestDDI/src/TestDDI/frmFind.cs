using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

namespace TestDDI
{
	/// <summary>
	/// Summary description for frmFind.
	/// </summary>
	public class frmFind : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdFind;
		private System.Windows.Forms.Button cmdMark;
		private System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.Button cmdHelp;
		internal System.Windows.Forms.ComboBox cboFind;
		private System.Windows.Forms.GroupBox grpSearch;
		private System.Windows.Forms.RadioButton rdoSearchAll;
		private System.Windows.Forms.RadioButton rdoSearchSelected;
		internal System.Windows.Forms.CheckedListBox cLstColumns;
		private System.Windows.Forms.Label lblFind;
		private System.Windows.Forms.CheckBox chkMatchCase;
		private System.Windows.Forms.CheckBox chkMatchWholeWord;
		private System.Windows.Forms.Button cmdUnmark;
		/// <summary>
		/// Row index of the last Find hit, deselected before the next hit is selected. It starts at
		/// 0, so row 0 is also deselected on the first hit.
		/// </summary>
		internal System.Windows.Forms.ListView lstvDevices;
		private int PreviouslySelectedItem;
		/// <summary>
		/// Past search strings keyed by their text. This must be set before the form loads, because
		/// Load fills the combo from it.
		/// </summary>
		internal System.Collections.Hashtable htQueryLookup;
		internal SearchQuery sq;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmFind()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdFind = new System.Windows.Forms.Button();
			this.cmdMark = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.cboFind = new System.Windows.Forms.ComboBox();
			this.lblFind = new System.Windows.Forms.Label();
			this.grpSearch = new System.Windows.Forms.GroupBox();
			this.cLstColumns = new System.Windows.Forms.CheckedListBox();
			this.rdoSearchSelected = new System.Windows.Forms.RadioButton();
			this.rdoSearchAll = new System.Windows.Forms.RadioButton();
			this.chkMatchCase = new System.Windows.Forms.CheckBox();
			this.chkMatchWholeWord = new System.Windows.Forms.CheckBox();
			this.cmdUnmark = new System.Windows.Forms.Button();
			this.grpSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdFind
			// 
			this.cmdFind.Location = new System.Drawing.Point(408, 4);
			this.cmdFind.Name = "cmdFind";
			this.cmdFind.Size = new System.Drawing.Size(80, 24);
			this.cmdFind.TabIndex = 12;
			this.cmdFind.Text = "Find Next";
			this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
			// 
			// cmdMark
			// 
			this.cmdMark.Location = new System.Drawing.Point(408, 32);
			this.cmdMark.Name = "cmdMark";
			this.cmdMark.Size = new System.Drawing.Size(80, 24);
			this.cmdMark.TabIndex = 14;
			this.cmdMark.Text = "Mark All";
			this.cmdMark.Click += new System.EventHandler(this.cmdMark_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.Location = new System.Drawing.Point(408, 88);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(80, 24);
			this.cmdClose.TabIndex = 16;
			this.cmdClose.Text = "Close";
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// cmdHelp
			// 
			this.cmdHelp.Location = new System.Drawing.Point(408, 116);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Size = new System.Drawing.Size(80, 24);
			this.cmdHelp.TabIndex = 18;
			this.cmdHelp.Text = "Help";
			// 
			// cboFind
			// 
			this.cboFind.Location = new System.Drawing.Point(80, 8);
			this.cboFind.Name = "cboFind";
			this.cboFind.Size = new System.Drawing.Size(320, 21);
			this.cboFind.TabIndex = 1;
			// 
			// lblFind
			// 
			this.lblFind.Location = new System.Drawing.Point(8, 8);
			this.lblFind.Name = "lblFind";
			this.lblFind.Size = new System.Drawing.Size(64, 16);
			this.lblFind.TabIndex = 14;
			this.lblFind.Text = "Find what:";
			// 
			// grpSearch
			// 
			this.grpSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
																																								this.cLstColumns,
																																								this.rdoSearchSelected,
																																								this.rdoSearchAll});
			this.grpSearch.ImeMode = System.Windows.Forms.ImeMode.On;
			this.grpSearch.Location = new System.Drawing.Point(128, 32);
			this.grpSearch.Name = "grpSearch";
			this.grpSearch.Size = new System.Drawing.Size(272, 104);
			this.grpSearch.TabIndex = 5;
			this.grpSearch.TabStop = false;
			this.grpSearch.Text = "Search";
			// 
			// cLstColumns
			// 
			this.cLstColumns.Enabled = false;
			this.cLstColumns.Location = new System.Drawing.Point(120, 16);
			this.cLstColumns.Name = "cLstColumns";
			this.cLstColumns.Size = new System.Drawing.Size(144, 79);
			this.cLstColumns.TabIndex = 7;
			// 
			// rdoSearchSelected
			// 
			this.rdoSearchSelected.Location = new System.Drawing.Point(8, 40);
			this.rdoSearchSelected.Name = "rdoSearchSelected";
			this.rdoSearchSelected.Size = new System.Drawing.Size(112, 16);
			this.rdoSearchSelected.TabIndex = 6;
			this.rdoSearchSelected.Text = "Selected Field(s):";
			this.rdoSearchSelected.CheckedChanged += new System.EventHandler(this.rdoSearchSelected_CheckedChanged);
			// 
			// rdoSearchAll
			// 
			this.rdoSearchAll.Checked = true;
			this.rdoSearchAll.Location = new System.Drawing.Point(8, 16);
			this.rdoSearchAll.Name = "rdoSearchAll";
			this.rdoSearchAll.Size = new System.Drawing.Size(112, 24);
			this.rdoSearchAll.TabIndex = 6;
			this.rdoSearchAll.TabStop = true;
			this.rdoSearchAll.Text = "All Fields";
			// 
			// chkMatchCase
			// 
			this.chkMatchCase.Location = new System.Drawing.Point(8, 40);
			this.chkMatchCase.Name = "chkMatchCase";
			this.chkMatchCase.Size = new System.Drawing.Size(120, 16);
			this.chkMatchCase.TabIndex = 2;
			this.chkMatchCase.Text = "Match case";
			// 
			// chkMatchWholeWord
			// 
			this.chkMatchWholeWord.Location = new System.Drawing.Point(8, 64);
			this.chkMatchWholeWord.Name = "chkMatchWholeWord";
			this.chkMatchWholeWord.Size = new System.Drawing.Size(120, 16);
			this.chkMatchWholeWord.TabIndex = 4;
			this.chkMatchWholeWord.Text = "Match whole word";
			// 
			// cmdUnmark
			// 
			this.cmdUnmark.Location = new System.Drawing.Point(408, 60);
			this.cmdUnmark.Name = "cmdUnmark";
			this.cmdUnmark.Size = new System.Drawing.Size(80, 24);
			this.cmdUnmark.TabIndex = 19;
			this.cmdUnmark.Text = "Unmark All";
			this.cmdUnmark.Click += new System.EventHandler(this.cmdUnmark_Click);
			// 
			// frmFind
			// 
			this.AcceptButton = this.cmdFind;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(494, 144);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																this.cmdUnmark,
																																this.chkMatchWholeWord,
																																this.chkMatchCase,
																																this.grpSearch,
																																this.lblFind,
																																this.cboFind,
																																this.cmdHelp,
																																this.cmdClose,
																																this.cmdMark,
																																this.cmdFind});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmFind";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find";
			this.Load += new System.EventHandler(this.frmFind_Load);
			this.grpSearch.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private bool MyValidate()
		{
			// In selected-field mode with no column checked, nothing could match.
			if (rdoSearchSelected.Checked && (cLstColumns.CheckedItems.Count == 0))
			{
				MessageBox.Show(this, "You need to select some columns for the search to work!", "Error!",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		private void Find()
		{
			System.Text.RegularExpressions.Regex r;
			String s;

			if (chkMatchWholeWord.Checked)
				s = @"\b+" + System.Text.RegularExpressions.Regex.Escape(cboFind.Text) + @"\b";
			else
				s = System.Text.RegularExpressions.Regex.Escape(cboFind.Text);

			// Each match attempt gives up after 10 seconds with a RegexMatchTimeoutException.
			if (!chkMatchCase.Checked)
				r = new System.Text.RegularExpressions.Regex(s, 
					System.Text.RegularExpressions.RegexOptions.IgnoreCase,
					new TimeSpan(0, 0, 10));
			else
				r = new System.Text.RegularExpressions.Regex(s,
					System.Text.RegularExpressions.RegexOptions.None,
					new TimeSpan(0, 0, 10));
			int columnIndex;
			bool foundMatch = false;
			int wrapIndex = 0;
			int startIndex;
			// The search starts after the selected row. It starts at row 0 when nothing is
			// selected or the last row is selected.
			if (lstvDevices.SelectedItems.Count > 0)
			{
				if ((lstvDevices.SelectedItems[0].Index) == lstvDevices.Items.Count - 1)
					startIndex = 0;
				else
					startIndex = lstvDevices.SelectedItems[0].Index + 1;
			}
			else
				startIndex = 0;
			if (rdoSearchAll.Checked)
			{
				for (int i = startIndex; i < lstvDevices.Items.Count; i++)
				{
					// Iterate Thru Each Listview Item
					for (int c = 0; c < lstvDevices.Items[i].SubItems.Count; c++)
					{
						// Iterate thru each subitem of the listview item
						if (r.IsMatch(lstvDevices.Items[i].SubItems[c].Text))
						{
							if (PreviouslySelectedItem >= 0)
							{
								lstvDevices.Items[PreviouslySelectedItem].Selected  = false;
								lstvDevices.Items[PreviouslySelectedItem].Focused  = false;
							}
							lstvDevices.SelectedItems.Clear();
							lstvDevices.Items[i].Selected  = true;
							lstvDevices.Items[i].Focused  = true;
							lstvDevices.Items[i].EnsureVisible();
							PreviouslySelectedItem = i;
							foundMatch = true;
							break;
						}
					}
					if (foundMatch)
						break;
					// Setting i to -1 lets the loop increment restart at row 0. The scan stops
					// just before returning to startIndex, so each row is tried once. For example,
					// with 5 rows and row 2 selected, rows 3, 4, 0, 1, 2 are tried in that order.
					if (i == lstvDevices.Items.Count -1)
					{
						wrapIndex++;
						i = -1;
					}
					if (i + 1 == startIndex && wrapIndex > 0)
						break;
				}
				return;
			}
			// Checked entry n of cLstColumns maps to SubItems[n+1], so entry 2 searches
			// SubItems[3]. Each row needs at least that many subitems.
			for (int i = startIndex; i < lstvDevices.Items.Count; i++)
			{
				//Iterate Thru Each Listview Item
				for (int c = 0; c < cLstColumns.CheckedItems.Count; c++)
				{
					//Iterate thru each selected subitem of the listview item
					columnIndex = cLstColumns.Items.IndexOf(cLstColumns.CheckedItems[c]);
					// Does a pattern match occur in this subitem  or column?
					if (r.IsMatch(lstvDevices.Items[i].SubItems[columnIndex+1].Text))
					{
						if (PreviouslySelectedItem >= 0)
						{
							lstvDevices.Items[PreviouslySelectedItem].Selected  = false;
							lstvDevices.Items[PreviouslySelectedItem].Focused  = false;
						}
						lstvDevices.SelectedItems.Clear();
						lstvDevices.Items[i].Selected  = true;
						lstvDevices.Items[i].Focused  = true;
						lstvDevices.Items[i].EnsureVisible();
						PreviouslySelectedItem = i;
						foundMatch = true;
						break;
					}
				}
				if (foundMatch)
					break;
				if (i == lstvDevices.Items.Count - 1)
				{
					i = -1;
					wrapIndex++; 
				}
				if (i + 1 == startIndex && wrapIndex > 0)
					break;
			}
		}

		private void Mark()
		{
			// Mark does nothing for empty text.
			if (cboFind.Text == "") return;
			int columnIndex;
			System.Text.RegularExpressions.Regex r;
			String s;

			if (chkMatchWholeWord.Checked)
				s = @"\b+" + System.Text.RegularExpressions.Regex.Escape(cboFind.Text) + @"\b";
			else
				s = System.Text.RegularExpressions.Regex.Escape(cboFind.Text);

			if (!chkMatchCase.Checked)
				r = new System.Text.RegularExpressions.Regex(s, 
					System.Text.RegularExpressions.RegexOptions.IgnoreCase,
					new TimeSpan(0, 0, 10));
			else
				r = new System.Text.RegularExpressions.Regex(s, 
					System.Text.RegularExpressions.RegexOptions.None,
					new TimeSpan(0, 0, 10));
			if (rdoSearchAll.Checked)
			{
				// Mark clears the selection but selects nothing. It only changes BackColor, and
				// rows without a match keep their colour, so earlier marks stay until Unmark.
				lstvDevices.SelectedItems.Clear();

				for (int i = 0; i < lstvDevices.Items.Count; i++)
				{
					//Iterate Thru Each Listview Item
					for (int c = 0; c < lstvDevices.Items[i].SubItems.Count; c++)
					{
						//Iterate thru each subitem of the listview item
						if (r.IsMatch(lstvDevices.Items[i].SubItems[c].Text))
						{
							lstvDevices.Items[i].BackColor = Color.CornflowerBlue;
						}
					}
				}
				return;
			}
			lstvDevices.SelectedItems.Clear();
			for (int i = 0; i < lstvDevices.Items.Count; i++)
			{
				//Iterate Thru Each Listview Item
				for (int c = 0; c < cLstColumns.CheckedItems.Count; c++)
				{
					//Iterate thru each selected subitem of the listview item
					columnIndex = cLstColumns.Items.IndexOf(cLstColumns.CheckedItems[c]);
					if (r.IsMatch(lstvDevices.Items[i].SubItems[columnIndex+1].Text))
					{
						lstvDevices.Items[i].BackColor = Color.CornflowerBlue;
					}
				}
			}
		}

		private void cmdFind_Click(object sender, System.EventArgs e)
		{
			// The query is stored only when validation passes. A repeated text just replaces its
			// entry with a newer Age, so the combo gets no duplicate.
			sq = new SearchQuery();
			sq.SearchString = cboFind.Text;
			sq.Age = DateTime.Now;
			if (MyValidate())
			{
				if (!(htQueryLookup.ContainsKey(cboFind.Text)))
				{
					htQueryLookup.Add(cboFind.Text, sq);
					cboFind.Items.Add(cboFind.Text);
				}
				else
					htQueryLookup[cboFind.Text] = sq;
				Find();
			}
		}

		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			// Both Close and Esc (the CancelButton) end here, and the caller gets OK.
			DialogResult = DialogResult.OK;
		}

		private void rdoSearchSelected_CheckedChanged(object sender, System.EventArgs e)
		{
			cLstColumns.Enabled = rdoSearchSelected.Checked;
		}

		private void cmdMark_Click(object sender, System.EventArgs e)
		{
			sq = new SearchQuery();
			sq.SearchString = cboFind.Text;
			sq.Age = DateTime.Now;
			if (MyValidate())
			{
				if (!(htQueryLookup.ContainsKey(cboFind.Text)))
				{
					htQueryLookup.Add(cboFind.Text, sq);
					cboFind.Items.Add(cboFind.Text);
				}
				else
					htQueryLookup[cboFind.Text] = sq;
				Mark();
			}
		}

		private void frmFind_Load(object sender, System.EventArgs e)
		{
			cboFind.Focus();
			// Hashtable enumeration order is not insertion order, so the order of the combo
			// entries is unspecified.
			System.Collections.IDictionaryEnumerator key = htQueryLookup.GetEnumerator();
			while (key.MoveNext())
			{
				cboFind.Items.Add(key.Key);
			}
		}

		private void cmdUnmark_Click(object sender, System.EventArgs e)
		{
			// Every row is set to White, including rows never marked, and any other row colour is
			// replaced.
			for (int i = 0; i < lstvDevices.Items.Count; i++)
				lstvDevices.Items[i].BackColor = Color.White;
		}
	}
}
