using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Obrefen.DeviceManagement.Business.Devices;
using Obrefen.DeviceManagement.Business.GlobalSettings;
using Obrefen.DeviceManagement.Business.MobilePrinting;
using Obrefen.DeviceManagement.Entities.Devices;
using Obrefen.DeviceManagement.Services.CWWLibService;
using Obrefen.DeviceManagement.Services.ErrorHandling;
using Obrefen.DeviceManagement.Services.Interfaces;
using MimeZo.SecurityProvider;

namespace Obrefen.DeviceManagement.Services
{
  // (the core library's Obrefen.DeviceManager namespace would otherwise be found first)
  using DeviceManager = Obrefen.DeviceManagement.Business.Devices.DeviceManager;
  /// <summary>
  /// Each Device instance resets process-wide TLS and certificate settings that affect every
  /// outgoing call in the AppDomain.
  /// </summary>
  public class Device : IDeviceService
  {
    #region private string variables
    private const string XdmDeviceServiceConfigName = "XDM_DeviceServiceEndpoint";
    private const string CwwDeviceServiceConfigName = "CWW_DeviceServiceEndpoint";
    #endregion

    public Device()
    {
      // The |= adds TLS 1.1–1.3 while keeping any protocols already enabled.
      ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
      // Process-wide callback that accepts a server certificate only when there are no SSL policy
      // errors.
      ServicePointManager.ServerCertificateValidationCallback = (k, l, m, n) => n == SslPolicyErrors.None;
    }

    public Obrefen.DeviceManagement.Entities.Devices.Device GetDeviceByIPAddress(string ipaddress, bool forceGet)
    {
      return DeviceManager.GetDeviceByIPAddress(ipaddress, true);
    }

    public Obrefen.DeviceManagement.Entities.Devices.Device GetDeviceByMACAddress(string macAddress, bool forceGet)
    {
      return DeviceManager.GetDeviceByMACAddress(macAddress);
    }

    public Obrefen.DeviceManagement.Entities.Devices.Device GetDeviceByAliasName(string aliasName)
    {
      try
      {
        return DeviceManager.GetDeviceByAliasName(aliasName);
      }
      catch (BusinessException ex)
      {
        ErrorManager.ThrowFaultError(ex);
      }
      // Reached only if ThrowFaultError returns; it also satisfies the compiler's rule that every
      // path returns a value.
      return null;
    }

    public Obrefen.DeviceManagement.Entities.Devices.Device GetDeviceById(string id)
    {
      return DeviceManager.GetDeviceById(id);
    }

    public List<Obrefen.DeviceManagement.Entities.Devices.Device> GetEnabledDevicesWithAlias()
    {

      try
      {
        return DeviceManager.GetEnabledDevicesWithAlias();
      }
      catch (BusinessException ex)
      {
        ErrorManager.ThrowFaultError(ex);
      }
      return null;
    }

    public TrayInfo GetTrayInfoByIP(string ipaddress)
    {

      // Created outside the try so the catch block can still abort it.
      CWWLibDeviceServiceClient client = CreateCWWLibDeviceServiceClient();

      try
      {
        // An address that fails validation yields null and the remote service is never called.
        if (SecurityCommon.ValidateRequestData(ipaddress, SecurityCommon.ObjectDataType.IPAddress))
        {
          TrayInfo ti = client.GetTrayInfoByIP(ipaddress);
          client.Close();
          return ti;
        }
        else
        {
          return null;
        }

      }
      catch (InvalidOperationException ex)
      {
        try
        {
          // Abort rather than Close, since the channel may be unusable after the error.
          client.Abort();
        }
        catch (InvalidOperationException efe)
        {
          // A failed Abort is only logged, so the original error is still turned into a fault
          // below.
          EventLog.WriteEntry(efe.Source, efe.Message, EventLogEntryType.Information);
        }
        ErrorManager.ThrowFaultError(ex);
      }

      return null;
    }

    /// <summary>
    /// The IsXdm setting picks which configured client endpoint name is used.
    /// </summary>
    private CWWLibDeviceServiceClient CreateCWWLibDeviceServiceClient()
    {
      if (GlobalSettingManager.IsXdm)
        return new CWWLibDeviceServiceClient(XdmDeviceServiceConfigName);

      return new CWWLibDeviceServiceClient(CwwDeviceServiceConfigName);
    }

  }
}
