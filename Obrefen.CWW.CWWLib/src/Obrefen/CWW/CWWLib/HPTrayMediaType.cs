namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// HP Media Type definition in tray
    /// </summary>
    public enum HPTrayMediaType
    {
        /// <summary>Invalid.</summary>
        INVALID = -1,

        /// <summary>Plain</summary>
        PLAIN = 1,

        /// <summary>Preprinted</summary>
        PREPRINTED,

        /// <summary>Letterhead</summary>
        LETTERHEAD,

        /// <summary>Transparency</summary>
        TRANSPARENCY2,

        /// <summary>Prepunched</summary>
        PREPUNCHED,

        /// <summary>Labels</summary>
        LABELS,

        /// <summary>Bond</summary>
        BOND,

        /// <summary>Recycled</summary>
        RECYCLED,

        /// <summary>Color</summary>
        COLOR,

        /// <summary>Rough paper (90-105 gm2)</summary>
        ROUGH_90105_GM2,

        /// <summary>Cardstock 163gm2</summary>
        CARDSTOCK_163,

        /// <summary>Envelope</summary>
        ENVELOPE,
    }
}
