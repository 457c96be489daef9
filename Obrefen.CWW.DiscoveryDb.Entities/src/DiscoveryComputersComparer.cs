using System.Collections;
using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a strongly typed way to compare two <see cref="DiscoveryComputers"/> objects.
	/// </summary>	
	public class DiscoveryComputersComparer : IComparer<DiscoveryComputers>
	{
		/// <summary>
		/// With the default constructor this is the enum's first defined column, so comparisons use
		/// that column until WhichComparison is set.
		/// </summary>
		private DiscoveryComputersColumn whichComparison;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public DiscoveryComputersComparer() 
		{
			whichComparison = (DiscoveryComputersColumn)System.Enum.GetValues(typeof(DiscoveryComputersColumn)).GetValue(0);
		}

		/// <summary>
		/// Initializes a new instance of the <b>Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputersComparer</b> object.
		/// </summary>
		/// <param name="column">The DiscoveryComputersColumn enumerated value representing the property to compare.</param>
		public DiscoveryComputersComparer(DiscoveryComputersColumn column)
		{
			whichComparison = column;
		}
		
		/// <summary>
		///  This method determines whether the properties on two <see cref="DiscoveryComputers"/> objects are equal.
		/// </summary>
		/// <param name="a"><see cref="DiscoveryComputers"/> object to compare to another of the same type.</param>
		/// <param name="b"><see cref="DiscoveryComputers"/> object to compare to another of the same type.</param>
		/// <remarks>Returns true if the properties on these two objects are equal; false - otherwise.</remarks>
		public bool CompareSettings(DiscoveryComputers a, DiscoveryComputers b)
		{
			// Equality here means equal only on the selected column, not on the whole record; two
			// different computers with the same value in that column count as equal.
			return ( Compare(a,b) == 0 );
		}

		/// <summary>
		/// This method returns the hash code of a <see cref="DiscoveryComputers"/> object
		/// </summary>
		/// <returns>An integer representing the hash code of the run-time type object.</returns>
		public int CompareSettings(DiscoveryComputers entity)
		{
			// This ignores the selected column, so two records that CompareSettings(a, b) calls
			// equal may still give different hash codes.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// <para>This method determines whether the properties on two <see cref="DiscoveryComputers"/> objects are greater than, equal to, 
		/// or less than the other.</para>
		/// <para>This method uses the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputersComparer.WhichComparison">WhichComparison</see> to determine
		/// which properties on the <see cref="DiscoveryComputers"/> objects to compare.</para>
		/// </summary>
		/// <param name="a"><see cref="DiscoveryComputers"/> object to compare to another of the same type.</param>
		/// <param name="b"><see cref="DiscoveryComputers"/> object to compare to another of the same type.</param>
		/// <returns>Less than zero, if a is less than the b; equal to zero, 
		/// if a equals b; greater than zero, if a is greater than b.
		/// </returns>			
		public int Compare(DiscoveryComputers a, DiscoveryComputers b)
		{
			// A new property comparer is built on every call, keyed by the enum member's name, so
			// each DiscoveryComputersColumn name must match a property on DiscoveryComputers;
			// renaming either side breaks sorting.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// This property indicates which property on the <see cref="DiscoveryComputers"/> 
		/// will be compared.
		/// </summary>
		public DiscoveryComputersColumn WhichComparison
		{
			get { return whichComparison; }
			// Changing this on a comparer that is in use, such as during a sort, changes the
			// ordering partway through.
			set { whichComparison = value; }
		}
	}
}
