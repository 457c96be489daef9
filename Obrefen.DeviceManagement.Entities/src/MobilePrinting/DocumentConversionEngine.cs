using System;
using Obrefen.DeviceManagement.Data.MobilePrinting;

namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
    /// <summary>
    /// Conversion engine record; IsNew marks one not yet stored.
    /// </summary>
    public class DocumentConversionEngine : IDocumentConversionEngine
    {
        public bool IsNew { get; set; }

        public Guid DocumentConversionEngineID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
    }
}
