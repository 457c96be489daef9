using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.DotNetLib;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for InstallSettings.
	/// </summary>
	[Serializable] 
	public class InstallSettings
	{
		private DataTable m_printerTypeRepeaterTable;

		private Obrefen.DotNetLib.Print.OSType m_localOSType = Obrefen.DotNetLib.Print.OSType.UNKNOWN;

		private DataSet m_printerListDataSet = new DataSet();


		public InstallSettings() 
		{
			
		}

		/// <summary>
		/// Queried once on first read and cached. UNKNOWN marks "not yet queried", so a lookup that
		/// yields UNKNOWN is repeated on every read.
		/// </summary>
		public Obrefen.DotNetLib.Print.OSType LocalOSType 
		{
			get
			{
				if (m_localOSType == Obrefen.DotNetLib.Print.OSType.UNKNOWN)
				{
					Obrefen.DotNetLib.Print.PrintServer xrxPrintServer = new Obrefen.DotNetLib.Print.PrintServer();
					xrxPrintServer.GetOperatingSystem("", out m_localOSType);
				}
				
				return m_localOSType;
			}
		}


		/// <summary>
		/// Not cached: on WIN_XP32 the signing policy is queried on every read.
		/// </summary>
		public bool LocalOSRequiresSignedDrivers 
		{
			get 
			{
				// Later operating systems always require signed drivers.
				if (LocalOSType >= Obrefen.DotNetLib.Print.OSType.WIN_XP64)
					return true;

				// Determine if the local NT Driver Signing Policy requires
				// (a signed driver) or returns warnings (for unsigned).
				else if (LocalOSType == Obrefen.DotNetLib.Print.OSType.WIN_XP32)
				{
					Obrefen.DotNetLib.Print.DriverSigningPolicyType DSP = Obrefen.DotNetLib.Print.DriverSigningPolicyType.Ignore;
					Obrefen.DotNetLib.Print.PrintServer xrxPrintServer = new Obrefen.DotNetLib.Print.PrintServer();

					xrxPrintServer.GetDriverSigningPolicy("", out DSP);

					return (DSP >= Obrefen.DotNetLib.Print.DriverSigningPolicyType.Warn);
				}
				// Return false at this point;
				return false;
			}
		}
			
		public DataTable PrinterTypeRepeaterTable
		{
			get { return m_printerTypeRepeaterTable; }
			set { m_printerTypeRepeaterTable = value; }
		}

		/// <summary>
		/// A list of datatables as a DataSet.  The tables Primary key is the printerID.
		/// The list is formed by list is formed by runQueryListOnload().
		/// </summary>
		public DataSet PrinterListDataSet
		{
			get { return m_printerListDataSet; }
			set { m_printerListDataSet = value; }
		}


		/// <summary>
		/// Find a datarow by searching in the printer list DataSet.
		/// </summary>
		/// <param name="printerID">The printerid of the data row to be found.</param>
		/// <returns></returns>
		public DataRow GetPrinterListRowForPrinter( string printerID )
		{
			// Tables are searched in order and the first match wins; the result is null when no
			// table has the ID. Rows.Find throws MissingPrimaryKeyException for a table without a
			// primary key.
			DataRow row = null;

			foreach ( DataTable table in m_printerListDataSet.Tables )
			{
				row = table.Rows.Find( printerID );
				if (row != null)
				{
					// Found the row
					break;
				}
			}

			return	row;
		}

	} // end class InstallSettings
} // end namespace
