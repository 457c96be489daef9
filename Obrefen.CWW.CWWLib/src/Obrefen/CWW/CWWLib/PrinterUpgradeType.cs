using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Data.SqlTypes;
using MimeZo.FeatureLicensing.Lib;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Settings for one printer upgrade type. The constructor fills them once from the device
	/// database.
	/// </summary>
	public class PrinterUpgradeType: Base
	{
		
		private string _Description;
		private int _backchannelTimeout;
		private string _inputControlName;
		private string _inputControlNameAxf;
		private string _uploadURL;

		public string Description
		{
			set {_Description = value;}
			get {return _Description;}
		}
			
		public int BackchannelTimeout
		{
			set {_backchannelTimeout = value;}
			get {return _backchannelTimeout;}
		}
		public string InputControlName
		{
			set {_inputControlName = value;}
			get {return _inputControlName;}
		}
		public string InputControlNameAxf
		{
			set {_inputControlNameAxf = value;}
			get {return _inputControlNameAxf;}
		}
		public string UploadURL
		{
			set {_uploadURL = value;}
			get {return _uploadURL;}
		}

		public PrinterUpgradeType(GlobalSettings GS, UpgradePrinter.PrinterUpgradeType upgradeType): base(GS)
		{
			DeviceDB deviceDB = new DeviceDB(GS.Dsn);
			
			IDataReader dr = null;
			// The using block disposes the reader. Only the first row is read. If no row comes
			// back, the strings stay null and the timeout stays 0.
			using (dr = deviceDB.getPrinterUpgradeTypeWithReader((int)upgradeType))
			{
				while (dr.Read()) 
				{
					this.Description = Common.getDBString(dr, "put_typeDescription");
					this.BackchannelTimeout = Common.getDBInt32(dr, "put_backchannelTimeoutMS");
					this.InputControlName = Common.getDBString(dr, "put_inputControlName");
					this.InputControlNameAxf = Common.getDBString(dr, "put_inputControlNameAxf");
					this.UploadURL = Common.getDBString(dr, "put_uploadUrl");
					break;
				}
			}
		}
	}
}
