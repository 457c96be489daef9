using System.Collections;
using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// IComparer implementation
	/// </summary>
	public class DiscoveredByComparer : IComparer<DiscoveredBy>
	{
		/// <summary>
		/// When the parameterless constructor is used, this holds the enum's first defined column.
		/// </summary>
		private DiscoveredByColumn whichComparison;

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveredByComparer"/> class.
		/// </summary>
		public DiscoveredByComparer()
		{
			whichComparison = (DiscoveredByColumn)System.Enum.GetValues(typeof(DiscoveredByColumn)).GetValue(0);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveredByComparer"/> class.
		/// </summary>
	     /// <param name="column">The column.</param>
		public DiscoveredByComparer(DiscoveredByColumn column)
		{
			this.whichComparison = column;
		}		
		
		public bool CompareSettings(DiscoveredBy a, DiscoveredBy b)
		{
			// Equality here covers only the selected column, not the whole entity.
			return Compare(a, b) == 0;
		}

		public int CompareSettings(DiscoveredBy entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two entities based on a property
		/// </summary>
		/// <param name="a">Entity a</param>
		/// <param name="b">Entity b</param>
		/// <returns>Result of comparison</returns>    
		public int Compare(DiscoveredBy a, DiscoveredBy b) 
		{
			// Compares by the property whose name matches the column's enum name. The comparer is
			// created fresh on each call.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}			

		/// <summary>
		/// Gets/Sets the column to use for comparison
		/// </summary>
		public DiscoveredByColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	}
}
