namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// ByteOffset and CheckSum are long while ChunkSize is int, so one chunk is limited to the int
    /// range though the container is not.
    /// </summary>
    public class TransactionInfo : ITransactionInfo
    {
        public long ByteOffset { get; set; }

        public long CheckSum { get; set; }

        public int ChunkSize { get; set; }

        public string ContainerName { get; set; }

        public string Encoding { get; set; }

        public bool LastChunk { get; set; }

        public string SessionId { get; set; }
    }
}
