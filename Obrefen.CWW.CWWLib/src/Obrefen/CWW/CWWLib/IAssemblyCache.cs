namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IAssemblyCache
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
    internal interface IAssemblyCache
    {
        /// <summary>UninstallAssembly</summary>
        /// <param name="dwFlags">dwFlags</param>
        /// <param name="pszAssemblyName">pszAssemblyName</param>
        /// <param name="pvReserved">pvReserved</param>
        /// <param name="pulDisposition">pulDisposition</param>
        /// <returns>int</returns>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int UninstallAssembly(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName, IntPtr pvReserved, out uint pulDisposition);

        /// <summary>QueryAssemblyInfo</summary>
        /// <param name="dwFlags">dwFlags</param>
        /// <param name="pszAssemblyName">pszAssemblyName</param>
        /// <param name="pAsmInfo">pAsmInfo</param>
        /// <returns>int</returns>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int QueryAssemblyInfo(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName, IntPtr pAsmInfo);

        /// <summary>CreateAssemblyCacheItem</summary>
        /// <param name="dwFlags">dwFlags</param>
        /// <param name="pvReserved">pvReserved</param>
        /// <param name="ppAsmItem">ppAsmItem</param>
        /// <param name="pszAssemblyName">pszAssemblyName</param>
        /// <returns>int</returns>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int CreateAssemblyCacheItem(uint dwFlags, IntPtr pvReserved, out IntPtr ppAsmItem, [MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName);

        /// <summary>CreateAssemblyScavenger</summary>
        /// <param name="ppAsmScavenger">ppAsmScavenger</param>
        /// <returns>int</returns>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int CreateAssemblyScavenger(out object ppAsmScavenger);

        /// <summary>InstallAssembly</summary>
        /// <param name="dwFlags">dwFlags</param>
        /// <param name="pszManifestFilePath">pszManifestFilePath</param>
        /// <param name="pvReserved">pvReserved</param>
        /// <returns>int</returns>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int InstallAssembly(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] string pszManifestFilePath, IntPtr pvReserved);
    }
}
