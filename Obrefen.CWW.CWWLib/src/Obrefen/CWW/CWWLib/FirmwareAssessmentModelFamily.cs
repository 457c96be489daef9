namespace Obrefen.CWW.CWWLib
{
    /// <summary/>
    public enum FirmwareAssessmentModelFamily
    {
        /// <summary>Entity represents AltaLinks found on WEIP2</summary>
        AltaLink = 1,

        /// <summary>Entity represents VersaLink found on WEIP2</summary>
        VersaLink = 2,

        /// <summary>Entity represents WorkCentre found on WEIP2</summary>
        WorkCentre = 3,

        /// <summary>Entity represents ColorQube found on WEIP2</summary>
        ColorQube = 4,
    }
}
