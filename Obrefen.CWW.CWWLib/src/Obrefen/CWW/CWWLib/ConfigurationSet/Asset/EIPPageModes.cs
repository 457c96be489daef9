// Values the EIP pages of the web application compare with the EIP settings of a set: a listed weblet's
// state and the set's weblet action (EIPActionWeblet, as WebletMode numbers them), and the device's proxy mode.
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>A weblet's action in the set: none (not installed), add/install, or update (overwrite the configuration).</summary>
    public enum Weblets
    {
        WEBLET_NONE_UNINSTALLED = (int)WebletMode.NoAction,
        WEBLET_EIP_UPDATE = (int)WebletMode.EIPConfigTemplate,
        WEBLET_EIP_ADD_INSTALL = (int)WebletMode.AddWeblet,
    }

    /// <summary>The device's EIP proxy server mode (EIPProxyServer.ServerModeValue): no proxy, or the proxy entered.</summary>
    public enum ProxyServerModes
    {
        NoProxy = 0,
        ManualProxy = 1,
    }
}
