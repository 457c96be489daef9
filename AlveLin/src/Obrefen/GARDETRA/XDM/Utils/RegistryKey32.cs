using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace Obrefen.GARDETRA.XDM.Utils
{
    /// <summary>
    /// Accesses the 32-bit view of the registry, also under a WOW64 environment.
    /// </summary>
    public class RegistryKey32
    {
        /// <summary>
        /// Access-right flags passed as the sam argument of RegOpenKeyEx; KEY_WOW64_32KEY forces
        /// the 32-bit view even from a 64-bit process.
        /// </summary>
        const int KEY_QUERY_VALUE = 1;
        const int KEY_SET_VALUE = 2;
        const int KEY_CREATE_SUB_KEY = 4;
        const int KEY_ENUMERATE_SUB_KEYS = 8;
        const int KEY_NOTIFY = 16;
        const int KEY_CREATE_LINK = 32;
        const int KEY_WOW64_32KEY = 512;
        const int KEY_WOW64_64KEY = 256;
        const int KEY_WRITE = 131078;

        /// <summary>
        /// Opens a registry key in a specific registry view
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
        extern private static int RegOpenKeyEx(IntPtr hKey, string subKey, uint options, int sam, out IntPtr phkResult);

        /// <summary>
        /// Deletes a registry key from a specific registry view
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
        extern private static int RegDeleteKeyEx(IntPtr hKey, string subKey, int sam, int Reserved);


        /// <summary>
        /// Opens a subkey in the 32-bit view and wraps the raw handle in a RegistryKey through its
        /// non-public constructor. Throws with the Win32 error code when the open fails.
        /// </summary>
        public static RegistryKey OpenSubKey(RegistryKey regKey, string subkey, bool writable)
        {
            // The handle is read from the private "hkey" field by reflection, so this depends on
            // the framework's internal field name.
            System.Runtime.InteropServices.SafeHandle safe = (System.Runtime.InteropServices.SafeHandle)GetHkeyField().GetValue(regKey);
            IntPtr keyHandle;
            int options = KEY_QUERY_VALUE;
            // Despite the name, "5.1" is the threshold compared against; older systems get no view
            // flag.
            Version win2000Version = new Version("5.1");

            // append KEY_WOW64_32KEY
            if (Environment.OSVersion.Version >= win2000Version)
            {
                options |= KEY_WOW64_32KEY;
            }

            // Write access is added on top of query access, so a writable key can still be read.
            if (writable)
                options |= KEY_WRITE;

            int ret = RegOpenKeyEx(safe.DangerousGetHandle(), subkey, 0, options, out keyHandle);

            if (ret != 0)
            {
                throw new Exception("Opening the sub key failed with error: " + ret.ToString());
            }
            // The safe handle is created with ownership set to true, so disposing the returned key
            // closes the native handle.
            System.Runtime.InteropServices.SafeHandle safeKey = CreateRegistrySafeHandle(keyHandle);
            return (RegistryKey)Activator.CreateInstance(typeof(RegistryKey),
            BindingFlags.NonPublic | BindingFlags.Instance, null,
                                                    new object[] { safeKey, writable }, null);
        }

        /// <summary>
        /// Delete sub-key 
        /// </summary>
        /// <param name="regKey"></param>
        /// <param name="subkey"></param>
        /// <returns></returns>
        public static int DeleteSubKey(RegistryKey regKey, string subkey)
        {
            // On 5.1 and later, where RegDeleteKeyEx is exported, the key is deleted from the 32-bit
            // view and the Win32 result is returned; other systems fall back to the managed call,
            // which throws on failure instead of returning a code.
            Version win2000Version = new Version("5.1");

            // append KEY_WOW64_32KEY
            if (Environment.OSVersion.Version >= win2000Version)
            {
                System.Runtime.InteropServices.SafeHandle safe = (System.Runtime.InteropServices.SafeHandle)GetHkeyField().GetValue(regKey);
                int options = KEY_WOW64_32KEY | KEY_QUERY_VALUE;
                try
                {
                    return RegDeleteKeyEx(safe.DangerousGetHandle(), subkey, options, 0);
                }
                catch (EntryPointNotFoundException)
                {
                    // RegDeleteKeyEx is not exported here; use the managed call below.
                }
            }
            // delete the first leaf subkey
            regKey.DeleteSubKey(subkey);
            return 0; // No error
        }

        #region implemenatation details
        private static FieldInfo GetHkeyField()
        {
            Type t = typeof(RegistryKey);
            return t.GetField("hkey", BindingFlags.Instance | BindingFlags.NonPublic);
        }
        #endregion implemenatation details

        /// <summary>
        /// SafeRegistryHandle is not public in this framework, so it is found by type name and
        /// built through its non-public constructor.
        /// </summary>
        private static System.Runtime.InteropServices.SafeHandle CreateRegistrySafeHandle(IntPtr handle)
        {
            Type t = typeof(System.Runtime.InteropServices.SafeHandle).Assembly.GetType("Microsoft.Win32.SafeHandles.SafeRegistryHandle");
            return (System.Runtime.InteropServices.SafeHandle)Activator.CreateInstance(t, BindingFlags.NonPublic | BindingFlags.Instance,
                null, new object[] { handle, true }, null);
        }
    }
}
