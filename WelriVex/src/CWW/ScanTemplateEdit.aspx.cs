using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Page for adding, editing or deleting a single document management field or distribution
    /// destination of a scan template.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanTemplate_ScanTemplateEdit : CWWBasePage
    {
        protected MasterPageDevices MasterPage;
        protected ScriptManager scrmgr;
        protected Table EditDocManTable;
        protected Devices_ConfigSets_ScanService_ScanTemplate_DocManagementFieldCtrl DocManagementFieldCtrl1;
        protected Devices_ConfigSets_ScanService_ScanTemplate_DistribDestinationCtrl DistribDestinationCtrl1;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Each nested control is shown only in its own mode, so at most one of the two is
            // visible.
            DocManagementFieldCtrl1.Visible = DocManagementFieldCtrl1.ScanTemplateMode == ScanTemplateMode.DocumentManagement;
            DistribDestinationCtrl1.Visible = DistribDestinationCtrl1.ScanTemplateMode == ScanTemplateMode.Distribution;
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The title is set in PreRender, after the controls have loaded their mode and data.
            // Edit and Delete titles read item [0], so the list must hold at least one item in
            // those modes.
            if (DocManagementFieldCtrl1.ScanTemplateMode == ScanTemplateMode.DocumentManagement)
            {
                if (DocManagementFieldCtrl1.EditType == EditType.New)
                {
                    MasterPage.Title = getString("SDE_NEW_DOCUMENT_MANAGEMENT");
                }
                else if (DocManagementFieldCtrl1.EditType == EditType.Edit)
                {
                    MasterPage.Title = getString("SDE_EDIT_DOCUMENT_MANAGEMENT") + " : " + DocManagementFieldCtrl1.DocManagementList[0].FieldName;
                }
                else if (DocManagementFieldCtrl1.EditType == EditType.Delete)
                {
                    MasterPage.Title = getString("SDE_DELETE_DOCUMENT_MANAGEMENT") + " : " + DocManagementFieldCtrl1.DocManagementList[0].FieldName;
                }
            }
            else if (DistribDestinationCtrl1.ScanTemplateMode == ScanTemplateMode.Distribution)
            {
                // The distribution branch also takes its edit type from DocManagementFieldCtrl1,
                // not from DistribDestinationCtrl1.
                if (DocManagementFieldCtrl1.EditType == EditType.New)
                {
                    MasterPage.Title = getString("SDE_NEW_DISTRIBUTION_DESTINATION");
                }
                else if (DocManagementFieldCtrl1.EditType == EditType.Edit)
                {
                    MasterPage.Title = getString("SDE_EDIT_DISTRIBUTION_DESTINATION") + " : " + DistribDestinationCtrl1.DistribDestination[0].AliasNameValue;
                }
                else if (DocManagementFieldCtrl1.EditType == EditType.Delete)
                {
                    MasterPage.Title = getString("SDE_DELETE_DISTRIBUTION_DESTINATION") + " : " + DistribDestinationCtrl1.DistribDestination[0].AliasNameValue;
                }
            }
            
            base.OnPreRender(e);
        }
    }
}
