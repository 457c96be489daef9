namespace Obrefen.Net.Mdt.MdtClient
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using MdtClientInterfaces;

    /// <summary>
    /// An item containing data to send to a MDT exchange server.
    /// </summary>
    public class DataToSendItem : IDataToSendItem
    {
        private DataTopic _topic = DataTopic.Unknown;
        private byte[] _data;
        private string _dataFormat;
        private string _dataFormatVersion;
        private string _name;

        /// <summary>
        /// Gets the data format.
        /// </summary>
        public string DataFormat
        {
            get
            {
                return _dataFormat;
            }
        }

        /// <summary>
        /// Gets the data format version.
        /// </summary>
        public string DataFormatVersion
        {
            get
            {
                return _dataFormatVersion;
            }
        }

        /// <summary>
        /// Gets the Name.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Gets the data topic.
        /// </summary>
        public DataTopic Topic
        {
            get
            {
                return _topic;
            }
        }

        /// <summary>
        /// Initialize the object.
        /// </summary>
        /// <remarks>
        /// When this method is used, the name of the container item will be set to the ServiceKey passed as
        /// a parameter and the topic. E.g. "d1_Capability".
        /// </remarks>
        /// <param name="topic"> Data topic. </param>
        /// <param name="dataFormat"> Data topic format. </param>
        /// <param name="dataFormatVersion"> Data topic format version. </param>
        /// <param name="data"> data to be sent. </param>
        public void Initialize(DataTopic topic, string dataFormat, string dataFormatVersion, string data)
        {
            // The null is passed as the name, which selects the overload with an optional name
            // parameter; it therefore goes through UTF-8 encoding.
            Initialize(topic, dataFormat, dataFormatVersion, data, null);
        }

        /// <summary>
        /// Initialize the object.
        /// </summary>
        /// <remarks>
        /// When this method is used, the name of the container item will be set to the ServiceKey passed as
        /// a parameter and the topic. E.g. "d1_Capability".
        /// </remarks>
        /// <param name="topic"> Data topic. </param>
        /// <param name="dataFormat"> Data topic format. </param>
        /// <param name="dataFormatVersion"> Data topic format version. </param>
        /// <param name="data"> data to be sent. </param>
        public void Initialize(DataTopic topic, string dataFormat, string dataFormatVersion, byte[] data)
        {
            // No name is given, so Name stays null.
            InitiailzeByteData(topic, dataFormat, dataFormatVersion, data);
        }

        /// <summary>
        /// Initialize the object.
        /// </summary>
        /// <param name="topic"> Data topic. </param>
        /// <param name="dataFormat"> Data topic format. </param>
        /// <param name="dataFormatVersion"> Data topic format version. </param>
        /// <I>
        /// <para>
        /// The custom name to be used for the Item in the container.
        /// </para>
        /// <para>
        /// If no name is provided, the container item name will be set to the data
        /// format topic. For example: if the data format is EIP7 and the topic is
        /// Capability the container item name will be EIP7_Capability.xml.
        /// </para>
        /// </I>
        /// <param name="data"> data to be sent. </param>
        public void Initialize(DataTopic topic, string dataFormat, string dataFormatVersion, string data, string name = null)
        {
            // The string is encoded as UTF-8 without a byte order mark; a null or empty string
            // throws before any field is set.
            InitiailzeByteData(topic, dataFormat, dataFormatVersion, EncodeStringData(data), name);
        }

        /// <summary>
        /// Initialize the object.
        /// </summary>
        /// <param name="topic"> Data topic. </param>
        /// <param name="dataFormat"> Data topic format. </param>
        /// <param name="dataFormatVersion"> Data topic format version. </param>
        /// <I>
        /// <para>
        /// The custom name to be used for the Item in the container.
        /// </para>
        /// <para>
        /// If no name is provided, the container item name will be set to the data
        /// format topic. For example: if the data format is EIP7 and the topic is
        /// Capability the container item name will be EIP7_Capability.xml.
        /// </para>
        /// </I>
        /// <param name="data"> data to be sent. </param>
        public void Initialize(DataTopic topic, string dataFormat, string dataFormatVersion, byte[] data, string name = null)
        {
            // Name may be null; it is stored as given and no default is built here.
            InitiailzeByteData(topic, dataFormat, dataFormatVersion, data, name);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <remarks>
        /// Data sent should be a valid XML document.
        /// </remarks>
        /// <returns> The value of the data property. </returns>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "A new copy for the array is returned by the property.")]
        public byte[] GetDataBytes()
        {
            // A copy is returned so callers cannot change the stored bytes through the result.
            return _data.Clone() as byte[];
        }

        /// <summary>
        /// All fields are assigned only after every check passes, so a failed call leaves any
        /// earlier state unchanged.
        /// </summary>
        private void InitiailzeByteData(DataTopic topic, string dataFormat, string dataFormatVersion, byte[] data, string name = null)
        {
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

            if (data.Length == 0)
            {
                throw new ArgumentException("A zero-length value was specified.", "data");
            }

            // The array is stored without a copy, so later changes by the caller to the same array
            // show up in this item.
            _data = data;
            _dataFormat = dataFormat;
            _dataFormatVersion = dataFormatVersion;
            // The name is stored as given, without cleaning or uniqueness checks.
            _name = name;
            _topic = topic;
        }

        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "The helper method returns a new array and does not cause sideeffects with the members it uses.")]
        private static byte[] EncodeStringData(string data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (data.Length <= 0)
            {
                throw new ArgumentException("A zero-length value was specified.", "data");
            }

            // The parameterless UTF8Encoding writes no byte order mark, and invalid surrogates are
            // replaced rather than throwing.
            var encoder = new System.Text.UTF8Encoding();
            return encoder.GetBytes(data);
        }
    }
}
