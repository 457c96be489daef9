using System;
using System.Text;
using System.ServiceProcess;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Security.Cryptography;
using System.Security;
using System.Security.Permissions;
using System.Reflection;


using AlveLin.Business.WIX;

namespace Obrefen.Installer.Platform.Parameters
{
    /// <summary>
    /// ProcessParams provide APIs to store and retrive Custom String paramer.
    /// User can extend this class to generate a custom paramter class
    /// </summary>
    public class ProcessParams
    {
        /// <summary>
        /// Parameter verion.  Used to correctly parse in values.
        /// </summary>
        private const string PP_VERSION = "2.0.0.1";

        /// <summary>
        /// One log instance shared by all ProcessParams objects in the process.
        /// </summary>
        static Log log = new Log();
        
        /// <summary>  Whether exceptions should be thrown  </summary>
        public bool ThrowException = false;

        /// <summary>  Whether exceptions should be displayed  </summary>
        public bool DisplayException = false;

        /// <summary>  Error code  </summary>
        public int ErrCode = 0;

        /// <summary>  Alloe users to regist Logfile Location   </summary>
        public string LogFileLocation = "";

        /// <summary>   InstallDir </summary>
        public string InstallDir = "";

        /// <summary>   Error message </summary>
        public string ErrMsg = "";

        /// <summary>
        /// Serializes this object and saves it to the registry.
        /// </summary>
        /// <param name="pvRegPath"></param>
        /// <param name="pvRegValueName"></param>
        public virtual void Write(string pvRegPath, string pvRegValueName)
        {
            WriteParams(pvRegPath, this, pvRegValueName);
        }
       

        /// <summary>
        ///   This method is used to dump the param back the client. 
        ///  Based on the name of the process name,  this method will return the object class used to inspect
        ///  after the process is ended.
        /// </summary>
        /// <param name="pvRegPath"></param>
        /// <param name="pvRegValueName"></param>
        /// <returns></returns>
        public object Read(string pvRegPath, string pvRegValueName)
        {
            // Deserializes into the runtime type of this object, so a derived class reads back its
            // own fields.
            return ReadParams(pvRegPath, this.GetType(), pvRegValueName);
        }



        /// <summary>
        /// A simple way to safe string parameters on the registry.  the pvLocation 
        /// will be appended to the base
        /// default being  SOFTWARE\\Obrefen\\[FileName] if the location parameter is null.
        /// or  SOFTWARE\\Obrefen\\[[the input parameter location]]
        /// where 
        /// [[the input parameter location]]  does not start with SOFTWARE\\Obrefen == 
        ///           SOFTWARE\\Obrefen\\InstallRuntimeParams\\{pvLocation}
        /// </summary>
        /// <param name="pvLocation"></param>
        /// <param name="ID"></param>
        /// <param name="pvValue"></param>
        public static void WriteString(string pvLocation, string ID, string pvValue)
        {
            // Path rules: empty location maps to SOFTWARE\Obrefen\<assembly name>; a path not
            // already under SOFTWARE\Obrefen (case-insensitive) is placed under
            // InstallRuntimeParams. For example "Setup" becomes
            // SOFTWARE\Obrefen\InstallRuntimeParams\Setup.
            string _Location = pvLocation;

            if ((pvLocation == null) || (pvLocation.Length == 0))
            {
                _Location = @"SOFTWARE\Obrefen\" + Assembly.GetExecutingAssembly().GetName().Name;
            }
            else if (pvLocation.ToLower().StartsWith(@"SOFTWARE\Obrefen".ToLower()) == false)
            {
                _Location = @"SOFTWARE\Obrefen\InstallRuntimeParams\" + pvLocation;
            }

           
            // Line breaks are stripped before storing, so serialized XML is kept as a single line;
            // this step is outside the try, so registry failures here propagate to the caller.
            Registry.LocalMachine.CreateSubKey(_Location).SetValue(ID, pvValue.Replace("\n", "").Replace("\r", ""));
          
            try
            {
                // Only runtime parameters stamp the version and writer process id; these two
                // values are what ReadString later counts when deciding to clear the whole tree.
                if (_Location.ToLower().StartsWith(@"SOFTWARE\Obrefen\InstallRuntimeParams\".ToLower()) == true)
                {
                    // this portion of the code will make sure all param that matches, the Acquirer, AcquireRuntimeParam will be cleared
                    // at the same time
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Obrefen\InstallRuntimeParams").SetValue("ProcessParamsVersion", PP_VERSION);
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Obrefen\InstallRuntimeParams").SetValue("ProcessParamsProcessID", Process.GetCurrentProcess().Id.ToString());
                }
            }
            catch (ArgumentException ax) { ax.Message.ToString(); }
            catch (SecurityException sx) { sx.Message.ToString(); }
            catch (ObjectDisposedException ox) { ox.Message.ToString(); }
            catch (UnauthorizedAccessException ux) { ux.Message.ToString(); }
            catch (System.IO.IOException ix) { ix.Message.ToString(); }
        }
        /// <summary>
        /// Reads a string parameter from the registry and deletes it afterwards.
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string ReadString(string regPath, string ID)
        {
            return ReadString(regPath, ID, true);
        }

        /// <summary>
        /// Deletes the runtime parameter key of the given location.
        /// </summary>
        /// <param name="pvLocation"></param>
        public static void ClearCustomParameter(string pvLocation)
        {
            // Paths already under InstallRuntimeParams are left alone and nothing is deleted; only
            // relative names are removed.
            string _Location = pvLocation;

            if (pvLocation.ToLower().StartsWith(@"SOFTWARE\Obrefen\InstallRuntimeParams".ToLower()) == false)
            {
                _Location = @"SOFTWARE\Obrefen\InstallRuntimeParams\" + pvLocation;
            }
            else
            {
                //already has param name
                return;
            }
            // The false argument means a missing key is not an error.
            Registry.LocalMachine.DeleteSubKey(_Location,false);  // no throwing
        }

        /// <summary>
        /// Finally!!!  Clear all installer parameter
        /// </summary>
        public static void ClearAllInstallerRuntimeParameter()
        {
            try
            {

                // Removes the whole runtime parameter tree, including the version and process id
                // values; registry errors are swallowed.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Obrefen\InstallRuntimeParams");
                //DeleteSubKey Careful with it, delete key tree

            }
            catch (ArgumentException ax) { ax.Message.ToString(); }
            catch (System.IO.IOException ix) { ix.Message.ToString(); }
            catch (SecurityException sx) { sx.Message.ToString(); }
            catch (ObjectDisposedException ox) { ox.Message.ToString(); }
            catch (UnauthorizedAccessException ux) { ux.Message.ToString(); }

        }


        /// <summary>
        /// Returns null when the key or value is missing or the registry cannot be read. With
        /// pvDelete the value is consumed, its key removed once empty, and the whole tree cleared
        /// when only the two bookkeeping values remain.
        /// </summary>
        public static string ReadString(string pvLocation, string pvName, bool pvDelete)
        {

            try
            {
                string _Location = pvLocation;

                // check the default SOFTWARE\OBREFEN location
                if ((pvLocation == null) || (pvLocation.Length == 0))
                {
                    _Location = @"SOFTWARE\Obrefen\" + Assembly.GetExecutingAssembly().GetName().Name;
                }
                else if (pvLocation.ToLower().StartsWith(@"SOFTWARE\Obrefen".ToLower()) == false)
                {
                    _Location = @"SOFTWARE\Obrefen\InstallRuntimeParams\" + pvLocation;
                }

                // A missing key makes OpenSubKey return null, and null is returned to the caller.
                RegistryKey _Key = Registry.LocalMachine.OpenSubKey(_Location);
                if (_Key == null)
                    return null;
                string _Value = (string)_Key.GetValue(pvName);
                if (pvDelete)
                {
                    try
                    {
                        // Deletion failures are ignored, so the value read above is still
                        // returned.
                        Registry.LocalMachine.OpenSubKey(_Location, true).DeleteValue(pvName);

                        // if the key is now empty, then delete the key
                        if (Registry.LocalMachine.OpenSubKey(_Location, true).GetValueNames().Length == 0)
                        {
                            Registry.LocalMachine.DeleteSubKey(_Location);
                        }
                    }
                    catch (ArgumentException ax) { ax.Message.ToString(); }
                    catch (ObjectDisposedException ox) { ox.Message.ToString(); }
                    catch (SecurityException sx) { sx.Message.ToString(); }
                    catch (UnauthorizedAccessException ux) { ux.Message.ToString(); }
                    catch (System.IO.IOException ix) { ix.Message.ToString(); }
                    catch (InvalidOperationException ivx) { ivx.Message.ToString(); }

                    // check to see if need to clear all params; if there are only 
                    // left with version number
                    try
                    {
                        if (_Location.ToLower().StartsWith(@"SOFTWARE\Obrefen\InstallRuntimeParams".ToLower()) == true)
                        {
                            // this portion of the code will make sure all param that matches, the Acquirer, AcquireRuntimeParam will be cleared
                            // at the same time
                            if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Obrefen\InstallRuntimeParams", true).GetSubKeyNames().Length == 0)
                            {
                                // check if the last value is the version key
                                string[] _ValueNames = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Obrefen\InstallRuntimeParams", true).GetValueNames();
                                // Two values with one of them the version means only the version
                                // and process id are left, so no parameters remain pending.
                                if ((_ValueNames.Length == 2) && (Array.IndexOf(_ValueNames, "ProcessParamsVersion") >= 0))
                                    ClearAllInstallerRuntimeParameter();
                            }
                        }
                    }
                    catch (ArgumentException ax) { ax.Message.ToString(); }
                    catch (ObjectDisposedException ox) { ox.Message.ToString(); }
                    catch (SecurityException sx) { sx.Message.ToString(); }
                    catch (UnauthorizedAccessException ux) { ux.Message.ToString(); }
                    catch (System.IO.IOException ix) { ix.Message.ToString(); } 

                }
                return _Value;
            }
            catch (ArgumentException) { return null; }
            catch (ObjectDisposedException) { return null; }
            catch (SecurityException) { return null; }
            catch (System.IO.IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }
            catch (InvalidOperationException) { return null; }
            

        }

        private static string SerializeClass(object ClassObj)
        {
            XmlSerializer objSer = new XmlSerializer(ClassObj.GetType());
            StringWriter writer = new StringWriter();
            objSer.Serialize(writer, ClassObj);
            return writer.ToString();
        }

        public static object ReadParams(string pvRegPath, Type objType, string pvRegValueName)
        {

            // Reading deletes the value, so each parameter set can be read back only once.
            string text = ReadString(@"SOFTWARE\Obrefen\InstallRuntimeParams\" + pvRegPath, pvRegValueName);


            // Loading into an XmlDocument with no resolver validates that the text is well-formed
            // XML before deserializing; a null value makes LoadXml throw.
            XmlDocument newDoc = new XmlDocument();
            newDoc.XmlResolver = null;
            newDoc.LoadXml(text);
            
            string newxml = GetFileContent(new StringReader(text));

            XmlSerializer newSer = new XmlSerializer(objType);
            StringReader writer = new StringReader(newxml);
            return newSer.Deserialize(writer);
        }

        /// <summary>
        /// From the .Net sample code
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static String GetFileContent(TextReader reader)
        {
            StringBuilder builder = new StringBuilder();
            char[] block = null;

            // Copies the reader in 1000-character blocks, trimming the last partial block. For
            // example 2500 characters are appended as 1000, 1000 and 500.
            while (reader.Peek() >= 0)
            {
                block = new char[1000];



                int read = reader.Read(block, 0, block.Length);
                if (read < 1000)
                {
                    Array.Resize(ref block, read);
                }
                builder.Append(block);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Serializes the object to XML and stores it as one string value under
        /// InstallRuntimeParams\pvRegPath.
        /// </summary>
        private void WriteParams(string pvRegPath, object ClassObj, string pvRegValueName)
        {
            log.WriteLog("[WriteParams]");

            // serializer
            string text = SerializeClass(ClassObj);
            
            log.WriteLog("text length=" + text.Length);
            log.WriteLog("pvRegPath=" + pvRegPath);
            log.WriteLog("pvRegValueName=" + pvRegValueName);

            WriteString(@"SOFTWARE\Obrefen\InstallRuntimeParams\" + pvRegPath,
                        pvRegValueName,
                        text);
        }
        /// <summary>
        /// ProcessParams object used by the IDBVersionDetectNT installer class to retrieve generic 
        /// machine dependant database values
        /// </summary>
        public class IDBVersionDetectNT : ProcessParams
        {
            /// <summary>   </summary>
            public string SQLServerName;
            /// <summary>   </summary>
            public string ProductVersion;
            /// <summary>   Function to read paramters and convert to string.
            /// This function can be used to convert a ProcessParams object 
            /// back into a  non-ProcessParams object
            /// The working object type are 
            /// <list>
            /// <item> string</item>
            /// <item> int</item>
            /// <item>..</item>
            /// </list>
            /// </summary>
            /// <param name="pvRegPath">   registry addr path</param>
            /// <param name="pvRegValueName">   name of registry value</param>
            /// <returns>   ProcessParams Object </returns>
            public static ProcessParams.IDBVersionDetectNT ReadAndCreate(string pvRegPath, string pvRegValueName)
            {
                return (ProcessParams.IDBVersionDetectNT)ProcessParams.ReadParams(pvRegPath, typeof(ProcessParams.IDBVersionDetectNT), pvRegValueName);
            }
            /// <summary>
            /// This is the DBDeltaVersion for all sql server
            /// </summary>
            public string DBDeltaVersion;
        }
        /// <summary>
        /// This class is sued to retreive the IDBCreateNT version
        /// </summary>
        public class IDBCreateNT : ProcessParams
        {
            /// <summary>
            /// This is the DBDeltaVersion for all sql server
            /// </summary>
            public string DBDeltaVersion;
            /// <summary>
            /// This is the language that the db installer is running in
            /// </summary>
            public string ProductLanguage;
            /// <summary>
            /// This it the version of the xdm application
            /// </summary>
            public string ProductVersion;
            /// <summary>
            /// This is the NAme of the SqlServer to create it on
            /// </summary>
            public string SQLServerName;
            /// <summary>
            /// This this the dattabased by name 
            /// </summary>
            public string DatabaseName;
            /// <summary>
            /// This prevents onhing if the database exists
            /// </summary>
            public bool CreateDB;
            /// <summary>   Function to read paramters and convert to string.
            /// This function can be used to convert a ProcessParams object 
            /// back into a  non-ProcessParams object
            /// The working object type are 
            /// <list>
            /// <item> string</item>
            /// <item> int</item>
            /// <item>..</item>
            /// </list>
            /// </summary>
            /// <param name="pvRegPath">   registry addr path</param>
            /// <param name="pvRegValueName">   name of registry value</param>
            /// <returns>   ProcessParams Object </returns>
            public static ProcessParams.IDBCreateNT ReadAndCreate(string pvRegPath, string pvRegValueName)
            {
                return (ProcessParams.IDBCreateNT)ProcessParams.ReadParams(pvRegPath, typeof(ProcessParams.IDBCreateNT), pvRegValueName);
            }
        
        }
    
        /// <summary>
        /// Length starts at -1, which lets the reader tell a set that was never filled from one
        /// with zero entries.
        /// </summary>
        public class DBUpgradeReturn : ProcessParams
        {

            /// <summary>
            /// Array length;
            /// </summary>
            public int Length = -1;
            /// <summary>
            /// Array of db names
            /// </summary>
            public string[] ValidDBNames;
            /// <summary>
            /// db versions
            /// </summary>
            public string[] DBVersions;
        
        
        
        }


    }
}
