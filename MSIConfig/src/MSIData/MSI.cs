using System;
using System.Runtime.InteropServices;
using System.IO;
using Support;

using MsiInterop=WindowsInstaller;	// Interop MSI reference
using System.Windows.Forms;



namespace MSIData
{
	/// <summary>
	/// Opens an installer file through the COM wrapper and refuses Import and Commit when opened
	/// read only.
	/// </summary>
	public class MSI
	{
		public MSI()
		{
		}

		#region Open(string PathFile, bool ReadOnly) : void
		public void Open(string PathFile, bool ReadOnly)
		{
			Log.CurrentLog.Output("PathFile="+PathFile.ToString());
			Log.CurrentLog.Output("ReadOnly="+ReadOnly.ToString());
			this.readOnly = ReadOnly;
			MSIFile = PathFile;
			tMSI = new WindowsInstallerInteropWrapper();
			tMSI.Open(PathFile, ReadOnly);
			isClosed = false;
		}
		#endregion

		#region Export(string Folder, string Table) : void
		public void Export(string Folder, string Table)
		{
			Log.CurrentLog.Output("Folder="+Folder.ToString());
			Log.CurrentLog.Output("Table="+Table.ToString());
			tMSI.Export(Table, Folder, Table+".idt");
		}
		#endregion

		#region Import(string Folder, string Table) : void
		public void Import(string Folder, string Table)
		{
			Log.CurrentLog.Output("Folder="+Folder.ToString());
			Log.CurrentLog.Output("Table="+Table.ToString());

			if(readOnly)
				throw(new ApplicationException("Cannot import when file was opened read only."));

			tMSI.Import(Folder, Table+".idt");
		}
		#endregion

		#region Commit() : void
		public void Commit()
		{
			Log.CurrentLog.Output("MSIData.MSI public void Commit()");
			if(readOnly)
				throw(new ApplicationException("Cannot import when file was opened read only."));

			tMSI.Commit();
		}
		#endregion

		#region Close() : bool
		/// <summary>
		/// After closing, the file is reopened read only and closed again as a check; if it cannot
		/// be opened the error is reported as a corrupted installer. Calling this twice returns
		/// true without touching the file.
		/// </summary>
		public bool Close()
		{
			bool status=false ;
			Log.CurrentLog.Output("MSIData.MSI public bool Close()");
			if (isClosed==true)
				return true;
			// Close me.
			tMSI.Close();

			try
			{
				// get a reference to the file
				tMSI = new WindowsInstallerInteropWrapper();
				tMSI.Open(MSIFile, true);
				tMSI.Close();
			}
			catch(Exception)
			{
				// MSI must of got corrupted return exception
				throw(new Exception("Installer MSI Corrupted"));
			}
			status=true;
			isClosed = true;
			Log.CurrentLog.Output("status="+status.ToString());

			return status;
		}
		#endregion

		#region readOnly : bool (read only property)
		public bool ReadOnly { get { return readOnly; } }
		#endregion


		#region Implementation
		WindowsInstallerInteropWrapper tMSI;
		string MSIFile;
		bool readOnly = false;
		bool isClosed = true;
		#endregion
	}

	#region class WindowsInstallerInteropWrapper
	class WindowsInstallerInteropWrapper
	{
		#region Constructor
		public WindowsInstallerInteropWrapper()
		{
		}
		#endregion

		#region Open(string PathFile, bool ReadOnly) : void
		/// <summary>
		/// Direct mode writes changes straight to the file; read-only mode allows no changes. Any
		/// open failure becomes UnauthorizedAccessException when the file exists, else
		/// FileNotFoundException.
		/// </summary>
		public void Open(string PathFile, bool ReadOnly)
		{
			Log.CurrentLog.Output("PathFile="+PathFile.ToString());
			Log.CurrentLog.Output("ReadOnly="+ReadOnly.ToString());
			tIns = new MsiInterop.Installer();

			try
			{
				// open database
				if(false == ReadOnly)
				{
					tDb = tIns.OpenDatabase(PathFile,
						MsiInterop.MsiOpenDatabaseMode.msiOpenDatabaseModeDirect);
				}
				else
				{
					tDb = tIns.OpenDatabase(PathFile,
						MsiInterop.MsiOpenDatabaseMode.msiOpenDatabaseModeReadOnly);
				}
			}
			catch(Exception)
			{
				// probably file also is missing or is read only
				if(File.Exists(PathFile))
					throw new UnauthorizedAccessException(PathFile);
				else
					throw new FileNotFoundException(PathFile);
				
			}
		}
		#endregion

		#region Export(string Table, string Folder, string File) : void
		public void Export(string Table, string Folder, string File)
		{
			Log.CurrentLog.Output("Table="+Table.ToString());
			Log.CurrentLog.Output("Folder="+Folder.ToString());
			Log.CurrentLog.Output("File="+File.ToString());
			tDb.Export(Table, Folder, File);
		}
		#endregion

		#region Import(string Folder, string File) : void
		public void Import(string Folder, string File)
		{
			Log.CurrentLog.Output("Folder="+Folder.ToString());
			Log.CurrentLog.Output("File="+File.ToString());
			tDb.Import(Folder, File);
		}
		#endregion

		#region Commit() : void
		public void Commit()
		{
			Log.CurrentLog.Output("public void Commit()");
			tDb.Commit();
		}
		#endregion

		#region Close() : void
		/// <summary>
		/// Releases the COM database object so the file is let go before it is reopened (the
		/// Windows Installer stand-in's database is a plain object, which holds no file open).
		/// </summary>
		public void Close()
		{
			if (Marshal.IsComObject(tDb)) Marshal.ReleaseComObject(tDb);
			tDb = null;
			tIns = null;
		}
		#endregion



		#region Implementation
		MsiInterop.Installer tIns;
		MsiInterop.Database tDb;
		#endregion
	}
	#endregion

}
