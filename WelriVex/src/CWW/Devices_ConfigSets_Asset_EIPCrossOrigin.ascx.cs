using System;
using System.Text;
using System.DirectoryServices;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_Asset_EIPCrossOriginCtrl : CWWConfigSetBaseCtrl
    {
        public Obrefen.Gardetra.WidgetsServerControls.BoundBox EipCrossOrigin;
        protected ConfigSetItemCtrl _DdCrossOriginEnabled;
        protected ConfigSetItemCtrl _TxtValidDomains;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected override void OnInit(EventArgs e)
        {
            
            // Assigned before base.OnInit so the dependency is in place when the base class
            // initialises; "0" is the dropdown value that the dependent domain box is tested
            // against.
            _DdCrossOriginEnabled.ControlTestValue = "0";
            _DdCrossOriginEnabled.DependChildCtrls.Add(_TxtValidDomains);
           
            base.OnInit(e);

            // Only the edit mode draws a surrounding box around the panel.
            if (this.ModeType == ModeType.ConfigSetEdit)
            {
                ((Obrefen.Gardetra.WidgetsServerControls.BoundBox)this.FindControl("EipCrossOrigin")).BoxType = Obrefen.Gardetra.WidgetsServerControls.BoxSurroundType.AllBoxed;
              
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            
            base.OnPreRender(e);
            // Registered on every render under one key, so the placeholder script is emitted once
            // per page response.
            ScriptManager.RegisterStartupScript(this, typeof(string), "SetPlaceHolder",
           SetPlaceHolder(), false);
        }
        private string SetPlaceHolder()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("var str='www.domain1.com,www.domain2.com';");
            // The element id is the rendered client id of the text box's inner input under this
            // control's current nesting; if the control is renamed or moved, the lookup returns
            // null and the hint is silently skipped.
            sb.AppendLine("if(document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EIPCrossOriginCtrl1__TxtValidDomains_ctl02')!= null){ ");
            sb.AppendLine("document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EIPCrossOriginCtrl1__TxtValidDomains_ctl02').placeholder = str; ");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }
        public override void SetValues()
        {

            // With no settings bundle nothing is loaded or summarised, and only the base call
            // runs.
            if (this.SmartConfigSet != null)
            {
                _DdCrossOriginEnabled.IsEnabled = this.SmartConfigSet.SmartAsset.EIP.EIPWebServices.CrossOriginResourceSharingEnabled;
                _DdCrossOriginEnabled.BoolValue = this.SmartConfigSet.SmartAsset.EIP.EIPWebServices.CrossOriginResourceSharingEnableValue;
                _TxtValidDomains.IsEnabled = this.SmartConfigSet.SmartAsset.EIP.EIPWebServices.CrossOriginValidDomainsEnabled;
                _TxtValidDomains.Value = this.SmartConfigSet.SmartAsset.EIP.EIPWebServices.CrossOriginValidDomainsValue;


                AddToSummaryCollection(_DdCrossOriginEnabled, true, "", _DdCrossOriginEnabled, "", false);
                AddToSummaryCollection(_TxtValidDomains, true, "", _TxtValidDomains, "", false);

            }
            base.SetValues();
        }

        public override void GetValues()
        {

            if (this.SmartConfigSet != null)
            {
                // The dropdown is registered with a null second control here, unlike in SetValues,
                // while the domain box keeps itself as the paired control.
                AddToSummaryCollection(_DdCrossOriginEnabled, false, "", null, "", false);
                AddToSummaryCollection(_TxtValidDomains, false, "", _TxtValidDomains, "", false);

                // Summary entries are collected before the bundle is overwritten, so they are
                // taken while it still holds the loaded values.
                this.SmartConfigSet.SmartAsset.EIP.EIPWebServices.CrossOriginResourceSharingEnabled = _DdCrossOriginEnabled.IsEnabled;
                this.SmartConfigSet.SmartAsset.EIP.EIPWebServices.CrossOriginResourceSharingEnableValue = _DdCrossOriginEnabled.BoolValue;
                this.SmartConfigSet.SmartAsset.EIP.EIPWebServices.CrossOriginValidDomainsEnabled = _TxtValidDomains.IsEnabled;
                this.SmartConfigSet.SmartAsset.EIP.EIPWebServices.CrossOriginValidDomainsValue = _TxtValidDomains.Value;

            }
            base.GetValues();
        }
    }
}
