using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Microsoft.Security.Application;
using System.Collections.Generic;

namespace Obrefen.CWW
{
/// <summary>
/// Picks the policy plan for a set of printers: the default plan, no plan, or a specific plan
/// chosen from the dropdown.
/// </summary>
public class PrintersPolicyPlan : CWWBaseControl
{
    protected System.Web.UI.HtmlControls.HtmlTable            _PrintPolicyPlanTable;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     mPrintPolicyPlanControlTitle;
    protected System.Web.UI.WebControls.RadioButton mDefaultPlan;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     StyledLabel1;
    protected System.Web.UI.HtmlControls.HtmlTableRow    Tr1;
    protected System.Web.UI.WebControls.RadioButton mNoPlan;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     StyledLabel6;
    protected System.Web.UI.HtmlControls.HtmlTableCell mDropdownCell;
    protected System.Web.UI.WebControls.RadioButton mSpesifiedPlan;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     StyledLabel2;
    protected System.Web.UI.WebControls.DropDownList          mPolicyDropdown;
    protected System.Web.UI.WebControls.CustomValidator       mPolicyDropdownValidator;

    public IDictionary<int, string> PolicyList
    {
       // A missing entry yields a fresh empty dictionary that is not stored, so changing the
       // returned object does nothing unless it is assigned back.
       get { if (ViewState["PolicyList"] != null) return (Dictionary<int, string>)ViewState["PolicyList"];  return new Dictionary<int,string>(); }
        set { ViewState["PolicyList"] = value; }
    }

    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        LoadPolicies();
    }

    protected override void OnLoad(System.EventArgs e)
    {
        base.OnLoad(e);
        if (!IsPostBack)
        {
            // The message is set only on the first load; view state carries it through postbacks.
            mPolicyDropdownValidator.ErrorMessage = getString("SDE_INVALID_SELECTION");
        }
        else
            mPolicyDropdownValidator.ServerValidate += new ServerValidateEventHandler(mPolicyDropdownValidator_ServerValidate);
    }

    void mPolicyDropdownValidator_ServerValidate(object source, ServerValidateEventArgs args)
    {
        try
        {
            // Index 0 is taken to be the placeholder entry, so choosing a specific plan requires a
            // real selection.
            if (mSpesifiedPlan.Checked && mPolicyDropdown.SelectedIndex == 0)
                args.IsValid = false;
        }
        catch{
            args.IsValid = false;
        }
    }

    private void LoadPolicies()
    {
        // With one or no policies the dropdown is not bound and its cell is disabled.
        if (PolicyList.Count > 1)
        {
            // Sorted by plan name for display; the key is what gets posted back.
            var selectedValue = mPolicyDropdown.SelectedValue;
            mPolicyDropdown.DataSource = PolicyList.OrderBy(x => x.Value);
            mPolicyDropdown.DataTextField = "Value";
            mPolicyDropdown.DataValueField = "Key";
            mPolicyDropdown.DataBind();
            if (mPolicyDropdown.Items.FindByValue(selectedValue) != null)
                mPolicyDropdown.SelectedValue = selectedValue;

        }
        else
            mDropdownCell.Disabled = true;
    }

    public void Save(IList<int> printers, bool updateProductionCenter)
    {
        // allow is true only when the default plan is chosen; value is still read from the
        // dropdown in that case.
        var allow = mDefaultPlan.Checked;
        int? value = 0;
        if (mNoPlan.Checked)
            value = null;
        else
            try
            {
                // Convert.ToInt16 limits ids to 32767; a larger id overflows and is saved as null,
                // the same as no plan.
                value = Convert.ToInt16(mPolicyDropdown.SelectedValue);
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
                value = null;
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
                value = null;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
                value = null;
            }
        // Each printer is updated in turn; a failure partway leaves the earlier printers already
        // changed.
        foreach (var item in printers)
        {
            PrintPolicyPlanManager.SetPrinterPolicyPlan(item, allow, value);
        }

        if (updateProductionCenter)
        {
            // Sets the production center default to the same plan value given to the printers.
            PrintPolicyPlanDefault.SetPrintPolicyPlanDefault(value, PrintPolicyPlanDefaultCategory.ProductionCenter);
        }
    }

}
}
