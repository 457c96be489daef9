using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.DeviceManagement.PrintControl;
using MimeZo.Internationalization;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW {
    #region Obrefen.CWW
    /// <summary>
    ///	Summary description for PrintQuotasRuleCtrl.
    /// </summary>
    public class PrintQuotasRuleCtrl : CWWBaseControl {

        #region Controls
        protected CheckBox mCheckBoxQuota;
        protected HtmlGenericControl mDiv;
        protected Seperator Seperator2;
        protected Table mTableQuota;
        protected RadioButton mRadioButtonExceedQuota;
        protected StyledLabel SDE_OFFLINE;
        protected RadioButton mRadioButtonExceedsQuotaBy;
        protected StyledLabel SDE_NOT_READY;
        protected CWWTextBox mExceedQuotaPrecentage;
        protected StyledLabel StyledLabel10;
        protected CustomValidator ExceedQuotaPrecentageCustomValidator;
        protected RadioButton mRadioButtonRemainingQuotaUnder;
        protected StyledLabel SDE_LOW_RESOURCES;
        protected CWWTextBox mRemainingQuotaPrecentage;
        protected StyledLabel StyledLabel1;
        protected CustomValidator RemainingQuotaPrecentageCustomValidator;
        #endregion

        #region Properties
        public string LabelTitle { get; set; }

        public PrintControlQuotaType QuotaType { get; set; }

        /// <summary>
        /// State is kept in Session, not view state, keyed by the control ID. Two instances with
        /// the same ID on different pages of one session share the same values.
        /// </summary>
        public bool RuleQuotaEnabled {
            get {
                bool ruleQuotaEnabled = false;
                if(Session["PrintControlRuleQuotaEnabled" + this.ID] != null)
                    ruleQuotaEnabled = (bool)(Session["PrintControlRuleQuotaEnabled" + this.ID]);
                return ruleQuotaEnabled;
            }
            set {
                bool ruleQuotaEnabled = false;
                // The value round-trips through its string form and is stored only when
                // SecurityCommon.ValidateRequestData accepts it; otherwise the earlier session
                // value is kept.
                if(SecurityCommon.ValidateRequestData(out ruleQuotaEnabled, value.ToString()))
                    Session["PrintControlRuleQuotaEnabled" + this.ID] = ruleQuotaEnabled;
            }
        }
        /// <summary>
        /// With nothing in session this reads as event 0 cast to the enum.
        /// </summary>
        public PrintControlQuotaRuleEvent RuleQuotaEvent {
            get {
                int ruleQuotaEvent = 0;
                if(Session["PrintControlRuleQuotaEventID" + this.ID] != null)
                    ruleQuotaEvent = (int)(Session["PrintControlRuleQuotaEventID" + this.ID]);
                return (PrintControlQuotaRuleEvent)ruleQuotaEvent;
            }
            set {
                Session["PrintControlRuleQuotaEventID" + this.ID] = value;
            }
        }
        
        /// <summary>
        /// Reads 0 when the session has no value. ClearRuleQuota stores -1 here, and PaintRuleQuota
        /// shows anything at or below 0 as "0".
        /// </summary>
        public int ExceedQuotaPrecentage {
            get {
                int exceedQuotaPercentage = 0;
                if(Session["PrintControlExceedQuotaPrecentage" + this.ID] != null)
                    exceedQuotaPercentage = (int)HttpContext.Current.Session["PrintControlExceedQuotaPrecentage" + this.ID];
                return exceedQuotaPercentage;
            }
            set {
                int exceedQuotaPercentage;
                if(SecurityCommon.ValidateRequestData(out exceedQuotaPercentage, value.ToString()))
                    Session["PrintControlExceedQuotaPrecentage" + this.ID] = exceedQuotaPercentage;
            }
        }
        public int RemainingQuotaPrecentage {
            get {
                int remainingQuotaPercentage = 0;
                if(Session["PrintControlRemainingQuotaPrecentage" + this.ID] != null)
                    remainingQuotaPercentage = (int)HttpContext.Current.Session["PrintControlRemainingQuotaPrecentage" + this.ID];
                return remainingQuotaPercentage;
            }
            set {
                int remainingQuotaPercentage = 0;
                if(SecurityCommon.ValidateRequestData(out remainingQuotaPercentage, value.ToString()))
                    Session["PrintControlRemainingQuotaPrecentage" + this.ID] = remainingQuotaPercentage;
            }
        }
        #endregion

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // put user code to initialize the page here
            if(!IsPostBack) {
                mCheckBoxQuota.Text = getString(LabelTitle);
            }
            // In PrintControlDevices mode the rule cannot be switched on, and the startup script
            // below also disables the controls next to the check box.
            if(GS.gs_PrintControlQuotaMode == (int) PrintControlQuotaMode.PrintControlDevices) {
                mCheckBoxQuota.Enabled = false;
            } 
            RegisterJavascript();
        }

        /// <summary>
        /// Each script is registered once per page, keyed by name. Several rule controls on one
        /// page therefore share the helper functions but each gets its own startup call, keyed by
        /// ClientID.
        /// </summary>
        private void RegisterJavascript() {
            Type type = this.GetType();
            ClientScriptManager csManager = Page.ClientScript;

            string strScriptKey = "quotaOnLoad" + ClientID;
            if(!csManager.IsStartupScriptRegistered(type, strScriptKey)) {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("var control = document.getElementById('" + mCheckBoxQuota.ClientID + "'); ");
                // When the rule is off, or in device mode, the controls next to the check box are
                // disabled; otherwise only the selected option's inputs are enabled.
                if(!RuleQuotaEnabled || GS.gs_PrintControlQuotaMode == (int) PrintControlQuotaMode.PrintControlDevices) { 
                    strBuilder.Append("setQuotaDisable(true, control);");
                } else {
                    strBuilder.Append("onRadioButtonQuotaPaintDown(control);");
                }
                csManager.RegisterStartupScript(type, strScriptKey, strBuilder.ToString(), true);
            }
            strScriptKey = "setQuotaDisable";
            if(!csManager.IsClientScriptBlockRegistered(type, strScriptKey)) {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("<script type=\"text/javascript\"> function setQuotaDisable(disable, control) {");
                // The element after the check box's parent holds the rule's options, so the
                // rendered markup must keep that sibling layout.
                strBuilder.Append("control = getNextElement(control.parentNode);");
                strBuilder.Append("setQuotaDisabledOnControlAndAllChildrenRecursive(disable, control);");
                strBuilder.Append("} </" + "script>");
                csManager.RegisterClientScriptBlock(type, strScriptKey, strBuilder.ToString());
            }
            strScriptKey = "getNextElement";
            if(!csManager.IsClientScriptBlockRegistered(type, strScriptKey)) {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("<script type=\"text/javascript\"> function getNextElement(node) {");
                strBuilder.Append("node = node.nextSibling;");
                strBuilder.Append("if(!node) { return null;}");
                strBuilder.Append("if(node.nodeType == 1) { return node;}");
                strBuilder.Append("return getNextElement(node);");
                strBuilder.Append("} </" + "script>");
                csManager.RegisterClientScriptBlock(type, strScriptKey, strBuilder.ToString());
            }
            strScriptKey = "setQuotaDisabledOnControlAndAllChildrenRecursive";
            if(!csManager.IsClientScriptBlockRegistered(type, strScriptKey)) {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("<script type=\"text/javascript\"> function setQuotaDisabledOnControlAndAllChildrenRecursive(disable, control) {");
                // Text nodes have no disabled property, so they are skipped but their siblings are
                // still walked.
                strBuilder.Append("if (control.nodeName != '#text') { control.disabled = disable;}");
                strBuilder.Append("if(control.hasChildNodes) {");
                strBuilder.Append("    var i = 0;");
                strBuilder.Append("    while (i < control.childNodes.length) {");
                strBuilder.Append("        setQuotaDisabledOnControlAndAllChildrenRecursive(disable, control.childNodes[i]);");
                strBuilder.Append("        i++;}}");
                strBuilder.Append("} </" + "script>");
                csManager.RegisterClientScriptBlock(type, strScriptKey, strBuilder.ToString());
            }
            strScriptKey = "onRadioButtonQuotaPaint";
            if(!csManager.IsClientScriptBlockRegistered(type, strScriptKey)) {
                StringBuilder strBuilder = new StringBuilder();
                // Disables every non-radio input in the table, then enables the inputs in the same
                // row as the checked radio button (two parents up). If no radio button is checked,
                // every input stays disabled.
                strBuilder.Append("<script type=\"text/javascript\"> function onRadioButtonQuotaPaint(oTable) {");
                strBuilder.Append("    var inputs = oTable.getElementsByTagName('input');");
                strBuilder.Append("    var radioChecked;");
                strBuilder.Append("    for (var i = 0; i < inputs.length; i++) {");
                strBuilder.Append("        var radioB = inputs[i];");
                strBuilder.Append("        var myType = radioB.getAttribute('type');");
                strBuilder.Append("        if (myType == 'radio') {");
                strBuilder.Append("            if (radioB.checked) radioChecked = radioB;");
                strBuilder.Append("        }");
                strBuilder.Append("        else");
                strBuilder.Append("            radioB.disabled = true;");
                strBuilder.Append("    }");
                strBuilder.Append("    if (!radioChecked) return;");
                strBuilder.Append("    inputs = radioChecked.parentNode.parentNode.getElementsByTagName('input');");
                strBuilder.Append("    for (var j = 0; j < inputs.length; j++ ) {");
                strBuilder.Append("        inputs[j].disabled = false;");
                strBuilder.Append("    }");

                strBuilder.Append("} </" + "script>");
                csManager.RegisterClientScriptBlock(type, strScriptKey, strBuilder.ToString());
            }
            strScriptKey = "onRadioButtonQuotaPaintUp";
            if(!csManager.IsClientScriptBlockRegistered(type, strScriptKey)) {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("<script type=\"text/javascript\"> function onRadioButtonQuotaPaintUp(obj) {");
                // Three levels up from a radio button is assumed to be the options table, matching
                // the row layout used in onRadioButtonQuotaPaint.
                strBuilder.Append("    var pObj = obj.parentNode.parentNode.parentNode;");
                strBuilder.Append("    onRadioButtonQuotaPaint(pObj);"); // onclick="onRadioButtonQuotaPaintUp(this);"
                strBuilder.Append("} </" + "script>");
                csManager.RegisterClientScriptBlock(type, strScriptKey, strBuilder.ToString());
            }
            strScriptKey = "onRadioButtonQuotaPaintDown";
            if(!csManager.IsClientScriptBlockRegistered(type, strScriptKey)) {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("<script type=\"text/javascript\"> function onRadioButtonQuotaPaintDown(obj) {");
                strBuilder.Append("    if (!obj.checked) return;");
                strBuilder.Append("    var control = getNextElement(obj.parentNode);"); // onclick="onRadioButtonQuotaPaintDown(this);"
                strBuilder.Append("    onRadioButtonQuotaPaint(control);");
                strBuilder.Append("} </" + "script>");
                csManager.RegisterClientScriptBlock(type, strScriptKey, strBuilder.ToString());
            }

        }

        /// <summary>
        /// Copies the posted form into session. If no radio button is checked, the previous event
        /// is kept. An empty box is stored as 0, and non-numeric text throws, so call Validate
        /// first.
        /// </summary>
        public void SaveRuleQuotaState() {
            RuleQuotaEnabled = mCheckBoxQuota.Checked;
            if(mRadioButtonExceedQuota.Checked == true)
                RuleQuotaEvent = PrintControlQuotaRuleEvent.QuotaExceed;
            else if(mRadioButtonExceedsQuotaBy.Checked == true)
                RuleQuotaEvent = PrintControlQuotaRuleEvent.QuotaExceedBy;
            else if(mRadioButtonRemainingQuotaUnder.Checked == true)
                RuleQuotaEvent = PrintControlQuotaRuleEvent.QuotaRemainingUnder;
            ExceedQuotaPrecentage = (mExceedQuotaPrecentage.Text.Length == 0 ? 0 : Convert.ToInt32(mExceedQuotaPrecentage.Text));
            RemainingQuotaPrecentage = (mRemainingQuotaPrecentage.Text.Length == 0 ? 0 : Convert.ToInt32(mRemainingQuotaPrecentage.Text));
        }
        public void PaintRuleQuota() {
            mCheckBoxQuota.Checked = RuleQuotaEnabled;
            switch(RuleQuotaEvent) {
            // Free, the value after ClearRuleQuota, shows as the plain "exceed quota" option.
            case PrintControlQuotaRuleEvent.Free:
            case PrintControlQuotaRuleEvent.QuotaExceed:
                mRadioButtonExceedQuota.Checked = true; break;
            case PrintControlQuotaRuleEvent.QuotaExceedBy:
                mRadioButtonExceedsQuotaBy.Checked = true; break;
            case PrintControlQuotaRuleEvent.QuotaRemainingUnder:
                mRadioButtonRemainingQuotaUnder.Checked = true; break;
            default:
                mRadioButtonExceedQuota.Checked = true; break;
            }
            mExceedQuotaPrecentage.Text = (ExceedQuotaPrecentage <= 0 ? "0" : ExceedQuotaPrecentage.ToString()); 
            mRemainingQuotaPrecentage.Text = (RemainingQuotaPrecentage <= 0 ? "0" : RemainingQuotaPrecentage.ToString());
        }

        /// <summary>
        /// Resets the session values. The -1 percentages read back as -1, not 0, until they are
        /// saved again.
        /// </summary>
        public void ClearRuleQuota() {
            RuleQuotaEnabled = false;
            RuleQuotaEvent = PrintControlQuotaRuleEvent.Free;
            ExceedQuotaPrecentage = -1;
            RemainingQuotaPrecentage = -1;
        }

        /// <summary>
        /// Checks the percentage only for the option that is selected and only while the rule is
        /// on. Any non-negative integer passes, so 150 is accepted; there is no upper bound. The
        /// given message is put on the failing validator.
        /// </summary>
        public bool Validate(string message) {
            bool returnValue = true;
            if(mCheckBoxQuota.Checked) {
                if(mRadioButtonExceedsQuotaBy.Checked) { // check the percentage value
                    int percent;
                    if(!int.TryParse(mExceedQuotaPrecentage.Text, out percent)) {
                        SetInvalidExceedsQuotaBy(message);
                        returnValue = false;
                    } else if(percent < 0) {
                        SetInvalidExceedsQuotaBy(message);
                        returnValue = false;
                    }
                } else if(mRadioButtonRemainingQuotaUnder.Checked) { // check the percentage value
                    int percent;
                    if(!int.TryParse(mRemainingQuotaPrecentage.Text, out percent)) {
                        SetInvalidRemainingQuotaBelow(message);
                        returnValue = false;
                    } else if(percent < 0) {
                        SetInvalidRemainingQuotaBelow(message);
                        returnValue = false;
                    }
                }
            }
            return returnValue;
        }

        public void SetInvalidExceedsQuotaBy(string message) {
            ExceedQuotaPrecentageCustomValidator.IsValid = false;
            ExceedQuotaPrecentageCustomValidator.ErrorMessage = message;
        }
        public void SetInvalidRemainingQuotaBelow(string message) {
            RemainingQuotaPrecentageCustomValidator.IsValid = false;
            RemainingQuotaPrecentageCustomValidator.ErrorMessage = message;
        }
    }
    #endregion
}
