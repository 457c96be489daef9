/*
 * Passes installer parameters between processes through the registry under HKLM, using the 64-bit
 * view. The static WriteParameter and ReadParameter store single strings, mapping relative
 * locations below the runtime key, and ReadParameter can delete a value after reading it and prune
 * keys left empty. Subclasses add public fields and are written as one XML string by Write through
 * XmlSerializer. Read and the ReadAndCreate methods consume that value, so each written set of
 * parameters can be read back once. ClearRuntimeParamters and ClearInstallerParameters remove the
 * stored keys wholesale.
 */
namespace Obrefen.Installer.Platform.Core
{
    using Microsoft.Win32;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Serialization;
    using Obrefen.Installer.Platform.InfoLogging;
    using Obrefen.Installer.Platform.Parameters.SerializableTypes;

    /// <summary>
    /// Installer parameters class
    /// </summary>
    [Serializable]
    public class Parameters : LoggingClass
    {
        /// <summary>
        /// Holds the logger params.
        /// </summary>
        public SerializableDictionary<string, string> LoggerParams;

        /// <summary>
        /// Holds the runtime params.
        /// </summary>
        private const string RUNTIMEKEY = @"SOFTWARE\Obrefen\InstallRuntimeParams\";

        /// <summary>
        /// Holds the installation directory.
        /// </summary>
        public string InstallDir = string.Empty;

        /// <summary>
        /// Writes the parameter.
        /// </summary>
        /// <param name="pvLocation">Location of the registry root.</param>
        /// <param name="pvId">Name of the registry value.</param>
        /// <param name="pvValue">Value of the registry value</param>
        public static void WriteParameter(string pvLocation, string pvId, string pvValue)
        {
            logger.Output("[WriteParameter]");
            try
            {
                // Obrefen subkey is created if he passe Location is Null 
                string regLocation = string.Empty;

                if (string.IsNullOrEmpty(pvLocation))
                {
                    // An empty location falls back to a key named after the assembly that contains
                    // this class, since GetExecutingAssembly returns that assembly rather than the
                    // caller's.
                    regLocation = "SOFTWARE\\Obrefen\\" + Assembly.GetExecutingAssembly().GetName().Name;
                }

                // Only add runtime folder when a subfolder below Obrefen is specified. This is done to not break Registry.WriteRegEntry
                else if (!pvLocation.ToLower().StartsWith(@"software\obrefen"))
                {
                    // A location not already under SOFTWARE\Obrefen, compared case-insensitively,
                    // is placed below the runtime key, so "MyApp" becomes
                    // SOFTWARE\Obrefen\InstallRuntimeParams\MyApp.
                    regLocation = RUNTIMEKEY + pvLocation;
                }
                else
                {
                    // Full paths under SOFTWARE\Obrefen, including ones already under the runtime
                    // key, are used unchanged, so a location is never prefixed twice.
                    regLocation = pvLocation;
                }

                // The explicit 64-bit view makes 32-bit and 64-bit processes see the same key.
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    // CreateSubKey creates every missing level; carriage returns and line feeds
                    // are removed, so "a\r\nb" is stored as "ab" and serialized XML ends up on one
                    // line.
                    using (RegistryKey regKey = hklm.CreateSubKey(regLocation))
                        regKey.SetValue(pvId, pvValue.Replace("\n", "").Replace("\r", ""), RegistryValueKind.String);
                    hklm.Flush();
                }

                logger.Output("[WriteParameter]success");
            }
            catch (Exception ex)
            {
                // Errors, including the one a null pvValue causes, are only logged, and the caller
                // gets no sign that nothing was written.
                logger.OutputError("[WriteParameter]exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the parameter.
        /// </summary>
        /// <param name="pvLocation">Location of the registry root.</param>
        /// <param name="pvName">Name of the registry value.</param>
        /// <param name="pvDelete">if set to <c>true</c> [pv delete].</param>
        /// <returns>
        /// Returns the value or an empty string.
        /// </returns>
        public static string ReadParameter(string pvLocation, string pvName, bool pvDelete)
        {
            // Callers get this empty string both for a missing value and for any failure, since
            // every exception below is swallowed.
            string returnValue = string.Empty;
            string regLocation = string.Empty;

            try
            {
                object value = null;

                // Obrefen subkey is created if he passe Location is Null 
                if (string.IsNullOrEmpty(pvLocation))
                {
                    // The location mapping matches WriteParameter, so a value is read from exactly
                    // where it was written.
                    regLocation = "SOFTWARE\\Obrefen\\" + Assembly.GetExecutingAssembly().GetName().Name;
                }

                // Only add runtime folder when a subfolder below Obrefen is specified. This is done to not break Registry.WriteRegEntry
                else if (!pvLocation.ToLower().StartsWith(@"software\obrefen"))
                {
                    regLocation = RUNTIMEKEY + pvLocation;
                }
                else
                {
                    regLocation = pvLocation;
                }

                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    // The key is opened writable; if it does not exist OpenSubKey returns null,
                    // and the resulting exception ends in the outer catch, which leaves the empty
                    // string.
                    value = hklm.OpenSubKey(regLocation, true).GetValue(pvName);
                    if (value != null)
                    {
                        returnValue = value.ToString();
                    }
                }

                // Deletion happens only when pvDelete is set and a value was actually found.
                if (pvDelete && value != null)
                {
                    try
                    {
                        // CleanUp to remove runtime key
                        using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                        {
                            RegistryKey currentKey = hklm.OpenSubKey(regLocation, true);

                            // Errors during cleanup are ignored; the value already read is still
                            // returned.
                            currentKey.DeleteValue(pvName); // Remove Value...

                            int valuecount = currentKey.GetValueNames().Length;
                            int subkeycount = currentKey.GetSubKeyNames().Length;

                            // DeleteSubKey removes only a key without subkeys, which the counts
                            // just checked guarantee.
                            if (valuecount == 0 && subkeycount == 0)
                            {
                                // ...And if this was the last value remove the subkeys too
                                hklm.DeleteSubKey(regLocation);
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Clean up the runtime root key
                    try
                    {
                        // Only locations under the runtime key can trigger removal of the runtime
                        // root; the assembly-named default location never does.
                        if (regLocation.ToLower().StartsWith(RUNTIMEKEY.ToLower()))
                        {
                            // The whole runtime tree is removed once it has no subkeys left and
                            // holds at most one value.
                            if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RUNTIMEKEY, true).GetSubKeyNames().Length == 0 && Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RUNTIMEKEY, true).GetValueNames().Length <= 1)
                            {
                                ClearRuntimeParamters();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            return returnValue;
        }

        /// <summary>
        /// Clears the runtime paramters.
        /// </summary>
        public static void ClearRuntimeParamters()
        {
            try
            {
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    // DeleteSubKeyTree throws when the key does not exist; that case is only
                    // logged, so repeated calls just log.
                    hklm.DeleteSubKeyTree(RUNTIMEKEY);
                }
            }
            catch (Exception ex)
            {
                logger.Output("[ClearRuntimeParamters]exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Clears the installer parameters.
        /// </summary>
        public static void ClearInstallerParameters()
        {
            // The runtime key is listed here as well, so this removes it together with the
            // parameter keys that ClearRuntimeParamters leaves alone.
            string[] regPaths = new string[]
            {
                @"SOFTWARE\Obrefen\InstallParameters\",
                Obrefen.Installer.Platform.Core.Prerequisites.Bypass.InstallerTeamLocation,
                @"SOFTWARE\Obrefen\InstallRuntimeParams\"
            };

            foreach (string regKey in regPaths)
            {
                Obrefen.Installer.Platform.Core.Registry.DeleteKey(RegistryHive.LocalMachine, regKey, true);
            }

            foreach (string regKey in regPaths)
            {
                Obrefen.Installer.Platform.Core.Registry.DeleteKey(RegistryHive.LocalMachine, regKey, false);
            }
        }

        /// <summary>
        /// Writes the specified parameter.
        /// </summary>
        /// <param name="pvRegPath">The RegPath.</param>
        /// <param name="pvRegValueName">Name of the value.</param>
        public virtual void Write(string pvRegPath, string pvRegValueName)
        {
            // Serializes this instance with its runtime type, so a subclass writes all of its own
            // public fields plus the inherited ones.
            WriteParams(pvRegPath, this, pvRegValueName);
        }

        /// <summary>
        /// Writes parameters to the registry.
        /// </summary>
        /// <param name="pvRegPath">The registry path.</param>
        /// <param name="ClassObj">The classobject to write.</param>
        /// <param name="pvRegValueName">Name of the registry value.</param>
        private void WriteParams(string pvRegPath, object ClassObj, string pvRegValueName)
        {
            logger.Output("[WriteParams]");
            string text = SerializeClass(ClassObj);
            // The complete serialized XML goes to the log, including every field value.
            logger.Output("text=" + text);
            logger.Output("pvRegPath=" + pvRegPath);
            logger.Output("pvRegValueName=" + pvRegValueName);
            // RUNTIMEKEY plus pvRegPath already starts with SOFTWARE\Obrefen, so WriteParameter
            // keeps it as is; pvRegPath "Setup" gives SOFTWARE\Obrefen\InstallRuntimeParams\Setup.
            WriteParameter(RUNTIMEKEY + pvRegPath, pvRegValueName, text);
        }

        /// <summary>
        /// Serializes the class.
        /// </summary>
        /// <param name="ClassObj">The classobject to serialize.</param>
        /// <returns>Returns a string value which contains the xml sturcture in string format.</returns>
        private static string SerializeClass(object ClassObj)
        {
            // XmlSerializer writes the public fields of the object's runtime type and needs a
            // public parameterless constructor, which the nested classes have implicitly or, for
            // NameValue, explicitly.
            XmlSerializer xs = new XmlSerializer(ClassObj.GetType());
            StringWriter textWriter = new StringWriter();
            xs.Serialize(textWriter, ClassObj);
            return textWriter.ToString();
        }

        /// <summary>
        /// Reads registry entries into a object.
        /// </summary>
        /// <param name="pvRegPath">Path to the registry key.</param>
        /// <param name="pvRegValueName">Name of the registry entry.</param>
        /// <returns>Returns the object class.</returns>
        public object Read(string pvRegPath, string pvRegValueName)
        {
            // Returns a new object of this instance's type read from the registry; the fields of
            // the current instance are left unchanged.
            return ReadParams(pvRegPath, this.GetType(), pvRegValueName);
        }

        /// <summary>
        /// Reads registry entries into the given class object.
        /// </summary>
        /// <param name="pvRegPath">Path to the registry key.</param>
        /// <param name="objType">The class object type</param>
        /// <param name="pvRegValueName">Name of the registry entry.</param>
        /// <returns>Returns the class object.</returns>
        private static object ReadParams(string pvRegPath, Type objType, string pvRegValueName)
        {
            // Reading deletes the stored value, so a second read of the same path and name gets an
            // empty string.
            string xmldoc = ReadParameter(RUNTIMEKEY + pvRegPath, pvRegValueName, true);

            // With XmlResolver set to null the document resolves no external entities or DTDs
            // while the text is checked.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // LoadXml rejects malformed or empty text with an XmlException before deserialization
            // is tried; that exception and any deserialization error reach the caller.
            doc.LoadXml(xmldoc);
            StringReader textReader = new StringReader(xmldoc);
            XmlSerializer xs = new XmlSerializer(objType);
            // Deserialize rebuilds an objType instance from the same text; the XmlDocument serves
            // only as the check above.
            return xs.Deserialize(textReader);
        }

        /// <summary>
        /// Idb version detect parameter class.
        /// </summary>
        public class IDBVersionDetectNT : Parameters
        {
            /// <summary>
            /// Name of the SQL Server
            /// </summary>
            public string SQLServerName;

            /// <summary>
            /// Product version
            /// </summary>
            public string ProductVersion;

            /// <summary>
            /// Name of the SQL script
            /// </summary>
            public string SqlScriptName;

            /// <summary>
            /// DbDelta Version
            /// </summary>
            public string DBDeltaVersion;

            /// <summary>
            /// Reads the and create.
            /// </summary>
            /// <param name="pvRegPath">The reg path.</param>
            /// <param name="pvRegValueName">Name of the reg value.</param>
            /// <returns>Returns the class type.</returns>
            public static IDBVersionDetectNT ReadAndCreate(string pvRegPath, string pvRegValueName)
            {
                // XML written for a different type fails inside Deserialize, because its root
                // element name does not match, rather than at this cast.
                return (IDBVersionDetectNT)ReadParams(pvRegPath, typeof(IDBVersionDetectNT), pvRegValueName);
            }
        }

        /// <summary>
        /// Database return class.
        /// </summary>
        public class DBUpgradeReturn : Parameters
        {
            /// <summary>
            /// Holds the valid database names.
            /// </summary>
            public string[] ValidDBNames;

            /// <summary>
            /// Holds the database versions.
            /// </summary>
            public string[] DBVersions;

            /// <summary>
            /// Holds the length.
            /// </summary>
            public int Length = -1;
        }

        /// <summary>
        /// Idb create parameter class.
        /// </summary>
        public class IDBCreateNT : Parameters
        {
            /// <summary>
            /// DbDelta Version
            /// </summary>
            public string DBDeltaVersion;

            /// <summary>
            /// Actual Language of the UI
            /// </summary>
            public string ProductLanguage;

            /// <summary>
            /// Actual product version.
            /// </summary>
            public string ProductVersion;

            /// <summary>
            /// Name of the SQL Server
            /// </summary>
            public string SQLServerName;

            /// <summary>
            /// Name of the database
            /// </summary>
            public string DatabaseName;

            /// <summary>
            /// Flag if the database has to be created
            /// </summary>
            public bool CreateDB;

            /// <summary>
            /// Path of the database script
            /// </summary>
            public string DBDeltaScriptFile;

            /// <summary>
            /// Reads and create.
            /// </summary>
            /// <param name="pvRegPath">The registry path.</param>
            /// <param name="pvRegValueName">Name of the registry key.</param>
            /// <returns>Returns the class type.</returns>
            public static IDBCreateNT ReadAndCreate(string pvRegPath, string pvRegValueName)
            {
                // Same one-shot read as the other ReadAndCreate methods, typed for IDBCreateNT
                // including its NameValueList.
                return (IDBCreateNT)ReadParams(pvRegPath, typeof(IDBCreateNT), pvRegValueName);
            }

            /// <summary>
            /// Name value list for database deltas.
            /// </summary>
            public System.Collections.Generic.List<NameValue> NameValueList = new System.Collections.Generic.List<NameValue>();

            /// <summary>
            /// Name                value class.
            /// </summary>
            public class NameValue
            {
                /// <summary>
                /// Empty constructor for serialization.
                /// </summary>
                public NameValue()
                {
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="NameValue"/> class.
                /// </summary>
                /// <param name="pvName">Name of the pv.</param>
                /// <param name="pvValue">The pv value.</param>
                public NameValue(string pvName, string pvValue)
                {
                    // Name and Value are public fields, so XmlSerializer writes both as child
                    // elements of each list item.
                    this.Name = pvName;
                    this.Value = pvValue;
                }

                /// <summary>
                /// Holds the value name.
                /// </summary>
                public string Name;

                /// <summary>
                /// Holds the delta version
                /// </summary>
                public string Value;
            }
        }

        /// <summary>
        /// App install state class.
        /// </summary>
        public class IAppInstallState : Parameters
        {
            /// <summary>
            /// install parameter class
            /// </summary>
            public InstallStates InstallState;

            /// <summary>
            /// Holds the install sequence.
            /// </summary>
            public InstallSequence Sequence;

            /// <summary>
            /// Reads the and create.
            /// </summary>
            /// <param name="pvRegPath">Path to the registry key.</param>
            /// <param name="pvRegValueName">Name of the registry key.</param>
            /// <returns>Returns the class object.</returns>
            public static IAppInstallState ReadAndCreate(string pvRegPath, string pvRegValueName)
            {
                // Consumes the stored state, so a later read of the same value gets an empty
                // string and throws in LoadXml.
                return (IAppInstallState)ReadParams(pvRegPath, typeof(IAppInstallState), pvRegValueName);
            }
            
            /// <summary>
            /// Install state enums.
            /// </summary>
            public enum InstallStates
            {
                /// <summary>
                /// XmlSerializer stores these by member name, so renaming one makes state stored
                /// earlier unreadable; the numeric values 0 to 3 do not appear in the XML.
                /// </summary>
                installnew,
                installupgrade,
                uninstallnonupgrade,
                uninstallupgrade
            }

            /// <summary>
            /// Enum install sequence.
            /// </summary>
            public enum InstallSequence
            {
                /// <summary>
                /// Also stored by name in the serialized XML.
                /// </summary>
                ui,
                execute
            }
        }

        /// <summary>
        /// Uninstall application parameter class.
        /// </summary>
        public class IUninstallApps : Parameters
        {
            /// <summary>
            /// Holds the uninstall commmandline parameters.
            /// </summary>
            public string UninstallArgs;

            /// <summary>
            /// Holds the uninstall GUIDs.
            /// </summary>
            public string UninstallGuids;

            /// <summary>
            /// Holds the wait time to uninstall.
            /// </summary>
            public int WaitToUninstall;

            /// <summary>
            /// Reads the registry key.
            /// </summary>
            /// <param name="pvRegPath">Path to the registry key.</param>
            /// <param name="pvRegValueName">Name of the registry key.</param>
            /// <returns>Returns the class object.</returns>
            public static IUninstallApps ReadAndCreate(string pvRegPath, string pvRegValueName)
            {
                // Reads and deletes the stored uninstall settings in one step, like the other
                // ReadAndCreate methods.
                return (IUninstallApps)ReadParams(pvRegPath, typeof(IUninstallApps), pvRegValueName);
            }
        }
    }
}
