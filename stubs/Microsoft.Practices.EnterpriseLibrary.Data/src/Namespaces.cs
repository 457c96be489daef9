// Stand-in for Enterprise Library's Data Access block: namespaces the callers import without
// using a type from them.
namespace Microsoft.Practices.EnterpriseLibrary.Data.Configuration
{
    internal static class ConfigurationNamespace
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlCe
{
    internal static class SqlCeNamespace
    {
    }
}
