using System;
using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
    /// <summary>
    /// Comparer class used to perform comparisons and sorts on <see cref="DiscoveryData"/> entities.
    /// </summary>
    public class DiscoveryDataComparer : IComparer<DiscoveryData>        
    {
        #region Private members		
        /// <summary>
        /// Set to the enum's first defined column when the parameterless constructor is used, so
        /// Compare then works on that column.
        /// </summary>
        private DiscoveryDataColumn  whichComparison;
        #endregion

        #region Constructors
        /// <summary> 
        /// Constructor
        /// </summary>
        /// <remarks>
        /// <para>The default constructor is used when comparing whether two <see cref="DiscoveryData"/> entities
        /// are equal. The <see cref="DiscoveryDataComparer.CompareSettings(DiscoveryData, DiscoveryData)"/> method is not datasource specific, it simply
        /// compare all settings and return a value indicating that the two entities are equal or not.</para>
        /// </remarks>
        public DiscoveryDataComparer()
        {
            whichComparison = (DiscoveryDataColumn)Enum.GetValues(typeof(DiscoveryDataColumn)).GetValue(0);
        }

        /// <summary> 
        /// Constructor
        /// </summary>
        /// <param name="column">The <see cref="DiscoveryDataColumn"/> enumerated property associated with the DiscoveryDataComparer instance. </param>
        /// <remarks>
        /// <para>The <see cref="DiscoveryDataColumn"/> is used when comparing two DiscoveryData entities for sorting purposes. For example, you can then call the <see cref="System.Collections.Generic.List{DiscoveryData}.Sort(System.Comparison{DiscoveryData})"/> method specifying your DiscoveryDataComparer instance.</para>
        /// </remarks>
        public DiscoveryDataComparer(DiscoveryDataColumn column)
        {
            // Only the column is stored; no comparer object is built here, so changing
            // WhichComparison later takes effect on the next Compare call.
            this.whichComparison = column;
        }
        #endregion

        #region Compare Methods
        /// <summary>
        /// Determines whether the <see cref="DiscoveryData"/> specified hold equal values for the public fields of the entities.
        /// </summary>
        /// <param name="a">The <see cref="DiscoveryData"/> instance to compare.</param>
        /// <param name="b">The <see cref="DiscoveryData"/> instance to compare to.</param>
        /// <returns><c>true</c> if the a DiscoveryData is equal to this one; <c>false</c> otherwise.</returns>
        public bool CompareSettings(DiscoveryData a, DiscoveryData b)
        {
            // Equality here means equal on every field, whatever column is selected for sorting.
            return DiscoveryDataBase.Equals(a, b);
        }

        /// <summary>
        /// Determines whether the <see cref="DiscoveryData"/> specified hold equal values for the public fields of the entities.
        /// </summary>
        /// <param name="entity">The <see cref="DiscoveryData"/> entity to generate hash code for.</param>
        /// <returns>int representing the hash code generated for the DiscoveryData instance.</returns>
        public int CompareSettings(DiscoveryData entity)
        {
            // Throws NullReferenceException when entity is null, since GetHashCode is called on it
            // directly.
            return entity.GetHashCode();
        }

        /// <summary>
        /// Compares the specified a and b.
        /// </summary>
        /// <param name="a">A a.</param>
        /// <param name="b">The b.</param>
        /// <returns>int representing the result the comparer delegated to the EntityPropertyComparer class.</returns>
        public int Compare(DiscoveryData a, DiscoveryData b)
        {
            // A new EntityPropertyComparer is built on every call, keyed by the enum member's
            // name, so each enum member name must match a property name on the entity. Sorting n
            // items builds one per comparison.
            EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
            return comparer.Compare(a, b);
        }
        #endregion
        
        #region Convenience Properties
        
        /// <summary>
        /// <see cref="DiscoveryData"/>ColumnComparison property.
        /// </summary>
        /// <value>A <see cref="DiscoveryDataColumn"/> enumeration value</value>
        public DiscoveryDataColumn WhichComparison
        {
            get
            {
                return whichComparison;
            }
            set
            {
                whichComparison = value;
            }
        }
           
        #endregion

    }
}
