using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Database Abstraction Layer for ErrorWaninngIconsDB database table.
	/// </summary>
	public class ErrorWarningIconsDB : BaseDB, IErrorWarningIconsDB
		{
		private IErrorWarningIconsDB errorWarningIconDB;

		public ErrorWarningIconsDB( string Dsn ) : base( Dsn )
			{
			errorWarningIconDB=CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.ErrorWarningIconsDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.ErrorWarningIconsDB ) ) as IErrorWarningIconsDB;
			}

		/// <summary>
		/// Returns a datatable that consist of a list of EventIds and checked setting from the database  
		/// </summary>
		/// <returns></returns>
		public DataTable GetErrorWarningSettings()
			{
			return errorWarningIconDB.GetErrorWarningSettings();
			}

		/// <summary>
		/// Returns a bool value after restoring back to default.  
		/// </summary>
		/// <returns></returns>
		public bool RestoreDefaultSettings()
			{
			return errorWarningIconDB.RestoreDefaultSettings();
			}

		/// <summary>
		/// This method takes error, warning and ok and id as arguement and inserts it to database. 
		/// </summary>
		/// <param name="error"></param>
		/// <param name="warning"></param>
		/// <param name="ok"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool SaveErrorWarningSettings( bool error, bool warning, bool ok, int id )
			{
			return errorWarningIconDB.SaveErrorWarningSettings( error, warning, ok, id );
			}
		}
	}
