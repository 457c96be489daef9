namespace Obrefen.CWW.CWWLib
{
	public class GroupFilterExpressionDB : BaseDB, IGroupFilterExpressionDB
	{
		/// <summary>
		/// Set once in the constructor and used by every member; it stays null if the created back
		/// end does not implement IGroupFilterExpressionDB.
		/// </summary>
		private IGroupFilterExpressionDB devDB = null;

		#region Constructor(s)
		public GroupFilterExpressionDB(string Dsn)
			: base(Dsn)
		{
			devDB = CreateDatabaseObject(typeof(Sql.GroupFilterExpressionDB), typeof(SqlCe.GroupFilterExpressionDB), null) as IGroupFilterExpressionDB;
		}
		#endregion

		#region IGroupFilterExpressionDB Members

		public string Get(int groupID)
		{
			return devDB.Get(groupID);
		}

		public void Update(int groupID, string filterExpression)
		{
			devDB.Update(groupID, filterExpression);
		}

		#endregion
	}
}
