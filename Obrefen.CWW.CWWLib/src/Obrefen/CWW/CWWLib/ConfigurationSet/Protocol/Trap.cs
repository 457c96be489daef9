using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
  public class  Trap : TrapBase
  {
    /// <summary>
    /// Trap clients as reported by the printer's trap service; not stored by SaveToDB.
    /// </summary>
    private List<Obrefen.CWW.Discovery.ConfigSet.TrapClientInformation> _TrapList = new List<Obrefen.CWW.Discovery.ConfigSet.TrapClientInformation>();
    public List<Obrefen.CWW.Discovery.ConfigSet.TrapClientInformation> TrapList
    {
      get { return _TrapList; }
      set { _TrapList = value; }
    }
    private Obrefen.CWW.Discovery.ConfigSet.ProtocolService _ProtocolService = null;

    private bool _IsSupported = false;
    public bool IsSupported
    {
      get { return _IsSupported; }
      set { _IsSupported = value; }
    }

    public Trap(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm) {  mCommunicationSystem = comm; }
    
    public Trap(Int64 printerID, Obrefen.CWW.Discovery.ConfigSet.ProtocolService protocolservice, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
    {
      mCommunicationSystem = comm;

      this.PrinterID = printerID;
      this._ProtocolService = protocolservice;

      this.LoadFromDevice();
    }

    /// <summary>
    /// A value of -1 means no action value was loaded, so loading a trap by ID or by policy gives 1
    /// as the default. This does not mark the object changed.
    /// </summary>
    public Trap(Guid trapID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm) : base(trapID) 
    { 
      mCommunicationSystem = comm;

      if( _TrapActionValue == -1)
        _TrapActionValue = 1;
    }
    public Trap(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, int policyID)
      : base(policyID)
    {
      mCommunicationSystem = comm;

      if (_TrapActionValue == -1)
        _TrapActionValue = 1;
    }

    public void RefreshTrapList()
    {
      if (this.ProtocolService != null)
       _TrapList = this.ProtocolService.TrapsService.TrapClientList;
    }
    /// <summary>
    /// IsSupported is true only when the printer's p_type is 1. PrinterID is converted to Int32, so
    /// an ID beyond Int32 range throws.
    /// </summary>
    protected override void LoadFromDevice()
    {
      Printer p = new Printer(Convert.ToInt32(this.PrinterID));
      this.IsSupported = p.p_type == 1;

      if (this.ProtocolService != null)
        _TrapList = this.ProtocolService.TrapsService.TrapClientList;
    }

    protected override void SaveToDevice()
    {
      if (_ProtocolService == null)
        _ProtocolService = this.ProtocolService;

      // The outcome of the device update is kept in ConfigSetApplyResult.
      ConfigSetApplyResult = ProtocolManager.TrapsUpdateDevice(this, ref _ProtocolService, false, false);
    }

    /// <summary>
    /// A new TrapID makes the copy insert a separate row, and the setter marks it changed.
    /// </summary>
    public override void Copy()
    {
      this.TrapID = Guid.NewGuid();
      base.Copy();
    }
  }
}
