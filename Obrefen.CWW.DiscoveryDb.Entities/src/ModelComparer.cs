using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Easy to use Entity Property Comparer.
	/// </summary>
	public class ModelComparer : IComparer<Model>
	{
		#region Private Instance Variable

			/// <summary>
			/// Defaults to the column enum's first value when the parameterless constructor is
			/// used.
			/// </summary>
			ModelColumn whichComparison;

		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public ModelComparer()
		{
			this.whichComparison = (ModelColumn)System.Enum.GetValues(typeof(ModelColumn)).GetValue(0);
		}

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="column">The column on which to select the data from.</param>
		public ModelComparer(ModelColumn column)
		{
			this.whichComparison = column;
		}
		#endregion
		
		#region IEqualityComparer<ModelColumn> Members
		
		/// <summary>
		/// Compares this to another object for equality.
		/// </summary>
		/// <param name="a">The first object to compare for equality.</param>
		/// <param name="b">The second object to compare for equality.</param>
		/// <returns>True if the given objects are equal; otherwise, false.</returns>
		public bool CompareSettings(Model a, Model b)
		{
			return (this.Compare(a,b) == 0);
		}
		#endregion
		#region IEqualityComparer<ModelColumn> Members
		
		/// <summary>
		/// Returns the hash code for the given object.
		/// </summary>
		/// <param name="entity">The object to return the hash code for.</param>
		/// <returns>The hash code for the given object.</returns>
		public int CompareSettings(Model entity)
		{
			// Depends on the entity only, not the column chosen. Null throws
			// NullReferenceException.
			return entity.GetHashCode();
		}
		#endregion
		
		#region IComparer<ModelColumn> Members
		
		/// <summary>
		/// Compares two <see cref="Model"/> objects based on the given comparison type.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns>The result of the comparison.</returns>
		public int Compare(Model a, Model b)
		{
			// Uses the enum member name as the property name, for example ModelColumn.Description
			// compares the Description property.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		#endregion

		#region public Properties 

		/// <summary>
		/// The column on which the comparison will be done on.
		/// Set to NONE to do deep comparison on all properties.
		/// </summary>	
		public ModelColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
		#endregion
	}
}
