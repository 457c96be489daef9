// Stand-in for the meter-read (billing) service's client, which is not among the files: the billing
// service that registers this server and its devices can't be had here. Compiled into the core library
// (Obrefen.CWW.CWWLib) with only the members its callers use; it registers nothing and every call
// answers as a refused service would: a transaction that failed, no registered address, no password.
using System.Collections;

namespace Obrefen.CWW.CWWLib
{
	public class SchedMetering : Base
	{
		public SchedMetering() { }

		public SchedMetering(IGlobalSettings GS) : base(GS) { }

		private static AMRTransaction Refused(TransactionLog.Category category)
		{
#pragma warning disable 618
			AMRTransaction tran = new AMRTransaction();
#pragma warning restore 618
			tran.Severity = TransactionLog.Severity.Error;
			tran.Category = category;
			tran.MessageEnum = "SDE_COMMUNICATION_PROBLEM";
			return tran;
		}

		public AMRTransaction registerProxy(string strRemoteUserAddress, string strRemoteUserID)
		{
			return Refused(TransactionLog.Category.ServerRegister);
		}

		public AMRTransaction deRegisterProxyAsync(string strRemoteUserAddress, string strRemoteUserID)
		{
			return Refused(TransactionLog.Category.ServerDeRegister);
		}

		public AMRTransaction registerProxyDevice(ArrayList devicesToRegister, ArrayList invalidPrinterIDs,
			string strRemoteUserAddress, string strRemoteUserID, bool isSingleSubmit)
		{
			return Refused(TransactionLog.Category.DeviceRegister);
		}

		public AMRTransaction restoreDevicesFromEdge(ref ArrayList deviceList, string strRemoteUserAddress, string strRemoteUserID)
		{
			return Refused(TransactionLog.Category.DeviceRestore);
		}

		public AMRTransaction pollBillingServerAmrEnabled(bool blNotify, string strRemoteUserAddress, string strRemoteUserID)
		{
			return Refused(TransactionLog.Category.BillingServerCommunication);
		}

		public string GetRegisteredMACAddress()
		{
			return "";
		}

		public string getPW(string macAddress)
		{
			return null;
		}
	}

	/// <summary>A device as the billing service registers it.</summary>
	public class PhysicalDeviceInfo
	{
		public string deviceSerialNumber;
		public string productId;
	}
}
