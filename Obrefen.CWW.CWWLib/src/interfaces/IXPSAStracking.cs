using Obrefen.CWW.TalriraDiscoveryConst;
namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Reads tracking data for one data source name.
    /// </summary>
    interface IXPSAStracking
    {
        string GetXPSASDATA(string Dsn);
    }
}
