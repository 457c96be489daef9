using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Management;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using  Support;

namespace BRITERIO
{
	/// <summary>
	/// Class used to deal with XLMClient's machineinfo.
	/// </summary>
	public class MachineInfo
	{
		[DllImport("Kernel32.dll")]
		public static extern bool GetVolumeInformation(
					string lpRootPathName,
					[MarshalAs(UnmanagedType.LPStr)]
					StringBuilder lpVolumeNameBuffer,
					int nVolumeNameSize,
					out int lpVolumeSerialNumber,
					out int lpMaximumComponentLength,
					out int lpFileSystemFlags,
					[MarshalAs(UnmanagedType.LPStr)]
					StringBuilder lpFileSystemNameBuffer,
					int nFileSystemNameSize);
		public enum OSFreeHDSpace : byte
		{
			AL_64M = 1,
			AL_128M,
			AL_256M,
			AL_512M,
			AL_768M,
			AL_1024M,
			AL_2048M,
			AL_4G,
			AL_8G,
			AL_16G,
			AL_32G,
			AG_32G,
			AG_64G,
			Error=0,
		}
	
		public enum OSIntalledMemory :byte
		{
			AL_64 = 1,
			AL_128,
			AL_256,
			AL_512,
			AL_768,
			AL_1024,
			AL_2048,
			Error = 0,
		}

		public enum OSType :byte
		{
			Windows3x = 1,
			Windows95,
			Windows98,
			WindowsNT,
			WindowsCE,
			Windows2000,
			UnKnown,
			Error = 0,
		};

		public enum OSDescription : byte
		{
			Home=1,
			Advanced=2,
			Professional=4,
			W2000=8,
			XP=16,
		}
		public enum OSCPUSpeed : byte
		{
			AM_300=1,
			AL_300 ,  //Above Than 300M
			AL_500 ,
			AL_800 ,
			AL_1200 ,
			AL_1800 ,
			AL_2500 = 8,
			AL_3000 ,
			AL_4000 ,
			Error = 0,
		};


		public MachineInfo()
		{
	
		}
		public static int GetMachineID()
		{
			return 5;
		}
		public static int SetMachineID()
		{
			return 6;
		}
		public static long VersionToLong(string PVVersion)
		{
			// A part that is not a number throws FormatException; minor or build of 65536 or more
			// spills into the field above.
			string[] VerInfo = PVVersion.Split(new Char[] { '.' });
			long res = 0;
			if (VerInfo.Length>0)
			{
				// Major is shifted by 2^24, minor by 2^16, build is added as is; "2.3.4" gives
				// 33554432 + 196608 + 4 = 33751044.
				res += (Convert.ToInt64(VerInfo[0]))*65536*16*16;
			}
			if (VerInfo.Length>1)
			{
				res += Convert.ToInt64(VerInfo[1])*65536;
			}

			if (VerInfo.Length>2)
			{
				res += Convert.ToInt64(VerInfo[2]);
			}
			return res;
		}

        public static string GetProductRegPathByUpgradeCode(string upgradecode)
		{
			
			string productCode = null;

			try
			{
				// The upgrade code is looked up in its packed form, as produced by GUIDtoGUID.
				string mapKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UpgradeCodes\" + GUIDtoGUID(upgradecode);
				string [] valueNames =	RegX.OpenSubKey64On32(mapKeyPath).GetValueNames();
				for (int i=0;i<valueNames.Length;i++)
				{
					string path;
                    //Use 64 bit always. This is not wow issue.
					path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\" +
						valueNames[i] + @"\InstallProperties";

					string valueTest = null;
					try
					{

						// Products whose InstallProperties has no VersionMajor throw here and are
						// skipped; the first one that has it wins.
						valueTest = ((int) RegX.OpenSubKey64On32(@path).GetValue("VersionMajor")).ToString();
					}
					catch 
					{

					}
					if (valueTest != null)
					{
						productCode = valueNames[i];
						break;
					}
				} //End of for
			} //End of try
			catch 
			{

			}
			// Returns null when the upgrade code is not registered or no product under it has
			// VersionMajor.
			return productCode;
		}
		/// <summary>
		/// Takes a GUID with or without braces and dashes; it needs 32 hex characters, fewer throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static string GUIDtoGUID(string pvGUID)
		{
			
			StringBuilder sb = new StringBuilder("01234567890123456789012345678901");

			pvGUID = pvGUID.Replace("-","").Replace("{","").Replace("}","");
			// The first three groups are reversed whole (8, 4 and 4 characters), the remaining 16
			// characters are swapped in pairs.
			sb[0] = pvGUID[7];
			sb[1] = pvGUID[6];
			sb[2] = pvGUID[5];
			sb[3] = pvGUID[4];
			sb[4] = pvGUID[3];
			sb[5] = pvGUID[2];
			sb[6] = pvGUID[1];
			sb[7] = pvGUID[0];

			sb[8] = pvGUID[11];
			sb[9] = pvGUID[10];
			sb[10] = pvGUID[9];
			sb[11] = pvGUID[8];
			sb[12] = pvGUID[15];
			sb[13] = pvGUID[14];
			sb[14] = pvGUID[13];
			sb[15] = pvGUID[12];
			sb[16] = pvGUID[17];
			sb[17] = pvGUID[16];
			sb[18] = pvGUID[19];
			sb[19] = pvGUID[18];
			sb[20] = pvGUID[21];
			sb[21] = pvGUID[20];
			sb[22] = pvGUID[23];
			sb[23] = pvGUID[22];
			sb[24] = pvGUID[25];
			sb[25] = pvGUID[24];
			sb[26] = pvGUID[27];
			sb[27] = pvGUID[26];
			sb[28] = pvGUID[29];
			sb[29] = pvGUID[28];
			sb[30] = pvGUID[31];
			sb[31] = pvGUID[30];
			return sb.ToString();
		}
		public static int GetPrimaryDriveSerialNumber()
		{
			
			// The serial is read for the drive the application runs from, not the system drive.
			string rootPath = Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory);

			const int MAX_VOLUMEE_NAME = 256;
			const int MAX_FILESYSTEM_NAME = 256;
			StringBuilder VolumeName = new StringBuilder(null,MAX_VOLUMEE_NAME);
			int VolumeNameSize = VolumeName.Capacity;

			int VolSerialNumber;
			int componetLength;
			int systemFlag;
			StringBuilder FileSystem = new StringBuilder(null,MAX_FILESYSTEM_NAME);
			int fsSize = FileSystem.Capacity;

			// The return value is not checked, so a failed call returns whatever VolSerialNumber
			// held, which the out parameter sets to 0.
			GetVolumeInformation(rootPath,VolumeName,VolumeNameSize, out VolSerialNumber ,out componetLength 
				,out systemFlag ,FileSystem ,fsSize);
			return VolSerialNumber;
		}


		public string GetWin32_OperatingSystem(String Param)
		{
			//System isolated function
			String IntalledMemory = "";
			try 
			{
				ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
				ManagementObjectCollection moc = mc.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator fmos =
					moc.GetEnumerator();
				// Only the first instance is read; WMI returns one Win32_OperatingSystem for the
				// running OS.
				fmos.MoveNext();
					IntalledMemory = 
						fmos.Current.Properties[Param].Value.ToString();
					
			} //End of try
			catch
			{}
			// Returns an empty string when the query or the property fails.
			return IntalledMemory;
		}
		public static OSIntalledMemory GetInstalledMemory()
		{
			//System isolated function
			OSIntalledMemory retValue = OSIntalledMemory.Error;
			try 
			{
				ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
				ManagementObjectCollection moc = mc.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator fmos =
					moc.GetEnumerator();
				fmos.MoveNext();
				// TotalVisibleMemorySize is in kilobytes; dividing by 1000 gives roughly
				// megabytes, so 8,000,000 KB reads as 8000 and maps to AL_2048.
				int TempMemory = Convert.ToInt32(fmos.Current.Properties["TotalVisibleMemorySize"].Value.ToString())/1000 ;


				// Checks run in rising order so the last true one wins; under 64 the value stays
				// Error.
				if (TempMemory>=64) retValue = OSIntalledMemory.AL_64;
				if (TempMemory>=128) retValue = OSIntalledMemory.AL_128;
				if (TempMemory>=256) retValue = OSIntalledMemory.AL_256;
				if (TempMemory>=512) retValue = OSIntalledMemory.AL_512;
				if (TempMemory>=768) retValue = OSIntalledMemory.AL_768;
				if (TempMemory>=1024) retValue = OSIntalledMemory.AL_1024;
				if (TempMemory>=2048) retValue = OSIntalledMemory.AL_2048;

			} //End of try
			catch
			{
				retValue = OSIntalledMemory.Error;
			}
			return retValue;

		}
		public static OSCPUSpeed GetCPUSpeed()
		{
			//System isolated function
			OSCPUSpeed retValue = OSCPUSpeed.Error;
			try 
			{
				ManagementClass mc = new ManagementClass("Win32_Processor");
				ManagementObjectCollection moc = mc.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator fmos =
					moc.GetEnumerator();
				fmos.MoveNext();
				int TempSpeed = Convert.ToInt32(fmos.Current.Properties["CurrentClockSpeed"].Value.ToString());
				// Only the first processor's current clock in MHz is used; 2600 gives AL_2500.
				if (TempSpeed>=300) retValue = OSCPUSpeed.AL_300;
				if (TempSpeed>=500) retValue = OSCPUSpeed.AL_500;
				if (TempSpeed>=800) retValue = OSCPUSpeed.AL_800;
				if (TempSpeed>=1200) retValue = OSCPUSpeed.AL_1200;
				if (TempSpeed>=1800) retValue = OSCPUSpeed.AL_1800;
				if (TempSpeed>=2500) retValue = OSCPUSpeed.AL_2500;
				if (TempSpeed>=3000) retValue = OSCPUSpeed.AL_3000;
				if (TempSpeed>=4000) retValue = OSCPUSpeed.AL_4000;

				// Anything under 300 is AM_300, so Error only comes from a failed query.
				if (TempSpeed<300) retValue = OSCPUSpeed.AM_300;

			} //End of try
			catch
			{
				retValue = OSCPUSpeed.Error;
			}
			return retValue;
		}

		public static OSFreeHDSpace GetFreeHDSpace()
		{
			//System isolated function
			OSFreeHDSpace retValue = OSFreeHDSpace.Error;
			try 
			{

				string diskName2 = System.IO.Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory);
				// DeviceID has the form "C:" without the separator, so "C:\" becomes "C:".
				string fri = diskName2.Replace(System.IO.Path.DirectorySeparatorChar.ToString(),"");
			

				//Get free space of the application's drive
				string sDrive = "Win32_LogicalDisk.DeviceID=\"" + fri + "\"";
				ManagementObject oDrive = new ManagementObject(sDrive);


				// Bytes divided by 1000000 gives roughly megabytes.
				long TempFree=Convert.ToInt64(oDrive["FreeSpace"])/1000000; //convert to M

				// Under 64 MB the value stays Error; AG_32G and AG_64G are never returned here.
				if (TempFree>=64) retValue = OSFreeHDSpace.AL_64M;
				if (TempFree>=128) retValue = OSFreeHDSpace.AL_128M;
				if (TempFree>=256) retValue = OSFreeHDSpace.AL_256M;

				if (TempFree>=512) retValue = OSFreeHDSpace.AL_512M;
				if (TempFree>=768) retValue = OSFreeHDSpace.AL_768M;
				if (TempFree>=1024) retValue = OSFreeHDSpace.AL_1024M;
				if (TempFree>=2048) retValue = OSFreeHDSpace.AL_2048M;

				if (TempFree>=4096) retValue = OSFreeHDSpace.AL_4G;
				if (TempFree>=8192) retValue = OSFreeHDSpace.AL_8G;
				if (TempFree>=16384) retValue = OSFreeHDSpace.AL_16G;
				if (TempFree>=32768) retValue = OSFreeHDSpace.AL_32G;
			} //End of try
			catch
			{
				retValue = OSFreeHDSpace.Error;
			}
			return retValue;
		}

		public static byte GetServicePakVersion()
		{
			//System isolated function
			byte retValue;
			try 
			{
				ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
				ManagementObjectCollection moc = mc.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator fmos =
					moc.GetEnumerator();
				fmos.MoveNext();
				string SpMajor = fmos.Current.Properties["ServicePackMajorVersion"].Value.ToString() ;
				string SpMinor = fmos.Current.Properties["ServicePackMinorVersion"].Value.ToString() ;
				// Only the service pack major version is returned; 0 also means the query failed.
				retValue = Convert.ToByte(SpMajor);

			} //End of try
			catch
			{
				retValue = 0;
			}
			return retValue;
		}
		public static byte GetOSVersion()
		{
			//System isolated function
			byte retValue;
			try 
			{
				ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
				ManagementObjectCollection moc = mc.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator fmos =
					moc.GetEnumerator();
				fmos.MoveNext();
				string OSVer = fmos.Current.Properties["Version"].Value.ToString() ;
				string[] Version = OSVer.Split(new Char [] {'.'});
				// Major goes in the high four bits and minor in the low four; "6.1.7601" gives
				// 0x61. A major of 16 or more, or minor over 255, throws and yields 0.
				retValue = Convert.ToByte(Convert.ToInt16(Version[0]) << 4);
				retValue |= Convert.ToByte(Version[1]);

			} //End of try
			catch
			{
				retValue = 0;
			}
			return retValue;
		}

		public static OSDescription GetMachineDescription()
		{
			//System isolated function
			OSDescription retValue = (OSDescription) 0;
			try 
			{
				ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
				ManagementObjectCollection moc = mc.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator fmos =
					moc.GetEnumerator();
				fmos.MoveNext();
				string name = fmos.Current.Properties["Name"].Value.ToString();
				// Windows XP Professional
				if (name.IndexOf("Home")>0)
				{
					retValue |= OSDescription.Home;
				}
				if (name.IndexOf("2000")>0)
				{
					retValue |= OSDescription.W2000;
				}
				if (name.IndexOf("XP")>0)
				{
					retValue |= OSDescription.XP;
				}
				if (name.IndexOf("Professional")>0)
				{
					retValue |= OSDescription.Professional;
				}
				if (name.IndexOf("Advanced")>0)
				{
					retValue |= OSDescription.Advanced;
				}
			} //End of try
			catch
			{
				
			}
			// Returns 0, which has no named member, when nothing matches or the query fails.
			return retValue;
		}

		public static OSType GetOSType()
		{
			//System isolated function
			OSType ostype = OSType.Error;
			try 
			{
				ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
				ManagementObjectCollection moc = mc.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator fmos =
					moc.GetEnumerator();
				fmos.MoveNext();
				byte t = Convert.ToByte(fmos.Current.Properties["OSType"].Value.ToString());
				// Raw WMI OSType codes are mapped to this enum; any other code is UnKnown.
				switch (t)
				{
					case 15  : ostype = OSType.Windows3x;
						break;
					case 16  : ostype = OSType.Windows95;
						break;
					case 17  : ostype = OSType.Windows98;
						break;
					case 18  : ostype = OSType.WindowsNT;
						break;
					case 19  : ostype = OSType.WindowsCE;
						break;
					case 58  : ostype = OSType.Windows2000;
						break;
					default  : ostype = OSType.UnKnown;
						break;
				}
			} //End of try
			catch
			{
				ostype = OSType.Error;
			}
			return ostype;
		}

	}
}
