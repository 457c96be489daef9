using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
    /// <summary>
    /// Asks the user to confirm removing the selected printers 
    /// from the print policy plan being edited.
    /// </summary>
    public class PrintPolicyPlanConfirmUnassignPrinters : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected TableRow PageErrorRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected TableRow DeleteWarningRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDeleteWarning;
        protected TableRow mPrintersPolicyPlanRow;
        protected PrintersPolicyPlan mPrintersPolicyPlan;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirm;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton1;

        /// <summary>
        /// Page Load handler
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">Event Argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The selection is read on first render only; a postback keeps the labels and row
                // visibility from view state.
                MasterPage.Title = getString("SDE_REMOVE_PRINTERS_FROM1") + ": " + PrintControlSessionData.PrintPolicyPlanBeingEdited;
                IList<int> printerSelectedList = new List<int>();
                // A missing session entry leaves the list empty, which takes the error branch
                // below rather than throwing.
                object selectedPrinterObj = GetFromSession<List<int>>("PrintPolicyPlanPrintersTabPage_SelectedPrinterCache", false);
                if (selectedPrinterObj != null)
                {
                    printerSelectedList = (List<int>)selectedPrinterObj;
                }

                if (printerSelectedList != null && printerSelectedList.Count > 0)
                {
                    ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)(this.labelDeleteWarning)).Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_CONFIRM_REMOVE_FMTSTR30"), printerSelectedList.Count);
                }
                else
                {
                    // With nothing selected, the confirm button is hidden so the click handler
                    // cannot run against an empty selection.
                    PageErrorRow.Visible = true;
                    DeleteWarningRow.Visible = false;
                    this.btnConfirm.Visible = false;
                }

                // Policies load in both branches, so the plan control always has its list even
                // when the error row is shown.
                LoadPolicies();
            }
        }

        /// <summary>
        /// Confirm button event handler.
        /// If confirmed, the selected printers are removed from the print policy plan
        /// and the user returns to the print policy plan edit page.
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">Event Argument</param>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid)
            {
                return;
            }

            // The selection is read again from session because only the count, not the IDs, was
            // rendered on first load.
            IList<int> printerSelectedList = new List<int>();
            object selectedPrinterObj = GetFromSession<List<int>>("PrintPolicyPlanPrintersTabPage_SelectedPrinterCache", false);
            if (selectedPrinterObj != null)
            {
                printerSelectedList = (List<int>)selectedPrinterObj;
            }

            if (printerSelectedList != null && printerSelectedList.Count > 0)
            {
                // The assigned-printer cache is the tab page's working copy; removing the IDs here
                // keeps that tab consistent with the save that follows.
                object assignedPrinterCacheObj = System.Web.HttpContext.Current.Session["PrintPolicyPlanPrintersTabPage_AssignedPrinterCache"];
                if (assignedPrinterCacheObj != null)
                {
                    System.Collections.ArrayList assignedPrinterCache = ((XDMArrayList)assignedPrinterCacheObj).arrayList;
                    if (assignedPrinterCache != null)
                    {
                        foreach (int removePrinterID in printerSelectedList)
                        {
                            // ArrayList.Remove drops only the first matching boxed int, and an ID
                            // that is not present is ignored without error.
                            assignedPrinterCache.Remove(Convert.ToInt32(removePrinterID));
                        }
                    }
                    // The cache is written back wrapped in a new XDMArrayList, so the session
                    // holds a fresh wrapper around the trimmed list.
                    System.Web.HttpContext.Current.Session["PrintPolicyPlanPrintersTabPage_AssignedPrinterCache"] = new XDMArrayList(assignedPrinterCache);
                }
                mPrintersPolicyPlan.Save(printerSelectedList, false);
            }
            // Passing false lets the current request finish instead of throwing
            // ThreadAbortException; the query flag tells the edit page the removal was confirmed.
            Response.Redirect("~/Administration/JobControls/EditPrintPolicyPlan.aspx?DeletePrinterConfirmed=1", false);
        }

        /// <summary>
        /// Load Policies to Policy List
        /// </summary>
        private void LoadPolicies()
        {
            IDictionary<int, string> policyIDAndNames = PrintPolicyPlanDefault.GetPrintPolicyPlanNamesAll();
            // The plan being edited is excluded by name, so it never appears in the list of plans
            // offered; plans sharing that name are excluded too.
            mPrintersPolicyPlan.PolicyList = (from p in policyIDAndNames where p.Value != PrintControlSessionData.PrintPolicyPlanBeingEdited select p).ToDictionary(k => k.Key, v => v.Value);
        }
    }
}
