// Stand-in for Enterprise Library's Security block (Microsoft.Practices.EnterpriseLibrary.Security):
// the services layer imports its namespace; none of its types is called.
namespace Microsoft.Practices.EnterpriseLibrary.Security
{
    internal static class SecurityNamespace
    {
    }
}
