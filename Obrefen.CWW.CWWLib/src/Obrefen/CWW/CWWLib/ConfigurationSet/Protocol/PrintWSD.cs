using System;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
  public class PrintWSD : PrintWSDBase
  {
    private Obrefen.CWW.Discovery.ConfigSet.ProtocolService _ProtocolService;

    /// <summary>
    /// Loads from the database by WSDID through the base constructor before the communication
    /// system is set, so the load cannot depend on it.
    /// </summary>
    public PrintWSD(Guid wsdid, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm) : base(wsdid) { mCommunicationSystem = comm; }
    public PrintWSD(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, int policyID) : base(policyID) { mCommunicationSystem = comm; }
    /// <summary>
    /// Reads the current settings from the printer; mCommunicationSystem is assigned only after the
    /// load has run.
    /// </summary>
    public PrintWSD(Int64 printerid, Obrefen.CWW.Discovery.ConfigSet.ProtocolService protocolService, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
    {
      this.PrinterID = printerid;
      this.ProtocolService = protocolService;
      LoadFromDevice();
      mCommunicationSystem = comm;
    }

    /// <summary>
    /// Each Enabled flag records whether the device supports that setting, and the value is read
    /// only when it does; an unsupported setting keeps its prior value.
    /// </summary>
    protected override void LoadFromDevice()
    {
      if (_ProtocolService == null)
        _ProtocolService = this.ProtocolService;

      if (_ProtocolService != null)
      {
        if (_DiscoEnabled = _ProtocolService.WSDService.DiscoveryIsEnabledIsSupported)
          _DiscoValue = _ProtocolService.WSDService.DiscoveryIsEnabled;

        if (_DiscoMulticastEnabled = _ProtocolService.WSDService.DiscoveryMulticastIsEnabledIsSupported)
          _DiscoMulticastValue = _ProtocolService.WSDService.DiscoveryMulticastIsEnabled;

        if (_DiscoPortEnabled = _ProtocolService.WSDService.DiscoveryPortIsSupported)
          _DiscoPortValue = _ProtocolService.WSDService.DiscoveryPort;

        if (_WSDEnabled = _ProtocolService.WSDService.IsWebServiceOnDeviceEnabledIsSupported)
          _WSDValue = _ProtocolService.WSDService.IsWebServiceOnDeviceEnabled;

        if (_PrintEnabled = _ProtocolService.WSDPrintService.PrintIsEnabledIsSupported)
          _PrintValue = _ProtocolService.WSDPrintService.PrintIsEnabled;

        if (_PrintPortEnabled = _ProtocolService.WSDService.PrintPortIsSupported)
          _PrintPortValue = _ProtocolService.WSDService.PrintPort;

        
        if (_ScanPortEnabled = _ProtocolService.WSDService.ScanPortIsSupported)
          _ScanPortValue = _ProtocolService.WSDService.ScanPort;

        if (_TransferPortEnabled = _ProtocolService.WSDService.TransferPortIsSupported)
          _TransferPortValue = _ProtocolService.WSDService.TransferPort;
      }
    }

    protected override void SaveToDevice()
    {
      if (_ProtocolService == null)
        _ProtocolService = this.ProtocolService;

        // Pushes the settings to the device; the service is passed by ref, so the call may replace
        // it.
        ProtocolManager.PrintWSDUpdateDevice(this, ref _ProtocolService, false, false);
    }

    /// <summary>
    /// A new WSDID makes the copy a separate row when saved; the setter also marks the object
    /// changed so the copy will be written.
    /// </summary>
    public override void Copy()
    {
      WSDID = Guid.NewGuid();
      base.Copy();
    }
  }
}
