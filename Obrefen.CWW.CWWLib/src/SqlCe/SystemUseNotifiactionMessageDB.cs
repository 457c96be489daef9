using System.Data.OleDb;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	internal partial class SystemUseNotifiactionMessageDB : Sql.SystemUseNotifiactionMessageDB, ISystemUseNotifiactionMessageDB
	{
		public SystemUseNotifiactionMessageDB(string Dsn) : 
			base( Dsn )
		{
		}
    }
}
