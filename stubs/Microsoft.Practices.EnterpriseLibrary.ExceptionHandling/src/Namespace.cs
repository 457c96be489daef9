// Stand-in for Enterprise Library's ExceptionHandling block (Microsoft.Practices.EnterpriseLibrary.ExceptionHandling):
// the services layer imports its namespace; none of its types is called.
namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    internal static class ExceptionHandlingNamespace
    {
    }
}
