// Stand-in for Microsoft.Practices.ObjectBuilder (the builder under Enterprise Library): the files
// only import its namespace; nothing in it is called.
namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>Marks the ObjectBuilder namespace.</summary>
    internal static class ObjectBuilderNamespace
    {
    }
}
