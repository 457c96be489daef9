#region Using Directives
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion Using Directives

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///	This class is used to sort collection of ExclusionSettings objects.
	///	 It implements <see cref="IComparer{ExclusionSettings}"/> interface.
	/// </summary>
	///	<remarks>
	/// This class is able to sort a generic collection of <see cref="ExclusionSettings"/>.
	/// You may specify one of the <see cref="ExclusionSettingsColumn"/> values to sort on.
	///	</remarks>
	public class ExclusionSettingsComparer : IComparer<ExclusionSettings>
	{
		/// <summary>
		/// When the parameterless constructor is used, this holds the enum's first defined column.
		/// </summary>
		ExclusionSettingsColumn whichComparison;
		
		/// <summary>
		///	Initializes a new instance of the <see cref="ExclusionSettingsComparer"/> class.
		/// </summary>
		public ExclusionSettingsComparer() { whichComparison = (ExclusionSettingsColumn)System.Enum.GetValues(typeof(ExclusionSettingsColumn)).GetValue(0); }
		
		/// <summary>
		///	Initializes a new instance of the <see cref="ExclusionSettingsComparer"/> class.
		/// </summary>
		/// <param name="column"><see cref="ExclusionSettingsColumn"/> to sort on.</param>
		public ExclusionSettingsComparer(ExclusionSettingsColumn column)
		{
			whichComparison = column;
		}

		/// <summary>
		///	Indicates whether two ExclusionSettings objects compare as equal.
		/// </summary>
		/// <param name="a">An ExclusionSettings object to compare.</param>
		/// <param name="b">An ExclusionSettings object to compare.</param> 
		/// <returns>true if <paramref name="a"/> compares equal to <paramref name="b"/>; otherwise, false.</returns>
		public bool CompareSettings(ExclusionSettings a, ExclusionSettings b)
		{
			// Equality here means only that the single chosen column compares equal, not the whole
			// entity.
			return Compare(a,b) == 0;
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <param name="entity"><see cref="ExclusionSettings"/> instance.</param>
		/// <returns>A hash code for the current <see cref="ExclusionSettings"/>.</returns>
		public int CompareSettings(ExclusionSettings entity)
		{
			// This uses the entity's own GetHashCode, not the comparison column, so it can
			// disagree with the two-argument overload.
			return entity.GetHashCode();
		}
		
		/// <summary>
		///	Compares two <see cref="ExclusionSettings"/> instances on the comparison column.
		///	</summary>
		/// <param name="a">An ExclusionSettings object to compare.</param>
		/// <param name="b">An ExclusionSettings object to compare.</param> 
		/// <returns>Showing whether the first value is less than, equal to, or greater than the second.</returns>
		public int Compare(ExclusionSettings a, ExclusionSettings b)
		{
			// A new comparer is built on every call, and it looks up the property by the name of
			// the column. The enum names must therefore match the property names.
			EntityPropertyComparer epc = new EntityPropertyComparer(whichComparison.ToString());
			return epc.Compare(a, b);
		}
		
		/// <summary>
		///	Gets or sets the comparison column.
		/// </summary>
		/// <value>One of the <see cref="ExclusionSettingsColumn"/> values.</value>
		public ExclusionSettingsColumn WhichComparison
		{
			get{return whichComparison;}
			set{whichComparison = value;}
		}
	}
}
