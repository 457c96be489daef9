namespace Obrefen.Net.Mdt.MdtClient
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using MdtClientInterfaces;

    /// <summary>
    /// Used to create a MdtExportRequest Object
    /// </summary>
    public class MdtExportRequest : MdtRequest, IMdtExportRequest
    {
        /// <summary>
        /// 1MB is the default chunk size
        /// </summary>
        private const int DefaultChunkSizeBytes = (1024 * 1024);

        /// <summary>
        /// Gets Size of chunks to send to the host
        /// </summary>
        public int ChunkSizeBytes { get; private set; }

        /// <summary>
        /// Gets data to be sent to the master server
        /// </summary>
        public IEnumerable<IDataToSend> DataToSend { get; private set; }

        /// <summary>
        /// Gets Platform id - a unique identifier on the target machine. This is used to create the name of a folder that
        /// is used to store information sent to the master data exchange server.
        /// </summary>
        public string PlatformId { get; private set; }

        /// <summary>
        /// Gets a collection of service keys. Typically this consists of feature("Platform") or feature/module ("Engine", "Pperty" ...)
        /// and instance id pairs.
        /// </summary>
        public IEnumerable<string> ServiceKeys { get; private set; }

        /// <summary>
        /// Initializes the request object.
        /// </summary>
        /// <param name="mdtEndpointName"> The name of the endpoint in the MDT Custom Binding App setting file e.g. "Must Be NTLM First".
        /// </param>
        /// <param name="platformId"> Platform id - a unique identifier on the target machine. This is used to create the name of a folder that
        /// is used by the MDT Client for installed printer communication. Do not include any spaces in the string.
        /// </param>
        /// <param name="publisherId"> Publisher id - A unique identifier for a Publisher Service Process object e.g. Microsoft Visual Studio 2010. Do not include any spaces in the string.
        /// </param>
        /// <param name="serviceKeys"> A collection of service keys. Typically this consists of feature ("Platform") or feature/module ("Engine", "Property")
        /// and instance id pairs.
        /// </param>
        /// <param name="dataToSend"> A IDataToSend Object with the data to send to the master server.
        /// </param>
        public void Initialize(string mdtEndpointName, string platformId, string publisherId, IEnumerable<string> serviceKeys, IDataToSend dataToSend)
        {
            // A null dataToSend is wrapped into a one-element list, so validation reports a null
            // element rather than a null argument.
            Initialize(mdtEndpointName, platformId, publisherId, serviceKeys, new List<IDataToSend>() { dataToSend }, 0, null);
        }

        /// <summary>
        /// Initializes the request object.
        /// </summary>
        /// <param name="mdtEndpointName"> The name of the endpoint in the MDT Custom Binding App setting file e.g. "Must Be NTLM First".
        /// </param>
        /// <param name="platformId"> Platform id - a unique identifier on the target machine. This is used to create the name of a folder that
        /// is used by the MDT Client for installed printer communication. Do not include any spaces in the string.
        /// </param>
        /// <param name="publisherId"> Publisher id - A unique identifier for a Publisher Service Process object e.g. Microsoft Visual Studio 2010. Do not include any spaces in the string.
        /// </param>
        /// <param name="serviceKeys"> A collection of service keys. Sort of consists of feature ("Platform") or feature/module ("Engine", "Property")
        /// and instance id pairs.
        /// </param>
        /// <param name="dataToSend"> A IDataToSend Object with the data to send to the master server.
        /// </param>
        /// <param name="chunkSizeBytes"> Size of chunks to send to the host. If not set or set to 0 the default chunk size will be used. </param>
        /// <param name="proxy">Web proxy to use for connection. </param>
        public void Initialize(string mdtEndpointName, string platformId, string publisherId, IEnumerable<string> serviceKeys, IDataToSend dataToSend, int chunkSizeBytes = 0, WebProxy proxy = null)
        {
            // Wrapping in a list lets every overload share the same validation and storage path.
            Initialize(mdtEndpointName, platformId, publisherId, serviceKeys, new List<IDataToSend>() { dataToSend }, chunkSizeBytes, proxy);
        }

        /// <summary>
        /// Initializes the request object.
        /// </summary>
        /// <param name="mdtEndpointName"> The name of the endpoint in the MDT Custom Binding App setting file e.g. "Must Be NTLM First".
        /// </param>
        /// <param name="platformId"> Platform id - a unique identifier on the target machine. This is used to create the name of a folder that
        /// is used by the MDT Client for installed printer communication. Do not include any spaces in the string.
        /// </param>
        /// <param name="publisherId"> Publisher id - A unique identifier for a Publisher Service Process object e.g. Microsoft Visual Studio 2010. Do not include any spaces in the string.
        /// </param>
        /// <param name="serviceKeys"> A collection of service keys. Sort of consists of feature ("Platform") or feature/module ("Engine", "Property")
        /// and instance id pairs.
        /// </param>
        /// <param name="dataToSend"> A collection of IDataToSend objects to send to the master server.
        /// </param>
        public void Initialize(string mdtEndpointName, string platformId, string publisherId, IEnumerable<string> serviceKeys, IEnumerable<IDataToSend> dataToSend)
        {
            Initialize(mdtEndpointName, platformId, publisherId, serviceKeys, dataToSend, 0, null);
        }

        /// <summary>
        /// Initializes the request object.
        /// </summary>
        /// <param name="mdtEndpointName"> The name of the endpoint in the MDT Custom Binding App setting file e.g. "Must Be NTLM First".
        /// </param>
        /// <param name="platformId"> Platform id - a unique identifier on the target machine. This is used to create the name of a folder that
        /// is used by the MDT Client for installed printer communication. Do not include any spaces in the string.
        /// </param>
        /// <param name="publisherId"> Publisher id - A unique identifier for a Publisher Service Process object e.g. Microsoft Visual Studio 2010. Do not include any spaces in the string.
        /// </param>
        /// <param name="serviceKeys"> A collection of service keys. Typically this consists of feature ("Platform") or feature/module ("Engine", "Property")
        /// and instance id pairs. 
        /// </param>
        /// <param name="dataToSend"> A collection of IDataToSend objects to send to the master server. 
        /// </param>
        /// <param name="chunkSizeBytes"> Size of chunks to send to the host. If not set or set to 0 the default chunk size will be used. </param>
        /// <param name="proxy">Web proxy to use for connection. </param>
        public void Initialize(string mdtEndpointName, string platformId, string publisherId, IEnumerable<string> serviceKeys, IEnumerable<IDataToSend> dataToSend, int chunkSizeBytes = 0, WebProxy proxy = null)
        {
            // Validation runs before any property is set, so an invalid call leaves the request
            // unchanged.
            ValidateParameters(platformId, serviceKeys, dataToSend);

            ChunkSizeBytes = chunkSizeBytes;
            // The sequence is stored as given, not the materialized list used in validation, so a
            // lazy sequence is enumerated again by each later reader.
            DataToSend = dataToSend;
            PlatformId = platformId;
            ServiceKeys = serviceKeys;

            // Base initialization runs before the chunk size default is applied; if it throws,
            // ChunkSizeBytes may stay at zero or a negative value.
            Initialize(mdtEndpointName, publisherId, proxy);

            ////webclient cannot handle if chunksize is 0 so setting to default
            if (ChunkSizeBytes <= 0)
            {
                // Zero or negative values become 1 MB, i.e. 1048576 bytes.
                ChunkSizeBytes = DefaultChunkSizeBytes;
            }
        }

        /// <summary>
        /// Validate the initialize parameters.
        /// </summary>
        /// <param name="platformId"> Platform id - a unique identifier on the target machine. This is used to create the name of a folder that
        /// is used by the MDT Media Player for installed printer communication. Do not include any spaces in the string.
        /// </param>
        /// <param name="serviceKeys"> A collection of service keys. Typically this consists of feature ("Platform") or feature/module ("Engine", "Property")
        /// and instance id pairs.
        /// </param>
        /// <param name="dataToSend"> A collection of DataToSend objects, one for each Data Bundle to export.
        /// </param>
        private static void ValidateParameters(string platformId, IEnumerable<string> serviceKeys, IEnumerable<IDataToSend> dataToSend)
        {
            if (platformId == null)
            {
                throw new ArgumentNullException("platformId");
            }

            // Only emptiness is checked; spaces are not rejected.
            if (platformId.Length <= 0)
            {
                throw new ArgumentException("A zero-length value was provided.", "platformId");
            }
		 
            ValidateServiceKeys(serviceKeys);

            ValidateDataToSend(dataToSend);
        }

        /// <summary>
        /// Validates that the the service keys collection is valid.
        /// </summary>
        /// <param name="serviceKeys"> A collection of ServiceKeys where data will be sent. Typically this consists of feature ("Platform") or feature/module ("Engine", "Property")
        /// and instance id pairs.
        /// </param>
        private static void ValidateServiceKeys(IEnumerable<string> serviceKeys)
        {
            if (serviceKeys == null)
            {
                throw new ArgumentNullException("serviceKeys");
            }

            // Materialized once so the two checks do not enumerate a lazy sequence more than once.
            var serviceKeyList = serviceKeys as IList<string> ?? serviceKeys.ToList();
            if (!serviceKeyList.Any())
            {
                throw new ArgumentException("Zero elements were provided.", "serviceKeys");
            }

            // Null keys are rejected; empty strings pass.
            if (serviceKeyList.Any(key => key == null))
            {
                throw new ArgumentException("Null elements were provided.", "serviceKeys");
            }
        }

        /// <summary>
        /// Validates the IDataToSend Object.
        /// </summary>
        /// <param name="dataToSend"> A collection of DataToSend objects, one for each Data Bundle to export.
        /// </param>
        private static void ValidateDataToSend(IEnumerable<IDataToSend> dataToSend)
        {
            if (dataToSend == null)
            {
                throw new ArgumentNullException("dataToSend");
            }

            // Materialized once so the two checks do not enumerate a lazy sequence more than once.
            var dataToSendList = dataToSend as IList<IDataToSend> ?? dataToSend.ToList();
            if (!dataToSendList.Any())
            {
                throw new ArgumentException("Zero elements were provided.", "dataToSend");
            }

            // Only null entries are rejected; the items inside each entry are not checked here.
            if (dataToSendList.Any(key => key == null))
            {
                throw new ArgumentException("Null elements were provided.", "dataToSend");
            }
        }
    }
}
