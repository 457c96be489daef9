using System;
using System.Collections;

namespace TestDDI
{
	public delegate void DelegateUpdateResults();
	public delegate void DelegateUpdateStatus(string text);

	public delegate void ConnectionStatusEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Only the levels 0 and 3 are named. Values 1 and 2 can still be cast but have no name.
	/// </summary>
	public enum LogDetail { Basic = 0, All = 3 };

	/// <summary>
	/// These are value types, so copying them copies the strings' references, not shared state.
	/// </summary>
	public struct DevInfo
	{
		public string IPAddress;
		public string IPXAddress;
		public string MACAddr;
		public string GET_CommStr;
		public string SET_CommStr;
		public string SysObjID;
		public int prtGeneralReset;
	}

	public struct DBItem
	{
		public int PrtID;
		public int DevType;
		public string SysDesc;
		public string IPAddress;
		public string IPXAddress;
		public string MACAddress;
		public string SysObjID;
		public string FirmwareLvl;
		/// <summary>
		/// The time the record was stored or last seen, used to judge how stale it is.
		/// </summary>
		public System.DateTime Age;
	}

	public struct ProgramConfig 
	{
		public int MRUDepth;
		public bool ForceIPX;
		public string SuggestedSubnetMask;
		public bool ReadLocalDBOnStartup;
		public bool SavePasswords;
		public bool ResultsOnCompletion;
		public int BulkAmt;
		public bool ExpertMode;
		public bool UseTreeView;
		public bool filterTypes;
		/// <summary>
		/// The ArrayList fields are references, so a copied ProgramConfig still shares and mutates
		/// the same lists.
		/// </summary>
		public ArrayList selectedTypes;
		public bool filterIPSubnets;
		public ArrayList selectedIPSubnets;
		public bool filterIPXSubnets;
		public ArrayList selectedIPXNetworks;
		public bool filterFirmware;
		public string firmware;
		public bool filterDesc;
		public string desc;
					
    }
  
  public struct SearchQuery 
    {
      public string SearchString;
      public DateTime Age;
    }

  public struct ServerInfo 
    {
      public string ServerName;
      public string Username;
      /// <summary>
      /// The password is held as plain text in this struct.
      /// </summary>
      public string Password;
      public string DBName;
      public System.DateTime Age;
    }
}
