using Obrefen.ZendeNex.Utility.DTOs.Common;

namespace Obrefen.ZendeNex.Utility.DTOs.Auth
{
    public class BundleDetailsDto : ResponseDto
    {
        /// <summary>
        /// On the file path these two are set and BundleXML is null; on export only BundleXML is
        /// set.
        /// </summary>
        public string ZipFilePath { get; set; }
        public string FilePath { get; set; }
        public string BundleXML { get; set; }
    }
}
