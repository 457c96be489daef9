using System.IO.Compression;
using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Adds no members of its own; the parameterless constructor only calls the Base one.
    /// </summary>
    public class CustomerImport : Base
    {
        public CustomerImport() : base() { }
    }
}
