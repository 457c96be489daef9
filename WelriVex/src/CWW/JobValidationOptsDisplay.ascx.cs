using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using System.Security.Principal;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;

namespace Obrefen.CWW
{
    /// <summary>
    /// Read-only view of job validation options. The off-box or on-box detail row is chosen from
    /// the validation mode at render time.
    /// </summary>
    public class Devices_DisplayDevice_Properties_JobAccounting_JobValidationOptsDisplay : CWWConfigSetBaseCtrl
    {
        protected BoundBox MainBoundBox;
        protected BoundBox_Head MainBoundBoxHead;
        protected BoundBox_Body BoundBox_Body1;
        protected StyledLabel StyledLabel1;
        protected StyledLabel _LblValidatoinMode;
        protected StyledLabel StyledLabel2;
        protected StyledLabel _LblValidationScope;
        protected HtmlTableRow trOffboxDetails;
        protected StyledLabel StyledLabel4;
        protected StyledLabel StyledLabel10;
        protected StyledLabel _LblValidationServer;
        protected StyledLabel _LblValidationServerAddress;
        protected StyledLabel StyledLabel11;
        protected StyledLabel _LblCommFailurePolicy;
        protected HtmlTableRow trOnBoxDetails;
        protected StyledLabel StyledLabel3;
        protected StyledLabel _LblDeployUserstoDevice;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected StyledLabel _LblEnabled;
        protected StyledLabel _LblEnabledVal;

        #region Server Events
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            JobValidationOpts jbvopts = SmartConfigSet.SmartJobAccounting.JobValidationOpts;

            // With no validation options, every label keeps its markup default and both detail
            // rows keep their markup visibility.
            if (jbvopts != null)
            {
                // The mode is stored as an int and compared against the enum cast. A value
                // matching neither mode leaves the mode label and both rows untouched.
                if (((int)JobValidationOpts.eJobValidationMode.JVM_OFF_BOX_VALIDATION) == jbvopts.ValidationModeValue)
                {
                    trOffboxDetails.Visible = true;
                    trOnBoxDetails.Visible = false;

                    // load off box validation - validation opts
                    this._LblValidatoinMode.Text = getString("SDE_OFF_BOX_VALIDATION");
                    this._LblValidationServerAddress.Text = jbvopts.ValidationServerAddress;

                    if (jbvopts.ValidatesToThisServer)
                    {
                        // validate using the current server
                        this._LblValidationServer.Text = getString("SDE_VALIDATES_SERVER");
                    }
                    else
                    {
                        // validate using other server
                        this._LblValidationServer.Text = getString("SDE_VALIDATE_ANOTHER_SERVER");
                    }

                    // True means devices keep access when the validation server cannot be reached;
                    // false means they are blocked.
                    if (jbvopts.CommFailPolicyAccessValue)
                    {
                        this._LblCommFailurePolicy.Text = getString("SDE_GRANT_ACCESS_DEVICES");
                    }
                    else
                    {
                        this._LblCommFailurePolicy.Text = getString("SDE_BLOCK_ACCESS_DEVICE");
                    }
                }

                if (((int)JobValidationOpts.eJobValidationMode.JVM_ON_BOX_VALIDATION) == jbvopts.ValidationModeValue)
                {
                    trOffboxDetails.Visible = false;
                    trOnBoxDetails.Visible = true;

                    this._LblValidatoinMode.Text = getString("SDE_ON_BOX_VALIDATION");
                    // load on box validation - validation opts
                    if (jbvopts.DeployUserType == JobAcctDeployUsers.ALLUSERS)   
                    { 
                        this._LblDeployUserstoDevice.Text = this.LangObject.getString(this.LangID, "SDE_DEPLOY_ALL_USERS"); 
                    }
                    else if (jbvopts.DeployUserType == JobAcctDeployUsers.SELECTEDGROUPS)
                    {
                        // For selected groups, the deploy value holds a group ID, and the label
                        // shows that group's name. A non-numeric value makes Convert.ToInt32
                        // throw.
                        this._LblDeployUserstoDevice.Text = CustomerGroupManager.getInstance().
                            GetGroupNameByID( Convert.ToInt32(jbvopts.DeployUsersToDeviceValue));
                    }
                   
                    
                }

                if (((int)JobValidationOpts.eJobValidationScope.JVS_VALIDATE_PRINTJOBS) == jbvopts.ValidationScopeValue)
                {
                    this._LblValidationScope.Text = this.LangObject.getString(this.LangID, "SDE_VALIDATE_PRINT_JOBS1");
                   
                }
                else if (((int)JobValidationOpts.eJobValidationScope.JVS_VALIDATE_WALKUPUSERS) == jbvopts.ValidationScopeValue)
                {
                    this._LblValidationScope.Text = this.LangObject.getString(this.LangID, "SDE_VALIDATE_WALKUP_USERS");
                }
                else
                {
                     this._LblValidationScope.Text = this.LangObject.getString(this.LangID, "SDE_VALIDATE_WALKUP_USERS");
                }
                // Off maps to an empty label, and frozen is shown as "no". Unlisted values also
                // leave it empty.
                string enabled = "";
                switch (jbvopts.EnablementValue)
                {
                    case (int)TriState1.tsUndefined:
                        enabled = string.Format(this.getString("SDE_NOT_SUPPORTED_BY"));  
                        break;
                    case (int)TriState1.tsOff:
                        break;
                    case (int)TriState1.tsOn:
                     enabled = string.Format(this.getString("SDE_YES"));  
                        break;
                    case (int)TriState1.tsFrozen:
                        enabled = string.Format(getString("SDE_NO"));  
                        break;
                }
            
                this._LblEnabledVal.Text =  enabled;
            }
        }

        #endregion
    }
}
