using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.Security.AccessControl;

namespace Obrefen.GARDETRA.XDM.Utils {
    public class RegistryKey32 {
        private const int KEY_QUERY_VALUE = 0x0001;
        private const int KEY_WOW64_32KEY = 0x0200;
        private const int KEY_WRITE = 0x20006;

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
        static extern Int32 RegOpenKeyEx(IntPtr hKey, string subKey, uint options, int sam, out IntPtr phkResult);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
        static extern int RegDeleteKeyEx(IntPtr hKey, string subKey, int sam, int Reserved);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int RegCreateKeyEx(IntPtr hKey, string lpSubKey,
                                                 int Reserved, string lpClass, int dwOptions, int samDesired,
                                                 IntPtr lpSecurityAttributes, out IntPtr phkResult, out IntPtr lpdwDisposition);

        public static RegistryKey OpenSubKey(RegistryKey regKey, string subkey, bool writable) {
            SafeHandle regKeyHandle;
            IntPtr ptrSafeKeyHandle = IntPtr.Zero;
            int regAccess;
            Version VistaVersion = new Version("5.1");

            FieldInfo fi = GetHkeyField();
            if (fi == null) {
                // No native registry handle (Mono): the runtime's own registry serves the key.
                RegistryKey key = regKey.OpenSubKey(subkey, writable);
                if (key == null) throw new DMException("Opening the sub key failed with error: 2");
                return key;
            }
            regKeyHandle = (SafeHandle)fi.GetValue(regKey);

            regAccess = KEY_QUERY_VALUE;

            if (System.Environment.OSVersion.Version >= VistaVersion) {
                // Selects the 32-bit registry view, so 64-bit Windows resolves the same path as
                // 32-bit Windows.
                regAccess |= KEY_WOW64_32KEY;
            }
            if (writable) {
                regAccess |= KEY_WRITE;
            }

            // DangerousGetHandle adds no reference, so regKey must stay open until the native call
            // returns.
            int result = RegOpenKeyEx(regKeyHandle.DangerousGetHandle(), subkey, 0, regAccess, out ptrSafeKeyHandle);
            // A nonzero result is a Win32 error code, e.g. 2 when the subkey does not exist.
            if (result  != 0) {
                throw new DMException("Opening the sub key failed with error: " + result);
            }
            return RegistryKey.FromHandle(CreateRegistrySafeHandle(ptrSafeKeyHandle));
        }

        private static SafeRegistryHandle CreateRegistrySafeHandle(IntPtr handle) {
            // The returned key owns the native handle and closes it when disposed or finalized.
            bool ownsHandle = true;
            return new SafeRegistryHandle(handle, ownsHandle);
        }

        public static int DeleteSubKey(RegistryKey regKey, string subkey) {
            int regAccess = 0;
            Version VistaVersion = new Version("5.1");

            if (System.Environment.OSVersion.Version >= VistaVersion) {
                FieldInfo fi = GetHkeyField();
                var regKeyHandle = (SafeHandle)fi.GetValue(regKey);
                regAccess = KEY_QUERY_VALUE | KEY_WOW64_32KEY;
                // Returns the Win32 code, 0 on success; a key that still has subkeys is not
                // removed. Where RegDeleteKeyEx is not exported, the managed call below is used.
                try {
                    return RegDeleteKeyEx(regKeyHandle.DangerousGetHandle(), subkey, regAccess, 0);
                } catch (EntryPointNotFoundException) {
                }
            }
            // On this path failures surface as exceptions rather than a return code.
            regKey.DeleteSubKey(subkey);
            return 0;
        }

        public static RegistryKey CreateSubKey(RegistryKey regKey, string subkey) {
            IntPtr phkResult = IntPtr.Zero;
            IntPtr lpdwDisposition = IntPtr.Zero;
            int regAccess = 0;
            Version VistaVersion = new Version("5.1");

            if (System.Environment.OSVersion.Version >= VistaVersion) {
                FieldInfo fi = GetHkeyField();
                var regKeyHandle = (SafeHandle)fi.GetValue(regKey);
                regAccess = KEY_QUERY_VALUE | KEY_WOW64_32KEY | KEY_WRITE;
                int result = RegCreateKeyEx(regKeyHandle.DangerousGetHandle(), subkey, 0, null, 0, regAccess, IntPtr.Zero, out phkResult, out lpdwDisposition);
                if (result != 0) {
                    throw new DMException("Creating the sub key failed with error: " + result);
                }
                SafeHandle rkh = CreateRegistrySafeHandle(phkResult);
                // Builds the key through RegistryKey's non-public (SafeRegistryHandle, bool)
                // constructor, passing true, so this relies on .NET Framework internals of
                // RegistryKey.
                RegistryKey reg = (RegistryKey)Activator.CreateInstance(typeof(Microsoft.Win32.RegistryKey), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { rkh, true }, null);

                return reg;
            } else {
                // Without the view flag, the key lands in the process's default registry view.
                return regKey.CreateSubKey(subkey);
            }
        }

        private static FieldInfo GetHkeyField() {
            // Reads RegistryKey's private "hkey" field; if the field is absent this returns null
            // and the GetValue call at each caller throws.
            return typeof(Microsoft.Win32.RegistryKey).GetField("hkey", BindingFlags.NonPublic | BindingFlags.Instance);
        }
    }
}
