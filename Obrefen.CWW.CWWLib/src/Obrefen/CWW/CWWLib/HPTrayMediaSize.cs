namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// HP Media Size definition in tray
    /// </summary>
    public enum HPTrayMediaSize
    {
        /// <summary>Invalid value.</summary>
        Invalid = -1,

        /// <summary>Executive</summary>
        Executive = 1,

        /// <summary>A4</summary>
        A4,

        /// <summary>SDE_A4</summary>
        SDE_A41,

        /// <summary>A5</summary>
        A5,

        /// <summary>SDE_A5</summary>
        SDE_A51,

        /// <summary>JIS B5</summary>
        JISB5
    }
}
