using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region DiscAppSettingsComparer

	/// <summary>
	/// Simple comparer class
	/// </summary>
	public class DiscAppSettingsComparer : IComparer<DiscAppSettings>
	{
		#region Private Instance Fields

		/// <summary>
		/// The default constructor sets this to the enum's first defined column.
		/// </summary>
		private DiscAppSettingsColumn whichComparison;

		#endregion
		
		#region Constructors
		/// <summary>
		/// Constructor. Uses the default column as the comparison property
		/// </summary>
		public DiscAppSettingsComparer()
		{
			whichComparison = (DiscAppSettingsColumn)Enum.GetValues(typeof(DiscAppSettingsColumn)).GetValue(0);
		}
				
		/// <summary>
		/// Constructor for columns
		/// </summary>
		public DiscAppSettingsComparer(DiscAppSettingsColumn column)
		{
			whichComparison = column;
		}
		#endregion
		
		#region Public Methods

		/// <summary>
		/// Provides an ability to compare two instances of DiscAppSettings types entity property values.
		/// </summary> 
		public bool CompareSettings( DiscAppSettings a, DiscAppSettings b )
		{
			return this.Compare(a,b) == 0;
		}
		
		/// <summary>
		/// Returns the <see cref="DiscAppSettings.GetHashCode"/> value of a <see cref="DiscAppSettings"/>.
		/// </summary> 
		public int CompareSettings(DiscAppSettings entity)
		{
			// Despite the name, this returns a hash code rather than comparing anything.
			return entity.GetHashCode();
		}
		
		#endregion
		
		#region IComparer<DiscAppSettings> Members
		/// <summary>
		/// IComparer.Compare implementation. 
		/// Compares the property selected by <see cref="WhichComparison"/>.
		/// </summary> 
		public int Compare(DiscAppSettings a, DiscAppSettings b)
		{
			// Compares the property whose name matches the enum member's name.
			EntityPropertyComparer comparer = new EntityPropertyComparer(
				this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Comparison Property. Set which property you would like to set
		/// </summary> 
		public DiscAppSettingsColumn WhichComparison
		{
			get{ return whichComparison; }
			set{ whichComparison = value; }
		}
		#endregion
			
	} // End class

	#endregion
}
