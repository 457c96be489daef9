using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;            //  file access for deleting tlb
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for Installer1.
	/// </summary>
	[RunInstaller(true)]
	public class Installer1 : System.Configuration.Install.Installer
	{

		/// <summary>
		/// Each flag switches one setup step on. Rollback and Uninstall test the same flags so they
		/// undo only the steps Install took.
		/// </summary>
		private const bool gac = true;
		private const bool tlb = true;
		private const bool interop = true;

		/// <summary>
		/// PreserveSig=false turns a failing HRESULT into an exception, so a missing or unreadable
		/// .tlb file throws instead of returning null.
		/// </summary>
		[DllImport("oleaut32.dll", CharSet=CharSet.Unicode, PreserveSig=false, SetLastError=true)]
		internal static extern UCOMITypeLib LoadTypeLibEx(string szFile, REGKIND regkind);

		[DllImport("oleaut32.dll", CharSet=CharSet.Unicode, PreserveSig=false, SetLastError=true)]
		internal static extern void UnRegisterTypeLib(ref Guid libID, short wVerMajor, short wVerMinor, int lcid, SYSKIND syskind);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Installer1()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Steps run in order: global assembly cache, then COM registration, then type library
		/// export and registration. Any exception thrown here makes the installer framework call
		/// Rollback.
		/// </summary>
		public override void Install(IDictionary mySavedState)
		{
			base.Install(mySavedState);		  // Call installlation of Base-Class

			if(gac)
			{
				// A non-zero result is a failure code. Throwing aborts setup so that Rollback
				// runs.
				int r	  = FusionInstall.AddAssemblyToCache(System.Reflection.Assembly.GetExecutingAssembly().Location);
				if(r != 0)
				{
					throw new System.ApplicationException("FusionInstall.AddAssemblyToCache("+System.Reflection.Assembly.GetExecutingAssembly().Location+") failed: "+r);
				}
			}
			if(interop)
			{
				RegistrationServices r = new RegistrationServices();
				if(!r.RegisterAssembly(System.Reflection.Assembly.GetExecutingAssembly(), AssemblyRegistrationFlags.None))
				{
					throw new System.ApplicationException("RegisterAssembly("+System.Reflection.Assembly.GetExecutingAssembly().Location+") failed.");
				}
			}
			if(tlb)
			{
				UCOMICreateITypeLib createTypeLib = GenerateTLBFromAsm(System.Reflection.Assembly.GetExecutingAssembly().Location);
				RegisterTypeLib(GetTlbFileName());
			}
		}

		/// <summary>
		/// Failures here are only written to the console, so the remaining undo steps still run.
		/// </summary>
		public override void Rollback(IDictionary mySavedState)
		{
			base.Rollback(mySavedState);

			RegistrationServices r = new RegistrationServices();

			if(gac)
			{
				if(FusionInstall.RemoveAssemblyFromCache(System.Reflection.Assembly.GetExecutingAssembly().FullName) != 0)
					Console.WriteLine("FusionInstall.RemoveAssemblyFromCache("+System.Reflection.Assembly.GetExecutingAssembly().FullName+") failed.");
			}

			if(interop)
			{
				if(!r.UnregisterAssembly(System.Reflection.Assembly.GetExecutingAssembly()))
				
					Console.WriteLine("UnregisterAssembly("+System.Reflection.Assembly.GetExecutingAssembly().Location+") failed.");
			}

			if(tlb)
			{
				string tlbName = GetTlbFileName();
				// The type library file is read to find its GUID and version, so unregistering
				// must happen before the file is deleted.
				UnregisterTypeLib(tlbName);
				// A failed delete is logged and swallowed. The file is left behind rather than
				// stopping the undo.
				try
				{
					if (File.Exists(tlbName))
						File.Delete(tlbName);
				}
				catch (System.ArgumentException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}
				catch (IOException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}

				catch (System.NotSupportedException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}
				catch (UnauthorizedAccessException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}
			}

		}

		/// <summary>
		/// With no saved state nothing is undone; only a message is printed.
		/// </summary>
		public override void Uninstall(IDictionary mySavedState)
		{
			// Check if Installation Contenir is valid
			if(mySavedState == null)
			{

				Console.WriteLine("Uninstallation Error !");
			}


			 else 
			{

			base.Uninstall(mySavedState);
			
			RegistrationServices r = new RegistrationServices();

			if(interop)
			{
				if(!r.UnregisterAssembly(System.Reflection.Assembly.GetExecutingAssembly()))
				{
					Console.WriteLine("UnregisterAssembly("+System.Reflection.Assembly.GetExecutingAssembly().Location+") failed.");
				}
			}

			if(tlb)
			{
				string tlbName = GetTlbFileName();
				UnregisterTypeLib(tlbName);
				try
				{
					if (File.Exists(tlbName))
						File.Delete(tlbName);
				}
				catch (System.ArgumentException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}
				catch (IOException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}

				catch (System.NotSupportedException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}
				catch (UnauthorizedAccessException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}
			}

			// The cache entry is removed by full display name, after COM and type library
			// unregistration. A non-zero result is only printed.
			int fusResult = FusionInstall.RemoveAssemblyFromCache(System.Reflection.Assembly.GetExecutingAssembly().FullName);
			if(fusResult != 0)
			{
				Console.WriteLine("FusionInstall.RemoveAssemblyFromCache("+System.Reflection.Assembly.GetExecutingAssembly().FullName+") failed: "+fusResult);
			}



			} //end else

		}

		/// <summary>
		/// Replaces the extension of the assembly path with .tlb, e.g. C:\App\Lib.dll gives
		/// C:\App\Lib.tlb. A path with no '.' makes LastIndexOf return -1 and Substring throw.
		/// </summary>
		private string GetTlbFileName()
		{
			string s;
			s = System.Reflection.Assembly.GetExecutingAssembly().Location.Substring(0, System.Reflection.Assembly.GetExecutingAssembly().Location.LastIndexOf('.'));
			return s + ".tlb";
		}
		/// <summary>
		/// REGKIND_REGISTER registers the library as a side effect of loading it.
		/// </summary>
		private void RegisterTypeLib(string fileName)
		{
			// load the TypeLib
			UCOMITypeLib typeLib = LoadTypeLibEx(fileName, REGKIND.REGKIND_REGISTER);
		}
		/// <summary>
		/// REGKIND_NONE loads without registering. It is used only to read the GUID, version,
		/// locale and platform that UnRegisterTypeLib needs.
		/// </summary>
		private void UnregisterTypeLib(string fileName)
		{
			// Load the type lib;
			UCOMITypeLib typeLib = LoadTypeLibEx(fileName, REGKIND.REGKIND_NONE);

			// Grab the attribute structure describing the type lib
			IntPtr pLibAttr;
			typeLib.GetLibAttr(out pLibAttr);
			TLIBATTR libAttr = (TLIBATTR) Marshal.PtrToStructure(pLibAttr, typeof(TLIBATTR));

			// Unregister the TypeLib
			UnRegisterTypeLib(ref libAttr.guid, 
				(short) libAttr.wMajorVerNum, 
				(short) libAttr.wMinorVerNum, 
				libAttr.lcid, 
				libAttr.syskind);
		}
		/// <summary>
		/// Exports the assembly at fileName as a type library and writes it with SaveAllChanges.
		/// Every failure, including the save error, is rethrown wrapped with the file name. COM
		/// save errors carry the HRESULT as lowercase hex.
		/// </summary>
		internal static UCOMICreateITypeLib GenerateTLBFromAsm(string fileName)
		{
			UCOMICreateITypeLib typeLib = null;
			ConversionEventHandler eventHandler = new ConversionEventHandler();

			Assembly asm = Assembly.LoadFrom(fileName);
			try 
			{
				String typeLibName = Path.ChangeExtension(fileName, ".tlb");
				ITypeLibConverter converter = new TypeLibConverter();
				typeLib = (UCOMICreateITypeLib)converter.ConvertAssemblyToTypeLib(asm, typeLibName, TypeLibExporterFlags.None, eventHandler);
				try
				{
					typeLib.SaveAllChanges();
				}
				catch (COMException e)
				{
					throw new Exception("Error saving the type lib for:" + typeLibName + " : " + e.ErrorCode.ToString("x"));
				}
			}
			catch (Exception e) 
			{
				throw new Exception("Error converting assembly: " + fileName + " : " + e);
			}
			return typeLib;
		} 


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	} // end class Installer1

	/// <summary>
	/// Deriving from MarshalByRefObject lets an instance living in another application domain be
	/// called through a proxy, so the LoadFrom load happens in that domain.
	/// </summary>
	internal class FusionHelper : System.MarshalByRefObject
	{
		internal string FullAssemblyName(string assemblyfile)
		{
			System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(assemblyfile);
			return asm.FullName;
		}
	}

	// This class is used when calling the ITypeLibConverter.ConvertAssemblyToTypeLib method.
	internal class ConversionEventHandler : ITypeLibExporterNotifySink 
	{
		/// <summary>
		/// Exporter warnings and notices are ignored.
		/// </summary>
		public void ReportEvent(ExporterEventKind eventKind, int eventCode, string eventMsg) 
		{} //end ReportEvent

		/// <summary>
		/// Called when the exported assembly references another assembly. That assembly is exported
		/// too, recursively, and a null reference throws.
		/// </summary>
		public Object ResolveRef(Assembly asm) 
		{
			if(asm == null)
				throw new ArgumentNullException();
			return Installer1.GenerateTLBFromAsm(asm.Location);
		} //end ResolveRef
	} //end ConversionEventHandler
} // End Namespace
