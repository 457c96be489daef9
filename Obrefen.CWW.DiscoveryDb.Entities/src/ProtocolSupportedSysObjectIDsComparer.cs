namespace Obrefen.CWW.DiscoveryDb.Entities
{
	using System.Collections;
	using System.Collections.Generic;
	using Obrefen.CWW.DiscoveryDb.Entities;

	/// <summary>
	/// ProtocolSupportedSysObjectIDs Comparer.
	/// </summary>
	public class ProtocolSupportedSysObjectIDsComparer : IComparer<ProtocolSupportedSysObjectIDs>
	{
		///<summary>
		///Column to compare
		///</summary>
		private ProtocolSupportedSysObjectIDsColumn whichComparison;

		/// <summary>
		///constructor
		/// </summary>
		public ProtocolSupportedSysObjectIDsComparer()
		{
			this.whichComparison = (ProtocolSupportedSysObjectIDsColumn)System.Enum.GetValues(typeof(ProtocolSupportedSysObjectIDsColumn)).GetValue(0);
		}

		/// <summary>
		///constructor
		/// </summary>
		public ProtocolSupportedSysObjectIDsComparer(ProtocolSupportedSysObjectIDsColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		///Compares the specified entities settings.
		/// </summary>
		public bool CompareSettings(ProtocolSupportedSysObjectIDs a, ProtocolSupportedSysObjectIDs b)
		{
			// Equality here means only that the single chosen column compares equal; two records
			// differing in every other column still count as equal.
			return Compare(a, b) == 0;
		}

		///<summary>
		///Compares the specified entities settings.
		///</summary>
		public int CompareSettings(ProtocolSupportedSysObjectIDs entity)
		{
			// Returns the record's hash code and does not depend on the chosen column.
			return entity.GetHashCode();
		}

		///<summary>
		///Perform the comparison 
		///</summary>
		public int Compare(ProtocolSupportedSysObjectIDs a, ProtocolSupportedSysObjectIDs b)
		{
			// Use default within EntityPropertyComparer
			EntityPropertyComparer compare = new EntityPropertyComparer(whichComparison.ToString());
			return compare.Compare(a, b);
		}

		///<summary>
		///Gets or sets the column.
		///</summary>
		public ProtocolSupportedSysObjectIDsColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	} // End class

} // End namespace
