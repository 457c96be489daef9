/*
 * Carries one device's printer ID, IP address, JBA configured status and system object ID through
 * the import steps, as public fields filled by the constructor.
 */
using System;
using Obrefen.CWW.DiscoveryDb.Services;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
  /// Created to consolidate device-specific data needed during device import subprocesses (device discovery & device cloning)
	/// </summary>
  public class ImportDeviceInfo
	{
    public int      PrinterID;
    public string   IPAddress;
    public int      JbaConfiguredStatus;
    public string   SysObjectID;
    
    public ImportDeviceInfo(int printerID, string ipAddress, int jbaConfiguredStatus, string sysObjectID )
    {
      PrinterID           = printerID;
      IPAddress           = ipAddress;
      JbaConfiguredStatus = jbaConfiguredStatus;
      SysObjectID         = sysObjectID;
    }
    /// <summary>
    /// Null strings print as the word null, so PrinterID 7 with no address and no object ID gives
    /// "PrinterID=7, IPAddress=null" and "SysObjectID=null".
    /// </summary>
    public override string ToString()
    {
      // Ignore any failures when using ?? null, since null cannot cause exceptions, ever.
      return String.Format( "ImportDeviceInfo: " +
                            "PrinterID={0}, IPAddress={1}, JbaConfiguredStatus={2}, SysObjectID={3}.", 
                            PrinterID, IPAddress ?? "null", JbaConfiguredStatus, SysObjectID ?? "null" );
    }
	} //class
} //namespace
