using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using CaldaNex.ConstantsLib;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace CaldaNex.Process
{
    /// <summary>
    /// Exchanges the application's settings with the remote management server over the XCG gateway.
    /// The restorable global settings (gs_restorable = 1) travel as a CaldaNexSettings package:
    /// exported on the remote settings service, imported from the settings sync service, or read
    /// from a downloaded backup file; only restorable names are written back. Also sends the status
    /// and discovery reports and applies a remote command's discovery method. Used by the remote
    /// command handlers, ProcessManager, ProcessStatus and the asset-manager and site-settings events.
    /// </summary>
    public class SettingsManager
    {
        public bool ExportSettingsToGALDELOR(bool checkRegistration)
        {
            CaldaNexSettings settings = new CaldaNexSettings();
            List<KeyValueType> values = new List<KeyValueType>();
            foreach (KeyValuePair<string, string> setting in ReadRestorableSettings())
            {
                values.Add(new KeyValueType { key = setting.Key, value = setting.Value });
            }
            settings.globalSettings = values.ToArray();
            byte[] data = Encoding.UTF8.GetBytes(XMLSerializerUtils.SerializeObject(settings));
            return CommunicationManager.Instance().SendMessage(XCGProxyConstants.RemoteSettingsServiceName, data, checkRegistration);
        }

        /// <summary>
        /// False when the server sent no settings package.
        /// </summary>
        public bool ImportSettingsFromGALDELOR(bool checkRegistration)
        {
            return ImportSettings(checkRegistration, new List<string>(ReadRestorableSettings().Keys));
        }

        public bool GetSettingsFromGALDELOR()
        {
            return ImportSettingsFromGALDELOR(true);
        }

        /// <summary>
        /// Takes only the operations center and account name from the server's settings package.
        /// </summary>
        public void RetrieveAndStoreOpCenterAndAccountName()
        {
            ImportSettings(true, new List<string> { "gs_operationsCenter", "gs_accountName" });
        }

        /// <summary>
        /// The file holds a CaldaNexSettings package as ExportSettingsToGALDELOR sends it.
        /// </summary>
        public void RestoreSettingsFromFile(string fileName)
        {
            CaldaNexSettings settings = (CaldaNexSettings)XMLSerializerUtils.DeserializeObject(fileName, typeof(CaldaNexSettings), true);
            ApplySettings(settings, new List<string>(ReadRestorableSettings().Keys));
        }

        public bool ExportApplicationStatusToGALDELOR(IGlobalSettings gs)
        {
            return ProcessStatus.SendStatusNow();
        }

        public bool ExportDiscoveryStatusToGALDELOR(IGlobalSettings gs)
        {
            bool isAnyDiscoveryRunning;
            return ProcessStatus.SendDiscoverStatusNow(out isAnyDiscoveryRunning);
        }

        /// <summary>
        /// The discovery report covers every visible method, the SNMP v3 sweeps included.
        /// </summary>
        public bool ExportV3DiscoveryStatusToGALDELOR(IGlobalSettings gs)
        {
            return ExportDiscoveryStatusToGALDELOR(gs);
        }

        /// <summary>
        /// One entry per command type the command interpreter handles.
        /// </summary>
        public SupportedCommandType[] GetSupportedCommands()
        {
            string[] commandTypes = ProcessManager.Instance().GetSupportedCommandTypes();
            SupportedCommandType[] commands = new SupportedCommandType[commandTypes.Length];
            for (int i = 0; i < commands.Length; i++)
            {
                commands[i] = new SupportedCommandType();
            }
            return commands;
        }

        /// <summary>
        /// Gives the method that the command's association token names the command's method name.
        /// </summary>
        public void SetDiscoveryMethod(DiscoveryMethodType methodSettings)
        {
            DiscoveryProcessComponentXDM dpc = DiscoveryProcessComponentFactory.Instance();
            int methodPK = dpc.GetMethodPK(methodSettings.associationToken);
            if (methodPK > 0 && !string.IsNullOrEmpty(methodSettings.MethodName))
            {
                dpc.myDiscovery.ChangeMethodName(methodPK, methodSettings.MethodName);
            }
        }

        private bool ImportSettings(bool checkRegistration, List<string> names)
        {
            byte[][] data = CommunicationManager.Instance().PollForData(XCGProxyConstants.RemoteSettingsSyncServiceName, null, checkRegistration);
            if (data == null)
                return false;
            foreach (byte[] packet in data)
            {
                if (packet != null)
                {
                    ApplySettings((CaldaNexSettings)XMLSerializerUtils.DeserializeObject(Encoding.UTF8.GetString(packet), typeof(CaldaNexSettings)), names);
                }
            }
            return true;
        }

        private static void ApplySettings(CaldaNexSettings settings, List<string> names)
        {
            if (settings == null || settings.globalSettings == null)
                return;
            GlobalSettings gs = GlobalSettings.getInstance();
            foreach (KeyValueType setting in settings.globalSettings)
            {
                if (setting != null && names.Contains(setting.key))
                {
                    gs.setValue(setting.key, setting.value);
                }
            }
        }

        private static Dictionary<string, string> ReadRestorableSettings()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            using (SqlConnection connection = new SqlConnection(GlobalSettings.getInstance().Dsn))
            using (SqlCommand command = new SqlCommand("SELECT gs_name, gs_value FROM [globalsettings] WHERE gs_restorable = 1", connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        settings[reader.GetString(0)] = reader.IsDBNull(1) ? null : Convert.ToString(reader.GetValue(1));
                    }
                }
            }
            return settings;
        }
    }
}
