using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.EIP.FindPrinter
{
    /// <summary>
    /// Numbering starts at 1, so 0 is not a member. All is 3.
    /// </summary>
    public enum ColorType
    {
        Color = 1,
        BlackWhite,
        All
    }

    /// <summary>
    /// Numbering starts at 1. Bulding is 4 and keeps its spelling, since renaming it changes the
    /// serialized name.
    /// </summary>
    public enum LocationType
    {
        Site = 1,
        WorkArea,
        Floor,
        Bulding
    }

    /// <summary>
    /// Numbering starts at 1; Fax is 4.
    /// </summary>
    public enum ServiceType
    {
        Print = 1,
        Copy,
        Scan,
        Fax
    }

}
