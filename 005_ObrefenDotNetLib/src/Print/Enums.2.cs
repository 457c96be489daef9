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
    }
}
