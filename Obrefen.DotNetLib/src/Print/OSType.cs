namespace Obrefen.DotNetLib.Print
{
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
    /// <summary>
    /// Numbered apart from OSTypeEX: the same name can carry a different number here, e.g.
    /// WindowsXP is 4 in both but WindowsVista is 6 here and 13 there.
    /// </summary>
    public enum OSType
    {
        /// <summary>
        /// Server versions carry no server flag here, so this enum cannot tell server from
        /// workstation.
        /// </summary>
        [OSTypeField("SDE_UNKNOWN")]
        Unknown = 0,
        [OSTypeField("SDE_WINDOWS_9598ME")]
        Windows9x = 1,
        [OSTypeField("SDE_WINDOWS_NT")]
        WindowsNT4 = 2,
        [OSTypeField("SDE_WINDOWS_2000")]
        Windows2K = 3,
        [OSTypeField("SDE_WINDOWS_XP")]
        WindowsXP = 4,
        [OSTypeField("SDE_WINDOWS_2003_SERVER")]
        Windows2003 = 5,
        [OSTypeField("SDE_WINDOWS_VISTA")]
        WindowsVista = 6,
        [OSTypeField("SDE_WINDOWS_SERVER_2008")]
        Windows2008 = 7,
        [OSTypeField("SDE_WINDOWS_7")]
        Windows7 = 8,
        [OSTypeField("SDE_WINDOWS_SERVER_20081")]
        Windows2008R2 = 9,
        [OSTypeField("SDE_WINDOWS_8")]
        Windows8 = 10,
        [OSTypeField("SDE_WINDOWS_SERVER_2012")]
        Windows2012 = 11,
        [OSTypeField("SDE_WINDOWS_81")]
        Windows81 = 12,
        [OSTypeField("SDE_WINDOWS_SERVER_20121")]
        Windows2012R2 = 13,
        [OSTypeField("SDE_WINDOWS_10")]
        Windows10 = 14,
        [OSTypeField("SDE_WINDOWS_SERVER_2016")]
        Windows2016 = 15,
        [OSTypeField("SDE_WINDOWS_SERVER_2019")]
        Windows2019 = 16,
        [OSTypeField("SDE_WINDOWS_SERVER_2022")]
        Windows2022 = 17,
        [OSTypeField("SDE_UNKNOWN")]
        UNKNOWN = Unknown,
        [OSTypeField("SDE_WINDOWS_9598ME")]
        WIN9X = Windows9x,
        [OSTypeField("SDE_WINDOWS_9598ME")]
        ostWIN9x = Windows9x,
        [OSTypeField("SDE_WINDOWS_NT")]
        WINNT = WindowsNT4,
        [OSTypeField("SDE_WINDOWS_NT")]
        ostWINNT = WindowsNT4,
        [OSTypeField("SDE_WINDOWS_NT")]
        Winnt4 = WindowsNT4,
        [OSTypeField("SDE_WINDOWS_NT")]
        WIN_NT40_INTEL = WindowsNT4,
        [OSTypeField("SDE_WINDOWS_2000")]
        WIN2K = Windows2K,
        [OSTypeField("SDE_WINDOWS_2000")]
        ostWIN2K = Windows2K,
        [OSTypeField("SDE_WINDOWS_2000")]
        osType_2000 = Windows2K,
        [OSTypeField("SDE_WINDOWS_2000")]
        WIN_2000_INTEL = Windows2K,
        [OSTypeField("SDE_WINDOWS_XP")]
        WINXP = WindowsXP,
        [OSTypeField("SDE_WINDOWS_XP")]
        Winxp = WindowsXP,
        [OSTypeField("SDE_WINDOWS_XP")]
        WIN_XP32 = WindowsXP,
        [OSTypeField("SDE_WINDOWS_XP")]
        ostWINXP_I386 = WindowsXP,
        [OSTypeField("SDE_WINDOWS_2003_SERVER")]
        Win2003 = Windows2003,
        [OSTypeField("SDE_WINDOWS_2003_SERVER")]
        ostWINSVR2003_X86 = Windows2003,
        [OSTypeField("SDE_WINDOWS_VISTA")]
        Vista = WindowsVista,
        [OSTypeField("SDE_WINDOWS_7")]
        Win7 = Windows7,
        [OSTypeField("SDE_WINDOWS_8")]
        Win2012_32 = Windows8,
        [OSTypeField("SDE_WINDOWS_SERVER_2012")]
        Win2012_64 = Windows2012,
        [OSTypeField("SDE_WINDOWS_81")]
        Win81_2012r2 = Windows81,
        [OSTypeField("SDE_WINDOWS_10")]
        Win10_32 = Windows10,
        [OSTypeField("SDE_WINDOWS_7")]
        Win7_64 = 18,
        [OSTypeField("SDE_WINDOWS_VISTA")]
        Vista_64 = 19,
        [OSTypeField("SDE_WINDOWS_XP")]
        Winxp_64 = 20,
        [OSTypeField("SDE_WINDOWS_XP")]
        WIN_XP64 = Winxp_64,
        [OSTypeField("SDE_WINDOWS_XP")]
        ostWINXP_AMD64 = Winxp_64,
        [OSTypeField("SDE_WINDOWS_XP")]
        ostWINXP_IA64 = 21,
        [OSTypeField("SDE_WINDOWS_2003_SERVER")]
        ostWINSVR2003_AMD64 = 22,
        [OSTypeField("SDE_WINDOWS_2003_SERVER")]
        ostWINSVR2003_IA64 = 23,
        [OSTypeField("SDE_WINDOWS_10")]
        Win10_64 = 24,
        [OSTypeField("SDE_UNIX")]
        Linux = 25,
        [OSTypeField("SDE_UNIX")]
        eCWW_TRU64 = 26,
        [OSTypeField("SDE_UNIX_VMS")]
        eCWW_VMS = 27,
        // names the driver install pages use
        [OSTypeField("SDE_WINDOWS_2000")]
        Win2k = Windows2K,
        [OSTypeField("SDE_WINDOWS_2003_SERVER")]
        Windows_2003 = Windows2003,
        Win2k3_ia64 = ostWINSVR2003_IA64,
        [OSTypeField("SDE_WINDOWS_SERVER_2008")]
        Windows_2008 = Windows2008
    }
}
