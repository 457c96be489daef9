using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// XDA is -1, which keeps XDM at the default value 0.
    /// </summary>
    public enum PayloadDataSource
    {
        [CwwEnumField("SDE_XDA")] XDA = -1,

        [CwwEnumField("SDE_XDM")] XDM = 0
    }
}
