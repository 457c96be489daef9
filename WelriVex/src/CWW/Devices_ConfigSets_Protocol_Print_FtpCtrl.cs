using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Page control for the FTP print protocol setting, which is shown only for Hp devices or while
    /// editing a config set.
    /// </summary>
    public class Devices_ConfigSets_Protocol_Print_FtpCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxFtp;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table FtpTable;
        protected ConfigSetItemCtrl _DdFtpEnabled;

        #region SetValues
        public override void SetValues()
        {
            #region SetControlValue
            // For Hp devices or config-set editing, the label gets the Hp-specific marker; for any
            // other device, the whole box is hidden.
            if (SmartConfigSet.ManufacturerType == ManufacturerType.Hp || ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                this._DdFtpEnabled.AddCtrlToLabel(new StyledLabel(base.LangObject.getString(base.LangID, "SDE_HP_SPECIFIC")));
            }
            else
            {
                boxFtp.Hidden = true;
            }
            #region Protocol Print
            // The values are still loaded and summarised when the box is hidden, so GetValues
            // writes back what was read and nothing is lost.
            _DdFtpEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.FTPEnabled;
            _DdFtpEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.FTPValue;
            #endregion
            #endregion
            AddToSummaryCollection(_DdFtpEnabled, true, "", null, "", false);

            base.SetValues();
        }

        #endregion

        #region GetValue
        public override void GetValues()
        {
            #region Get Values And Set Current Control Status
            #region Protocol Print
            AddToSummaryCollection(_DdFtpEnabled, false, "", null, "", false);
            SmartConfigSet.SmartProtocol.Print.FTPEnabled = _DdFtpEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.FTPValue = _DdFtpEnabled.BoolValue;
            #endregion
            base.GetValues();
            #endregion
        }
        #endregion

        #region Base Method
        public override bool HasErrors()
        {
            //Get Response From Message
            SetResults(SmartConfigSet.SmartProtocol.Print.ConfigSetApplyResult);

            return base.HasErrors();
        }
        #endregion
    }
}
