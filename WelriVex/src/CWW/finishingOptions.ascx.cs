using System;
using System.Data;
using System.Web.UI.WebControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// User control that shows and collects the finishing options of a printer.
    /// </summary>
    public partial class finishingOptions : CWWBaseControl
    {
        private bool m_enable = true;
        public bool Enable
        {
            get
            {
                return m_enable;
            }
            set
            {
                m_enable = value;
                // Hiding the options shows the printer-supplied label instead, so exactly one of
                // the two is visible.
                if (m_enable == true)
                {
                    panelOptions.Visible = true;
                    labelPrinterSupplied.Visible = false;
                }
                else
                {
                    panelOptions.Visible = false;
                    labelPrinterSupplied.Visible = true;
                }
            }
        }

        // I don't pass an options table to the control because the caller would have the burden of placing the
        // options in the correct order and with the correct name.
        public DataTable OptionsTable
        {
            get
            {
                if (ViewState["optionsTable"] == null)
                {
                    // Created lazily and kept in ViewState, so on postback the rows built on first
                    // load are still available to read the checkboxes against.
                    ViewState["optionsTable"] = CreateOptionsTable();
                }
                return (DataTable)(ViewState["optionsTable"]);
            }
            set
            {
                ViewState["optionsTable"] = value;
            }
        }

        private int m_finishingOptions;
        public int FinishingOptions
        {
            get
            {
                return m_finishingOptions;
            }
            set
            {
                m_finishingOptions = value;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Rows are built from FinishingOptions only on first load, so it must be set
                // before Page_Load runs.
                AddRowsToOptionsTable();
            }
            else
            {
                // On postback the bitmask is rebuilt from the posted checkboxes instead of being
                // kept from before.
                GetFinishingOptionsFromRepeater();
            }
            repeater1.DataSource = OptionsTable;
            repeater1.DataBind();
        }

        private DataTable CreateOptionsTable()
        {
            DataTable optsTable = new DataTable();
            DataColumn colName = new DataColumn("optionName", typeof(string));
            DataColumn colOn = new DataColumn("optionOn", typeof(bool));
            DataColumn colOptionNumber = new DataColumn("optionNumber", typeof(int));
            optsTable.Columns.Add(colName);
            optsTable.Columns.Add(colOn);
            optsTable.Columns.Add(colOptionNumber);
            return optsTable;
        }

        private void AddRowsToOptionsTable()
        {
            // Row order follows FinishingOptionsOrder, and the checkbox IDs below depend on that
            // row index.
            foreach (Obrefen.CWW.Discovery.FinishingDeviceType enumFinIntVal in Obrefen.CWW.CWWLib.Finishing.FinishingOptionsOrder)
            {
                DataRow row = OptionsTable.NewRow();
                row["optionName"] = LangObject.getString(LangID, Obrefen.CWW.CWWLib.Finishing.GetStringEnumForDeviceType(enumFinIntVal));
                row["optionOn"] = Obrefen.CWW.CWWLib.Finishing.IsFinisherOptionPresent(m_finishingOptions, enumFinIntVal);
                row["optionNumber"] = (int)enumFinIntVal;
                OptionsTable.Rows.Add(row);
            }
        }

        private void GetFinishingOptionsFromRepeater()
        {
            m_finishingOptions = 0;
            // Relies on the repeater's generated client IDs, e.g.
            // "<ClientID>_repeater1_ctl1_checkbox" for row 0; renaming the repeater or checkbox
            // breaks the lookup.
            string checkboxCliendIDStem = this.ClientID + "_repeater1_ctl";
            for (int i = 0; i < OptionsTable.Rows.Count; i++)
            {
                string checkboxID = checkboxCliendIDStem + (i + 1).ToString() + "_checkbox";
                // An unchecked box is absent from the form post, so anything other than "on"
                // counts as off.
                if (Request.Form[checkboxID] != null && Request.Form[checkboxID] == "on")
                {
                    int enumFinIntVal = (int)(OptionsTable.Rows[i]["optionNumber"]);
                    Obrefen.CWW.CWWLib.Finishing.TurnOptionOn(ref m_finishingOptions, (Obrefen.CWW.Discovery.FinishingDeviceType)enumFinIntVal);
                    OptionsTable.Rows[i]["optionOn"] = true;
                }
                else
                {
                    OptionsTable.Rows[i]["optionOn"] = false;
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
        }
    }
}
