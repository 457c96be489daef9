using System;
using System.Security;
using System.Management;
using System.Security.Principal;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core.Security;

namespace Obrefen.Installer.Platform.Core.Security
{
	public class Trustee : LoggingClass
	{
		/// <summary>
		/// Returns null when SidArray is null or UserName is null or empty, and also when WMI
		/// throws. Domain is not checked and may be null.
		/// </summary>
		public static ManagementObject Create(string Domain,string UserName,byte[] SidArray, ObjectGetOptions manObs)
        {
            logger.Output("[Create Trustee]", 3);
			if(SidArray == null || string.IsNullOrEmpty(UserName))
			{
				logger.OutputError("The SID array and UserName must be defined", 3); 
				return null;
			}

			try
			{
                ManagementPath trusteePath = new ManagementPath("Win32_Trustee");
				using(ManagementClass TrusteeClass = new ManagementClass(trusteePath, manObs))
				{
					ManagementObject Trustee = TrusteeClass.CreateInstance();
					Trustee["Domain"] = Domain;
					Trustee["Name"] = UserName;
					Trustee["SID"] = SidArray;
                    return Trustee;
				}
			}
			catch(Exception x)
			{
				logger.OutputError("[Create]exception: " + x.Message, 3);
			}
		  return null;
		}		
	}
}
