namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// ContainerStatusList is an array and carries no lookup by name.
    /// </summary>
    public interface IGetSessionStatusResponse
    {
        IContainerStatus[] ContainerStatusList { get; set; }

        long CurrentSessionDuration { get; set; }

        IResponseStatus ResponseStatus { get; set; }
    }
}
