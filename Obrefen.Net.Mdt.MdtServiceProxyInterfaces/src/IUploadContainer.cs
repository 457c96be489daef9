namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Bundles one chunk's data with its manifest and transaction info for UploadList.
    /// </summary>
    public interface IUploadContainer
    {
        byte[] Attachment { get; set; }

        IManifest Manifest { get; set; }

        ITransactionInfo TransactionInfo { get; set; }
    }
}
