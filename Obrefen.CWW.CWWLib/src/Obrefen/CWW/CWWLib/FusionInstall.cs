namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Adds and removes an assembly in the global assembly cache through fusion.dll's
    /// IAssemblyCache, for the CWWLib installer (Installer1). Results are the HRESULTs (0 is success).
    /// </summary>
    internal static class FusionInstall
    {
        [DllImport("fusion.dll")]
        private static extern int CreateAssemblyCache(out IAssemblyCache ppAsmCache, uint dwReserved);

        /// <summary>Installs the assembly at assemblyPath, replacing an older copy of the same version.</summary>
        public static int AddAssemblyToCache(string assemblyPath)
        {
            IAssemblyCache cache;
            int hr = CreateAssemblyCache(out cache, 0);
            if (hr != 0)
                return hr;
            // IASSEMBLYCACHE_INSTALL_FLAG_REFRESH
            return cache.InstallAssembly(1, assemblyPath, IntPtr.Zero);
        }

        /// <summary>Uninstalls the assembly of the given full display name.</summary>
        public static int RemoveAssemblyFromCache(string assemblyName)
        {
            IAssemblyCache cache;
            int hr = CreateAssemblyCache(out cache, 0);
            if (hr != 0)
                return hr;
            uint disposition;
            return cache.UninstallAssembly(0, assemblyName, IntPtr.Zero, out disposition);
        }
    }
}
