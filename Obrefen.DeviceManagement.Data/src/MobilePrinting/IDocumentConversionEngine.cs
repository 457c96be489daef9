using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.MobilePrinting
{
    /// <summary>
    /// Interface of DocumentConversionEngine
    /// </summary>
    public interface IDocumentConversionEngine
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// DocumentConversionEngineID property.
        /// </summary>
		[DataMember()]
        Guid DocumentConversionEngineID { get; set; }
        /// <summary>
        /// Name property.
        /// </summary>
		[DataMember()]
        string Name { get; set; }
        /// <summary>
        /// Description property.
        /// </summary>
		[DataMember()]
        string Description { get; set; }
        /// <summary>
        /// IsActive property.
        /// </summary>
		[DataMember()]
        bool IsActive { get; set; }
    }
}
