using System;
using Obrefen.CWW.CWWLib;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Data;
using System.Web.Security.AntiXss;
using Obrefen.CWW.CWWLib.Data.Conversion;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Confirms deleting the plans selected on the policy list page, warns which printers still use
    /// them, and moves those printers to a plan the user picks before deleting.
    /// </summary>
    public class PrintPolicyPlanConfirmDelete : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected System.Web.UI.WebControls.TableRow PageErrorRow;
        protected System.Web.UI.WebControls.TableRow DeleteWarningRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDeleteWarning;
        protected System.Web.UI.HtmlControls.HtmlGenericControl mDivDeleteWarningPrinters;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mLabelDeleteWarningPrinters;
        protected System.Web.UI.WebControls.TableRow DeleteWarningRowDirect;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mLabelDeleteWarningDirectPrinters;
        protected System.Web.UI.WebControls.TableRow DeleteWarningRowNetworkColor;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mLabelDeleteWarningNetworkColor;
        protected System.Web.UI.WebControls.TableRow DeleteWarningRowNetworkMonochrome;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mLabelDeleteWarningNetworkMonochrome;
        protected System.Web.UI.WebControls.TableRow DeleteWarningRowProductionCenter;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mLabelDeleteWarningProductionCenter;
        protected System.Web.UI.WebControls.TableRow mPrintersPolicyPlanRow;
        protected Obrefen.CWW.PrintersPolicyPlan mPrintersPolicyPlan;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirm;
        #region protected member variables
        private StringCollection m_SelectedPlans;
        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The selection comes from the session set by the list page. Without it, the page
            // shows an error row and no confirm button.
            if (System.Web.HttpContext.Current.Session["PrintPolicies_SelectedItems"] != null &&
               ((XDMStringCollection)System.Web.HttpContext.Current.Session["PrintPolicies_SelectedItems"]).stringCollection != null)
            {
                this.m_SelectedPlans = ((XDMStringCollection)System.Web.HttpContext.Current.Session["PrintPolicies_SelectedItems"]).stringCollection;
            }
            // Warnings and the choice of replacement plans are built only on first load. On a
            // postback, m_SelectedPlans is reread from the session.
            if (!this.Page.IsPostBack)
            {
                if (this.m_SelectedPlans != null)
                {
                    LoadWarnings();
                    LoadPolicies();
                }
                else
                {
                    this.PageErrorRow.Visible = true;
                    this.DeleteWarningRow.Visible = false;
                    this.btnConfirm.Visible = false;
                }
            }
        }

        private void LoadWarnings()
        {
            PrintPolicyPlanManager ppManager = PrintPolicyPlanManager.getInstance();
            IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> defaultPolicies = PrintPolicyPlanDefault.GetPrintPolicyPlanDefaults();

            // This is the number of selected plans, used only in the confirmation sentence. From
            // here on, count is reused for printer counts.
            int count = m_SelectedPlans.Count;

            // confirm delete statement
            this.labelDeleteWarning.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_CONFIRM_DELETE_FMTSTR30"), count.ToString());
            
            // for direct print
            count = 0;
            if (defaultPolicies.ContainsKey(PrintPolicyPlanDefaultCategory.DirectOutput1))
            {
                if (this.m_SelectedPlans.Contains(defaultPolicies[PrintPolicyPlanDefaultCategory.DirectOutput1].ID.ToString()))
                {
                    using (IDataReader reader = ppManager.GetByPrinterType(PrinterType.LocalPrinter))
                    {
                        while (reader.Read())
                        {
                            // Only printers that follow their category default are counted. A
                            // printer with an explicit plan is not affected by deleting the
                            // default.
                            if ((reader["p2_PrintPolicyPlanUseDefault"] as bool?) == true)
                            {
                                count++;
                            }
                        }
                    }

                    this.mLabelDeleteWarningDirectPrinters.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_PLAN_FMTSTR_USED"), ppManager.GetByID(defaultPolicies[PrintPolicyPlanDefaultCategory.DirectOutput1].ID.Value).GetData().Name, count.ToString());
                }
                else
                {
                    this.DeleteWarningRowDirect.Visible = false;
                }
            }
            else
            {
                this.DeleteWarningRowDirect.Visible = false;
            }

            // for net color
            count = 0;
            if (defaultPolicies.ContainsKey(PrintPolicyPlanDefaultCategory.NetworkColorDevice1))
            {
                if (this.m_SelectedPlans.Contains(defaultPolicies[PrintPolicyPlanDefaultCategory.NetworkColorDevice1].ID.ToString()))
                {
                    using (IDataReader reader = ppManager.GetByPrinterType(PrinterType.Network))
                    {
                        while (reader.Read())
                        {
                            if ((reader["p2_PrintPolicyPlanUseDefault"] as bool?) == true)
                            {
                                // A color printer needs a non-null p_ColorCapable above zero. A
                                // null value is never counted as color.
                                int? printerColorCapable = (reader["p_ColorCapable"] as int?);
                                if (printerColorCapable != null)
                                {
                                    if (printerColorCapable > 0)
                                    {
                                        count++;
                                    }
                                }
                            }
                        }
                    }

                    this.mLabelDeleteWarningNetworkColor.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_PLAN_FMTSTR_USED1"), ppManager.GetByID(defaultPolicies[PrintPolicyPlanDefaultCategory.NetworkColorDevice1].ID.Value).GetData().Name, count.ToString());
                }
                else
                {
                    this.DeleteWarningRowNetworkColor.Visible = false;
                }
            }
            else
            {
                this.DeleteWarningRowNetworkColor.Visible = false;
            }

            // for net monochrome
            count = 0;
            if (defaultPolicies.ContainsKey(PrintPolicyPlanDefaultCategory.NetworkMonochromeDevice))
            {
                if (this.m_SelectedPlans.Contains(defaultPolicies[PrintPolicyPlanDefaultCategory.NetworkMonochromeDevice].ID.ToString()))
                {
                    using (IDataReader reader = ppManager.GetByPrinterType(PrinterType.Network))
                    {
                        while (reader.Read())
                        {
                            if ((reader["p2_PrintPolicyPlanUseDefault"] as bool?) == true)
                            {
                                int? printerColorCapable = (reader["p_ColorCapable"] as int?);
                                if (printerColorCapable != null)
                                {
                                    // A null p_ColorCapable counts as monochrome. Only a non-zero
                                    // value skips the row, so every default-following printer
                                    // lands in exactly one of the color and monochrome counts.
                                    if (printerColorCapable != 0)
                                    {
                                        continue;
                                    }
                                }
                                count++;
                            }
                        }
                    }

                    this.mLabelDeleteWarningNetworkMonochrome.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_PLAN_FMTSTR_USED2"), ppManager.GetByID(defaultPolicies[PrintPolicyPlanDefaultCategory.NetworkMonochromeDevice].ID.Value).GetData().Name, count.ToString());
                }
                else
                {
                    this.DeleteWarningRowNetworkMonochrome.Visible = false;
                }
            }
            else
            {
                this.DeleteWarningRowNetworkMonochrome.Visible = false;
            }

            // for production center
            if (defaultPolicies.ContainsKey(PrintPolicyPlanDefaultCategory.PCXcel))
            {
                if (this.m_SelectedPlans.Contains(defaultPolicies[PrintPolicyPlanDefaultCategory.PCXcel].ID.ToString()))
                {
                    // No printer count is shown for the production center default, only the plan
                    // name.
                    this.mLabelDeleteWarningProductionCenter.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_PLAN_FMTSTR_USED3"), ppManager.GetByID(defaultPolicies[PrintPolicyPlanDefaultCategory.PCXcel].ID.Value).GetData().Name);
                }
                else
                {
                    this.DeleteWarningRowProductionCenter.Visible = false;
                }
            }
            else
            {
                this.DeleteWarningRowProductionCenter.Visible = false;
            }

            // for specific printers
            count = 0;
            // The loop stops at the first selected plan that has assigned printers, so the warning
            // shows that plan's printer count, not a total over all selected plans.
            foreach (string id in this.m_SelectedPlans)
            {
                try
                {
                    // The ID goes through Convert.ToInt16 here, but ToInt32 when deleting. An ID
                    // above 32767 hits OverflowException and is logged and skipped.
                    count = PrintPolicyPlanManager.getInstance().GetByID(Convert.ToInt16(id)).GetAssignedPrinterIDs().Count;
                    if (count > 0)
                    {
                        break;
                    }
                }
                catch (FormatException ex)
                {
                    ErrorLog.getInstance().logInfo(ex.Message);
                }
                catch (OverflowException ex)
                {
                    ErrorLog.getInstance().logInfo(ex.Message);
                }
            }
            if (count > 0)
            {
                this.mLabelDeleteWarningPrinters.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_PLANS_CURRENTLY_USED"), count.ToString());
                this.mDivDeleteWarningPrinters.Visible = true;
            }

            // if any warning enabled then show set to default table
            if (this.DeleteWarningRowDirect.Visible || this.DeleteWarningRowNetworkColor.Visible || this.DeleteWarningRowNetworkMonochrome.Visible || this.DeleteWarningRowProductionCenter.Visible || count > 0)
            {
                this.mPrintersPolicyPlanRow.Visible = true;
            }
        }

        private void LoadPolicies()
        {
            // by default make the names of all policies to show
            // removes the name of policies being deleted
            IDictionary<int, string> policiesToShow = PrintPolicyPlanDefault.GetPrintPolicyPlanNamesAll();
            // Selected plans are removed from the offered choices, so printers cannot be moved
            // onto a plan that is about to be deleted.
            foreach (string id in this.m_SelectedPlans)
            {
                policiesToShow.Remove(Convert.ToInt16(id));
            }

            // show the policies names
            this.mPrintersPolicyPlan.PolicyList = policiesToShow;
        }

        /// <summary>
        /// Collects every printer that depends on a selected plan and moves all of them to the
        /// chosen plan in one Save call. It must run before the plans are deleted.
        /// </summary>
        private void SavePrintersPolicy()
        {
            PrintPolicyPlanManager ppManager = PrintPolicyPlanManager.getInstance();
            IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> defaultPolicies = PrintPolicyPlanDefault.GetPrintPolicyPlanDefaults();
            IList<int> printersToActOn = new List<int>();

            // for direct print
            if (defaultPolicies.ContainsKey(PrintPolicyPlanDefaultCategory.DirectOutput1) && this.m_SelectedPlans.Contains(defaultPolicies[PrintPolicyPlanDefaultCategory.DirectOutput1].ID.ToString()))
            {
                using (IDataReader reader = ppManager.GetByPrinterType(PrinterType.LocalPrinter))
                {
                    while (reader.Read())
                    {
                        if ((reader["p2_PrintPolicyPlanUseDefault"] as bool?) == true)
                        {
                            int? printerID = (reader["p_printerID"] as int?);
                            if (printerID != null)
                            {
                                printersToActOn.Add(printerID.Value);
                            }
                        }
                    }
                }
            }

            // for net color
            if (defaultPolicies.ContainsKey(PrintPolicyPlanDefaultCategory.NetworkColorDevice1) && this.m_SelectedPlans.Contains(defaultPolicies[PrintPolicyPlanDefaultCategory.NetworkColorDevice1].ID.ToString()))
            {
                using (IDataReader reader = ppManager.GetByPrinterType(PrinterType.Network))
                {
                    while (reader.Read())
                    {
                        if ((reader["p2_PrintPolicyPlanUseDefault"] as bool?) == true)
                        {
                            int? printerColorCapable = (reader["p_ColorCapable"] as int?);
                            if (printerColorCapable != null)
                            {
                                // The color and monochrome selection rules match the counts in
                                // LoadWarnings: null or below 1 is not color.
                                if (printerColorCapable < 1)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                            int? printerID = (reader["p_printerID"] as int?);
                            if (printerID != null)
                            {
                                printersToActOn.Add(printerID.Value);
                            }
                        }
                    }
                }
            }

            // for net monochrome
            if (defaultPolicies.ContainsKey(PrintPolicyPlanDefaultCategory.NetworkMonochromeDevice) && this.m_SelectedPlans.Contains(defaultPolicies[PrintPolicyPlanDefaultCategory.NetworkMonochromeDevice].ID.ToString()))
            {
                using (IDataReader reader = ppManager.GetByPrinterType(PrinterType.Network))
                {
                    while (reader.Read())
                    {
                        if ((reader["p2_PrintPolicyPlanUseDefault"] as bool?) == true)
                        {
                            int? printerColorCapable = (reader["p_ColorCapable"] as int?);
                            if (printerColorCapable != null)
                            {
                                if (printerColorCapable > 0)
                                {
                                    continue;
                                }
                            }
                            int? printerID = (reader["p_printerID"] as int?);
                            if (printerID != null)
                            {
                                printersToActOn.Add(printerID.Value);
                            }
                        }
                    }
                }
            }

            // for specific printers
            foreach (string id in this.m_SelectedPlans)
            {
                try
                {
                    foreach (object printerId in PrintPolicyPlanManager.getInstance().GetByID(Convert.ToInt16(id)).GetAssignedPrinterIDs())
                    {
                        // A printer can be added twice if it appears in more than one set. Save
                        // receives the list as built.
                        printersToActOn.Add(Convert.ToInt32(printerId));
                    }
                }
                catch (FormatException ex)
                {
                    ErrorLog.getInstance().logInfo(ex.Message);
                }
                catch (OverflowException ex)
                {
                    ErrorLog.getInstance().logInfo(ex.Message);
                }
            }

            // for printer library
            bool forPrinterLibrary = false;
            // Production center printers are not listed by ID. The flag tells Save to reassign
            // them as a group.
            if (defaultPolicies.ContainsKey(PrintPolicyPlanDefaultCategory.PCXcel) && this.m_SelectedPlans.Contains(defaultPolicies[PrintPolicyPlanDefaultCategory.PCXcel].ID.ToString()))
            {
                forPrinterLibrary = true;
            }
            this.mPrintersPolicyPlan.Save(printersToActOn, forPrinterLibrary);
        }

        /// <summary>
        /// Moves the affected printers first, then deletes each selected plan and returns to the
        /// policy list.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            // this will fail if the user has directly hit Confirm instead of selecting a new default policy
            // so return wthout doing anything if an incomplete selection is there
            if (!this.Page.IsValid)
            {
                return;
            }

            if (this.m_SelectedPlans != null)
            {
                SavePrintersPolicy();

                PrintPolicyPlanManager ppManager = PrintPolicyPlanManager.getInstance();
                for (int i = 0; i < this.m_SelectedPlans.Count; i++)
                {
                    try
                    {
                        // Each delete is tried on its own. A failure is logged as a warning and
                        // the remaining plans are still deleted.
                        ppManager.Delete(Convert.ToInt32(m_SelectedPlans[i]));
                    }
                    catch (Exception)
                    {
                        ErrorLog.getInstance().logWarning("Exception thrown while deleting print policy plan with ID sepcified as " + m_SelectedPlans[i]);
                    }
                }
            }

            // false keeps the request running instead of aborting the thread with
            // ThreadAbortException.
            Response.Redirect("~/Administration/JobControls/PrintPolicies.aspx", false);
        }
    }
}
