/*
 * Declares a config-set control class that holds references to six child controls and adds no
 * logic beyond what CWWConfigSetBaseCtrl provides.
 */
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for ConfigurationSets_ExternalServer.
    /// </summary>
	public class Devices_ConfigSets_Protocol_ExternalServer_ExternalServerCtrl: CWWConfigSetBaseCtrl
	{
        /// <summary>
        /// None of these protected fields is assigned in this class.
        /// </summary>
        protected Devices_ConfigSets_Protocol_ExternalServer_SmtpCtrl SmtpCtrl1;
        /// <summary>
        /// This is the only field whose type is written with its full namespace, Obrefen.VELVELIN.
        /// </summary>
        protected Obrefen.VELVELIN.Devices_ConfigSets_Protocol_ExternalServer_Pop3Ctrl Pop3Ctrl1;
        protected Devices_ConfigSets_Protocol_ExternalServer_ProxyServerMultipleSetupCtrl ProxyServerMultipleSetupCtrl1;
        protected Devices_ConfigSets_Protocol_ExternalServer_LDAPMultipleServerCtrl LdapCtrl;
        protected Devices_ConfigSets_Protocol_ExternalServer_CompressionCtrl CompressionCtrl1;
        protected Devices_ConfigSets_Protocol_ExternalServer_AddressBookCtrl AddressBookCtrl;

        /// <summary>
        /// The constructor does no setup, so it leaves every field unassigned.
        /// </summary>
        public Devices_ConfigSets_Protocol_ExternalServer_ExternalServerCtrl()
        {
        }
	}
}
