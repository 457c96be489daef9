using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.InstallActions;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.Core.StringResolver;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Parameters.PropertyBank;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
	/// <summary>
	/// Checks the VCRedist class.
	/// </summary>
	public class VCRedist : LoggingClass
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VCRedist"/> class.
		/// </summary>	
		public VCRedist()
		{
		}

		/// <summary>
		/// VC2008Redist Class.
		/// </summary>
		public static class VC2008Redist
		{
			/// <summary>
			/// Requires the vc2008 redistx86 SP1 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2008 SP1 (x86)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2008Redistx86SP1Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				// The detection method is passed as a delegate, so RequireGenericProductInstalled
				// decides whether and how to show an error using the given product name.
				return (Standard.RequireGenericProductInstalled(IsVC2008Redistx86SP1Installed, "Microsoft Visual C++ 2008 SP1 Redistributable (x86)", DisplayError, parentWindow));
			}

			/// <summary>
			/// Requires the vc2008 redistx64 SP1 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2008 SP1 (x64)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2008Redistx64SP1Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2008Redistx64SP1Installed, "Microsoft Visual C++ 2008 SP1 Redistributable (x64)", DisplayError, parentWindow));
			}

			/// <summary>
			/// Determines whether [is vc2008 redistx86 SP1 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2008 redistx86 SP1 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2008Redistx86SP1Installed()
			{
				LoggingClass.logger.Output("[IsVC2008Redistx86SP1Installed]");
				try
				{
                    // The 2008 SP1 runtime is detected by its Windows Installer product code, not
                    // the registry. Only INSTALLSTATE_DEFAULT, meaning installed for the current
                    // context, counts as present.
                    if(MSI.MsiQueryProductState("{9A25302D-30C0-39D9-BD6F-21E6EC160475}") == MSI.INSTALLSTATE.INSTALLSTATE_DEFAULT)
					{
						logger.Output("VC 2008 redist (x86) SP1 is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2008 redist (x86) SP1 is not installed");
					}
				}
				catch (Exception ex)
				{
					// Any exception from the MSI query is logged and reported as not installed, so
					// callers only ever see true or false.
					logger.OutputError("IsVC2008Redistx86SP1Installed(Exception)" + ex.Message);
				}
				return false;
			}

			/// <summary>
			/// Determines whether [is vc2008 redistx64 SP1 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2008 redistx64 SP1 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2008Redistx64SP1Installed()
			{
				LoggingClass.logger.Output("[IsVC2008Redistx64SP1Installed]");
				try
				{
                    // Same product-state check as the x86 variant, with the x64 product code. Any
                    // other state, including advertised or absent, reports false.
                    if (MSI.MsiQueryProductState("{8220EEFE-38CD-377E-8595-13398D740ACE}") == MSI.INSTALLSTATE.INSTALLSTATE_DEFAULT)
					{
						logger.Output("VC 2008 redist (x64) SP1 is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2008 redist (x64) SP1 is not installed");
					}
				}
				catch (Exception ex)
				{
					logger.OutputError("IsVC2008Redistx64SP1Installed(Exception)" + ex.Message);
				}
				return false;
			}
		}


		/// <summary>
		/// VC2010Redist Class.
		/// </summary>
		public static class VC2010Redist
		{
			/// <summary>
			/// Requires the vc2010 redistx86 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2010 (x86)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2010Redistx86Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2010Redistx86Installed, "Microsoft Visual C++ 2010 Redistributable (x86)", DisplayError, parentWindow));
			}

			/// <summary>
			/// Requires the vc2010 redistx64 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2010 (x64)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2010Redistx64Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2010Redistx64Installed, "Microsoft Visual C++ 2010 Redistributable (x64)", DisplayError, parentWindow));
			}

			/// <summary>
			/// Determines whether [is vc2010 redistx86 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2010 redistx86 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2010Redistx86Installed()
			{
				LoggingClass.logger.Output("[IsVC2010Redistx86Installed]");
				string valueInstalled = "";
				try
				{
					// The 2010 runtime records itself under VCRedist, not Runtimes like 2012 and
					// later, so the path differs from the other versions.
					RegistryKey vc2010x86RegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\10.0\VC\VCRedist\x86");
					object valueInstalledObj = null;
					if (vc2010x86RegKey != null)
					{
						valueInstalledObj = vc2010x86RegKey.GetValue("Installed");
					}
					if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
					logger.Output(@"SOFTWARE\Microsoft\VisualStudio\10.0\VC\VCRedist\x86 (Installed) = " + valueInstalled);
					// The registry value may be a DWORD or a string. ToString() and Trim() let
					// both 1 and " 1 " match, while a missing key or value leaves "" and reports
					// not installed.
					if (valueInstalled.Trim() == "1")
					{
						logger.Output("VC 2010 redist (x86) is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2010 redist (x86) is not installed");
					}
				}
				catch (Exception ex)
				{
					logger.OutputError("IsVC2010Redistx86Installed(Exception)" + ex.Message);
				}
				return false;
			}

			/// <summary>
			/// Determines whether [is vc2010 redistx64 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2010 redistx64 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2010Redistx64Installed()
			{
				LoggingClass.logger.Output("[IsVC2010Redistx64Installed]");
				string valueInstalled = "";
				try
				{
					RegistryKey vc2010x64RegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\10.0\VC\VCRedist\x64");
					object valueInstalledObj = null;
					if (vc2010x64RegKey != null)
					{
						valueInstalledObj = vc2010x64RegKey.GetValue("Installed"); 
					}
					if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
					logger.Output(@"SOFTWARE\Microsoft\VisualStudio\10.0\VC\VCRedist\x64 (Installed) = " + valueInstalled);
					if (valueInstalled.Trim() == "1")
					{
						logger.Output("VC 2010 redist (x64) is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2010 redist (x64) is not installed");
					}
				}
				catch (Exception ex)
				{
					logger.OutputError("IsVC2010Redistx64Installed(Exception)" + ex.Message);
				}
				return false;
			}
		}

		/// <summary>
		/// VCRedist.VC2012Redist Class.
		/// </summary>
		public static class VC2012Redist
		{
			/// <summary>
			/// Requires the vc2012 redistx86 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2012 (x86)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2012Redistx86Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2012Redistx86Installed, "Microsoft Visual C++ 2012 Redistributable (x86)", DisplayError, parentWindow));
			}

			/// <summary>
			/// Requires the vc2012 redistx64 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2012 (x64)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2012Redistx64Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2012Redistx64Installed, "Microsoft Visual C++ 2012 Redistributable (x64)", DisplayError, parentWindow));
			}


			/// <summary>
			/// Requires the vc2012 redist installed. Either x86 or x64
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is vc2012 redist installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2012RedistInstalled(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2012RedistInstalled, "Microsoft Visual C++ 2012 Redistributable", DisplayError, parentWindow));
			}

			/// <summary>
			/// Determines whether [is vc2012 redistx86 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2012 redistx86 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2012Redistx86Installed()
			{
				LoggingClass.logger.Output("[IsVC2012Redistx64Installed]");
				string valueInstalled = "";
				try
				{
					// From 2012 on, the runtime key lives under VC\Runtimes with the Visual Studio
					// version number, here 11.0.
					RegistryKey vc2010x86RegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\11.0\VC\Runtimes\x86");
					object valueInstalledObj = null;
					if (vc2010x86RegKey != null)
					{
						valueInstalledObj = vc2010x86RegKey.GetValue("Installed");
					}
					if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
					logger.Output(@"SOFTWARE\Microsoft\VisualStudio\11.0\VC\Runtimes\x86 (Installed) = " + valueInstalled);
					if (valueInstalled.Trim() == "1")
					{
						logger.Output("VC 2012 redist (x86) is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2012 redist (x86) is not installed");
					}
				}
				catch (Exception ex)
				{
					logger.OutputError("VC2013Redistx64Check(Exception)" + ex.Message);
				}
				return false;
			}

			/// <summary>
			/// Determines whether [is vc2012 redistx64 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2012 redistx64 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2012Redistx64Installed()
			{
				LoggingClass.logger.Output("[IsVC2012Redistx64Installed]");
				string valueInstalled = "";
				try
				{
					RegistryKey vc2010x64RegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\11.0\VC\Runtimes\x64");
					object valueInstalledObj = null;
					if (vc2010x64RegKey != null)
					{
						valueInstalledObj = vc2010x64RegKey.GetValue("Installed");
					}
					if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
					logger.Output(@"SOFTWARE\Microsoft\VisualStudio\11.0\VC\Runtimes\x64 (Installed) = " + valueInstalled);
					if (valueInstalled.Trim() == "1")
					{
						logger.Output("VC 2012 redist (x64) is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2012 redist (x64) is not installed");
					}
				}
				catch (Exception ex)
				{
					logger.OutputError("VC2012Redistx64Check(Exception)" + ex.Message);
				}
				return false;
			}

			/// <summary>
			/// Determines whether [is vc2012 redist installed]. Either x86 or x64
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2012 redist installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2012RedistInstalled()
			{
				LoggingClass.logger.Output("[IsVC2012RedistInstalled]");
				try
				{
					// The check short-circuits: when x86 is present, the x64 key is never read.
					// Either architecture alone satisfies this check.
					if (IsVC2012Redistx86Installed() || IsVC2012Redistx64Installed()) return true;
				}
				catch (Exception ex)
				{
					logger.OutputError("VC2012RedistCheck(Exception)" + ex.Message);
				}
				return false;
			}
            
		}

		/// <summary>
		/// VCRedist.VC2013Redist Class.
		/// </summary>
		public static class VC2013Redist
		{
			/// <summary>
			/// Requires the vc2013 redistx86 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2013 (x86)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2013Redistx86Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2013Redistx86Installed, "Microsoft Visual C++ 2013 Redistributable (x86)", DisplayError, parentWindow));
			}

			/// <summary>
			/// Requires the vc2013 redistx64 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2013 (x64)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2013Redistx64Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2013Redistx64Installed, "Microsoft Visual C++ 2013 Redistributable (x64)", DisplayError, parentWindow));
			}


			/// <summary>
			/// Requires the vc2013 redist installed. Either x86 or x64
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is vc2013 redist installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2013RedistInstalled(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2013RedistInstalled, "Microsoft Visual C++ 2013 Redistributable", DisplayError, parentWindow));
			}

			/// <summary>
			/// Determines whether [is vc2013 redistx86 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2013 redistx86 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2013Redistx86Installed()
			{
				LoggingClass.logger.Output("[IsVC2013Redistx64Installed]");
				string valueInstalled = "";
				try
				{
					RegistryKey vc2010x86RegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\12.0\VC\Runtimes\x86");
					object valueInstalledObj = null;
					if (vc2010x86RegKey != null)
					{
						valueInstalledObj = vc2010x86RegKey.GetValue("Installed");
					}
					if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
					logger.Output(@"SOFTWARE\Microsoft\VisualStudio\12.0\VC\Runtimes\x86 (Installed) = " + valueInstalled);
					if (valueInstalled.Trim() == "1")
					{
						logger.Output("VC 2013 redist (x86) is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2013 redist (x86) is not installed");
					}
				}
				catch (Exception ex)
				{
					logger.OutputError("VC2013Redistx64Check(Exception)" + ex.Message);
				}
				return false;
			}

			/// <summary>
			/// Determines whether [is vc2013 redistx64 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2013 redistx64 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2013Redistx64Installed()
			{
				LoggingClass.logger.Output("[IsVC2013Redistx64Installed]");
				string valueInstalled = "";
				try
				{
					RegistryKey vc2010x64RegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\12.0\VC\Runtimes\x64");
					object valueInstalledObj = null;
					if (vc2010x64RegKey != null)
					{
						valueInstalledObj = vc2010x64RegKey.GetValue("Installed");
					}
					if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
					logger.Output(@"SOFTWARE\Microsoft\VisualStudio\12.0\VC\Runtimes\x64 (Installed) = " + valueInstalled);
					if (valueInstalled.Trim() == "1")
					{
						logger.Output("VC 2013 redist (x64) is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2013 redist (x64) is not installed");
					}
				}
				catch (Exception ex)
				{
					logger.OutputError("VC2013Redistx64Check(Exception)" + ex.Message);
				}
				return false;
			}

			/// <summary>
			/// Determines whether [is vc2013 redist installed]. Either x86 or x64
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2013 redist installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2013RedistInstalled()
			{
				LoggingClass.logger.Output("[IsVC2013RedistInstalled]");
				try
				{
					// Either architecture satisfies the check, and x64 is not read when x86 is
					// already installed.
					if (IsVC2013Redistx86Installed() || IsVC2013Redistx64Installed()) return true;
				}
				catch (Exception ex)
				{
					logger.OutputError("VC2013RedistCheck(Exception)" + ex.Message);
				}
				return false;
			}
		}


		/// <summary>
		/// VCRedist.VC2015Redist Class.
		/// </summary>
		public static class VC2015Redist
		{
			/// <summary>
			/// Requires the Visual C++ 2015 Redist x86 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2015 (x86)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2015Redistx86Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2015Redistx86Installed, "Microsoft Visual C++ 2015 Redistributable (x86)", DisplayError, parentWindow));
			}

			/// <summary>
			/// Requires the Visual C++ 2015 Redist x64 installed.
			/// </summary>
			/// <param name="DisplayError">if set to <c>true</c> [display error].</param>
			/// <param name="parentWindow">The parent window.</param>
			/// <returns>
			///   <c>true</c> if [is Visual C++ 2015 (x64)] [the specified display error]; otherwise, <c>false</c>.
			/// </returns>
			public static bool RequireVC2015Redistx64Installed(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2015Redistx64Installed, "Microsoft Visual C++ 2015 Redistributable (x64)", DisplayError, parentWindow));
			}

            public static bool RequireVC2015RedistUpdate3x86Installed(bool DisplayError, IWin32Window parentWindow = null)
            {
                // Unlike RequireVC2015Redistx86Installed, this also needs the Version entry to
                // reach the Update 3 threshold. A plain 2015 install can pass the other check and
                // fail this one.
                return (Standard.RequireGenericProductInstalled(IsVC2015RedistUpdate3x86Installed, "Microsoft Visual C++ 2015 Redistributable Update 3 (x86)", DisplayError, parentWindow));
            }

            public static bool RequireVC2015RedistUpdate3x64Installed(bool DisplayError, IWin32Window parentWindow = null)
            {
                return (Standard.RequireGenericProductInstalled(IsVC2015RedistUpdate3x64Installed, "Microsoft Visual C++ 2015 Redistributable Update 3 (x64)", DisplayError, parentWindow));
            }


            /// <summary>
            /// Requires the Visual C++ 2015 Redist installed. Either x86 or x64
            /// </summary>
            /// <param name="DisplayError">if set to <c>true</c> [display error].</param>
            /// <param name="parentWindow">The parent window.</param>
            /// <returns>
            ///   <c>true</c> if [is vc2015 redist installed]; otherwise, <c>false</c>.
            /// </returns>
            public static bool RequireVC2015RedistInstalled(bool DisplayError, IWin32Window parentWindow = null)
			{
				return (Standard.RequireGenericProductInstalled(IsVC2015RedistInstalled, "Microsoft Visual C++ 2015 Redistributable", DisplayError, parentWindow));
			}

			/// <summary>
			/// Determines whether [is vc2015 redistx86 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2015 redistx86 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2015Redistx86Installed()
			{
				LoggingClass.logger.Output("[IsVC2015Redistx64Installed]");
				string valueInstalled = "";
				try
				{
					// The 14.0 key is shared by the 2015 through 2019 runtimes. A later runtime in
					// that range also sets Installed to "1" here.
					RegistryKey vc2010x86RegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x86");
					object valueInstalledObj = null;
					if (vc2010x86RegKey != null)
					{
						valueInstalledObj = vc2010x86RegKey.GetValue("Installed");
					}
					if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
					logger.Output(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x86 (Installed) = " + valueInstalled);
					if (valueInstalled.Trim() == "1")
					{
						logger.Output("VC 2015 redist (x86) is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2015 redist (x86) is not installed");
					}
				}
				catch (Exception ex)
				{
					logger.OutputError("VC2015Redistx86Check(Exception)" + ex.Message);
				}
				return false;
			}

			/// <summary>
			/// Determines whether [is vc2015 redistx64 installed].
			/// </summary>
			/// <returns>
			///   <c>true</c> if [is vc2015 redistx64 installed]; otherwise, <c>false</c>.
			/// </returns>
			public static bool IsVC2015Redistx64Installed()
			{
				LoggingClass.logger.Output("[IsVC2015Redistx64Installed]");
				string valueInstalled = "";
				try
				{
					RegistryKey vc2010x64RegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x64");
					object valueInstalledObj = null;
					if (vc2010x64RegKey != null)
					{
						valueInstalledObj = vc2010x64RegKey.GetValue("Installed");
					}
					if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
					logger.Output(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x64 (Installed) = " + valueInstalled);
					if (valueInstalled.Trim() == "1")
					{
						logger.Output("VC 2015 redist (x64) is installed");
						return true;
					}
					else
					{
						logger.OutputError("VC 2015 redist (x64) is not installed");
					}
				}
				catch (Exception ex)
				{
					logger.OutputError("VC2015Redistx64Check(Exception)" + ex.Message);
				}
				return false;
			}

            public static bool IsVC2015RedistUpdate3x86Installed()
            {
                LoggingClass.logger.Output("[IsVC2015RedistUpdate3x86Installed]");
                string valueInstalled = "";
                try
                {
                    RegistryKey vc2010x86UpdateRegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x86");
                    object valueInstalledObj = null;
                    Version versionKey = null;
                    string valueVersion = "";
                    if (vc2010x86UpdateRegKey != null)
                    {
                        valueInstalledObj = vc2010x86UpdateRegKey.GetValue("Installed");
                    }
                    if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
                    if (vc2010x86UpdateRegKey != null)
                    {
                        try
                        {
                            valueVersion = vc2010x86UpdateRegKey.GetValue("Version").ToString();
                            // An empty Version string makes the index throw, and a missing value
                            // makes ToString throw. Both are swallowed by the inner catch and
                            // leave versionKey null.
                            if (valueVersion[0] == 'v')
                                valueVersion = valueVersion.Remove(0, 1);
                            versionKey = new Version(valueVersion);
                        }
                        catch
                        {
                            // do nothing
                        }
                    }
                    logger.Output(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x86 (Installed) = " + valueInstalled);
                    logger.Output(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x86 (Version) = " + valueVersion);
                    // Three things are needed: Installed must be "1", a Version must have parsed,
                    // and it must be at least 14.0.24212.0. For example, "v14.0.24215" strips to
                    // 14.0.24215, which passes. A missing Version leaves versionKey null and
                    // fails.
                    if (valueInstalled.Trim() == "1" && versionKey != null && versionKey >= new Version(14, 0, 24212, 0))
                    {
                        logger.Output("VC 2015 redist update 3 (x86) is installed");
                        return true;
                    }
                    else
                    {
                        logger.OutputError("VC 2015 redist update 3 (x86) is not installed");
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputError("VC2015RedistUpdate3x86Check(Exception)" + ex.Message);
                }
                return false;
            }

            public static bool IsVC2015RedistUpdate3x64Installed()
            {
                LoggingClass.logger.Output("[IsVC2015RedistUpdate3x64Installed]");
                string valueInstalled = "";
                try
                {
                    RegistryKey vc2010x64UpdateRegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x64");
                    object valueInstalledObj = null;
                    Version versionKey = null;
                    string valueVersion = "";
                    if (vc2010x64UpdateRegKey != null)
                    {
                        valueInstalledObj = vc2010x64UpdateRegKey.GetValue("Installed");
                    }
                    if (valueInstalledObj != null) valueInstalled = valueInstalledObj.ToString();
                    if (vc2010x64UpdateRegKey != null)
                    {
                        try
                        {
                            valueVersion = vc2010x64UpdateRegKey.GetValue("Version").ToString();
                            // The same "v" stripping as the x86 check. Any read or parse failure
                            // leaves versionKey null.
                            if (valueVersion[0] == 'v')
                                valueVersion = valueVersion.Remove(0, 1);
                            versionKey = new Version(valueVersion);
                        }
                        catch
                        {
                            // do nothing
                        }
                    }
                    logger.Output(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x64 (Installed) = " + valueInstalled);
                    logger.Output(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x64 (Version) = " + valueVersion);
                    // Installed must be "1" and the parsed Version must be at least 14.0.24212.0
                    // for this to report Update 3 as present.
                    if (valueInstalled.Trim() == "1" && versionKey >= new Version(14, 0, 24212, 0))
                    {
                        logger.Output("VC 2015 redist update 3 (x64) is installed");
                        return true;
                    }
                    else
                    {
                        logger.OutputError("VC 2015 redist update 3 (x64) is not installed");
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputError("VC2015RedistUpdate3x64Check(Exception)" + ex.Message);
                }
                return false;
            }


            /// <summary>
            /// Determines whether [is vc2015 redist installed]. Either x86 or x64
            /// </summary>
            /// <returns>
            ///   <c>true</c> if [is vc2015 redist installed]; otherwise, <c>false</c>.
            /// </returns>
            public static bool IsVC2015RedistInstalled()
			{
				LoggingClass.logger.Output("[IsVC2015RedistInstalled]");
				try
				{
					// Either architecture satisfies this. It does not check for Update 3; use the
					// Update3 methods for that.
					if (IsVC2015Redistx86Installed() || IsVC2015Redistx64Installed()) return true;
				}
				catch (Exception ex)
				{
					logger.OutputError("VC2015RedistCheck(Exception)" + ex.Message);
				}
				return false;
			}
		}

        /// <summary>
        /// VC++ 2015-2019 redistributables
        /// </summary>
        public static class Vc20152019
        {
            /// <summary>
            /// Registry subkey that holds the version number of the x86 VC++ redistributables
            /// </summary>
            public static string HklmRegKeyX86 = @"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x86";
            /// <summary>
            /// Registry subkey that holds the version number of the x64 VC++ redistributables
            /// </summary>
            public static string HklmRegKeyX64 = @"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x64";

            /// <summary>
            /// This is the version number of the VC++ redistributable installed on the device for x86.  This is used to determine if installation is necessary.
            /// </summary>
            public static Version InstalledVersionX86 => GetVersionFromRegistry(HklmRegKeyX86);

            /// <summary>
            /// This is the version number of the VC++ redistributable installed on the device for x64.  This is used to determine if installation is necessary.
            /// </summary>
            public static Version InstalledVersionX64 => GetVersionFromRegistry(HklmRegKeyX64);

            /// <summary>
            /// This is the method for getting a Version object from our VC++ installer EXE - it returns null if none can be found
            /// </summary>
            /// <param name="pathToSetupExe">The path to the applicable EXE installer for VC++</param>
            /// <returns></returns>
            public static Version GetVersionFromSetupExe(string pathToSetupExe)
            {
                logger.Output("[VcRedist.Vc20152019.GetVersionFromSetupExe]");
                logger.Output($"{nameof(pathToSetupExe)} = {pathToSetupExe}");

                try
                {
                    // if the path to the setup EXE is not defined, we don't have anything to work with and can exit
                    if (string.IsNullOrWhiteSpace(pathToSetupExe))
                    {
                        logger.OutputError($"No file path was specified.");
                        return null;
                    }

					// ensure the file can be accessed
                    if (!File.Exists(pathToSetupExe))
                    {
                        logger.OutputError($"The specified file does not exist or cannot be accessed: {pathToSetupExe}");
                        return null;
                    }

                    // grab the file version information from the EXE
                    var versionInfo = FileVersionInfo.GetVersionInfo(pathToSetupExe);

                    // ensure the setup exe has a product version - that is what we can use to determine when the installer should be run
                    if (string.IsNullOrEmpty(versionInfo.ProductVersion))
                    {
                        logger.OutputError($"Product version undetermined from file: {pathToSetupExe}");
                        return null;
                    }

                    var productVersion = versionInfo.ProductVersion;
					
					// clean up the version in case the prefix v was placed in front of the actual version number
                    if (productVersion.StartsWith("v"))
                        productVersion = productVersion.Remove(0, 1);

                    // TryParse fails on text such as "14.28.29913.0 (x86)". In that case null is
                    // returned and the install action reports an error instead of guessing.
                    if (!Version.TryParse(productVersion, out Version exeVersion))
                    {
                        logger.OutputError($"Failed to parse a Version object from Product Version String: {productVersion}");
                        return null;
                    }

                    logger.Output($"Detected EXE version: {exeVersion.ToString()}");
					return exeVersion;
                }
                catch (Exception ex)
                {
                    logger.OutputError("[VcRedist.Vc20152019.GetVersionFromSetupExe] Exception: " + ex.Message);
                    return null;
                }
            }

            /// <summary>
            /// This method gets the version used at a location in the registry matching the specified subkey
            /// </summary>
            /// <param name="hklmRegKeyPath">Local Machine registry hive subkey for the key indicating VC++ redist installed</param>
            /// <returns>Returns version number of the redistributable installed at the specified location, or 0.0.0.0 if not found</returns>
            public static Version GetVersionFromRegistry(string hklmRegKeyPath)
            {
                logger.Output("[VcRedist.Vc20152019.GetVersionFromRegistry]");
                logger.Output($"{nameof(hklmRegKeyPath)} = {hklmRegKeyPath}");

                try
                {
                    using (var hklmHive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                    {
                        using (var regKey = hklmHive.OpenSubKey(hklmRegKeyPath, false))
                        {
                            if (regKey == null)
                            {
                                logger.Output($@"Registry Key not found: {hklmHive.Name}\{hklmRegKeyPath} - Return version 0.0.0.0");
                                return Version.Parse("0.0.0.0");
                            }

                            #region Check Value data
                            string regValueData = regKey.GetValue("Version", string.Empty).ToString();
                            if (string.IsNullOrWhiteSpace(regValueData))
                            {
                                logger.Output($@"Registry Value not found: {hklmHive.Name}\{hklmRegKeyPath}\Version - Return version 0.0.0.0");
                                return Version.Parse("0.0.0.0");
                            }
                            // The stored value may start with "v" in either case, for example
                            // "v14.29.30037.00". Lowering first means both "v" and "V" are
                            // stripped before parsing.
                            if (regValueData.ToLowerInvariant().StartsWith("v"))
                                regValueData = regValueData.Remove(0, 1);

                            if (!Version.TryParse(regValueData, out Version regKeyVersion))
                            {
                                logger.Output($@"Failed to parse a Version object from registry value: {hklmHive.Name}\{hklmRegKeyPath}\Version - Return version 0.0.0.0");
                                return Version.Parse("0.0.0.0");
                            }

                            #endregion

                            logger.Output($@"Version parsed from Registry Key '{hklmHive.Name}\{hklmRegKeyPath}\Version' = {regKeyVersion.ToString()}");
                            return regKeyVersion;
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputError("[VcRedist.Vc20152019.GetVersionFromRegistry] Exception: " + ex.Message);
                    logger.OutputImportant("[VcRedist.Vc20152019.GetVersionFromRegistry] Return version: 0.0.0.0");
                    // Every failure, including a denied registry read, is folded into 0.0.0.0. The
                    // caller then treats the runtime as missing and tries to install it.
                    return Version.Parse("0.0.0.0");
                }
            }

            /// <summary>
            /// Determines when the VC++ redists need to be installed based on the available version
            /// </summary>
            /// <param name="x86VersionToInstall">The version to install, based on the distributable to install</param>
            /// <returns>True is returned if the redistributable needs to be installed or over-written. False is returned otherwise.</returns>
            public static bool InstallRequiredX86(Version x86VersionToInstall)
            {
                logger.Output("[VcRedist.Vc20152019.InstallRequiredX86]");
                logger.Output($"{nameof(x86VersionToInstall)} = {x86VersionToInstall}");

                // The installed version is re-read on every call; nothing is cached between
                // checks.
                Version installedVersion = GetVersionFromRegistry(HklmRegKeyX86);

                // if the installed version is lower than the version to install, installation should be run
                if(installedVersion.CompareTo(x86VersionToInstall) < 0)
                {
                    logger.Output($"VC++ 2015-2019 Redistributables (x86) need to be installed. Installed version = {installedVersion}, Version to Install = {x86VersionToInstall}");
                    return true;
                }

                // otherwise return false
                logger.Output($"VC++ 2015-2019 Redistributables (x86) do not need to be installed. Installed version = {installedVersion}, Version to Install = {x86VersionToInstall}");
                return false;
            }

			/// <summary>
			/// Determines when the VC++ redists need to be installed based on the available version
			/// </summary>
			/// <param name="x64VersionToInstall">The version to install, based on the distributable to install</param>
			/// <returns>True is returned if the redistributable needs to be installed or over-written. False is returned otherwise.</returns>
			public static bool InstallRequiredX64(Version x64VersionToInstall)
            {
                logger.Output("[VcRedist.Vc20152019.InstallRequiredX64]");
                logger.Output($"{nameof(x64VersionToInstall)} = {x64VersionToInstall}");

                // The x64 runtime is never required on a 32-bit OS, so the registry is not
                // consulted there at all.
                if (!Environment.Is64BitOperatingSystem)
                {
                    logger.Output("VC++ 2015-2019 Redistributables (x64) do not need to be installed - Operating System is not 64-Bit.");
                    return false;
                }

                Version installedVersion = GetVersionFromRegistry(HklmRegKeyX64);

                // if the installed version is lower than the version to install, installation should be run
                if (installedVersion.CompareTo(x64VersionToInstall) < 0)
                {
                    logger.Output($"VC++ 2015-2019 Redistributables (x64) need to be installed. Installed version = {installedVersion}, Version to Install = {x64VersionToInstall}");
                    return true;
                }

                // otherwise return false
                logger.Output($"VC++ 2015-2019 Redistributables (x64) do not need to be installed. Installed version = {installedVersion}, Version to Install = {x64VersionToInstall}");
                return false;
            }

            /// <summary>
            /// Installs the VC++ 2015-2019 Redistributable - returns the exit code from the process that installs the executable.
            /// </summary>
            /// <param name="pathToSetupExe">Path component to a valid installer EXE</param>
            /// <param name="installTimeout"></param>
            public static int Install(string pathToSetupExe, TimeSpan installTimeout)
            {
                logger.Output("[VcRedist.Vc20152019.Install]");
                logger.Output($"{nameof(pathToSetupExe)} = {pathToSetupExe}");
                logger.Output($"{nameof(installTimeout)} = {installTimeout}");

                // -1 is reserved for failures before or around launching the process. Any other
                // value is the installer's own exit code.
                if (string.IsNullOrWhiteSpace(pathToSetupExe))
                {
                    logger.OutputWarning($"Cannot install VC++ Redist, no path to setup exe provided.");
                    return -1;
                }

                if (!File.Exists(pathToSetupExe))
                {
                    logger.OutputWarning($"Cannot install VC++ Redist, setup exe not found or inaccessible: {pathToSetupExe}");
                    return -1;
                }
				
                // /install /quiet /norestart runs the redistributable with no UI and stops it
                // restarting the machine by itself. A needed restart is reported through exit code
                // 3010 instead.
                ProcessStartInfo startInfo = new ProcessStartInfo(pathToSetupExe, @"/install /quiet /norestart");
                try
                {
                    using(var proc = System.Diagnostics.Process.Start(startInfo))
                    {
                        // Process.Start can return null without throwing. That case gets the same
                        // -1 as the other local failures, so callers see one error code for "did
                        // not run".
                        if (proc == null)
                        {
                            logger.OutputWarning($"Failed to start process to install VC++ Redistributable: {pathToSetupExe}");
                            return -1;
                        }
                        logger.Output($"Process to install VC++ Redistributables started. Name = {proc.ProcessName}, ID = {proc.Id}");
                        // WaitForExit takes whole milliseconds, so the TimeSpan is converted. A
                        // false return means the process was still running when the timeout ended.
                        if (!proc.WaitForExit((int)installTimeout.TotalMilliseconds))
                        {
                            logger.OutputWarning($"Process to install VC++ Redistributable started, but did not complete within the allotted timeout: {installTimeout.ToString()}");
                            try
							{
								// The process is killed by its name, with a 30-second wait passed
								// as the second argument. Any exception from this is only logged,
								// because the method already reports the timeout as -1.
								ProcessHelper.KillWithLogging(proc.ProcessName, (int) TimeSpan.FromSeconds(30).TotalMilliseconds);
							}
							catch(Exception ex)
							{
								logger.OutputWarning($"Failed to kill VC++ Redist installation process '{proc.ProcessName}'. Exception = {ex.Message}");
							}
							// return error code for command line check
							return -1;
                        }
						// ExitCode is read only after WaitForExit has returned true. Reading it
						// while the process is still running would throw.
						logger.Output($"VC++ Redistributable installation exit code = {proc.ExitCode.ToString()}");
                        return proc.ExitCode;
                    }
                }
                catch(Exception ex)
                {
                    logger.OutputWarning($"[VcRedist.VC20152019.Install] Exception: {ex.Message}");
                    return -1;
                }
            }

            /// <summary>
            /// Creates an InstallAction to check for and install required VC++ Redistributables (x86)
            /// </summary>
            /// <remarks>Note, that it is left to the caller to ensure that the same InstallAction is not installed twice to the Workflow (if that is not Ok).</remarks>
			/// <param name="assemblyWithEmbeddedRedist"></param>
			/// <param name="resourceName"></param>
			/// <param name="tempDir"></param>
			/// <param name="tempFileName"></param>
			/// <param name="installTimeout"></param>
			/// <returns></returns>
            public static IInstallAction InstallActionX86(Assembly assemblyWithEmbeddedRedist, string resourceName, string tempDir, string tempFileName, TimeSpan installTimeout)
            {
                // Building an action has no side effects. Nothing is extracted or installed until
                // the workflow runs it.
                return VcRedistInstallAction("Microsoft Visual C++ 2015-2019 Redistributables (x86)", HklmRegKeyX86, assemblyWithEmbeddedRedist, resourceName, tempDir, tempFileName, installTimeout);
            }

			/// <summary>
			/// Creates an InstallAction to check for and install required VC++ Redistributables (x64)
			/// </summary>
			/// <remarks>Note, that it is left to the caller to ensure that the same InstallAction is not installed twice to the Workflow (if that is not Ok).</remarks>
			/// <param name="assemblyWithEmbeddedRedist"></param>
			/// <param name="resourceName"></param>
			/// <param name="tempDir"></param>
			/// <param name="tempFileName"></param>
			/// <param name="installTimeout"></param>
			/// <returns></returns>
			public static IInstallAction InstallActionX64(Assembly assemblyWithEmbeddedRedist, string resourceName, string tempDir, string tempFileName, TimeSpan installTimeout)
            {
                return VcRedistInstallAction("Microsoft Visual C++ 2015-2019 Redistributables (x64)", HklmRegKeyX64, assemblyWithEmbeddedRedist, resourceName, tempDir, tempFileName, installTimeout);
            }



            private static IInstallAction VcRedistInstallAction(string vcRedistName, string hklmSubKey, Assembly assemblyWithEmbeddedRedist, string resourceName, string tempDir, string tempFileName, TimeSpan installTimeout)
            {
                // The check and the install run inside the action delegate, not when the action is
                // built. The registry is read at the time the workflow runs the step, so an
                // install done by an earlier step is taken into account.
                return new LambdaInstallAction(
                    actionTitle: "Install " + vcRedistName,
                    actionDelegate: (IInstallAction doAction) =>
                    {
                        logger.Output($"{nameof(vcRedistName)} = {vcRedistName}");
                        logger.Output($"{nameof(hklmSubKey)} = {hklmSubKey}");
                        logger.Output($"{nameof(assemblyWithEmbeddedRedist)} = {assemblyWithEmbeddedRedist}");
                        logger.Output($"{nameof(resourceName)} = {resourceName}");
                        logger.Output($"{nameof(tempDir)} = {tempDir}");
                        logger.Output($"{nameof(tempFileName)} = {tempFileName}");
                        logger.Output($"{nameof(installTimeout)} = {installTimeout:c}");

                        // The result starts as Success with code 0. Each path below overwrites
                        // both fields so that ResultCode and ResultType stay consistent.
                        var returnResult = new InstallationResult
                        {
                            ResultCode = 0,
                            ResultType = InstallationResult.InstallationResultType.Success
                        };

                        string tempPathToInstaller = string.Empty;

                        try
                        {
							// The progress text is resolved through the UI culture, with
							// ProductName filled in from vcRedistName. The same resource key then
							// serves both the x86 and x64 actions.
							IStringResolver stringResolver = new TranslationStringResolver(UIManager.ApplicationUICultureInfo.LCID);
							var productNamePropertyBank = new DictionaryPropertyBank<string, string>(
								new Dictionary<string, string>
								{
									{ "ProductName", vcRedistName }
								});
							var tsd = new TranslationAndPropertyBankStringResolver(stringResolver, productNamePropertyBank);
							string actionText = tsd.Resolve("SDE_INSTALLING_PRODUCTNAME");

							((LambdaInstallAction)doAction).CallProgressUpdate(new ProgressUpdateEventArgs()
                            {
                                Progress = 0,
                                ProgressText = actionText
                            });

                            // The embedded installer is written to disk first. Both
                            // FileVersionInfo and Process.Start need a real file path, not a
                            // resource stream.
                            tempPathToInstaller = AssemblyHelper.ExtractFileResource(assemblyWithEmbeddedRedist, resourceName, tempDir, tempFileName);

                            if (string.IsNullOrWhiteSpace(tempPathToInstaller))
                            {
                                logger.OutputError($"Failed to extract Visual C++ Redistributable '{resourceName}' from Assembly '{assemblyWithEmbeddedRedist.FullName}' for installation.");
                                returnResult.ResultCode = -1;
                                returnResult.ResultType = InstallationResult.InstallationResultType.Error;
                                return returnResult;
                            }

                            // get the version to install from the EXE
                            Version versionToInstall = GetVersionFromSetupExe(tempPathToInstaller);
                            // Without a version there is nothing to compare against. Returning an
                            // error stops the installer from running blindly.
                            if (null == versionToInstall)
                            {
                                logger.OutputError($"Failed to determine Product Version of VC++ Redist: {tempPathToInstaller}");
                                returnResult.ResultCode = -1;
                                returnResult.ResultType = InstallationResult.InstallationResultType.Error;
                                return returnResult;
                            }

                            // get the currently installed version from the registry
                            Version installedVersion = GetVersionFromRegistry(hklmSubKey);

                            logger.Output($"{vcRedistName}: Installed = {installedVersion}, To Install = {versionToInstall}.");

                            // only install if the version to install is newer than the installed version
                            if(installedVersion.CompareTo(versionToInstall) < 0)
                            {
                                // Install blocks until the process exits or installTimeout passes,
                                // so this step can take as long as installTimeout.
                                returnResult.ResultCode = Install(tempPathToInstaller, installTimeout);

                                switch (returnResult.ResultCode)
                                {
                                    case 0:
                                        returnResult.ResultType = InstallationResult.InstallationResultType.Success;
                                        break;
                                    // 3010 is the standard Windows Installer exit code for success
                                    // with a restart required. It maps to a separate result type
                                    // so the workflow can ask for a reboot instead of failing.
                                    case 3010:
                                        returnResult.ResultType = InstallationResult.InstallationResultType.SuccessRebootRequired;
                                        break;
                                    case 1638:
                                        // This is a special case.  In this case, we tried to install the VC++ Redistributables, but received a result code indicating that a more recent version is already installed.
                                        // it is still a success because a newer version, and we will avoid triggering a reboot because of it.
                                        logger.OutputWarning($"The installation of VC++ Redistributables returned exit code 1638 (newer version already installed). Installation result is being treated as successful.");
                                        returnResult.ResultType = InstallationResult.InstallationResultType.Success;
                                        break;
                                    // The -1 returned by Install for a missing file, a process
                                    // that did not start, a timeout or an exception lands here as
                                    // an Error, the same as any unknown installer exit code.
                                    default:
                                        returnResult.ResultType = InstallationResult.InstallationResultType.Error;
                                        break;
                                }
                                return returnResult;
                            }

                            // return success if installation otherwise is not required
                            logger.Output($"Installation of {vcRedistName} is not required. Skipping installation.");
                            returnResult.ResultCode = 0;
                            returnResult.ResultType = InstallationResult.InstallationResultType.Success;
                            return returnResult;
                        }
                        catch (Exception ex)
                        {
                            logger.OutputError("[VcRedistInstallAction] Unexpected Exception: " + ex.Message);
                            returnResult.ResultCode = -1;
                            returnResult.ResultType = InstallationResult.InstallationResultType.Error;
                            return returnResult;
                        }
                        finally
                        {
                            // This runs on every exit path, including the early returns and the
                            // catch. It removes the extracted installer whether or not it ran. It
                            // is skipped only when extraction produced no path.
                            if(!string.IsNullOrWhiteSpace(tempPathToInstaller))
                            {
                                try
                                {
                                    // A failed delete is only logged. A locked or leftover temp
                                    // file must not turn a successful runtime install into a
                                    // failed action.
                                    File.Delete(tempPathToInstaller);
                                    logger.Output("Successfully deleted VC++ Redistributable installer: " + tempPathToInstaller);
                                }
                                catch(Exception ex)
                                {
                                    logger.OutputWarning($"Failed to delete VC++ Redistributable installer '{tempPathToInstaller}'. Installation does not fail in this situation. Exception = {ex.Message}");
                                }
                            }
                        }
                    },
                    undoDelegate: (IInstallAction undoAction) =>
                    {
                        // Installing a shared system runtime is not rolled back; undo only logs.
                        logger.Output("No undo action specified.");
                    },
                    doRecursive: true,
                    actionDelegateTimeoutS: 60);
            }

        }
    }
}
