using MimeZo.Logging;
using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.Models;
using Obrefen.CWW.CWWLib;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Data access for the dashboard, where every query goes through a stored procedure. Each
    /// reader-returning method opens its own connection and passes it to the reader with
    /// CloseConnection, so the caller must dispose the reader to release the connection.
    /// </summary>
    public class DeviceHealthDB : IDeviceHealthDB
    {
        /// <summary>
        /// This is the connection string. Every method builds a new SqlConnection from it, and no
        /// connection is shared between calls.
        /// </summary>
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        /// <summary>Initializes a new instance of the <see cref="DeviceHealthDB" /> class.</summary>
        public DeviceHealthDB(string Dsn)
        {
            _dsn = Dsn;
            // Only GetScheduledTasks goes through this helper. Every other method uses ADO.NET
            // directly.
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        #region Dashboard Chart

        /// <summary>Gets the configuration set compliance by policy_ count.</summary>
        /// <returns></returns>
        public IDataReader GetConfigSetComplianceByPolicy_Count(DashboardFilters filters)
        {
            string sqlCmd = "PolicyConfigset_GetByCompliance_Count";
            SqlConnection sqlCon = new SqlConnection(this._dsn);
            SqlCommand sqlCommandConfigsetChart = new SqlCommand(sqlCmd, sqlCon);
            sqlCommandConfigsetChart.CommandType = CommandType.StoredProcedure;
            // The group filter is sent as an NVarChar of unspecified size, so its length follows
            // the assigned value.
            sqlCommandConfigsetChart.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            sqlCommandConfigsetChart.Connection.Open();

            // With CloseConnection, disposing the reader also closes the connection. A caller that
            // never disposes the reader keeps the connection open until it is collected.
            return sqlCommandConfigsetChart.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>Gets the policybystatus.</summary>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public IDataReader GetpolicybyStatus(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "CertDashboard_GetComplianceByPolicy";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            // The certificate authority filter is passed as given, including null, with no
            // substitution.
            command.Parameters.Add("@CA", SqlDbType.NVarChar).Value = filters.CAFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>Gets the configuration set compliance by policy_ percentage.</summary>
        /// <returns></returns>
        public IDataReader GetConfigSetComplianceByPolicy_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "PolicyConfigset_GetByCompliance_Percentage";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>Gets the configuration set compliance by trend_ count.</summary>
        /// <returns></returns>
        public IDataReader GetConfigSetComplianceByTrend_Count(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "PolicyConfigsetTrend_GetByCompliance_Count";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>Gets the configuration set compliance by trend.</summary>
        /// <returns></returns>
        public IDataReader GetCertificateComplianceByTrend(DashboardFilters filters)
        {
            var loSqlConnection = new SqlConnection(this._dsn);
            var loSqlCommand = new SqlCommand("CertDashboard_GetComplianceTrend", loSqlConnection);

            loSqlCommand.CommandType = CommandType.StoredProcedure;
            loSqlCommand.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            loSqlCommand.Parameters.Add("@CA", SqlDbType.NVarChar).Value = filters.CAFilter;
            loSqlCommand.Connection.Open();
            return loSqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>Gets the configuration set compliance by trend_ percentage.</summary>
        /// <returns></returns>
        public IDataReader GetConfigSetComplianceByTrend_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "PolicyConfigsetTrend_GetByCompliance_Percentage";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>Gets the firmware compliance trend_ count.</summary>
        /// <returns></returns>
        public IDataReader GetFirmwareComplianceTrend_Count(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "PolicyFirmwareTrend_GetByCompliance_Count";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>Gets the firmware compliance trend_ percentage.</summary>
        /// <returns></returns>
        public IDataReader GetFirmwareComplianceTrend_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "PolicyFirmwareTrend_GetByCompliance_Percentage";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the policybyprintermodel
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public IDataReader GetCertificateComplianceByPrinterModelPolicy_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            // This uses the same procedure as the count variant below. This one also sends the
            // certificate authority filter.
            command.CommandText = "CertDashboard_GetComplianceByModel";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Parameters.Add("@CA", SqlDbType.NVarChar).Value = filters.CAFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>Gets the configuration set compliance by printer model policy_ percentage.</summary>
        /// <returns></returns>
        public IDataReader GetConfigSetComplianceByPrinterModelPolicy_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "GetConfigset_ByPrinterModelPolicyCompliance_Percentage";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>Gets the configuration set compliance by printer model policy_ count.</summary>
        /// <returns></returns>
        public IDataReader GetConfigSetComplianceByPrinterModelPolicy_Count(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "GetConfigset_ByPrinterModelPolicyCompliance_Count";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>Gets the policybyprintermodcount.</summary>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public IDataReader GetCertificateComplianceByPrinterModelPolicy_Count(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            // This is the same procedure as the percentage variant, but it is called without the
            // @CA parameter.
            command.CommandText = "CertDashboard_GetComplianceByModel";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the Password compliance by policy_ percentage.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetPasswordComplianceByPrinterModelPolicy_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "GetPassword_ByPrinterModelPolicyCompliance_Percentage";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the Password compliance by policy_ count.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetPasswordComplianceByPrinterModelPolicy_Count(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "GetPassword_ByPrinterModelPolicyCompliance_Count";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the firmware compliance by policy_ percentage.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetFirmwareComplianceByPrinterModelPolicy_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "GetFirmware_ByPrinterModelPolicyCompliance_Percentage";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the firmware compliance by policy_ count.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetFirmwareComplianceByPrinterModelPolicy_Count(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "GetFirmware_ByPrinterModelPolicyCompliance_Count";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>Gets the overall printer status list_ count.</summary>
        /// <returns></returns>
        public IDataReader GetOverallPrinterStatusList_Count(DashboardFilters filters)
        {
            var loSqlConnection = new SqlConnection(this._dsn);
            var loSqlCommand = new SqlCommand("DashBoard_GetOverallPrinterStatus_Count", loSqlConnection);
            loSqlCommand.CommandType = CommandType.StoredProcedure;
            loSqlCommand.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            loSqlCommand.Connection.Open();
            return loSqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>Gets the overall printer status list_ percentage.</summary>
        /// <returns></returns>
        public IDataReader GetOverallPrinterStatusList_Percentage(DashboardFilters filters)
        {
            var loSqlConnection = new SqlConnection(this._dsn);
            var loSqlCommand = new SqlCommand("DashBoard_GetOverallPrinterStatus_Percentage", loSqlConnection);
            loSqlCommand.CommandType = CommandType.StoredProcedure;
            loSqlCommand.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            loSqlCommand.Connection.Open();
            return loSqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the PrinterModelname.
        /// </summary>
        /// <param name="chartType">Type of the chart.</param>
        /// <param name="printerModelname">The printer modelname.</param>
        /// <returns></returns>
        public IDataReader GetComplianceByPrinterModelname(ChartType chartType, string printerModelname, DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            // Only ConfigSet and Password are mapped here. For any other value the command has no
            // text, so ExecuteReader throws InvalidOperationException after the connection has
            // been opened.
            switch (chartType)
            {
                case ChartType.ConfigSet:
                    command.CommandText = "GetConfigset_PolicyCompliance_Count_SearchByPrinterModel";
                    command.CommandType = CommandType.StoredProcedure;
                    // A VarChar parameter with size 200 sends at most 200 characters of the model
                    // name, and any longer value is cut off.
                    command.Parameters.Add("@ModelName", SqlDbType.VarChar, 200).Value = printerModelname;
                    command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
                    break;
                case ChartType.Password:
                    command.CommandText = "GetPassword_PolicyCompliance_Count_SearchByPrinterModel";
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@ModelName", SqlDbType.VarChar, 200).Value = printerModelname;
                    command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
                    break;
            }
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>Gets the compliance by printer modelname.</summary>
        /// <param name="printermodelname">The printer modelname.</param>
        /// <returns></returns>
        public IDataReader GetComplianceCertificateByPrinterModelname(string printermodelname, DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            // The model name is limited to 200 characters, the same as the other model searches.
            command.CommandText = "CertDashboard_GetComplianceByPolicyModel";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@ModelName", SqlDbType.VarChar, 200).Value = printermodelname;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Parameters.Add("@CA", SqlDbType.NVarChar).Value = filters.CAFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        #endregion

        #region GetLastRemdResultsChartData

        /// <summary>
        /// Gets the last remd results chart data.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetLastRemdResultsChartData_ConfigSet(bool ErrorGraph)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            try
            {
                command.CommandText = "[Policy_GetRemediationResult]";
                command.CommandType = CommandType.StoredProcedure;

                // The procedure takes a string mode. "error" selects the error graph and "all"
                // selects the full result.
                if (ErrorGraph)
                {
                    command.Parameters.Add("@GraphType", SqlDbType.VarChar).Value = "error";
                }
                else
                {
                    command.Parameters.Add("@GraphType", SqlDbType.VarChar).Value = "all";
                }
                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the last remd results chart data.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetLastRemdResultsChartData_Firmware(bool ErrorGraph)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            try
            {
                command.CommandText = "[FirmwarePolicy_GetRemediationResult]";
                command.CommandType = CommandType.StoredProcedure;

                // This works the same as the ConfigSet variant: "error" for the error graph, "all"
                // otherwise.
                if (ErrorGraph)
                {
                    command.Parameters.Add("@GraphType", SqlDbType.VarChar).Value = "error";
                }
                else
                {
                    command.Parameters.Add("@GraphType", SqlDbType.VarChar).Value = "all";
                }
                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Dashboard Password Chart

        /// <summary>
        /// Gets the firmware compliance by policy_ count.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetFirmwareComplianceByPolicy_Count(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            command.CommandText = "PolicyFirmware_GetByCompliance_Count";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the firmware compliance by policy_ percentage.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetFirmwareComplianceByPolicy_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            command.CommandText = "PolicyFirmware_GetByCompliance_Percentage";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the password compliance by policy_ count.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetPasswordComplianceByPolicy_Count(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            command.CommandText = "PolicyPassword_GetByCompliance_Count";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the password compliance by policy_ percentage.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetPasswordComplianceByPolicy_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            command.CommandText = "PolicyPassword_GetByCompliance_Percentage";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the password compliance trend count.
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public IDataReader GetPasswordComplianceTrend_Count(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            command.CommandText = "PolicyPassword_GetByComplianceTrend_Count";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the password compliance trend_ percentage.
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public IDataReader GetPasswordComplianceTrend_Percentage(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "PolicyPassword_GetByComplianceTrend_Percentage";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the certificate Chart Requested by the page.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetCertificateComplianceChartData(DashboardFilters filters)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            var sqlCommandString = "CertDashboard_GetOverallDeviceComplianceChart";

            SqlCommand myCommand = new SqlCommand(sqlCommandString, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // The parameter is named @GroupIds here. SQL Server matches parameter names
            // case-insensitively under default collation settings.
            myCommand.Parameters.Add("@GroupIds", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            myCommand.Parameters.Add("@CA", SqlDbType.NVarChar).Value = filters.CAFilter;

            myCommand.Connection.Open();

            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the certificate Chart Requested by the page.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetCertificateComplianceChartDataByModel(DashboardFilters filters)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            // This is the same procedure as the by-model certificate methods, and like them it
            // sends both group and certificate authority filters.
            var sqlCommandString = "CertDashboard_GetComplianceByModel";

            SqlCommand myCommand = new SqlCommand(sqlCommandString, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@GroupIds", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            myCommand.Parameters.Add("@CA", SqlDbType.NVarChar).Value = filters.CAFilter;

            myCommand.Connection.Open();

            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the overall compliance_ count.
        /// </summary>
        /// <param name="chartType">Type of the chart.</param>
        /// <returns></returns>
        public IDataReader GetOverallCompliance_Count(ChartType chartType, DashboardFilters filters)
        {
            string sqlCommandString = "Policy_GetOverallDeviceComplianceChart_Count";
            // The default set above makes any chart type not listed here fall back to the
            // ConfigSet procedure instead of failing.
            switch (chartType)
            {
                case ChartType.ConfigSet:
                    sqlCommandString = "Policy_GetOverallDeviceComplianceChart_Count";
                    break;
                case ChartType.Password:
                    sqlCommandString = "PolicyPassword_GetOverallComplianceChart_Count";
                    break;
                case ChartType.Firmware:
                    sqlCommandString = "PolicyFirmware_GetOverallComplianceCount";
                    break;
            }

            SqlConnection myConnection = new SqlConnection(this._dsn);

            SqlCommand myCommand = new SqlCommand(sqlCommandString, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            myCommand.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            myCommand.Connection.Open();

            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the overall compliance_ percentage.
        /// </summary>
        /// <param name="chartType">Type of the chart.</param>
        /// <returns></returns>
        public IDataReader GetOverallCompliance_Percentage(ChartType chartType, DashboardFilters filters)
        {
            string sqlCommandString = "Policy_GetOverallDeviceComplianceChart_Percentage";
            // As in the count variant, chart types not listed here fall back to the ConfigSet
            // percentage procedure.
            switch (chartType)
            {
                case ChartType.ConfigSet:
                    sqlCommandString = "Policy_GetOverallDeviceComplianceChart_Percentage";
                    break;
                case ChartType.Password:
                    sqlCommandString = "PolicyPassword_GetOverallComplianceChart_Percentage";
                    break;
                case ChartType.Firmware:
                    sqlCommandString = "PolicyFirmware_GetOverallCompliancePercentage";
                    break;
            }

            SqlConnection myConnection = new SqlConnection(this._dsn);

            SqlCommand myCommand = new SqlCommand(sqlCommandString, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            myCommand.Connection.Open();

            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        #endregion

        #region Policy Detail Page

        public IDataReader GetComplianceTypePrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceiD, string LangID)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            try
            {
                command.CommandText = "[Policy_GetComplianceTypePrinterList]";
                command.CommandType = CommandType.StoredProcedure;
                // Paging is passed straight to the procedure. This method does not check page
                // number or page size.
                command.Parameters.Add("@Page", SqlDbType.Int).Value = PageNo;
                command.Parameters.Add("@PageSize", SqlDbType.Int).Value = Pagesize;
                command.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyId;
                command.Parameters.Add("@ComplianceType", SqlDbType.Int).Value = ComplianceiD;
                // A VarChar parameter with size 5 sends at most five characters of the language
                // id.
                command.Parameters.Add("@LangID", SqlDbType.VarChar, 5).Value = LangID;
                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the compliance type PW printer list.
        /// </summary>
        /// <param name="PageNo">The page no.</param>
        /// <param name="Pagesize">The pagesize.</param>
        /// <param name="PolicyId">The policy id.</param>
        /// <param name="ComplianceiD">The complianceID.</param>
        /// <param name="LangID">The langID</param>
        /// <returns></returns>
        public IDataReader GetComplianceTypePWPrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceiD, string LangID)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            try
            {
                command.CommandText = "[Policy_GetComplianceTypePWDetailList]";
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@Page", SqlDbType.Int).Value = PageNo;
                command.Parameters.Add("@PageSize", SqlDbType.Int).Value = Pagesize;
                command.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyId;
                command.Parameters.Add("@ComplianceType", SqlDbType.Int).Value = ComplianceiD;
                // This limits the language id to five characters, the same as the other policy
                // detail lists.
                command.Parameters.Add("@LangID", SqlDbType.VarChar, 5).Value = LangID;


                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the compliance phrase PW printer list no remidate.
        /// </summary>
        /// <param name="PageNo">The page no.</param>
        /// <param name="Pagesize">The pagesize.</param>
        /// <param name="PolicyId">The policy id.</param>
        /// <param name="ComplianceID">The compliance ID.</param>
        /// <param name="LangID">The language identifier.</param>
        /// <returns></returns>
        public IDataReader GetCompliancePWPrinterListNoRemidate(int PageNo, int Pagesize, int PolicyId, int ComplianceID, string LangID)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            try
            {
                command.CommandText = "[Policy_GetComplianceTypePWDetailListNoRemidiate]";
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@Page", SqlDbType.Int).Value = PageNo;
                command.Parameters.Add("@PageSize", SqlDbType.Int).Value = Pagesize;
                command.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyId;
                command.Parameters.Add("@ComplianceType", SqlDbType.Int).Value = ComplianceID;
                // This limits the language id to five characters, the same as the other policy
                // detail lists.
                command.Parameters.Add("@LangID", SqlDbType.VarChar, 5).Value = LangID;


                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Policy Compliance Chart

        /// <summary>
        /// Gets the compliance chart list.
        /// </summary>
        /// <param name="ValueFilter">The value filter.</param>
        /// <param name="TypeFilter">The type filter.</param>
        /// <returns></returns>
        public IDataReader GetComplianceProgressChartList(string ValueFilter, string TypeFilter)
        {
            // The comparison is ordinal and case-sensitive. Only the exact strings "Firmware" and
            // "ConfigSet" pick their branches, and every other value, including null, goes to the
            // password progress query.
            if (TypeFilter == "Firmware")
            {
                var command = new SqlCommand();
                command.Connection = new SqlConnection(this._dsn);
                try
                {
                    command.CommandText = "[Dashboard_GetComplianceProgressData]";
                    command.CommandType = CommandType.StoredProcedure;
                    // Both values are VarChar parameters of size 50, so longer strings are cut to
                    // 50 characters.
                    command.Parameters.Add("@chartValue", SqlDbType.VarChar, 50).Value = ValueFilter;
                    command.Parameters.Add("@chartType", SqlDbType.VarChar, 50).Value = TypeFilter;
                    command.Connection.Open();
                    return command.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else if (TypeFilter == "ConfigSet")
            {
                // This delegates without passing TypeFilter, because the ConfigSet procedure takes
                // only the chart value.
                return this.GetCompliancePolicyProgressChartList(ValueFilter);
            }
            else
            {
                return this.GetPWCompliancePolicyProgressChartList(ValueFilter);
            }
        }

        /// <summary>
        /// Gets the firmware compliance data.
        /// </summary>
        /// <param name="inCompliance">if set to <c>true</c> [in compliance].</param>
        /// <returns></returns>
        public IDataReader GetDetailedFirmwareCompliencePolicy(int policyId, bool inCompliance, DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            try
            {
                command.CommandText = "[PolicyFirmware_GetDetailPrinterResultByComplianceStatus]";
                command.CommandType = CommandType.StoredProcedure;
                // The policy id is passed as the procedure's @pufp_id, and the compliance flag is
                // sent as a bit.
                command.Parameters.Add("@pufp_id", SqlDbType.Int).Value = policyId;
                command.Parameters.Add("@puac_inCompliance", SqlDbType.Bit).Value = inCompliance;
                command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the firmware compliance data.
        /// </summary>
        /// <param name="inCompliance">if set to <c>true</c> [in compliance].</param>
        /// <returns></returns>
        public IDataReader GetDetailedFirmwareComplienceByModel(string PrinterModelName, bool inCompliance)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            try
            {
                command.CommandText = "[PolicyFirmware_GetDetailPrinterResultByComplianceStatusByModel]";
                command.CommandType = CommandType.StoredProcedure;
                // No size is given, so the parameter size is inferred from the value that is
                // assigned.
                command.Parameters.Add("@printerModelName", SqlDbType.VarChar).Value = PrinterModelName;
                command.Parameters.Add("@puac_inCompliance", SqlDbType.Bit).Value = inCompliance;
                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the detailed password compliance policy.
        /// </summary>
        /// <param name="policyId">The policy id.</param>
        /// <param name="inCompliance">if set to <c>true</c> [in compliance].</param>
        /// <returns></returns>
        public IDataReader GetDetailedPasswordCompliencePolicy(int policyId, bool inCompliance)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            try
            {
                command.CommandText = "[PolicyPassword_GetDetailPrinterResultByComplianceStatus]";
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@ppr_ppId", SqlDbType.Int).Value = policyId;
                if (inCompliance)
                {
                    // Change Parameter For against the new  ppr_status in DB.
                    command.Parameters.Add("@ppr_status", SqlDbType.Int).Value = 2;
                }
                else
                {
                    command.Parameters.Add("@ppr_status", SqlDbType.Int).Value = 3;
                }
                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the detailed password compliance policy.
        /// </summary>
        /// <param name="policyId">The policy id.</param>
        ///  <param name="ComplianceID">The ComplianceID.</param>
        /// <returns></returns>
        public IDataReader GetDetailedPasswordCompliencePolicy(int policyId, int ComplianceID)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            try
            {
                command.CommandText = "[PolicyPassword_GetDetailPrinterResultByComplianceStatusID]";
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@ppr_ppId", SqlDbType.Int).Value = policyId;
                // This overload filters by a compliance id rather than a bool. It calls a
                // different procedure from the bool overload.
                command.Parameters.Add("@complianceID", SqlDbType.Int).Value = ComplianceID;
                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IDataReader GetDetailedFirmwareComplianceProgress(int policyId, int complianceType)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            try
            {
                command.CommandText = "[PolicyFirmware_GetDetailComplianceProgressList]";
                command.CommandType = CommandType.StoredProcedure;
                // The same policy id parameter name is used as in the firmware detail query above.
                command.Parameters.Add("@pufp_id", SqlDbType.Int).Value = policyId;
                command.Parameters.Add("@complianceType", SqlDbType.Int).Value = complianceType;
                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public bool UpdateEnforcePolicyPrinters(int PolicyId, int[] PrinterIds)
        {
            bool boolReturn = false;
            SqlCommand myCmd = new SqlCommand();
            myCmd.Connection = new SqlConnection(this._dsn);

            myCmd.Connection.Open();

            myCmd.CommandText = "[Policy_ConfigsetEnforcePrinters]";
            myCmd.CommandType = CommandType.StoredProcedure;
            myCmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyId;
            // The procedure gets the ids as one comma-separated string, for example { 3, 7, 12 }
            // becomes "3,7,12". An empty array sends an empty string.
            myCmd.Parameters.Add("@PrinterIds", SqlDbType.NVarChar).Value = string.Join(",", PrinterIds);
            try
            {
                myCmd.ExecuteNonQuery();

                boolReturn = true;

                return boolReturn;
            }
            catch (System.InvalidCastException)
            {
                return boolReturn;
            }
            catch (System.ObjectDisposedException)
            {
                return boolReturn;
            }
            catch (SqlException)
            {
                return boolReturn;
            }
            catch (System.IO.IOException)
            {
                return boolReturn;
            }
            catch (System.InvalidOperationException)
            {
                return boolReturn;
            }
            finally
            {
                // The connection is closed on both success and failure, because this method does
                // not hand a reader to the caller and nothing else owns the connection.
                if (myCmd.Connection.State == ConnectionState.Open)
                {
                    myCmd.Connection.Close();
                }
            }
        }


        /// <summary>
        /// Gets the compliance chart list.
        /// </summary>
        /// <param name="ValueFilter">The value filter.</param>
        /// <returns></returns>
        public IDataReader GetCompliancePolicyProgressChartList(string ValueFilter)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            try
            {
                command.CommandText = "[Policy_GetComplianceProgressData]";
                command.CommandType = CommandType.StoredProcedure;
                // The value is a VarChar of size 50, so only the first 50 characters of the filter
                // are sent.
                command.Parameters.Add("@chartValue", SqlDbType.VarChar, 50).Value = ValueFilter;

                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the policy compliance data for dill down graph.
        /// </summary>
        /// <param name="unitFilter">The unit filter.</param>
        /// <param name="PolicyId">The policy id.</param>
        /// <param name="ChartType">Type of the chart.</param>
        /// <returns></returns>
        public IDataReader GetPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitFilter, int PolicyId, ChartType ChartType, DashboardFilters filters, bool IsDetailedPage, string langID)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            try
            {
                // Only ConfigSet and Password are handled. For any other chart type no command
                // text is set, and ExecuteReader throws after the connection opens.
                if (ChartType == ChartType.ConfigSet)
                {
                    // The detailed page queries a single policy, so it adds the policy id and
                    // language. The summary path sends only the unit and group filters.
                    if (IsDetailedPage)
                    {
                        command.CommandText = "[Policy_GetPolicyComplianceData]";
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.Add("@chartValue", SqlDbType.VarChar, 50).Value = unitFilter;
                        command.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyId;
                        command.Parameters.Add("@LangID", SqlDbType.VarChar).Value = langID;
                        command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
                    }
                    else
                    {
                        command.CommandText = "[Policy_GetOutOfComplianceData]";
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.Add("@chartValue", SqlDbType.VarChar, 50).Value = unitFilter;
                        command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
                    }
                }
                else if (ChartType == ChartType.Password)
                {
                    if (IsDetailedPage)
                    {
                        command.CommandText = "PasswordPolicy_GetComplianceData";
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.Add("@chartValue", SqlDbType.VarChar, 50).Value = unitFilter;
                        command.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyId;
                        command.Parameters.Add("@LangID", SqlDbType.VarChar).Value = langID;
                        command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
                    }
                    else
                    {
                        command.CommandText = "[PasswordPolicy_GetOutOfComplianceData]";
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.Add("@chartValue", SqlDbType.VarChar, 50).Value = unitFilter;
                        command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
                    }
                }
                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>Gets the password compliance policy progress chart list.</summary>
        /// <param name="valueFilter">The value filter.</param>
        /// <returns></returns>
        public IDataReader GetPWCompliancePolicyProgressChartList(string valueFilter)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);

            try
            {
                command.CommandText = "[Policy_GetPWComplianceProgressData]";
                command.CommandType = CommandType.StoredProcedure;
                // The value is a VarChar of size 50, so only the first 50 characters of the filter
                // are sent.
                command.Parameters.Add("@chartValue", SqlDbType.VarChar, 50).Value = valueFilter;

                command.Connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region ScheduleTask

        /// <summary>Gets the scheduled tasks.</summary>
        /// <returns></returns>
        public IDataReader GetScheduledTasks()
        {
            // This runs through the helper rather than a local SqlConnection. Releasing the
            // connection depends on how the helper builds its reader.
            return XDbSqlHelper.ExecuteReader(CommandType.StoredProcedure, "Dashboard_GetScheduledTaskView", null, 50);
        }

        public double GetScheduledTaskFUFileSize(int policyId)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(_dsn);
                double fileSize = 0.0;
                try
                {
                    cmd.CommandText = "[Dashboard_GetScheduledTaskFUFileSize]";
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The policy id is sent as the procedure's @pt_pufpID.
                    cmd.Parameters.Add("@pt_pufpID", SqlDbType.Int).Value = policyId;
                    cmd.Connection.Open();
                    using (SqlDataReader drReader = cmd.ExecuteReader())
                    {
                        // If there is no row or the value is DBNull, the method returns 0.0. A
                        // caller cannot tell "no file" apart from a zero-size file.
                        if (drReader.Read() && drReader["fileSize"] != DBNull.Value)
                        {
                            fileSize = Convert.ToDouble(drReader["fileSize"]);
                        }
                    }
                    // The value has already been read into a local, so the connection can be
                    // closed before returning.
                    cmd.Connection.Close();
                    return fileSize;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

        }
        #endregion

        /// <summary>SecurityPolicy_GetComplianceCombined.</summary>
        /// <param name="filters">SecurityPolicy_GetComplianceCombined.</param>
        /// <returns><see cref="IDataReader"/>.</returns>
        public IDataReader SecurityPolicy_GetComplianceCombined(DashboardFilters filters)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[SecurityPolicy_GetComplianceCombined]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // The dimension unit from the filters is sent as the value filter alongside the group
            // ids.
            myCommand.Parameters.Add("@ValueFilter", SqlDbType.VarChar).Value = filters.DimensionUnit;
            myCommand.Parameters.Add("@GroupIds", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>McAfeeSecurity_GetCompliance</summary>
        /// <param name="filters">McAfeeSecurity_GetCompliance</param>
        /// <returns></returns>
        public IDataReader McAfeeSecurity_GetCompliance(DashboardFilters filters)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[McAfeeSecurity_GetCompliance]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // The dimension unit is sent together with the group ids. This is the same pattern as
            // the combined security query.
            myCommand.Parameters.Add("@ValueFilter", SqlDbType.VarChar).Value = filters.DimensionUnit;
            myCommand.Parameters.Add("@GroupIds", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the Device Compliance
        /// </summary>
        /// <param name="filters">
        /// object of the dashboard filters containing group, device, country and region
        /// </param>
        /// <returns>
        /// The Device Compliance
        /// </returns>
        public IDataReader GetSecurityAuditCompliance(DashboardFilters filters)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[SecurityAudit_GetCompliance]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // The dimension unit is sent together with the group ids. This is the same pattern as
            // the combined security query.
            myCommand.Parameters.Add("@ValueFilter", SqlDbType.VarChar).Value = filters.DimensionUnit;
            myCommand.Parameters.Add("@GroupIds", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>McAfeeSecurity_GetDeviceList</summary>
        /// <param name="valueFilter">valueFilter</param>
        /// <param name="policyID">policyID</param>
        /// <param name="mcafeeAuditFilter">mcafeeAuditFilter</param>
        /// <param name="filters">filters</param>
        /// <returns>Security data</returns>
        public IDataReader McAfeeSecurity_GetDeviceList(string valueFilter, int policyID, int mcafeeAuditFilter, DashboardFilters filters)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[McAfeeSecurity_GetDevicesByEventType]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@EventType", SqlDbType.VarChar).Value = valueFilter;
            myCommand.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyID;
            myCommand.Parameters.Add("@McafeeAuditFilter", SqlDbType.Int).Value = mcafeeAuditFilter;
            myCommand.Parameters.Add("@GroupIds", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            // The timeout is 300 seconds, instead of the 30-second ADO.NET default, to allow for
            // this device-list query.
            myCommand.CommandTimeout = 300;

            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the Compliance Trend for McAfee Security
        /// </summary>
        /// <param name="valueFilter">
        /// serialized Filter Details for sorting
        /// </param>
        /// <returns>
        /// Devices which are out of Compliance
        /// </returns>
        public IDataReader GetMcAfeeSecurityComplianceTrend(string valueFilter)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[McAfeeSecurity_GetComplianceTrend]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // Only the value filter is sent here, so this trend is not restricted by device group.
            myCommand.Parameters.Add("@ValueFilter", SqlDbType.VarChar).Value = valueFilter;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the compliance trend.
        /// </summary>
        /// <param name="valueFilter">serialized Filter Details for sorting</param>
        /// <returns>
        /// Devices which are out of Compliance
        /// </returns>
        public IDataReader GetSecurityAuditComplianceTrend(string valueFilter)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[SecurityAudit_GetcomplianceTrend]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // Only the value filter is sent here, so this trend is not restricted by device group.
            myCommand.Parameters.Add("@ValueFilter", SqlDbType.VarChar).Value = valueFilter;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetSiemSecurityMonitoringTrend(DashboardFilters filters)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[SecurityAudit_SiemSecurityMonitoringTrend]", myConnection);
            // The group ids go as VarChar here, while most methods send them as NVarChar.
            myCommand.Parameters.Add("@GroupIds", SqlDbType.VarChar).Value = filters.DeviceGroupsFilter;
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the compliance by policy list.
        /// </summary>
        /// <param name="valueFilter">
        /// The value filter.
        /// </param>
        /// <returns>
        /// return by Policy Chart
        /// </returns>
        public IDataReader GetMcAfeeSecurityByPolicyChartData(string valueFilter)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[McAfeeSecurity_GetComplianceByPolicy]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // There is no group filter, so the chart covers all devices the procedure returns.
            myCommand.Parameters.Add("@ValueFilter", SqlDbType.VarChar).Value = valueFilter;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the security audit compliance by policy list.
        /// </summary>
        /// <param name="valueFilter">
        /// The value filter.
        /// </param>
        /// <returns>
        /// return by Policy Chart
        /// </returns>
        public IDataReader GetAuditByPolicyChartData(string valueFilter)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[SecurityAudit_GetComplianceByPolicy]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // There is no group filter, so the chart covers all devices the procedure returns.
            myCommand.Parameters.Add("@ValueFilter", SqlDbType.VarChar).Value = valueFilter;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the McAfee Monitoring by Model Chart Data
        /// </summary>
        /// <param name="valueFilter">
        /// return by model Filter
        /// </param>
        /// <returns>
        /// McAfee Monitoring Chart Data return by model Filter
        /// </returns>
        public IDataReader GetMcAfeeMonitoringByModelChartData(string valueFilter)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[McAfeeSecurity_GetMcAfeeMonitoringByModel]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // There is no group filter, so this by-model chart is not limited to device groups.
            myCommand.Parameters.Add("@ValueFilter", SqlDbType.VarChar).Value = valueFilter;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the Monitoring by Model Chart Data
        /// </summary>
        /// <param name="ValueFilter">
        /// return by model Filter
        /// </param>
        /// <returns>
        /// Monitoring Chart Data return by model Filter
        /// </returns>
        public IDataReader GetAuditMonitoringByModelChartData(string ValueFilter)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[SecurityAudit_GetComplianceByModel]", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // There is no group filter, so this by-model chart is not limited to device groups.
            myCommand.Parameters.Add("@ValueFilter", SqlDbType.VarChar).Value = ValueFilter;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the SIEM Return from the Security Monitoring 
        /// </summary>
        /// <param name="filters">
        /// The filters.
        /// </param>
        /// <returns>
        /// SIEM Return from the Security Monitoring
        /// </returns>
        public IDataReader GetSIEMSecurityChartData(DashboardFilters filters)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[SecurityAudit_SiemSecurityMonitoring]", myConnection);
            // The group ids are sent as VarChar, as in the SIEM trend query.
            myCommand.Parameters.Add("@GroupIds", SqlDbType.VarChar).Value = filters.DeviceGroupsFilter;
            myCommand.CommandType = CommandType.StoredProcedure;
            // The timeout is 120 seconds for the SIEM monitoring query, instead of the 30-second
            // default.
            myCommand.CommandTimeout = 120;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }


        /// <summary>
        /// Gets the Security by Policy Id Chart Data
        /// </summary>
        /// <param name="policyId">
        /// The policy Id
        /// </param>
        /// <param name="mcAfeeAuditFilter">
        /// Security Type
        /// </param>
        /// <param name="filters">
        /// filters
        /// </param>
        /// <returns>
        /// Security by Policy Id Chart Data
        /// </returns>
        public IDataReader GetMcAfeeSecurityChartDataByPolicyId(int policyId, int mcAfeeAuditFilter, DashboardFilters filters)
        {
            SqlConnection myConnection = new SqlConnection(this._dsn);
            SqlCommand myCommand = new SqlCommand("[McAfeeSecurity_GetSecurityChartByPolicyId]", myConnection);
            myCommand.Parameters.Add("@PolicyId", SqlDbType.Int).Value = policyId;
            myCommand.Parameters.Add("@McafeeAuditFilter", SqlDbType.Int).Value = mcAfeeAuditFilter;
            myCommand.Parameters.Add("@GroupIds", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            myCommand.CommandType = CommandType.StoredProcedure;
            // The timeout is 90 seconds for the per-policy security chart, instead of the
            // 30-second default.
            myCommand.CommandTimeout = 90;
            myCommand.Connection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the security chart data by event type.
        /// </summary>
        /// <param name="EventType">
        /// Event type for the selection
        /// </param>
        /// <param name="ResultType">
        /// Kind of result
        /// </param>
        /// <param name="filters">
        /// filters
        /// </param>
        /// <returns>
        /// Security chart data
        /// </returns>
        public IDataReader GetSecurityChartDataByEventType(string EventType, string ResultType, DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            // The match is case-sensitive on "McAfee", "Audit" and "Combined". Any other
            // ResultType leaves the command without text, and ExecuteReader then throws.
            switch (ResultType)
            {
                case "McAfee":
                    command.CommandText = "[McAfeeSecurity_GetPolicyByEventType]";
                    break;
                case "Audit":
                    command.CommandText = "[SecurityAudit_GetPolicyByEventType]";
                    break;
                case "Combined":
                    command.CommandText = "[SecurityCompliance_GetPolicyByEventType]";
                    break;
            }

            command.CommandType = CommandType.StoredProcedure;
            // The event type is shared by all three procedures, so every ResultType branch
            // receives the same parameters.
            command.Parameters.Add("@EventType", SqlDbType.VarChar).Value = EventType;
            command.Parameters.Add("@GroupIds", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;

            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the dasdhbord siem report.
        /// </summary>
        /// <returns>
        /// The System.Data.DataTable.
        /// </returns>
        /// <exception cref="System.Exception">
        /// common exception
        /// </exception>
        public DataTable GetDashbordSiemReport()
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(_dsn);
                SqlDataAdapter da = new SqlDataAdapter();
                DataTable dt = new DataTable();
                // The connection is opened before Fill. The adapter therefore leaves it open
                // afterwards, and the explicit Close below is what releases it.
                cmd.Connection.Open();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SecurityAudit_SIEMResultForExport";
                da.SelectCommand = cmd;
                try
                {
                    // Fill loads the whole result set into memory, unlike the reader-based
                    // methods, so the connection is not held once this method returns.
                    da.Fill(dt);
                }
                catch (Exception)
                {
                    throw;
                }

                cmd.Connection.Close();

                return dt;
            }

        }
        /// <summary>
        /// Gets the policyby certificate compliance.
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public IDataReader GetCertificateComplianceByPolicy(DashboardFilters filters)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            command.CommandText = "CertDashboard_GetComplianceByPolicy";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = filters.DeviceGroupsFilter;
            // @CA is always supplied. A null or empty filter is sent as an empty string, so the
            // procedure never receives DBNull or a missing parameter.
            if (!string.IsNullOrEmpty(filters.CAFilter))
            {
                command.Parameters.Add("@CA", SqlDbType.NVarChar).Value = filters.CAFilter;
            }
            else
            {
                command.Parameters.Add("@CA", SqlDbType.NVarChar).Value = "";
            }
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the policy compliance data for dill down graph.
        /// </summary>
        /// <param name="unitFilter">The unit filter.</param>
        /// <param name="policyId">The policy id.</param>
        /// <param name="ChartType">Type of the chart.</param>
        /// <returns></returns>
        public IDataReader GetCertPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitFilter, int policyId, ChartType ChartType, DashboardFilters GroupFilter, bool IsDetailedPage, string langID)
        {
            var command = new SqlCommand();
            command.Connection = new SqlConnection(this._dsn);
            // Only the policy id is passed to this procedure.
            command.CommandText = "CertDashboard_GetComplianceByPolicyID";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add("@PolicyId", SqlDbType.NVarChar).Value = policyId;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

    }
}
