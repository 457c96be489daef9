namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// ContainerStatusList may be null or empty; nothing here guarantees one entry per container.
    /// </summary>
    public class GetSessionStatusResponse : IGetSessionStatusResponse
    {
        public IContainerStatus[] ContainerStatusList { get; set; }

        public long CurrentSessionDuration { get; set; }

        public IResponseStatus ResponseStatus { get; set; }
    }
}
