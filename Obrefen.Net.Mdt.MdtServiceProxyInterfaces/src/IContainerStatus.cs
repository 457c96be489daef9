namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Per-container progress as reported back by the service.
    /// </summary>
    public interface IContainerStatus
    {
        long BytesReceived { get; set; }

        CheckSumStatus CheckSumStatus { get; set; }

        string ContainerName { get; set; }
    }
}
