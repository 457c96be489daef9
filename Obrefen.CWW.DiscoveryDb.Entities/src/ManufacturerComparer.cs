#region Using Directives
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region ManufacturerComparer
	/// <summary>
	/// This class is used to Compare multiple records.
	/// </summary>
	public class ManufacturerComparer : IComparer<Manufacturer>
	{
		/// <summary>
		/// Defaults to the first ManufacturerColumn value when the parameterless constructor is
		/// used, so comparisons then run on that column.
		/// </summary>
		ManufacturerColumn whichComparison;

        #region Constructors
        /// <summary>
        /// Constructs a new instance of the ManufacturerComparer class.
        /// </summary>
        public ManufacturerComparer()
        {
            whichComparison = (ManufacturerColumn)System.Enum.GetValues(typeof(ManufacturerColumn)).GetValue(0);
        }
        
        /// <summary>
        /// Constructs a new instance of the ManufacturerComparer class.
        /// </summary>
        public ManufacturerComparer(ManufacturerColumn column)
        {
            whichComparison = column;
        }		
        #endregion

        #region Compare Methods
        /// <summary>
        /// Compares the settings of two Manufacturer objects.
        /// </summary>
        public bool CompareSettings(Manufacturer a, Manufacturer b)
        {
            return (Compare(a, b) == 0);
        }

        /// <summary>
        /// Returns a hash code for the given entity.
        /// </summary>
        public int CompareSettings(Manufacturer entity)
        {
			// Returns the entity's own hash code, not a value derived from the selected column; a
			// null entity throws here.
			return entity.GetHashCode();
        }
        
        /// <summary>
        /// Compares the current instance with another object of the same type.
        /// </summary>
        public int Compare(Manufacturer a, Manufacturer b)
        {
			// The column is passed by its enum name, so each ManufacturerColumn member name must
			// match a Manufacturer property name for the property comparer to find it.
			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			return c.Compare(a, b);
        }
        
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the which comparison.
        /// </summary>
        /// <value>The which comparison.</value>
        public ManufacturerColumn WhichComparison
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
    #endregion
}
