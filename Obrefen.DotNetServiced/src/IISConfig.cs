using System;
using System.EnterpriseServices;
using System.DirectoryServices;
using Microsoft.Win32;

namespace Obrefen.DotNetServiced
{
    /// <summary>
    /// This class contains the functionality to get IIS information like:
    /// - IS the web dav publishing enabled on IIS server
    /// - Version of IIS version
    /// - os version
    /// </summary>
    public class IISConfig : ServicedComponent
    {

        /// <summary>
        /// Check if web dav is enabled
        /// </summary>
        /// <returns>True indicates Web dav is eanbaled, false indicates that Web dav is not enabled</returns>
        public bool WebDavEnabled()
        {
            try
            {            
                // Reads the web service extension restriction list from IIS through the ADSI
                // metabase provider.
                using(DirectoryEntry entry = new DirectoryEntry("IIS://localhost/W3SVC")) 
                {        
                    PropertyValueCollection prop = entry.Properties["WebSvcExtRestrictionList"]; 
                    foreach(string s in prop) 
                    { 
                        // Only the first entry containing "WEBDAV" is examined, and the match is
                        // case-sensitive.
                        if(s.IndexOf("WEBDAV")>=0) 
                        { 
                            // The entry's first character is taken as the flag. For example,
                            // "1,...WEBDAV..." yields true and "0,..." yields false. A non-digit
                            // first character throws FormatException.
                            int val=int.Parse(s.Substring(0, 1));
                            return val == 1;                           
                        }                        
                    } 
                }                                   
            }
            catch(ArgumentException ex)
            {
                // Exceptions here are logged as warnings under log type 0. The method then falls
                // through and returns true.
                new CWWLog().logWarning("WebDavEnabled Exception: " + ex.ToString(), 0);      
            }
            catch( FormatException ex )
            {
                new CWWLog().logWarning("WebDavEnabled Exception: " + ex.ToString(), 0);      
            }
            catch( OverflowException ex )
            {
                new CWWLog().logWarning("WebDavEnabled Exception: " + ex.ToString(), 0);      
            }

            // Reached when no WEBDAV entry exists, after a caught exception, or when the list is
            // empty. All of these report WebDAV as enabled. COMException is not caught and will
            // propagate to the caller.
            return true;
        } // WebDavEnabled
       
        /// <summary>
        /// IS windows 2003 operating system
        /// </summary>
        public bool IsWindows2003
        {
            get
            {
                System.OperatingSystem os=System.Environment.OSVersion; 
                bool rc=false; 
                // The version must be 5.2 or later. Version 5.2 gives true, 6.0 gives true, and 6.1 gives true.
                if( os.Platform==System.PlatformID.Win32NT && (os.Version.Major>5 || (os.Version.Major==5 && os.Version.Minor>1))) 
                    rc=true; 
                return rc; 
            }
        } // IsWindows2003

        /// <summary>
        /// Get iis version
        /// </summary>
        /// <returns></returns>
        public Version GetIISVersion()
        {
            RegistryKey keySmartClient = Registry.LocalMachine;
            // OpenSubKey returns null if the key is missing, and the next line then throws
            // NullReferenceException. The key is never closed.
            keySmartClient = keySmartClient.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\W3SVC\\Parameters");
            // Both values must be stored as DWORDs. A missing value makes the (int) cast throw
            // NullReferenceException, and a value of another type throws InvalidCastException.
            return new Version((int)keySmartClient.GetValue("MajorVersion"), (int)keySmartClient.GetValue("MinorVersion"));
        }

    }
}
