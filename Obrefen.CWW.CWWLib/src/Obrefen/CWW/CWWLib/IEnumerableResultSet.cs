// Written from its implementer (EnumerablePagingResultSet<T>, which serves both the enumerable and the
// enumerator side of a paged result set): the interface was not among the files.
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// A result set read page by page: it is its own enumerator.
    /// </summary>
    public interface IEnumerableResultSet<T> : IEnumerable<T>, IEnumerator<T>
    {
    }
}
