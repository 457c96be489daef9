#region Using Directives
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Comparer class for SweepSettings
	/// </summary>
	public class SweepSettingsComparer : IComparer<SweepSettings>
	{
		SweepSettingsColumn whichComparison;

		/// <summary>
		/// Entity property comparer. Use this to compare two instances
		/// of an entity for equivalence and similarity.
		/// </summary>
		public SweepSettingsComparer()
		{
			this.whichComparison = (SweepSettingsColumn)System.Enum.GetValues(typeof(SweepSettingsColumn)).GetValue(0);
		}
		/// <summary>
		/// Initializes an entity property comparer.
		/// </summary>
		/// <param name="column">the specific column to use during comparisons.</param>
		public SweepSettingsComparer(SweepSettingsColumn column)
		{
			this.whichComparison = column;
		}
		#region IComparer<SweepSettingsBase> Members
		/// <summary>
		/// Compares two entity objects of the same type for a match on the <see cref="WhichComparison"/> property.
		/// </summary>
		/// <param name="a">first object</param>
		/// <param name="b">second object</param>
		/// <returns>A boolean true if the settings match, otherwise false.</returns>
		public bool CompareSettings(SweepSettings a, SweepSettings b)
		{
			// True when the selected column compares equal, not when the whole entity is the same.
			return ( this.Compare(a,b) == 0 );
		}
		/// <summary>
		/// Creates a hash value for the entity.
		/// </summary>
		/// <param name="entity">source entity</param>
		/// <returns>An integer to be used as the hash value</returns>
		public int CompareSettings(SweepSettings entity)
		{
			// Takes no column into account and throws if entity is null.
			return entity.GetHashCode();
		}
		#endregion

		#region IComparer<SweepSettingsBase> Members
		/// <summary>
		/// Compares two entity objects using the <see cref="WhichComparison"/> property.
		/// </summary>
		/// <param name="a">first object</param>
		/// <param name="b">second object</param>
		public int Compare(SweepSettings a, SweepSettings b)
		{
			// A comparer built with the parameterless constructor compares by the enum's first
			// value, and a new property comparer is created on every call.
			EntityPropertyComparer entityPropertyComparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return entityPropertyComparer.Compare(a, b);
		}

		/// <summary>
		/// Gets or sets the which comparison.
		/// </summary>
		/// <value>The which comparison.</value>
		public SweepSettingsColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		#endregion
	}
}
