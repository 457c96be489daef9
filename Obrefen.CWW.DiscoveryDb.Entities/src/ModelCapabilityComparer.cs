using System.Collections;
using System.Collections.Generic;

namespace  Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Provides a property comparer for two objects of <see cref="ModelCapability"/> type.
	/// </summary>
	public class ModelCapabilityComparer : System.Collections.Generic.IComparer<ModelCapability>
	{
		/// <summary>
		/// Defaults to the first ModelCapabilityColumn value when the parameterless constructor is
		/// used.
		/// </summary>
		ModelCapabilityColumn whichComparison;
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityComparer"/> class.
		/// </summary>
		public ModelCapabilityComparer() { this.whichComparison = (ModelCapabilityColumn)System.Enum.GetValues(typeof(ModelCapabilityColumn)).GetValue(0); }
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityComparer"/> class.
		/// </summary>
		public ModelCapabilityComparer(ModelCapabilityColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the two <see cref="ModelCapabilityBase"/> objects are equal based on the comparison of properties specified.
		/// </summary>
		/// <param name="a">The first object.</param>
		/// <param name="b">The second object.</param>
		public bool CompareSettings(ModelCapability a, ModelCapability b)
		{
			return this.Compare(a,b) == 0;
		}
		
		/// <summary>
		/// Returns the hash code of the specified <see cref="ModelCapabilityBase"/> object.
		/// </summary>
		/// <param name="entity">The entity object to calculate hash code.</param>
		public int CompareSettings(ModelCapability entity)
		{
			// Uses the entity's default hash code, which does not follow the compared property.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares the two <see cref="ModelCapabilityBase"/> objects based on the property specified.
		/// </summary>
		/// <param name="a">The object to compare to.</param>
		/// <param name="b">The object to compare to.</param>
		public int Compare(ModelCapability a, ModelCapability b)
		{
			// The enum name is used as the property name, so enum members must match property
			// names exactly.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a,b);
		}
		
		/// <summary>
		/// Gets or sets the whichComprison property of this <see cref="ModelCapabilityComparer"/> class.
		/// </summary>
		/// <value>The comparison of which.</value>
		public ModelCapabilityColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	}
}
