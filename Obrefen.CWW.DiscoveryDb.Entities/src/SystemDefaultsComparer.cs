using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
#region Using Directives
 
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using System.Collections;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{

	#region SystemDefaultsComparer
	
	/// <summary>
	/// This class is an implementation of the 'IComparer' interface.
	/// </summary>
	public class SystemDefaultsComparer : System.Collections.Generic.IComparer<SystemDefaults>
	{
		/// <summary>
		/// The parameterless constructor sets this to the first defined column.
		/// </summary>
		private SystemDefaultsColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the SystemDefaultsComparer class.
		/// </summary>
		public SystemDefaultsComparer()
		{
			whichComparison = (SystemDefaultsColumn)Enum.GetValues(typeof(SystemDefaultsColumn)).GetValue(0);
		}
		
		/// <summary>
		/// Initializes a new instance of the SystemDefaultsComparer class.
		/// </summary>
		public SystemDefaultsComparer(SystemDefaultsColumn column)
		{
			whichComparison = column;
		}


        /// <summary>
        /// Determines whether the specified object instances are considered equal.
        /// </summary>
        /// <param name="a">The first object to compare.</param>
        /// <param name="b">The second object to compare.</param>
        /// <returns>
        /// <c>true</c> if the specified object instances are considered equal; otherwise, <c>false</c>.
        /// </returns>
        public bool CompareSettings(Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults a, Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults b)
        {
            return this.Compare(a, b) == 0;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults"/> entity</param>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
        public int CompareSettings(Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults entity)
        {
            // This ignores the comparison column, so two entities that are equal by Compare may
            // still have different hash codes.
            return entity.GetHashCode();
        }

		/// <summary>
		/// Compares two objects and returns a value indicating whether one is
		/// less than, equal to or greater than the other.
		/// </summary>
		/// <param name="a">First object to compare.</param>
		/// <param name="b">Second object to compare.</param>
		/// <returns></returns>
		public int Compare(Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults a, Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults b)
		{
			// The property is found by the enum member name, so members must keep the same names
			// as the entity properties.
			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			return c.Compare(a, b);
		}

        /// <summary>
        /// Gets or sets SystemDefaultsColumn
        /// </summary>
        /// <value></value>
        public SystemDefaultsColumn WhichComparison
        {
            get
            {
                return whichComparison;
            }
            set
            {
                this.whichComparison = value;
            }
        }

		#endregion SystemDefaultsComparer
	}
}
