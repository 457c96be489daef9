using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
    /// <summary>
    /// NotSpecified (0) is the default, so it differs from an explicit DoNotCreate.
    /// </summary>
    public enum OnUnknownEmail
    {
        NotSpecified = 0,
        DoNotCreate = 1,
        Create = 2,
        DeterminedByXsm = 3, // name from the web pages; number not among the files
    }
}
