namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// Class for Filtering SQL Query on ComputerDomains.
	/// </summary>
	/// <remarks>
	/// This class is implemented per SQL only, you could implement your own child class for other relational databases.
	/// </remarks>
	[System.CLSCompliant(true)]
	public class ComputerDomainsFilterBuilder : SqlFilterBuilder<Entities.ComputerDomainsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ComputerDomainsFilterBuilder class.
		/// </summary>
		public ComputerDomainsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the ComputerDomainsFilterBuilder class.
		///  Supply <c>true</c> for parameter ignoreCase for "like" string matching do
		///  not have %'s around the parameter. This is compatible with DBMS such as MS SQL Server where
		///  you could have setting for case insensitive collation. "like" would then be case insensitive so
		///  you could search e.g. "foo" and it would pick up "Foo". Default <c>false</c> to
		///  add the wildcards (% on the left of the parameter and % on the right of the parameter). This is
		///  to mimic the default "ESQL LIKE" behavior in the .netTiers (Table/View) SQL Data Adapter ".List()"
		///   method.
		/// </summary>
		/// <param name="ignoreCase">
		///  	Supply <c>true</c> for parameter ignoreCase for "like" string matching do
		///  not have %'s around the parameter. This is compatible with DBMS such as MS SQL Server where
		///  you could have setting for case insensitive collation. "like" would then be case insensitive so
		///  you could search e.g. "foo" and it would pick up "Foo". Default <c>false</c> to
		///  add the wildcards (% on the left of the parameter and % on the right of the parameter). This is
		///  to mimic the default "ESQL LIKE" behavior in the .netTiers (Table/View) SQL Data Adapter ".List()"
		///   method.
		/// </param>
		public ComputerDomainsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the ComputerDomainsFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		///  	Supply <c>true</c> for parameter ignoreCase for "like" string matching do
		///  not have %'s around the parameter. This is compatible with DBMS such as MS SQL Server where
		///  you could have setting for case insensitive collation. "like" would then be case insensitive so
		///  you could search e.g. "foo" and it would pick up "Foo". Default <c>false</c> to
		///  add the wildcards (% on the left of the parameter and % on the right of the parameter). This is
		///  to mimic the default "ESQL LIKE" behavior in the .netTiers (Table/View) SQL Data Adapter ".List()"
		///   method.
		/// </param>
		/// <param name="useAnd">
		/// bool flag for the "and" logical predicate - we need this since
		/// ComputerDomainsFilterBuilder is not the first filter and we have to compose
		/// the SQL Where Clause dynamically. "And" is used by default.
		/// Set to <c>true</c> for using the "or" predicate instead
		/// </param>
		public ComputerDomainsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors

	}
} // end namespace
