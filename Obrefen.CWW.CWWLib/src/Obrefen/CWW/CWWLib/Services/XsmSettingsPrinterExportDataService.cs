using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Business Logic for managing Export Data Fields in XSM
    /// </summary>
    public class XsmSettingsPrinterExportDataService : Base
    {
        #region Constructors
        
        /// <summary>
        /// Constructor for XsmSettingsPrinterExportDataService
        /// </summary>
        public XsmSettingsPrinterExportDataService()
            : base() { }

        /// <summary>
        /// Constructor for XsmSettingsPrinterExportDataService
        /// </summary>
        public XsmSettingsPrinterExportDataService(IGlobalSettings globalSettings)
            : base(globalSettings) { }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Returns true when either list is null, meaning "treat as equal". Otherwise lists are
        /// matched by position after sorting by FieldName, so duplicate field names compare by
        /// order.
        /// </summary>
        public bool CompareSettings(List<XsmSettingsPrinterExportData> settings1, List<XsmSettingsPrinterExportData> settings2)
        {
            if (settings1 == null || settings2 == null)
            {
                return true; // don't compare 
            }
            else if(settings1.Count != settings2.Count)
            {
                return false;
            }

            var sortedSettings1 = settings1.OrderBy(s => s.FieldName);
            var sortedSettings2 = settings2.OrderBy(s => s.FieldName);

            // Count and ElementAt re-run the OrderBy on each pass, making this quadratic in list
            // size.
            for(int i = 0; i < sortedSettings1.Count(); i++)
            {
                if (!sortedSettings1.ElementAt(i).Equals(sortedSettings2.ElementAt(i)))
                {
                    return false;
                }
            }
            return true;
        }

        public List<XsmSettingsPrinterExportData> Get()
        {
            List<XsmSettingsPrinterExportData> retList = new List<XsmSettingsPrinterExportData>();

            DeviceDB deviceDB = new DeviceDB(Dsn);
            DataTable dt = deviceDB.GetFilterFields();     
            
            foreach (DataRow row in dt.Rows)
            {
                XsmSettingsPrinterExportData exportData = new XsmSettingsPrinterExportData();

                // Direct casts require non-null columns of these exact types; a DBNull or a
                // different numeric type throws InvalidCastException.
                exportData.FieldID = (int)row["FieldID"];
                exportData.FieldName = (string)row["FieldName"];
                exportData.Send = (bool)row["Send"];
                exportData.SendEnabledLocally = (bool)row["SendEnabledLocally"];
                retList.Add(exportData);
            }

            return retList;
        }

        public List<LogEntryDetailChange> GetChangeDetails(string propertyNameLocalizationEnum, List<XsmSettingsPrinterExportData> oldValues, List<XsmSettingsPrinterExportData> newValues)
        {
            if (newValues == null)
            {
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");
            }

            List<LogEntryDetailChange> logEntryDetailChanges = new List<LogEntryDetailChange>();

            // A null old list is treated as empty, so every new field falls into the "not in old
            // list" branch.
            if (oldValues == null)
            {
                oldValues = new List<XsmSettingsPrinterExportData>();
            }

            foreach (var newSetting in newValues)
            {
                var oldSetting = GetSetting(newSetting.FieldName, oldValues);
                if (oldSetting == null)
                {
                    var fieldNameLocalizationEnum = GetFieldNameLocalizationEnum(newSetting.FieldName);
                    // For a field absent from the old list, only a change to excluded is logged,
                    // with the previous state taken as included. Fields with no localization key
                    // are never logged.
                    if (!string.IsNullOrEmpty(fieldNameLocalizationEnum) && !newSetting.SendEnabledLocally)
                    {
                        // the setting is not present in XSM's list (this can happen, eg with service contact and service contact phone, 
                        // because the UI in XCS filters out those values during the initial cloud synch),
                        // but the cloud app requested that that settings were NOT to be exported (SendEnabledLocally = false)
                        // We don't know the prev setting because XSM doesn't have this setting, so assume it's true (ie export), and change to false 
                        logEntryDetailChanges.Add(
                            LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                                propertyNameLocalizationEnum,
                                fieldNameLocalizationEnum, 
                                GetSendEnabledLocallyLocalizationEnum(true), 
                                GetSendEnabledLocallyLocalizationEnum(newSetting.SendEnabledLocally)));
                    }
                }
                else
                {
                    if (oldSetting.SendEnabledLocally != newSetting.SendEnabledLocally)
                    {
                        var fieldNameLocalizationEnum = GetFieldNameLocalizationEnum(newSetting.FieldName);
                        if (!string.IsNullOrEmpty(fieldNameLocalizationEnum))
                        {
                            logEntryDetailChanges.Add(
                                LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                                    propertyNameLocalizationEnum,
                                    fieldNameLocalizationEnum,
                                    GetSendEnabledLocallyLocalizationEnum(oldSetting.SendEnabledLocally),
                                    GetSendEnabledLocallyLocalizationEnum(newSetting.SendEnabledLocally)));
                        }
                    }
                }
            }

            return logEntryDetailChanges;
        }

        /// <summary>
        /// Returns the first match by exact, case-sensitive FieldName, or null when none is found
        /// or the list is null.
        /// </summary>
        public XsmSettingsPrinterExportData GetSetting(string fieldName, IEnumerable<XsmSettingsPrinterExportData> settings)
        {
            if (settings == null)
            {
                return null;
            }
            else
            {
                var settingCollection = settings.Where(setting => setting.FieldName == fieldName);
                return settingCollection.FirstOrDefault();
            }
        }

        /// <summary>
        /// An unknown field is exported by default. A local exclusion always wins over Send; only
        /// after that does Send decide.
        /// </summary>
        public bool GetShouldExport(string fieldName, IEnumerable<XsmSettingsPrinterExportData> settings)
        {
            var setting = GetSetting(fieldName, settings);
            if (setting == null)
            {
                return true;
            }
            else if (!setting.SendEnabledLocally)
            {
                return false;
            }
            else
            {
                return setting.Send;
            }
        }

        public void Save(IList<XsmSettingsPrinterExportData> settingsToSave)
        {
            // An empty list is skipped, so a save can never clear every filter field.
            if (settingsToSave != null && settingsToSave.Count() > 0)
            {
                DeviceDB deviceDB = new DeviceDB(Dsn);
                deviceDB.UpdateFilterFields(settingsToSave);
            }
        }

        #region Private

        /// <summary>
        /// Returns an empty string for unmapped fields, and callers use that to suppress their log
        /// entries.
        /// </summary>
        private string GetFieldNameLocalizationEnum(string fieldName)
        {

            switch (fieldName) {
               case "IPAddress": return "SDE_IP_ADDRESS";
               case "IPv4Address": return "SDE_IPV4_ADDRESS";
               case "SubnetAddress": return "SDE_IPV4_SUBNET";
               case "IPGateway": return "SDE_IPV4_GATEWAY_ADDRESS";
               case "LastIPAddress": return "SDE_LAST_KNOWN_IP";
               case "IPv6Address": return "SDE_IPV6_ADDRESS";
               case "IPv6Gateway": return "SDE_IPV6_NETWORK_ADDRESS";
               case "IPv6PrefixLength": return "SDE_IPV6_PREFIX";
               case "LastIPv6Address": return "SDE_LAST_KNOWN_IPV6";
               case "DNSName": return "SDE_DNS_NAME";
               case "MACAddress": return "SDE_MAC_ADDRESS";
               case "QueueName": return "SDE_QUEUE_NAME";
               case "PrinterName": return "SDE_SYSTEM_NAME";
               case "IPXNetwork": return "SDE_IPX_NETWORK";
               case "IPXAddress": return "SDE_IPX_ADDRESS";
               case "IPXServerName": return "SDE_IPX_PRINT_SERVER";
               case "Location": return "SDE_DEVICE_LOCATION";
               case "SysContact": return "SDE_SYSTEM_CONTACT";
               case "FaxPhoneNumber": return "SDE_FAX_NUMBER";
               case "CustomerAssetNumber": return "SDE_CUSTOMER_ASSET_NUMBER";
               case "Cust1": return "SDE_CUSTPROP_1";
               case "Cust2": return "SDE_CUSTPROP_2";
               case "Cust3": return "SDE_CUSTPROP_3";
               case "Cust4": return "SDE_CUSTPROP_4";
               case "Cust5": return "SDE_CUSTPROP_5";
               default: return string.Empty;
            }
        }
        
        #endregion Private
        private string GetSendEnabledLocallyLocalizationEnum(bool sendEnabledLocally)
        {
            switch (sendEnabledLocally)
            {
                case false:
                    return "SDE_EXCLUDED";
                default:
                    return "SDE_INCLUDED";
            }
        }
        #endregion Public Methods
    }
}
