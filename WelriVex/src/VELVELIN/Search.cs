using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.VELVELIN
{
    public class Search : CWW.CWWBaseControl
    {
        protected StyledLabel findLabel;
        protected TableCell tdLeft;
        protected TableCell tdRight;
        protected StyledButton btnGo;
        protected StyledButton btnClear;

        protected DropDownList FieldSelect = new DropDownList();

        protected TextBox findTextBox;

        private string _strFindText = "";

        // define event raised when search is completed:
        // we want to notify the parent page when search is done
        public delegate void SearchEvent(object searchControl, SearchEventArgs searchInfo);
        public event SearchEvent SearchEventHandler;

        public class SearchEventArgs : EventArgs
        {
            public readonly string searchText;
            public readonly ListItem item;

            public SearchEventArgs(string searchText, ListItem item)
            {
                this.searchText = searchText;
                this.item = item;
            }
        }

        //our own control data
        private ListItem[] _arFindColumns;       // column names we can search in

        public string tableControlID;            // id of the grid, we need that if the client decide to have more than one search control

        #region search public properties

        public string FindText
        {
            set { _strFindText = value; }
            get { return _strFindText; }
        }

        public bool ShowClear
        {
            set { btnClear.Visible = value; }
            get { return btnClear.Visible; }
        }

        public string FindColumnsDefaultValue
        {
            set
            {
                ViewState["FindColumnsDefaultValue"] = value;
                SetFindColumnsDefaultValue();
            }
            get
            {
                // An empty string means no default column, and SetFindColumnsDefaultValue then
                // leaves the selection as it is.
                string strDefault = "";
                if (ViewState["FindColumnsDefaultValue"] != null)
                {
                    strDefault = ViewState["FindColumnsDefaultValue"].ToString();
                }

                return strDefault;
            }
        }



        public ListItem[] FindColumns
        {
            set
            {
                _arFindColumns = value;
                if (FieldSelect != null)
                {
                    FieldSelect.Items.Clear();
                    // The array is added as it is, so the same ListItem objects are shared with
                    // the caller.
                    FieldSelect.Items.AddRange(_arFindColumns);

                    // hide Report.Type final search string property
                    ListItem item = FieldSelect.Items.FindByValue("ReportTypeString");
                    // The ReportTypeString column is always removed from the list, even when the
                    // caller supplies it.
                    if (item != null)
                    {
                        FieldSelect.Items.Remove(item);
                    }
                    SetFindColumnsDefaultValue();
                }
            }
        }
        #endregion

        #region events

        protected void btnGo_click(Object sender, System.EventArgs e)
        {
            // build a search args and raise change event

            SearchEventArgs args = new SearchEventArgs(findTextBox.Text.Trim(), FieldSelect.SelectedItem);

            // Inform parents if change events are connected
            if (SearchEventHandler != null)
            {
                SearchEventHandler(this, args);
            }
        }

        protected void btnClear_click(Object sender, System.EventArgs e)
        {
            findTextBox.Text = "";
            SetFindColumnsDefaultValue();

            // A null item with empty text tells handlers that the search was cleared.
            SearchEventArgs args = new SearchEventArgs(findTextBox.Text, null);
            if (SearchEventHandler != null)
            {
                SearchEventHandler(this, args);
            }
        }


        #endregion


        #region page events
        protected void Page_Load(object sender, System.EventArgs e)
        {
            SetupFieldDropDown();
        }

        #endregion

        #region Web Form Designer generated code



        #endregion


        #region private functions

        private void SetupFieldDropDown()
        {

            // View state is off for this list, so its items must be supplied again by FindColumns
            // on every request or it posts back empty.
            FieldSelect.EnableViewState = false;
            FieldSelect.ID = "FieldSelect";

            SetFindColumnsDefaultValue();
        }


        #endregion protected functions

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            findTextBox = new TextBox();

            // For Japanese the column list comes before the text box; for all other languages the
            // text box comes first.
            if (LangID == "ja")
            {
                this.tdLeft.Controls.Add(FieldSelect);
                this.tdRight.Controls.Add(findTextBox);
            }
            else
            {
                tdLeft.Controls.Add(findTextBox);
                tdRight.Controls.Add(FieldSelect);
            }

            // our own setting for findTextBox
            findTextBox.ID = "findTextBox";
            findTextBox.MaxLength = 100;
            // The text comes from FindText, not from what was posted, each time the child controls
            // are built.
            findTextBox.Text = this._strFindText;   // set it from property
            findTextBox.Attributes["onkeydown"] = "setGoFocus();";
            findTextBox.Attributes.Add("type", "search");

            if ((!this.Page.IsPostBack) && this.Visible)
                SetFocusJS(findTextBox);

            RegisterJavaScript();
        }

        private void RegisterJavaScript()
        {
            // The script is registered once per page under one key, so with several Search
            // controls every Enter press clicks the Go button of the first control registered.
            if (!(Page.ClientScript.IsClientScriptBlockRegistered("setGoFocus")))
            {
                string strScript = String.Format(@"
                <script language=""javascript"">

                function setGoFocus()
                {{

                var oEvent = window.event;
                if (oEvent.keyCode == 13) 
                {{
                var goButton = document.all.item(""{0}"");
                goButton.click();
                }}

                }}

                </script>
                ", btnGo.ClientID);

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "setGoFocus", strScript);
            }
        }

        protected void SetFindColumnsDefaultValue()
        {
            if (FindColumnsDefaultValue != "")
            {
                ListItem item = FieldSelect.Items.FindByValue(FindColumnsDefaultValue);
                if (item != null)
                {
                    // Clearing the selection first keeps two items from being selected, which a
                    // DropDownList does not allow when it renders.
                    FieldSelect.SelectedIndex = -1; // avoid selected items conflict
                    item.Selected = true;
                }
            }
        }

        public void TurnOffPageValidation()
        {
            btnGo.CausesValidation = false;
            btnClear.CausesValidation = false;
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
