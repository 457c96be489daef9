using System.Data.OleDb;

using System.Data.SqlClient;

namespace Obrefen.CWW.Data.DataContext
{
}
