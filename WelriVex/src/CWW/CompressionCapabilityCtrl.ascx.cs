using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// The compression capability section of a configuration set's scan-to-file page. The page
    /// (and the configuration set base control) reach its box to scroll to it and to open or
    /// close it.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanToFile_CompressionCapabilityCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxCompressionCapability;
    }
}
