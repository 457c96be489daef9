using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using CaldaNex.Process;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System.Collections.Generic;

namespace Obrefen.CWW
{
    /// <summary>
    /// Grid of alert filter rows. Each row holds a logical operator, counts of opening and closing
    /// brackets, and a condition. Rows are read from and written back to a DataTable kept in
    /// session state. Bracket balance is checked in the browser by the script this control
    /// registers.
    /// </summary>
    public class groupEmailAlertsFilterGridControl : CWWBaseControl
    {
        protected HtmlGenericControl filterGrid;
        protected System.Web.UI.WebControls.Table FilterTable;
        protected HtmlGenericControl repeaterTable;
        protected Repeater groupFilterRepeater;
        protected TableRow trNoItems;
        protected Spacer Spacer3;
        protected StyledLabel labelNoItems;
        protected Spacer Spacer1;
        protected HtmlGenericControl parenMessageTD;
        protected TextBox parenDiff;
        protected CustomValidator ParentMatchValidator;
        protected Image Image1;
        protected Spacer Spacer2;
        protected HtmlGenericControl parenMessage;
        protected HiddenField closeParenMsg;
        protected HiddenField openParenMsg;

        /// <summary>
        /// _isPageLoad and _prevPageLoad are reset in Page_Init, so they only describe the current
        /// request.
        /// </summary>
        private bool _isPageLoad;
        private bool _prevPageLoad;
        private bool _isFirstTrip = true;

        public delegate void ShowHideExpressionEditorDelegate(bool visible, int rowID);

        #region Properties
        /// <summary>
        /// Kept in view state, so it survives postbacks of this page. GetFilterRows fills it with a
        /// new GUID when it is null or empty.
        /// </summary>
        public string AlertFilterGuid
        {
            get
            {
                return ((string)ViewState["alertFilterGuid"]);
            }
            set
            {
                ViewState["alertFilterGuid"] = value;
            }
        }

        public Repeater GroupFilterRepeater
        {
            get { return this.groupFilterRepeater; }
        }

        public Boolean RepeaterViewState
        {
            set { groupFilterRepeater.EnableViewState = value; }
        }

        public HiddenField OpenParenMsg
        {
            get { return this.openParenMsg; }
        }

        public HiddenField CloseParenMsg
        {
            get { return this.closeParenMsg; }
        }

        /// <summary>
        /// Stored under a fixed session key, so every instance of this control in the same session
        /// reads and writes the same table. Null until SaveControlData or other code stores a
        /// table.
        /// </summary>
        public DataTable AlertFilterTable
        {
            get { return this.SessionGetObject("AlertFilterTable") as DataTable; }
            set { Session["AlertFilterTable"] = value; }
        }

        /// <summary>
        /// Built again from the repeater and the session table on every read; callers get a new
        /// list each time.
        /// </summary>
        public List<FilterRowType> FilterRows
        {
            get { return this.GetFilterRows(); }
        }
        #endregion

        #region Event Handlers
        protected void Page_Init(object sender, EventArgs e)
        {
            // Clear variables
            this._isPageLoad = this._prevPageLoad = false;
        }

        /// <summary>
        /// The bracket messages are loaded only on the first request. The hidden fields keep them
        /// across postbacks through view state. The client script reads them to tell the user which
        /// bracket is missing.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (OpenParenMsg != null && OpenParenMsg.Value != null)
                {
                    OpenParenMsg.Value = getString("SDE_BALANCING_OPENPAREN_REQUIRED");
                }
                if (CloseParenMsg != null && CloseParenMsg.Value != null)
                {
                    CloseParenMsg.Value = getString("SDE_BALANCING_CLOSEPAREN_REQUIRED");
                }
            }

            // Runs on every request, postbacks included. The script blocks are emitted only for
            // the request that registers them.
            _registerClientScript();

            // Must match the function name the script builds from the same ClientID prefix. If
            // either side changes, the validator calls a function that does not exist.
            ParentMatchValidator.ClientValidationFunction = this.ClientID + "_CheckMatch";

            this._isPageLoad = true;
        }

        #region ShowHide Expression Editor
        public ShowHideExpressionEditorDelegate ShowHideExpressionEditor { get; set; }
        #endregion

        #region ExpressionTree
        /// <summary>
        /// Pairs each repeater item with the session table row at the same position ("rank"). This
        /// assumes both hold the same rows in the same order. A table with fewer rows than the
        /// repeater makes Rows[rank] throw. Operator and bracket values come from the posted
        /// dropdowns. Variable, condition and value come from the session row.
        /// </summary>
        private List<FilterRowType> GetFilterRows()
        {
            AlertProfileType ap = new AlertProfileType();
            // The profile id is created lazily on first use, so later calls in the same page
            // lifetime reuse the same GUID.
            if (this.AlertFilterGuid == null || this.AlertFilterGuid.Length == 0)
            {
                this.AlertFilterGuid = Guid.NewGuid().ToString();
            }
            ap.profileId = this.AlertFilterGuid;

            XDMAlertProfile xDMAlertProfile = new XDMAlertProfile();
            AlertFilterBusiness AFB = new AlertFilterBusiness(this.GS, (LanguageDictionary)this.LangObject, this.LangID);
            int rank = 0;

            List<FilterRowType> filterRows = new List<FilterRowType>();
            foreach (RepeaterItem item in groupFilterRepeater.Items)
            {
                FilterRowType filterRow = new FilterRowType();

                DataRow dr = null;
                if (AlertFilterTable != null)
                {
                    dr = AlertFilterTable.Rows[rank];
                }
                if (dr != null && dr["rowID"] != null)
                {
                    filterRow.index = (int)dr["rowID"];
                }
                DropDownList operatorList = (DropDownList)item.FindControl("operatorList");
                filterRow.operand = xDMAlertProfile.GetMappedOperandIndex(int.Parse(operatorList.SelectedItem.Value));
                DropDownList leftParenList = (DropDownList)item.FindControl("leftParenList");
                filterRow.leftParens = int.Parse(leftParenList.SelectedItem.Value);
                DropDownList rightParenList = (DropDownList)item.FindControl("rightParenList");
                filterRow.rightParens = int.Parse(rightParenList.SelectedItem.Value);

                if (dr != null)
                {
                    filterRow.variable = xDMAlertProfile.GetMappedAlertFilterIndex(int.Parse(dr["variableIndex"].ToString()));
                    filterRow.condition = xDMAlertProfile.GetMappedConditionalIndex(int.Parse(dr["conditionControlSelectedIndex"].ToString()));
                }
                filterRow.value = new FilterRowValue();
                string variableIndex = "";
                if (dr != null)
                {
                    variableIndex = Convert.ToString(dr["variableIndex"]);
                }
                // With no session row, variableIndex stays empty and the type lookup runs on that
                // empty value. Field types not listed in the switch leave valueType at its
                // default.
                AlertFilterBusiness.enumFieldType valueType = AFB.UtilVariablesTableGetTypeByValue(variableIndex);
                switch (valueType)
                {
                    case AlertFilterBusiness.enumFieldType.Date:
                        filterRow.value.valueType = ExpValueTypeEnum.date;
                        break;
                    case AlertFilterBusiness.enumFieldType.DateTime:
                        filterRow.value.valueType = ExpValueTypeEnum.datespan;
                        break;
                    case AlertFilterBusiness.enumFieldType.None:
                        filterRow.value.valueType = ExpValueTypeEnum.defaultbool;
                        break;
                }
                if (dr != null)
                {
                    filterRow.value.serializedText = dr["value"].ToString();
                }

                filterRows.Add(filterRow);

                rank++;
            }

            return filterRows;
        }
        #endregion ExpressionTree

        /// <summary>
        /// Rebuilds the session table from what the user currently sees. CreateAlertFilterTmp
        /// supplies the column layout; its rows are cleared. rowID, operator and brackets come from
        /// the posted controls. Variable, condition and value are copied from the old session row
        /// at the same position, so the old table must still line up with the repeater items.
        /// </summary>
        public void SaveControlData()
        {
            DataTable filterDataTable = new DataTable("alertFilterTable");
            AlertFilterBusiness alertFilterBusiness = new AlertFilterBusiness(this.GS, (LanguageDictionary)this.LangObject, this.LangID);
            alertFilterBusiness.CreateAlertFilterTmp(this.AlertFilterGuid, ref filterDataTable);
            int rank = 0;
            filterDataTable.Rows.Clear();
            foreach (RepeaterItem item in groupFilterRepeater.Items)
            {
                DataRow row = filterDataTable.NewRow();
                DataRow dataRow = null;
                if (AlertFilterTable != null)
                {
                    dataRow = AlertFilterTable.Rows[rank];
                }
                StyledLabel rowIDLabel = (StyledLabel)item.FindControl("rowID");
                row["rowID"] = int.Parse(rowIDLabel.Text);
                DropDownList operatorList = (DropDownList)item.FindControl("operatorList");
                row["rowOperatorIndex"] = int.Parse(operatorList.SelectedValue);
                DropDownList leftParenList = (DropDownList)item.FindControl("leftParenList");
                row["leftParens"] = int.Parse(leftParenList.SelectedValue);
                DropDownList rightParenList = (DropDownList)item.FindControl("rightParenList");
                row["rightParens"] = int.Parse(rightParenList.SelectedValue);

                if (dataRow != null)
                {
                    row["variableIndex"] = dataRow["variableIndex"];
                    row["conditionControlIndex"] = dataRow["conditionControlIndex"];
                    row["conditionControlSelectedIndex"] = dataRow["conditionControlSelectedIndex"];
                    row["value"] = dataRow["value"];
                }

                filterDataTable.Rows.Add(row);
                rank++;
            }
            // The display conversion runs only when there is at least one row. An empty grid
            // stores an empty table, which makes PreRender show the "no items" row.
            if (filterDataTable.Rows.Count > 0)
            {
                alertFilterBusiness.TransmogrifyToDisplayVals(ref filterDataTable);
            }
            this.AlertFilterTable = filterDataTable;
        }

        /// <summary>
        /// The "no items" row is changed only when a session table exists. Otherwise it keeps its
        /// markup or view-state visibility.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            if (AlertFilterTable != null)
            {
                if (AlertFilterTable.Rows.Count == 0)
                {
                    this.trNoItems.Visible = true;
                }
                else
                {
                    this.trNoItems.Visible = false;
                }
            }
        }

        /// <summary>
        /// Fills each data row's dropdowns with fixed option lists before selecting the stored
        /// value. Setting SelectedValue to a value that is not among the options throws, so stored
        /// values must stay within these lists.
        /// </summary>
        protected void groupFilterRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (this._isFirstTrip)
            {
                this._isFirstTrip = false;
            }

            if (this._isPageLoad && !this._prevPageLoad)
            {
                this._prevPageLoad = true;
            }

            RepeaterItem item = e.Item;
            if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
            {
                CheckBox selectButton = (CheckBox)item.FindControl("selectButton");
                DropDownList operatorList = (DropDownList)item.FindControl("operatorList");
                DropDownList leftParenList = (DropDownList)item.FindControl("leftParenList");
                StyledLabel VariableLabel = (StyledLabel)item.FindControl("VariableLabel");
                StyledLabel ConditionLabel = (StyledLabel)item.FindControl("ConditionLabel");
                StyledLabel ValueLabel = (StyledLabel)item.FindControl("ValueLabel");
                DropDownList rightParenList = (DropDownList)item.FindControl("rightParenList");
                TextBox FilterID = (TextBox)item.FindControl("FilterIDTextBox");
                TextBox operatorTB = (TextBox)item.FindControl("operatorIDTextBox");

                if (item.DataItem != null)
                {
                    DataRow row = ((DataRowView)item.DataItem).Row;

                    if (operatorList != null)
                    {
                        // firstRow is the row's position in its DataTable, not in the repeater.
                        bool firstRow = row.Table.Rows.IndexOf(row) == 0;
                        operatorList.Items.Add(new ListItem(getString("SDE_AND"), "0"));
                        operatorList.Items.Add(new ListItem(getString("SDE_OR"), "1"));
                        operatorList.Items.Add(new ListItem(getString("SDE_AND_NOT"), "2"));

                        ListItem orItem = new ListItem(getString("SDE_OR"), "1");

                        String dbValue = Common.getDBStringEmpty(row, "rowOperatorIndex");
                        if (this.groupFilterRepeater.Items.Count < 1)
                        {
                            operatorList.Items.Remove(orItem);
                            if (dbValue == "1")
                            {
                                dbValue = "0";
                            }
                        }
                        // On the first row, stored operator 4 is shown as 2 and 5 as 0, so the
                        // first row only offers the operators listed here. Other stored values
                        // pass through unchanged.
                        if (firstRow)
                        {
                            // Only and/not allowed in beginning
                            if (dbValue == "4")
                            {
                                dbValue = "2";
                            }
                            else if (dbValue == "5")
                            {
                                dbValue = "0";
                            }
                        }
                        // The hidden operator text box mirrors the dropdown. The client function
                        // setSelectedBoolOper keeps them equal after the user changes the
                        // operator.
                        operatorTB.Text = operatorList.SelectedValue = dbValue;
                        operatorList.Attributes["onclick"] = String.Format("{0}_setSelectedBoolOper(this);", this.ClientID);
                    }

                    // Options run from 0 to 5 brackets. A stored count above 5 cannot be selected.
                    // Every change recounts balance in the browser.
                    if (leftParenList != null)
                    {
                        leftParenList.Items.Add(new ListItem("-", "0"));
                        leftParenList.Items.Add(new ListItem("(", "1"));
                        leftParenList.Items.Add(new ListItem("((", "2"));
                        leftParenList.Items.Add(new ListItem("(((", "3"));
                        leftParenList.Items.Add(new ListItem("((((", "4"));
                        leftParenList.Items.Add(new ListItem("(((((", "5"));
                        int leftParenVal = Common.getDBInt32(row, "leftParens");
                        leftParenList.SelectedValue = leftParenVal.ToString();
                        leftParenList.Attributes.Add("onchange", this.ClientID + "_CountParens();");
                    }

                    if (VariableLabel != null)
                    {
                        VariableLabel.Text = Common.getDBStringEmpty(row, "variableDISPLAY");
                    }

                    if (ConditionLabel != null)
                    {
                        ConditionLabel.Text = Common.getDBStringEmpty(row, "conditionDISPLAY");
                    }

                    if (ValueLabel != null)
                    {
                        ValueLabel.Text = Common.getDBStringEmpty(row, "valueDISPLAY");
                    }

                    // Same 0 to 5 range as the opening brackets. The difference between the two
                    // totals decides the message and the validator result.
                    if (rightParenList != null)
                    {
                        rightParenList.Items.Add(new ListItem("-", "0"));
                        rightParenList.Items.Add(new ListItem(")", "1"));
                        rightParenList.Items.Add(new ListItem("))", "2"));
                        rightParenList.Items.Add(new ListItem(")))", "3"));
                        rightParenList.Items.Add(new ListItem("))))", "4"));
                        rightParenList.Items.Add(new ListItem(")))))", "5"));
                        int rightParenVal = Common.getDBInt32(row, "rightParens");
                        rightParenList.SelectedValue = rightParenVal.ToString();
                        rightParenList.Attributes.Add("onchange", this.ClientID + "_CountParens();");
                    }
                }
            }
        }
        #endregion Event Handlers

        #region private methods

        private void _registerClientScript()
        {
            // Set up client-side javascript
            string script = String.Format(@"
<script type='text/javascript' language='javascript'>

	function {0}_setSelectedExpr(button, filterID)
	{{
		var count = 0;
	    var selCount = document.getElementById('numUserSelected');

		if (selCount != null)
		{{
			count = parseInt(selCount.value);
		}}
    
		var selID = document.getElementById('{0}_selectedID');

		if (button.checked)
	    {{
	        if (selID != null)
	        {{
				var ids = selID.value.split('|');
				var bFound = false;
				for (i=0; i<ids.length; i++)
				{{
					if (ids[i] == filterID)
					{{
						bFound = true;
						break;
					}}
				}}
				if (!bFound)
				{{
					if (selID.value.length > 0)
					{{
						selID.value += '|';
					}}
					selID.value += filterID;
				}}
	        }}
        
	        if (selCount != null)
	        {{
	            count += 1;
	        }}
	    }}
	    else if (selCount != null)
	    {{
			if (selID != null)
			{{
				var ids = selID.value.split('|');
				var idlist = '';
				for (i=0; i<ids.length; i++)
				{{
					if (ids[i] != filterID)
					{{
						if (idlist.length > 0)
						{{
							idlist += '|';
						}}
						idlist += ids[i];
					}}
				}}
				selID.value = idlist;
			}}
			if (count > 0)
			{{
				count -= 1;
			}}
	    }}
    
		if (selCount != null)
		{{
		    selCount.value = count.toString();
		}}

	    if (typeof(ConfigureControlledMenuItems_{0}) != 'undefined')
	    {{
	        ConfigureControlledMenuItems_{0}(count);
	    }}
	}}

	function {0}_setSelectedBoolOper(boolopDD)
	{{
        var tb = document.getElementById('{0}_repeaterTable');

        if (tb != null)
        {{
            var rows = tb.childNodes[1].childNodes[0].rows;
            if (rows != null && rows.length > 1)
            {{
                for (var i=1; i<rows.length; i++)
                {{
                    var row = rows[i];
                    if (row.cells != null && row.cells.length > 0)
                    {{
						var boolDD = FindElementByID('operatorList', row);
						if (boolDD.id == boolopDD.id)
						{{
							var operTB = FindElementByID('operatorIDTextBox', row);
							operTB.value = boolopDD.value;
							break;
						}}
					}}
				}}
			}}
		}}
	}}

	function {0}_FilterDeleteConfirm(textID, btn)
    {{
        if (btn != null)
        {{
            var row = btn.parentNode.parentNode.parentNode;
            if (row != null)
            {{
                var lp = 0;
                var rp = 0;
                var lpl = FindElementByID('leftParenList', row);
                if (lpl != null)
                {{
                    if (lpl.selectedIndex >= 0)
                    {{
                        lp = parseInt(lpl.value);
                    }}
                }}
                var rpl = FindElementByID('rightParenList', row);
                if (rpl != null)
                {{
                    if (rpl.selectedIndex >= 0)
                    {{
                        rp = parseInt(rpl.value);
                    }}
                }}
                var pLevel = lp - rp;
                if (pLevel != 0)
                {{
					if (typeof(window.ShowPopupAlert) == 'function')
					{{
						window.ShowPopupAlert('SDE_FILTERS_CONTAIN_LEFT');
					}}
					else if (typeof(window.parent.PopupAlert) == 'function')
					{{
						window.parent.PopupAlert('alert', 'SDE_FILTERS_CONTAIN_LEFT');
					}}
                    return;
                }}
            }}
        }}

		if (typeof(window.ShowPopupConfirm) == 'function')
		{{
			return window.ShowPopupConfirm(textID);
		}}
		else if (typeof(window.PopupConfirm) == 'function')
		{{
			return window.PopupConfirm(textID);
		}}
		else if (typeof(window.parent.PopupConfirm) == 'function')
		{{
			return window.parent.PopupConfirm(textID);
		}}

		return true;
    }}

	var {0}_leftParens = 0;
    var {0}_rightParens = 0;

    function {0}_SetFilterColors()
    {{
        {0}_leftParens = 0;
        {0}_rightParens = 0;
        
        var parenLevel = 0;
        var prevParenLevel = 0;

        var tb = document.getElementById('{0}_repeaterTable');

        if (tb != null)
        {{
            var rows = tb.childNodes[1].childNodes[0].rows;
            if (rows != null && rows.length > 1)
            {{
                for (var i=1; i<rows.length; i++)
                {{
                    var row = rows[i];
                    if (row.cells != null && row.cells.length > 0)
                    {{
                        var lpl = FindElementByID('leftParenList', row);
                        if (lpl != null)
                        {{
                            if (lpl.selectedIndex >= 0)
                            {{
                                var c = parseInt(lpl.value);
                                {0}_leftParens += c;
                            }}
                        }}
                        var rpl = FindElementByID('rightParenList', row);
                        if (rpl != null)
                        {{
                            if (rpl.selectedIndex >= 0)
                            {{
                                var c = parseInt(rpl.value);
                                {0}_rightParens += c;
                            }}
                        }}
                        parenLevel = {0}_leftParens - {0}_rightParens;
                        if (parenLevel >= prevParenLevel)
                        {{
                            var varLabel = FindElementByID('VariableLabel', row);
                            var condLabel = FindElementByID('ConditionLabel', row);
                            var valLabel = FindElementByID('ValueLabel', row);
                            switch (parenLevel)
                            {{
                                case 0:
                                    if (varLabel != null) varLabel.style.backgroundColor = 'White';
                                    if (condLabel != null) condLabel.style.backgroundColor = 'White';
                                    if (valLabel != null) valLabel.style.backgroundColor = 'White';
                                    break;
                                case 1:
                                    if (varLabel != null) varLabel.style.backgroundColor = 'White';
                                    if (condLabel != null) condLabel.style.backgroundColor = 'White';
                                    if (valLabel != null) valLabel.style.backgroundColor = 'White';
                                    break;
                                case 2:
                                    if (varLabel != null) varLabel.style.backgroundColor = '#CCCCCC';
                                    if (condLabel != null) condLabel.style.backgroundColor = '#CCCCCC';
                                    if (valLabel != null) valLabel.style.backgroundColor = '#CCCCCC';
                                    break;
                                case 3:
                                    if (varLabel != null) varLabel.style.backgroundColor = '#999999';
                                    if (condLabel != null) condLabel.style.backgroundColor = '#999999';
                                    if (valLabel != null) valLabel.style.backgroundColor = '#999999';
                                    break;
                            }}
                        }}
                        else
                        {{
                            var varLabel = FindElementByID('VariableLabel', row);
                            var condLabel = FindElementByID('ConditionLabel', row);
                            var valLabel = FindElementByID('ValueLabel', row);
                            switch (prevParenLevel)
                            {{
                                case 0:
                                    if (varLabel != null) varLabel.style.backgroundColor = 'White';
                                    if (condLabel != null) condLabel.style.backgroundColor = 'White';
                                    if (valLabel != null) valLabel.style.backgroundColor = 'White';
                                    break;
                                case 1:
                                    if (varLabel != null) varLabel.style.backgroundColor = 'White';
                                    if (condLabel != null) condLabel.style.backgroundColor = 'White';
                                    if (valLabel != null) valLabel.style.backgroundColor = 'White';
                                    break;
                                case 2:
                                    if (varLabel != null) varLabel.style.backgroundColor = '#CCCCCC';
                                    if (condLabel != null) condLabel.style.backgroundColor = '#CCCCCC';
                                    if (valLabel != null) valLabel.style.backgroundColor = '#CCCCCC';
                                    break;
                                case 3:
                                    if (varLabel != null) varLabel.style.backgroundColor = '#999999';
                                    if (condLabel != null) condLabel.style.backgroundColor = '#999999';
                                    if (valLabel != null) valLabel.style.backgroundColor = '#999999';
                                    break;
                            }}
                        }}
                        prevParenLevel = parenLevel;
                    }}
                }}   // for
            }}
        }}
    }}

    function {0}_CountParens()
    {{
        {0}_SetFilterColors();

        var parenmessagetd = document.getElementById('{0}_parenMessageTD');

        if (parenmessagetd != null)
        {{
            var pel = document.getElementById('{0}_parenDiff');
            if (pel != null)
            {{
                pel.value = ({0}_leftParens == {0}_rightParens) ? '0' : '1';
            }}
            if ({0}_leftParens != {0}_rightParens)
            {{
                var parenmessagesp = document.getElementById('{0}_parenMessage');
                if (parenmessagesp != null)
                {{
                    var pmsg;
                    if ({0}_leftParens > {0}_rightParens)
                    {{
                        var pmel = document.getElementById('{0}_closeParenMsg');
                        if (pmel != null && pmel.value != '')
                        {{
                            pmsg = pmel.value;
                        }}
                    }}
                    else
                    {{
                        var pmel = document.getElementById('{0}_openParenMsg');
                        if (pmel != null && pmel.value != '')
                        {{
                            pmsg = pmel.value;
                        }}
                    }}
                    parenmessagesp.innerText = pmsg;
                }}
                parenmessagetd.style.display = '';
            }}
            else
            {{
                parenmessagetd.style.display = 'none';
            }}
        }}
    }}

    function {0}_CheckMatch(sender, args)
    {{
        if (parseInt(args.Value) == 0)
        {{
            args.IsValid = true;
        }}
        else
        {{
            var parenMessage = document.getElementById('{0}_parenMessageTD');
            if (parenMessage != null)
            {{
                parenMessage.style.display = '';
            }}
            args.IsValid = false;
        }}
    }}

	function {0}_filterGrid_OnClickSelectAll()
	{{
		var sa = document.getElementById('selectAllChecked');

		if (sa == null)
		{{
			return;
		}}

		var checked;
		var sacb = document.getElementById('SelectAllOnPageImage');

		if (sa.value == 'true')
		{{
			sa.value = 'false';
			checked = false;
			if (sacb != null)
			{{
				sacb.src = '../Images/icon_UncheckAll_Enabled.gif';
			}}
		}}
		else
		{{
			sa.value = 'true';
			checked = true;
			if (sacb != null)
			{{
				sacb.src = '../Images/icon_CheckAll_Enabled.gif';
			}}
		}}

		var count = 0;
		var idList = '';

		var tb = document.getElementById('{0}_repeaterTable');

        if (tb != null)
        {{
            var rows = tb.childNodes[1].childNodes[0].rows;
            if (rows != null && rows.length > 1)
            {{
                for (var i=1; i<rows.length; i++)
                {{
                    var row = rows[i];
                    if (row.cells != null && row.cells.length > 0)
					{{
                        var cb = FindElementByID('selectButton', row);
                        if (cb != null)
						{{
							cb.checked = checked;
							if (checked)
							{{
								count += 1;
							}}
						}}
						if (checked)
						{{
							var fidtb = FindElementByID('FilterIDTextBox', row);
							if (fidtb != null)
							{{
								if (fidtb.value.length > 0)
								{{
									if (idList.length > 0)
									{{
										idList += '|';
									}}
									idList += fidtb.value;
								}}
							}}
						}}
					}}
				}}
			}}
		}}

	    var selCount = document.getElementById('numUserSelected');
		if (selCount != null)
		{{
		    selCount.value = count.toString();
		}}

		var selID = document.getElementById('{0}_selectedID');
		if (selID != null)
		{{
			selID.value = idList;
		}}

	    if (typeof(ConfigureControlledMenuItems_{0}) != 'undefined')
	    {{
	        ConfigureControlledMenuItems_{0}(count);
	    }}
	}}
</script>
", this.ClientID);
            // The key includes ClientID, so each instance registers its own functions once per
            // page.
            this.Page.ClientScript.RegisterClientScriptBlock(
                typeof(string), "FilterGrid_" + this.ClientID + "_Script",
                script);

            // Runs after the page has rendered, so colours and the bracket message reflect the
            // stored rows before the user touches anything.
            string script1 = String.Format(
                "<script type='text/javascript' language='javascript'>{0}_CountParens();</script>", this.ClientID);
            this.Page.ClientScript.RegisterStartupScript(GetType(), "FilterGrid_" + this.ClientID + "_StartupScript", script1);
        }

        #region Handle Repeater item commands
        /// <summary>
        /// SaveControlData runs first, so the user's dropdown changes are written to the session
        /// table before a row is edited or deleted. Otherwise the rebind would bring back the old
        /// values. The edit callback gets a 1-based row number (ItemIndex + 1). DataBind then
        /// redraws the grid from the updated data.
        /// </summary>
        protected void groupFilterRepeater_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            SaveControlData();

            switch (e.CommandName)
            {
                case "edit":
                    // Throws if no ShowHideExpressionEditor handler has been assigned.
                    this.ShowHideExpressionEditor(true, e.Item.ItemIndex + 1);
                    break;
                case "delete":
                    this.DeleteItem(e.Item.ItemIndex);
                    break;
            }

            this.DataBind();
        }
        /// <summary>
        /// Removes the row at the zero-based index and shifts each later rowID down by one to keep
        /// the numbering contiguous. Example: rowIDs 1,2,3,4 with index 1 removed become 1,2,3.
        /// This assumes rowID equals position + 1 and is stored as an int. Does nothing when no
        /// session table exists.
        /// </summary>
        private void DeleteItem(int index)
        {
            if (AlertFilterTable != null)
            {
                // delete one row from the filter data table and update the rank
                AlertFilterTable.Rows.RemoveAt(index);
                for (int i = index; i < AlertFilterTable.Rows.Count; i++)
                {
                    DataRow row = AlertFilterTable.Rows[i];
                    row["rowID"] = (int)row["rowID"] - 1;
                }
            }
        }
        #endregion handle Repeater item commands

        #endregion
    }
}
