using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.Models.Devices.Policy;
using MimeZo.Models.Devices.Policy.ViewModel;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;
using CaldaNex.Utilities;

namespace MimeZo.Repository
{
  /// <summary>
  /// Repository that turns the device-health data readers into dashboard chart, trend and
  /// printer-list models. Every read goes through the IDeviceHealthDB object taken from the data
  /// access layer in the constructor.
  /// </summary>
  public class DeviceHealthDB : BaseDB
  {
    private IDeviceHealthDB deviceHealthDB;
    /// <summary>
    /// The last result built by GenerateResult. It is replaced, not appended to, on each call.
    /// </summary>
    public List<PWPrinterDetails> printers = new List<PWPrinterDetails>();
    /// <summary>
    /// Replaced on each GenerateResult call. The object returned by that call is this field.
    /// </summary>
    private PasswordPolicyResults pwPolicyResults = new PasswordPolicyResults();

    public DeviceHealthDB()
    {
      this.deviceHealthDB = this.GetDataAccessObject<IDeviceHealthDB>();
    }

    /// <summary>
    /// This methos is getting Compliance data count for all policies
    /// </summary>
    public IList<PolicyComplianceStatistics> GetComplianceByPolicy_Count(ChartType chartType, DashboardFilters filters)
    {
      IList<PolicyComplianceStatistics> statisticsList = new List<PolicyComplianceStatistics>();

      IDataReader dataReader = null;
      switch (chartType)
      {
        case ChartType.ConfigSetCompliance:
          dataReader = this.deviceHealthDB.GetConfigSetComplianceByPolicy_Count(filters);
          break;
        case ChartType.FirmwareCompliance:
          dataReader = this.deviceHealthDB.GetFirmwareComplianceByPolicy_Count(filters);
          break;
        case ChartType.PasswordCompliance:
          dataReader = this.deviceHealthDB.GetPasswordComplianceByPolicy_Count(filters);
          break;
      }

      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          PolicyComplianceStatistics mapToModel = MapToPolicyComplianceStatisticsModel(dataReader);
          statisticsList.Add(mapToModel);
        }
        // The reader is closed only after every row has been read. An exception while mapping a
        // row leaves it open.
        dataReader.Close();
      }

      return statisticsList;
    }
    /// <summary>
    /// This methos is getting Compliance data by Percenatge for all policies.
    /// </summary>
    public IList<PolicyComplianceStatistics> GetComplianceByPolicy_Percentage(ChartType chartType, DashboardFilters filters)
    {
      IList<PolicyComplianceStatistics> statisticsList = new List<PolicyComplianceStatistics>();

      IDataReader dataReader = null;
      switch (chartType)
      {
        case ChartType.ConfigSetCompliance:
          dataReader = this.deviceHealthDB.GetConfigSetComplianceByPolicy_Percentage(filters);
          break;
        case ChartType.FirmwareCompliance:
          dataReader = this.deviceHealthDB.GetFirmwareComplianceByPolicy_Percentage(filters);
          break;
        case ChartType.PasswordCompliance:
          dataReader = this.deviceHealthDB.GetPasswordComplianceByPolicy_Percentage(filters);
          break;
      }

      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          PolicyComplianceStatistics mapToModel = MapToPolicyComplianceStatisticsPercentageModel(dataReader);
          statisticsList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return statisticsList;
    }
    /// <summary>
    /// This methos is getting Compliance data trend count
    /// </summary>
    public IList<ComplianceTrend> GetComplianceByTrend_Count(ChartType ChartType, DashboardFilters filters)
    {
      IList<ComplianceTrend> trendcomplianceList = new List<ComplianceTrend>();

      IDataReader dataReader = null;
      switch (ChartType)
      {
        case ChartType.ConfigSetCompliance:
          dataReader = this.deviceHealthDB.GetConfigSetComplianceByTrend_Count(filters);
          break;
        case ChartType.FirmwareCompliance:
          dataReader = this.deviceHealthDB.GetFirmwareComplianceTrend_Count(filters);
          break;
        case ChartType.PasswordCompliance:
          dataReader = this.deviceHealthDB.GetPasswordComplianceTrend_Count(filters);
          break;
      }

      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          ComplianceTrend mapToModel = MapToTrendComplianceCountModel(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return trendcomplianceList;

    }
    /// <summary>
    /// This methos is getting Certificate Compliance data by trend
    /// </summary>
    public IList<CertificatePolicyStatistics> GetCertificateComplianceByTrend(DashboardFilters filters)
    {
      IList<CertificatePolicyStatistics> trendcomplianceList = new List<CertificatePolicyStatistics>();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetCertificateComplianceByTrend(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          // Passes DimensionUnit so the mapper fills the Count or the Percentage columns into the
          // same properties.
          CertificatePolicyStatistics mapToModel = MapToTrendCertificateModel(dataReader, filters.DimensionUnit);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return trendcomplianceList;

    }
    /// <summary>
    /// This methos is getting Policy Compliance data by status 
    /// </summary>
    public IList<CertificatePolicyStatistics> GetPlocybyStatus(DashboardFilters filters)
    {
      IList<CertificatePolicyStatistics> trendcomplianceList = new List<CertificatePolicyStatistics>();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetpolicybyStatus(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          CertificatePolicyStatistics mapToModel = MapToPolicybyStatusModel(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return trendcomplianceList;

    }
    /// <summary>
    /// Uses the count mapper for every chart type, so the procedure behind it must return the
    /// PolicyID, PolicyName, TotalDeviceCount and the *DeviceCount columns.
    /// </summary>
    public IList<PolicyComplianceStatistics> GetComplianceByPrinterModelname(ChartType ChartType, string printeremodelname, DashboardFilters filters)
    {
      IList<PolicyComplianceStatistics> trendcomplianceList = new List<PolicyComplianceStatistics>();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetComplianceByPrinterModelname(ChartType, printeremodelname, filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          // This instance is overwritten by the mapper result on the next line.
          PolicyComplianceStatistics mapToModel = new PolicyComplianceStatistics();
          mapToModel = MapToPolicyComplianceStatisticsModel(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return trendcomplianceList;

    }
    /// <summary>
    /// This methos is getting Certificate Compliance data by printer model.
    /// </summary>
    public IList<CertificatePolicyStatistics> GetCerificateComplianceByPrinterModelname( string printeremodelname,DashboardFilters filters)
    {
      IList<CertificatePolicyStatistics> trendcomplianceList = new List<CertificatePolicyStatistics>();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetComplianceCertificateByPrinterModelname( printeremodelname,  filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          // This instance is overwritten by the mapper result on the next line.
          CertificatePolicyStatistics mapToModel = new CertificatePolicyStatistics();
          mapToModel = MapToPolicybyModel(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return trendcomplianceList;

    }

    /// <summary>
    /// This methos is getting Compliance data by trend percentage
    /// </summary>
    public IList<ComplianceTrend> GetComplianceByTrend_Percentage(ChartType ChartType, DashboardFilters filters)
    {
      IList<ComplianceTrend> trendcomplianceList = new List<ComplianceTrend>();

      IDataReader dataReader = null;
      switch (ChartType)
      {
        case ChartType.ConfigSetCompliance:
          dataReader = this.deviceHealthDB.GetConfigSetComplianceByTrend_Percentage(filters);
          break;
        case ChartType.FirmwareCompliance:
          dataReader = this.deviceHealthDB.GetFirmwareComplianceTrend_Percentage(filters);
          break;
        case ChartType.PasswordCompliance:
          dataReader = this.deviceHealthDB.GetPasswordComplianceTrend_Percentage(filters);
          break;
      }

      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          ComplianceTrend mapToModel = MapToTrendCompliancePercentageModel(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return trendcomplianceList;
    }
    /// <summary>
    /// This method is getting compliance by printer model for Config Set, Firmware, Password and Certificate Compliance.
    /// </summary>
    public IList<PrinterModelCompliance> GetComplianceByPrinterModelPolicy_Count(ChartType chartType, DashboardFilters filters)
    {
      IList<PrinterModelCompliance> trendcomplianceList = new List<PrinterModelCompliance>();

      IDataReader dataReader = null;

      switch (chartType)
      {
        case ChartType.ConfigSetCompliance:
          dataReader = this.deviceHealthDB.GetConfigSetComplianceByPrinterModelPolicy_Count(filters);
          break;
        case ChartType.FirmwareCompliance:
          dataReader = this.deviceHealthDB.GetFirmwareComplianceByPrinterModelPolicy_Count(filters);
          break;
        case ChartType.PasswordCompliance:
          dataReader = this.deviceHealthDB.GetPasswordComplianceByPrinterModelPolicy_Count(filters);
          break;
        case ChartType.CertificateCompliance:
          dataReader = this.deviceHealthDB.GetCertificateComplianceByPrinterModelPolicy_Count(filters);
          break;
      }

      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          PrinterModelCompliance mapToModel = MapToModelPolicyComplianceCountModel(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return trendcomplianceList;
    }
    /// <summary>
    /// This method is getting compliance percentage by printer model for Config Set, Firmware, Password and Certificate Compliance.
    /// </summary>
    public IList<PrinterModelCompliance> GetComplianceByPrinterModelPolicy_Percentage(ChartType chartType, DashboardFilters filters)
    {
      IList<PrinterModelCompliance> trendcomplianceList = new List<PrinterModelCompliance>();

      IDataReader dataReader = null;
      switch (chartType)
      {
        case ChartType.ConfigSetCompliance:
          dataReader = this.deviceHealthDB.GetConfigSetComplianceByPrinterModelPolicy_Percentage(filters);
          break;
        case ChartType.FirmwareCompliance:
          dataReader = this.deviceHealthDB.GetFirmwareComplianceByPrinterModelPolicy_Percentage(filters);
          break;
        case ChartType.PasswordCompliance:
          dataReader = this.deviceHealthDB.GetPasswordComplianceByPrinterModelPolicy_Percentage(filters);
          break;
        case ChartType.CertificateCompliance:
          dataReader = this.deviceHealthDB.GetCertificateComplianceByPrinterModelPolicy_Percentage(filters);
          break;
      }

      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          // For ChartType.CertificateCompliance the mapper is skipped, so no entry is added for
          // those rows.
          if (ChartType.CertificateCompliance != chartType)
          {
            trendcomplianceList.Add(MapToModelPolicyCompliancePercentageModel(dataReader));
          }
        }
        dataReader.Close();
      }

      return trendcomplianceList;
    }
    /// <summary>
    /// Totals per printer status. Each status code is converted to a localized DeviceStatus label.
    /// </summary>
    public IList<PrinterStatus> GetOverallPrinterStatusList_Count(DashboardFilters filters)
    {
      IList<PrinterStatus> printerStatusList = new List<PrinterStatus>();
      string localizeProperty = string.Empty;
      IDataReader dataReader = null;



      dataReader = this.deviceHealthDB.GetOverallPrinterStatusList_Count(filters);

      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          PrinterStatus printerStatus = new PrinterStatus();
          // The status column is text-converted and then parsed as an int, because the localizer
          // looks up enum fields by number.
          if (dataReader["PrinterStatus"] != DBNull.Value)
          {
            printerStatus.Printerstatus = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(DeviceStatus), Convert.ToInt32(dataReader["PrinterStatus"].ToString())).ToString();
          }

          if (dataReader["Value"] != DBNull.Value)
          {
            printerStatus.Value = Convert.ToDouble(dataReader["Value"]);
          }

          if (dataReader["Colour"] != DBNull.Value)
          {
            printerStatus.Colour =   dataReader["Colour"].ToString();

          }
          printerStatusList.Add(printerStatus);
        }
        dataReader.Close();
      }

      return printerStatusList;
    }
    /// <summary>
    /// Same mapping as GetOverallPrinterStatusList_Count. Only the source procedure differs.
    /// </summary>
    public IList<PrinterStatus> GetOverallPrinterStatusList_Percentage(DashboardFilters filters)
    {
      IList<PrinterStatus> printerStatusList = new List<PrinterStatus>();
      string localizeProperty = string.Empty;
      IDataReader dataReader = null;



      dataReader = this.deviceHealthDB.GetOverallPrinterStatusList_Percentage(filters);

      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          PrinterStatus printerStatus = new PrinterStatus();
          if (dataReader["PrinterStatus"] != DBNull.Value)
          {
            printerStatus.Printerstatus = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(DeviceStatus), Convert.ToInt32(dataReader["PrinterStatus"].ToString())).ToString();
          }

          if (dataReader["Value"] != DBNull.Value)
          {
            printerStatus.Value = Convert.ToDouble(dataReader["Value"]);
          }

          if (dataReader["Colour"] != DBNull.Value)
          {
            printerStatus.Colour = dataReader["Colour"].ToString();

          }
          printerStatusList.Add(printerStatus);
        }
        dataReader.Close();
      }

      return printerStatusList;
    }

    /// <summary>
    /// ErrorGraph is passed straight through to the data layer. The reader is used without a null
    /// check.
    /// </summary>
    public IList<LastRemediationResults> GetLastRemdResultsChartData_ConfigSet(bool ErrorGraph)
    {
      IList<LastRemediationResults> lastRemdResultsList = new List<LastRemediationResults>();
      IDataReader dataReader = null;

      dataReader = this.deviceHealthDB.GetLastRemdResultsChartData_ConfigSet(ErrorGraph);

      while (dataReader.Read())
      {
        // The config-set mapper sets all of the firmware-only totals to zero.
        LastRemediationResults lastRemediationResult = this.MapToPolicyLastRemediationResult(dataReader);
        lastRemdResultsList.Add(lastRemediationResult);
      }
      dataReader.Close();

      return lastRemdResultsList;
    }
    /// <summary>
    /// This method is getting last remdiation result for  Firmware.
    /// </summary>
    public IList<LastRemediationResults> GetLastRemdResultsChartData_Firmware(bool ErrorGraph)
    {
      IList<LastRemediationResults> lastRemdResultsList = new List<LastRemediationResults>();
      IDataReader dataReader = null;

      dataReader = this.deviceHealthDB.GetLastRemdResultsChartData_Firmware(ErrorGraph);

      while (dataReader.Read())
      {
        // The firmware mapper reads the extra aborted, stopped, pending, sending and verifying
        // counts.
        LastRemediationResults lastRemediationResult = this.MapToPolicyLastRemediationFirmwareResult(dataReader);
        lastRemdResultsList.Add(lastRemediationResult);
      }
      dataReader.Close();

      return lastRemdResultsList;
    }
    /// <summary>
    /// This method is getting Count of Overall compliance
    /// </summary>
    public PolicyComplianceStatistics GetOverallComplianceCount(ChartType chartType, DashboardFilters filters)
    {
      PolicyComplianceStatistics complianceModel = new PolicyComplianceStatistics();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetOverallCompliance_Count(chartType, filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          complianceModel = this.MapToOverallComplianceStatiticsModel(dataReader);
          // The ID encodes the chart: 0 for config set, 1 for firmware, 2 for password.
          // Certificate and other types keep the ID left by the mapper.
          switch (chartType)
          {
            case ChartType.ConfigSetCompliance:
              complianceModel.ID = 0;
              break;
            case ChartType.FirmwareCompliance:
              complianceModel.ID = 1;
              break;
            case ChartType.PasswordCompliance:
              complianceModel.ID = 2;
              break;
          }
        }
        dataReader.Close();
      }
      return complianceModel;
    }
    /// <summary>
    /// This method is getting Certificate Compliance data by model.
    /// </summary>
    public IList<CertificatePolicyStatistics> GetCertificateComplianceChartDataByModel(DashboardFilters filters)
    {
      IList<CertificatePolicyStatistics> certificateStatistics = new List<CertificatePolicyStatistics>();
      // This instance is discarded when the first row is mapped.
      CertificatePolicyStatistics complianceModel = new CertificatePolicyStatistics();
      IDataReader dataReader = null;

      dataReader = this.deviceHealthDB.GetCertificateComplianceChartDataByModel(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          // This uses the ...StatiticsbyModel mapper, which also fills ModelName.
          // MapToCertificateComplianceStatiticsbyModel does not fill it.
          complianceModel = this.MapToCertificateStatiticsbyModel(dataReader, filters.DimensionUnit);
          certificateStatistics.Add(complianceModel);
        }
        dataReader.Close();
      }
      return certificateStatistics;
    }
    /// <summary>
    /// This method is getting Certificate Compliance data.
    /// </summary>
    public CertificatePolicyStatistics GetCertificateComplianceChartData(DashboardFilters filters)
    {
      CertificatePolicyStatistics certificateStatistics = new CertificatePolicyStatistics();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetCertificateComplianceChartData(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          // The DimensionUnit argument is accepted, but this mapper fills both the count
          // properties and the percentage properties whatever its value.
          certificateStatistics = this.MapToCertificateComplianceStatiticsModel(dataReader, filters.DimensionUnit);
        }
        dataReader.Close();
      }
      return certificateStatistics;
    }



    /// <summary>
    /// This method is getting Security compliance and Not Available device count
    /// </summary>
    public IList<McafeeSecurityCompliance> SecurityPolicy_GetComplianceCombined(DashboardFilters filters)
    {
      IList<McafeeSecurityCompliance> securityList = new List<McafeeSecurityCompliance>();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.SecurityPolicy_GetComplianceCombined(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          McafeeSecurityCompliance mapToModel = MapToSecurityPolicy_GetComplianceCombined(dataReader);
          securityList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return securityList;
    }

/// <summary>
    /// This method is getting Security compliance and Not Available device count
    /// </summary>
    public IList<McafeeSecurityCompliance> McAfeeSecurity_GetCompliance(DashboardFilters filters)
    {
      IList<McafeeSecurityCompliance> securityList = new List<McafeeSecurityCompliance>();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.McAfeeSecurity_GetCompliance(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          McafeeSecurityCompliance mapToModel = MapToMcAfeeSecurity_GetComplianceModel(dataReader);
          securityList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return securityList;
    }

/// <summary>
    /// This method is getting Audit compliance and Not Available device count
    /// </summary>
    public IList<AuditCompliance> GetSecurityAuditCompliance(DashboardFilters filters)
    {
      IList<AuditCompliance> securityList = new List<AuditCompliance>();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetSecurityAuditCompliance(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          AuditCompliance mapToModel = MapToAudit_GetComplianceModel(dataReader);
          securityList.Add(mapToModel);
        }
        dataReader.Close();
      }

      return securityList;
    }

    /// <summary>
    /// This method is getting Security compliance trend
    /// </summary>
    public IList<McafeeSecurityComplianceTrend> GetMcAfeeSecurityComplianceTrend(string ValueFilter)
    {
      IList<McafeeSecurityComplianceTrend> trendcomplianceList = new List<McafeeSecurityComplianceTrend>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetMcAfeeSecurityComplianceTrend(ValueFilter);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          McafeeSecurityComplianceTrend mapToModel = MapToMcAfeeSecurity_GetComplianceTrend(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendcomplianceList;
    }

/// <summary>
    /// This method is getting Audit compliance trend
    /// </summary>
    public IList<SecurityAuditComplianceTrend> GetSecurityAuditComplianceTrend(string ValueFilter)
    {
      IList<SecurityAuditComplianceTrend> trendcomplianceList = new List<SecurityAuditComplianceTrend>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetSecurityAuditComplianceTrend(ValueFilter);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          SecurityAuditComplianceTrend mapToModel = MapToSecurityAudit_GetComplianceTrend(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendcomplianceList;
    }

/// <summary>
    /// This method is getting SIEM Security Monitoring Trend
    /// </summary>
    public IList<SIEMSecurityTrend> GetSiemSecurityMonitoringTrend(DashboardFilters filters)
    {
      IList<SIEMSecurityTrend> trendList = new List<SIEMSecurityTrend>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetSiemSecurityMonitoringTrend(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          // The unit is passed on as its enum name. The mapper converts to percentages only when
          // this equals the text "Percentage".
          SIEMSecurityTrend mapToModel = MapToGetSiemSecurityMonitoringTrend(dataReader, filters.DimensionUnit.ToString());
          trendList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendList;
    }
/// <summary>
    /// This method is getting Security Compliance Count By Policy
    /// </summary>
    public IList<McAfeeSecurityByPolicy> GetMcAfeeSecurityByPolicyChartData(string ValueFilter)
    {
      IList<McAfeeSecurityByPolicy> trendcomplianceList = new List<McAfeeSecurityByPolicy>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetMcAfeeSecurityByPolicyChartData(ValueFilter);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          McAfeeSecurityByPolicy mapToModel = MapToMcAfeeSecurity_GetComplianceByPolicy(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendcomplianceList;
    }

/// <summary>
    /// This method is getting Audit Compliance Count By Policy
    /// </summary>
    public IList<SecurityAuditByPolicy> GetAuditByPolicyChartData(string ValueFilter)
    {
      IList<SecurityAuditByPolicy> trendcomplianceList = new List<SecurityAuditByPolicy>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetAuditByPolicyChartData(ValueFilter);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          SecurityAuditByPolicy mapToModel = MapToSecurityAuditByPolicy(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendcomplianceList;
    }

    /// <summary>
    /// This method is getting Security Compliance Count By Printer Model
    /// </summary>
    public IList<McAfeeSecurityByModel> GetMcAfeeMonitoringByModelChartData(string ValueFilter)
    {
      IList<McAfeeSecurityByModel> trendcomplianceList = new List<McAfeeSecurityByModel>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetMcAfeeMonitoringByModelChartData(ValueFilter);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          McAfeeSecurityByModel mapToModel = MapToMcAfeeSecurityByModel(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendcomplianceList;
    }

    /// <summary>
    /// This method is getting Audit Monitoring Count By Printer Model
    /// </summary>
    public IList<AuditSecurityByModel> GetAuditMonitoringByModelChartData(string ValueFilter)
    {
      IList<AuditSecurityByModel> trendcomplianceList = new List<AuditSecurityByModel>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetAuditMonitoringByModelChartData(ValueFilter);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          AuditSecurityByModel mapToModel = MapToAuditSecurityByModel(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendcomplianceList;
    }

    /// <summary>
    /// This method is getting SIEM Security Chart Data
    /// </summary>
    public IList<SIEMSecurityModel> GetSIEMSecurityChartData(DashboardFilters filters)
    {
      IList<SIEMSecurityModel> trendcomplianceList = new List<SIEMSecurityModel>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetSIEMSecurityChartData(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          SIEMSecurityModel mapToModel = MapToSIEMSecurityModell(dataReader,filters);
          // Severity is set after mapping, because the mapper stores only the numeric SeverityID.
          mapToModel.Severity = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(SIEMSecurity), mapToModel.SeverityID);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendcomplianceList;
    }

/// <summary>
    /// This method is getting Security Compliance Count By Policy Id
    /// </summary>
    public IList<McAfeeSecurityByPolicy> GetMcAfeeSecurityChartDataByPolicyId(int PolicyId, int McafeeAuditFilter, DashboardFilters filters)
    {
      IList<McAfeeSecurityByPolicy> trendcomplianceList = new List<McAfeeSecurityByPolicy>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetMcAfeeSecurityChartDataByPolicyId(PolicyId, McafeeAuditFilter, filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          McAfeeSecurityByPolicy mapToModel = MapToMcAfeeSecurity_GetComplianceByPolicyID(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendcomplianceList;
    }


/// <summary>
    /// This method is getting Security Compliance Count By Event Type
    /// </summary>
    public IList<McAfeeSecurityByPolicy> GetSecurityChartDataByEventType(string EventType, string ResultType, DashboardFilters filters)
    {
      IList<McAfeeSecurityByPolicy> trendcomplianceList = new List<McAfeeSecurityByPolicy>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetSecurityChartDataByEventType(EventType, ResultType, filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          McAfeeSecurityByPolicy mapToModel = MapToSecurityByEventType(dataReader);
          trendcomplianceList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return trendcomplianceList;
    }

    /// <summary>
    /// Maps one policy row. The device totals are rounded to two decimals, for example 12.3456
    /// becomes 12.35. A column that is DBNull or fails validation leaves the property at its
    /// default.
    /// </summary>
    public McAfeeSecurityByPolicy MapToMcAfeeSecurity_GetComplianceByPolicyID(IDataReader dr)
    {
      McAfeeSecurityByPolicy securityModel = new McAfeeSecurityByPolicy();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      double DoubleValue;
      if (dr["TotalThreatDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalThreatDevices"].ToString()))
        {
          securityModel.TotalThreatDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNoEventDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNoEventDevices"].ToString()))
        {
          securityModel.TotalNoEventDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNADevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNADevices"].ToString()))
        {
          securityModel.TotalNotAvailableDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["PolicyName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PolicyName"].ToString()))
        {
          securityModel.PolicyName = stringValue;
        }
      }
      if (dr["PolicyId"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PolicyId"].ToString()))
        {
          securityModel.PolicyId = IntValue;
        }
      }
      return securityModel;
    }
    /// <summary>
    /// Same as the ByPolicyID mapper, plus LastRun. LastRun is written with the current culture's
    /// default DateTime text.
    /// </summary>
    public McAfeeSecurityByPolicy MapToMcAfeeSecurity_GetComplianceByPolicy(IDataReader dr)
    {
      McAfeeSecurityByPolicy securityModel = new McAfeeSecurityByPolicy();
      string stringValue = string.Empty;
      int IntValue;
      // The initial value is overwritten by the out parameter before it is used.
      DateTime DateValue = DateTime.Now;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      double DoubleValue;
      if (dr["TotalThreatDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalThreatDevices"].ToString()))
        {
          securityModel.TotalThreatDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNoEventDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNoEventDevices"].ToString()))
        {
          securityModel.TotalNoEventDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNADevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNADevices"].ToString()))
        {
          securityModel.TotalNotAvailableDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["PolicyName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PolicyName"].ToString()))
        {
          securityModel.PolicyName = stringValue;
        }
      }
      if (dr["PolicyId"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PolicyId"].ToString()))
        {
          securityModel.PolicyId = IntValue;
        }
      }
      if (dr["LastRun"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DateValue, dr["LastRun"].ToString()))
        {
          securityModel.LastRun = DateValue.ToString();
        }
      }
      return securityModel;
    }

    /// <summary>
    /// Audit version of MapToMcAfeeSecurity_GetComplianceByPolicy. It has the same columns and the
    /// same two-decimal rounding.
    /// </summary>
    public SecurityAuditByPolicy MapToSecurityAuditByPolicy(IDataReader dr)
    {
      SecurityAuditByPolicy securityModel = new SecurityAuditByPolicy();
      string stringValue = string.Empty;
      int IntValue;
      DateTime DateValue = DateTime.Now;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      double DoubleValue;
      if (dr["TotalThreatDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalThreatDevices"].ToString()))
        {
          securityModel.TotalThreatDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNoEventDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNoEventDevices"].ToString()))
        {
          securityModel.TotalNoEventDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNADevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNADevices"].ToString()))
        {
          securityModel.TotalNotAvailableDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["PolicyName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PolicyName"].ToString()))
        {
          securityModel.PolicyName = stringValue;
        }
      }
      if (dr["PolicyId"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PolicyId"].ToString()))
        {
          securityModel.PolicyId = IntValue;
        }
      }
      if (dr["LastRun"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DateValue, dr["LastRun"].ToString()))
        {
          securityModel.LastRun = DateValue.ToString();
        }
      }
      return securityModel;
    }

    /// <summary>
    /// Per-model threat totals, rounded to two decimals. There is no total device column in this
    /// result.
    /// </summary>
    public McAfeeSecurityByModel MapToMcAfeeSecurityByModel(IDataReader dr)
    {
      McAfeeSecurityByModel securityModel = new McAfeeSecurityByModel();
      string stringValue = string.Empty;
      double DoubleValue;
      if (dr["TotalThreatDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalThreatDevices"].ToString()))
        {
          securityModel.TotalThreatDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNoEventDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNoEventDevices"].ToString()))
        {
          securityModel.TotalNoEventDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNADevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNADevices"].ToString()))
        {
          securityModel.TotalNotAvailableDevices = Math.Round( DoubleValue, 2);
        }
      }
      if (dr["PrinterModel"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PrinterModel"].ToString()))
        {
          securityModel.PrinterModel = stringValue;
        }
      }
      return securityModel;
    }

    public AuditSecurityByModel MapToAuditSecurityByModel(IDataReader dr)
    {
      AuditSecurityByModel securityModel = new AuditSecurityByModel();
      string stringValue = string.Empty;
      double DoubleValue;
      if (dr["TotalThreatDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalThreatDevices"].ToString()))
        {
          securityModel.TotalThreatDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNoEventDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNoEventDevices"].ToString()))
        {
          securityModel.TotalNoEventDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNADevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNADevices"].ToString()))
        {
          securityModel.TotalNotAvailableDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["PrinterModel"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PrinterModel"].ToString()))
        {
          securityModel.PrinterModel = stringValue;
        }
      }
      return securityModel;
    }

    /// <summary>
    /// Fills TotalEvents with the count first. When the filter unit is Percentage, TotaEventPercent
    /// overwrites it, so the column name must match exactly.
    /// </summary>
    public SIEMSecurityModel MapToSIEMSecurityModell(IDataReader dr,DashboardFilters filters)
    {
      SIEMSecurityModel securityModel = new SIEMSecurityModel();
      int IntValue;
      string stringValue = string.Empty;
      double DoubleValue = 0;
      if (dr["SeverityId"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["SeverityId"].ToString()))
        {
          securityModel.SeverityID = IntValue;
        }

      }

      if (dr["TotalEvents"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalEvents"].ToString()))
        {
          // The event count is read as an int and widened to double, so the count and percentage
          // forms share one property.
          securityModel.TotalEvents =(double) IntValue;

        }
      }
      if (dr["Color"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["Color"].ToString()))
        {
          securityModel.Colour = stringValue;
        }
      }
      // A DBNull or invalid TotaEventPercent leaves the count value in place even in percentage
      // mode.
      if (filters.DimensionUnit == ChartDimensionUnit.Percentage)
      {

        if (dr["TotaEventPercent"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotaEventPercent"].ToString()))
          {
            securityModel.TotalEvents = DoubleValue;

          }
        }
      }
      return securityModel;
    }

    /// <summary>
    /// Event-type rows carry only the count, the policy and the last run. The threat totals keep
    /// their defaults.
    /// </summary>
    public McAfeeSecurityByPolicy MapToSecurityByEventType(IDataReader dr)
    {
      McAfeeSecurityByPolicy securityModel = new McAfeeSecurityByPolicy();
      string stringValue = string.Empty;
      int IntValue;
      DateTime DateValue = DateTime.Now;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }

      if (dr["PolicyName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PolicyName"].ToString()))
        {
          securityModel.PolicyName = stringValue;
        }
      }
      if (dr["PolicyId"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PolicyId"].ToString()))
        {
          securityModel.PolicyId = IntValue;
        }
      }
      if (dr["LastRun"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DateValue, dr["LastRun"].ToString()))
        {
          securityModel.LastRun = DateValue.ToString();
        }
      }
      return securityModel;
    }

    /// <summary>
    /// ProcessMonth is a month number turned into a localized three-letter month name.
    /// TotalNotAvailable, unlike the other totals, is not rounded.
    /// </summary>
    public McafeeSecurityComplianceTrend MapToMcAfeeSecurity_GetComplianceTrend(IDataReader dr)
    {
      McafeeSecurityComplianceTrend securityModel = new McafeeSecurityComplianceTrend();

      string stringValue = string.Empty;

      int IntValue;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      double DoubleValue;
      if (dr["TotalThreatDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalThreatDevices"].ToString()))
        {
          securityModel.TotalThreatDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNoEventDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNoEventDevices"].ToString()))
        {
          securityModel.TotalNoEventDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["ProcessMonth"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ProcessMonth"].ToString()))
        {
          securityModel.ProcessMonth = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ThreeLetterMonthName), IntValue);
        }
      }
      if (dr["TotalNotAvailable"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNotAvailable"].ToString()))
        {
          securityModel.TotalNotAvailable = DoubleValue;
        }
      }
      return securityModel;
    }

    /// <summary>
    /// Audit version of MapToMcAfeeSecurity_GetComplianceTrend, with the same rules.
    /// </summary>
    public SecurityAuditComplianceTrend MapToSecurityAudit_GetComplianceTrend(IDataReader dr)
    {
      SecurityAuditComplianceTrend securityModel = new SecurityAuditComplianceTrend();

      string stringValue = string.Empty;

      int IntValue;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      double DoubleValue;
      if (dr["TotalThreatDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalThreatDevices"].ToString()))
        {
          securityModel.TotalThreatDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["TotalNoEventDevices"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNoEventDevices"].ToString()))
        {
          securityModel.TotalNoEventDevices = Math.Round(DoubleValue, 2);
        }
      }
      if (dr["ProcessMonth"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ProcessMonth"].ToString()))
        {
          securityModel.ProcessMonth = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ThreeLetterMonthName), IntValue);
        }
      }
      if (dr["TotalNotAvailable"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["TotalNotAvailable"].ToString()))
        {
          securityModel.TotalNotAvailable = DoubleValue;
        }
      }
      return securityModel;
    }

    /// <summary>
    /// Reads the eight severity counts and sums them into Total. In percentage mode each count is
    /// then re-read and replaced by its share of that total.
    /// </summary>
    public SIEMSecurityTrend MapToGetSiemSecurityMonitoringTrend(IDataReader dr, string ValueFilter)
    {
      SIEMSecurityTrend securityModel = new SIEMSecurityTrend();

      string stringValue = string.Empty;

      int IntValue;
      // Total counts only the columns that were present and valid. Skipped columns add nothing, so
      // the percentages are shares of what was read.
      int Total = 0;
      double PercentValue = 0;
      if (dr["EmergencyCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["EmergencyCount"].ToString()))
        {
          securityModel.EmergencyCount = IntValue;
          Total = Total + IntValue;
        }
      }
      if (dr["AlertCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["AlertCount"].ToString()))
        {
          securityModel.AlertCount = IntValue;
          Total = Total + IntValue;
        }
      }
      if (dr["CriticalCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["CriticalCount"].ToString()))
        {
          securityModel.CriticalCount = IntValue;
          Total = Total + IntValue;
        }
      }
      if (dr["ErrorCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ErrorCount"].ToString()))
        {
          securityModel.ErrorCount = IntValue;
          Total = Total + IntValue;
        }
      }
      if (dr["WarningCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["WarningCount"].ToString()))
        {
          securityModel.WarningCount = IntValue;
          Total = Total + IntValue;
        }
      }
      if (dr["NoticeCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["NoticeCount"].ToString()))
        {
          securityModel.NoticeCount = IntValue;
          Total = Total + IntValue;
        }
      }
      if (dr["InformationalCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["InformationalCount"].ToString()))
        {
          securityModel.InformationalCount = IntValue;
          Total = Total + IntValue;
        }
      }
      if (dr["DebugCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["DebugCount"].ToString()))
        {
          securityModel.DebugCount = IntValue;
          Total = Total + IntValue;
        }
      }
      if (dr["ProcessMonth"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ProcessMonth"].ToString()))
        {
          securityModel.ProcessMonth = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ThreeLetterMonthName), IntValue);
        }
      }
      // Total > 0 prevents division by zero. A month with no events keeps its raw zero counts even
      // in percentage mode.
      if (ValueFilter == "Percentage" && Total > 0)
      {
        if (dr["EmergencyCount"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out PercentValue, dr["EmergencyCount"].ToString()))
          {
            // Worked example: Emergency 2, Alert 3, Critical 5 gives a Total of 10, so the values
            // become 20, 30 and 50.
            securityModel.EmergencyCount = (PercentValue / Total) * 100;
          }
        }
        if (dr["AlertCount"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out PercentValue, dr["AlertCount"].ToString()))
          {
            securityModel.AlertCount = (PercentValue / Total) * 100;
          }
        }
        if (dr["CriticalCount"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out PercentValue, dr["CriticalCount"].ToString()))
          {
            securityModel.CriticalCount = (PercentValue / Total) * 100;
          }
        }
        if (dr["ErrorCount"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out PercentValue, dr["ErrorCount"].ToString()))
          {
            securityModel.ErrorCount = (PercentValue / Total) * 100;
          }
        }
        if (dr["WarningCount"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out PercentValue, dr["WarningCount"].ToString()))
          {
            securityModel.WarningCount = (PercentValue / Total) * 100;
          }
        }
        if (dr["NoticeCount"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out PercentValue, dr["NoticeCount"].ToString()))
          {
            securityModel.NoticeCount = (PercentValue / Total) * 100;
          }
        }
        if (dr["InformationalCount"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out PercentValue, dr["InformationalCount"].ToString()))
          {
            securityModel.InformationalCount = (PercentValue / Total) * 100;
          }
        }
        if (dr["DebugCount"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out PercentValue, dr["DebugCount"].ToString()))
          {
            securityModel.DebugCount = (PercentValue / Total) * 100;
          }
        }
      }
      return securityModel;
    }

    /// <summary>
    /// Reads every column with Convert and without a DBNull check. Convert.ToBoolean and
    /// Convert.ToInt32 throw on DBNull, so the procedure must return non-null flags and counts.
    /// </summary>
    public IList<McaFeeSecurityEvent> McAfeeSecurity_GetDeviceList(string ValueFilter, int policyID, int mcafeeAuditFilter, DashboardFilters filters)
    {
      IList<McaFeeSecurityEvent> securityList = new List<McaFeeSecurityEvent>();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.McAfeeSecurity_GetDeviceList(ValueFilter, policyID, mcafeeAuditFilter, filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          McaFeeSecurityEvent securityModel = new McaFeeSecurityEvent();
          securityModel.NoAnswerFromDevice = Convert.ToBoolean(dataReader["NoAnswerFromDevice"]);
          securityModel.AccessDenied = Convert.ToBoolean(dataReader["AccessDenied"]);
          securityModel.McafeeNotSupported = Convert.ToBoolean(dataReader["McafeeNotSupported"]);
          securityModel.AuditLogNotSupported = Convert.ToBoolean(dataReader["AuditLogNotSupported"]);
          // Convert.ToString turns DBNull into an empty string, so the text columns can be null.
          securityModel.MacAddress = Convert.ToString(dataReader["MacAddress"]);
          securityModel.IPAddress = Convert.ToString(dataReader["IPAddress"]);
          securityModel.DNSName = Convert.ToString(dataReader["DNSName"]);
          securityModel.SerialNumaber = Convert.ToString(dataReader["SerialNumber"]);
          securityModel.ModelName = Convert.ToString(dataReader["Model"]);
          securityModel.ReadPrevented = Convert.ToInt32(dataReader["ReadPrevented"]);
          securityModel.ChangePrevented = Convert.ToInt32(dataReader["ChangePrevented"]);
          securityModel.WritePrevented = Convert.ToInt32(dataReader["WritePrevented"]);
          securityModel.ExecutePrevented = Convert.ToInt32(dataReader["ExecutePrevented"]);
          securityModel.McafeeAuditCount = Convert.ToInt32(dataReader["McafeeAuditCount"]);
          securityModel.SecurityAuditCount = Convert.ToInt32(dataReader["SecurityAuditCount"]);
          securityModel.SoftwareUpdate = Convert.ToInt32(dataReader["SoftwareUpdate"]);
          securityModel.SecuritySettings = Convert.ToInt32(dataReader["SecuritySettings"]);
          securityModel.LoginError = Convert.ToInt32(dataReader["LoginError"]);
          securityModel.CommunicationError = Convert.ToInt32(dataReader["CommunicationError"]);
          securityList.Add(securityModel);
        }
        dataReader.Close();
      }
      return securityList;
    }
    /// <summary>
    /// A DBNull Value becomes 0. A value that fails validation leaves the default.
    /// </summary>
    public McafeeSecurityCompliance MapToSecurityPolicy_GetComplianceCombined(IDataReader dr)
    {
      McafeeSecurityCompliance securityModel = new McafeeSecurityCompliance();
      string stringValue = string.Empty;
      if (dr["Type"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["Type"].ToString()))
        {
          securityModel.StatusType = stringValue;
        }
      }
      if (dr["Value"] != DBNull.Value)
      {
        double DoubleValue;
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["Value"].ToString()))
        {
          securityModel.Value = DoubleValue;
        }
      }
      else
      {
        securityModel.Value = 0;
      }
      return securityModel;
    }
    public McafeeSecurityCompliance MapToMcAfeeSecurity_GetComplianceModel(IDataReader dr)
    {
      McafeeSecurityCompliance securityModel = new McafeeSecurityCompliance();
      string stringValue = string.Empty;
      if (dr["Type"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["Type"].ToString()))
        {
          securityModel.StatusType = stringValue;
        }
      }
      if (dr["Value"] != DBNull.Value)
      {
        double DoubleValue;
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["Value"].ToString()))
        {
          securityModel.Value = DoubleValue;
        }
      }
      else
      {
        securityModel.Value = 0;
      }
      return securityModel;
    }

    /// <summary>
    /// Audit version of the compliance-type mapper. A DBNull Value becomes 0.
    /// </summary>
    public AuditCompliance MapToAudit_GetComplianceModel(IDataReader dr)
    {
      AuditCompliance securityModel = new AuditCompliance();
      string stringValue = string.Empty;
      if (dr["Type"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["Type"].ToString()))
        {
          securityModel.StatusType = stringValue;
        }
      }
      if (dr["Value"] != DBNull.Value)
      {
        double DoubleValue;
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["Value"].ToString()))
        {
          securityModel.Value = DoubleValue;
        }
      }
      else
      {
        securityModel.Value = 0;
      }
      return securityModel;
    }
    /// <summary>
    /// This method is getting Percentage of Overall compliance .
    /// </summary>
    public PolicyComplianceStatistics GetOverallCompliancePercentage(ChartType chartType, DashboardFilters filters)
    {
      PolicyComplianceStatistics complianceModel = new PolicyComplianceStatistics();
      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetOverallCompliance_Percentage(chartType, filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          complianceModel = this.MapToOverallComplianceStatiticsPercentageModel(dataReader);
          switch (chartType)
          {
            case ChartType.ConfigSetCompliance:
              complianceModel.ID = 0;
              break;
            case ChartType.FirmwareCompliance:
              complianceModel.ID = 1;
              break;
            case ChartType.PasswordCompliance:
              complianceModel.ID = 2;
              break;
          }
        }
        dataReader.Close();
      }
      return complianceModel;
    }
    /// <summary>
    /// This method is maping Policy compliance to model
    /// </summary>
    public PolicyComplianceStatistics MapToPolicyComplianceStatisticsModel(IDataReader dr)
    {
      PolicyComplianceStatistics securityModel = new PolicyComplianceStatistics();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["PolicyID"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PolicyID"].ToString()))
        {
          securityModel.PolicyID = IntValue;
        }
      }
      double DoubleValue;
      DateTime DateValue;
      if (dr["PolicyName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PolicyName"].ToString()))
        {
          securityModel.PolicyName = stringValue;
          // "SDE_KEY rest" is split at the first space. Only the key part is localized, and the
          // rest is appended after one space. For example, "SDE_KEY 2" becomes the localized text
          // for SDE_KEY followed by " 2".
          if (!string.IsNullOrEmpty(securityModel.PolicyName) && securityModel.PolicyName.Contains(' ') && securityModel.PolicyName.StartsWith("SDE_"))
          {

            string firstString = securityModel.PolicyName.Substring(0, securityModel.PolicyName.IndexOf(' '));
            string secondString = securityModel.PolicyName.Substring(securityModel.PolicyName.IndexOf(' ') + 1);
            securityModel.PolicyName = StringLocalizer.getString(firstString) + " " + secondString;
          }
          else
            securityModel.PolicyName = securityModel.PolicyName.StartsWith("SDE_") ? StringLocalizer.getString(securityModel.PolicyName) : securityModel.PolicyName;

        }
      }
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      if (dr["ComplianceDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["ComplianceDeviceCount"].ToString()))
        {
          securityModel.ComplianceDevice = DoubleValue;
        }
      }
      if (dr["NonComplianceDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NonComplianceDeviceCount"].ToString()))
        {
          securityModel.NonComplianceDevice = DoubleValue;
        }
      }
      if (dr["ComplianceWarningDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["ComplianceWarningDeviceCount"].ToString()))
        {
          securityModel.ComplianceWarningDevice = DoubleValue;
        }
      }
      if (dr["NewlyCompliant"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NewlyCompliant"].ToString()))
        {
          securityModel.NewlyCompliant = DoubleValue;
        }
      }
      // A DBNull run date shows "-". A date that fails validation leaves LastRunDate unset. The
      // "G" format follows the current culture.
      if (dr["LastRunDate"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DateValue, dr["LastRunDate"].ToString()))
        {
          securityModel.LastRunDate = string.Format("{0:G}", DateValue);
        }
      }
      else
      {
        securityModel.LastRunDate = "-";
      }
      if (dr["PropertyValueNotSupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["PropertyValueNotSupported"].ToString()))
        {
          securityModel.PropertyValueNotSupported = DoubleValue;
        }
      }
      return securityModel;
    }
    /// <summary>
    /// Maps a certificate task row by status. TaskName fills PolicyName and is not localized.
    /// </summary>
    public CertificatePolicyStatistics MapToPolicybyStatusModel(IDataReader dr)
    {
      CertificatePolicyStatistics securityModel = new CertificatePolicyStatistics();
      string stringValue = string.Empty;
      int IntValue;

      if (dr["Total"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
        {
          securityModel.Total = IntValue;
        }
      }
      if (dr["notsupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["notsupported"].ToString()))
        {
          securityModel.notsupported = IntValue;
        }
      }
      if (dr["AttentionNeeded"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["AttentionNeeded"].ToString()))
        {
          securityModel.AttentionNeeded = IntValue;
        }
      }
      if (dr["Secured"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Secured"].ToString()))
        {
          securityModel.Secured = IntValue;
        }
      }
      double DoubleValue;
      if (dr["notsupportedPercentage"] != DBNull.Value)
      {
        // Only the first five characters of each percentage are parsed. For example, "33.333333"
        // is read as 33.33, which truncates rather than rounds.
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, FirstFiveChars(dr["notsupportedPercentage"].ToString())))
        {
          securityModel.notsupportedPercentage = DoubleValue;
        }
      }
      if (dr["AttentionNeededPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, FirstFiveChars(dr["AttentionNeededPercentage"].ToString())))
        {
          securityModel.AttentionNeededPercentage = DoubleValue;
        }
      }
      if (dr["SecuredPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, FirstFiveChars(dr["SecuredPercentage"].ToString())))
        {
          securityModel.SecuredPercentage = DoubleValue;
        }
      }
      DateTime DateValue;
      if (dr["LastRun"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DateValue, dr["LastRun"].ToString()))
        {
          securityModel.LasrRundate = string.Format("{0:G}", DateValue);
        }
      }
      else
      {
        securityModel.LasrRundate = "-";
      }

      if (dr["TaskName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["TaskName"].ToString()))
        {
          securityModel.PolicyName = stringValue;

        }
      }
      if (dr["TaskId"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TaskId"].ToString()))
        {
          securityModel.TaskId = IntValue;
        }
      }

      return securityModel;
    }
    /// <summary>
    /// Same as MapToPolicybyStatusModel, except that a DBNull TaskName gives an empty PolicyName
    /// instead of leaving it unset.
    /// </summary>
    public CertificatePolicyStatistics MapToPolicybyModel(IDataReader dr)
    {
      CertificatePolicyStatistics securityModel = new CertificatePolicyStatistics();
      string stringValue = string.Empty;
      int IntValue;

      if (dr["Total"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
        {
          securityModel.Total = IntValue;
        }
      }
      if (dr["notsupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["notsupported"].ToString()))
        {
          securityModel.notsupported = IntValue;
        }
      }
      if (dr["AttentionNeeded"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["AttentionNeeded"].ToString()))
        {
          securityModel.AttentionNeeded = IntValue;
        }
      }
      if (dr["Secured"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Secured"].ToString()))
        {
          securityModel.Secured = IntValue;
        }
      }
      double DoubleValue;
      if (dr["notsupportedPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, FirstFiveChars(dr["notsupportedPercentage"].ToString())))
        {
          securityModel.notsupportedPercentage = DoubleValue;
        }
      }
      if (dr["AttentionNeededPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, FirstFiveChars(dr["AttentionNeededPercentage"].ToString())))
        {
          securityModel.AttentionNeededPercentage = DoubleValue;
        }
      }
      if (dr["SecuredPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, FirstFiveChars(dr["SecuredPercentage"].ToString())))
        {
          securityModel.SecuredPercentage = DoubleValue;
        }
      }
      if (dr["LastRun"] != DBNull.Value)
      {
        DateTime DateValue;
        if (CommonDB.ValidateDatabaseValue(out DateValue, dr["LastRun"].ToString()))
        {
          securityModel.LasrRundate = string.Format("{0:G}", DateValue);
        }
      }
      else
      {
        securityModel.LasrRundate = "-";
      }
      if (dr["TaskName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["TaskName"].ToString()))
        {
          securityModel.PolicyName = stringValue;

        }
      }
      else
      {
        securityModel.PolicyName = "";
      }
      if (dr["TaskId"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TaskId"].ToString()))
        {
          securityModel.TaskId = IntValue;
        }
      }
      return securityModel;
    }

    /// <summary>
    /// Trend rows share the Count and Percentage properties. Count mode reads notsupported,
    /// AttentionNeeded and Secured, and Percentage mode reads the *Percentage columns into those
    /// same fields. Any other unit fills only Total and ProcessMonth.
    /// </summary>
    public CertificatePolicyStatistics MapToTrendCertificateModel(IDataReader dr, ChartDimensionUnit unitFilter)
    {
      CertificatePolicyStatistics securityModel = new CertificatePolicyStatistics();
      string stringValue = string.Empty;

        int IntValue;
        if (dr["TotalDeviceCount"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
          {
            securityModel.Total = IntValue;
          }
        }
        if (unitFilter == ChartDimensionUnit.Count)
        {
          if (dr["notsupported"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out IntValue, dr["notsupported"].ToString()))
            {
              securityModel.notsupported = IntValue;
            }
          }
           if (dr["AttentionNeeded"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out IntValue, dr["AttentionNeeded"].ToString()))
            {
              securityModel.AttentionNeeded = IntValue;
            }
          }
          if (dr["Secured"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Secured"].ToString()))
            {
              securityModel.Secured = IntValue;
            }
          }
        }
        else if (unitFilter == ChartDimensionUnit.Percentage)
        {
        double DoubleValue;
          if (dr["notsupportedPercentage"] != DBNull.Value)
          {
            // Only the first five characters are parsed, so "66.6667" is read as 66.66.
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, FirstFiveChars(dr["notsupportedPercentage"].ToString())))
            {
              securityModel.notsupported = DoubleValue;
            }
          }
          if (dr["AttentionNeededPercentage"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, FirstFiveChars(dr["AttentionNeededPercentage"].ToString())))
            {
              securityModel.AttentionNeeded = DoubleValue;
            }
          }
          if (dr["SecuredPercentage"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, FirstFiveChars(dr["SecuredPercentage"].ToString())))
            {
              securityModel.Secured = DoubleValue;
            }
          }
        }

      if (dr["ProcessMonth"] != DBNull.Value)
      {
      
          if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ProcessMonth"].ToString()))
          {
            securityModel.ProcessMonth = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ThreeLetterMonthName), IntValue);
          }
      }
      return securityModel;
    }
    /// <summary>
    /// Counts are parsed as ints. ProcessMonth becomes a localized three-letter month name.
    /// </summary>
    public ComplianceTrend MapToTrendComplianceCountModel(IDataReader dr)
    {
      ComplianceTrend securityModel = new ComplianceTrend();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      if (dr["ComplianceDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ComplianceDeviceCount"].ToString()))
        {
          securityModel.ComplianceDevice = IntValue;
        }
      }
      if (dr["NonComplianceDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["NonComplianceDeviceCount"].ToString()))
        {
          securityModel.NonComplianceDevice = IntValue;
        }
      }
      if (dr["PropertyValueNotSupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PropertyValueNotSupported"].ToString()))
        {
          securityModel.PropertyValueNotSupported = IntValue;
        }
      }
      if (dr["ProcessMonth"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ProcessMonth"].ToString()))
        {
          securityModel.ProcessMonth = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ThreeLetterMonthName), IntValue);

        }
      }
      return securityModel;
    }
    /// <summary>
    /// The percentage columns go into the same ComplianceDevice and NonComplianceDevice properties
    /// that hold counts in the count mapper.
    /// </summary>
    public ComplianceTrend MapToTrendCompliancePercentageModel(IDataReader dr)
    {
      ComplianceTrend securityModel = new ComplianceTrend();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      double DoubleValue;
      if (dr["CompliancePercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["CompliancePercentage"].ToString()))
        {
          securityModel.ComplianceDevice = DoubleValue;
        }
      }
      if (dr["NonCompliancePercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NonCompliancePercentage"].ToString()))
        {
          securityModel.NonComplianceDevice = DoubleValue;
        }
      }
      if (dr["PropertyValueNotSupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["PropertyValueNotSupported"].ToString()))
        {
          securityModel.PropertyValueNotSupported = DoubleValue;
        }
      }
      if (dr["ProcessMonth"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ProcessMonth"].ToString()))
        {
          securityModel.ProcessMonth = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ThreeLetterMonthName), IntValue);

        }
      }
      return securityModel;
    }
    /// <summary>
    /// This method is maping printer model compliance to model
    /// </summary>
    public PrinterModelCompliance MapToModelPolicyComplianceCountModel(IDataReader dr)
    {
      PrinterModelCompliance securityModel = new PrinterModelCompliance();
      string stringValue = string.Empty;
      int IntValue;

      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }

      if (dr["ComplianceDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ComplianceDeviceCount"].ToString()))
        {
          securityModel.CompliantDevices = IntValue;
        }
      }
      if (dr["NonComplianceDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["NonComplianceDeviceCount"].ToString()))
        {
          securityModel.NonCompliantDevices = IntValue;
          securityModel.NonCompliantDeviceCount = IntValue;
        }
      }
      double DoubleValue;
      if (dr["NonCompliancePercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NonCompliancePercentage"].ToString()))
        {
          securityModel.NonCompliantDevicePercentage = DoubleValue;
        }
      }
      if (dr["PropertyValueNotSupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PropertyValueNotSupported"].ToString()))
        {
          securityModel.PropertyNotSupportedDevices = IntValue;
        }
      }
      if (dr["Printer"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["Printer"].ToString()))
        {
          securityModel.PrinterModelName = stringValue;
        }
      }
      return securityModel;
    }
    /// <summary>
    /// Maps the certificate per-model row. Counts and percentages are kept in separate properties.
    /// This mapper is not called in this class.
    /// </summary>
    public CertPrintModelCompliance MapToModelCertPolicyCompliancePercentageModel(IDataReader dr)
    {
      CertPrintModelCompliance securityModel = new CertPrintModelCompliance();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["Total"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
        {
          securityModel.Total = IntValue;
        }
      }
      if (dr["notsupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["notsupported"].ToString()))
        {
          securityModel.notsupported = IntValue;
        }
      }

      double DoubleValue;
      if (dr["SecuredPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["SecuredPercentage"].ToString()))
        {
          securityModel.SecuredPercentage = DoubleValue;
        }
      }
      if (dr["notsupportedpercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupportedpercentage"].ToString()))
        {
          securityModel.notsupportedPercentage = DoubleValue;
        }
      }
      if (dr["Secured"] != DBNull.Value)
      {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Secured"].ToString()))
          {
            securityModel.Secured = IntValue;
          }
      }

      if (dr["AttentionNeeded"] != DBNull.Value)
      {
        
          if (CommonDB.ValidateDatabaseValue(out IntValue, dr["AttentionNeeded"].ToString()))
          {
            securityModel.AttentionNeeded = IntValue;
          }
      }
      if (dr["AttentionNeededPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeededPercentage"].ToString()))
        {
          securityModel.AttentionNeededPercentage = DoubleValue;
        }
      }

      if (dr["ModelName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["ModelName"].ToString()))
        {
          securityModel.ModelName = stringValue;
        }
      }
      return securityModel;
    }
    /// <summary>
    /// Percentage form. NonCompliantDeviceCount keeps the raw count, while NonCompliantDevices and
    /// CompliantDevices hold percentages.
    /// </summary>
    public PrinterModelCompliance MapToModelPolicyCompliancePercentageModel(IDataReader dr)
    {
      PrinterModelCompliance securityModel = new PrinterModelCompliance();
      string stringValue = string.Empty;
      int IntValue;

      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      if (dr["NonComplianceDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["NonComplianceDeviceCount"].ToString()))
        {
          securityModel.NonCompliantDeviceCount = IntValue;
        }
      }
      double DoubleValue;
      if (dr["CompliancePercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["CompliancePercentage"].ToString()))
        {
          securityModel.CompliantDevices = DoubleValue;
        }
      }
      if (dr["NonCompliancePercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NonCompliancePercentage"].ToString()))
        {
          securityModel.NonCompliantDevices = DoubleValue;
          securityModel.NonCompliantDevicePercentage = DoubleValue;
        }
      }
      if (dr["PropertyValueNotSupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["PropertyValueNotSupported"].ToString()))
        {
          securityModel.PropertyNotSupportedDevices = DoubleValue;
        }
      }
      if (dr["Printer"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["Printer"].ToString()))
        {
          securityModel.PrinterModelName = stringValue;
        }
      }
      return securityModel;
    }
    /// <summary>
    /// This method is mapping Last Remdation result to the PolicyLastRemediationResult.
    /// </summary>
    public LastRemediationResults MapToPolicyLastRemediationResult(IDataReader dr)
    {
      LastRemediationResults securityModel = new LastRemediationResults();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["PolicyID"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PolicyID"].ToString()))
        {
          securityModel.PolicyID = IntValue;
        }
      }
      if (dr["PolicyName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PolicyName"].ToString()))
        {
          securityModel.PolicyName = stringValue;

        }
      }
      if (dr["TotalDeviceProperty"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceProperty"].ToString()))
        {
          securityModel.TotalDeviceProperty = IntValue;
        }
      }
      if (dr["TotalSuccessCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalSuccessCount"].ToString()))
        {
          securityModel.TotalSuccess = IntValue;

        }
      }
      if (dr["WarningCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["WarningCount"].ToString()))
        {
          securityModel.TotalWarning = IntValue;
        }
      }
      if (dr["FailedCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["FailedCount"].ToString()))
        {
          securityModel.TotalFailed = IntValue;
        }
      }
      // additional properties added for firmware compliance
      securityModel.TotalAborted = 0;
      securityModel.TotalStopped = 0;
      securityModel.TotalPending = 0;
      securityModel.TotalSending = 0;
      securityModel.TotalVerifying = 0;

      return securityModel;
    }

    /// <summary>
    /// This method is mapping Last Remdation result to the PolicyLastRemediationResult.
    /// </summary>
    public LastRemediationResults MapToPolicyLastRemediationFirmwareResult(IDataReader dr)
    {
      LastRemediationResults securityModel = new LastRemediationResults();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["PolicyID"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PolicyID"].ToString()))
        {
          securityModel.PolicyID = IntValue;
        }
      }
      if (dr["PolicyName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PolicyName"].ToString()))
        {
          securityModel.PolicyName = stringValue;

        }
      }
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceProperty = IntValue;
        }
      }
      if (dr["SuccessCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["SuccessCount"].ToString()))
        {
          securityModel.TotalSuccess = IntValue;

        }
      }
      if (dr["WarningCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["WarningCount"].ToString()))
        {
          securityModel.TotalWarning = IntValue;
        }
      }
      if (dr["FailedCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["FailedCount"].ToString()))
        {
          securityModel.TotalFailed = IntValue;
        }
      }
      if (dr["AbortedCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["AbortedCount"].ToString()))
        {
          securityModel.TotalAborted = IntValue;
        }
      }
      if (dr["StoppedCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["StoppedCount"].ToString()))
        {
          securityModel.TotalStopped = IntValue;
        }
      }
      if (dr["PendingCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PendingCount"].ToString()))
        {
          securityModel.TotalPending = IntValue;
        }
      }
      if (dr["SendingCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["SendingCount"].ToString()))
        {
          securityModel.TotalSending = IntValue;
        }
      }
      if (dr["VerifyingCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["VerifyingCount"].ToString()))
        {
          securityModel.TotalVerifying = IntValue;
        }
      }
      return securityModel;
    }
    /// <summary>
    /// This method is maping policy compliance to model with Percentage
    /// </summary>
    public PolicyComplianceStatistics MapToPolicyComplianceStatisticsPercentageModel(IDataReader dr)
    {
      PolicyComplianceStatistics securityModel = new PolicyComplianceStatistics();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["PolicyID"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PolicyID"].ToString()))
        {
          securityModel.PolicyID = IntValue;
        }
      }
      DateTime DateValue;
      double DoubleValue;
      if (dr["PolicyName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["PolicyName"].ToString()))
        {
          securityModel.PolicyName = stringValue;
          // Same split as the count mapper: only the part before the first space is localized.
          if (!string.IsNullOrEmpty(securityModel.PolicyName) && securityModel.PolicyName.Contains(' ') && securityModel.PolicyName.StartsWith("SDE_"))
          {

            string firstString = securityModel.PolicyName.Substring(0, securityModel.PolicyName.IndexOf(' '));
            string secondString = securityModel.PolicyName.Substring(securityModel.PolicyName.IndexOf(' ') + 1);
            securityModel.PolicyName = StringLocalizer.getString(firstString) + " " + secondString;
          }
          else
            securityModel.PolicyName = securityModel.PolicyName.StartsWith("SDE_") ? StringLocalizer.getString(securityModel.PolicyName) : securityModel.PolicyName;
        }
      }
      if (dr["LastRunDate"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DateValue, dr["LastRunDate"].ToString()))
        {
          securityModel.LastRunDate = string.Format("{0:G}", DateValue);
        }
      }
      else
      {
        securityModel.LastRunDate = "-";
      }
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          securityModel.TotalDeviceCount = IntValue;
        }
      }
      if (dr["CompliancePercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["CompliancePercentage"].ToString()))
        {
          securityModel.ComplianceDevice = DoubleValue;
        }
      }
      if (dr["NonCompliancePercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NonCompliancePercentage"].ToString()))
        {
          securityModel.NonComplianceDevice = DoubleValue;
        }
      }
      if (dr["ComplianceWarningPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["ComplianceWarningPercentage"].ToString()))
        {
          securityModel.ComplianceWarningDevice = DoubleValue;
        }
      }
      if (dr["NewlyCompliant"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NewlyCompliant"].ToString()))
        {
          securityModel.NewlyCompliant = DoubleValue;
        }
      }
      if (dr["PropertyValueNotSupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["PropertyValueNotSupported"].ToString()))
        {
          securityModel.PropertyValueNotSupported = DoubleValue;
        }
      }
      return securityModel;
    }

    /// <summary>
    /// This method is getting Printers list for Printer compliance.
    /// </summary>
    /// <param name="PageNo">For paging purpose</param>
    /// <param name="Pagesize">For paging purpose</param>
    /// <param name="PolicyId">Policy Id</param>
    /// <param name="ComplianceID">Compliance type</param>
    /// <param name="LangId">Language id for getting corect word.</param>
    /// <returns></returns>
    public IList<PrinterViewModel> GetComplianceTypePrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceID, string LangId)
    {
      IList<PrinterViewModel> printerViewModellist = new List<PrinterViewModel>();
      IDataReader dataReader = this.deviceHealthDB.GetComplianceTypePrinterList(PageNo, Pagesize, PolicyId, ComplianceID, LangId);
      string stringVal = string.Empty;
      while (dataReader.Read())
      {
        PrinterViewModel model = new PrinterViewModel();
        int IntValue;
        double DoubleValue;
        string stringValue;
        if (dataReader["printerid"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["printerid"].ToString()))
          {
            model.Printerid = IntValue;
          }
        }
        if (dataReader["macAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["macAddress"]))
          {
            model.MacAddress = stringValue;
          }
        }
        if (dataReader["serialNumber"] != DBNull.Value)
        {
          if(CommonDB.ValidateDatabaseValue(out stringValue, dataReader["serialNumber"]))
          {
            model.SerialNumber = stringValue;
          }
        }
        if (dataReader["dnsName"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["dnsName"]))
          {
            model.DNSName = stringValue;
          }
        }
        if (dataReader["ipAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["ipAddress"]))
          {
            model.IpAddress = stringValue;
          }
        }
        if (dataReader["Model"] != DBNull.Value)
        {
          if(CommonDB.ValidateDatabaseValue(out stringValue, dataReader["Model"]))
          {
            model.Model = stringValue;
          }
        }
        if (dataReader["PrinterStatus"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterStatus"]))
          {
            model.PrinterStatus = stringValue;
          }
        }
        if (dataReader["Count"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["Count"].ToString()))
          {
            model.Count = IntValue;
          }
        }
        if (dataReader["Percentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["Percentage"].ToString()))
          {
            // The percentage is converted from the double to the nearest int.
            model.Percentage = Convert.ToInt32(DoubleValue);
          }
        }
        if (dataReader["PolicyID"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["PolicyID"].ToString()))
          {
            model.PolicyID = IntValue;
          }
        }
        if (dataReader["CompliantType"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["CompliantType"].ToString()))
          {
            model.ComplianceType = IntValue; ;
          }
        }
        printerViewModellist.Add(model);
      }
      dataReader.Close();
      return printerViewModellist;
    }
    /// <summary>
    /// Remidiate selects the procedure, with remediation or without it. The mapping is the same as
    /// in GetComplianceTypePrinterList.
    /// </summary>
    public IList<PrinterViewModel> GetComplianceTypePWPrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceID, string LangId, bool Remidiate)
    {
      IList<PrinterViewModel> printerViewModellist = new List<PrinterViewModel>();
      string stringVal = string.Empty;
      IDataReader dataReader;
      if (Remidiate)
      {
        dataReader = this.deviceHealthDB.GetComplianceTypePWPrinterList(PageNo, Pagesize, PolicyId, ComplianceID, LangId);
      }
      else
      {
        dataReader = this.deviceHealthDB.GetCompliancePWPrinterListNoRemidate(PageNo, Pagesize, PolicyId, ComplianceID, LangId);
      }

      while (dataReader.Read())
      {
        PrinterViewModel model = new PrinterViewModel();
        int IntValue;
        double DoubleValue;
        string stringValue;

        if (dataReader["printerid"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["printerid"].ToString()))
          {
            model.Printerid = IntValue;
          }
        }
        if (dataReader["macAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["macAddress"]))
          {
            model.MacAddress = stringValue;
          }
        }
        if (dataReader["serialNumber"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["serialNumber"]))
          {
            model.SerialNumber = stringValue;
          }
        }
        if (dataReader["dnsName"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["dnsName"]))
          {
            model.DNSName = stringValue;
          }
        }
        if (dataReader["ipAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["ipAddress"]))
          {
            model.IpAddress = stringValue;
          }
        }
        if (dataReader["Model"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["Model"]))
          {
            model.Model = stringValue;
          }
        }
        if (dataReader["PrinterStatus"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterStatus"]))
          {
            model.PrinterStatus = stringValue;
          }
        }
        if (dataReader["Count"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["Count"].ToString()))
          {
            model.Count = IntValue;
          }
        }
        if (dataReader["Percentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["Percentage"].ToString()))
          {
            model.Percentage = Convert.ToInt32(DoubleValue);
          }
        }
        if (dataReader["PolicyID"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["PolicyID"].ToString()))
          {
            model.PolicyID = IntValue;
          }
        }
        if (dataReader["CompliantType"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["CompliantType"].ToString()))
          {
            model.ComplianceType = IntValue; ;
          }
        }
        printerViewModellist.Add(model);
      }
      dataReader.Close();
      return printerViewModellist;
    }
    /// <summary>
    /// This method is for maping overall compliance to model.
    /// </summary>
    public PolicyComplianceStatistics MapToOverallComplianceStatiticsModel(IDataReader dr)
    {
      PolicyComplianceStatistics overAllModel = new PolicyComplianceStatistics();
      string localizeString = string.Empty;

      int IntValue;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          overAllModel.TotalDeviceCount = IntValue;
        }
      }
      else
        overAllModel.TotalDeviceCount = 0;
      double DoubleValue;
      if (dr["ComplianceDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["ComplianceDeviceCount"].ToString()))
        {
          overAllModel.ComplianceDevice =(double) DoubleValue;
        }
      }
      else
        overAllModel.ComplianceDevice = 0;
      if (dr["NonComplianceDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NonComplianceDeviceCount"].ToString()))
        {
          overAllModel.NonComplianceDevice = DoubleValue;
        }
      }
      else
        overAllModel.NonComplianceDevice = 0;
      if (dr["ComplianceWarningDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["ComplianceWarningDeviceCount"].ToString()))
        {
          overAllModel.ComplianceWarningDevice = DoubleValue;
        }
      }
      else
        overAllModel.ComplianceWarningDevice = 0;
      if (dr["NewlyCompliant"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NewlyCompliant"].ToString()))
        {
          overAllModel.NewlyCompliant = DoubleValue;
        }
      }
      else
        overAllModel.NewlyCompliant = 0;
      if (dr["PropertyValueNotSupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["PropertyValueNotSupported"].ToString()))
        {
          overAllModel.PropertyValueNotSupported = DoubleValue;
        }
      }
      else
        overAllModel.PropertyValueNotSupported = 0;
      return overAllModel;
    }
    /// <summary>
    /// This method is maping certificate
    /// compliance to model by Model.
    /// </summary>
    public CertificatePolicyStatistics MapToCertificateComplianceStatiticsbyModel(IDataReader dr,ChartDimensionUnit unitFilter)
    {
      CertificatePolicyStatistics securityModel = new CertificatePolicyStatistics();
      string localizeString = string.Empty;
      int IntValue;
      double DoubleValue;
      if (unitFilter == ChartDimensionUnit.Count)
      {
        if (dr["Total"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
          {
            securityModel.Total = IntValue;
          }
        }
        else securityModel.Total = 0;

        if (dr["notsupported"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupported"].ToString()))
          {
            securityModel.notsupported = DoubleValue;
          }
        }
        else securityModel.notsupported = 0;
        if (dr["AttentionNeeded"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeeded"].ToString()))
          {
            securityModel.AttentionNeeded = DoubleValue;
          }
        }
        else securityModel.AttentionNeeded = 0;
        if (dr["Secured"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["Secured"].ToString()))
          {
            securityModel.Secured = DoubleValue;
          }
        }
        else securityModel.Secured = 0;
      }
      else if (unitFilter == ChartDimensionUnit.Percentage)
      {
        if (dr["Total"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
          {
            securityModel.Total = IntValue;
          }
        }
        else securityModel.Total = 0;
        if (dr["notsupportedPercentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupportedPercentage"].ToString()))
          {
            securityModel.notsupported = DoubleValue;
          }
        }
        else securityModel.notsupported = 0;
        if (dr["AttentionNeededPercentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeededPercentage"].ToString()))
          {
            securityModel.AttentionNeeded = DoubleValue;
          }
        }
        else securityModel.AttentionNeeded = 0;
        if (dr["SecuredPercentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["SecuredPercentage"].ToString()))
          {
            securityModel.Secured = DoubleValue;
          }
        }
        else securityModel.Secured = 0;
      }
      return securityModel;
    }
    /// <summary>
    /// This method is maping certificate
    /// compliance to model by Model.
    /// </summary>
    public CertificatePolicyStatistics MapToCertificateStatiticsbyModel(IDataReader dr, ChartDimensionUnit unitFilter)
    {
      CertificatePolicyStatistics securityModel = new CertificatePolicyStatistics();
      string localizeString = string.Empty;
      int IntValue;
      double DoubleValue;
      if (unitFilter == ChartDimensionUnit.Count)
      {
      if (dr["Total"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
        {
          securityModel.Total = IntValue;
        }
      }
      else securityModel.Total = 0;
     
        if (dr["notsupported"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupported"].ToString()))
          {
            securityModel.notsupported = DoubleValue;
          }
        }
        else securityModel.notsupported = 0;
        if (dr["AttentionNeeded"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeeded"].ToString()))
          {
            securityModel.AttentionNeeded = DoubleValue;
          }
        }
        else securityModel.AttentionNeeded = 0;
        if (dr["Secured"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["Secured"].ToString()))
          {
            securityModel.Secured = DoubleValue;
          }
        }
        else securityModel.Secured = 0;

      }
      else if (unitFilter == ChartDimensionUnit.Percentage)
      {
        if (dr["Total"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
          {
            securityModel.Total = IntValue;
          }
        }
        else securityModel.Total = 0;
      
          if (dr["notsupportedPercentage"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupportedPercentage"].ToString()))
            {
              securityModel.notsupported = DoubleValue;
            }
          }
          else securityModel.notsupported = 0;
          if (dr["AttentionNeededPercentage"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeededPercentage"].ToString()))
            {
              securityModel.AttentionNeeded = DoubleValue;
            }
          }
          else securityModel.AttentionNeeded = 0;
          if (dr["SecuredPercentage"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["SecuredPercentage"].ToString()))
            {
              securityModel.Secured = DoubleValue;
            }
          }
          else securityModel.Secured = 0;

      }
      if (dr["ModelName"] != DBNull.Value)
      {
        string stringValue;
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["ModelName"].ToString()))
        {
          securityModel.ModelName = stringValue;
        }
      }
      else securityModel.ModelName = "";
      return securityModel;
    }
    /// <summary>
    /// This method is maping certificate
    /// compliance to model
    /// </summary>
    public CertificatePolicyStatistics MapToCertificateComplianceStatiticsModel(IDataReader dr, ChartDimensionUnit unitFilter)
    {
      CertificatePolicyStatistics securityModel = new CertificatePolicyStatistics();
      string localizeString = string.Empty;
      int IntValue;
      if (dr["Total"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
        {
          securityModel.Total = IntValue;
        }
      }
      else securityModel.Total = 0;
      double DoubleValue;
      if (dr["notsupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupported"].ToString()))
        {
          securityModel.notsupported = DoubleValue;
        }
      }
      else securityModel.notsupported = 0;
      if (dr["AttentionNeeded"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeeded"].ToString()))
        {
          securityModel.AttentionNeeded = DoubleValue;
        }
      }
      else securityModel.AttentionNeeded = 0;
      if (dr["Secured"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["Secured"].ToString()))
        {
          securityModel.Secured = DoubleValue;
        }
      }
      else securityModel.Secured = 0;
      #region Percentage
      if (dr["notsupportedPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupportedPercentage"].ToString()))
        {
          securityModel.notsupportedPercentage = DoubleValue;
        }
      }
      else securityModel.notsupportedPercentage = 0;
      if (dr["AttentionNeededPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeededPercentage"].ToString()))
        {
          securityModel.AttentionNeededPercentage = DoubleValue;
        }
      }
      else securityModel.AttentionNeededPercentage = 0;
      if (dr["SecuredPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["SecuredPercentage"].ToString()))
        {
          securityModel.SecuredPercentage = DoubleValue;
        }
      }
      else securityModel.SecuredPercentage = 0;

      #endregion

      return securityModel;
    }
    /// <summary>
    /// This method is maping overall
    /// compliance percentage to model.
    /// </summary>
    public PolicyComplianceStatistics MapToOverallComplianceStatiticsPercentageModel(IDataReader dr)
    {
      PolicyComplianceStatistics overAllModel = new PolicyComplianceStatistics();
      string localizeString = string.Empty;
      int IntValue;
      if (dr["TotalDeviceCount"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TotalDeviceCount"].ToString()))
        {
          overAllModel.TotalDeviceCount = IntValue;
        }
      }
      else
        overAllModel.TotalDeviceCount = 0;
      double DoubleValue;
      if (dr["CompliancePercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["CompliancePercentage"].ToString()))
        {
          overAllModel.ComplianceDevice = DoubleValue;
        }
      }
      else
        overAllModel.ComplianceDevice = 0;
      if (dr["NonCompliancePercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NonCompliancePercentage"].ToString()))
        {
          overAllModel.NonComplianceDevice = DoubleValue;
        }
      }
      else
        overAllModel.NonComplianceDevice = 0;
      if (dr["ComplianceWarningPercentage"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["ComplianceWarningPercentage"].ToString()))
        {
          overAllModel.ComplianceWarningDevice = DoubleValue;
        }
      }
      else
        overAllModel.ComplianceWarningDevice = 0;
      if (dr["NewlyCompliant"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["NewlyCompliant"].ToString()))
        {
          overAllModel.NewlyCompliant = DoubleValue;
        }
      }
      else
        overAllModel.NewlyCompliant = 0;
      if (dr["PropertyValueNotSupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["PropertyValueNotSupported"].ToString()))
        {
          overAllModel.PropertyValueNotSupported = DoubleValue;
        }
      }
      else
        overAllModel.PropertyValueNotSupported = 0;
      return overAllModel;
    }
    /// <summary>
    /// This method is returning model ofscheduled task
    /// </summary>
    public IList<SchedulerTask> GetScheduledTasks()
    {
      IList<SchedulerTask> schedulerTasksList = new List<SchedulerTask>();
      IDataReader dataReader = this.deviceHealthDB.GetScheduledTasks();
      string stringVal = string.Empty;
      int intVal = 0;
      // The initial value only satisfies definite assignment. The out calls replace it.
      DateTime DateVal = DateTime.Now;
      while (dataReader.Read())
      {
        SchedulerTask model = new SchedulerTask();
        if (dataReader["TaskId"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intVal, dataReader["TaskId"].ToString()))
          {
            model.TaskID = intVal;
          }
        }
        if (dataReader["TypeId"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intVal, dataReader["TypeId"].ToString()))
          {
            model.OwnerID = intVal;
          }
        }
        if (dataReader["EventId"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intVal, dataReader["EventId"].ToString()))
          {
            model.EventID = intVal;
          }
        }
        if (dataReader["Title"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["Title"]))
          {
            model.Title = stringVal;
          }
        }
        if (dataReader["Description"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["Description"]))
          {
            model.Description = stringVal;
          }
        }
        if (dataReader["Interval"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intVal, dataReader["Interval"].ToString()))
          {
            model.Interval = intVal;
          }
        }
        if (dataReader["IntervalType"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intVal, dataReader["IntervalType"].ToString()))
          {
            model.IntervalType = intVal;
          }
        }
        if (dataReader["ScheduleTime"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DateVal, dataReader["ScheduleTime"].ToString()))
          {
            model.Start = DateVal;
          }
        }
        if (dataReader["StartTime"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DateVal, dataReader["StartTime"].ToString()))
          {
            model.ScheduleStartTime = DateVal;
          }
        }
        if (dataReader["EndTime"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DateVal, dataReader["EndTime"].ToString()))
          {
            model.ScheduleEndTime = DateVal;
          }
        }
        if (dataReader["IsBasePolicy"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intVal, dataReader["IsBasePolicy"].ToString()))
          {
            model.IsBasePolicy = intVal;
          }
        }
        if (dataReader["DefaultPolicyType"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intVal, dataReader["DefaultPolicyType"].ToString()))
          {
            model.DefaultPolicyType = intVal;
          }
        }

        schedulerTasksList.Add(model);
      }
      dataReader.Close();
      return schedulerTasksList;
    }

    /// <summary>
    /// This method is used to get drill down graph data.
    /// </summary>
    public IList<ComplianceProgress> GetPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitFilter, int PolicyId, ChartType ChartType, DashboardFilters groupfilter, bool IsDetailedPage)
    {
      IList<ComplianceProgress> Progresslist = new List<ComplianceProgress>();
      IDataReader dataReader = this.deviceHealthDB.GetPolicyComplianceDataForDillDownGraph(unitFilter, PolicyId, ChartType, groupfilter, IsDetailedPage, StringLocalizer.getLanguageID());
      string stringVal = string.Empty;
      while (dataReader.Read())
      {
        ComplianceProgress model = new ComplianceProgress();
        int IntValue;
        double DoubleValue;
        string stringValue;
        if (dataReader["PolicyID"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["PolicyID"].ToString()))
          {
            model.PolicyID = IntValue;
          }
        }
        if (dataReader["PolicyName"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PolicyName"]))
          {
            model.PolicyName = stringValue;
          }
        }
        if (dataReader["ChartType"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["ChartType"]))
          {
            model.ChartType = stringValue;
          }
        }
        if (dataReader["TotalDevice"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["TotalDevice"].ToString()))
          {
            model.TotalDevice = IntValue;
          }
        }
        if (dataReader["CompliantDevice"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["CompliantDevice"].ToString()))
          {
            model.CompliantDevice = DoubleValue;
          }
        }
        if (dataReader["NonCompliantDevice"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["NonCompliantDevice"].ToString()))
          {
            model.NonCompliantDevice = DoubleValue;
          }
        }
        if (dataReader["PropertyValueNotSupported"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["PropertyValueNotSupported"].ToString()))
          {
            model.PropertyValueNotSupported = DoubleValue;
          }
        }
        if (dataReader["InProgress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["InProgress"].ToString()))
          {
            model.InProgress = DoubleValue;
          }
        }
        if (dataReader["CantCommunicate"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["CantCommunicate"].ToString()))
          {
            model.CantCommunicate = DoubleValue;
          }
        }
        if (dataReader["NewlyCompliant"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["NewlyCompliant"].ToString()))
          {
            model.NewlyCompliant = DoubleValue;
          }
        }
        if (dataReader["AccessDenied"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["AccessDenied"].ToString()))
          {
            model.AccessDenied = DoubleValue;
          }
        }
        if (dataReader["SettingsError"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["SettingsError"].ToString()))
          {
            model.SettingsError = DoubleValue;
          }
        }
        Progresslist.Add(model);
      }
      dataReader.Close();
      return Progresslist;
    }
    /// <summary>
    /// This method is used to get compliance progress chart.
    /// </summary>
    public IList<ComplianceProgress> GetComplianceProgressChartList(string ValueFilter, string TypeFilter)
    {
      IList<ComplianceProgress> ProgressList = new List<ComplianceProgress>();
      IDataReader dataReader = this.deviceHealthDB.GetComplianceProgressChartList(ValueFilter, TypeFilter);
      string stringVal = string.Empty;
      while (dataReader.Read())
      {
        ComplianceProgress model = new ComplianceProgress();
        int IntValue;
        double DoubleValue;
        string stringValue;
        if (dataReader["PolicyID"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["PolicyID"].ToString()))
          {
            model.PolicyID = IntValue;
          }
        }
        if (dataReader["PolicyName"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PolicyName"]))
          {
            model.PolicyName = stringValue;

          }
        }
        if (dataReader["ChartType"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["ChartType"]))
          {
            model.ChartType = stringValue;
          }
        }
        if (dataReader["TotalDevice"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dataReader["TotalDevice"].ToString()))
          {
            model.TotalDevice = IntValue;
          }
        }
        // if filter is not Password, fill compliant devices, not compliant devices, in progress, can't communicate values in model
        if (TypeFilter != "Password")
        {
          if (dataReader["CompliantDevice"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["CompliantDevice"].ToString()))
            {
              model.CompliantDevice = DoubleValue;
            }
          }
          if (dataReader["NonCompliantDevice"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["NonCompliantDevice"].ToString()))
            {
              model.NonCompliantDevice = DoubleValue;
            }
          }
          if (dataReader["InProgress"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["InProgress"].ToString()))
            {
              model.InProgress = DoubleValue;
            }
          }
          if (dataReader["CantCommunicate"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["CantCommunicate"].ToString()))
            {
              model.CantCommunicate = DoubleValue;
            }
          }
          if (dataReader["NewlyCompliant"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["NewlyCompliant"].ToString()))
            {
              model.NewlyCompliant = DoubleValue;
            }
          }

        }
        else //Fill passed,OldPasswordPassed,Warning,DefaultPassed, NotSupported, inprogress,cantcommunicate,failed
        {
          if (dataReader["Passed"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["Passed"].ToString()))
            {
              model.Passed = DoubleValue;
            }
          }
          if (dataReader["OldPasswordPassed"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["OldPasswordPassed"].ToString()))
            {
              model.OldPasswordPassed = DoubleValue;
            }
          }
          if (dataReader["Warning"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["Warning"].ToString()))
            {
              // The password Warning column maps onto ComplianceWarningDevice.
              model.ComplianceWarningDevice = DoubleValue;
            }
          }
          if (dataReader["DefaultPassed"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["DefaultPassed"].ToString()))
            {
              model.DefaultPassed = DoubleValue;
            }
          }
          if (dataReader["NotSupported"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["NotSupported"].ToString()))
            {
              model.NotSupported = DoubleValue;
            }
          }
          if (dataReader["InProgress"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["InProgress"].ToString()))
            {
              model.InProgress = DoubleValue;
            }
          }
          if (dataReader["CantCommunicate"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["CantCommunicate"].ToString()))
            {
              model.CantCommunicate = DoubleValue;
            }
          }
          if (dataReader["Failed"] != DBNull.Value)
          {
            if (CommonDB.ValidateDatabaseValue(out DoubleValue, dataReader["Failed"].ToString()))
            {
              model.Failed = DoubleValue;
            }
          }


        }
        ProgressList.Add(model);
      }
      dataReader.Close();
      return ProgressList;
    }
    /// <summary>
    /// This method is used to get detailed data to 
    /// show on detailed firmware compliance page.
    /// </summary>
    public IList<Printer> GetDetailedFirmwareCompliencePolicy(int PolicyId, bool InCompliance, DashboardFilters filters)
    {
      IList<Printer> PrinterList = new List<Printer>();
      IDataReader dataReader = this.deviceHealthDB.GetDetailedFirmwareCompliencePolicy(PolicyId, InCompliance, filters);
      string stringValue = string.Empty;
      while (dataReader.Read())
      {
        int intValue;
        Printer printerModel = new Printer();
        if (dataReader["PrinterId"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intValue, dataReader["PrinterId"].ToString()))
          {
            printerModel.PrinterId = intValue;
          }
        }
        if (dataReader["PolicyName"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PolicyName"]))
          {
            printerModel.PolicyName = stringValue;

          }

        }
        if (dataReader["IPAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["IPAddress"]))
          {
            printerModel.IPAddress = stringValue;

          }
        }
        if (dataReader["PrinterModel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterModel"]))
          {
            printerModel.PrinterModel = stringValue;

          }
        }
        if (dataReader["PrinterStatus"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterStatus"]))
          {
            printerModel.PrinterStatus = stringValue;

          }
        }
        if (dataReader["FirmwareLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["FirmwareLevel"].ToString()))
          {
            printerModel.FirmwareLevel = stringValue;
          }
        }
        if (dataReader["DesiredFirmwareLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["DesiredFirmwareLevel"].ToString()))
          {
            printerModel.DesiredFirmwareLevel = stringValue;
          }
        }
        if (dataReader["MatchType"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["MatchType"].ToString()))
          {
            // Convert.ToInt32 throws if the text is not an integer. The cast itself accepts any
            // int, including values not defined in the enum.
            printerModel.MatchType = (FirmwareEnums.FirmwarePolicyMatchType)Convert.ToInt32(stringValue);;
          }
        }
        if (dataReader["StatusIcon"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["StatusIcon"].ToString()))
          {
            printerModel.PrinterStatusIcon = stringValue;
          }
        }
        if (dataReader["MACAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["MACAddress"].ToString()))
          {
            printerModel.MACAddress = stringValue;
          }
        }
        if (dataReader["SerialNumber"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["SerialNumber"].ToString()))
          {
            printerModel.SerialNumber = stringValue;
          }
        }
        if (dataReader["DNSName"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["DNSName"].ToString()))
          {
            printerModel.DNSName = stringValue;
          }
        }
        if (dataReader["DesiredFirmwarePatchLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["DesiredFirmwarePatchLevel"].ToString()))
          {
            printerModel.DesiredFirmwarePatchLevel = stringValue;
          }
        }
        if (dataReader["ActualFirmwarePatchLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["ActualFirmwarePatchLevel"].ToString()))
          {
            printerModel.ActualFirmwarePatchLevel = stringValue;
          }
        }
        PrinterList.Add(printerModel);
      }
      dataReader.Close();
      return PrinterList;
    }
    /// <summary>
    /// This method is getting fimware compliance printers by model.
    /// </summary>
    public IList<Printer> GetDetailedFirmwareComplienceByModel(string PrinterModelName, bool InCompliance)
    {
      IList<Printer> PrinterList = new List<Printer>();
      IDataReader dataReader = this.deviceHealthDB.GetDetailedFirmwareComplienceByModel(PrinterModelName, InCompliance);
      string stringValue = string.Empty;
      while (dataReader.Read())
      {
        int intValue;
        Printer printerModel = new Printer();
        if (dataReader["PrinterId"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intValue, dataReader["PrinterId"].ToString()))
          {
            printerModel.PrinterId = intValue;
          }
        }
        if (dataReader["IPAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["IPAddress"]))
          {
            printerModel.IPAddress = stringValue;

          }
        }
        if (dataReader["PrinterModel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterModel"]))
          {
            printerModel.PrinterModel = stringValue;

          }
        }
        if (dataReader["PolicyName"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PolicyName"]))
          {
            printerModel.PolicyName = stringValue;
          }
        }
        if (dataReader["PrinterStatus"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterStatus"]))
          {
            printerModel.PrinterStatus = stringValue;
          }
        }
        if (dataReader["FirmwareLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["FirmwareLevel"].ToString()))
          {
            printerModel.FirmwareLevel = stringValue;
          }
        }
        if (dataReader["DesiredFirmwareLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["DesiredFirmwareLevel"].ToString()))
          {
            printerModel.DesiredFirmwareLevel = stringValue;
          }
        }
        if (dataReader["MatchType"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["MatchType"].ToString()))
          {
            printerModel.MatchType = (FirmwareEnums.FirmwarePolicyMatchType)Convert.ToInt32(stringValue); ;
          }
        }
        if (dataReader["StatusIcon"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["StatusIcon"].ToString()))
          {
            printerModel.PrinterStatusIcon = stringValue;
          }
        }
        if (dataReader["MACAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["MACAddress"].ToString()))
          {
            printerModel.MACAddress = stringValue;
          }
        }
        if (dataReader["SerialNumber"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["SerialNumber"].ToString()))
          {
            printerModel.SerialNumber = stringValue;
          }
        }
        if (dataReader["DNSName"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["DNSName"].ToString()))
          {
            printerModel.DNSName = stringValue;
          }
        }
        if (dataReader["DesiredFirmwarePatchLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["DesiredFirmwarePatchLevel"].ToString()))
          {
            printerModel.DesiredFirmwarePatchLevel = stringValue;
          }
        }
        if (dataReader["ActualFirmwarePatchLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["ActualFirmwarePatchLevel"].ToString()))
          {
            printerModel.ActualFirmwarePatchLevel = stringValue;
          }
        }
        PrinterList.Add(printerModel);
      }
      dataReader.Close();
      return PrinterList;
    }
    /// <summary>
    /// This method is getting password compliance printers.
    /// </summary>
    public IList<PWPrinterDetails> GetDetailedPasswordCompliencePolicy(int PolicyId, bool InCompliance)
    {
      IList<PWPrinterDetails> PrinterList = new List<PWPrinterDetails>();
      IDataReader dataReader = this.deviceHealthDB.GetDetailedPasswordCompliencePolicy(PolicyId, InCompliance);
      string stringValue = string.Empty;
      while (dataReader.Read())
      {
        int intValue;
        bool boolval;
        PWPrinterDetails printerModel = new PWPrinterDetails();
        if (dataReader["PrinterID"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intValue, dataReader["PrinterId"].ToString()))
          {
            printerModel.PrinterID = intValue;
          }
        }
        if (dataReader["IPAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["IPAddress"]))
          {
            printerModel.IPAddress = stringValue;

          }

        }
        if (dataReader["PrinterModel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterModel"]))
          {
            printerModel.PrinterModel = stringValue;

          }
        }
        if (dataReader["PrinterStatus"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterStatus"]))
          {
            printerModel.PrinterStatusString = stringValue;

          }
        }
        if (dataReader["NumOfAttempts"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intValue, dataReader["NumOfAttempts"].ToString()))
          {
            printerModel.NumOfAttempts = intValue;
          }
        }
        if (dataReader["IsDefaultValue"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out boolval, dataReader["IsDefaultValue"].ToString()))
          {
            // The default flag is shown as the localized yes or no text.
            if (boolval)
            {
              printerModel.isDefaultValue = StringLocalizer.getString("SDE_YES");
            }
            else
            {
              printerModel.isDefaultValue = StringLocalizer.getString("SDE_NO");
            }
          }

        }
        if (dataReader["LastAttemptTime"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["LastAttemptTime"].ToString()))
          {
            // Convert.ToDateTime parses using the current culture.
            printerModel.LastAttemptTime = Convert.ToDateTime(stringValue);
          }
        }
        if (dataReader["LastSuccessAttemptTime"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["LastSuccessAttemptTime"].ToString()))
          {
            printerModel.LastSuccessAttemptTime = Convert.ToDateTime(stringValue);
          }

        }
        PrinterList.Add(printerModel);
      }
      dataReader.Close();
      return PrinterList;
    }
    /// <summary>
    /// Overload keyed by compliance ID instead of the in-compliance flag. The mapping is the same.
    /// </summary>
    public IList<PWPrinterDetails> GetDetailedPasswordCompliencePolicy(int PolicyId, int ComplianceID)
    {
      IList<PWPrinterDetails> PrinterList = new List<PWPrinterDetails>();
      IDataReader dataReader = this.deviceHealthDB.GetDetailedPasswordCompliencePolicy(PolicyId, ComplianceID);
      string stringValue = string.Empty;
      while (dataReader.Read())
      {
        int intValue;
        bool boolval;
        PWPrinterDetails printerModel = new PWPrinterDetails();
        if (dataReader["PrinterID"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intValue, dataReader["PrinterId"].ToString()))
          {
            printerModel.PrinterID = intValue;
          }
        }
        if (dataReader["IPAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["IPAddress"]))
          {
            printerModel.IPAddress = stringValue;
          }
        }
        if (dataReader["PrinterModel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterModel"]))
          {
            printerModel.PrinterModel = stringValue;
          }
        }
        if (dataReader["PrinterStatus"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["PrinterStatus"]))
          {
            printerModel.PrinterStatusString = stringValue;
          }
        }
        if (dataReader["NumOfAttempts"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intValue, dataReader["NumOfAttempts"].ToString()))
          {
            printerModel.NumOfAttempts = intValue;
          }
        }
        if (dataReader["IsDefaultValue"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out boolval, dataReader["IsDefaultValue"].ToString()))
          {
            if (boolval)
            {
              printerModel.isDefaultValue = StringLocalizer.getString("SDE_YES");
            }
            else
            {
              printerModel.isDefaultValue = StringLocalizer.getString("SDE_NO");
            }

          }
        }
        if (dataReader["LastAttemptTime"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["LastAttemptTime"].ToString()))
          {
            printerModel.LastAttemptTime = Convert.ToDateTime(stringValue);
          }
        }
        if (dataReader["LastSuccessAttemptTime"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringValue, dataReader["LastSuccessAttemptTime"].ToString()))
          {
            printerModel.LastSuccessAttemptTime = Convert.ToDateTime(stringValue);
          }

        }
        PrinterList.Add(printerModel);
      }
      dataReader.Close();
      return PrinterList;
    }
    /// <summary>
    /// Rows are expected grouped by PrinterID. A new printer is built only when the ID changes and
    /// PrinterName is not empty. Otherwise the current printer object is added to the list again.
    /// filterOptions and count are not used.
    /// </summary>
    public PasswordPolicyResults GenerateResult(DataTable dtResults, int filterOptions)
    {
      // Starts with PrinterID 0, so a first row with ID 0 is not treated as a new printer.
      PWPrinterDetails printer = new PWPrinterDetails();
      printers = new List<PWPrinterDetails>();
      pwPolicyResults = new PasswordPolicyResults();
      int count = dtResults.Rows.Count;
      foreach (DataRow item in dtResults.Rows)
      {
        if (Convert.ToInt32(item["PrinterID"]) != printer.PrinterID && !string.IsNullOrEmpty(Convert.ToString(item["PrinterName"])))
        {
          printer = new PWPrinterDetails();
          printer.PrinterID = Convert.ToInt32(item["PrinterID"]);
          printer.PrinterName = Convert.ToString(item["PrinterName"]);
          printer.IPAddress = Convert.ToString(item["IPAddress"]);
          printer.PrinterModel = Convert.ToString(item["PrinterModel"]);
          printer.PrinterResult = Convert.ToInt32(item["ppr_status"]);
          printer.PrinterStatusString = PasswordPolicyDB.GetResultStatusString(Convert.ToInt32(item["ppr_status"]));
          printer.OldValue = Convert.ToString(item["ppr_OldValue"]);
          printer.Newvalue = Convert.ToString(item["ppr_NewValue"]);
          printer.NumOfAttempts = Convert.ToInt32(item["ppr_numberOfAttempts"]);
          printer.isCurrent = Convert.ToBoolean(item["ppr_isCurrent"]);
          // An empty ppr_isDefaultValue counts as false. Without that check, Convert.ToBoolean
          // would throw on an empty string.
          if (Convert.ToString(item["ppr_isDefaultValue"]) != "" ? Convert.ToBoolean(item["ppr_isDefaultValue"]) : false)
          {
            printer.isDefaultValue = StringLocalizer.getString("SDE_YES");
          }
          else
          {
            printer.isDefaultValue = StringLocalizer.getString("SDE_NO");
          }
          // Empty time text becomes null instead of a parsed date.
          printer.LastAttemptTime = Convert.ToString(item["LastAttemptTime"]) != "" ? Convert.ToDateTime(item["LastAttemptTime"].ToString()) : (DateTime?)null;
          printer.LastSuccessAttemptTime = Convert.ToString(item["LastSuccessAttemptTime"]) != "" ? Convert.ToDateTime(item["LastSuccessAttemptTime"].ToString()) : (DateTime?)null;
          printer.TurnAroundTime = Convert.ToString(item["ppr_turnAroundTime"]) != "" ? Convert.ToInt32(item["ppr_turnAroundTime"]) : 0;
          // The turnaround time is stored in milliseconds and shown in seconds with two decimals.
          printer.DisplayTurnAroundTime = SharedCode.ConvertToSecondsFromMilliseconds(printer.TurnAroundTime, 2).ToString();
        }
        printers.Add(printer);
      }
      pwPolicyResults.lstPrinterDetails = printers;
      return pwPolicyResults;
    }
    /// <summary>
    /// This method is getting firmware compliance progress printer list.
    /// </summary>
    public IList<Printer> GetDetailedFirmwareComplianceProgressList(int policyId, int complianceType)
    {
      IList<Printer> PrinterList = new List<Printer>();
      IDataReader dataReader = this.deviceHealthDB.GetDetailedFirmwareComplianceProgress(policyId, complianceType);
      string stringVal = string.Empty;
      while (dataReader.Read())
      {
        int intValue;
        Printer printerModel = new Printer();
        if (dataReader["PrinterId"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out intValue, dataReader["PrinterId"].ToString()))
          {
            printerModel.PrinterId = intValue;
          }
        }
        if (dataReader["IPAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["IPAddress"]))
          {
            printerModel.IPAddress = stringVal;
          }
        }
        if (dataReader["PrinterModel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["PrinterModel"]))
          {
            printerModel.PrinterModel = stringVal;
          }
        }
        if (dataReader["PrinterStatus"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["PrinterStatus"]))
          {
            printerModel.PrinterStatus = stringVal;
          }
        }
        if (dataReader["FirmwareLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["FirmwareLevel"].ToString()))
          {
            printerModel.FirmwareLevel = stringVal;
          }
        }
        if (dataReader["DesiredFirmwareLevel"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["DesiredFirmwareLevel"].ToString()))
          {
            printerModel.DesiredFirmwareLevel = stringVal;
          }
        }
        if (dataReader["MatchType"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["MatchType"].ToString()))
          {
            printerModel.MatchType = (FirmwareEnums.FirmwarePolicyMatchType)Convert.ToInt32(stringVal); ;
          }
        }
        if (dataReader["StatusIcon"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["StatusIcon"].ToString()))
          {
            printerModel.PrinterStatusIcon = stringVal;
          }
        }
        if (dataReader["MACAddress"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["MACAddress"].ToString()))
          {
            printerModel.MACAddress = stringVal;
          }
        }
        if (dataReader["SerialNumber"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["SerialNumber"].ToString()))
          {
            printerModel.SerialNumber = stringVal;
          }
        }
        if (dataReader["DNSName"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out stringVal, dataReader["DNSName"].ToString()))
          {
            printerModel.DNSName = stringVal;
          }
        }
        PrinterList.Add(printerModel);
      }
      dataReader.Close();
      return PrinterList;
    }
    #region Left Over

    /// <summary>
    /// this method is used to update enforce policy flag.
    /// </summary>
    public bool UpdateEnforcePolicyPrinters(int PolicyId, int[] PrinterIds)
    {
      return this.deviceHealthDB.UpdateEnforcePolicyPrinters(PolicyId, PrinterIds);
    }
    /// <summary>
    /// This method is used to get scheduled task file size.
    /// </summary>
    public double GetScheduledTaskFUFileSize(int PolicyId)
    {
      return this.deviceHealthDB.GetScheduledTaskFUFileSize(PolicyId);
    }

    public DataTable GetDashbordSIEM()
    {
      return this.deviceHealthDB.GetDashbordSiemReport();
    }
    #endregion

    /// <summary>
    /// This method is used to get Certificate compliance data.
    /// </summary>
    public IList<CertificatePolicyStatistics> GetCertificateComplianceByPolicy(DashboardFilters filters,ChartDimensionUnit chartDimensionUnit)
    {
      IList<CertificatePolicyStatistics> statisticsList = new List<CertificatePolicyStatistics>();

      IDataReader dataReader = null;
      dataReader = this.deviceHealthDB.GetCertificateComplianceByPolicy(filters);
      if (dataReader != null)
      {
        while (dataReader.Read())
        {
          CertificatePolicyStatistics mapToModel = MapToCertificatePolicyComplianceStatisticsModel(dataReader, chartDimensionUnit);
          statisticsList.Add(mapToModel);
        }
        dataReader.Close();
      }
      return statisticsList;
    }
    /// <summary>
    /// This method checks whether the reader contains the given column.
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="columnName"></param>
    /// <returns></returns>
    public bool ColumnExists(IDataReader reader, string columnName)
    {
      // Reads the reader's schema table on every call, so each check scans all the columns.
      return reader.GetSchemaTable().Rows.OfType<DataRow>().Any(row => row["ColumnName"].ToString() == columnName);
    }

    private static string FirstFiveChars(string value)
    {
      return value.Length > 5 ? value.Substring(0, 5) : value;
    }
    /// <summary>
    /// This method is used to model to getcertificatepolicycompliancestatistics
    /// </summary>
    public CertificatePolicyStatistics MapToCertificatePolicyComplianceStatisticsModel(IDataReader dr, ChartDimensionUnit chartDimensionUnit)
    {
      CertificatePolicyStatistics securityModel = new CertificatePolicyStatistics();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["TaskId"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TaskId"].ToString()))
        {
          securityModel.TaskId = IntValue;
        }
      }

      double DoubleValue;
      DateTime DateValue;
      if (dr["TaskName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["TaskName"].ToString()))
        {
          securityModel.TaskName = stringValue;
          // Same SDE_ split as the policy mappers. TaskName and PolicyName get the same localized
          // text.
          if (!string.IsNullOrEmpty(securityModel.TaskName) &&  securityModel.TaskName.Contains(' ') && securityModel.TaskName.StartsWith("SDE_"))
          {

            string firstString = securityModel.TaskName.Substring(0, securityModel.TaskName.IndexOf(' '));
            string secondString = securityModel.TaskName.Substring(securityModel.TaskName.IndexOf(' ') + 1);
            securityModel.TaskName = StringLocalizer.getString(firstString) + " " + secondString;
            securityModel.PolicyName = StringLocalizer.getString(firstString) + " " + secondString;
          }
          else
          {
            securityModel.TaskName = securityModel.TaskName.StartsWith("SDE_") ? StringLocalizer.getString(securityModel.TaskName) : securityModel.TaskName;
            // TaskName has already been localized on the line above, so the StartsWith check is
            // applied to the localized text.
            securityModel.PolicyName = securityModel.TaskName.StartsWith("SDE_") ? StringLocalizer.getString(securityModel.TaskName) : securityModel.TaskName;
          }
        }
      }
      if (dr["Total"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
        {
          securityModel.Total = IntValue;
        }
      }
      // The existence check avoids the exception an indexer raises on a missing column.
      if (ColumnExists(dr, "ProcessMonth"))
      {
        if (dr["ProcessMonth"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out IntValue, dr["ProcessMonth"].ToString()))
          {
            securityModel.ProcessMonth = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ThreeLetterMonthName), IntValue);
          }
        }
      }
      if (dr["notsupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupported"].ToString()))
        {
          securityModel.notsupported = DoubleValue;
        }
      }
      if (dr["AttentionNeeded"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeeded"].ToString()))
        {
          securityModel.AttentionNeeded = DoubleValue;
        }
      }
      if (dr["Secured"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["Secured"].ToString()))
        {
          securityModel.Secured = DoubleValue;
        }
      }
      if (chartDimensionUnit == ChartDimensionUnit.Percentage)
      {
        if (dr["notsupportedPercentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupportedPercentage"].ToString()))
          {
            securityModel.notsupported = DoubleValue;
          }
        }
        if (dr["AttentionNeededPercentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeededPercentage"].ToString()))
          {
            securityModel.AttentionNeeded = DoubleValue;
          }
        }
        if (dr["SecuredPercentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["SecuredPercentage"].ToString()))
          {
            securityModel.Secured = DoubleValue;
          }
        }
      }
      if (dr["LastRun"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DateValue, dr["LastRun"].ToString()))
        {
          securityModel.LastRunDate = string.Format("{0:G}", DateValue);
        }
      }
      return securityModel;
    }
    /// <summary>
    /// This method is used to get drill down graph data.
    /// </summary>
    public IList<CertificatePolicyStatistics> GetCertPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitFilter, int PolicyId, ChartType ChartType, DashboardFilters groupfilter, bool IsDetailedPage)
    {
      IList<CertificatePolicyStatistics> Progresslist = new List<CertificatePolicyStatistics>();
      IDataReader dataReader = this.deviceHealthDB.GetCertPolicyComplianceDataForDillDownGraph(unitFilter, PolicyId, ChartType, groupfilter, IsDetailedPage, StringLocalizer.getLanguageID());
      while (dataReader.Read())
      {
        CertificatePolicyStatistics securityModel = MapToCertificatePolicyComplianceById(dataReader, unitFilter);
        Progresslist.Add(securityModel);
      }
      dataReader.Close();
      return Progresslist;
    }
    /// <summary>
    /// This method is used to get Certificate compliance by policy id
    /// </summary>
    public CertificatePolicyStatistics MapToCertificatePolicyComplianceById(IDataReader dr, ChartDimensionUnit chartDimensionUnit)
    {
      CertificatePolicyStatistics securityModel = new CertificatePolicyStatistics();
      string stringValue = string.Empty;
      int IntValue;
      if (dr["TaskId"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["TaskId"].ToString()))
        {
          securityModel.TaskId = IntValue;
        }
      }

      double DoubleValue;
      if (dr["TaskName"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out stringValue, dr["TaskName"].ToString()))
        {
          securityModel.TaskName = stringValue;
          if (!string.IsNullOrEmpty(securityModel.TaskName) && securityModel.TaskName.Contains(' ') && securityModel.TaskName.StartsWith("SDE_"))
          {

            string firstString = securityModel.TaskName.Substring(0, securityModel.TaskName.IndexOf(' '));
            string secondString = securityModel.TaskName.Substring(securityModel.TaskName.IndexOf(' ') + 1);
            securityModel.TaskName = StringLocalizer.getString(firstString) + " " + secondString;
            securityModel.PolicyName = StringLocalizer.getString(firstString) + " " + secondString;
          }
          else
          {
            securityModel.TaskName = securityModel.TaskName.StartsWith("SDE_") ? StringLocalizer.getString(securityModel.TaskName) : securityModel.TaskName;
            securityModel.PolicyName = securityModel.TaskName.StartsWith("SDE_") ? StringLocalizer.getString(securityModel.TaskName) : securityModel.TaskName;
          }
        }
      }
      if (dr["Total"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["Total"].ToString()))
        {
          securityModel.Total = IntValue;
        }
      }
      if (dr["notsupported"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupported"].ToString()))
        {
          securityModel.notsupported = DoubleValue;
        }
      }
      if (dr["AttentionNeeded"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeeded"].ToString()))
        {
          securityModel.AttentionNeeded = DoubleValue;
        }
      }
      if (dr["Secured"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["Secured"].ToString()))
        {
          securityModel.Secured = DoubleValue;
        }
      }
      if (chartDimensionUnit == ChartDimensionUnit.Percentage)
      {
        if (dr["notsupportedPercentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["notsupportedPercentage"].ToString()))
          {
            securityModel.notsupported = DoubleValue;
          }
        }
        if (dr["AttentionNeededPercentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["AttentionNeededPercentage"].ToString()))
          {
            securityModel.AttentionNeeded = DoubleValue;
          }
        }
        if (dr["SecuredPercentage"] != DBNull.Value)
        {
          if (CommonDB.ValidateDatabaseValue(out DoubleValue, dr["SecuredPercentage"].ToString()))
          {
            securityModel.Secured = DoubleValue;
          }
        }
      }
      if (dr["PolicyType"] != DBNull.Value)
      {
        if (CommonDB.ValidateDatabaseValue(out IntValue, dr["PolicyType"].ToString()))
        {
          securityModel.PolicyType = IntValue;
        }
      }
      return securityModel;
    }
  }
}
