using System;
using System.Data.SqlTypes;
using System.Web;

namespace Obrefen.CWW
{
	public class ImportStatusControl : System.Web.UI.UserControl
	{
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox ImportBoundBox;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected Obrefen.CWW.Controls.LabeledTextBox lastImportStart;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
		protected Obrefen.CWW.Controls.LabeledTextBox lastImportEnd;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
		protected Obrefen.CWW.Controls.LabeledTextBox lastImportStatus;
		protected System.Web.UI.WebControls.Panel recordStatsPanel;
		protected Obrefen.CWW.Controls.LabeledTextBox recordsTotal;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
		protected Obrefen.CWW.Controls.LabeledTextBox recordsAdded;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer4;
		protected Obrefen.CWW.Controls.LabeledTextBox recordsUpdated;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer5;
		protected Obrefen.CWW.Controls.LabeledTextBox recordsDeleted;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer6;
		protected Obrefen.CWW.Controls.LabeledTextBox recordsErrorCount;

#region Properties
		public System.Web.UI.WebControls.Unit Width
		{
			get { return this.ImportBoundBox.Width; }
			set { this.ImportBoundBox.Width = value; }
		}

		public DateTime? LastStartDate
		{
			get
			{
				// An empty box reads back as null, so a cleared date round-trips through the
				// setter below. Parsing uses the current culture, the same one ToString used when
				// the text was written.
				if (this.lastImportStart.Text == "")
					return null;
				else
					return DateTime.Parse(this.lastImportStart.Text);
			}
			set 
			{ 
				// Null, DateTime.MinValue and SqlDateTime.MinValue (1753-01-01) are all treated as
				// "never ran" and shown blank rather than as a placeholder date.
				if (value != null &&
					value != DateTime.MinValue &&
					value != (DateTime)SqlDateTime.MinValue)
					this.lastImportStart.Text = value.ToString(); 
				else
					this.lastImportStart.Text = "";
			}
		}

		public DateTime? LastEndDate
		{
			get
			{
				// Mirrors LastStartDate: blank text means no end time was recorded.
				if (this.lastImportEnd.Text == "")
					return null;
				else
					return DateTime.Parse(this.lastImportEnd.Text);
			}
			set 
			{ 
				// Same three "no value" cases as the start date, so an unfinished import shows an
				// empty end box.
				if (value != null &&
					value != DateTime.MinValue &&
					value != (DateTime)SqlDateTime.MinValue)
					this.lastImportEnd.Text = value.ToString(); 
				else
					this.lastImportEnd.Text = "";
			}
		}

		public string LastImportStatus
		{
			get { return this.lastImportStatus.Text; }
			set { this.lastImportStatus.Text = value; }
		}

		public int RecordsTotal
		{
			get { return StringToInt(this.recordsTotal.Text); }
			set { this.recordsTotal.Text = value.ToString(); }
		}

		public int RecordsAdded
		{
			get { return StringToInt (this.recordsAdded.Text); }
			set { this.recordsAdded.Text = value.ToString(); }
		}

		public int RecordsUpdated
		{
			get { return StringToInt (this.recordsUpdated.Text); }
			set { this.recordsUpdated.Text = value.ToString(); }
		}

		public int RecordsDeleted
		{
			get { return StringToInt (this.recordsDeleted.Text); }
			set { this.recordsDeleted.Text = value.ToString(); }
		}

		public int RecordsErrorCount
		{
			get { return StringToInt (this.recordsErrorCount.Text); }
			set { this.recordsErrorCount.Text = value.ToString(); }
		}

	    /// <summary>
	    /// Hides or shows the whole counts panel at once; the count boxes keep their text while
	    /// hidden.
	    /// </summary>
	    public bool DisplayRecordStats
	    {
	        get { return this.recordStatsPanel.Visible; }
            set { this.recordStatsPanel.Visible = value; }
	    }
#endregion

#region Event Handlers
		protected void Page_Load(object sender, System.EventArgs e)
		{

		}
#endregion

		/// <summary>
		/// Returns -1 for blank or non-numeric text, so a count getter cannot tell a missing value
		/// from a real negative. Example: "" gives -1, "12" gives 12.
		/// </summary>
		private int StringToInt(string s)
		{
			int retVal;
			if (Int32.TryParse(s, out retVal))
				return retVal;
			else
				return -1;
		}
	}
}
