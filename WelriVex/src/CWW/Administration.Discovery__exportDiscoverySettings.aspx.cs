using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for exportDiscoverySettings.
	/// </summary>
	public class exportDiscoverySettings : CWWBasePage
	{
        protected MasterPage MasterPage;


       
        protected System.Web.UI.WebControls.ValidationSummary vsErrors;
        protected System.Web.UI.WebControls.CustomValidator valMain;

        protected string _settingTypeKey = "SettingType";
        protected string _methodIDKey = "MethodID";
        protected string _includeDataKey = "IncludeData";

        protected string _dataPath = "~/data/";


        /// <summary>
        /// Format placeholders are SettingType, MethodID and IncludeData, in that order.
        /// </summary>
        public static string URL = "~/Administration/Discovery/exportDiscoverySettings.ASPX?SettingType={0}&MethodID={1}&IncludeData={2}";

        protected void Page_Load(object sender, System.EventArgs e)
        {
            E_IMPORT_EXPORT_DISCOVERY_SETTING settingType;

            string methodName = "";

            string fileName = "excludeConfig.csv";

            string[] columns = null;

            string comment = "\"" + getString("SDE_COMMENT") + "\"";

            int methodID = -1;


                // A real methodID takes precedence: the setting type is derived from the method's
                // own type and the SettingType argument is ignored.
                if (Request.QueryString[this._methodIDKey] != "" && Request.QueryString[this._methodIDKey] !="-1")
                {
                    methodID = Convert.ToInt32(SanitizerCenter.EncoderHtmlEncode(Request.QueryString[this._methodIDKey]));
                    NamedDiscMethod namedMethod = new NamedDiscMethod(GS, methodID, LangID);
                    methodName = namedMethod.Name;
                    switch (namedMethod.Type)
                    {
                        case XrxDiscoveryConst.E_DiscoveryType.IP_BROADCAST:
                            settingType = E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_Broadcast;
                            break;
                        case XrxDiscoveryConst.E_DiscoveryType.IP_SNMP_V3_SWEEP:
                            settingType = E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPV3_Sweep;
                            break;
                        case XrxDiscoveryConst.E_DiscoveryType.IP_SWEEP:
                            settingType = E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_Sweep;
                            break;

                        // Only broadcast, sweep and SNMP v3 sweep methods can be exported; any
                        // other type aborts with an exception.
                        default: 
                            throw new ArgumentOutOfRangeException(this._settingTypeKey, "QueryString argument invalid.");
                    }
                }
                else
                    settingType = (E_IMPORT_EXPORT_DISCOVERY_SETTING) int.Parse(SanitizerCenter.EncoderHtmlEncode(Request.QueryString[this._settingTypeKey]));

            switch (settingType)
            {
                case (E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_Broadcast):
                    fileName = "bcastConfig.csv";
                    // The last column carries the IncludeData flag as given in the query string
                    // rather than a header label.
                    columns = new string[]{getString("SDE_DNS_NAME"), 
                                       getString("SDE_IP_ADDRESS"), 
                                       getString("SDE_START_IP_ADDRESS2"),
                                       getString("SDE_END_IP_ADDRESS"), 
                                       getString("SDE_SUBNET_MASK"), 
                                       comment, 
                                       getString("SDE_PREFIX"), 
                                       SanitizerCenter.EncoderHtmlEncode(Request.QueryString[this._includeDataKey])};
 
 
                    break;
                case (E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_Sweep):
                    fileName = "sweepConfig.csv";
                    columns = new string[]{getString("SDE_DNS_NAME"), 
                                       getString("SDE_IP_ADDRESS"), 
                                       getString("SDE_START_IP_ADDRESS2"),
                                       getString("SDE_END_IP_ADDRESS"), 
                                       getString("SDE_SUBNET_MASK"), 
                                       comment, 
                                       getString("SDE_PREFIX"), 
                                       SanitizerCenter.EncoderHtmlEncode(Request.QueryString[this._includeDataKey])};
    
   
                    break;
                case (E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_Exclude):
                    fileName = "excludeConfig.csv";
                    columns = new string[]{getString("SDE_DNS_NAME"), 
                                       getString("SDE_IP_ADDRESS"), 
                                       getString("SDE_START_IP_ADDRESS2"),
                                       getString("SDE_END_IP_ADDRESS"), 
                                       getString("SDE_SUBNET_MASK"), 
                                       comment, 
                                       getString("SDE_PREFIX"), 
                                       SanitizerCenter.EncoderHtmlEncode(Request.QueryString[this._includeDataKey])};
    
                    break;
                case (E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPV3_Sweep):
                    // SNMP v3 sweep shares the sweep file name but adds seven credential columns
                    // before the IncludeData flag.
                    fileName = "sweepConfig.csv";
                    columns = new string[] {
                                       getString("SDE_DNS_NAME"), 
                                       getString("SDE_IP_ADDRESS"), 
                                       getString("SDE_START_IP_ADDRESS2"), 
                                       getString("SDE_END_IP_ADDRESS"),
                                       getString("SDE_SUBNET_MASK"),
                                       comment, 
                                       getString("SDE_PREFIX"),
                                       getString("SDE_USER_NAME"),
                                       getString("SDE_CONTEXT_NAME"),
                                       getString("SDE_AUTH_MODE"),
                                       getString("SDE_AUTH_TYPE"),
                                       getString("SDE_AUTH_KEYPASSWORD"),
                                       getString("SDE_PRIVACY_KEYPASSWORD"),
                                       getString("SDE_ENCRYPTION"),
                                       SanitizerCenter.EncoderHtmlEncode(Request.QueryString[this._includeDataKey])
                    };
                    break;
            }


            // Files go under a fixed name in the data folder, so concurrent exports of the same
            // type write the same file.
            string filePath = Server.MapPath(this._dataPath + fileName);

            IDiscovery discovery = CxrxDiscovery.GetCxrxDiscovery(false);
            this.checkDiscoveryService(ref discovery);

            // The comment is altered only after columns were built, so this replacement does not
            // change the exported header.
            if (this.LangID == "pt" && comment.LastIndexOf("s") != -1)
            {
                comment = comment.Replace("s", "");

            }
            // Export list to a .CSV file
            discovery.ExportDiscoverSettingToFile(filePath, settingType, methodName, columns);

            // Transmit .CSV file back to client.
            Response.ClearContent();
            // Sent as a spreadsheet download; Response.End stops the rest of the page from being
            // appended to the file.
            Response.ContentType = "application/vnd.ms-excel";
            Response.AddHeader("Content-Disposition", "Attachment; filename=" + fileName);
            Response.TransmitFile(this.ResolveUrl(this._dataPath + MimeZo.SecurityProvider.SecurityCommon.Escape(fileName)));
            Response.End();


        }
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
