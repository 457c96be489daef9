using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;




using System.Web.Script.Serialization; //JavaScriptSerializer
using System.Xml.Serialization;
using MimeZo.Controllers;
using MimeZo.Models;

namespace Obrefen.CWW
{
    public partial class NextDMConfigSetBaseCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Each member's numeric value is implicit, fixed only by its position after IdentityTab.
        /// Inserting, removing or reordering a member shifts the value of every member after it, so
        /// add new entries at the end if the numbers are stored or compared anywhere.
        /// </summary>
        private enum ConfigsetMenuItemId
        {
            /// <summary>
            /// Numbering starts at 1, so zero is not a valid item and the default value of this
            /// enum matches no tab.
            /// </summary>
            IdentityTab = 1,
            /// <summary>
            /// AssetTab is 2, DefaultsTab 3, and so on, one higher per line, blank lines included.
            /// </summary>
            AssetTab,
            DefaultsTab,
            ProtocolsTab,
            ScanServicesTab,
            SecurityTab,
            JobAccoutingTab,
            OtherTab,

            SubTabSetIdentity,
            SubTabPrinterInfo,

            SubTabUsageStatistics,

            SubTabPrintCtrls,
            SubTabEIP,
            SubTabMobilePrinting,
            SubTabCustomProps,
            SubTabFrontPanel,
            SubTabTime,
            SubTabFeatures,
            SubTabCapabilities,

            TabNavMultinational,
            TabNavEnergySaver,
            TabNavFeatureInstallation,
            TabNavPaperManagement,
            TabNavAlertNotification,
            TabNav_SubTab3,
            TabNavSupportedModels,
            TabNavIPNetwork,
            TabNavOtherNetwork,
            TabNavPrint,
            TabNavEmailExternalServers,
            TabNavTraps,
            ScanDefaultsTabNav,
            ScanToFileTabNav,
            ScanToFaxTabNav,
            ScanToEmailTabNav,
	        InternetFaxTabNav,
            ScanToMailboxTabNav,
            ScanToHomeTabNav,
            ScanToUSBTabNav,
            ScanTemplateTabNav,
            EmbeddedFaxTabNav,
            AdminAccessTabNav,

            SnmpTab,
            DisableServiceTab,
            AuthenticationTab,
            AccessControlTab,
            DiskOverwriteTab,
            DigitalCertTab,
            SystemTimeoutTab,

			TabNav_SubTab1,
			TabNav_SubTab2,

            JobAccountinOptsTab,

            JobValidationOptsTab,

	        HPDefaultsSubTab,

	        QRCodesSubTab,

        }
    }    
}
