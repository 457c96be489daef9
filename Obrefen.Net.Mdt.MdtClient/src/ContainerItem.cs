namespace Obrefen.Net.Mdt.MdtClient
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using MdtClientInterfaces;
    using MdtServiceProxyInterfaces;
    using MdtUtilities;

    /// <summary>
    /// Used to create a container item to add to a container.
    /// </summary>
    /// <remarks>
    /// Container items will be copied to the container user path when the container is created.
    /// </remarks>
    public class ContainerItem
    {
        private readonly byte[] _data;
        private readonly string _dataFormat = string.Empty;
        private readonly string _dataFormatVersion = string.Empty;
        private readonly IEnumerable<string> _serviceKeys;
        private readonly DataTopic _topic = DataTopic.Unknown;
        private string _name = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerItem" /> class.
        /// </summary>
        /// <param name="serviceKeys"> A collection of service keys where the information will be sent. </param>
        /// <param name="topic"> The data topic. </param>
        /// <param name="dataFormat"> The data format. </param>
        /// <param name="dataFormatVersion"> The data format version. </param>
        /// <param name="data">
        /// read/written as byte arrays. Using this constructor will set the container item name to the data format and topic.
        /// </param>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "A new copy for the array is returned by the property.")]
        public ContainerItem(IEnumerable<string> serviceKeys, DataTopic topic, string dataFormat, string dataFormatVersion, byte[] data)
            : this(serviceKeys, topic, dataFormat, dataFormatVersion, data, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerItem" /> class.
        /// </summary>
        /// <param name="serviceKeys"> A collection of service keys where the information will be sent. </param>
        /// <param name="topic"> The data topic. </param>
        /// <param name="dataFormat"> The data format. </param>
        /// <param name="dataFormatVersion"> The data format version. </param>
        /// <param name="data">
        /// read/written as byte arrays. Using this constructor will set the container item name to the data format and topic.
        /// </param>
        /// <I>
        /// <para>
        /// If no name is provided, the container item name will be set to the data
        /// format topic. For example: if the data format is EIP7 and the topic is
        /// Capability the container item name will be EIP7_Capability.xml.
        /// </para>
        /// <para>
        /// If proposedName contains invalid file system characters they will be removed. If the proposed name is already in use
        /// a new unique name will be created.
        /// </para></I>
        /// <param name="name">
        /// name for a container item.
        /// </param>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "A new copy for the array is returned by the property.")]
        public ContainerItem(IEnumerable<string> serviceKeys, DataTopic topic, string dataFormat, string dataFormatVersion, byte[] data, string name = null)
        {
            if (serviceKeys == null)
            {
                throw new ArgumentNullException("serviceKeys");
            }

            // Materialized once so the checks below and the stored keys do not enumerate a lazy
            // sequence several times.
            var keys = serviceKeys as IList<string> ?? serviceKeys.ToList();

            if (!keys.Any())
            {
                throw new ArgumentException("A zero length value was specified.", "serviceKeys");
            }

            // Null keys are rejected here; empty strings are accepted.
            if (keys.Any(key => key == null))
            {
                throw new ArgumentException("A zero length value was specified.", "serviceKeys");
            }

            if (dataFormat == null)
            {
                throw new ArgumentNullException("dataFormat");
            }

            if (dataFormat.Length <= 0)
            {
                throw new ArgumentException("A zero length value was specified.", "dataFormat");
            }

            if (dataFormatVersion == null)
            {
                throw new ArgumentNullException("dataFormatVersion");
            }

            if (dataFormatVersion.Length <= 0)
            {
                throw new ArgumentException("A zero length value was specified.", "dataFormatVersion");
            }

            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (!data.Any())
            {
                throw new ArgumentException("A zero length value was specified.", "data");
            }

            // The array is stored without a copy, so later changes by the caller to the same array
            // show up in this item.
            _data = data;
            _dataFormat = dataFormat;
            _dataFormatVersion = dataFormatVersion;
            _serviceKeys = keys;
            _topic = topic;

            // A supplied name is used as given; without one, a name is built from format and topic
            // for any topic other than Unknown.
            if (_topic == DataTopic.Unknown || !string.IsNullOrEmpty(name))
            {
                // With no name given an Unknown item is named after the topic itself, i.e.
                // "Unknown".
                _name = string.IsNullOrEmpty(name) ? _topic.ToString() : name;
                return;
            }

            // For example a format of "EIP7" with topic Capability gives "EIP7_Capability.xml".
            _name = string.Format(CultureInfo.InvariantCulture, "{0}_{1}.xml", _dataFormat, _topic);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns> The value of the data property. </returns>
        public byte[] GetBytes()
        {
            // A copy is returned so callers cannot change the stored bytes through the result.
            return _data.Clone() as byte[];
        }

        /// <summary>
        /// Gets the manifest entry.
        /// </summary>
        /// <returns> The manifest entry. </returns>
        public IManifestEntry GetManifestEntry()
        {
            var entry = new ManifestEntry();

            entry.Format = _dataFormat;
            entry.FormatVersion = _dataFormatVersion;
            entry.Name = _name;
            // ToArray gives the entry its own key array, separate from the stored list.
            entry.ServiceKeyList = _serviceKeys.ToArray();
            // Type is always format and topic without an extension, even when Name was supplied or
            // renamed for uniqueness.
            entry.Type = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", _dataFormat, _topic);

            return entry;
        }

        /// <summary>
        /// Gets the name of the container item.
        /// </summary>
        /// <remarks>
        /// Container item names must be unique within a container.
        /// </remarks>
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                // The setter exists so the owning collection can rename items to keep names
                // unique; it is not validated here.
                _name = value;
            }
        }
        
        /// <summary>
        /// Gets the topic for the data.
        /// </summary>
        public DataTopic Topic
        {
            get
            {
                return _topic;
            }
        }
    }
}
