using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for SFTP Filling
    /// </summary>
    public partial class Devices_ConfigSets_Protocol_Print_SFTPFilling : CWWConfigSetBaseCtrl
    {

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            _DdFtpEnabled.AddItem(new ListItem("SDE_PASSIVE_DEFAULT", "1"), true);
            _DdFtpEnabled.AddItem(new ListItem("SDE_ACTIVE", "2"), true);

        }

        public override void SetValues()
        {   
            // The box is shown for this manufacturer, or for any device while editing a
            // configuration set; otherwise its hidden state is left unchanged.
            if (SmartConfigSet.ManufacturerType == Discovery.ManufacturerType.Obrefen||
                ModeType == ModeType.ConfigSetEdit)
            {
                boxFtp.Hidden = false;
            }

            //--- FTP Enable ---//
            _DdFtpEnabled.IsEnabled = ((PrintBase)SmartConfigSet.SmartProtocol.Print).SFTPFillingEnabled;
            // The enum is stored as its short number, such as "1" for passive, so it matches the
            // item values added in OnInit.
            _DdFtpEnabled.Value = Convert.ToInt16(((PrintBase)SmartConfigSet.SmartProtocol.Print).SFTPFillingValue).ToString();

            AddToSummaryCollection(_DdFtpEnabled, true);

            base.SetValues();
        }

        public override void GetValues()
        {
            AddToSummaryCollection(_DdFtpEnabled, false);

            //--- FTP Enable ---//
            ((PrintBase)SmartConfigSet.SmartProtocol.Print).SFTPFillingEnabled = _DdFtpEnabled.IsEnabled;
            ((PrintBase)SmartConfigSet.SmartProtocol.Print).SFTPFillingValue = (Discovery.ConfigSet.sftpfilling)(Convert.ToInt16(_DdFtpEnabled.Value));

            base.GetValues();
        }

        public override bool HasErrors()
        {
            // Apply results for the print protocol are passed to the base class before it decides
            // whether errors exist.
            SetResults(((PrintBase)SmartConfigSet.SmartProtocol.Print).ConfigSetApplyResult);
            return base.HasErrors();
        }

    }
}
