namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_IPNetwork_WirelessCtrl
    {
        public Obrefen.Gardetra.WidgetsServerControls.BoundBox boxWireless;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table WirelessTable;
        protected System.Web.UI.WebControls.TableRow RowEnabled;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdWirelessEnabled;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtNameSSID;
        protected System.Web.UI.WebControls.TableRow RowWirelessNetworkBand;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdWirelessNetworkBand;
        protected System.Web.UI.WebControls.TableRow RowNetworkType;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdWirelessNetworkType;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtWirelessProtectedServices;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _ddWirelssSecurityMode;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WEPSettings;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _ddWEPSettings;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WEPStringType;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _ddWEPStringType;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WEPSettingsKey;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _txtWEPSettingsKey;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WPAWPA2PersonalEncryptionAlgorithm;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _ddWPAWPA2EncryptionAlgorithm;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WPAWPA2PersonalPassCode;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _txtWPAWPA2PersonalPassCode;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WPAWPA2EnterpriseEncryptionAlgorithm;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _ddWPAWPA2EnterpriseEncryptionAlgorithm;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WPAWPA2EnterpriseAuthMethod;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _ddWPAWPA2EnterpriseAuthMethod;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WPAWPA2EnterpriseServerValidation;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _txtWPAWPA2EnterpriseServerValidation;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledImage _ImgServerValidationTooltip;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WPAWPA2EnterpriseDeviceCertificate;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _ddWPAWPA2EnterpriseDeviceCertificate;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledImage _ImgDevicCertificateTooltip;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WPAWPA2EnterpriseEAPIdentity;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _txtWPAWPA2EnterpriseEAPIdentity;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WPAWPA2EnterpriseLoginName;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _txtWPAWPA2EnterpriseLoginName;
        protected System.Web.UI.WebControls.TableRow RowSecurityMode_WPAWPA2EnterprisePassword;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _txtWPAWPA2EnterprisePassword;
    }
}
