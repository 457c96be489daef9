namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Describes one chunk of a container within a session, placed by offset and flagged when it is
    /// the final chunk.
    /// </summary>
    public interface ITransactionInfo
    {
        long ByteOffset { get; set; }

        long CheckSum { get; set; }

        int ChunkSize { get; set; }

        string ContainerName { get; set; }

        string Encoding { get; set; }

        bool LastChunk { get; set; }

        string SessionId { get; set; }
    }
}
