using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// Compares two DiscoveryStatistics objects.
	/// </summary>
	/// <remarks>
	/// The objects are compared by the value of the column selected in <see cref="WhichComparison"/>.
	/// </remarks>
	public class DiscoveryStatisticsComparer : System.Collections.Generic.IComparer<DiscoveryStatistics>
	{
		#region Member Variables

		/// <summary>
		/// Defaults to the enum's first defined column when the parameterless constructor is used, so an
		/// unset comparer still sorts by that column.
		/// </summary>
		private DiscoveryStatisticsColumn whichComparison;

		#endregion
		
		#region Constructors		
		/// <summary>
		/// Instantiates an object of type <see cref="DiscoveryStatisticsComparer"/>.
		/// </summary>
		public DiscoveryStatisticsComparer()
		{ 
			whichComparison = (DiscoveryStatisticsColumn)Enum.GetValues(typeof(DiscoveryStatisticsColumn)).GetValue(0);
		} 
		
		/// <summary>
		/// Instantiates an object of type <see cref="DiscoveryStatisticsComparer"/>.
		/// </summary>
		/// <param name="column">The column to use for comparison.</param>
		public DiscoveryStatisticsComparer(DiscoveryStatisticsColumn column)
		{ 
			this.whichComparison = column;
		} 

		#endregion

		#region Comparison Methods
		
		/// <summary>
		/// Compares two <see cref="DiscoveryStatistics"/> objects.
		/// </summary>
		/// <param name="a">First <see cref="DiscoveryStatistics"/> object.</param>
		/// <param name="b">Second <see cref="DiscoveryStatistics"/> object.</param>
		/// <returns>True if the two <see cref="DiscoveryStatistics"/> objects are equal; otherwise, false.</returns>
		public bool CompareSettings(DiscoveryStatistics a, DiscoveryStatistics b) 
		{
			// Equality here means equal only in the selected column; two rows that differ in other
			// columns still count as equal.
			return (this.Compare(a, b) == 0);
		}

		/// <summary>
		/// Gets the hash code of a <see cref="DiscoveryStatistics"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="DiscoveryStatistics"/> object.</param>
		/// <returns>The hash code of the object.</returns>
		public int CompareSettings(DiscoveryStatistics entity)
		{
			// Uses the entity's own hash code, which does not depend on the selected column, so it
			// does not agree with the column-based equality above.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two <see cref="DiscoveryStatistics"/> objects.
		/// </summary>
		/// <param name="a">First <see cref="DiscoveryStatistics"/> object.</param>
		/// <param name="b">Second <see cref="DiscoveryStatistics"/> object.</param>
		/// <returns>-1 if a is deemed less than b, 0 if a and b are considered equal, and 1 if a is deemed greater than b.</returns>
		/// <remarks>
		/// The objects are compared by the value of the column selected in <see cref="WhichComparison"/>.
		/// </remarks>
		public int Compare( DiscoveryStatistics a, DiscoveryStatistics b)
		{
			// The column enum name is passed as a property name, so each enum member must match a
			// property name on the entity exactly or the comparison cannot find it.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		#endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets the <see cref="DiscoveryStatisticsColumn"/> enum value to use for comparison.
		/// </summary>
		/// <value>The <see cref="DiscoveryStatisticsColumn"/> enum value to use for comparison.</value>
		public DiscoveryStatisticsColumn WhichComparison
		{
			get
			{
				return this.whichComparison;
			}

			set
			{
				this.whichComparison = value;
			}
		}
		
		#endregion
	}
}
