/*
 * Registry and process-bitness helpers for Windows. Is64Bit reads the machine's processor
 * architecture from the registry, and IsWow64Process asks kernel32 about the current process.
 * OpenSubKey64On32 uses both to read the 64-bit registry view when a 32-bit process runs on a
 * 64-bit machine. DeleteSubKey takes the native handle out of a RegistryKey's private hkey field
 * by reflection and passes it to RegDeleteKeyEx.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;
using System.Diagnostics;

namespace Support
{

    public class RegX
    {
        const int KEY_QUERY_VALUE = 1;
        const int KEY_SET_VALUE = 2;
        const int KEY_CREATE_SUB_KEY = 4;
        const int KEY_ENUMERATE_SUB_KEYS = 8;
        const int KEY_NOTIFY = 16;
        const int KEY_CREATE_LINK = 32;
        /// <summary>
        /// The WOW64 flags pick the 32-bit or 64-bit registry view; because each right is a
        /// distinct bit, they are combined by adding.
        /// </summary>
        const int KEY_WOW64_32KEY = 512;
        const int KEY_WOW64_64KEY = 256;
        const int KEY_WRITE = 131078;

        /// <summary>
        /// The out parameter, despite its name, receives the WOW64 flag as a bool.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        static extern bool IsWow64Process(IntPtr msiHandle, out bool szName);


        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
        static extern int RegOpenKeyEx(IntPtr hKey, string subKey, uint options, int sam, out IntPtr phkResult);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
        static extern int RegDeleteKeyEx(IntPtr hKey, string subKey, int sam, int Reserved);


        public static string GetCommonProgramFilesFolder()
        {
            // This checks the CLR major version; from version 4 on, the x86 Common Files folder is
            // always returned. Older runtimes read CommonFilesDir from the 32-bit registry view on
            // 64-bit machines and use the plain Common Files folder otherwise.
            if (Environment.Version.Major >= 4)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
            }
            else
            {
                if (Is64Bit())
                {
                    return (string)RegX.OpenSubKey32(@"SOFTWARE\Microsoft\Windows\CurrentVersion", false).GetValue("CommonFilesDir");
                }
                else
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
                }
            }
        }

        /// <summary>
        /// The answer comes only from the out value; the BOOL the call returns is kept in ret but
        /// not consulted, so a failed call reports false.
        /// </summary>
        public static bool IsWow64Process()
        {
            bool retVal = false;
            bool ret = RegX.IsWow64Process(Process.GetCurrentProcess().Handle, out retVal);
            // [x64] Returns true if IsWow64Process is a 32 bit app.
            return retVal;
        }


        /// <summary>
        /// Returns true only for AMD64 or IA64; other values such as x86 return false, and so does
        /// an IOException, which is caught and logged. A missing key or value throws
        /// NullReferenceException, which is not caught.
        /// </summary>
        public static bool Is64Bit()
        {
            Log.CurrentLog.Output("[Is64Bit]");
            try
            {
                Microsoft.Win32.RegistryKey loRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"system\CurrentControlSet\Control\Session Manager\Environment");
                string cpu = (string)loRegKey.GetValue("PROCESSOR_ARCHITECTURE");
                Log.CurrentLog.Output("CPU: " + cpu);
                if (cpu.Equals("AMD64") || cpu.Equals("IA64"))
                {
                    Log.CurrentLog.Output("Is64Bit[success]true");
                    return true;
                }
            }
            catch (System.IO.IOException e)
            {
                Log.CurrentLog.Output("Is64Bit[Exception]:" + e.Message);
            }

            Log.CurrentLog.Output("Is64Bit[success]false");
            return false;
        }


        /// <summary>
        /// The 64-bit view is used only when both the machine is 64-bit and the process runs under
        /// WOW64; otherwise the default LocalMachine view opens the key. Either way the key is
        /// read-only, and a missing path returns null.
        /// </summary>
        public static RegistryKey OpenSubKey64On32(string pvRegPath)
        {
            RegistryKey loRegKey = null;
            if (RegX.Is64Bit() && RegX.IsWow64Process())
            {
                loRegKey = RegX.OpenSubKey64(pvRegPath, false);
            }
            else
            {
                loRegKey = Registry.LocalMachine.OpenSubKey(pvRegPath);
            }
            return loRegKey;
        }

        /// <summary>
        /// Returns the Win32 status code, 0 on success. The access mask is KEY_WOW64_32KEY +
        /// KEY_QUERY_VALUE, which is 513, so the subkey is deleted from the 32-bit registry view.
        /// </summary>
        public static int DeleteSubKey(RegistryKey regKey, string subkey)
        {
            // Reference to underlying key handle.
            SafeHandle hkeySafeHandle = (SafeHandle)GetHkeyField().GetValue(regKey);

            return RegDeleteKeyEx(hkeySafeHandle.DangerousGetHandle(), subkey, KEY_WOW64_32KEY + KEY_QUERY_VALUE, 0);
        }

        /// <summary>
        /// Looks up RegistryKey's non-public instance field named hkey; GetField returns null when
        /// no such field exists, and the caller's GetValue then throws.
        /// </summary>
        private static FieldInfo GetHkeyField()
        {
            Type Registry_key = typeof(Microsoft.Win32.RegistryKey);
            FieldInfo fi = Registry_key.GetField("hkey", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi;
        }

        /// <summary>
        /// Opens HKLM in the explicit 32-bit view, whatever the process bitness.
        /// </summary>
        private static RegistryKey OpenSubKey32(string regKey, bool writeable)
        {
            RegistryKey lbl = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            return lbl.OpenSubKey(regKey, writeable);
        }

        /// <summary>
        /// Opens HKLM in the explicit 64-bit view, so a 32-bit process can reach keys that would
        /// otherwise be redirected.
        /// </summary>
        private static RegistryKey OpenSubKey64(string regKey, bool writeable)
        {
            RegistryKey lbl = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            return lbl.OpenSubKey(regKey, writeable);

        }

    }
}
