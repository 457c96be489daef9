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
using QPortType = Obrefen.CWW.CWWLib.groupFilterUtil.enumQPortTypeSelection;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using enumEditType = Obrefen.CWW.EditType;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW
{
/// <summary>
/// Page control that builds one filter condition for a configuration set task. It adds it to, or
/// updates it in, the expression table held in Session under cstrGROUPFILTERTMP_TABLE, then
/// redirects back to the task editor or the task wizard.
/// </summary>
public class Devices_ConfigSets_Task_PrinterExpressionsManagementCtrl : CWWConfigSetTaskBaseCtrl
{
    protected System.Web.UI.WebControls.Table Table1;

    protected System.Web.UI.WebControls.TableRow trNewExpression;
    protected System.Web.UI.WebControls.CustomValidator validNewExpression;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxNewExpression;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;

    protected System.Web.UI.WebControls.Table tableValues;

    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel25;
    protected System.Web.UI.WebControls.DropDownList lst_Variable;

    protected System.Web.UI.WebControls.TableRow tablerowConditionEquals;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel26;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel tlit_ConditionEquals;

    protected System.Web.UI.WebControls.TableRow tablerowConditionEqualsTriState;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel27;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel28;

    protected System.Web.UI.WebControls.TableRow tablerowConditionEqualsTrapsEnabled;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;

    protected System.Web.UI.WebControls.TableRow tablerowConditionEqAndNotEq;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
    protected System.Web.UI.WebControls.DropDownList lst_ConditionBools;

    protected System.Web.UI.WebControls.TableRow tablerowConditionStrings;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
    protected System.Web.UI.WebControls.DropDownList lst_ConditionStrings;

    protected System.Web.UI.WebControls.TableRow tablerowConditionDefaultedStrings;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
    protected System.Web.UI.WebControls.DropDownList lst_ConditionDefaultedStrings;

    protected System.Web.UI.WebControls.TableRow tablerowConditionNumbers;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
    protected System.Web.UI.WebControls.DropDownList lst_ConditionNumbers;

    protected System.Web.UI.WebControls.TableRow tablerowConditionDates;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
    protected System.Web.UI.WebControls.DropDownList lst_ConditionDates;

    protected System.Web.UI.WebControls.TableRow tablerowValueBool;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
    protected System.Web.UI.WebControls.DropDownList lst_ValueBool;

    protected System.Web.UI.WebControls.TableRow tablerowValueTriState;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
    protected System.Web.UI.WebControls.DropDownList lst_ValueTriState;

    protected System.Web.UI.WebControls.TableRow tablerowValueTrapsEnabled;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
    protected System.Web.UI.WebControls.DropDownList lst_ValueTrapsEnabled;

    protected System.Web.UI.WebControls.TableRow tablerowValueString;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
    protected System.Web.UI.WebControls.TextBox txt_ValueString;
    protected System.Web.UI.WebControls.CustomValidator validTxtValueString;

    protected System.Web.UI.WebControls.TableRow tablerowValueStringRegExp;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
    protected System.Web.UI.WebControls.TextBox txt_ValueStringRegExp;
    protected System.Web.UI.WebControls.CustomValidator validTxtValueStringRegExp;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink helpWildcards;

    protected System.Web.UI.WebControls.TableRow tablerowValueStringWithAge;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
    protected System.Web.UI.WebControls.TextBox txt_ValueStringAge;
    protected System.Web.UI.WebControls.CustomValidator validTxtValueStringAge;
    protected System.Web.UI.WebControls.DropDownList lst_ValueAgeUnits;

    protected System.Web.UI.WebControls.TableRow tablerowValueDate;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
    protected System.Web.UI.WebControls.DropDownList lst_ValueDate_Day;
    protected System.Web.UI.WebControls.DropDownList lst_ValueDate_Month;
    protected System.Web.UI.WebControls.DropDownList lst_ValueDate_Year;
    protected System.Web.UI.WebControls.CustomValidator validDate;

    protected System.Web.UI.WebControls.TableRow tablerowValueDate2;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;
    protected System.Web.UI.WebControls.DropDownList lst_ValueDate2_Day;
    protected System.Web.UI.WebControls.DropDownList lst_ValueDate2_Month;
    protected System.Web.UI.WebControls.DropDownList lst_ValueDate2_Year;
    protected System.Web.UI.WebControls.CustomValidator validDate2;

    protected System.Web.UI.WebControls.TableRow tablerowPRINTERSTATUS;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel16;
    protected System.Web.UI.WebControls.ListBox lst_ValuePRINTERSTATUS;
    protected System.Web.UI.WebControls.CustomValidator validPRINTERSTATUS;

    protected System.Web.UI.WebControls.TableRow tablerowQSTATUS;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
    protected System.Web.UI.WebControls.ListBox lst_ValueQSTATUS;
    protected System.Web.UI.WebControls.CustomValidator validQSTATUS;

    protected System.Web.UI.WebControls.TableRow tablerowDISCOVERYMETHOD;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
    protected System.Web.UI.WebControls.ListBox lst_ValueDISCOVERYMETHOD;
    protected System.Web.UI.WebControls.CustomValidator validDISCOVERYMETHOD;

    protected System.Web.UI.WebControls.TableRow tablerowDisplayLowSupply;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel56;
    protected System.Web.UI.WebControls.ListBox lst_ValueDisplayLowSupply;
    protected System.Web.UI.WebControls.CustomValidator validDisplayLowSupply;

    protected System.Web.UI.WebControls.TableRow tablerowDISCOVERYTYPE;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;
    protected System.Web.UI.WebControls.ListBox lst_ValueDISCOVERYTYPE;
    protected System.Web.UI.WebControls.CustomValidator validDISCOVERYTYPE;

    protected System.Web.UI.WebControls.TableRow tablerowPRINTERTYPE;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel20;
    protected System.Web.UI.WebControls.ListBox lst_ValuePRINTERTYPE;
    protected System.Web.UI.WebControls.CustomValidator validPRINTERTYPE;

    protected System.Web.UI.WebControls.TableRow tablerowMARKINGTECH;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel21;
    protected System.Web.UI.WebControls.ListBox lst_ValueMARKINGTECH;
    protected System.Web.UI.WebControls.CustomValidator validMARKINGTECH;

    protected System.Web.UI.WebControls.TableRow tablerowOSTYPE;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel22;
    protected System.Web.UI.WebControls.ListBox lst_ValueOSTYPE;
    protected System.Web.UI.WebControls.CustomValidator validOSTYPE;

    protected System.Web.UI.WebControls.TableRow tablerowMANUF;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel23;
    protected System.Web.UI.WebControls.ListBox lst_ValueMANUF;
    protected System.Web.UI.WebControls.CustomValidator validMANUF;

    protected System.Web.UI.WebControls.TableRow tablerowAMRRegistrationStatus;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel24;
    protected ListBox lst_ValueAMRRegistrationStatus;
    protected System.Web.UI.WebControls.CustomValidator validAMRRegistrationStatus;

    protected System.Web.UI.WebControls.TableRow tablerowDISCOVERYPROTOCOL;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel29;
    protected System.Web.UI.WebControls.ListBox lst_ValueDISCOVERYPROTOCOL;
    protected System.Web.UI.WebControls.CustomValidator validDISCOVERYPROTOCOL;

    protected System.Web.UI.WebControls.TableRow tablerowIPSOURCE;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel30;
    protected System.Web.UI.WebControls.ListBox lst_ValueIPSOURCE;
    protected System.Web.UI.WebControls.CustomValidator validIPSOURCE;

    protected System.Web.UI.WebControls.TableRow tablerowDeviceAccountingStatus;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel31;
    protected ListBox lst_ValueDeviceAccountingStatus;
    protected System.Web.UI.WebControls.CustomValidator validDeviceAccountingStatus;

    protected System.Web.UI.WebControls.Table tableLangCountry;
    protected System.Web.UI.WebControls.TableRow tablerowLANGCOUNTRY;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel32;
    protected System.Web.UI.WebControls.ListBox lst_ValueLANG;
    protected System.Web.UI.WebControls.CustomValidator validLANG;
    protected System.Web.UI.WebControls.ListBox lst_ValueCOUNTRY;
    protected System.Web.UI.WebControls.CustomValidator validCOUNTRY;

    protected System.Web.UI.WebControls.Table tableIconValues;
    protected System.Web.UI.WebControls.TableRow tablerowICON1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel33;
    protected CheckBox chkOK;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel34;
    protected System.Web.UI.WebControls.CustomValidator validOK;
    protected System.Web.UI.WebControls.TableRow tablerowICON2;
    protected CheckBox chkWarning;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel35;
    protected System.Web.UI.WebControls.CustomValidator validWarning;
    protected System.Web.UI.WebControls.TableRow tablerowICON3;
    protected CheckBox chkError;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel36;
    protected System.Web.UI.WebControls.CustomValidator validError;
    protected System.Web.UI.WebControls.TableRow tablerowICON4;
    protected CheckBox chkIgnored;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel37;
    protected System.Web.UI.WebControls.CustomValidator validIgnored;
    protected System.Web.UI.WebControls.TableRow tablerowICON5;
    protected CheckBox chkUnsupported;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel38;
    protected System.Web.UI.WebControls.CustomValidator validUnsupported;
    protected System.Web.UI.WebControls.TableRow tablerowICON6;
    protected CheckBox chkNonnet;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel39;
    protected System.Web.UI.WebControls.CustomValidator validNonnet;
    protected System.Web.UI.WebControls.TableRow tablerowICON7;
    protected CheckBox chkUnknown;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel40;
    protected System.Web.UI.WebControls.CustomValidator validUnknown;

    protected System.Web.UI.WebControls.Table tableFaxScanIconValues;
    protected System.Web.UI.WebControls.TableRow tablerowFAXSCANICON1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel41;
    protected CheckBox chkFaxScanOK;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel42;
    protected System.Web.UI.WebControls.CustomValidator validFaxScanOK;
    protected System.Web.UI.WebControls.TableRow tablerowFAXSCANICON2;
    protected CheckBox chkFaxScanWarning;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel43;
    protected System.Web.UI.WebControls.CustomValidator validFaxScanWarning;
    protected System.Web.UI.WebControls.TableRow tablerowFAXSCANICON3;
    protected CheckBox chkFaxScanError;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel44;
    protected System.Web.UI.WebControls.CustomValidator validFaxScanError;
    protected System.Web.UI.WebControls.TableRow tablerowFAXSCANICON4;
    protected CheckBox chkFaxScanUnknown;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel45;
    protected System.Web.UI.WebControls.CustomValidator validFaxScanUnknown;

    protected System.Web.UI.WebControls.Table tableFINISHING;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel46;
    protected CheckBox chkStaple;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel47;
    protected System.Web.UI.WebControls.CustomValidator validStaple;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING2;
    protected CheckBox chkPunch;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel48;
    protected System.Web.UI.WebControls.CustomValidator validPunch;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING3;
    protected CheckBox chkBind;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel49;
    protected System.Web.UI.WebControls.CustomValidator validBind;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING4;
    protected CheckBox chkFold;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel50;
    protected System.Web.UI.WebControls.CustomValidator validFold;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING5;
    protected CheckBox chkTrim;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel51;
    protected System.Web.UI.WebControls.CustomValidator validTrim;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING6;
    protected CheckBox chkDieCut;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel52;
    protected System.Web.UI.WebControls.CustomValidator validDieCut;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING7;
    protected CheckBox chkPerforate;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel53;
    protected System.Web.UI.WebControls.CustomValidator validPerforate;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING8;
    protected CheckBox chkSlit;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel54;
    protected System.Web.UI.WebControls.CustomValidator validSlit;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING9;
    protected CheckBox chkSeparationCut;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel55;
    protected System.Web.UI.WebControls.CustomValidator validSeparationCut;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING10;
    protected CheckBox chkImprint;
    protected System.Web.UI.WebControls.CustomValidator validImprint;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING11;
    protected CheckBox chkWrap;
    protected System.Web.UI.WebControls.CustomValidator validWrap;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING12;
    protected CheckBox chkBand;
    protected System.Web.UI.WebControls.CustomValidator validBand;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING13;
    protected CheckBox chkEnvelope;
    protected System.Web.UI.WebControls.CustomValidator validEnvelope;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING14;
    protected CheckBox chkStack;
    protected System.Web.UI.WebControls.CustomValidator validStack;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING15;
    protected CheckBox chkSheetRotate;
    protected System.Web.UI.WebControls.CustomValidator validSheetRotate;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING16;
    protected CheckBox chkInsert;
    protected System.Web.UI.WebControls.CustomValidator validInsert;
    protected System.Web.UI.WebControls.TableRow tablerowFINISHING17;
    protected CheckBox chkOther;
    protected System.Web.UI.WebControls.CustomValidator validOther;

    protected System.Web.UI.WebControls.Table tableQPortTypes;
    protected CheckBox chkQPortTypeUnknown;
    protected System.Web.UI.WebControls.CustomValidator validQPortTypeUnknown;
    protected CheckBox chkQPortTypeOther;
    protected System.Web.UI.WebControls.CustomValidator validQPortTypeOther;
    protected CheckBox chkQPortTypeTCPIP;
    protected System.Web.UI.WebControls.CustomValidator validQPortTypeTCPIP;
    protected CheckBox chkQPortTypeLPTCOM;
    protected System.Web.UI.WebControls.CustomValidator validQPortTypeLPTCOM;
    protected CheckBox chkQPortTypeUSB;
    protected System.Web.UI.WebControls.CustomValidator validQPortTypeUSB;
    protected CheckBox chkQPortTypeFAX;
    protected System.Web.UI.WebControls.CustomValidator validQPortTypeFAX;

    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton tbtnFiltExprSave;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton tbtnFiltExprCancel;
    
    /// <summary>
    /// Session keys used by this control. The table key holds the working DataTable, and the row
    /// key holds the row being edited, or -1 while a new row is being added.
    /// </summary>
    protected const string cstrGROUPFILTERTMP_TABLE = ("groupFilterTmpTable2");
    protected const string cstrROWID = ("EditRowID2");

    protected System.Web.UI.WebControls.Repeater ExpressionRepeater;
    
    public DataTable groupFilterTmpTable;

    /// <summary>
    /// Stays Predefined unless OnInit finds the NewTask value in the query string. It decides which
    /// page Save and Cancel return to.
    /// </summary>
    public CSTaskType _CSTaskType = CSTaskType.Predefined;

    // tbtnFiltExprSave_Click
    //
    // This function will save off the filter expression and, when it was
    // accepted, return to the calling task page.
    //
    protected void tbtnFiltExprSave_Click(Object sender, EventArgs e){
        // On a false result nothing is redirected, so the validators set inside FilterExprSAVE
        // stay on screen for the user.
        if (this.FilterExprSAVE() == true){
            // Everything was copacetic.  Make the changes.
            EnableConfigureFilterControls(true);    // Disable the filter expression controls

            // Only the Predefined and NewTask task types redirect. Any other value leaves the user
            // on this control.
            if(_CSTaskType == CSTaskType.Predefined)
            {
                Response.Redirect("~/AccessControl/ConfigSet/ConfigSetTaskEdit.aspx?ConfigSetTaskID=" + ConfigSetTaskID + "&ExpressionsEditType=" + ((int)enumEditType.Save).ToString());
            }

            if (_CSTaskType == CSTaskType.NewTask)
            {
                Response.Redirect("~/AccessControl/ConfigSet/configsettaskwizard.aspx?ConfigSetTaskID=" + ConfigSetTaskID + "&Step=2" + "&ExpressionsEditType=" + ((int)enumEditType.Save).ToString());
            }
        }
    }

    protected void tbtnFiltExprCancel_Click(Object sender, System.EventArgs e){
        // Cancel writes nothing to the table. The row id in Session is left as it was.
        EnableConfigureFilterControls(true);    // Disable the filter expression controls

        if (_CSTaskType == CSTaskType.Predefined)
        {
            Response.Redirect("~/AccessControl/ConfigSet/ConfigSetTaskEdit.aspx?ConfigSetTaskID=" + ConfigSetTaskID + "&ExpressionsEditType=" + ((int)enumEditType.Save).ToString());
        }

        if (_CSTaskType == CSTaskType.NewTask)
        {
            Response.Redirect("~/AccessControl/ConfigSet/configsettaskwizard.aspx?ConfigSetTaskID=" + ConfigSetTaskID + "&Step=2" + "&ExpressionsEditType=" + ((int)enumEditType.Save).ToString());
        }
    }

    protected void lst_Variable_OnSelIndexChanged(object sender, System.EventArgs e){
        // Changing the variable or a condition list re-runs the visibility rules. FilterExprSAVE
        // reads its condition and value from whichever rows are visible.
        EnableFilterExpressionControls();
    }

    protected void lst_ConditionDates_OnSelIndexChanged(object sender, System.EventArgs e){
        EnableFilterExpressionControls();
    }

    protected void lst_ConditionStrings_OnSelIndexChanged(object sender, System.EventArgs e){
        EnableFilterExpressionControls();
    }

    protected void lst_ConditionDefaultedStrings_OnSelIndexChanged(object sender, System.EventArgs e){
        EnableFilterExpressionControls();
    }

    // FilterExprSAVE
    //
    // This function will save the current filter expression.
    //
    // Parameters:
    //  Nothing
    //
    // Returns:
    //  true OR false
    //
    protected bool FilterExprSAVE(){
        // groupFilterTmpTable is expected to have been assigned from Session before a postback
        // reaches here.
        if (groupFilterTmpTable == null)
            return false;

        // The row id is only put in Session by OnInit for an add, or for an edit that loaded
        // successfully. Without it the save is refused.
        if (Session[ cstrROWID ] == null)
            return false;

        int iGroupFilterRowID = int.Parse(Convert.ToString(Session[cstrROWID]));

        groupFilterUtil gUtil = null;
        gUtil = new groupFilterUtil(GS, LangObject, LangID);
        gUtil.GS = GS;
        if (gUtil == null)
            return false;

        // The -1 marker set by OnInit for an add means a new row is needed. Any other value is an
        // index into the table.
        bool blNeedANDorOR = (iGroupFilterRowID == -1);

        // Set default values for the filter expression...
        string    strANDorOR = "";
        string    strVariable = "";
        int       iCondition = 0;
        string    strConditionSelection = "";
        string    strValue = "";
        // Sized for two dates of seven parts each (y,m,d,h,m,s,ms). The edit path reads the first
        // date from indices 0 to 2 and the second from 7 to 9.
        int[]     iarDateTime = new int[14];
        DateTime[]    dtarDates = new DateTime[2];

        // If we are editting an exiting filter expression, don't change the operator!
        if (blNeedANDorOR)
        {
            // Only the very first row gets the "first" operator. Every later added row defaults to
            // AND, and the user can change it in the repeater.
            if (this.groupFilterTmpTable.Rows.Count == 0)
                strANDorOR = "5"; // operator_first
            else
                strANDorOR = "0"; // operator_and
        }
        else
        {
            // An edited row keeps its stored operator. The operator is changed only through the
            // repeater dropdowns.
            strANDorOR = (string) this.groupFilterTmpTable.Rows[iGroupFilterRowID]["gf_rowOperatorIndex"];
        }

        // The variable's value is stored as gf_variableIndex. EnableFilterExpressionControls uses
        // the same value to look up the field type.
        strVariable = this.lst_Variable.SelectedItem.Value;

        // The two determinations must be made solely based on the variable selected
        // Condition_Equals has been made very 'specific'
        //
        // First enumerate the possible conditions
        int nPossibleCondControlsSelected = 0;

        if (this.tablerowConditionEquals.Visible == true)
        {
            iCondition = (int)groupFilterUtil.enumConditionControlIndex.Condition_Equals;
            nPossibleCondControlsSelected++;
        }

        if (this.tablerowConditionEqualsTriState.Visible == true)
        {
            iCondition = (int)groupFilterUtil.enumConditionControlIndex.Condition_EqualsTriState;
            nPossibleCondControlsSelected++;
        }

        if (this.tablerowConditionEqualsTrapsEnabled.Visible == true)
        {
            iCondition = (int)groupFilterUtil.enumConditionControlIndex.Condition_EqualsTrapsEnabled;
            nPossibleCondControlsSelected++;
        }

        if (this.tablerowConditionEqAndNotEq.Visible == true)
        {
            iCondition = (int)groupFilterUtil.enumConditionControlIndex.Condition_EqualAndNotEqual;
            // Only condition rows with a dropdown set strConditionSelection. The Equals variants
            // leave it empty.
            strConditionSelection = this.lst_ConditionBools.SelectedItem.Value;
            nPossibleCondControlsSelected++;
        }

        if (this.tablerowConditionStrings.Visible == true)
        {
            iCondition = (int)groupFilterUtil.enumConditionControlIndex.Condition_Strings;
            strConditionSelection = this.lst_ConditionStrings.SelectedItem.Value;
            nPossibleCondControlsSelected++;
        }

        if (this.tablerowConditionDefaultedStrings.Visible == true)
        {
            iCondition = (int)groupFilterUtil.enumConditionControlIndex.Condition_DefaultedStrings;
            strConditionSelection = this.lst_ConditionDefaultedStrings.SelectedItem.Value;
            nPossibleCondControlsSelected++;
        }

        if (this.tablerowConditionNumbers.Visible == true)
        {
            iCondition = (int)groupFilterUtil.enumConditionControlIndex.Condition_Numbers;
            strConditionSelection = this.lst_ConditionNumbers.SelectedItem.Value;
            nPossibleCondControlsSelected++;
        }

        if (this.tablerowConditionDates.Visible == true)
        {
            iCondition = (int)groupFilterUtil.enumConditionControlIndex.Condition_Dates;
            strConditionSelection = this.lst_ConditionDates.SelectedItem.Value;
            nPossibleCondControlsSelected++;
        }

        // Zero visible condition rows happens for a field type the switch does not handle. Such a
        // variable cannot be saved.
        if (1 != nPossibleCondControlsSelected)
            return false;

        // .. now determine the Value being tested against
        if (this.tablerowValueBool.Visible == true)
        {
            strValue = this.lst_ValueBool.SelectedItem.Value;
        }

        else if (this.tablerowValueTriState.Visible == true)
        {
            strValue = this.lst_ValueTriState.SelectedItem.Value;
        }

        else if (this.tablerowValueTrapsEnabled.Visible == true)
        {
            strValue = this.lst_ValueTrapsEnabled.SelectedItem.Value;
        }

        else if (this.tablerowValueString.Visible == true)
        {
            // ValidateTopLevel trims the text box in place and returns the trimmed entry through
            // strValue.
            if (!ValidateTopLevel(strVariable, iCondition, strConditionSelection, ref this.txt_ValueString, ref strValue, ref this.validTxtValueString))
                return false;
        }

        else if (this.tablerowValueStringWithAge.Visible == true)
        {
            if (!ValidateTopLevel(strVariable, iCondition, strConditionSelection, ref this.txt_ValueStringAge, ref strValue, ref this.validTxtValueStringAge))
                return false;

            // The stored form is "amount,unit", with the unit values from Setup_FilterExpressions
            // (0 minutes, 1 hours, 2 days). For example, 5 hours is stored as "5,1". The edit path
            // splits on the comma and expects both parts.
            strValue = strValue + "," + this.lst_ValueAgeUnits.SelectedItem.Value;
        }

        else if (this.tablerowValueStringRegExp.Visible == true)
        {
            if (!ValidateTopLevel(strVariable, iCondition, strConditionSelection, ref this.txt_ValueStringRegExp, ref strValue, ref this.validTxtValueStringRegExp))
                return false;
        }

        else if (this.tablerowValueDate.Visible == true)
        {
            // Validate first date...
            int ii;

            // Both date validators are reset first, so a message from an earlier postback does not
            // remain once the dates are corrected.
            this.validDate.IsValid = true;

            // The value is built as "year,month,day" and AppendMinutes adds four time parts,
            // giving seven comma-separated numbers per date.
            strValue = (lst_ValueDate_Year.SelectedItem.Value + "," + lst_ValueDate_Month.SelectedItem.Value + "," + lst_ValueDate_Day.SelectedItem.Value);
            AppendMinutes(strConditionSelection, ref strValue, true);
            // The day list offers 1 to 31 for every month. A day that does not exist in the chosen
            // month can only be caught by this conversion.
            if (!gUtil.UtilConvertDates(strValue, false, ref dtarDates, ref iarDateTime))
            {
                this.validDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATE"), IconType.IconType_Warning);
                this.validDate.IsValid = false;
            }

            // Validate second date (potentially)...
            this.validDate2.IsValid = true;

            // The second date is appended only for the range condition ("0"). The stored value
            // then has fourteen numbers, and UtilConvertDates is called with true to read both.
            if (this.tablerowValueDate2.Visible == true)
            {
                strValue = strValue + "," + lst_ValueDate2_Year.SelectedItem.Value + "," + lst_ValueDate2_Month.SelectedItem.Value + "," + lst_ValueDate2_Day.SelectedItem.Value;
                AppendMinutes(strConditionSelection, ref strValue, false);

                if (gUtil.UtilConvertDates(strValue, true, ref dtarDates, ref iarDateTime))
                {
                    // Second date must be greater than the first one!
                    ii = DateTime.Compare(dtarDates[0], dtarDates[1]);

                    // Equal instants are rejected as well. For a range, the first date gets
                    // 0:00:00.000 and the second 23:59:59.999, so a range within a single day
                    // still passes.
                    if (ii >= 0)
                    {
                        this.validDate2.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FIRST_DATE_MUST"), IconType.IconType_Warning);
                        this.validDate2.IsValid = false;
                    }
                }
                else
                {
                    this.validDate2.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATE"), IconType.IconType_Warning);
                    this.validDate2.IsValid = false;
                }
            }

            // Make sure that there are no date validation problems...
            if ((this.validDate.IsValid == false) || (this.validDate2.IsValid == false))
                return false;
        }

        else if (this.tablerowPRINTERSTATUS.Visible == true)
        {
            validPRINTERSTATUS.IsValid = true;

            // Multi-select list values are stored as a comma list such as "1,3". An empty string
            // means nothing was picked.
            strValue = GetListBoxSelectionValues(ref this.lst_ValuePRINTERSTATUS);
            validPRINTERSTATUS.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validPRINTERSTATUS.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validPRINTERSTATUS.IsValid = false;
                return false;
            }
        }

        else if (this.tableLangCountry.Visible == true)
        {
            validLANG.IsValid = true;
            validCOUNTRY.IsValid = true;

            // The language check runs on the language part alone, before the country part is
            // appended.
            strValue = GetListBoxSelectionValues(ref this.lst_ValueLANG);
            validLANG.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validLANG.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validLANG.IsValid = false;
                return false;
            }
            // separate PRINTER-LANG from PRINTER-COUNTRY strings with the pipe character
            string strCountrySelection = GetListBoxSelectionValues(ref this.lst_ValueCOUNTRY);
            // Stored as "languages|countries", for example "1,2|5". The edit path splits on the
            // pipe to fill the two list boxes.
            strValue = strValue + "|" + strCountrySelection;

            validCOUNTRY.IsValid = true;
            if (strCountrySelection.Length == 0)
            {
                this.validCOUNTRY.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validCOUNTRY.IsValid = false;
                return false;
            }
        }

        else if (this.tablerowQSTATUS.Visible == true)
        {
            validQSTATUS.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueQSTATUS);
            validQSTATUS.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validQSTATUS.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validQSTATUS.IsValid = false;
                return false;
            }
        }

        else if (this.tablerowDISCOVERYMETHOD.Visible == true)
        {
            validDISCOVERYMETHOD.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueDISCOVERYMETHOD);
            validDISCOVERYMETHOD.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validDISCOVERYMETHOD.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validDISCOVERYMETHOD.IsValid = false;
                return false;
            }
        }

        else if (this.tablerowDISCOVERYTYPE.Visible == true)
        {
            validDISCOVERYTYPE.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueDISCOVERYTYPE);
            validDISCOVERYTYPE.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validDISCOVERYTYPE.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validDISCOVERYTYPE.IsValid = false;
                return false;
            }
        }
        else if (this.tablerowDisplayLowSupply.Visible == true)
        {
            validDisplayLowSupply.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueDisplayLowSupply);
            validDisplayLowSupply.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validDisplayLowSupply.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validDisplayLowSupply.IsValid = false;
                return false;
            }
        }

        else if (this.tablerowPRINTERTYPE.Visible == true)
        {
            validPRINTERTYPE.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValuePRINTERTYPE);
            validPRINTERTYPE.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validPRINTERTYPE.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validPRINTERTYPE.IsValid = false;
                return false;
            }
        }


        else if (this.tablerowMARKINGTECH.Visible == true)
        {
            validMARKINGTECH.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueMARKINGTECH);
            validMARKINGTECH.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validMARKINGTECH.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validMARKINGTECH.IsValid = false;
                return false;
            }
        }

        else if (this.tablerowOSTYPE.Visible == true)
        {
            validOSTYPE.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueOSTYPE);
            validOSTYPE.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validOSTYPE.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validOSTYPE.IsValid = false;
                return false;
            }
        }

        else if (this.tablerowMANUF.Visible == true)
        {
            validMANUF.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueMANUF);
            validMANUF.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validMANUF.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validMANUF.IsValid = false;
                return false;
            }
        }
        else if (this.tableIconValues.Visible == true)
        {
            validOK.IsValid = true;
            validWarning.IsValid = true;
            validError.IsValid = true;
            validIgnored.IsValid = true;
            validUnsupported.IsValid = true;
            validNonnet.IsValid = true;
            validUnknown.IsValid = true;

            // Each check box contributes one bit. For example, OK and Error give 1 | 4 = 5, which
            // is stored as the decimal string "5". The edit path tests the same bits, so the bit
            // values must match in both places.
            int iIconValues = 0;
            if (chkOK.Checked == true)
            {
                iIconValues |= 1;
            }
            if (chkWarning.Checked == true)
            {
                iIconValues |= 2;
            }
            if (chkError.Checked == true)
            {
                iIconValues |= 4;
            }
            if (chkIgnored.Checked == true)
            {
                iIconValues |= 8;
            }
            if (chkUnsupported.Checked == true)
            {
                iIconValues |= 16;
            }
            if (chkNonnet.Checked == true)
            {
                iIconValues |= 32;
            }
            if (chkUnknown.Checked == true)
            {
                iIconValues |= 64;
            }

            // With no box checked, all validators are marked invalid so each one shows its marker.
            // The message text is placed only on the first.
            if (iIconValues == 0)
            {
                this.validOK.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_OPTION"), IconType.IconType_Warning);
                validOK.IsValid = false;
                validWarning.IsValid = false;
                validError.IsValid = false;
                validIgnored.IsValid = false;
                validUnsupported.IsValid = false;
                validNonnet.IsValid = false;
                validUnknown.IsValid = false;
                return false;
            }
            else
            {
                strValue = iIconValues.ToString();
            }
        }
        else if (this.tableFaxScanIconValues.Visible == true)
        {
            validFaxScanOK.IsValid = true;
            validFaxScanWarning.IsValid = true;
            validFaxScanError.IsValid = true;
            validFaxScanUnknown.IsValid = true;

            // Uses the same bit scheme as the icon values, over four boxes (1, 2, 4, 8). For
            // example, Warning and Unknown are stored as "10".
            int iFaxScanIconValues = 0;
            if (chkFaxScanOK.Checked == true)
            {
                iFaxScanIconValues |= 1;
            }
            if (chkFaxScanWarning.Checked == true)
            {
                iFaxScanIconValues |= 2;
            }
            if (chkFaxScanError.Checked == true)
            {
                iFaxScanIconValues |= 4;
            }
            if (chkFaxScanUnknown.Checked == true)
            {
                iFaxScanIconValues |= 8;
            }

            if (iFaxScanIconValues == 0)
            {
                this.validFaxScanOK.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_OPTION"), IconType.IconType_Warning);
                validFaxScanOK.IsValid = false;
                validFaxScanWarning.IsValid = false;
                validFaxScanError.IsValid = false;
                validFaxScanUnknown.IsValid = false;
                return false;
            }
            else
            {
                strValue = iFaxScanIconValues.ToString();
            }
        }
        else if (this.tableFINISHING.Visible == true)
        {
            validStaple.IsValid = true;
            validPunch.IsValid = true;
            validBind.IsValid = true;
            validFold.IsValid = true;
            validTrim.IsValid = true;
            validDieCut.IsValid = true;
            validPerforate.IsValid = true;
            validSlit.IsValid = true;
            validSeparationCut.IsValid = true;
            validImprint.IsValid = true;
            validWrap.IsValid = true;
            validBand.IsValid = true;
            validEnvelope.IsValid = true;
            validStack.IsValid = true;
            validSheetRotate.IsValid = true;
            validInsert.IsValid = true;
            validOther.IsValid = true;

            // The finishing bits come from Finishing.TurnOptionOn. The edit path decodes them with
            // Finishing.IsFinisherOptionPresent, so the two must stay paired.
            int nFinishing = 0;
            if (this.chkStaple.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_STAPLER);
            }

            if (this.chkPunch.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_PUNCH);
            }

            if (this.chkBind.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_BIND);
            }

            if (this.chkFold.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_FOLD);
            }

            if (this.chkTrim.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_TRIM);
            }

            if (this.chkDieCut.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_DIECUT);
            }

            if (this.chkPerforate.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_PERFORATE);
            }

            if (this.chkSlit.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_SLIT);
            }

            if (this.chkSeparationCut.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_SEPARATIONCUT);
            }

            if (this.chkImprint.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_IMPRINT);
            }

            if (this.chkWrap.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_WRAP);
            }

            if (this.chkBand.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_BAND);
            }

            if (this.chkEnvelope.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_ENVELOPE);
            }

            if (this.chkStack.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_STACK);
            }

            if (this.chkSheetRotate.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_SHEETROTATE);
            }

            if (this.chkInsert.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_INSERT);
            }

            if (this.chkOther.Checked == true)
            {
                Finishing.TurnOptionOn(ref nFinishing, FinishingDeviceType.FNST_OTHER);
            }

            if (nFinishing == 0)
            {
                this.validStaple.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_OPTION"), IconType.IconType_Warning);
                validStaple.IsValid = false;
                validPunch.IsValid = false;
                validBind.IsValid = false;
                validFold.IsValid = false;
                validTrim.IsValid = false;
                validDieCut.IsValid = false;
                validPerforate.IsValid = false;
                validSlit.IsValid = false;
                validSeparationCut.IsValid = false;
                validImprint.IsValid = false;
                validWrap.IsValid = false;
                validBand.IsValid = false;
                validEnvelope.IsValid = false;
                validStack.IsValid = false;
                validSheetRotate.IsValid = false;
                validInsert.IsValid = false;
                validOther.IsValid = false;
                return false;
            }
            else
            {
                strValue = nFinishing.ToString();
            }
        }
        else if (this.tableQPortTypes.Visible == true)
        {
            // QPortTypes
            validQPortTypeUnknown.IsValid = true;
            validQPortTypeOther.IsValid = true;
            validQPortTypeTCPIP.IsValid = true;
            validQPortTypeLPTCOM.IsValid = true;
            validQPortTypeUSB.IsValid = true;
            validQPortTypeFAX.IsValid = true;

            // The QPortType enum values are ORed together. The edit path tests the same enum
            // values.
            int iQPortTypes = 0;
            if (chkQPortTypeUnknown.Checked == true)
            {
                iQPortTypes |= (int)QPortType.QPORTTYPE_UNKNOWN;
            }
            if (chkQPortTypeOther.Checked == true)
            {
                iQPortTypes |= (int)QPortType.QPORTTYPE_OTHER;
            }
            if (chkQPortTypeTCPIP.Checked == true)
            {
                iQPortTypes |= (int)QPortType.QPORTTYPE_TCPIP;
            }
            if (chkQPortTypeLPTCOM.Checked == true)
            {
                iQPortTypes |= (int)QPortType.QPORTTYPE_LPTCOM;
            }
            if (chkQPortTypeUSB.Checked == true)
            {
                iQPortTypes |= (int)QPortType.QPORTTYPE_USB;
            }
            if (chkQPortTypeFAX.Checked == true)
            {
                iQPortTypes |= (int)QPortType.QPORTTYPE_FAX;
            }
            if (iQPortTypes == 0)
            {
                this.validQPortTypeUnknown.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_OPTION"), IconType.IconType_Warning);
                validQPortTypeUnknown.IsValid = false;
                validQPortTypeOther.IsValid = false;
                validQPortTypeTCPIP.IsValid = false;
                validQPortTypeLPTCOM.IsValid = false;
                validQPortTypeUSB.IsValid = false;
                validQPortTypeFAX.IsValid = false;
                return false;
            }
            else
            {
                strValue = iQPortTypes.ToString();
            }
        }
        else if (this.tablerowAMRRegistrationStatus.Visible == true)
        {
            validAMRRegistrationStatus.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueAMRRegistrationStatus);
            validAMRRegistrationStatus.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validAMRRegistrationStatus.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validAMRRegistrationStatus.IsValid = false;
                return false;
            }
        }
        else if (this.tablerowDeviceAccountingStatus.Visible == true)
        {
            validDeviceAccountingStatus.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueDeviceAccountingStatus);
            validDeviceAccountingStatus.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validDeviceAccountingStatus.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validDeviceAccountingStatus.IsValid = false;
                return false;
            }
        }
        else if (this.tablerowDISCOVERYPROTOCOL.Visible == true)
        {
            validDISCOVERYPROTOCOL.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueDISCOVERYPROTOCOL);
            validDISCOVERYPROTOCOL.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validDISCOVERYPROTOCOL.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validDISCOVERYPROTOCOL.IsValid = false;
                return false;
            }
        }
        else if (this.tablerowIPSOURCE.Visible == true)
        {
            validIPSOURCE.IsValid = true;

            strValue = GetListBoxSelectionValues(ref this.lst_ValueIPSOURCE);
            validIPSOURCE.IsValid = true;
            if (strValue.Length == 0)
            {
                this.validIPSOURCE.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.IconType_Warning);
                this.validIPSOURCE.IsValid = false;
                return false;
            }
        }
        else if (iCondition == (int)groupFilterUtil.enumConditionControlIndex.Condition_Strings)
        {
            if (strConditionSelection.Equals("7") || strConditionSelection.Equals("8"))
            {
                strValue = "";
            }
        }

        if (blNeedANDorOR == true)
        {
            // We need to write the contents...
            DataRow rTmp = this.groupFilterTmpTable.NewRow();

            // New rows take the current row count as their id, keeping ids equal to row positions
            // 0..n-1. BindRepeaterToData relies on this when it calls Rows.Find(ii).
            rTmp[ "gf_rowID" ] = this.groupFilterTmpTable.Rows.Count;
            rTmp[ "gf_rowOperatorIndex" ] = strANDorOR;
            // New rows start with no parentheses. They are set afterwards through the repeater
            // dropdowns.
            rTmp[ "gf_leftParens" ] = 0;
            rTmp[ "gf_variableIndex" ] = strVariable;
            rTmp[ "gf_conditionControlIndex" ] = iCondition;
            rTmp[ "gf_conditionControlSelectedIndex" ] = strConditionSelection;
            rTmp[ "gf_value" ] = strValue;
            rTmp[ "gf_rightParens" ] = 0;

            this.groupFilterTmpTable.Rows.Add( rTmp );
        }
        else
        {
            // We just need to change what we are modifying...
            this.groupFilterTmpTable.Rows[iGroupFilterRowID]["gf_rowOperatorIndex"] = strANDorOR;
            this.groupFilterTmpTable.Rows[iGroupFilterRowID]["gf_variableIndex"] = strVariable;
            this.groupFilterTmpTable.Rows[iGroupFilterRowID]["gf_conditionControlIndex"] = iCondition;
            this.groupFilterTmpTable.Rows[iGroupFilterRowID]["gf_conditionControlSelectedIndex"] = strConditionSelection;
            this.groupFilterTmpTable.Rows[iGroupFilterRowID]["gf_value"] = strValue;
        }
        string strBuildResourceUrl = Page.ResolveUrl("~/images/");
        // Receives the table by ref along with the resolved images folder URL.
        gUtil.TransmogrifyToDisplayVals(ref this.groupFilterTmpTable, true, strBuildResourceUrl);

        this.Session[cstrGROUPFILTERTMP_TABLE] = null;
        this.Session[cstrGROUPFILTERTMP_TABLE] = this.groupFilterTmpTable;
        // Clearing the row id means a repeated save without a new add or edit is refused at the
        // row-id check.
        this.Session[cstrROWID] = null;

        return true;
    }

    // AppendMinutes
    //
    // This function will append the start or end of the day to the supplied value for evaluation.
    //
    // Parameters:
    //  string  strConditionControlSelectedIndex    Value of Calendar Arithmetic Control
    //  string  strTmp  yyyy,mm,dd,h,m,s,ms [24 hour clock]
    //  bool    blDate1 true OR false (for the range condition: 12:00:00.000 AM if true, 11:59:59.999 PM else)
    //
    // Returns:
    //  Nothing
    protected void AppendMinutes(string strConditionControlSelectedIndex, ref string strTmp, bool blDate1)
    {
        if (strConditionControlSelectedIndex == "0")
        {
            strTmp = strTmp + ((blDate1 == true) ? ",0,0,0,0" : ",23,59,59,999");
        }
        else
        {
            if ((strConditionControlSelectedIndex == "1") || (strConditionControlSelectedIndex == "4"))
            {
                strTmp = strTmp + ",0,0,0,0";
            }
            else if ((strConditionControlSelectedIndex == "2") || (strConditionControlSelectedIndex == "3"))
            {
                strTmp = strTmp + ",23,59,59,999";
            }
        }
    }

    // GetListBoxSelectionValues
    //
    // This function will return a comma delimited string of the Value
    // members of a list box.
    //
    // Parameters:
    //  ListBox &lb  == Preferences ListBox Member
    //
    // Returns:
    //  string == value ==>  "1,2,3,..."
    protected string GetListBoxSelectionValues(ref System.Web.UI.WebControls.ListBox lb)
    {
        string strReturnValue = "";

        for (int ii = 0; ii < lb.Items.Count; ii++)
        {
            if (lb.Items[ii].Selected == true)
            {
                strReturnValue = strReturnValue + lb.Items[ii].Value + ",";
            }
        }

        if (strReturnValue.Length > 0)
        {
            // Drops the trailing comma left by the loop.
            strReturnValue = strReturnValue.Remove(strReturnValue.Length - 1, 1);
        }

        return strReturnValue;
    }

    // ValidateTopLevel
    //
    // This function will set the validator's state to False in the event of
    // an invalid entry...then it will set an error message and attach it
    //
    // Parameters:
    //  strVariableSelected             Selected variable
    //  iConditionControlInUse          Condition control in use
    //  strConditionControlSelection    Selected condition
    //  txtBoxVisible                   Text box holding the entry
    //  strUserEnteredValue             Receives the trimmed entry
    //  validatorInUse                  Validator to report problems on
    //
    // Returns:
    //  true OR false
    //      
    protected bool ValidateTopLevel(string strVariableSelected, int iConditionControlInUse, string strConditionControlSelection, ref System.Web.UI.WebControls.TextBox txtBoxVisible, ref string strUserEnteredValue, ref System.Web.UI.WebControls.CustomValidator validatorInUse)
    {
        bool isValid;
        string strValidationResult;

        // Reset first so a failure from an earlier postback is cleared on success.
        validatorInUse.IsValid = true;

        // Pull in the entered value
        strUserEnteredValue = txtBoxVisible.Text;
        strUserEnteredValue = strUserEnteredValue.Trim();
        // The trimmed text is written back, so the box shows exactly what is validated and stored.
        txtBoxVisible.Text = strUserEnteredValue;

        groupFilterUtil gfUtil = new groupFilterUtil(GS, LangObject, LangID);
        gfUtil.GS = GS;

        if ((iConditionControlInUse == (int)groupFilterUtil.enumConditionControlIndex.Condition_Strings) ||
            (iConditionControlInUse == (int)groupFilterUtil.enumConditionControlIndex.Condition_DefaultedStrings))
        {
            isValid = gfUtil.ValidateEntries(strVariableSelected, strUserEnteredValue, strConditionControlSelection.Equals(groupFilterUtil.UtilCONDSTRINGSWildCardIndex), out strValidationResult);
        }
        else
        {
            isValid = gfUtil.ValidateEntries(strVariableSelected, strUserEnteredValue, false, out strValidationResult);
        }

        // Complain about an invalid value
        if (isValid == false)
        {
            // strValidationResult is used as a language resource key, not as the message text.
            validatorInUse.ErrorMessage = genErrorText(LangObject.getString(LangID, strValidationResult), IconType.IconType_Warning);
            validatorInUse.IsValid = false;
        }

        return isValid;
    }

    // SelectListBoxItemsByValueString (STRING)
    //
    // This function will select the elements in the listbox that match
    // those in the supplied string (delimited by commas).
    //
    // Parameters:
    //  strValue        String of CSV values
    //  ListBox &lb     ListBox pointer
    // 
    protected void SelectListBoxItemsByValueString(string strValue, ref System.Web.UI.WebControls.ListBox lb)
    {
        char[] charArr = new char[1];
        charArr[0] = ',';
        String[] astrSubStrings = strValue.Split(charArr);

        // Starts from no selection so items selected earlier are not carried over.
        lb.SelectedIndex = -1;
        for (int ii = 0; ii < astrSubStrings.Length; ii++)
        {
            ListItem li = lb.Items.FindByValue(astrSubStrings[ii]);
            if (li == null)
            {
                //0020424: Filter Gallery: Print Report does not print devices that match all of the selected filters
                //Select none if an item label not found
                lb.SelectedIndex = -1;
            }
            else
            {
                lb.Items[lb.Items.IndexOf(li)].Selected = true;
            }
        }
    }

    // SelectDDListItemByValue
    //
    // This function will select an item in a drop down list by the supplied
    // value.
    //
    // Parameters:
    //  DropDownList &ddl   DropDownList Pointer
    //  string strSearchValue   Value to locate
    //
    protected void SelectDDListItemByValue(ref System.Web.UI.WebControls.DropDownList ddl, string strSearchValue)
    {
        // Select the first entry when no value is supplied...
        if ((strSearchValue == null) || (strSearchValue.Length == 0))
        {
            ddl.SelectedIndex = 0;
            return;
        }

        ListItem li = ddl.Items.FindByValue(strSearchValue);
        if (li == null)
        {
            ddl.SelectedIndex = 0;
            return;
        }

        ddl.SelectedIndex = ddl.Items.IndexOf(li);
    }

    // BindRepeaterToData
    protected void BindRepeaterToData()
    {
        DataTable dtTmp = null;
        if (Session[cstrGROUPFILTERTMP_TABLE] != null)
            dtTmp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];

        // Verify that a valid table exists...
        if ((dtTmp == null))
            return;

        ExpressionRepeater.DataSource = dtTmp;
        ExpressionRepeater.DataBind();

        // Now, postprocess the sub-controls
        for (int ii = 0; ii < ExpressionRepeater.Items.Count; ii++)
        {
            RepeaterItem ri = ExpressionRepeater.Items[ii];

            if (ri != null)
            {
                // Was the operator control present?  If so, manipulate it...
                Control cTmp = ri.FindControl("lstANDorOROperator");
                if (cTmp != null)
                {
                    DropDownList ddlTmp = (DropDownList)cTmp;
                    // The first row's operator dropdown is offered only when CWWPro is set;
                    // otherwise it is hidden. GetRepeaterExpressionOperators reads it back under
                    // the same condition.
                    if (ii == 0)
                    {
                        // As long as we are integrated with CWWPro, this is correct.
                        if (CWWPro == true)
                        {
                            UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_AndOrOperators_First, ref ddlTmp);
                        }
                        else
                        {
                            ddlTmp.Visible = false;
                        }
                    }
                    else
                    {
                        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_AndOrOperators, ref ddlTmp);
                    }

                    // Rows.Find looks up by primary key, so the table needs gf_rowID as its key
                    // with ids matching repeater positions.
                    DataRow rwTmp = dtTmp.Rows.Find(ii);
                    SelectDDListItemByValue(ref ddlTmp, (string)rwTmp["gf_rowOperatorIndex"]);
                }

                // Was the left hand parens control present?  If so, manipulate it...
                cTmp = ri.FindControl("lstLeftParens");
                if (cTmp != null)
                {
                    DropDownList ddlTmp = (DropDownList)cTmp;
                    UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_LeftParens, ref ddlTmp);
                    DataRow rwTmp = dtTmp.Rows.Find(ii);
                    SelectDDListItemByValue(ref ddlTmp, (rwTmp["gf_leftParens"]).ToString());
                }

                // Was the t'other hand parens control present?  If so, manipulate it...
                cTmp = ri.FindControl("lstRightParens");
                if (cTmp != null)
                {
                    DropDownList ddlTmp = (DropDownList)cTmp;
                    UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_RightParens, ref ddlTmp);
                    DataRow rwTmp = dtTmp.Rows.Find(ii);
                    SelectDDListItemByValue(ref ddlTmp, (rwTmp["gf_rightParens"]).ToString());
                }
            }
        }
    }

    // GetRepeaterExpressionOperators
    //
    // This function will update the datasource based upon the available
    // expression operator controls currently bound to the repeater on
    // the screen.
    //
    // Parameters:
    //  Nothing
    //
    // Returns:
    //  Nothing
    // 
    protected void GetRepeaterExpressionOperators()
    {
        DataTable dtTmp = null;
        if (Session[cstrGROUPFILTERTMP_TABLE] != null)
            dtTmp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];

        // Verify that a valid table exists...
        if (dtTmp == null)
            return;

        // Verify that we saved off at least on row...
        if (dtTmp.Rows.Count == 0)
            return;

        for (int ii = 0; ii < ExpressionRepeater.Items.Count; ii++)
        {
            RepeaterItem ri = ExpressionRepeater.Items[ii];

            if (ri != null)
            {
                // Find the row id...
                Control c = ri.FindControl("rowID");
                if (c != null)
                {
                    Obrefen.Gardetra.WidgetsServerControls.StyledLabel c2 = (Obrefen.Gardetra.WidgetsServerControls.StyledLabel)c;

                    // The label text must parse as an integer row id.
                    int iRowID = int.Parse(c2.Text);

                    // Was the operator control present?  If so, manipulate it...
                    if ((this.CWWPro == true) || (ii > 0))
                    {
                        c = ri.FindControl("lstANDorOROperator");
                        if (c != null)
                        {
                            DropDownList ddlTmp = (DropDownList)c;
                            DataRow rwTmp = dtTmp.Rows.Find(iRowID);
                            rwTmp["gf_rowOperatorIndex"] = ddlTmp.SelectedItem.Value;
                        }
                    }

                    // Was the left parens control present?  If so, manipulate it...
                    c = ri.FindControl("lstLeftParens");
                    if (c != null)
                    {
                        DropDownList ddlTmp = (DropDownList)c;
                        DataRow rwTmp = dtTmp.Rows.Find(iRowID);
                        rwTmp["gf_leftParens"] = int.Parse(ddlTmp.SelectedItem.Value);
                    }

                    // Was the t'other parens control present?  If so, manipulate it...
                    c = ri.FindControl("lstRightParens");
                    if (c != null)
                    {
                        DropDownList ddlTmp = (DropDownList)c;
                        DataRow rwTmp = dtTmp.Rows.Find(iRowID);
                        rwTmp["gf_rightParens"] = int.Parse(ddlTmp.SelectedItem.Value);
                    }
                }
            }
        }
        this.Session[cstrGROUPFILTERTMP_TABLE] = null;
        this.Session[cstrGROUPFILTERTMP_TABLE] = dtTmp;
    }

    // EnableConfigureFilterControls
    //
    // This function will enable or disable the controls in the Configure
    // Filter Expression Control based upon the state of blEnable.
    //
    // Parameters:
    //  bool    blEnable    true => Enable   false => Disable
    //
    // Returns:
    //  Nothing
    //
    protected void EnableConfigureFilterControls(bool blEnable)
    {
        DataTable dtTmp = null;
        dtTmp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];

        // Verify that a valid table exists...
        if ((dtTmp == null))
            return;

        trNewExpression.Visible = (blEnable == false);

        // These check-box tables are hidden here as well as the new-expression row. When showing,
        // EnableFilterExpressionControls below decides which of them stays visible.
        tableIconValues.Visible = (blEnable == false);
        tableFaxScanIconValues.Visible = (blEnable == false);
        tableFINISHING.Visible = (blEnable == false);
        tableQPortTypes.Visible = (blEnable == false);

        if (blEnable == false)
            EnableFilterExpressionControls();
    }

    // EnableFilterExpressionControls
    //
    // This function will show only the Filter Expression controls that fit the
    // selected variable and condition.
    //
    // Parameters:
    //  Nothing
    //
    // Returns:
    //  Nothing
    //
    protected void EnableFilterExpressionControls()
    {
        groupFilterUtil gUtil = null;
        gUtil = new groupFilterUtil(GS, LangObject, LangID);
        gUtil.GS = GS;
        if (gUtil == null)
            return;

        // Everything shown depends on this variable's field type, so lst_Variable must already be
        // loaded and have a selection.
        string strTmp = this.lst_Variable.SelectedItem.Value;
        groupFilterUtil.enumFieldType ft = gUtil.UtilVariablesTableGetTypeByValue(strTmp);

        // Disable all the controls except those of interest...
        this.tablerowConditionEquals.Visible = false;
        this.tablerowConditionEqualsTriState.Visible = false;
        this.tablerowConditionEqualsTrapsEnabled.Visible = false;

        this.tablerowConditionEqAndNotEq.Visible = false;
        this.tablerowConditionStrings.Visible = false;
        this.tablerowConditionDefaultedStrings.Visible = false;

        this.tablerowConditionNumbers.Visible = false;
        this.tablerowConditionDates.Visible = false;

        this.tablerowValueBool.Visible = false;
        this.tablerowValueTriState.Visible = false;
        this.tablerowValueTrapsEnabled.Visible = false;
        this.tablerowValueString.Visible = false;
        this.tablerowValueStringRegExp.Visible = false;
        this.tablerowValueStringWithAge.Visible = false;

        this.tablerowValueDate.Visible = false;
        this.tablerowValueDate2.Visible = false;
        
        this.tablerowPRINTERSTATUS.Visible = false;

        this.tableLangCountry.Visible = false;

        this.tablerowQSTATUS.Visible = false;

        this.tablerowDISCOVERYMETHOD.Visible = false;

        this.tablerowDisplayLowSupply.Visible = false;

        this.tablerowDISCOVERYTYPE.Visible = false;

        this.tablerowPRINTERTYPE.Visible = false;

        this.tablerowMARKINGTECH.Visible = false;

        this.tablerowOSTYPE.Visible = false;

        this.tablerowMANUF.Visible = false;

        this.tableIconValues.Visible = false;
        this.tableFaxScanIconValues.Visible = false;
        this.tableFINISHING.Visible = false;
        this.tableQPortTypes.Visible = false;

        this.tablerowAMRRegistrationStatus.Visible = false;
        this.tablerowDISCOVERYPROTOCOL.Visible = false;
        this.tablerowIPSOURCE.Visible = false;
        this.tablerowDeviceAccountingStatus.Visible = false;

        string strCondition;

        // Field types not listed here leave every row hidden, and FilterExprSAVE then refuses to
        // save.
        switch (ft)
        {
            case groupFilterUtil.enumFieldType.BOOL:
                this.tablerowConditionEquals.Visible = true;
                this.tablerowValueBool.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.TRISTATE:
                this.tablerowConditionEqualsTriState.Visible = true;
                this.tablerowValueTriState.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.TRAPSENABLED:
                this.tablerowConditionEqualsTrapsEnabled.Visible = true;
                this.tablerowValueTrapsEnabled.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.STRING:
            case groupFilterUtil.enumFieldType.STRING_WITHAGE:
            case groupFilterUtil.enumFieldType.MULTISTRING:
                this.tablerowConditionStrings.Visible = true;
                strCondition = this.lst_ConditionStrings.SelectedItem.Value;

                if (strCondition.Equals("6"))
                {
                    this.tablerowValueStringRegExp.Visible = true;
                    // A pattern entry may be up to twice the variable's width. For example, a
                    // 32-wide field allows 64 characters.
                    this.txt_ValueStringRegExp.MaxLength = gUtil.UtilVariablesTableGetWidthByValue(strTmp) * 2;
                }
                else if (strCondition.Equals("7") || strCondition.Equals("8"))
                {
                    // Conditions "7" and "8" take no value, so no value row is shown.
                    break;
                }
                else
                {
                    this.tablerowValueString.Visible = true;
                    this.txt_ValueString.MaxLength = gUtil.UtilVariablesTableGetWidthByValue(strTmp);
                }
                break;
            case groupFilterUtil.enumFieldType.DEFAULTEDSTRING:
                this.tablerowConditionDefaultedStrings.Visible = true;
                strCondition = this.lst_ConditionDefaultedStrings.SelectedItem.Value;

                if (strCondition.Equals("6"))
                {
                    this.tablerowValueStringRegExp.Visible = true;
                    this.txt_ValueStringRegExp.MaxLength = gUtil.UtilVariablesTableGetWidthByValue(strTmp) * 2;
                }
                else if (strCondition.Equals("7") || strCondition.Equals("8"))
                {
                    break;
                }
                else
                {
                    this.tablerowValueString.Visible = true;
                    this.txt_ValueString.MaxLength = gUtil.UtilVariablesTableGetWidthByValue(strTmp);
                }
                break;

            case groupFilterUtil.enumFieldType.NUMBER:
            case groupFilterUtil.enumFieldType.NUMBER_WITHAGE:
                this.tablerowConditionNumbers.Visible = true;
                this.tablerowValueString.Visible = true;
                this.txt_ValueString.MaxLength = gUtil.UtilVariablesTableGetWidthByValue(strTmp);
                break;

            case groupFilterUtil.enumFieldType.NUMBER_STORESAGE:
                this.tablerowConditionNumbers.Visible = true;
                this.tablerowValueStringWithAge.Visible = true;
                this.txt_ValueStringAge.MaxLength = gUtil.UtilVariablesTableGetWidthByValue(strTmp);
                break;

            case groupFilterUtil.enumFieldType.DATE:
                this.tablerowConditionDates.Visible = true;
                this.tablerowValueDate.Visible = true;
                strCondition = this.lst_ConditionDates.SelectedItem.Value;
                // Only the range condition "0" needs the second date.
                if (strCondition.Equals("0"))
                {
                    this.tablerowValueDate2.Visible = true;
                }
                break;

            case groupFilterUtil.enumFieldType.PRINTERSTATUS:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowPRINTERSTATUS.Visible = true;
                break;
            case groupFilterUtil.enumFieldType.LANG_COUNTRY:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tableLangCountry.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.QUEUESTATUS:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowQSTATUS.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.DISCOVERYMETHOD:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowDISCOVERYMETHOD.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.DISCOVERYTYPE:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowDISCOVERYTYPE.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.PRINTERTYPE:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowPRINTERTYPE.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.TECHNOLOGYTYPE:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowMARKINGTECH.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.OS:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowOSTYPE.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.WORSTICON:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tableIconValues.Visible = true;
                break;
            case groupFilterUtil.enumFieldType.FAXSCANWORSTICON:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tableFaxScanIconValues.Visible = true;
                break;
            case groupFilterUtil.enumFieldType.FINISHINGCAPABILITIES:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tableFINISHING.Visible = true;
                break;
            case groupFilterUtil.enumFieldType.QPORTTYPES:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tableQPortTypes.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.AMRREGISTRATIONSTATUS:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowAMRRegistrationStatus.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.DISCOVERYPROTOCOL:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowDISCOVERYPROTOCOL.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.IPSOURCE:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowIPSOURCE.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.ACCOUNTINGSTATUS:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowDeviceAccountingStatus.Visible = true;
                break;

            case groupFilterUtil.enumFieldType.CONSUMABLELOWSUPPLYDISPLAY:
                this.tablerowConditionEqAndNotEq.Visible = true;
                this.tablerowDisplayLowSupply.Visible = true;
                break;
        }
    }


    // OnInit()
    //
    // Initialize this panel by loading controls, etc.
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        if (Request.QueryString["CSTaskType"] != null)
        {
            // Only the NewTask value is accepted. Any other value keeps Predefined.
            if (Request.QueryString["CSTaskType"] == ((int)CSTaskType.NewTask).ToString())
            {
                _CSTaskType = ((CSTaskType)Convert.ToInt32(Request.QueryString["CSTaskType"].ToString()));
            }
        }

        // The lists are filled only on the first request. Later postbacks rely on view state for
        // their items and selections.
        if (!(this.Page.IsPostBack))
        {
            Setup_FilterExpressions();

            // Were we editting?  Then enable/disable controls appropriately.
            if (Request.QueryString["EditType"] == ((int)enumEditType.Add).ToString())
            {
                // -1 marks an add for FilterExprSAVE.
                this.Session[cstrROWID] = -1;
                this.GroupID = "-1";
                this.EnableConfigureFilterControls(false);
            }

            if (Request.QueryString["EditType"] == ((int)enumEditType.Edit).ToString())
            {
                // RowID must be present and numeric for an edit, or parsing throws.
                int iRowIndex = int.Parse(Request.QueryString["RowID"].ToString());

                                
                this.GroupID = Request.QueryString["GroupID"];

                if (ExpressionRepeater_EditButton(iRowIndex))
                {
                    this.EnableConfigureFilterControls(false);
                    int rowId;
                    // The row id is stored only when the edit row loaded and RowID passes
                    // ValidateRequestData. Otherwise Save is refused because the Session row id is
                    // missing.
                    if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out rowId, Request.QueryString["RowID"]))
                        Session[cstrROWID] = rowId;
                }
            }
        }
    }


    // Setup_FilterExpressions
    //
    // Loads the lists of the filter expression controls and clears them.
    //
    // Parameters:
    //  Nothing
    //
    // Returns:
    //  Nothing.
    //
    private void Setup_FilterExpressions()
    {
        // Load the Variable List...
        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_Variables, ref this.lst_Variable);

        // Load the Predicate List...
        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_CondBool, ref this.lst_ConditionBools);

        // Load the Predicate List...
        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_CondString, ref this.lst_ConditionStrings);

        // Load the Predicate List...
        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_CondDefaultedString, ref this.lst_ConditionDefaultedStrings);

        // Load the Predicate List...
        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_CondNumber, ref this.lst_ConditionNumbers);

        // Load the Predicate List...
        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_CondDates, ref this.lst_ConditionDates);

        // Load the Value Controls

        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_ValueBool, ref this.lst_ValueBool);

        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_ValueTriState, ref this.lst_ValueTriState);

        UtilLoadDropList(groupFilterUtil.enumUtilMode.UtilMode_ValueTrapsEnabled, ref this.lst_ValueTrapsEnabled);

        // Load in days (1 through 31 -- irrespective of date)
        for (int ii = 1; ii <= 31; ii++)
        {
            this.lst_ValueDate_Day.Items.Add(new ListItem(ii.ToString(), ii.ToString()));
            this.lst_ValueDate2_Day.Items.Add(new ListItem(ii.ToString(), ii.ToString()));
        }

        // Load in months in names...
        string[] strarMonths = new string[12] { 
                                "SDE_JANUARY", 
                                "SDE_FEBRUARY",  
                                "SDE_MARCH",  
                                "SDE_APRIL",  
                                "SDE_MAY",  
                                "SDE_JUNE",  
                                "SDE_JULY",  
                                "SDE_AUGUST",  
                                "SDE_SEPTEMBER",  
                                "SDE_OCTOBER",  
                                "SDE_NOVEMBER",  
                                "SDE_DECEMBER"
        };

        // The month value is the number 1 to 12. The text is the localised name.
        for (int ii = 1; ii <= 12; ii++)
        {
            this.lst_ValueDate_Month.Items.Add(new ListItem(LangObject.getString(LangID, strarMonths[ii - 1]), ii.ToString()));
            this.lst_ValueDate2_Month.Items.Add(new ListItem(LangObject.getString(LangID, strarMonths[ii - 1]), ii.ToString()));
        }

        // Load in years ...
        int iYearNow = System.DateTime.Now.Year;
        // Five years centred on the current year. For example, with the current year Y the list is
        // Y-2 to Y+2.
        int[] iarYears = new int[5] { iYearNow - 2, iYearNow - 1, iYearNow, iYearNow + 1, iYearNow + 2 };
        for (int ii = 0; ii < 5; ii++)
        {
            this.lst_ValueDate_Year.Items.Add(new ListItem(iarYears[ii].ToString(), iarYears[ii].ToString()));
            this.lst_ValueDate2_Year.Items.Add(new ListItem(iarYears[ii].ToString(), iarYears[ii].ToString()));
        }

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_PRINTERSTATUS, ref this.lst_ValuePRINTERSTATUS);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_LANG, ref this.lst_ValueLANG);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_COUNTRY, ref this.lst_ValueCOUNTRY);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_QSTATUS, ref this.lst_ValueQSTATUS);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_DISCOVERYMETHOD, ref this.lst_ValueDISCOVERYMETHOD);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_DISCOVERYTYPE, ref this.lst_ValueDISCOVERYTYPE);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_PRINTERTYPE, ref this.lst_ValuePRINTERTYPE);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_MARKINGTECH, ref this.lst_ValueMARKINGTECH);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_OSTYPE, ref this.lst_ValueOSTYPE);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_DISCOVERYPROTOCOL, ref this.lst_ValueDISCOVERYPROTOCOL);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_IPSOURCE, ref this.lst_ValueIPSOURCE);

        // Not integrated into the groupfilterUtil object due to the dynamic nature of manufacturers
        Manufacturer mTmp = new Manufacturer(GS);
        this.lst_ValueMANUF.DataSource = mTmp.getAllManufacturersList();
        this.lst_ValueMANUF.DataTextField = "Text";
        this.lst_ValueMANUF.DataValueField = "Value";
        this.lst_ValueMANUF.DataBind();

        // These values, 0 to 2, are the unit part of the stored "amount,unit" age value.
        lst_ValueAgeUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MINUTES2"), "0"));
        lst_ValueAgeUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_HOURS"), "1"));
        lst_ValueAgeUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DAYS"), "2"));

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_AMRRegistrationStatus, ref this.lst_ValueAMRRegistrationStatus);

        UtilLoadListBox(groupFilterUtil.enumUtilMode.UtilMode_Value_DeviceAccountingStatus, ref this.lst_ValueDeviceAccountingStatus);

        // Not integrated into the groupfilterUtil object
        this.lst_ValueDisplayLowSupply.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DO_NOT_SUPPRESS1"), "0"));
        this.lst_ValueDisplayLowSupply.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SUPPRESS_WARNINGS"), "1"));
        this.lst_ValueDisplayLowSupply.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SUPPRESS_TONER_ONLY"), "2"));

        // Called after all lists are filled, since it sets SelectedIndex on them.
        ResetFilterExpressionControls();    // Clear fields
    }

    // UtilLoadListBox
    //
    // This object helps to managed the fill of a listbox from one of several possible sources.
    //
    // Parameters:
    //  enumMode    Source of the entries
    //  lb          ListBox to fill
    //
    protected void UtilLoadListBox(groupFilterUtil.enumUtilMode enumMode, ref System.Web.UI.WebControls.ListBox lb)
    {
        groupFilterUtil gUtil = null;
        gUtil = new groupFilterUtil(GS, LangObject, LangID);
        gUtil.GS = GS;
        if (gUtil == null)
            return;

        lb.DataSource = gUtil.UtilGetDropListCollection(enumMode, this.LangID);
        lb.DataTextField = "Text";
        lb.DataValueField = "Value";
        lb.DataBind();
    }

    // UtilLoadDropList
    //
    // This object helps to managed the fill of a dropdown from one of several possible sources.
    //
    // Parameters:
    //  enumMode    Source of the entries
    //  ddl         DropDownList to fill
    //
    protected void UtilLoadDropList(groupFilterUtil.enumUtilMode enumMode, ref System.Web.UI.WebControls.DropDownList ddl)
    {
        groupFilterUtil gUtil = null;
        gUtil = new groupFilterUtil(GS, LangObject, LangID);
        gUtil.GS = GS;
        if (gUtil == null)
            return;

        ddl.DataSource = gUtil.UtilGetDropListCollection(enumMode, this.LangID);
        ddl.DataTextField = "Text";
        ddl.DataValueField = "Value";
        ddl.DataBind();
    }

    // ResetFilterExpressionControls
    //
    // This function will clear out the current state of the filter expression controls.
    //
    // Parameters:
    //  Nothing
    //
    // Returns:
    //  Nothing
    //
    protected void ResetFilterExpressionControls()
    {
        this.lst_Variable.SelectedIndex = 0;

        this.lst_ConditionBools.SelectedIndex = 0;
        this.lst_ConditionStrings.SelectedIndex = 0;
        this.lst_ConditionDefaultedStrings.SelectedIndex = 0;
        this.lst_ConditionNumbers.SelectedIndex = 0;
        this.lst_ConditionDates.SelectedIndex = 0;

        this.lst_ValueBool.SelectedIndex = 0;
        this.lst_ValueTriState.SelectedIndex = 0;
        this.lst_ValueTrapsEnabled.SelectedIndex = 0;
        this.txt_ValueString.Text = "";
        this.txt_ValueStringRegExp.Text = "";
        this.txt_ValueStringAge.Text = "";
        this.lst_ValueAgeUnits.SelectedIndex = 0;

        this.lst_ValueDate_Year.SelectedIndex = 0;
        this.lst_ValueDate_Month.SelectedIndex = 0;
        this.lst_ValueDate_Day.SelectedIndex = 0;
        this.lst_ValueDate2_Year.SelectedIndex = 0;
        this.lst_ValueDate2_Month.SelectedIndex = 0;
        this.lst_ValueDate2_Day.SelectedIndex = 0;

        this.lst_ValuePRINTERSTATUS.SelectedIndex = -1;

        this.lst_ValueLANG.SelectedIndex = -1;
        this.lst_ValueCOUNTRY.SelectedIndex = -1;

        this.lst_ValueQSTATUS.SelectedIndex = -1;
        this.lst_ValueDISCOVERYMETHOD.SelectedIndex = -1;
        this.lst_ValueDisplayLowSupply.SelectedIndex = -1;
        this.lst_ValueDISCOVERYTYPE.SelectedIndex = -1;
        this.lst_ValuePRINTERTYPE.SelectedIndex = -1;
        this.lst_ValueMARKINGTECH.SelectedIndex = -1;
        this.lst_ValueOSTYPE.SelectedIndex = -1;
        this.lst_ValueMANUF.SelectedIndex = -1;
        this.lst_ValueAMRRegistrationStatus.SelectedIndex = -1;
        this.lst_ValueDISCOVERYPROTOCOL.SelectedIndex = -1;
        this.lst_ValueIPSOURCE.SelectedIndex = -1;
        this.lst_ValueDeviceAccountingStatus.SelectedIndex = -1;

        chkOK.Checked = false;
        chkWarning.Checked = false;
        chkError.Checked = false;
        chkIgnored.Checked = false;
        chkUnsupported.Checked = false;
        chkNonnet.Checked = false;
        chkUnknown.Checked = false;

        chkFaxScanOK.Checked = false;
        chkFaxScanWarning.Checked = false;
        chkFaxScanError.Checked = false;
        chkFaxScanUnknown.Checked = false;

        chkStaple.Checked = false;
        chkPunch.Checked = false;
        chkBind.Checked = false;
        chkFold.Checked = false;
        chkTrim.Checked = false;
        chkDieCut.Checked = false;
        chkPerforate.Checked = false;
        chkSlit.Checked = false;
        chkSeparationCut.Checked = false;
        chkImprint.Checked = false;
        chkWrap.Checked = false;
        chkBand.Checked = false;
        chkEnvelope.Checked = false;
        chkStack.Checked = false;
        chkSheetRotate.Checked = false;
        chkInsert.Checked = false;
        chkOther.Checked = false;

        chkQPortTypeUnknown.Checked = false;
        chkQPortTypeOther.Checked = false;
        chkQPortTypeTCPIP.Checked = false;
        chkQPortTypeLPTCOM.Checked = false;
        chkQPortTypeUSB.Checked = false;
        chkQPortTypeFAX.Checked = false;
    }

    // ExpressionRepeater_EditButton
    //
    // This function will take the supplied index and load the existing values
    // into the filter expression controls.
    //
    // Parameters:
    //  iIndex  Index of the row to make available for editting
    // 
    // Returns:
    //  true OR false
    //
    protected bool ExpressionRepeater_EditButton(int iIndex)
    {
        bool blErrorState = true;
        DataTable dtTmp = null;

        if (Session[cstrGROUPFILTERTMP_TABLE] != null)
            dtTmp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];

        // Verify that a valid table exists...
        if (dtTmp == null)
            return false;

        groupFilterUtil gUtil = null;
        gUtil = new groupFilterUtil(GS, LangObject, LangID);
        gUtil.GS = GS;
        if (gUtil == null)
            return false;

        int[] iaDTTimes = new int[14];
        DateTime[] dtarDates = new DateTime[2];

        // Pull out the value for the variable and load it...
        SelectDDListItemByValue(ref lst_Variable, (string)dtTmp.Rows[iIndex]["gf_variableIndex"]);

        // Switch on the type of control display operation specified
        string strTmpEntry;
        int iVariableType;

        // gf_conditionControlIndex holds an int, cast straight to the enum.
        groupFilterUtil.enumConditionControlIndex eCondIdx = (groupFilterUtil.enumConditionControlIndex)dtTmp.Rows[iIndex]["gf_conditionControlIndex"];
        switch (eCondIdx)
        {
            // Bool or TriState - Just Set Value...
            case groupFilterUtil.enumConditionControlIndex.Condition_Equals:
                SelectDDListItemByValue(ref this.lst_ValueBool, (string)dtTmp.Rows[iIndex]["gf_value"]);
                break;

            case groupFilterUtil.enumConditionControlIndex.Condition_EqualsTriState:
                SelectDDListItemByValue(ref this.lst_ValueTriState, (string)dtTmp.Rows[iIndex]["gf_value"]);
                break;

            case groupFilterUtil.enumConditionControlIndex.Condition_EqualsTrapsEnabled:
                SelectDDListItemByValue(ref this.lst_ValueTrapsEnabled, (string)dtTmp.Rows[iIndex]["gf_value"]);
                break;

            // Condition_EqualAndNotEqual it is a listbox...
            case groupFilterUtil.enumConditionControlIndex.Condition_EqualAndNotEqual:
                SelectDDListItemByValue(ref this.lst_ConditionBools, (string)dtTmp.Rows[iIndex]["gf_conditionControlSelectedIndex"]);

                iVariableType = (int)gUtil.UtilVariablesTableGetTypeByValue((string)dtTmp.Rows[iIndex]["gf_variableIndex"]);
                switch (iVariableType)
                {
                    // ListControl
                    case (int)groupFilterUtil.enumFieldType.PRINTERSTATUS:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValuePRINTERSTATUS);
                        break;
                    case (int)groupFilterUtil.enumFieldType.LANG_COUNTRY:
                        // PRINTER-LANG and PRINTER-COUNTRY values are separated by the pipe character
                        string[] astrLangCountry = ((string)dtTmp.Rows[iIndex]["gf_value"]).Split(new char[] { '|' });
                        SelectListBoxItemsByValueString(astrLangCountry[0], ref this.lst_ValueLANG);
                        SelectListBoxItemsByValueString((astrLangCountry.Length > 1) ? astrLangCountry[1] : "", ref this.lst_ValueCOUNTRY);
                        break;

                    case (int)groupFilterUtil.enumFieldType.QUEUESTATUS:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueQSTATUS);
                        break;

                    case (int)groupFilterUtil.enumFieldType.DISCOVERYMETHOD:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueDISCOVERYMETHOD);
                        break;

                    case (int)groupFilterUtil.enumFieldType.CONSUMABLELOWSUPPLYDISPLAY:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueDisplayLowSupply);
                        break;

                    case (int)groupFilterUtil.enumFieldType.DISCOVERYTYPE:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueDISCOVERYTYPE);
                        break;

                    case (int)groupFilterUtil.enumFieldType.PRINTERTYPE:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValuePRINTERTYPE);
                        break;

                    case (int)groupFilterUtil.enumFieldType.TECHNOLOGYTYPE:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueMARKINGTECH);
                        break;

                    case (int)groupFilterUtil.enumFieldType.OS:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueOSTYPE);
                        break;

                    case (int)groupFilterUtil.enumFieldType.WORSTICON:
                        // Decodes with the same bits used in FilterExprSAVE. For example, "5"
                        // checks OK and Error.
                        int iIconValues = Convert.ToInt32((string)dtTmp.Rows[iIndex]["gf_value"]);
                        chkOK.Checked = ((iIconValues & 1) > 0);
                        chkWarning.Checked = ((iIconValues & 2) > 0);
                        chkError.Checked = ((iIconValues & 4) > 0);
                        chkIgnored.Checked = ((iIconValues & 8) > 0);
                        chkUnsupported.Checked = ((iIconValues & 16) > 0);
                        chkNonnet.Checked = ((iIconValues & 32) > 0);
                        chkUnknown.Checked = ((iIconValues & 64) > 0);
                        break;
                    case (int)groupFilterUtil.enumFieldType.FAXSCANWORSTICON:
                        int iFaxScanIconValues = Convert.ToInt32((string)dtTmp.Rows[iIndex]["gf_value"]);
                        chkFaxScanOK.Checked = ((iFaxScanIconValues & 1) > 0);
                        chkFaxScanWarning.Checked = ((iFaxScanIconValues & 2) > 0);
                        chkFaxScanError.Checked = ((iFaxScanIconValues & 4) > 0);
                        chkFaxScanUnknown.Checked = ((iFaxScanIconValues & 8) > 0);
                        break;
                    case (int)groupFilterUtil.enumFieldType.QPORTTYPES:
                        int iQPortTypes = Convert.ToInt32((string)dtTmp.Rows[iIndex]["gf_value"]);
                        chkQPortTypeUnknown.Checked = ((iQPortTypes & (int)QPortType.QPORTTYPE_UNKNOWN) > 0);
                        chkQPortTypeOther.Checked = ((iQPortTypes & (int)QPortType.QPORTTYPE_OTHER) > 0);
                        chkQPortTypeTCPIP.Checked = ((iQPortTypes & (int)QPortType.QPORTTYPE_TCPIP) > 0);
                        chkQPortTypeLPTCOM.Checked = ((iQPortTypes & (int)QPortType.QPORTTYPE_LPTCOM) > 0);
                        chkQPortTypeUSB.Checked = ((iQPortTypes & (int)QPortType.QPORTTYPE_USB) > 0);
                        chkQPortTypeFAX.Checked = ((iQPortTypes & (int)QPortType.QPORTTYPE_FAX) > 0);
                        break;
                    case (int)groupFilterUtil.enumFieldType.FINISHINGCAPABILITIES:
                        int iFinishing = Convert.ToInt32((string)dtTmp.Rows[iIndex]["gf_value"]);

                        this.chkStaple.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_STAPLER);
                        this.chkPunch.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_PUNCH);
                        this.chkBind.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_BIND);
                        this.chkFold.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_FOLD);
                        this.chkTrim.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_TRIM);
                        this.chkDieCut.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_DIECUT);
                        this.chkPerforate.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_PERFORATE);
                        this.chkSlit.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_SLIT);
                        this.chkSeparationCut.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_SEPARATIONCUT);
                        this.chkImprint.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_IMPRINT);
                        this.chkWrap.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_WRAP);
                        this.chkBand.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_BAND);
                        this.chkEnvelope.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_ENVELOPE);
                        this.chkStack.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_STACK);
                        this.chkSheetRotate.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_SHEETROTATE);
                        this.chkInsert.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_INSERT);
                        this.chkOther.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.FNST_OTHER);
                        break;
                    case (int)groupFilterUtil.enumFieldType.AMRREGISTRATIONSTATUS:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueAMRRegistrationStatus);
                        break;

                    case (int)groupFilterUtil.enumFieldType.DISCOVERYPROTOCOL:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueDISCOVERYPROTOCOL);
                        break;

                    case (int)groupFilterUtil.enumFieldType.IPSOURCE:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueIPSOURCE);
                        break;

                    case (int)groupFilterUtil.enumFieldType.ACCOUNTINGSTATUS:
                        SelectListBoxItemsByValueString((string)dtTmp.Rows[iIndex]["gf_value"], ref this.lst_ValueDeviceAccountingStatus);
                        break;
                    default:
                        blErrorState = false;
                        break;
                }
                break;

            case groupFilterUtil.enumConditionControlIndex.Condition_Strings:
            case groupFilterUtil.enumConditionControlIndex.Condition_DefaultedStrings:
                strTmpEntry = (string)dtTmp.Rows[iIndex]["gf_conditionControlSelectedIndex"];
                if (eCondIdx == groupFilterUtil.enumConditionControlIndex.Condition_DefaultedStrings)
                    SelectDDListItemByValue(ref this.lst_ConditionDefaultedStrings, strTmpEntry);
                else
                    SelectDDListItemByValue(ref this.lst_ConditionStrings, strTmpEntry);

                if (strTmpEntry.Equals("6"))
                {
                    this.txt_ValueStringRegExp.Text = (string)dtTmp.Rows[iIndex]["gf_value"];
                    this.txt_ValueString.Text = "";
                }
                else if (strTmpEntry.Equals("7") || strTmpEntry.Equals("8"))
                {
                    this.txt_ValueString.Text = "";
                    this.txt_ValueStringRegExp.Text = "";
                }
                else
                {
                    this.txt_ValueString.Text = (string)dtTmp.Rows[iIndex]["gf_value"];
                    this.txt_ValueStringRegExp.Text = "";
                }
                
                break;

            case groupFilterUtil.enumConditionControlIndex.Condition_Numbers:
                SelectDDListItemByValue(ref this.lst_ConditionNumbers, (string)dtTmp.Rows[iIndex]["gf_conditionControlSelectedIndex"]);

                iVariableType = (int)gUtil.UtilVariablesTableGetTypeByValue((string)dtTmp.Rows[iIndex]["gf_variableIndex"]);
                if (iVariableType == (int)groupFilterUtil.enumFieldType.NUMBER_STORESAGE)
                {
                    // Expects "amount,unit". A value with no comma would fail on index 1.
                    strTmpEntry = ((string)dtTmp.Rows[iIndex]["gf_value"]).ToString();
                    string[] strarTmp2 = strTmpEntry.Split(new char[] { ',' });

                    this.txt_ValueStringAge.Text = strarTmp2[0];
                    SelectDDListItemByValue(ref this.lst_ValueAgeUnits, strarTmp2[1]);
                }
                else
                {
                    this.txt_ValueString.Text = (string)dtTmp.Rows[iIndex]["gf_value"];
                }
                break;

            case groupFilterUtil.enumConditionControlIndex.Condition_Dates:
                strTmpEntry = (string)dtTmp.Rows[iIndex]["gf_conditionControlSelectedIndex"];
                SelectDDListItemByValue(ref this.lst_ConditionDates, strTmpEntry);

                // The range condition stores two dates, so both the conversion and the second set
                // of lists depend on it.
                bool blDate2 = strTmpEntry.Equals("0");

                strTmpEntry = (string)dtTmp.Rows[iIndex]["gf_value"];
                if (gUtil.UtilConvertDates(strTmpEntry, blDate2, ref dtarDates, ref iaDTTimes))
                {
                    // Indices 0 to 2 are year, month, day of the first date; 7 to 9 are those of
                    // the second date.
                    SelectDDListItemByValue(ref this.lst_ValueDate_Day, iaDTTimes[2].ToString());
                    SelectDDListItemByValue(ref this.lst_ValueDate_Month, iaDTTimes[1].ToString());
                    SelectDDListItemByValue(ref this.lst_ValueDate_Year, iaDTTimes[0].ToString());

                    if (blDate2 == true)
                    {
                        SelectDDListItemByValue(ref this.lst_ValueDate2_Day, iaDTTimes[9].ToString());
                        SelectDDListItemByValue(ref this.lst_ValueDate2_Month, iaDTTimes[8].ToString());
                        SelectDDListItemByValue(ref this.lst_ValueDate2_Year, iaDTTimes[7].ToString());
                    }
                }
                else
                {
                    // An unreadable stored date resets both dates to the first entries rather than
                    // failing the edit.
                    this.lst_ValueDate_Day.SelectedIndex = 0;
                    this.lst_ValueDate_Month.SelectedIndex = 0;
                    this.lst_ValueDate_Year.SelectedIndex = 0;

                    this.lst_ValueDate2_Day.SelectedIndex = 0;
                    this.lst_ValueDate2_Month.SelectedIndex = 0;
                    this.lst_ValueDate2_Year.SelectedIndex = 0;
                }

                break;

            default:
                blErrorState = false;
                break;
        }

        return blErrorState;
    }
}
}
