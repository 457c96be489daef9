/*
 * Stores and reads string values in the local machine registry, optionally encrypted with Crypt2
 * and Base64-encoded. DecryptRegEntry reads through the 32-bit registry view, which matches what
 * the three-argument EncryptRegEntry writes because it passes pvReg86 as true. The six-argument
 * overload lets callers pick the hive and the view, and decide whether to encrypt. Every method
 * logs its arguments, but read and write failures are logged and rethrown while removal failures
 * are only logged as warnings.
 */
namespace Obrefen.Installer.Platform.Core
{
    using Microsoft.Win32;
    using System;
    using Obrefen.Installer.Platform.InfoLogging;

    /// <summary>
    /// This class is used to encrypt and decrypted win32 registry values
    /// </summary>
    public class CryptoFC : LoggingClass
    {
        /// <summary>
        /// Decrypts a registry entry to the local computer using a simple Rijndael encryption method.
        /// </summary>
        /// <param name="pvRegPath">Path the the registry.</param>
        /// <param name="pvKey">Key to decrypt.</param>
        /// <returns>
        /// Returns the decrypted value.
        /// </returns>
        public static string DecryptRegEntry(string pvRegPath, string pvKey)
        {
            logger.Output("[DecryptRegEntry]");
            logger.Output("pvRegPath: " + pvRegPath);
            logger.Output("pvKey: " + pvKey);

            string returnValue = null;
            try
            {
                // On a 64-bit system the 32-bit view redirects SOFTWARE paths into WOW6432Node, so
                // this finds only values written through the same view.
                using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    // Leading and trailing backslashes are stripped, so "\SOFTWARE\App\" opens
                    // "SOFTWARE\App"; a missing subkey or value makes this line throw, and the
                    // catch below logs and rethrows it.
                    string val = root.OpenSubKey(pvRegPath.Trim(new char[] { '\\' })).GetValue(pvKey).ToString();
                    if (val != null)
                    {
                        // The stored text must be Base64 produced by Crypt2.encryptString; values
                        // written with pvEncrypt false cannot be read back through this method.
                        returnValue = Crypt2.decryptString(val);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[DecryptRegEntry]Exception: " + ex.Message);
                // throw; keeps the original stack trace after the error has been logged here.
                throw;
            }

            logger.Output("[DecryptRegEntry]success");

            return returnValue;
        }
        
        /// <summary>
        /// Removes a registry key.
        /// </summary>
        /// <param name="pvRegPath">Path to the registry.</param>
        /// <param name="pvKey">The registry key.</param>
        public static void RemoveRegEntry(string pvRegPath, string pvKey)
        {
            logger.Output("[RemoveRegEntry]");
            logger.Output("pvRegPath: " + pvRegPath);
            logger.Output("pvKey: " + pvKey);
            try
            {
                // Opens the subkey writable through the process's default registry view;
                // DeleteValue with false ignores a missing value, while a missing subkey makes
                // OpenSubKey return null and the call throws into the warning branch.
                Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pvRegPath.Trim(new char[] { '\\' }), true).DeleteValue(pvKey, false);
                logger.Output("[RemoveRegEntry]success");
            }
            catch (Exception ex)
            {
                // Only output a warning if the remove fails since the key might simple not be there yet
                logger.OutputWarning("[RemoveRegEntry]Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Encrypts the registry entry with the rijndael encryption.
        /// </summary>
        /// <param name="pvRegPath">Path to the registry.</param>
        /// <param name="pvKey">The key to encrypt.</param>
        /// <param name="pvValue">The value to encypt.</param>
        /// <returns>Returns the encrypted key.</returns>
        public static string EncryptRegEntry(string pvRegPath, string pvKey, string pvValue)
        {
            // Defaults to HKLM, encryption on and the 32-bit view, which is the same view
            // DecryptRegEntry reads.
            return EncryptRegEntry(RegistryHive.LocalMachine, pvRegPath, pvKey, pvValue, true, true);
        }

        /// <summary>
        /// Encrypts a registry entry with the simple rijndael encryption to the given registry hive.
        /// </summary>
        /// <param name="regHive">The registry hive</param>
        /// <param name="pvRegPath">Path to the registry.</param>
        /// <param name="pvKey">The key to encrypt.</param>
        /// <param name="pvValue">The value to encrypt.</param>
        /// <param name="pvEncrypt">Flag if the value should be encrypted.</param>
        /// <param name="pvReg86">Flag to use the 32bit path's on a 64 bit machine.</param>
        /// <returns>Returns the encrypted key.</returns>
        public static string EncryptRegEntry(RegistryHive regHive, string pvRegPath, string pvKey, string pvValue, bool pvEncrypt, bool pvReg86)
        {
            logger.Output("[EncryptRegEntry]");
            logger.Output("regHive: " + regHive.ToString());
            logger.Output("pvRegPath: " + pvRegPath);
            logger.Output("pvKey: " + pvKey);
            logger.Output("pvEncrypt: " + pvEncrypt.ToString());
            logger.Output("pvReg86: " + pvReg86.ToString());
            try
            {
                string txt = pvValue;
                // With pvEncrypt false the value is stored exactly as given, and that same text is
                // returned.
                if (pvEncrypt)
                {
                    txt = Crypt2.encryptString(pvValue);
                }

                // pvReg86 selects the 32-bit view when true, otherwise the 64-bit view.
                using (RegistryKey root = RegistryKey.OpenBaseKey(regHive, pvReg86 ? RegistryView.Registry32 : RegistryView.Registry64))
                {
                    // CreateSubKey opens the subkey or creates any missing level of the path, so
                    // the write works even when nothing exists yet; the value is stored as a
                    // string.
                    root.CreateSubKey(pvRegPath.Trim(new char[] { '\\' })).SetValue(pvKey, txt);
                    // Flush asks the system to commit the change to disk now rather than at some
                    // later point.
                    root.Flush();
                }

                logger.Output("[EncryptRegEntry]success");
                // Returns the text actually stored, so callers receive the ciphertext when
                // encrypting.
                return txt;
            }
            catch (Exception ex)
            {
                logger.OutputError("[EncryptRegEntry]Exception: " + ex.Message);
                throw;
            }
        }
    }
}
