#region Using Directives
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region PortTypeEnumComparer
	/// <summary>
	/// This class is used to Compare multiple records.
	/// </summary>
	public class PortTypeEnumComparer : IComparer<PortTypeEnum>
	{
		/// <summary>
		/// Defaults to the first PortTypeEnumColumn value when the parameterless constructor is
		/// used, so comparisons then run on that column.
		/// </summary>
		PortTypeEnumColumn whichComparison;

        #region Constructors
        /// <summary>
        /// Constructs a new instance of the PortTypeEnumComparer class.
        /// </summary>
        public PortTypeEnumComparer()
        {
            whichComparison = (PortTypeEnumColumn)System.Enum.GetValues(typeof(PortTypeEnumColumn)).GetValue(0);
        }
        
        /// <summary>
        /// Constructs a new instance of the PortTypeEnumComparer class.
        /// </summary>
        public PortTypeEnumComparer(PortTypeEnumColumn column)
        {
            whichComparison = column;
        }		
        #endregion

        #region Compare Methods
        /// <summary>
        /// Compares the settings of two PortTypeEnum objects.
        /// </summary>
        public bool CompareSettings(PortTypeEnum a, PortTypeEnum b)
        {
            return (Compare(a, b) == 0);
        }

        /// <summary>
        /// Returns a hash code for the given entity.
        /// </summary>
        public int CompareSettings(PortTypeEnum entity)
        {
			// Returns the entity's own hash code, not a value derived from the selected column; a
			// null entity throws here.
			return entity.GetHashCode();
        }
        
        /// <summary>
        /// Compares the current instance with another object of the same type.
        /// </summary>
        public int Compare(PortTypeEnum a, PortTypeEnum b)
        {
			// The column is passed by its enum name, so each PortTypeEnumColumn member name must
			// match a PortTypeEnum property name for the property comparer to find it.
			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			return c.Compare(a, b);
        }
        
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the which comparison.
        /// </summary>
        /// <value>The which comparison.</value>
        public PortTypeEnumColumn WhichComparison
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
