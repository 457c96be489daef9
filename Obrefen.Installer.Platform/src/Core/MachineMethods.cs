using Microsoft.Win32;
using System;
using System.IO;
using Obrefen.Installer.Platform.InfoLogging;


namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Machine Methods Class
    /// </summary>
    public class MachineMethods : LoggingClass
    {
        /// <summary>
        /// Add the bin/install directory to the system path
        /// </summary>
        /// <param name="keyPath">Key path</param>
        /// <param name="key">Key name</param>
        /// <param name="val">Key value</param>
        /// <returns>True for success, false for failure</returns>
        public static bool AddSystemPath(string keyPath, string key, string val)
        {
            logger.Output(           "[AddSystemPath]");
            logger.Output(           "Registry key path: " + keyPath);
            logger.Output(           "registry key: " + key);
            logger.Output(           "value to add: " + val);


            try
            {
                string oldVal = "";
                // The trailing separator is trimmed so that a path given with or without a final
                // backslash matches the same entry.
                string keyToAdd = val.TrimEnd(Path.DirectorySeparatorChar);
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath, true);
                // A missing key or value throws NullReferenceException here, which the catch turns
                // into false.
                oldVal = reg.GetValue(key, null, RegistryValueOptions.DoNotExpandEnvironmentNames).ToString();
                // This is a plain substring test, so a longer entry that merely contains the value
                // also counts as present, and the value is not added.
                if ((oldVal.IndexOf(keyToAdd) < 0) && (oldVal.IndexOf(keyToAdd + Path.DirectorySeparatorChar.ToString()) < 0))
                {
                    logger.Output(               val + " must be added to key");
                    string regToSet;
                    //add the key var to the current set of values. Make sure delimiter is there.
                    if (oldVal.EndsWith(";"))
                    {
                        regToSet = oldVal + val + ";";
                    }
                    else
                    {
                        // A separator is inserted when the old value lacks one, so entries never
                        // run together. For example, "C:\a" plus "C:\b" gives "C:\a;C:\b;".
                        regToSet = oldVal + ";" + val + ";";
                    }
                    //Set registry for computer
                    reg.SetValue(key, regToSet, reg.GetValueKind(key) == RegistryValueKind.ExpandString ? RegistryValueKind.ExpandString : RegistryValueKind.String);
                    reg.Close();




                    // True means the registry was changed. Already being present also returns
                    // false.
                    return true;
                }
                else
                {
                    logger.Output(               "Value to add already contained in key: " + key);
                }
            }
            catch (Exception ex)
            {
                logger.OutputError(               "AddSystemPath[Exception]:" + ex.Message);
                return false;
            }
            return false;
        }
        

        /// <summary>
        /// Remove system path
        /// </summary>
        /// <param name="keyPath">Key path</param>
        /// <param name="key">key name</param>
        /// <param name="val">key value</param>
        /// <returns></returns>
        public static bool RemoveSystemPath(string keyPath, string key, string val)
        {
            logger.Output(           "RemoveSystemPath");
            logger.Output(           "Registry key path: " + keyPath);
            logger.Output(           "registry key: " + key);
            logger.Output(           "value to remove: " + val);

            try
            {
                // The trailing separator is trimmed so that entries stored with or without a final
                // backslash both match.
                string keyToAdd = val.TrimEnd(Path.DirectorySeparatorChar);
                //Set registry for all users
                string newVal = "";
                bool entryFound = false;
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath, true);
                string[] oldEntries = reg.GetValue(key, null, RegistryValueOptions.DoNotExpandEnvironmentNames).ToString().Split(new char[] { ';' });
                //remove the entry
                for (int i = 0; i < oldEntries.Length; i++)
                {
                    // The EndsWith match removes every entry ending with the value, so with
                    // "C:\x", "D:\C:\x" would also be removed.
                    if (oldEntries[i].EndsWith(keyToAdd) || oldEntries[i].EndsWith(keyToAdd + Path.DirectorySeparatorChar.ToString()))
                    {
                        //do nothing, remove entry
                        logger.Output(               "Entry found to remove from system 'path' variable  : " + oldEntries[i]);
                        entryFound = true;
                    }
                    else
                    {
                        newVal += oldEntries[i] + ";";
                    }
                }
                //if the entry was found to remove
                if (entryFound)
                {
                    // Rebuilding leaves a single trailing separator, even when the original value
                    // had none or had several.
                    newVal = newVal.TrimEnd(';');
                    newVal = newVal + ";";
                    reg.SetValue(key, newVal, reg.GetValueKind(key) == RegistryValueKind.ExpandString ? RegistryValueKind.ExpandString : RegistryValueKind.String);
                    reg.Close();
                    return true;
                }
                else
                {
                    logger.Output(               "Path was not present to remove");
                }
            }
            catch (Exception ex)
            {
                logger.OutputError(               "RemoveSystemPath[Exception]:" + ex.Message);
                return false;
            }
            logger.Output(           "RemoveSystemPath[success]false");
            return false;
        }        
    }
}
