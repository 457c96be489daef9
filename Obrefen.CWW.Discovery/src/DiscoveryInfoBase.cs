using System;
using Obrefen.Infra.Snmp;

namespace Obrefen.CWW.Discovery
{
	/// <summary>
	/// Summary description for DiscoveryInfoBase.
	/// </summary>
	public class DiscoveryInfoBase
	{
		/// <summary>
		/// PrinterIndex
		/// </summary>
		public int PrinterID;

		/// <summary>
		/// IP address of the device against which discovery is performed
		/// </summary>
		private string m_ipAddress;
		public virtual string IPAddress
		{
			get{return m_ipAddress;}
			set{m_ipAddress = value;}
		}

		/// <summary>
		/// IPX address of the device against which discovery is performed
		/// </summary>
		public string IPXAddress;

		/// <summary>
		/// MAC address of the device
		/// </summary>
		public string MACAddr;

		/// <summary>
		/// Schema Version Id of device
		/// </summary>
		public string SysObjID;

		public CTalriraDevStatus Status;

        /// <summary>
        /// Only oidColl is deep-copied. Status is shared between the source and the copy. The copy
        /// is always a DiscoveryInfo, and it takes the address through the IPAddress property,
        /// which DiscoveryInfo backs with its ITalriraAddress object. Returns null for a
        /// null source.
        /// </summary>
        public static DiscoveryInfo DoDeepCopy(DiscoveryInfo srcObj)
        {
            DiscoveryInfo objNewDiscoInfo = null;
            if (srcObj != null)
            {
                objNewDiscoInfo = new DiscoveryInfo();
                objNewDiscoInfo.PrinterID = srcObj.PrinterID;
                objNewDiscoInfo.IPAddress = srcObj.IPAddress;
                objNewDiscoInfo.IPXAddress = srcObj.IPXAddress;
                objNewDiscoInfo.MACAddr = srcObj.MACAddr;
                objNewDiscoInfo.SysObjID = srcObj.SysObjID;
                objNewDiscoInfo.GET_CommStr = srcObj.GET_CommStr;
                objNewDiscoInfo.SET_CommStr = srcObj.SET_CommStr;
                objNewDiscoInfo.Status = srcObj.Status;
                // When the source has no OID collection, the copy keeps the null default.
                if (srcObj.oidColl != null)
                {
                    objNewDiscoInfo.oidColl = OidCollection.DoDeepCopy(srcObj.oidColl);
                }
            }
            return objNewDiscoInfo;
        }

		/// <summary>
		/// GET community string of the device
		/// </summary>
		public string GET_CommStr;

		/// <summary>
		/// SET community string of the device
		/// </summary>
		public string SET_CommStr;

		/// <summary>
		/// OID collection of the device
		/// </summary>
		public IOidCollection oidColl = null;

		/// <summary>
		/// Something went wrong with Bulk Get, revert back to Get
		/// </summary>
		public bool DidBulkFail;
		public DiscoveryInfoBase()
		{
		}
	}
}
