using System;
using System.Collections.Generic;
using System.Net;

namespace Obrefen.Net.Mdt.MdtClientInterfaces
{
    /// <summary>One piece of data to send, with its topic and format.</summary>
    public interface IDataToSendItem
    {
        string DataFormat { get; }
        string DataFormatVersion { get; }
        string Name { get; }
        DataTopic Topic { get; }
        void Initialize(DataTopic topic, string dataFormat, string dataFormatVersion, string data);
        void Initialize(DataTopic topic, string dataFormat, string dataFormatVersion, byte[] data);
        void Initialize(DataTopic topic, string dataFormat, string dataFormatVersion, string data, string name = null);
        void Initialize(DataTopic topic, string dataFormat, string dataFormatVersion, byte[] data, string name = null);
        byte[] GetDataBytes();
    }

    /// <summary>The data of one device (Id), as items.</summary>
    public interface IDataToSend
    {
        IEnumerable<IDataToSendItem> Items { get; }
        string Id { get; }
        void Initialize(string id, IDataToSendItem item);
        void Initialize(string id, IEnumerable<IDataToSendItem> items);
    }

    /// <summary>One timestamped line of a request's log.</summary>
    public interface IMdtLogEntry
    {
        DateTime TimestampUtc { get; }
        string Message { get; }
        void Initialize(string message);
    }

    /// <summary>The outcome of a request, its error and its log.</summary>
    public interface IMdtResponse
    {
        int ErrorCode { get; set; }
        string ErrorDetail { get; set; }
        string ErrorReason { get; set; }
        Exception Exception { get; set; }
        IList<IMdtLogEntry> Log { get; }
        string SessionId { get; set; }
        DateTime StartDateUtc { get; set; }
        MdtClientStatus Status { get; set; }
        DateTime StopDateUtc { get; set; }
        void Initialize();
    }

    /// <summary>What every request names: the endpoint, the publisher and an optional web proxy.</summary>
    public interface IMdtRequest
    {
        string MdtEndpointName { get; }
        string MdtUserName { get; }
        WebProxy Proxy { get; }
        string PublisherId { get; }
        void Initialize(string mdtEndpointName, string publisherId);
        void Initialize(string mdtEndpointName, string publisherId, WebProxy proxy = null);
    }

    /// <summary>Asks the service whether it answers.</summary>
    public interface IMdtPingRequest : IMdtRequest
    {
    }

    /// <summary>Sends data in a session: the platform, service keys, the data and the chunk size.</summary>
    public interface IMdtExportRequest : IMdtRequest
    {
        int ChunkSizeBytes { get; }
        IEnumerable<IDataToSend> DataToSend { get; }
        string PlatformId { get; }
        IEnumerable<string> ServiceKeys { get; }
        void Initialize(string mdtEndpointName, string platformId, string publisherId, IEnumerable<string> serviceKeys, IDataToSend dataToSend);
        void Initialize(string mdtEndpointName, string platformId, string publisherId, IEnumerable<string> serviceKeys, IDataToSend dataToSend, int chunkSizeBytes = 0, WebProxy proxy = null);
        void Initialize(string mdtEndpointName, string platformId, string publisherId, IEnumerable<string> serviceKeys, IEnumerable<IDataToSend> dataToSend);
        void Initialize(string mdtEndpointName, string platformId, string publisherId, IEnumerable<string> serviceKeys, IEnumerable<IDataToSend> dataToSend, int chunkSizeBytes = 0, WebProxy proxy = null);
    }

    /// <summary>Runs a ping or export request and answers with its response.</summary>
    public interface IMdtRequestManager
    {
        IMdtResponse Execute();
        void Initialize(IMdtRequest request);
    }
}
