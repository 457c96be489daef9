using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Implements a custom sort comparer for the <see cref="ModelCapabilityDataXfer"/> entity type.
	/// </summary>
    public class ModelCapabilityDataXferComparer : System.Collections.Generic.IComparer<ModelCapabilityDataXfer>
	{
		/// <summary>
		/// Defaults to the first enum member when the parameterless constructor is used.
		/// </summary>
		ModelCapabilityDataXferColumn whichComparison;
		
		/// <summary>
		///	Initializes a new instance of the <see cref="ModelCapabilityDataXferComparer"/> class.
		/// </summary>
		public ModelCapabilityDataXferComparer()
		{
			whichComparison = (ModelCapabilityDataXferColumn)System.Enum.GetValues(typeof(ModelCapabilityDataXferColumn)).GetValue(0);
		}
	
		/// <summary>
		///	Initializes a new instance of the <see cref="ModelCapabilityDataXferComparer"/> class.
		/// </summary>
		/// <param name="column"><c>ModelCapabilityDataXferColumn</c> to sort on.</param>
		public ModelCapabilityDataXferComparer(ModelCapabilityDataXferColumn column)
		{
			whichComparison = column;
		}
		
		#region CompareSettings
		
		/// <summary>
        /// Compare all property values to see if they are the same
        /// </summary>
        /// <param name="a"><c>ModelCapabilityDataXfer</c> instance to compare.</param>
        /// <param name="b"><c>ModelCapabilityDataXfer</c> instance to compare with this instance.</param>
        /// <returns><c>true</c> if equal, <c>false</c> otherwise.</returns>
        public bool CompareSettings(ModelCapabilityDataXfer a, ModelCapabilityDataXfer b)
		{
			// Equality here covers only the column chosen in WhichComparison, not every property.
			return this.Compare(a, b) == 0;
		}

        /// <summary>
        /// Compare all property values to see if they are the same
        /// </summary>
        /// <param name="entity"><c>ModelCapabilityDataXfer</c> instance to compare with this instance.</param>
        /// <returns><c>true</c> if equal, <c>false</c> otherwise.</returns>
        public int CompareSettings(ModelCapabilityDataXfer entity)
        {
            // Returns the entity's hash code, not a comparison. It throws when entity is null.
            return entity.GetHashCode();
        }
		#endregion

		#region IComparere<ModelCapabilityDataXfer> Members

        /// <summary>
        /// Compares two <see cref="ModelCapabilityDataXfer"/> objects.
        /// </summary>
        /// <param name="a">A <see cref="ModelCapabilityDataXfer"/>.</param>
        /// <param name="b">A <see cref="ModelCapabilityDataXfer"/>.</param>
        /// <returns>An <see cref="int"/></returns>
        public int Compare(ModelCapabilityDataXfer a, ModelCapabilityDataXfer b)
		{
		    // A new comparer is created on every call. The column is looked up through the enum
		    // name, which has to match a property name.
		    EntityPropertyComparer comparer = new EntityPropertyComparer( whichComparison.ToString() );
            return comparer.Compare(a, b);
		}
		#endregion
		
        /// <summary>
        /// Gets or sets the column to compare.
        /// </summary>
		public ModelCapabilityDataXferColumn WhichComparison
		{
			get { return whichComparison; }
			set	{ whichComparison = value; }
		}
	}
}
