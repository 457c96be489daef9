namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// The first three members are lower case and Unknown is not, so any name-based mapping must
    /// use these exact spellings; reordering changes the numeric values.
    /// </summary>
    public enum CheckSumStatus
    {
        ok,
        failed,
        notDone,
        Unknown
    }

    /// <summary>
    /// BytesReceived stays a long, so container sizes past the int range are representable.
    /// </summary>
    public class ContainerStatus : IContainerStatus
    {
        public long BytesReceived { get; set; }

        public CheckSumStatus CheckSumStatus { get; set; }

        public string ContainerName { get; set; }
    }
}
