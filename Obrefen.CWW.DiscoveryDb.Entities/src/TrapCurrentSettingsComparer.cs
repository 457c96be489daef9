using System.Data.SqlTypes;
using System.Collections;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Implements <see cref="System.Collections.Generic.IComparer{TrapCurrentSettings}"/>
	/// </summary>
	public class TrapCurrentSettingsComparer : System.Collections.Generic.IComparer<TrapCurrentSettings>
	{
	    #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettingsComparer"/> class.
		/// </summary>
		public TrapCurrentSettingsComparer()
		{
			this.whichComparison = (TrapCurrentSettingsColumn)System.Enum.GetValues(typeof(TrapCurrentSettingsColumn)).GetValue(0);
		}
		
		/// <summary>
		/// Initializes an instance of the TrapCurrentSettingsComparer class.
		/// </summary>
		/// <param name="column"></param>
		public TrapCurrentSettingsComparer(TrapCurrentSettingsColumn column)
		{
			// The parameterless constructor sets this to the enum's first value.
			this.whichComparison = column;
		}
		
        #endregion

		#region IComparer Members
		
		private TrapCurrentSettingsColumn whichComparison;
		
		/// <summary>
		/// Gets or sets which property will be used when sorting items.
		/// </summary>
		/// <value>A Value from the <see cref="TrapCurrentSettingsColumn"/> enumeration.</value>
		public TrapCurrentSettingsColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
		
		/// <summary>
		/// Indicates whether the values of the two instances are equal to each other based on the current <see cref="WhichComparison"/> property.
		/// </summary>
		/// <param name="a">The first <see cref="TrapCurrentSettings"/> to compare.</param>
		/// <param name="b">The second <see cref="TrapCurrentSettings"/> to compare.</param>
		/// <returns>true if the two entity values are equal to each other; otherwise, false.</returns>
		public bool CompareSettings(TrapCurrentSettings a, TrapCurrentSettings b)
		{
			// Equal means equal in the selected column only, not in the whole entity.
			return (Compare(a,b) == 0); 
		}
		
		/// <summary>
		/// The GetHashCode() method to help with sorting.  Don't use on this parent method.
		/// </summary>
		public int CompareSettings(TrapCurrentSettings entity)
		{
			 // Uses only the entity's hash code and ignores WhichComparison; a null entity throws.
			 return entity.GetHashCode();
		}
		
        /// <summary>
        /// Compares the two entities by the property selected in <see cref="WhichComparison"/>.
        /// </summary>
        /// <param name="a">First TrapCurrentSettings object to compare.</param>
        /// <param name="b">Second TrapCurrentSettings object to compare.</param>
        /// <returns>Values relative to 'a' to 'b' are as follows:
        /// <para>
        /// Less than Zero : 'a' is less than 'b'.
        /// </para>
        /// <para>
        /// Zero : 'a' equals 'b'.
        /// </para>
        /// <para>
        /// Greater than Zero : 'a' is greater than 'b'.
        /// </para>
        /// </returns>
        public int Compare(TrapCurrentSettings a, TrapCurrentSettings b)
        {
			// Compares by property name, so the enum member name has to match a property name on
			// the entity.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
        } // end of method		
        #endregion
    }
}
