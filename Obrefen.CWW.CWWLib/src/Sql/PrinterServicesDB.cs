using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Each method opens its own connection from the DSN held by BaseDB. No connection or
    /// transaction is shared between calls.
    /// </summary>
    internal class PrinterServicesDB : BaseDB, IPrinterServicesDB
    {
        public PrinterServicesDB(string Dsn) : base(Dsn) { }

        #region IPrinterServicesDB Members

        /// <summary>
        /// Always returns true once the procedure runs. Any SQL or connection failure comes out as
        /// an exception instead of false.
        /// </summary>
        public bool AMRClearMeterDatesAndCounts(string strSerialNum)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_AMRClearMeterDatesAndCounts", conn))
            {
                cmdStoredProc.Parameters.Add("@serialNumber", strSerialNum);
                // The command timeout is in seconds. A procedure running longer than 30 seconds
                // raises a SqlException.
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                // The connection is opened only after every parameter is set, so it stays open
                // just for the single call. If ExecuteNonQuery throws, the explicit Close below is
                // skipped, but the using blocks still dispose the connection.
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
            return true;
        }

        /// <summary>
        /// Follows the same pattern as the AMR clear but calls the ASR procedure. It always returns
        /// true unless an exception is thrown.
        /// </summary>
        public bool ASRClearMeterDatesAndCounts(string strSerialNum)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_ASRClearMeterDatesAndCounts", conn))
            {
                cmdStoredProc.Parameters.Add("@serialNumber", strSerialNum);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }

            return true;
        }


        public int getRegStatusBySerialNumber(string strSerialNum)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetRegStatusBySerialNumber", conn))
            {
                SqlParameter paramRegStatus;

                cmdStoredProc.Parameters.Add("@vcSerialNumber", (SqlString)strSerialNum);
                paramRegStatus = new SqlParameter();
                paramRegStatus.Direction = ParameterDirection.Output;
                paramRegStatus.ParameterName = "@iRegStatus";
                paramRegStatus.SqlDbType = SqlDbType.Int;
                // Only the value read back after execution is used. A NULL from the procedure is
                // mapped to -1 below.
                paramRegStatus.Value = -1;
                cmdStoredProc.Parameters.Add(paramRegStatus);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
                // This check must run after ExecuteNonQuery, because output values are filled in
                // only once the procedure has finished.
                if (paramRegStatus.Value is DBNull)
                    return -1;
                else
                    return int.Parse(paramRegStatus.Value.ToString());
            }

        }

        /// <summary>
        /// The caller owns the returned reader. CommandBehavior.CloseConnection ties the
        /// connection's lifetime to it, so the connection stays open until the reader is closed or
        /// disposed. Nothing else here closes it, including when an exception occurs after Open.
        /// </summary>
        public IDataReader getPrinterBySerialNumber(string strSerialNumber)
        {
            SqlConnection conn = new SqlConnection(base.Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetBySerialNumber", conn);
            cmdStoredProc.Parameters.Add("@serialNumber", strSerialNumber);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }


        /// <summary>
        /// Queries the database for printers where the last successful meter read was greater than serverDate-threshold.
        /// Returns a list of FRM printers.
        /// </summary>
        /// <param name="iDayThreshold"></param>
        /// <returns></returns>
        public System.Data.IDataReader getFailedToReadMeterPrinters(int iDayThreshold)
        {
            SqlConnection conn = new SqlConnection(base.Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetFailedToReadMeterPrinters", conn);
            cmdStoredProc.Parameters.Add("@iDayThreshold", iDayThreshold);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public bool getInGroupStatusByPrinterID(int iPrinterID)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetInGroupStatusByPrinterID", conn))
            {
                SqlParameter paramInGroup;

                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                paramInGroup = new SqlParameter();
                paramInGroup.Direction = ParameterDirection.Output;
                paramInGroup.ParameterName = "@bEnable";
                // The output is declared as Bit, so Convert.ToBoolean receives a bool, and 1 maps
                // to true.
                paramInGroup.SqlDbType = SqlDbType.Bit;
                cmdStoredProc.Parameters.Add(paramInGroup);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
                if (paramInGroup.Value is DBNull)
                    return false;
                else
                    return Convert.ToBoolean(paramInGroup.Value);
            }
        }


        /// <summary>
        /// The caller must dispose the returned reader to release the connection.
        /// </summary>
        public IDataReader getInGroupPrinterIDs()
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetInGroupPrinterIDs", conn);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The caller must dispose the returned reader to release the connection.
        /// </summary>
        public IDataReader getInGroupDevices()
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetInGroupDevices", conn);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Sets the in-group bit that getInGroupStatusByPrinterID and the in-group queries read.
        /// </summary>
        public void updateInGroupStatusByPrinterID(int iPrinterID, bool blEnable)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateInGroupStatusByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@bEnable", blEnable);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }
        /// <summary>
        /// Always returns true on completion. Failures surface only as exceptions.
        /// </summary>
        public bool updateRegistrationStatusBySerNum(string strSerialNumber, int intRegStatus)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateRegistrationStatusBySerNum", conn))
            {
                cmdStoredProc.Parameters.Add("@serialNumber", strSerialNumber);
                cmdStoredProc.Parameters.Add("@RegistrationStatus", intRegStatus);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
            return true;
        }

        public bool updateAMRMetersDueBySerNum(string strSerialNum, bool blnMetersDue)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateAMRMetersDueBySerNum", conn))
            {
                cmdStoredProc.Parameters.Add("@serialNumber", strSerialNum);
                cmdStoredProc.Parameters.Add("@metersDue", blnMetersDue);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }

            return true;
        }

        public bool updateAMRDueDateAndRequestDateBySerNum(string strSerialNum, DateTime dtDropDeadDate, DateTime dtMeterRequestDate)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateAMRDueDateAndRequestDateBySerNum", conn))
            {
                cmdStoredProc.Parameters.Add("@serialNumber", strSerialNum);
                cmdStoredProc.Parameters.Add("@AMRRequestedDate", dtMeterRequestDate);
                cmdStoredProc.Parameters.Add("@AMRMetersDueDate", dtDropDeadDate);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }


            return true;

        }

        public int updateAMRMetersSentCountAndDateBySerNum(string strSerialNum, DateTime dtNow, bool blMetersTransmittedToEHSuccessfully)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateAMRMetersSentCountAndDateBySerNum", conn))
            {
                SqlParameter paramPsMatchingRecordCount;

                cmdStoredProc.Parameters.Add("@serialNumber", strSerialNum);
                cmdStoredProc.Parameters.Add("@dtNow", dtNow);
                cmdStoredProc.Parameters.Add("@bSuccess", blMetersTransmittedToEHSuccessfully);
                paramPsMatchingRecordCount = new SqlParameter();
                paramPsMatchingRecordCount.Direction = ParameterDirection.Output;
                paramPsMatchingRecordCount.ParameterName = "@iMatchingRecordCount";
                paramPsMatchingRecordCount.SqlDbType = SqlDbType.Int;
                // The value read back after execution replaces this 0. A NULL result also yields 0
                // below.
                paramPsMatchingRecordCount.Value = 0;
                cmdStoredProc.Parameters.Add(paramPsMatchingRecordCount);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
                if (paramPsMatchingRecordCount.Value is DBNull)
                    return 0;
                else
                    return int.Parse(paramPsMatchingRecordCount.Value.ToString());
            }
        }

        /// <summary>
        /// Always returns true on completion. The source-system ID is passed through as given, and
        /// a null string is not checked here.
        /// </summary>
        public bool updateAMRSrcSysIDBySerNum(string strSerialNum, string strSrcSysID)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateAMRSrcSysIDBySerNum", conn))
            {
                cmdStoredProc.Parameters.Add("@serialNumber", strSerialNum);
                cmdStoredProc.Parameters.Add("@srcSysID", strSrcSysID);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
            return true;
        }

        public void updateRegistrationStatusByPrinterID(int iPrinterID, int iRegStatus)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateRegistrationStatusByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@iMeteringRegistrationStatus", iRegStatus);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        /// <summary>
        /// All three service flags are written in one call, so any flag left at its default false
        /// is cleared as well.
        /// </summary>
        public void updateServiceBitsByPrinterID(int iPrinterID, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateServiceBitsByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@bAMREnabled", blAMREnabled);
                cmdStoredProc.Parameters.Add("@bASREnabled", blASREnabled);
                cmdStoredProc.Parameters.Add("@bRMRDEnabled", blRMRDEnabled);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        public void updateServiceBitsBySerNum(string strSerialNumber, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateServiceBitsBySerNum", conn))
            {
                cmdStoredProc.Parameters.Add("@nvcSerialNumber", strSerialNumber);
                cmdStoredProc.Parameters.Add("@bAMREnabled", blAMREnabled);
                cmdStoredProc.Parameters.Add("@bASREnabled", blASREnabled);
                cmdStoredProc.Parameters.Add("@bRMRDEnabled", blRMRDEnabled);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        /// <summary>
        /// The Edge intervals and the CWW intervals (in hours) are all written together. There is
        /// no single-field update here.
        /// </summary>
        public void updateIntervalsByPrinterID(int iPrinterID, int iEdgeCollectionInterval, int iEdgePublishInterval, int iCWWCollectIntervalHours, int iCWWPublishIntervalHours)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateIntervalsByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@iEdgeCollectionInterval", iEdgeCollectionInterval);
                cmdStoredProc.Parameters.Add("@iEdgePublishInterval", iEdgePublishInterval);
                cmdStoredProc.Parameters.Add("@iCWWCollectIntervalHours", iCWWCollectIntervalHours);
                cmdStoredProc.Parameters.Add("@iCWWPublishIntervalHours", iCWWPublishIntervalHours);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        public void updateIntervalsBySerNum(string strSerialNumber, int iEdgeCollectionInterval, int iEdgePublishInterval, int iCWWCollectIntervalHours, int iCWWPublishIntervalHours)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateIntervalsBySerNum", conn))
            {
                cmdStoredProc.Parameters.Add("@nvcSerialNumber", strSerialNumber);
                cmdStoredProc.Parameters.Add("@iEdgeCollectionInterval", iEdgeCollectionInterval);
                cmdStoredProc.Parameters.Add("@iEdgePublishInterval", iEdgePublishInterval);
                cmdStoredProc.Parameters.Add("@iCWWCollectIntervalHours", iCWWCollectIntervalHours);
                cmdStoredProc.Parameters.Add("@iCWWPublishIntervalHours", iCWWPublishIntervalHours);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        /// <summary>
        /// Changes only the AMR flag, unlike updateServiceBitsByPrinterID, which overwrites all
        /// three.
        /// </summary>
        public void updateServiceBitAMREnabledByPrinterID(int iPrinterID, bool blAMREnabled)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateServiceBitAMREnabledByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@bAMREnabled", blAMREnabled);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        /// <summary>
        /// Changes only the ASR flag, leaving AMR and RMR/D as they are.
        /// </summary>
        public void updateServiceBitASREnabledByPrinterID(int iPrinterID, bool blASREnabled)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateServiceBitASREnabledByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@bASREnabled", blASREnabled);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        /// <summary>
        /// The caller must dispose the returned reader to release the connection.
        /// </summary>
        public IDataReader GetServiceEnabledPrinters()
        {
            SqlConnection conn = new SqlConnection(base.Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetServiceEnabledPrinters", conn);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Queries the database for a list of printer ID's
        /// that are a) in group, b) have registration status of passed in value, 
        /// and d) are not simulators.
        /// Returns an empty list if there are no printers with the supplied registration status.
        /// </summary>
        /// <param name="registrationStatus"></param>
        /// <returns></returns>
        public List<int> GetPrinterIDsInGroupByRegistrationStatus(int registrationStatus)
        {
            // Printer IDs below 100 are always excluded, together with rows that are not in group
            // or whose registration status differs. The status goes in as a SQL parameter, not as
            // concatenated text.
            string sqlSelect = "select ps_PrinterID from PrinterServices " +
                "where (ps_PrinterID >= 100) and (ps_InGroup = 1) and (ps_RegistrationStatus = @registrationStatus)";
            List<int> lstPrinterIds = new List<int>();

            // The reader is disposed when the block ends, and this closes the connection SqlHelper
            // opened for it. The list is fully built before that happens.
            using (IDataReader reader = SqlHelper.ExecuteReader(base.Dsn, CommandType.Text, sqlSelect,
                new SqlParameter("@registrationStatus", registrationStatus)))
            {
                while (reader.Read())
                {
                    if (reader.GetValue(0) is int)
                    {
                        lstPrinterIds.Add((int)reader.GetValue(0));
                    }
                }
            }
            // An empty list means no matching rows. This method never returns null.
            return lstPrinterIds;
        }

        #endregion

        #region AS/MA Publish Supplies FRS

        /// <summary>
        /// The current time comes from the caller rather than the server, so the result depends on
        /// the clock of the machine that supplies it.
        /// </summary>
        public IDataReader GetASRPrintersRequiringMarkers(DateTime dtTimeNow)
        {
            SqlConnection conn = new SqlConnection(base.Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetASRPrintersRequiringMarkers", conn);
            cmdStoredProc.Parameters.Add("@dtTimeNow", dtTimeNow);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Whether to send to the edge is decided entirely inside the stored procedure, for the
        /// given printer and date. A NULL answer is treated as "do not send".
        /// </summary>
        public bool DetermineSendToEdgeStatusByPrinterID(int iPrinterID, DateTime dtCurrentDate)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_DetermineSendToEdgeStatusByPrinterID", conn))
            {
                SqlParameter paramSendToEdge;
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@dtCurrentDate", dtCurrentDate);
                paramSendToEdge = new SqlParameter();
                paramSendToEdge.Direction = ParameterDirection.Output;
                paramSendToEdge.ParameterName = "@bSendToEdge";
                paramSendToEdge.SqlDbType = SqlDbType.Bit;
                cmdStoredProc.Parameters.Add(paramSendToEdge);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
                if (paramSendToEdge.Value is DBNull)
                    return false;
                else
                    return Convert.ToBoolean(paramSendToEdge.Value);
            }
        }


        public bool GetASREnabledByPrinterID(int iPrinterID)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetASREnabledByPrinterID", conn))
            {
                SqlParameter paramASREnabled;

                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                paramASREnabled = new SqlParameter();
                paramASREnabled.Direction = ParameterDirection.Output;
                paramASREnabled.ParameterName = "@bASREnabled";
                paramASREnabled.SqlDbType = SqlDbType.Bit;
                cmdStoredProc.Parameters.Add(paramASREnabled);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
                if (paramASREnabled.Value is DBNull)
                    return false;
                else
                    return Convert.ToBoolean(paramASREnabled.Value);
            }
        }

        /// <summary>
        /// Stores the caller-supplied read time as the last markers read for this printer.
        /// </summary>
        public void UpdateMarkersLastReadByPrinterID(int iPrinterID, DateTime dtReadDate)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateMarkersLastReadByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@dtReadDate", dtReadDate);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        public IDataReader GetASRPrintersToPublish(DateTime dtTimeNow, bool blRunningInSchedProcess)
        {
            SqlConnection conn = new SqlConnection(base.Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetASRPrintersToPublish", conn);
            cmdStoredProc.Parameters.Add("@dtTimeNow", dtTimeNow);
            cmdStoredProc.Parameters.Add("@bSchedProcess", blRunningInSchedProcess);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void updateASRMetersSentCountAndDateByPrinterID(int iPrinterID, DateTime dtNow, bool blASRMetersTransmittedToEHSuccessfully)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateASRMetersSentCountAndDateByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@dtNow", dtNow);
                cmdStoredProc.Parameters.Add("@bSuccess", blASRMetersTransmittedToEHSuccessfully);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        /// <summary>
        /// Records a supplies publish attempt at dtNow, with its success flag.
        /// </summary>
        public void UpdateASRSuppliesPublishDatesByPrinterID(int iPrinterID, DateTime dtNow, bool blASRSuppliesTransmittedToEHSuccessfully)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateASRSuppliesPublishDatesByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@dtNow", dtNow);
                cmdStoredProc.Parameters.Add("@bSuccess", blASRSuppliesTransmittedToEHSuccessfully);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        #endregion AS/MA Publish Supplies FRS

        #region RMR/D
        public IDataReader GetByPrinterID(int iPrinterID)
        {
            SqlConnection conn = new SqlConnection(base.Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_Get", conn);
            cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The caller must dispose the returned reader to release the connection.
        /// </summary>
        public IDataReader GetRegisteredPrinters()
        {
            SqlConnection conn = new SqlConnection(base.Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetRegisteredPrinterIDs", conn);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Always returns true on completion. The procedure receives only the serial number.
        /// </summary>
        public bool RMRDClearDB(string strSerialNum)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_RMRDClearDB", conn))
            {
                cmdStoredProc.Parameters.Add("@serialNumber", strSerialNum);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// Writes only the publish intervals. Collection intervals are left to the other interval
        /// updates.
        /// </summary>
        public void updateRMRDIntervalsByPrinterID(int iPrinterID, int iEdgePublishInterval, int iCWWPublishIntervalHours)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateRMRDIntervalsByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@iEdgePublishInterval", iEdgePublishInterval);
                cmdStoredProc.Parameters.Add("@iCWWPublishIntervalHours", iCWWPublishIntervalHours);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        public void updateRMRDIntervalsBySerNum(string strSerialNumber, int iEdgePublishInterval, int iCWWPublishIntervalHours)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateRMRDIntervalsBySerNum", conn))
            {
                cmdStoredProc.Parameters.Add("@nvcSerialNumber", strSerialNumber);
                cmdStoredProc.Parameters.Add("@iEdgePublishInterval", iEdgePublishInterval);
                cmdStoredProc.Parameters.Add("@iCWWPublishIntervalHours", iCWWPublishIntervalHours);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        /// <summary>
        /// Changes only the RMR/D flag.
        /// </summary>
        public void updateServiceBitRMRDEnabledByPrinterID(int iPrinterID, bool blRMRDEnabled)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_UpdateServiceBitRMRDEnabledByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@bRMRDEnabled", blRMRDEnabled);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        /// <summary>
        /// The caller must dispose the returned reader to release the connection.
        /// </summary>
        public IDataReader GetRMRDEnabledPrinters()
        {
            SqlConnection conn = new SqlConnection(base.Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetRMRDEnabledPrinters", conn);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Same contract as GetASRPrintersToPublish, but for RMR/D. The caller must dispose the
        /// reader.
        /// </summary>
        public IDataReader GetRMRDPrintersToPublish(DateTime dtTimeNow, bool blRunningInSchedProcess)
        {
            SqlConnection conn = new SqlConnection(base.Dsn);
            SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_GetRMRDPrintersToPublish", conn);
            cmdStoredProc.Parameters.Add("@dtTimeNow", dtTimeNow);
            cmdStoredProc.Parameters.Add("@bSchedProcess", blRunningInSchedProcess);
            cmdStoredProc.CommandTimeout = 30;
            cmdStoredProc.CommandType = CommandType.StoredProcedure;
            cmdStoredProc.Connection.Open();
            return cmdStoredProc.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void updateRMRDPublishDatesByPrinterID(int iPrinterID, DateTime dtNow, bool blDataTransmittedToEHSuccessfully)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_updateRMRDPublishDatesByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@dtNow", dtNow);
                cmdStoredProc.Parameters.Add("@bSuccess", blDataTransmittedToEHSuccessfully);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }

        /// <summary>
        /// The last-fault date is nullable. A missing value is passed as DBNull, together with the
        /// fault count.
        /// </summary>
        public void updateRMRDP2PublishDatesByPrinterID(int iPrinterID, DateTime dtNow, bool blDataTransmittedToEHSuccessfully, DateTime? dtDateOfLastFault, int iFaultCount)
        {
            using (SqlConnection conn = new SqlConnection(base.Dsn))
            using (SqlCommand cmdStoredProc = new SqlCommand("PrinterServices_updateRMRDP2PublishDatesByPrinterID", conn))
            {
                cmdStoredProc.Parameters.Add("@iPrinterID", iPrinterID);
                cmdStoredProc.Parameters.Add("@dtNow", dtNow);
                cmdStoredProc.Parameters.Add("@bSuccess", blDataTransmittedToEHSuccessfully);
                cmdStoredProc.Parameters.Add("@iFaultCount", iFaultCount);
                cmdStoredProc.Parameters.Add("@dtDateOfLastFault", dtDateOfLastFault.HasValue ? (object)dtDateOfLastFault.Value : DBNull.Value);
                cmdStoredProc.CommandTimeout = 30;
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Connection.Open();
                cmdStoredProc.ExecuteNonQuery();
                cmdStoredProc.Connection.Close();
            }
        }
        #endregion

        #region IPrinterServicesDB Members


        public IDataReader GetPrintersForForcedDataExport()
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public bool ResetForcePrinterDataExportBit()
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public bool UpdateForcePrinterDataExportBit(int printerId, bool value)
        {
            return true;
        }

        #endregion
    }
}
