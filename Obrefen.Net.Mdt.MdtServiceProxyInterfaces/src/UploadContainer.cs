namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// The attachment array is stored by reference, so changing it after assignment changes what
    /// gets uploaded.
    /// </summary>
    public class UploadContainer : IUploadContainer
    {
        public byte[] Attachment { get; set; }

        public IManifest Manifest { get; set; }

        public ITransactionInfo TransactionInfo { get; set; }
    }
}
