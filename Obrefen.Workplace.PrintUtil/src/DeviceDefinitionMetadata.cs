using System.Runtime.Serialization;

namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// Device Definition Metadata
    /// </summary>
    [DataContract(Name = "DeviceDefinitionMetadata", Namespace = "http://contracts.example/contract")]
    public class DeviceDefinitionMetadata
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceDefinitionMetadata"/> class.
        /// </summary>
        public DeviceDefinitionMetadata()
        {
        }

        /// <summary>
        /// Gets or sets the manufacturer.
        /// </summary>
        /// <value>
        /// The manufacturer.
        /// </value>
        [DataMember(Name = "Manufacturer")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        [DataMember(Name = "Model")]
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the PDL.
        /// </summary>
        /// <value>
        /// The PDL.
        /// </value>
        [DataMember(Name = "Pdl")]
        public string Pdl { get; set; }

        /// <summary>
        /// Gets or sets the name of the printer.
        /// </summary>
        /// <value>
        /// The name of the printer.
        /// </value>
        [DataMember(Name = "PrinterName")]
        public string PrinterName { get; set; }

        /// <summary>
        /// Gets or sets the name of the driver.
        /// </summary>
        /// <value>
        /// The name of the driver.
        /// </value>
        [DataMember(Name = "DriverName")]
        public string DriverName { get; set; }

    }
}
