using System;
using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
    /// <summary>
    /// Comparer class used to perform comparisons and sorts on <see cref="PrinterAdmin"/> entities.
    /// </summary>
    public class PrinterAdminComparer : IComparer<PrinterAdmin>
    {
        #region Private members		
        /// <summary>
        /// Set to the enum's first value when the parameterless constructor is used, so Compare
        /// then works on that column.
        /// </summary>
        private PrinterAdminColumn whichComparison;
        #endregion

        #region Constructors
        /// <summary> 
        /// Constructor
        /// </summary>
        /// <remarks>
        /// <para>The default constructor is used when comparing whether two <see cref="PrinterAdmin"/> entities
        /// are equal. The <see cref="PrinterAdminComparer.CompareSettings(PrinterAdmin, PrinterAdmin)"/> method is not datasource specific, it simply
        /// compare all settings and return a value indicating that the two entities are equal or not.</para>
        /// </remarks>
        public PrinterAdminComparer()
        {
            this.whichComparison = (PrinterAdminColumn)Enum.GetValues(typeof(PrinterAdminColumn)).GetValue(0);
        }

        /// <summary> 
        /// Constructor
        /// </summary>
        /// <param name="column">The <see cref="PrinterAdminColumn"/> enumerated property associated with the PrinterAdminComparer instance. </param>
        /// <remarks>
        /// <para>The <see cref="PrinterAdminColumn"/> is used when comparing two PrinterAdmin entities for sorting purposes. For example, you can then call the <see cref="System.Collections.Generic.List{PrinterAdmin}.Sort(System.Comparison{PrinterAdmin})"/> method specifying your PrinterAdminComparer instance.</para>
        /// </remarks>
        public PrinterAdminComparer(PrinterAdminColumn column)
        {
            // Only the column is stored; changing WhichComparison later changes the result of the
            // next Compare call.
            this.whichComparison = column;
        }
        #endregion

        #region Compare Methods
        /// <summary>
        /// Determines whether the <see cref="PrinterAdmin"/> specified hold equal values for the public fields of the entities.
        /// </summary>
        /// <param name="a">The <see cref="PrinterAdmin"/> instance to compare.</param>
        /// <param name="b">The <see cref="PrinterAdmin"/> instance to compare to.</param>
        /// <returns><c>true</c> if the a PrinterAdmin is equal to this one; <c>false</c> otherwise.</returns>
        public bool CompareSettings(PrinterAdmin a, PrinterAdmin b)
        {
            // Equality here is the entity's own value equality, independent of the selected column.
            return PrinterAdminBase.Equals(a, b);
        }

        /// <summary>
        /// Determines whether the <see cref="PrinterAdmin"/> specified hold equal values for the public fields of the entities.
        /// </summary>
        /// <param name="entity">The <see cref="PrinterAdmin"/> entity to generate hash code for.</param>
        /// <returns>int representing the hash code generated for the PrinterAdmin instance.</returns>
        public int CompareSettings(PrinterAdmin entity)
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
        public int Compare(PrinterAdmin a, PrinterAdmin b)
        {
            // A new EntityPropertyComparer is built per call, keyed by the enum member's name, so
            // each enum member name must match a property name on PrinterAdmin. A sort pays this
            // cost for every comparison.
            EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
            return comparer.Compare(a, b);
        }
        #endregion
        
        #region Convenience Properties
        
        /// <summary>
        /// <see cref="PrinterAdmin"/>ColumnComparison property.
        /// </summary>
        /// <value>A <see cref="PrinterAdminColumn"/> enumeration value</value>
        public PrinterAdminColumn WhichComparison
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
