using System.Collections.Generic;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib.Sql;
using System;

namespace MimeZo.Repository
{
    ///<summary>
    /// Added new Class for SPAR Assessment [Us5009661 :DM3.5]
    /// </summary>
    public class SparAssessmentDB : BaseDB
    {
        private ISparAssessmentDB sparAssessmentDB;

        public SparAssessmentDB()
        {
            sparAssessmentDB = GetDataAccessObject<ISparAssessmentDB>();
        }

        /// <summary>
        /// Gets the Device Security Assessment Details.
        /// </summary>
        /// <returns>Device Security Assessment.</returns>
        public DeviceSecurityAssessment GetDeviceSecurityAssessment()
        {
            // Counts that are missing or fail validation keep their default values on the returned
            // object.
            var deviceSecurityAssessment = new DeviceSecurityAssessment();
            int count;
            using (var dr = sparAssessmentDB.GetDeviceSecurityAssessment())
            {
                // A null reader or a result with no rows gives an object with only default counts.
                if (dr != null && dr.Read())
                {
                    if (dr["DeviceswithPatch"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["DeviceswithPatch"].ToString()))
                    {
                        deviceSecurityAssessment.DeviceswithPatch = count;
                    }
                    if (dr["DeviceswithoutPatch"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["DeviceswithoutPatch"].ToString()))
                    {
                        deviceSecurityAssessment.DeviceswithoutPatch = count;
                    }
                    if (dr["DevicceNotonLatestVersion"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["DevicceNotonLatestVersion"].ToString()))
                    {
                        deviceSecurityAssessment.DevicceNotonLatestVersion = count;
                    }
                    if (dr["NotAssessed"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["NotAssessed"].ToString()))
                    {
                        deviceSecurityAssessment.NotAssessed = count;
                    }
                    // LastAssessmentDone is set only when the column is non-null and parses as a
                    // date.
                    if (dr["LastAssessmentDone"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out DateTime lastAssessment, dr["LastAssessmentDone"].ToString()))
                    {
                        deviceSecurityAssessment.LastAssessmentDone = lastAssessment;
                    }
                    if (dr["NotSupportedDeviceCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["NotSupportedDeviceCount"].ToString()))
                    {
                        deviceSecurityAssessment.NotSupportedDeviceCount = count;
                    }
                }
            }

            // The enabled flag comes from a second, separate query, so it is filled in even when
            // the counts query returned no row.
            using (var dr1 = sparAssessmentDB.IsSPARAssessmentEnabled())
            {
                if (dr1 != null && dr1.Read())
                {
                    if (dr1["SPARAssessmentEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool isEnabled, dr1["SPARAssessmentEnabled"].ToString()))
                    {
                        deviceSecurityAssessment.IsSparrAssessmentEnabled = isEnabled;
                    }

                }
            }
            return deviceSecurityAssessment;
        }

        /// <summary>
        /// Gets the device security assessment details.
        /// </summary>
        /// <returns>List of Device Security Assessment Details By Model</returns>
        public IList<DeviceSecurityAssessmentDetailsByModel> GetDeviceSecurityAssessmentDetailsByModel()
        {
            var lstDeviceSecurityAssessmentDetailsByModel = new List<DeviceSecurityAssessmentDetailsByModel>();
            using (var dr = sparAssessmentDB.GetDeviceSecurityAssessmentDetailsByModel())
            {
                // A null reader gives an empty list rather than an exception.
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        var deviceSecurityAssessmentDetailsByModel = new DeviceSecurityAssessmentDetailsByModel();
                        if (dr["DeviceModel"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string deviceModel, dr["DeviceModel"].ToString()))
                        {
                            deviceSecurityAssessmentDetailsByModel.DeviceModel = deviceModel;
                        }
                        // One count variable is declared here and reused by the later count
                        // columns in this row.
                        if (dr["DeviceswithPatch"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out int count, dr["DeviceswithPatch"].ToString()))
                        {
                            deviceSecurityAssessmentDetailsByModel.DeviceswithPatch = count;
                        }
                        if (dr["DeviceswithoutPatch"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["DeviceswithoutPatch"].ToString()))
                        {
                            deviceSecurityAssessmentDetailsByModel.DeviceswithoutPatch = count;
                        }
                        if (dr["DevicceNotonLatestVersion"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["DevicceNotonLatestVersion"].ToString()))
                        {
                            deviceSecurityAssessmentDetailsByModel.DevicceNotonLatestVersion = count;
                        }
                        if (dr["NotAssessed"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["NotAssessed"].ToString()))
                        {
                            deviceSecurityAssessmentDetailsByModel.NotAssessed = count;
                        }
                        // A row is added even when none of its columns are valid, so entries can
                        // hold default values.
                        lstDeviceSecurityAssessmentDetailsByModel.Add(deviceSecurityAssessmentDetailsByModel);
                    }
                }
            }
            return lstDeviceSecurityAssessmentDetailsByModel;
        }

        /// <summary>
        /// Gets the device security assessment status counnt details For selected model
        /// </summary>
        /// <param name="ModelName">Model Name</param>
        /// <returns> List  device security assessment status counnt details</returns>
        public IList<SecurityAssessmentModelDeviceDetails> GetDeviceAssementDetailsForModel(string ModelName)
        {
            var DeviceAssementList = new List<SecurityAssessmentModelDeviceDetails>();
            // A single instance is created once and reused to format the firmware value for every
            // row.
            var firmwareAssessment = new Obrefen.CWW.CWWLib.Sql.FirmwareAssessment();
            using (var dr = sparAssessmentDB.GetDeviceAssementDetailsForModel(ModelName))
            {
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        var DeviceAssementListItem = new SecurityAssessmentModelDeviceDetails();
                        if (dr["PrinterModel"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string deviceModel, dr["PrinterModel"].ToString()))
                        {
                            DeviceAssementListItem.ModelName = deviceModel;
                        }
                        if (dr["PrinterID"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out int iVal, dr["PrinterID"].ToString()))
                        {
                            DeviceAssementListItem.PrinterId = iVal;
                        }
                        if (dr["AssessmentStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out iVal, dr["AssessmentStatus"].ToString()))
                        {
                            DeviceAssementListItem.DeviceAssessmentStatus = iVal;
                        }
                        if (dr["SystemName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string sVal, dr["SystemName"].ToString()))
                        {
                            DeviceAssementListItem.SystemName = sVal;
                        }
                        if (dr["IPAddress"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string ipAddress, dr["IPAddress"].ToString()))
                        {
                            DeviceAssementListItem.IPAddress = ipAddress;
                        }
                        if (dr["CurrentLevel"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string currentLevel, dr["CurrentLevel"].ToString()))
                        {
                            // Reads SystemName again from the reader, so a null SystemName gives
                            // an empty string and the VersaLink padding is not applied.
                            DeviceAssementListItem.CurrentFirmware = dr["SystemName"].ToString().ToUpper().Contains("VERSALINK") ? firmwareAssessment.AddLeadingZeroes(currentLevel.TrimEnd(',')) : currentLevel.TrimEnd(',');
                        }
                        if (dr["DesiredLevel"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string desiredLevel, dr["DesiredLevel"].ToString()))
                        {
                            DeviceAssementListItem.DesiredFirmware = desiredLevel.TrimEnd(',');
                        }
                        if (dr["AssessedOnDate"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out DateTime assessmentDate, dr["AssessedOnDate"].ToString()))
                        {
                            DeviceAssementListItem.AssessmentDate = assessmentDate;
                        }
                        DeviceAssementList.Add(DeviceAssementListItem);
                    }
                }
            }
            return DeviceAssementList;
        }

        /// <summary>
        /// Method to get Security Assessment status count for all the devices by model
        /// </summary>
        /// <param name="ModelName">Model Name</param>
        /// <returns>The security assessment status count for all the devices by model</returns>
        public IList<SecurityAssessmentModelDeviceDetails> GetDeviceSecurityAssessmentStatusCountForModel(string ModelName)
        {
            var securityAssessmentList = new List<SecurityAssessmentModelDeviceDetails>();
            using (var dr = sparAssessmentDB.GetDeviceSecurityAssessmentStatusCountForModel(ModelName))
            {
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        var securityAssessment = new SecurityAssessmentModelDeviceDetails();
                        if (dr["DeviceModel"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string deviceModel, dr["DeviceModel"].ToString()))
                        {
                            securityAssessment.ModelName = deviceModel;
                        }
                        // These column names use a capital "With", unlike the other queries, so
                        // they must match this query's result set.
                        if (dr["DevicesWithPatch"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out int count, dr["DevicesWithPatch"].ToString()))
                        {
                            securityAssessment.DeviceswithPatch = count;
                        }
                        if (dr["DevicesWithoutPatch"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["DevicesWithoutPatch"].ToString()))
                        {
                            securityAssessment.DeviceswithoutPatch = count;
                        }
                        if (dr["DevicceNotonLatestVersion"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["DevicceNotonLatestVersion"].ToString()))
                        {
                            securityAssessment.DevicesNotonLatestVersion = count;
                        }
                        if (dr["NotAssessed"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out count, dr["NotAssessed"].ToString()))
                        {
                            securityAssessment.NotAssessed = count;
                        }
                        securityAssessmentList.Add(securityAssessment);
                    }
                }
            }

            return securityAssessmentList;
        }

        /// <summary>
        /// Gets the latest discovered bulletin details
        /// </summary>
        /// <param name="ModelName">Model Name</param>
        /// <returns>Latest Bulleting Version</returns>
        public string GetLatestBulletinByModel(string ModelName)
        {
            return sparAssessmentDB.GetLatestBulletinByModel(ModelName);
        }
    }
}
