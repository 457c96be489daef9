using System;
using System.Data;
using System.IO;
using System.Net;
using System.Security;

namespace Obrefen.CWW.CWWLib
{
	#region Overview Documentation

	/// <summary>
	/// Clone Base Class for Cloning Printers
	/// </summary>
	/// <overview>
	/// Clone allows regular admin's the ability to clone other printers.  It is also
	/// modular in that the clone settings can be saved to a file and cloned to another
	/// printer at a later date.
	/// </overview>

	#endregion

	public class Clone: Base
	{
		#region Fields - (Opt) Internal or Private ---------------------------
		/// <summary>
		/// Holds one settings row at a time. Each read from a printer, file or database replaces
		/// the whole dataset.
		/// </summary>
		cloneDS					cloneDataset;
		#endregion Fields

        #region Constructors ----------------------------------------------------

        [Obsolete("Don't use Clone(); use Clone( GlobalSettings GS ) instead")]

        public Clone() : base() { }


        public Clone(GlobalSettings GS) : base(GS) { }
        #endregion Constructors

		#region Properties - (Opt) Public, Protected, Internal, & Private Methods
		public string ModelName
		{
			get
			{
				// Empty string before anything has been loaded.
				if( cloneDataset == null || cloneDataset.cloneSettings.Rows.Count == 0 )
					return "";
				return cloneDataset.cloneSettings[0].sourceModelName;
			}
		}

		/// <summary>
		/// Returns "" on success or a localized error message; it does not throw for HTTP failures.
		/// The dataset is replaced only after an OK response. On failure the previous contents are
		/// kept.
		/// </summary>
		public string getDataFromPrinter( int printerID, string username, SecureString password )
		{
			DisplayDevice	ddev = new DisplayDevice( GS );
			string			httpAddress;
			bool			useXRX;

			httpAddress = ddev.determineHttpHostnameAndPort( printerID, out useXRX );
			if( httpAddress.Length == 0 )
			{
			    return LangObject.getString(LangID, "SDE_CANNOT_COMMUNICATE_SOURCE");
			}

            string targetURL;
            HttpStatusCode status;
			ClonePhaserHttp cloneHTTP = new ClonePhaserHttp();
			string cloneData = cloneHTTP.getData(httpAddress, username, password, out targetURL, out status);

			if( status != HttpStatusCode.OK )
			{
				return GetErrorString( status );
			}

			cloneDataset = new cloneDS();
			DeviceDB deviceDB = new DeviceDB(GS.Dsn);
			string model = "";
			string sysObjectID = "";
			// If the printer row is missing, model and sysObjectID stay "" and the row is still
			// added.
			using(IDataReader rdr = deviceDB.getDeviceByPrinterID( printerID ))
			{
				if (rdr.Read())
				{
					model = getDBString(rdr, "p_model");
					sysObjectID = getDBString( rdr, "p_sysObjectID" );
				}
			}
			cloneDataset.cloneSettings.AddcloneSettingsRow( httpAddress, targetURL, model, sysObjectID, cloneData );
			return "";
		}

		/// <summary>
		/// Requires a loaded dataset. The file name comes from the model with illegal characters
		/// replaced by '_'. An empty model gives ".csx". An existing file with the same name is
		/// overwritten.
		/// </summary>
		public string Save( string folderName )
		{
			string fileName = cloneDataset.cloneSettings[0].sourceModelName + ".csx";
			char[] invalidChars = Path.GetInvalidFileNameChars();
			for(int i=0; i<invalidChars.Length; i++)
			{
				fileName = fileName.Replace( invalidChars[i], '_' );
			}
			fileName = Path.Combine( folderName, fileName );
			cloneDataset.WriteXml( fileName );
			return Path.GetFileName( fileName );
		}

		public void Read( string strFileName )
		{
			InitializeCloneSettings( strFileName );
		}

		/// <summary>
		/// Returns "" on success or a localized message. The target URL comes from the source
		/// printer and is sent to the destination host.
		/// </summary>
		public string setDataToPrinter( int printerID, string username, string password )
		{
			if( cloneDataset == null || cloneDataset.cloneSettings.Rows.Count == 0 )
				return LangObject.getString(LangID, "SDE_CANNOT_READ_CLONING");

			string destHTTPAddress;
			string response = "";

			DisplayDevice ddev = new DisplayDevice( GS );
			bool useXRX;
			destHTTPAddress = ddev.determineHttpHostnameAndPort( printerID, out useXRX );
			if( destHTTPAddress.Length == 0 )
			{
				return LangObject.getString(LangID, "SDE_CLONING_FAILED_CANNOT");
			}

			string data = cloneDataset.cloneSettings[0].data;
			string url = cloneDataset.cloneSettings[0].targetURL;

			HttpStatusCode status;
			ClonePhaserHttp cloneHTTP = new ClonePhaserHttp();
            cloneHTTP.sendData( data, url, destHTTPAddress, useXRX, username, password, out status  );
				
			if( status != HttpStatusCode.OK )
			{
				return GetErrorString( status );
			}
			return "";
		}

		/// <summary>
		/// 401 and 403 both map to access denied. Other codes add the numeric status, for example
		/// 500, to the message.
		/// </summary>
		private string GetErrorString( HttpStatusCode status )
		{
			string retVal = "";
			switch( status )
			{
				case HttpStatusCode.OK:
					retVal = "";
					break;
				case HttpStatusCode.Unauthorized:
				case HttpStatusCode.Forbidden:
					retVal = LangObject.getString(LangID, "SDE_ACCESS_DENIED");
					break;
				case HttpStatusCode.NotFound:
					retVal = LangObject.getString(LangID, "SDE_CANNOT_READ_CLONING");
					retVal += " " + getString("SDE_SELECTED_PRINTER_DOES1");
					break;
				default:
					retVal = LangObject.getString(LangID, "SDE_CANNOT_READ_CLONING");
					retVal += " " + string.Format(LangObject.getString(LangID, "SDE_HTTP_ERROR_FMTSTR"), (int)status );
					break;
			}
			return retVal;
		}
		/// <summary>
		/// Reads from printer and creates a 'in memory' clone file
		/// </summary>
		/// <param name="nPrinterID">Printer ID</param>
		public void InitializeCloneSettings( int nPrinterID )
		{
			DeviceDB deviceDB = new DeviceDB(GS.Dsn);
			using(IDataReader rdr = deviceDB.getDeviceByPrinterID(nPrinterID))
			{
				if(rdr.Read())
				{
					cloneDataset = new cloneDS();
					string model = getDBString( rdr, "p_model" );
					string sysObjectID = getDBString( rdr, "p_sysObjectID" );
					cloneDataset.cloneSettings.AddcloneSettingsRow( "", "", model, sysObjectID, "" );
				}
			}
		}

		/// <summary>
		/// Reads existing clone file
		/// </summary>
		/// <param name="strFileName">File Name</param>
		public void InitializeCloneSettings( string strFileName )
		{
			cloneDataset = new cloneDS();
			cloneDataset.ReadXml( strFileName );
		}


		/// <summary>
		/// Trims a long OID to its first nCount+1 segments: 13 normally, or 12 for the two listed
		/// OIDs. IDs with 13 or fewer segments are returned unchanged. For example, a 15-segment ID
		/// keeps segments 0 to 12.
		/// </summary>
		public string sysObjectID
		{
			get
			{
				if( cloneDataset == null || cloneDataset.cloneSettings.Rows.Count == 0 )
					return "";
				string sysObjectID = cloneDataset.cloneSettings[0].sourceSysObjectID;
				int		nCount = 12;
                // Need to check for 5.2 and 3.3 (can't be a standard rule though.)
				if( sysObjectID == "1.3.6.1.4.1.253.8.62.1.19.6.2.2" || sysObjectID == "1.3.6.1.4.1.253.8.62.1.19.6.3.2")
				{
					nCount = 11;
				}
                            
				string[]			arrSysObjectID;
				arrSysObjectID = sysObjectID.Split( new char[] { '.' } );

				if (arrSysObjectID.Length > 13)
				{
					string truncatedOid = "";
					for( int i=0; i <= nCount; i++ )
					{
						if(i > 0) truncatedOid += ".";
						truncatedOid += arrSysObjectID[i];
					}
					return truncatedOid;
				}
				return sysObjectID;
			}
		}
        #endregion Properties
	}
}
