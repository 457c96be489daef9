using System;
using System.Collections.Generic;
using MimeZo.Repository.Interfaces;
using DM = MimeZo;

namespace MimeZo.Repository
{
    /// <summary>
    /// This class represens database function for firmware Assessment.
    /// </summary>
    public class FirmwareAssessmentDB : BaseDB
    {
        /// <summary>
        /// Database function object.
        /// </summary>
        IFirmwareAssessmentDB firmwareAssessmentDB;

        /// <summary>
        /// Constructor
        /// </summary>
        public FirmwareAssessmentDB()
        {
            // Every query in this class goes through this data-access object, which the base class
            // resolves once per instance.
            firmwareAssessmentDB = GetDataAccessObject<IFirmwareAssessmentDB>();
        }

        /// <summary>
        /// This function retrieves list of Assessment of printers by date for analytics chart
        /// </summary>
        /// <returns>List of Assessment</returns>
        public IList<DM.Models.FirmwareAssessmentStatus> GetOverallPrinterStatusList_Count()
        {
            // Returns one chart entry per reader row. The list stays empty when the reader is null
            // or has no rows.
            IList<DM.Models.FirmwareAssessmentStatus> printerStatus = new List<DM.Models.FirmwareAssessmentStatus>();
            System.Data.IDataReader printerReader = null;
            // Declared outside the loop because it is only an out target. Each row either
            // overwrites it or leaves printer.Color unset.
            string Color = string.Empty;
            printerReader = firmwareAssessmentDB.GetFirmwareAssessmentStatus_Count();

            if (printerReader != null)
            {
                while (printerReader.Read())
                {
                    // Reset for every row, so a row whose value fails validation keeps the model's
                    // default rather than the previous row's number.
                    int assessment = 0;
                    double deviceCount = 0;
                    DM.Models.FirmwareAssessmentStatus printer = new DM.Models.FirmwareAssessmentStatus();
                    // The status arrives as an integer, is checked, and is then shown as the
                    // localized display text of the matching DeviceFirmwareAssessmentStatus
                    // member.
                    if (printerReader["AssessmentStatus"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out assessment, printerReader["AssessmentStatus"].ToString()))
                    {
                        printer.AssessmentStatus = Internationalization.StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(DM.Models.DeviceFirmwareAssessmentStatus), assessment).ToString();
                    }
                    // A count that is DBNull or fails validation leaves DeviceCount at its default
                    // instead of stopping the whole chart.
                    if (printerReader["DeviceCount"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out deviceCount, printerReader["DeviceCount"].ToString()))
                    {
                        printer.DeviceCount = deviceCount;
                    }
                    if (printerReader["Color"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out Color, printerReader["Color"].ToString()))
                    {
                        printer.Color = Color;
                    }
                    printerStatus.Add(printer);
                }
                printerReader.Close();
            }
            return printerStatus;
        }

        /// <summary>
        /// This function retrieves the firmware assessment status
        /// </summary>
        /// <returns>Firmware Assessment</returns>
        public DM.Models.FirmwareAssessment GetFirmwareAssessmentStatus()
        {
            System.Data.IDataReader assessmentDataReader = null;
            string count = string.Empty;
            bool status;
            DateTime date;
            DM.Models.FirmwareAssessment firmwareAssessment = new DM.Models.FirmwareAssessment();
            assessmentDataReader = firmwareAssessmentDB.GetFirmwareAssessmentStatus();

            // Only the first row is used. Any further rows from the query are ignored.
            if (assessmentDataReader != null && assessmentDataReader.Read())
            {
                // Each column is applied only when it is non-null and validates. Otherwise that
                // property keeps the value from the FirmwareAssessment constructor.
                if (assessmentDataReader["FirmwareAssessmentEnabled"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out status, assessmentDataReader["FirmwareAssessmentEnabled"].ToString()))
                {
                    firmwareAssessment.FirmwareAssessmentEnabled = status;
                }
                // The same date variable is reused for both schedules. It is only assigned to a
                // property when its own column validates.
                if (assessmentDataReader["LastAssessmentSchedule"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out date, assessmentDataReader["LastAssessmentSchedule"].ToString()))
                {
                    firmwareAssessment.LastAssessmentSchedule = date;
                }
                if (assessmentDataReader["NextAssessmentSchedule"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out date, assessmentDataReader["NextAssessmentSchedule"].ToString()))
                {
                    firmwareAssessment.NextAssessmentSchedule = date;
                }
                if (assessmentDataReader["IsLegacyDataAvailable"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out status, assessmentDataReader["IsLegacyDataAvailable"].ToString()))
                {
                    firmwareAssessment.IsLegacyDataAvailable = status;
                }
                // The count is kept as a string here, matching the string type of
                // NotSupportedDeviceCount.
                if (assessmentDataReader["NotSupportedDeviceCount"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out count, assessmentDataReader["NotSupportedDeviceCount"].ToString()))
                {
                    firmwareAssessment.NotSupportedDeviceCount = count;
                }

            }
            if (assessmentDataReader != null) assessmentDataReader.Close();
            return firmwareAssessment;
        }
        /// <summary>
        /// This function retrieves FirmwareAssessmentStatus by selected Model.
        /// </summary>
        /// <returns>DeviceStatus</returns>
        public IList<DM.Models.FirmwareAssessmentDeviceStatus> GetFirmwareAssessmentDevicesByModel(string modelName)
        {
            // Builds one device row per reader row for the given model. The result is empty when
            // the reader is null.
            IList<DM.Models.FirmwareAssessmentDeviceStatus> deviceStatus = new List<DM.Models.FirmwareAssessmentDeviceStatus>();
            System.Data.IDataReader assessmentDataReader = null;
            string str = string.Empty;
            int Id;
            DateTime date;
            // Only used to format VersaLink firmware levels further down.
            Obrefen.CWW.CWWLib.Sql.FirmwareAssessment objFirmwareAssessment = new Obrefen.CWW.CWWLib.Sql.FirmwareAssessment();
            assessmentDataReader = firmwareAssessmentDB.GetFirmwareAssessmentDevicesByModel(modelName);

            if (assessmentDataReader != null)
            {
                while (assessmentDataReader.Read())
                {
                    DM.Models.FirmwareAssessmentDeviceStatus assessmentDevice = new DM.Models.FirmwareAssessmentDeviceStatus();
                    if (assessmentDataReader["PrinterID"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out Id, assessmentDataReader["PrinterID"].ToString()))
                    {
                        assessmentDevice.PrinterID = Id;
                    }
                    if (assessmentDataReader["AssessmentStatus"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out str, assessmentDataReader["AssessmentStatus"].ToString()))
                    {
                        // Enum.Parse accepts a member name or a numeric string. Any other text
                        // throws ArgumentException, which ends the whole read.
                        assessmentDevice.Status = (DM.Models.DeviceFirmwareAssessmentStatus)Enum.Parse(typeof(DM.Models.DeviceFirmwareAssessmentStatus), str);
                    }
                    if (assessmentDataReader["SystemName"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out str, assessmentDataReader["SystemName"].ToString()))
                    {
                        assessmentDevice.SystemName = str;
                    }
                    if (assessmentDataReader["IPAddress"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out str, assessmentDataReader["IPAddress"].ToString()))
                    {
                        assessmentDevice.IPAddress = str;
                    }
                    if (assessmentDataReader["PrinterModel"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out str, assessmentDataReader["PrinterModel"].ToString()))
                    {
                        assessmentDevice.PrinterModel = str;
                    }
                    if (assessmentDataReader["CurrentFirmwareLevel"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out str, assessmentDataReader["CurrentFirmwareLevel"].ToString()))
                    {
                        // The VersaLink test reads SystemName, not PrinterModel, and ignores case
                        // because of ToUpper. A DBNull SystemName becomes an empty string, so no
                        // padding is done. Trailing commas are removed in both branches, for
                        // example "1.2.3,," becomes "1.2.3".
                        assessmentDevice.CurrentFirmwareLevel = assessmentDataReader["SystemName"].ToString().ToUpper().Contains("VERSALINK") ? objFirmwareAssessment.AddLeadingZeroes(str.TrimEnd(',')) : str.TrimEnd(',');
                    }
                    if (assessmentDataReader["DesiredFirmwareLevel"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out str, assessmentDataReader["DesiredFirmwareLevel"].ToString()))
                    {
                        // Only trailing commas are trimmed here. Desired levels are never passed
                        // through AddLeadingZeroes.
                        assessmentDevice.DesiredFirmwareLevel = str.TrimEnd(',');
                    }
                    if (assessmentDataReader["AssessmentDate"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out date, assessmentDataReader["AssessmentDate"].ToString()))
                    {
                        assessmentDevice.AssessmentDate = date;
                    }
                    deviceStatus.Add(assessmentDevice);
                }
                assessmentDataReader.Close();
            }
            return deviceStatus;
        }

        /// <summary>
        /// This function retrieves list of FirmwareAssessmentStatus by Model for Charts.
        /// </summary>
        /// <returns>FirmwareAssessmentStatus</returns>
        public IList<DM.Models.FirmwareAssessmentModelStatus> GetFirmwareAssessmentChartByModel_Count()
        {
            // Builds one stacked-chart entry per model, holding current, outdated and not-assessed
            // counts.
            IList<DM.Models.FirmwareAssessmentModelStatus> printerStatus = new List<DM.Models.FirmwareAssessmentModelStatus>();
            System.Data.IDataReader printerReader = null;
            string DeviceModel = string.Empty;
            printerReader = firmwareAssessmentDB.GetFirmwareAssessmentChartByModel_Count();

            if (printerReader != null)
            {
                while (printerReader.Read())
                {
                    // One variable serves all three counts. Each property is set only when its own
                    // column validates, so a failed column leaves that property at its default.
                    double firmwareCount = 0;
                    DM.Models.FirmwareAssessmentModelStatus printer = new DM.Models.FirmwareAssessmentModelStatus();
                    if (printerReader["DeviceModel"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out DeviceModel, printerReader["DeviceModel"].ToString()))
                    {
                        printer.DeviceModel = DeviceModel;
                    }
                    if (printerReader["FirmwareCurrent"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out firmwareCount, printerReader["FirmwareCurrent"].ToString()))
                    {
                        printer.FirmwareCurrent = firmwareCount;
                    }
                    if (printerReader["FirmwareOutdated"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out firmwareCount, printerReader["FirmwareOutdated"].ToString()))
                    {
                        printer.FirmwareOutdated = firmwareCount;
                    }
                    if (printerReader["NotAssessed"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out firmwareCount, printerReader["NotAssessed"].ToString()))
                    {
                        printer.NotAssessed = firmwareCount;
                    }
                    printerStatus.Add(printer);
                }
                printerReader.Close();
            }
            return printerStatus;
        }

        /// <summary>
        /// This function retrieves the firmware assessment details for the dashboard card
        /// </summary>
        /// <returns>Firmware Assessment</returns>
        public DM.Models.FirmwareAssessment GetFirmwareAssessmentDetailsForCard()
        {
            System.Data.IDataReader assessmentDataReader = null;
            bool status;
            int count = 0;
            DateTime date;
            // Only the first row is read. With no row, an empty FirmwareAssessment is returned.
            DM.Models.FirmwareAssessment firmwareAssessment = new DM.Models.FirmwareAssessment();
            assessmentDataReader = firmwareAssessmentDB.GetFirmwareAssessmentDetailsForCard();

            if (assessmentDataReader != null && assessmentDataReader.Read())
            {
                if (assessmentDataReader["FirmwareAssessmentEnabled"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out status, assessmentDataReader["FirmwareAssessmentEnabled"].ToString()))
                {
                    firmwareAssessment.FirmwareAssessmentEnabled = status;
                }
                if (assessmentDataReader["FirmwareAssessmentRunYet"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out status, assessmentDataReader["FirmwareAssessmentRunYet"].ToString()))
                {
                    firmwareAssessment.FirmwareAssessmentRunYet = status;
                }
                if (assessmentDataReader["NextAssessmentSchedule"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out date, assessmentDataReader["NextAssessmentSchedule"].ToString()))
                {
                    firmwareAssessment.NextAssessmentSchedule = date;
                }
                // The same count variable is reused for both totals. A failed column leaves that
                // property at its default.
                if (assessmentDataReader["UnsecuredDevicesCount"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out count, assessmentDataReader["UnsecuredDevicesCount"].ToString()))
                {
                    firmwareAssessment.UnsecuredDevicesCount = count;
                }
                if (assessmentDataReader["TotalDevicesAssessed"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out count, assessmentDataReader["TotalDevicesAssessed"].ToString()))
                {
                    firmwareAssessment.TotalDevicesAssessed = count;
                }
            }
            if (assessmentDataReader != null) assessmentDataReader.Close();
            return firmwareAssessment;
        }
    }
}
