using System.Data.OleDb;

using System.Data.SqlClient;

namespace Obrefen.CWW.Data.DataContext
{
    /// <summary>
    /// Explicit numeric values. CreateObject compares against DSC to decide whether to return null.
    /// </summary>
    public enum FamilyType : int
    {
        DSC = 0,
        XDMCWW = 1
    }
}
