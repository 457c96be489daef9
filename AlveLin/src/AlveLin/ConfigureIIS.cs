using System;
using System.IO;
using System.ServiceProcess;
using System.DirectoryServices;
using System.Threading;
using BRAVEBEX;
using System.Windows.Forms;
using IISOle;
using Microsoft.Win32;

namespace AlveLin
{
    public class ConfigureIIS : InstallTask
    {
        static AlveLin.Business.WIX.Log log = new AlveLin.Business.WIX.Log();
        public ConfigureIIS(BRAVEBEXParamters inputParams_) : base(inputParams_)
        {
            log.EnableLog = true;
            log.LogFileName = inputParams.LogFileLocation;
        }
        /// <summary>
        /// Only install and upgrade configure IIS; any other operation reports success without
        /// doing anything. Only ArgumentException, such as a missing virtual directory, is turned
        /// into a false result.
        /// </summary>
        public override bool PerformTask()
        {
            if (inputParams.operationType == OperationType.Install ||
                inputParams.operationType == OperationType.Upgrade)
            {
                try
                {
                    string webSiteName = "ObrefenDeviceManager";
                    // The virtual directory name depends on which product is being installed.
                    if(! inputParams.xdm)
                    {
                        webSiteName = "ObrefenCentreWareWeb";
                    }
                    DirectoryEntry deVdir = GetVirtualDirectory(webSiteName);
                    GrantWritePermission(deVdir, "drivers/temp");
                    AddToMimeMap(deVdir, ".csx", "application/x-download");
                    RewriteCwwLogonFailed(webSiteName);
                }
                catch (ArgumentException e)
                {
                    if(inputParams.DisplayException)
                        MessageBox.Show(e.ToString());
                    log.WriteLogError("ConfigureIIS failed with  " + (e.InnerException ?? e).ToString());
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Disable the idle timeout.
        /// </summary>
        public void DisableAppPoolIdleShutdown(string appPoolName)
        {
            log.WriteLog("[DisableAppPoolIdleShutdown] appPoolName = " + appPoolName);
            // Application pools exist only from IIS 6 onward.
            if (GetIISVersion().Major >= 6)
            {
                try
                {
                    using (DirectoryEntry entry = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools"))
                    {
                        foreach (DirectoryEntry appPool in entry.Children)
                        {
                            if (appPool.Name == appPoolName)
                            {
                                if (appPool.Properties.Contains("IdleTimeout"))
                                {
                                    // An IdleTimeout of 0 keeps the pool running indefinitely. The
                                    // method returns after the first pool that matches.
                                    appPool.Properties["IdleTimeout"].Value = 0;
                                    appPool.CommitChanges();
                                    return;
                                }
                            }
                        }
                    }
                    // The application pool name differs between installed environments
                    if (appPoolName == "Obrefen Centre WareWeb Application Pool")
                    {
                        DisableAppPoolIdleShutdown("Obrefen CentreWare Web Application Pool");
                    }
                }
                catch (DirectoryNotFoundException x)
                {
                    log.WriteLogError("[DisableAppPoolIdleShutdown] failed with exception = " + x.ToString());
                }
            }
            else
            {
                log.WriteLog("IIS version is less than 6, Not DisablingAppPoolShutdown IIS version = " + GetIISVersion().Major.ToString());
            }
        }
        public static Version GetIISVersion()
        {
            RegistryKey InstalledVersion = Registry.LocalMachine;
            InstalledVersion = InstalledVersion.OpenSubKey((@"SYSTEM\CurrentControlSet\Services\W3SVC\Parameters"));
            // Throws when the W3SVC key or its values are missing, for example when IIS is not
            // installed.
            return new Version((int)InstalledVersion.GetValue("MajorVersion"), (int)InstalledVersion.GetValue("MinorVersion"));
        }



        public  void AddToMimeMap(DirectoryEntry deVdir, String extension, String mimeType)
        {

            log.WriteLog("[AddToMimeMap] ext:" + extension + " type:" + mimeType);
            // An extension that is already mapped is left unchanged, so the existing MIME type is
            // never overwritten.
            PropertyValueCollection oldMimeMap = deVdir.Properties["MimeMap"];
            Console.WriteLine($" Old value of MimeMap has {oldMimeMap.Count} elements");
            foreach (IISMimeType map in oldMimeMap)
            {
                Console.WriteLine($"  {map.Extension}->{map.MimeType}");
                if (extension == map.Extension)
                {
                    return;
                }

            }

            IISMimeType newMap = new MimeMapClass();
            newMap.Extension = extension;
            newMap.MimeType = mimeType;
            oldMimeMap.Add(newMap);
            deVdir.CommitChanges();

            Console.WriteLine(" Done.");
        }

        public DirectoryEntry GetMimeMap(DirectoryEntry deVdir)
        {
            PropertyValueCollection mimeMapProperty = deVdir.Properties["MimeMap"];
            // deParent is opened but never used in the search.
            using (DirectoryEntry deParent = new DirectoryEntry(deVdir.Path.Remove(deVdir.Path.LastIndexOf('/'))))
            {
                foreach (DirectoryEntry deChild in deVdir.Children)
                {
                    if (deChild.Name.ToLower() == "MimeMap".ToLower())
                    {
                        return deChild;
                    }
                }
            }
            return deVdir.Children.Add("MimeMap", "IISMimeMap");
        
        }
        

        /// <summary>
        /// Marks the folder as writable in IIS metabase settings only, creating the "drivers" and
        /// target folder entries when absent; file system permissions are not changed.
        /// </summary>
        public void GrantWritePermission(DirectoryEntry deVdir, String folder)
        {
            log.WriteLog("[GrantWritePermission] " + folder);
            DirectoryEntry vdir = GetWebFolder(deVdir, "drivers");
            DirectoryEntry de = GetWebFolder(deVdir, folder);
            // The new folder entries are committed before AccessWrite is set, so the property is
            // written to an entry that already exists.
            de.CommitChanges();
            deVdir.CommitChanges();
            de.Properties["AccessWrite"][0] = true;
            de.CommitChanges();
            deVdir.CommitChanges();
        }

        public DirectoryEntry GetVirtualDirectory(String vdirName)
        {

            log.WriteLog("[GetVirtualDirectory]");
            // Searches every site's ROOT for a child with the given name, ignoring case, and
            // returns the first match. Throws ArgumentException when none is found, which
            // PerformTask catches.
            using(DirectoryEntry deW3SVC = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC"))
            {
                foreach(DirectoryEntry deWebSites in deW3SVC.Children)
                {
                    foreach (DirectoryEntry deRoot in deWebSites.Children)
                    {
                        log.WriteLog("found deRoot - SchemaClassName=" + deRoot.SchemaClassName + " Name=" + deRoot.Name);
                        if (deRoot.SchemaClassName == "IIsWebVirtualDir" && deRoot.Name.ToLower() == "root")
                        {
                            log.WriteLog("Found root IIsWebVirtualDir");
                            // for each folder in the root....
                            foreach (DirectoryEntry deVdir in deRoot.Children)
                            {
                                log.WriteLog("found deVdir - SchemaClassName=" + deVdir.SchemaClassName + " Name=" + deVdir.Name);
                                if (deVdir.SchemaClassName == "IIsWebVirtualDir" || deVdir.SchemaClassName == "IIsWebDirectory")
                                {
                                    if (deVdir.Name.ToLower() == vdirName.ToLower())
                                    {
                                        log.WriteLog("Found " + vdirName + " " + deVdir.SchemaClassName);
                                        return deVdir;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            throw new ArgumentException("Could not find virtual directory: " + vdirName);
        }

        /// <summary>
        /// Resolves a slash-separated path such as "drivers/temp" one level at a time. Only the
        /// last segment is created when missing; if the parent is absent, the full path is added as
        /// a single child name.
        /// </summary>
        public DirectoryEntry GetWebFolder(DirectoryEntry deVdir, string folder)
        {
            string[] folders = folder.Split('/');
            foreach (DirectoryEntry item in deVdir.Children)
            {

                if (folders.Length > 1 && item.Name.ToLower() == folders[0].ToLower())
                {
                    // this folder is a parent of the requested folder so recurse and return
                    string folder_ = String.Join("/", folders, 1, folders.Length - 1);
                    return GetWebFolder(item, folder_);
                }
                else if (item.Name.ToLower() == folder.ToLower())
                {
                    // found it
                    return item;
                }
            }
            // not found, make it IISWebDirectory, not IIsWebVidrectory:
            return deVdir.Children.Add(folder, "IISWebDirectory");
        }

        public  void RewriteCwwLogonFailed(string webSiteName)
        {
            // InstallDir is concatenated directly, so it must end with a path separator.
            string loginhtm = $@"{ inputParams.InstallDir }cwwLogonFailed.htm";

            // Must remove the readonly attribute.
            while(((new FileInfo(loginhtm)).Attributes & FileAttributes.ReadOnly) > 0) 
            {
                log.WriteLog("RewriteCwwLogonFailed removing ReadOnly.");
                File.SetAttributes(loginhtm, FileAttributes.Normal);
                Thread.Sleep(2000);
            }
            File.Delete(loginhtm);
            using (StreamWriter sw = new StreamWriter(loginhtm))
            {
                sw.WriteLine(@"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN\"">");
                sw.WriteLine("<html>");
                // The page redirects after 500 ms to the aspx logon-failed page of the given site.
                sw.WriteLine(@"<body onload=window.setTimeout(""window.location.href='/{0}/cwwLogonFailed.aspx'"",500)>", webSiteName);
                sw.WriteLine("</body></html>");
            }
         }
    }

}
