using System.Collections.Generic;
using System.Data;
using System.Linq;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;
using IDataReaders = MimeZo.Repository.Interfaces;
using System;
using MimeZo.Models.Home;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using MimeZo.Internationalization;
using System.Net.Http;
using Common = Obrefen.CWW.CWWLib.Common;

namespace MimeZo.Repository
{
    public class HomeDB : BaseDB
    {
        IHomeDB iHomeDB;

        public HomeDB()
        {
            iHomeDB = GetDataAccessObject<IHomeDB>();
        }

        /// <summary>
        /// Lists the panels for a user type, mapped the same way as in GetHomePagePanels but left
        /// in query order.
        /// </summary>
        public List<HomePagePanel> PopulatePanelList(int userType)
        {
            IDataReader dr = iHomeDB.GetHomePanelsByUserType(userType);
            List<HomePagePanel> lstEntities = new List<HomePagePanel>();

            while (dr.Read())
            {
                lstEntities.Add(MapToModel(dr));
            }
            dr.Close();

            return lstEntities;
        }

        /// <summary>
        /// selectedPanels is handed to storage unchanged, so its format is whatever that side
        /// expects.
        /// </summary>
        public bool UpdateUserPreference(string selectedPanels, string userID)
        {
            return iHomeDB.UpdateUserPreference(selectedPanels, userID);
        }

        public void DeleteUserPreferenceByUserID(string userID)
        {
            iHomeDB.DeleteUserPreferenceByUserID(userID);
        }

        public bool RemoveCardFromPreference(int panelID, string userID)
        {
            return iHomeDB.RemoveCardFromPreference(panelID, userID);
        }

        public bool UpdatePanelPostionOnRearrange(string userID, List<PanelPosition> positions)
        {
            // The positions go to storage as XML with the root name PanelPositions, so that name
            // must match what the stored side reads.
            return iHomeDB.UpdatePanelPostionOnRearrange(userID, Common.GetEntityXml(positions, "PanelPositions"));
        }

        public IList<HomePagePanel> GetHomePagePanels(string userID, int userType)
        {
            IList<HomePagePanel> panels = new List<HomePagePanel>();
            IDataReader dr = iHomeDB.GetHomePagePanels(userID, userType);
            while (dr.Read())
            {
                panels.Add(MapToModel(dr));
            }
            dr.Close();

            // Panels are ordered by DefaultPosition in memory, whatever order the query returned
            // them in.
            return panels.OrderBy(p => p.DefaultPosition).ToList();
        }

        /// <summary>
        /// Maps one reader row to a panel. The reader must carry all seven columns, since a missing
        /// column throws rather than being skipped. A null or unparsable value leaves the property
        /// at its default, for example a DefaultPosition of 0, which puts that panel first in the
        /// sort below.
        /// </summary>
        private HomePagePanel MapToModel(IDataReader dr)
        {
            HomePagePanel panel = new HomePagePanel();
            string stringValue = string.Empty;
            int intValue = 0;
            if (dr["PanelID"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["PanelID"].ToString()))
            {
                panel.PanelID = intValue;
            }
            if (dr["PanelName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out stringValue, dr["PanelName"].ToString()))
            {
                panel.PanelName = stringValue;
            }
            if (dr["PanelRoles"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out stringValue, dr["PanelRoles"].ToString()))
            {
                panel.PanelRoles = stringValue;
            }
            if (dr["DefaultPosition"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["DefaultPosition"].ToString()))
            {
                panel.DefaultPosition = intValue;
            }
            if (dr["DefaultWidth"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["DefaultWidth"].ToString()))
            {
                panel.DefaultWidth = intValue;
            }
            if (dr["DefaultHeight"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["DefaultHeight"].ToString()))
            {
                panel.DefaultHeight = intValue;
            }
            bool boolValue;
            if (dr["IsDefault"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out boolValue, dr["IsDefault"].ToString()))
            {
                panel.IsDefault = boolValue;
            }
            return panel;
        }

        public List<ConfigurationAssessment> GetSecurityAssessmentChart()
        {
            List<ConfigurationAssessment> lstEntities = new List<ConfigurationAssessment>();
            IDataReader dr = iHomeDB.GetSecurityAssessmentChart();

            while (dr.Read())
            {
                lstEntities.Add(MapToConfassessModel(dr));
            }
            dr.Close();
            return lstEntities;
        }

        private ConfigurationAssessment MapToConfassessModel(IDataReader dr)
        {
            ConfigurationAssessment confAssess = new ConfigurationAssessment();
            string stringValue = string.Empty;
            if (dr["Property"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out stringValue, dr["Property"].ToString()))
            {
                // The stored Property value is a localization key. The chart shows the translated
                // text, not the raw key.
                confAssess.Property = StringLocalizer.getString(stringValue);
            }
            double doubleValue;
            // Counts are read as doubles so that the chart can use them directly.
            if (dr["TotalPrinterCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["TotalPrinterCount"].ToString()))
            {
                confAssess.TotalPrinterCount = doubleValue;
            }
            if (dr["ConfiguredPrinterCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["ConfiguredPrinterCount"].ToString()))
            {
                confAssess.ConfiguredPrinterCount = doubleValue;
            }
            if (dr["NotConfiguredPrinterCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["NotConfiguredPrinterCount"].ToString()))
            {
                confAssess.NotConfiguredPrinterCount = doubleValue;
            }
            if (dr["NotSupportedPrinterCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["NotSupportedPrinterCount"].ToString()))
            {
                confAssess.NotSupportedPrinterCount = doubleValue;
            }

            return confAssess;
        }

        public ConfigurationAssessment GetSecurityAssessmentDates()
        {
            IDataReader dr = null;
            string stringValue = string.Empty;
            bool boolValue = false;
            DateTime dateTimeValue;
            ConfigurationAssessment confAssess = new ConfigurationAssessment();
            dr = iHomeDB.GetSecurityAssessmentDates();
            // With no row, the returned model keeps its default values.
            if (dr != null && dr.Read())
            {
                if (dr["ExtendedSecurityRetrievalEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out boolValue, dr["ExtendedSecurityRetrievalEnabled"].ToString()))
                {
                    // The ExtendedSecurityRetrievalEnabled flag is exposed here as
                    // ConfigurationAssessmentEnabled.
                    confAssess.ConfigurationAssessmentEnabled = boolValue;
                }
                if (dr["LastAssessmentSchedule"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dateTimeValue, dr["LastAssessmentSchedule"].ToString()))
                {
                    confAssess.LastAssessmentSchedule = dateTimeValue;
                }
                if (dr["NextAssessmentSchedule"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dateTimeValue, dr["NextAssessmentSchedule"].ToString()))
                {
                    confAssess.NextAssessmentSchedule = dateTimeValue;
                }
            }
            if (dr != null) dr.Close();

            return confAssess;
        }

        /// <summary>
        /// 1332237_SOLLEVEL_3.7v_Home page chart_Device communication assessment chart
        /// </summary>
        public DeviceCommunication GetDeviceCommunicationDetails()
        {
            bool boolValue = false;
            DateTime dateTimeValue;
            DeviceCommunication confAssess = new DeviceCommunication();
            IDataReader dr = iHomeDB.GetDeviceCommunicationDetails();

            // Every row overwrites the same fields, so with several rows the last row's values are
            // what is returned.
            while (dr.Read())
            {
                if (dr["ExtendedSecurityRetrievalEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out boolValue, dr["ExtendedSecurityRetrievalEnabled"].ToString()))
                {
                    confAssess.SecurityAssessmentEnabled = boolValue;
                }
                if (dr["LastAssessmentSchedule"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dateTimeValue, dr["LastAssessmentSchedule"].ToString()))
                {
                    confAssess.LastAssessmentSchedule = dateTimeValue;
                }
                if (dr["NextAssessmentSchedule"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dateTimeValue, dr["NextAssessmentSchedule"].ToString()))
                {
                    confAssess.NextAssessmentSchedule = dateTimeValue;
                }
                double doubleValue;
                if (dr["TotalDeviceCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["TotalDeviceCount"].ToString()))
                {
                    confAssess.TotalDeviceCount = doubleValue;
                }
                if (dr["ConfiguredDeviceCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["ConfiguredDeviceCount"].ToString()))
                {
                    // ConfiguredDeviceCount is stored in DeviceCount, not in a property with the
                    // same name.
                    confAssess.DeviceCount = doubleValue;
                }
                if (dr["NotSupportedDeviceCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["NotSupportedDeviceCount"].ToString()))
                {
                    confAssess.NotSupportedDeviceCount = doubleValue;
                }
            }
            dr.Close();

            return confAssess;
        }

        /// <summary>
        /// 1332237_SOLLEVEL_3.7v_Home page chart_Device communication assessment chart
        /// </summary>
        public List<DeviceCommunicationAssessmentChart> GetHttpsDeviceCommunicationChart()
        {
            List<DeviceCommunicationAssessmentChart> lstEntities = new List<DeviceCommunicationAssessmentChart>();
            DataTable deviceCommunicationChart = iHomeDB.GetHttpsDeviceCommunicationChart();
            // An empty table returns an empty list, because the mapper reads Rows[0].
            if (deviceCommunicationChart.Rows.Count > 0)
            {
                lstEntities = MapToDeviceCommunicationModel(deviceCommunicationChart);
            }
            return lstEntities;
        }

        public List<DeviceCommunicationAssessmentChart> GetDotOneXDeviceCommunicationChart()
        {
            List<DeviceCommunicationAssessmentChart> lstEntities = new List<DeviceCommunicationAssessmentChart>();
            DataTable deviceCommunicationDotoneXChart = iHomeDB.GetDotOneXDeviceCommunicationChart();
            if (deviceCommunicationDotoneXChart.Rows.Count > 0)
            {
                lstEntities = MapToDeviceCommunicationModel(deviceCommunicationDotoneXChart);
            }
            return lstEntities;
        }

        /// <summary>
        /// Each column of the first row becomes one chart bar, so the stored result decides the
        /// order and set of bars. Example: columns SDE_CA_SIGNED_CERTIFICATE = 12 and
        /// SDE_HTTP_ENABLED = 3 give two bars, valued 12 and 3, with their localized labels. Rows
        /// past the first are ignored, and callers only call this when at least one row exists.
        /// </summary>
        private List<DeviceCommunicationAssessmentChart> MapToDeviceCommunicationModel(DataTable dataTable)
        {
            var lstEntities = new List<DeviceCommunicationAssessmentChart>();
            foreach (DataColumn col in dataTable.Columns)
            {
                string color = GetDeviceCommunicationBarColor(col.ColumnName);
                // The column name serves both as the resource key for the label and as the key for
                // the colour, so renaming a column changes both.
                lstEntities.Add(new DeviceCommunicationAssessmentChart() { Property = StringLocalizer.getString(col.ColumnName), Value = Convert.ToDouble(dataTable.Rows[0][col]), Color = color });
            }

            return lstEntities;
        }

        /// <summary>
        /// Maps a bar's column name to its hex colour. A name not listed gets an empty string, so a
        /// new column shows up with no colour until it is added here.
        /// </summary>
        private string GetDeviceCommunicationBarColor(string bar)
        {
            string color = string.Empty;
            switch (bar)
            {
                case "SDE_CA_SIGNED_CERTIFICATE":
                    color = "#24882B";
                    break;
                case "SDE_EXPIRED_CA_CERTIFICATE":
                    color = "#D92231";
                    break;
                case "SDE_SELF_SIGNED_CERTIFICATE":
                case "SDE_UNSECURED_CHANNEL":
                    color = "#FD9726";
                    break;
                case "SDE_HTTP_ENABLED":
                case "SDE_8021X_DISABLED":
                    color = "#D9D9DF";
                    break;
                default:
                    break;
            }

            return color;
        }

        /// <summary>
        /// Only the last row's first column is kept, after HTML-encoding it so it can go into a
        /// page. With no row, the result is an empty string.
        /// </summary>
        public string GetSysUseNotificationContent(string langID)
        {
            var output = string.Empty;
            IDataReader dr = iHomeDB.GetSysUseNotificationContent(langID);
            while (dr.Read())
            {
                output = SecurityCommon.HttpUtilityHtmlEncode(dr[0].ToString());
            }
            dr.Close();
            return output;
        }

        /// <summary>
        /// Returns true (show the popup) when the user has no row or the read fails, so a lookup
        /// problem errs toward showing the announcement. With several rows, the last row read
        /// decides.
        /// </summary>
        public bool GetUserAnnouncementStatus(string username)
        {
            bool value = true;
            // Every exception type ends here, since the filter also admits Exception itself. The
            // error is logged and the caller still gets a bool.
            try
             {
                using (IDataReader dr = iHomeDB.GetUserAnnouncementStatus(username))
                while (dr.Read())
                {
                    // This checks for null, not DBNull, so a DBNull in the column goes to
                    // Convert.ToBoolean and lands in the catch below, which returns the value so
                    // far.
                    if (dr["AUM_ShowAnnouncement"] != null)
                    {
                        value = Convert.ToBoolean(dr["AUM_ShowAnnouncement"]);
                    }
                    else
                    {
                        value = true;
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException ||
                                        ex is ArgumentException ||
                                        ex is System.Security.Cryptography.CryptographicException ||
                                        ex is FormatException ||
                                        ex is NullReferenceException ||
                                        ex is UriFormatException ||
                                        ex is System.Net.WebException ||
                                        ex is Exception)
            {
                ErrorLog.getInstance().logError(ex.Message, ex);
                return value;
            }
            return value;
        }

        public bool UpdateShowPopUpOnNextLogin(string username, bool showOnNextLogin)
        {
            return iHomeDB.UpdateShowPopUpOnNextLogin(username, showOnNextLogin);
        }

        public HomeDeviceSecurityModel GetCASignedCertificateData()
        {
            int intValue;
            bool boolValue;
            DateTime dateTimeValue;

            HomeDeviceSecurityModel hvModel = new HomeDeviceSecurityModel();

            IDataReader dr = iHomeDB.GetCASignedCertificateData();
            // As with the other single-model reads, fields are overwritten on each row and the
            // last row wins. Fields that are null or fail to parse keep their defaults.
            while (dr.Read())
            {
                if (dr["TotalDevices"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["TotalDevices"].ToString()))
                {
                    hvModel.TotalDevicesAssessed = intValue;
                }
                if (dr["UnsecuredDevicesCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["UnsecuredDevicesCount"].ToString()))
                {
                    hvModel.UnsecuredDevicesCount = intValue;
                }
                if (dr["NextAssessmentSchedule"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dateTimeValue, dr["NextAssessmentSchedule"].ToString()))
                {
                    hvModel.NextAssessmentDate = dateTimeValue;
                }
                if (dr["ExtendedSecurityRetrievalEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out boolValue, dr["ExtendedSecurityRetrievalEnabled"].ToString()))
                {
                    hvModel.AssessmentEnabled = boolValue;
                }
            }
            dr.Close();

            return hvModel;
        }
    }
}
