// ********************************************************************************
// CWWUtil.cs
//
// This class is not a ComPlus component and has no dependency to COM+.
//
// ********************************************************************************
using System;
using System.IO;
using System.ServiceProcess;
using System.Diagnostics;
using System.DirectoryServices;
using System.Management;
using Microsoft.Win32;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.DotNetServiced.NonComPlus
{
    /// <summary>
    /// Stateless helper for file and registry work. Every method except TestFileAccess turns the
    /// exceptions it lists into a return value, and any other exception still reaches the caller.
    /// </summary>
    public class CWWUtil : ICWWUtil
    {

        public CWWUtil()
        {
        }

        /// <summary>
        /// Checks that a folder can be written to by creating, writing and deleting TestFile.csv in
        /// it. Nothing is caught here, so a failure reaches the caller as an exception, and an
        /// existing TestFile.csv in the folder is overwritten and then removed.
        /// </summary>
        public void TestFileAccess(string location)
        {
            // Create a StreamWriter to check for write accessibility
            StreamWriter sw = File.CreateText (location + "/TestFile.csv");
            // Writing a line makes sure data can be written as well as the file created.
            sw.WriteLine ("This is a test file");
            sw.Close ();
            // The same path is built again, so both strings must stay identical or the test file
            // is left behind.
            File.Delete (location + "/TestFile.csv");
        }

        /// <summary>
        /// If file exists, delete it.
        /// </summary>
        /// <param name="fullFilePath">Fully qualified path of the file.</param>
        /// <returns>The file is deleted successfully or does not exist.</returns>
        public bool IfFileExistsDeleteIt(string fullFilePath)
        {
            // Returns true both when the file was deleted and when it was not there to begin with.
            // Only false means a failure, which is logged with the path and a stack trace.
            try
            {
                // Without this check, a missing file would make the FileInfo attribute change
                // throw, instead of counting as success.
                if (File.Exists(fullFilePath))
                {
                    // clear the readonly attribute
                    FileInfo fi = new FileInfo(fullFilePath);
                    // File.Delete throws UnauthorizedAccessException on a read-only file, so the
                    // flag has to be cleared before the delete.
                    fi.IsReadOnly = false;
                    File.Delete(fullFilePath);
                }
                return true;
            }
            catch (ArgumentException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (System.Security.SecurityException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (UnauthorizedAccessException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (PathTooLongException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (NotSupportedException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (FileNotFoundException e)
            {
                StackTrace st = new StackTrace(true);
                // FileNotFoundException and the other IO-specific exceptions derive from
                // IOException, so they must stay above the IOException catch. In the opposite
                // order the code does not compile.
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (IOException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
        }

        /// <summary>
        /// Mark the file Readonly attribute as false.
        /// </summary>
        /// <param name="fullFilePath">Fully qualified path of the file.</param>
        /// <returns>The file is marked Readonly attribute as false successfully.</returns>
        public bool MarkFileReadOnlyAttribute(string fullFilePath)
        {
            // Returns true when the file is absent, just as when the flag was cleared.
            try
            {
                if (File.Exists(fullFilePath))
                {
                    // clear the readonly attribute
                    FileInfo fi = new FileInfo(fullFilePath);
                    // Only the read-only flag is cleared, and all other attributes are left as
                    // they were.
                    fi.IsReadOnly = false;
                }
                return true;
            }
            catch (FileNotFoundException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (UnauthorizedAccessException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (IOException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (ArgumentException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (System.Security.SecurityException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("fullFilePath=" + fullFilePath + " " + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
        }

        /// <summary>
        /// Copy a file from one location to another.
        /// </summary>
        /// <param name="sourceFullFilePath">Fully qualified path of the source file.</param>
        /// <param name="destinationFullFilePath">Fully qualified path of the destination file.</param>
        /// <returns>The file is copied successfully.</returns>
        public bool CopyFile(string sourceFullFilePath, string destinationFullFilePath)
        {
            try
            {
                // Overwrite is not allowed, so an existing destination file throws IOException and
                // the method returns false.
                File.Copy(sourceFullFilePath, destinationFullFilePath);
                return true;
            }
            catch (UnauthorizedAccessException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("sourceFullFilePath=" + sourceFullFilePath + " destinationFullFilePath=" + destinationFullFilePath + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (ArgumentException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("sourceFullFilePath=" + sourceFullFilePath + " destinationFullFilePath=" + destinationFullFilePath + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (PathTooLongException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("sourceFullFilePath=" + sourceFullFilePath + " destinationFullFilePath=" + destinationFullFilePath + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (DirectoryNotFoundException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("sourceFullFilePath=" + sourceFullFilePath + " destinationFullFilePath=" + destinationFullFilePath + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (FileNotFoundException e)
            {
                StackTrace st = new StackTrace(true);
                // This catch sits above the IOException catch for the same reason as in
                // IfFileExistsDeleteIt.
                new CWWLog().logError("sourceFullFilePath=" + sourceFullFilePath + " destinationFullFilePath=" + destinationFullFilePath + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (IOException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("sourceFullFilePath=" + sourceFullFilePath + " destinationFullFilePath=" + destinationFullFilePath + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
            catch (NotSupportedException e)
            {
                StackTrace st = new StackTrace(true);
                new CWWLog().logError("sourceFullFilePath=" + sourceFullFilePath + " destinationFullFilePath=" + destinationFullFilePath + e.ToString() + " " + st.ToString(), 0);
                return false;
            }
        }

        /// <summary>
        /// Write a value to the registry.
        /// </summary>
        /// <param name="keyPath">The path of the registry key where the value has to be written.</param>
        /// <param name="valueName">The reg value name.</param>
        /// <param name="value">The value to be written.</param>
        /// <param name="valueKind">The type of registry value.</param>
        /// <returns>
        /// = 1 if the key does not exist
        /// = -1 if the value is set successfully
        /// = -2 for other errors.
        /// </returns>
        public int SetRegValue(string keyPath, string valueName, object value, RegistryValueKind valueKind)
        {
            // The codes are inverted from the usual style: -1 means success, 1 means the key is
            // missing, and -2 means any of the listed exceptions. Callers must compare against
            // these exact values.
            try
            {
                // The key is opened writable under HKEY_LOCAL_MACHINE. A null key is reported as 1
                // rather than being created.
                using (RegistryKey regKey = RegistryKey32.OpenSubKey(Registry.LocalMachine, keyPath, true))
                {
                    // if it doen't exist, return 1.
                    if (regKey == null)
                        return 1;
                    // SetValue throws ArgumentException when value does not fit valueKind, and
                    // that gives -2.
                    regKey.SetValue(valueName, value, valueKind);
                }
            }
            catch (System.Security.SecurityException e)
            {
                return -2;
            }
            catch (System.ObjectDisposedException e)
            {
                return -2;
            }
            catch (System.IO.IOException e)
            {
                return -2;
            }
            catch (UnauthorizedAccessException e)
            {
                return -2;
            }
            catch (ArgumentException e)
            {
                return -2;
            }
            // success
            return -1;
        }

        /// <summary>
        /// Get int value for a Registry key.
        /// </summary>
        /// <param name="regKeyPath">The path of the Registry key.</param>
        /// <param name="valueName">The name of the value under the key.</param>
        /// <param name="regValue">The int Registry value.</param>
        /// <returns>
        /// = 1 if the key does not exist
        /// = 2 if the key does not have the value
        /// = -1, the int value for the registry key was read.
        /// = -2 for other errors.
        /// </returns>
        public int GetIntFromRegistry(string regKeyPath, string valueName, ref int regValue)
        {
            // The key is declared outside the try so that the finally block can close it on every
            // path.
            RegistryKey regKey = null;
            try
            {
                // Opened read-only. A null key means the path does not exist and gives 1.
                regKey = RegistryKey32.OpenSubKey(Registry.LocalMachine, regKeyPath, false);

                // key does not exist
                if (regKey == null)
                    return 1; 

                // A name that is present but holds a value that is not Int32, such as a string or
                // a QWORD, is treated as absent and returns 2.
                bool gotValue = false;
                // see if the value exists
                string[] valueNames = regKey.GetValueNames();
                for (int i = 0; i < valueNames.Length; i++)
                {
                    // The == operator compares names exactly, so a name that differs only in case
                    // is not matched and gives 2.
                    if (valueNames[i] == valueName)
                    {
                        object value = regKey.GetValue(valueNames[i]);
                        if (value != null && value is System.Int32)
                        {
                            // regValue is changed only on success. On 1, 2 or -2 it keeps what the
                            // caller passed in.
                            regValue = (int)value;
                            gotValue = true;
                            break;
                        }
                    }
                }
                
                // value does not exist under the key
                if (!gotValue)
                    return 2;
            }
            catch (System.Security.SecurityException e)
            {
                return -2;
            }
            catch (System.ObjectDisposedException e)
            {
                return -2;
            }
            catch (System.IO.IOException e)
            {
                return -2;
            }
            catch (UnauthorizedAccessException e)
            {
                return -2;
            }
            catch (ArgumentException e)
            {
                return -2;
            }
            catch (OverflowException e)
            {
                return -2;
            }
            catch (InvalidCastException e)
            {
                return -2;
            }
            finally
            {
                // This also runs on the early return 1, when regKey is null, so the null check is
                // needed.
                if (regKey != null)
                    regKey.Close();
            }

            // success
            return -1;
        }

        /// <summary>
        /// Get all the registry value names under a key on a remote machine.
        /// You need to have admin privileges to access the Registry on the remote
        /// machine.
        /// </summary>
        /// <param name="strServerUNC">the UNC name of the remote server</param>
        /// <param name="hive">The registry hive where the key resides</param>
        /// <param name="keyPath">The path of the registry key</param>
        /// <param name="valueNames">The value names aray</param>
        /// <returns>= 0: The remote registry is not open
        ///		1: The key does not eixst
        ///		-1: Successfully get all value names
        ///		-2: Failed due to other reasons
        /// </returns>
        public int getRemoteRegValueNames(string strServerUNC, RegistryHive hive, string keyPath,
                    ref string []valueNames)
        {
            // Codes: 0 means the remote base key came back null, 1 means the key is missing, -1
            // means success, and -2 means any of the listed exceptions.
            try
            {
                // open the remote machine registry
                RegistryKey regRemote = RegistryKey.OpenRemoteBaseKey (hive, strServerUNC);
                if (regRemote == null)
                    return 0;
                // open the key
                RegistryKey regKey = regRemote.OpenSubKey (keyPath, false);
                if (regKey == null)
                {
                    // The base key is closed before returning so that the remote handle is not
                    // kept open.
                    regRemote.Close ();
                    return 1;
                }
                // get the value names
                valueNames = regKey.GetValueNames ();
                // Subkey first, then base key. Both are closed on the success path.
                regKey.Close ();
                regRemote.Close ();
            }
            catch (System.Security.SecurityException e)
            {
                return -2;
            }
            catch (System.ObjectDisposedException e)
            {
                return -2;
            }
            catch (System.IO.IOException e)
            {
                return -2;
            }
            catch (UnauthorizedAccessException e)
            {
                return -2;
            }
            catch (ArgumentException e)
            {
                return -2;
            }

            // success
            return -1;
        }

        /// <summary>
        /// Get the registry value for the specified name, from the folder pointed to by the key
        /// </summary>
        /// <param name="strServerUNC">the UNC name of the remote server</param>
        /// <param name="hive">The registry hive where the key resides</param>
        /// <param name="keyPath">The path of the registry key</param>
        /// <param name="keyName">The name of the value to be read</param>
        /// <param name="keyValue">The value of the key</param>
        /// <returns>= 0: The remote registry is not open
        ///		1: The key does not eixst
        ///		2: The specified value does not exist
        ///		-1: Successfully get the registry value
        ///		-2: Failed due to other reasons
        /// </returns>
        public int getRemoteRegValue(string strServerUNC, RegistryHive hive, string keyPath,
                string keyName, ref object keyValue)
        {
            // Codes are the same as in getRemoteRegValueNames, plus 2 when the value name is not
            // present.
            try
            {
                // open the remote machine registry
                RegistryKey regRemote = RegistryKey.OpenRemoteBaseKey (hive, strServerUNC);
                if (regRemote == null)
                    return 0;
                // open the key
                RegistryKey regKey = regRemote.OpenSubKey (keyPath, false);
                if (regKey == null)
                {
                    regRemote.Close ();
                    return 1;
                }
                // get the value value
                keyValue = regKey.GetValue (keyName);
                if (keyValue == null)
                {
                    // Both keys are closed before the early return, matching the success path
                    // below.
                    regKey.Close ();
                    regRemote.Close ();
                    return 2;
                }
                regKey.Close ();
                regRemote.Close ();
            }
            catch (System.Security.SecurityException e)
            {
                return -2;
            }
            catch (System.ObjectDisposedException e)
            {
                return -2;
            }
            catch (System.IO.IOException e)
            {
                return -2;
            }
            catch (UnauthorizedAccessException e)
            {
                return -2;
            }
            catch (ArgumentException e)
            {
                return -2;
            }

            // success
            return -1;
        }
    }
}
