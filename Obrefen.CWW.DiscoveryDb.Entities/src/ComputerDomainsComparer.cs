namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Provides IComparer implementations for sorting lists of <see cref="ComputerDomains"/>.
	/// </summary> 
	public class ComputerDomainsComparer : System.Collections.Generic.IComparer<ComputerDomains>
	{
		/// <summary>
		/// Defaults to the first ComputerDomainsColumn member when the parameterless constructor is
		/// used.
		/// </summary>
		private ComputerDomainsColumn whichComparison;

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainsComparer"/> class.
		/// </summary>
		public ComputerDomainsComparer()
		{
			whichComparison = (ComputerDomainsColumn)System.Enum.GetValues(typeof(ComputerDomainsColumn)).GetValue(0);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainsComparer"/> class.
		/// </summary>
		public ComputerDomainsComparer(ComputerDomainsColumn column)
		{
			whichComparison = column;
		}
		
		/// <summary>
		/// Compares the settings of two Entities.
		/// </summary>
		public bool CompareSettings(ComputerDomains a, ComputerDomains b)
		{
			// Equality here means equal only in the selected column, not in every field.
			return Compare(a, b) == 0;
        }
        
		/// <summary>
		/// Gets a hash code for the settings of one Entity.
		/// </summary>
        public int CompareSettings(ComputerDomains entity)
		{
			// Returns the entity's own hash code, which need not agree with the column-based
			// equality above.
			return entity.GetHashCode();
		}

        /// <summary>
        ///   <para>Compares two <see cref="ComputerDomains"/> objects and tells if the two Entities are the same, greater or lesser relative to the <see cref="ComputerDomainsComparer.WhichComparison">WhichComparison</see> property.</para>
        /// </summary>
        /// <param name="a">The first <see cref="ComputerDomains"/> to compare.</param>
        /// <param name="b">The second <see cref="ComputerDomains"/> to compare.</param>
		public int Compare(ComputerDomains a, ComputerDomains b)
		{
			// A new comparer is built on every call, keyed by the enum member's name, so the
			// column name must match a property name on the entity being compared.
			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			return c.Compare(a, b);
		}

		/// <summary>
		/// Defines a comparison based on what item in a  <see cref="ComputerDomains"/> to compare.
		/// </summary>
		/// <value>
		/// An enumerated value of type <see cref="ComputerDomainsColumn"/>.
		/// </value>
		public ComputerDomainsColumn WhichComparison
		{
			get { return whichComparison; }
			set {whichComparison = value;}
		}
	}
	
}
