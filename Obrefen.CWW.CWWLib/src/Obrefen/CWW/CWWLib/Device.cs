using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using Obrefen.Net.Utilities;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using MimeZo.Services.API.Client.Constants;
using MimeZo.Services.API.Client;
using DataTable = System.Data.DataTable;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Net.Http;

namespace Obrefen.CWW.CWWLib
{
  [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required,
   Isolation = System.EnterpriseServices.TransactionIsolationLevel.ReadCommitted)]
  public partial class Device : Base
  {
    private const int MAX_INFO_LOG_MESSAGES = 50;
    private MimeZo.Services.API.Client.Constants.LogSource logSource = MimeZo.Services.API.Client.Constants.LogSource.Core;
    private DiscoveryDataDisc m_discoveryDataDisc = new DiscoveryDataDisc();
    [System.Obsolete("Don't use Device(); use Device( GlobalSettings GS ) instead")]
    public Device() { }

    /// <summary>
    /// Constructor that takes in GlobalSettings ( to be used instead of the default contructor).
    /// </summary>
    /// <param name="GS"></param>
    public Device(IGlobalSettings GS) : base(GS) { }

    private string ipToHexString(string ipAddress)
    {
      string hex_ipAddress = null;
      if (ipAddress != null)
      {
        string[] arr = ipAddress.Split('.');
        if (arr.Length == 4)
        {
          hex_ipAddress = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", Convert.ToByte(arr[0]),
            Convert.ToByte(arr[1]), Convert.ToByte(arr[2]), Convert.ToByte(arr[3]));
        }
      }
      return hex_ipAddress;
    }

    private string ipToHexString(byte[] bytIPAddress)
    {
      return Obrefen.Net.Utilities.AddressUtil.ToIPv6PaddedHexStringNoColons(bytIPAddress);
    }

    private void putDeviceInNewlyDiscoveredGroup(int printerID)
    {
      GroupDB groupDB = new GroupDB(GS.Dsn);
      groupDB.addGroupDevice((int)GroupIDType.NewlyDiscovered, printerID);
    }

    /// <summary>
    /// Same calculation with an empty sysobjectid, so the skipStatusCheck prefixes never apply.
    /// </summary>
    public static PrinterStatusIDType calculatePrinterStatusID(int? hrDeviceStatus, int? hrPrinterStatus, int? hrPrinterDetectedErrorState)
    {
      return calculatePrinterStatusID(hrDeviceStatus, hrPrinterStatus, hrPrinterDetectedErrorState, string.Empty);
    }

    /// <summary>
    /// True only for the listed sysobjectid prefixes; null or empty always gives false, so the
    /// error-state bits are then dropped whenever the device is up-and-running.
    /// </summary>
    private static bool skipStatusCheck(string sysobjectid)
    {
      bool checkAvailabilityStatus = false;

      if (!string.IsNullOrEmpty(sysobjectid))
      {
        if (sysobjectid.StartsWith("1.3.6.1.4.1.253.8.62.1.20.5.37.") ||
        sysobjectid.StartsWith("1.3.6.1.4.1.253.8.62.1.20.5.38.") ||
        sysobjectid.StartsWith("1.3.6.1.4.1.253.8.62.1.20.5.39.") ||
        sysobjectid.StartsWith("1.3.6.1.4.1.253.8.62.1.20.5.40.") ||
        sysobjectid.StartsWith("1.3.6.1.4.1.253.8.62.1.20.5.41.") ||

        sysobjectid.StartsWith("1.3.6.1.4.1.253.8.62.1.20.6.24.") ||
        sysobjectid.StartsWith("1.3.6.1.4.1.253.8.62.1.20.6.25.") ||
        sysobjectid.StartsWith("1.3.6.1.4.1.253.8.62.1.20.6.26.") ||
        sysobjectid.StartsWith("1.3.6.1.4.1.253.8.62.1.20.6.27.")
        )
        {
          checkAvailabilityStatus = true;
        }
      }
      return checkAvailabilityStatus;
    }

    public static PrinterStatusIDType calculatePrinterStatusID(int? hrDeviceStatus, int? hrPrinterStatus, int? hrPrinterDetectedErrorState, string sysobjectid)
    {
      // Without a device status or an error state there is nothing to combine, so Unspecified is
      // returned on its own and the printer status is never looked at.
      if (!hrDeviceStatus.HasValue ||
        !hrPrinterDetectedErrorState.HasValue)
        return PrinterStatusIDType.Unspecified;

      PrinterStatusIDType statusID;

      // Clears only bit 8 (mask value 0x100) of the detected error state before it becomes a
      // status ID; every other bit passes through unchanged.
      ulong ResourceStatusesMask = 0xFFFFFFFFFFFFFEFFUL;

      // A device reporting up-and-running starts from a clean status and its error-state bits are
      // ignored, unless its sysobjectid matches one of the skipStatusCheck prefixes, in which case
      // the error-state bits are kept even while up-and-running.
      if (!skipStatusCheck(sysobjectid) && hrDeviceStatus == (int)SnmpDevStatusType.UpAndRunning)
        statusID = (PrinterStatusIDType)0;
      else
        statusID = (PrinterStatusIDType)(hrPrinterDetectedErrorState.Value & (long)ResourceStatusesMask);

      // Offline as the only bit set gets the OfflineOnly flag; Offline together with ServiceReq
      // gets OfflineServiceReq instead. The first test is exact equality, so any other bit
      // alongside Offline skips it.
      if (statusID == PrinterStatusIDType.Offline)
        statusID |= PrinterStatusIDType.OfflineOnly;
      else if ((statusID & PrinterStatusIDType.Offline) != 0 &&
        (statusID & PrinterStatusIDType.ServiceReq) != 0)
        statusID |= PrinterStatusIDType.OfflineServiceReq;

      // Device-status values outside the listed cases add no flag and leave the status from the
      // steps above unchanged.
      switch ((SnmpDevStatusType)hrDeviceStatus.Value)
      {
        case SnmpDevStatusType.Error:
          statusID |= PrinterStatusIDType.Error;

          // An error state of 0, or of 256 (only the masked-out bit 8), carries no specific cause,
          // so the generic UnspecError flag is added to mark the error as unexplained.
          if (hrPrinterDetectedErrorState == 0 ||
            hrPrinterDetectedErrorState == 256)
            statusID |= PrinterStatusIDType.UnspecError;
          break;
        case SnmpDevStatusType.Testing:
          statusID |= PrinterStatusIDType.Testing;
          break;
        case SnmpDevStatusType.Unspecified:
          statusID |= PrinterStatusIDType.Unspecified;
          break;
        case SnmpDevStatusType.UpAndRunning:
          statusID |= PrinterStatusIDType.UpAndRunning;
          break;
        case SnmpDevStatusType.Warning:
          statusID |= PrinterStatusIDType.Warning;

          if (hrPrinterDetectedErrorState == 0 ||
            hrPrinterDetectedErrorState == 256)
            statusID |= PrinterStatusIDType.UnspecWarn;
          break;
      }

      // A missing printer status is allowed; only Printing and WarmingUp add a flag, other values
      // add nothing.
      if (hrPrinterStatus.HasValue)
      {
        switch ((SnmpPrnStatusType)hrPrinterStatus.Value)
        {
          case SnmpPrnStatusType.Printing:
            statusID |= PrinterStatusIDType.Printing;
            break;
          case SnmpPrnStatusType.WarmingUp:
            statusID |= PrinterStatusIDType.WarmingUp;
            break;
        }
      }

      return statusID;
    }

    /// <summary>
    /// Returns 0 for a missing device status or a value outside the listed cases.
    /// </summary>
    public static SubdeviceStatusIDType calculateSubdeviceStatusID(int? hrDeviceStatus)
    {
      SubdeviceStatusIDType statusID = 0;

      if (!hrDeviceStatus.HasValue)
        return statusID;

      switch ((SnmpDevStatusType)hrDeviceStatus.Value)
      {
        case SnmpDevStatusType.Error:
          statusID |= SubdeviceStatusIDType.Error;
          break;
        case SnmpDevStatusType.Testing:
          statusID |= SubdeviceStatusIDType.Testing;
          break;
        case SnmpDevStatusType.Unspecified:
          statusID |= SubdeviceStatusIDType.Unspecified;
          break;
        case SnmpDevStatusType.UpAndRunning:
          statusID |= SubdeviceStatusIDType.UpAndRunning;
          break;
        case SnmpDevStatusType.Warning:
          statusID |= SubdeviceStatusIDType.Warning;
          break;
      }

      return statusID;
    }

    /// <summary>
    /// Decides alert registration from the global trap selection and the manufacturer alone. Any
    /// other selection setting, or a manufacturer outside the listed cases, gives false.
    /// </summary>
    public bool GetTrapdetails(int manufacturerID)
    {
      ManfType mfType = ManfType.Other;
      mfType = (ManfType)manufacturerID;
      bool status = false;


      TrapSelectionType tsType = (TrapSelectionType)GS.gs_trapSelection;

      if (tsType == TrapSelectionType.RegisterForAll)
      {
        status = true;
      }
      else if (tsType == TrapSelectionType.RegisterForSelected)
      {
        TrapManufacturerType tmfType = (TrapManufacturerType)GS.gs_trapSelectedManf;
        switch (mfType)
        {
          case ManfType.Obrefen:
            // The selected-manufacturer setting is a bit set, so one setting can enable several
            // manufacturers at once.
            if (((Int32)tmfType & (Int32)TrapManufacturerType.Obrefen) > 0) status = true; break;
          case ManfType.HP:
            if (((Int32)tmfType & (Int32)TrapManufacturerType.HP) > 0) status = true; break;
          case ManfType.Brivotix:
            if (((Int32)tmfType & (Int32)TrapManufacturerType.Brivotix) > 0) status = true; break;
          case ManfType.EFI:
            if (((Int32)tmfType & (Int32)TrapManufacturerType.EFI) > 0) status = true; break;
          case ManfType.Dell:
            if (((Int32)tmfType & (Int32)TrapManufacturerType.Dell) > 0) status = true; break;
          case ManfType.Ricoh:
            if (((Int32)tmfType & (Int32)TrapManufacturerType.Ricoh) > 0) status = true; break;
          case ManfType.Honeywell:
            if (((Int32)tmfType & (Int32)TrapManufacturerType.Honeywell) > 0) status = true; break;

        }
      }


      return status;
    }


    /// <summary>
    /// Same manufacturer rules as GetTrapdetails, but registration is considered only for a
    /// trap-capable device whose traps are not installed yet (0) or unknown.
    /// </summary>
    public bool checkAutoTrapEnable(TriStateType trapCapable, TrapsEnabled trapsInstalled, int manufacturerID)
    {
      ManfType mfType = ManfType.Other;
      mfType = (ManfType)manufacturerID;
      bool status = false;


      TrapSelectionType tsType = (TrapSelectionType)GS.gs_trapSelection;

      if (trapCapable == TriStateType.Yes && ((int)trapsInstalled == 0 || trapsInstalled == TrapsEnabled.Unknown))
      {
        if (tsType == TrapSelectionType.RegisterForAll)
        {
          status = true;
        }
        else if (tsType == TrapSelectionType.RegisterForSelected)
        {
          TrapManufacturerType tmfType = (TrapManufacturerType)GS.gs_trapSelectedManf;
          switch (mfType)
          {
            case ManfType.Obrefen:
              if (((Int32)tmfType & (Int32)TrapManufacturerType.Obrefen) > 0) status = true; break;
            case ManfType.HP:
              if (((Int32)tmfType & (Int32)TrapManufacturerType.HP) > 0) status = true; break;
            case ManfType.Brivotix:
              if (((Int32)tmfType & (Int32)TrapManufacturerType.Brivotix) > 0) status = true; break;
            case ManfType.EFI:
              if (((Int32)tmfType & (Int32)TrapManufacturerType.EFI) > 0) status = true; break;
            case ManfType.Dell:
              if (((Int32)tmfType & (Int32)TrapManufacturerType.Dell) > 0) status = true; break;
            case ManfType.Ricoh:
              if (((Int32)tmfType & (Int32)TrapManufacturerType.Ricoh) > 0) status = true; break;
            case ManfType.Honeywell:
              if (((Int32)tmfType & (Int32)TrapManufacturerType.Honeywell) > 0) status = true; break;

          }
        }
      }
      return status;
    }

    /// <summary>
    /// Passing null for ru makes a fresh updater for the printer row; a caller that passes its own
    /// updater gets the same row changed and saved through it.
    /// </summary>
    public void clearIPAddress(int printerID, RecordUpdater ru)
    {
      string nullString = null;

      RecordUpdater recordUpdater;
      if (ru == null)
      {
        recordUpdater = new RecordUpdater(printerID, "printer", Dsn, "p_printerID");
      }
      else
      {
        recordUpdater = ru;
      }
      DataRow row = recordUpdater.Row;

      PrinterType printerType = (PrinterType)row["p_type"];

      // The current address is kept in p_lastIPAddress before the address, sort key and subnet are
      // cleared.
      row["p_lastIPAddress"] = row["p_ipAddress"].ToString();
      row["p_ipAddress"] = nullString;
      row["p_ipSort"] = nullString;
      row["p_subnetAddress"] = nullString;

      // If we clear the IP address for a new device, we don't want it to be "No Response" afterwards
      // because if it was "New, no response", it would switch to "no longer communicate" next time
      // the discovery runs.
      if (printerType == PrinterType.Network)
      {
        row["p_statusID"] = PrinterStatusIDType.NoResponse;
      }
      else
      {
        // Non-network printer types get status 0 instead of NoResponse.
        row["p_statusID"] = 0;
      }

      int statusStringID = 0;
      string icon = "";
      // Get the status string stuff from XLM.
      // This has to happen after the status ID has been set in the DataSet, above.
      getIconAndStatusStringID(printerType, PrinterStatusIDType.NoResponse, ref statusStringID, ref icon);
      row["p_statusStringID"] = statusStringID;
      row["p_icon"] = icon;

      // All column changes are written in this single update, after the row has been filled in.
      recordUpdater.Update();
    }

    /// <summary>
    ///     Update a printerRow from Discovery Data. if printerRow is null then a new printerRow is created and supplied back.
    ///</summary>
    public int importOneDevice(PrinterChangeSourceType changeSourceType, string changeSourceData, DiscoveryData discoveryData, ArrayList trapEnableIDs, PrinterType printerType, out bool newDevice, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
    {
      return importOneDevice(changeSourceType, changeSourceData, discoveryData, trapEnableIDs, printerType, ImportOperations.All, out newDevice, comm);
    }
  }
}
