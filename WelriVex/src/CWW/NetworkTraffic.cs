
namespace Obrefen.CWW
{
    /// <summary>
    /// Abstract base page for network traffic reports. It adds nothing to CWWBasePage.
    /// </summary>
    public abstract class networkTraffic : CWWBasePage
    {
        protected networkTraffic()
        {
        }
    }
}
