#region Using Directives

using System;using System.Collections.Generic;using System.Text;using System.ComponentModel;

using Entities = Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	

	#region SNMPv3SettingsComparer
	
    /// <summary>
	/// This class is used to sort two SNMP v3 Settings objects based 
	/// on the chosen data base feild.
	/// </summary>
	public class SNMPv3SettingsComparer : System.Collections.Generic.IComparer<SNMPv3Settings>
	{
		/// <summary>
		///The whichComparison field of SNMP v3 Settings is of the type <c>SNMPv3SettingsColumn</c> representing the column to sort by.
		/// </summary>
		
		private SNMPv3SettingsColumn whichComparison;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SNMPv3SettingsComparer()
		{
			this.whichComparison = (SNMPv3SettingsColumn)Enum.GetValues(typeof(SNMPv3SettingsColumn)).GetValue(0);
		}
		/// <summary>
		/// The External Comparer  <see cref="SNMPv3SettingsComparer"/>  accepts a parameter of 
		/// data type <see cref="SNMPv3SettingsColumn"/>  which is required for sorting .
		/// </summary>
		/// <param name="column">The column to sort by.</param>
		public SNMPv3SettingsComparer(SNMPv3SettingsColumn column)
		{
			// The parameterless constructor sets the column to the enum's first value.
			this.whichComparison = column;
		}
		/// <summary>
		/// This method allows to compare two <see cref="SNMPv3SettingsBase"/>  objects for the specified <see cref="SNMPv3SettingsColumn"/>   to 
		/// determine whether the objects are equal or not
		/// </summary>
		/// <param name="X">The first object.</param>
		/// <param name="Y">The second object.</param>
		/// <returns>True if both objects have the same value in the chosen column.</returns>
		public bool CompareSettings(SNMPv3Settings X, SNMPv3Settings Y)
		{
			// Equality here covers only the chosen column, not the whole record.
			return (Compare(X,Y)==0);
		}
		/// <summary>
		/// Returns the hash code of the SNMP v3 Settings object.
		/// </summary>
		/// <param name="entity">An <see cref="SNMPv3Settings"/> object.</param>
		/// <returns>
		/// The hash code of <paramref name="entity"/>.
		/// </returns>
		public int CompareSettings(SNMPv3Settings entity)
		{
			// This ignores the chosen column and uses the entity's own hash code.
			return entity.GetHashCode();
		}
		/// <summary>
		/// Compares two objects by the chosen column.
		/// </summary>
		/// <param name="X">The first object.</param>
		/// <param name="Y">The second object.</param>
		/// <returns>The result of <see cref="EntityPropertyComparer"/> for the chosen column.</returns>
		public int Compare(SNMPv3Settings X, SNMPv3Settings Y)
		{
			// The enum name is used as the property name, so each enum member has to match a
			// property name exactly.
			EntityPropertyComparer entityPropertyComparer = new EntityPropertyComparer(
					this.whichComparison.ToString());
			return entityPropertyComparer.Compare(X, Y);
		}
		/// <summary>
		///  The  <see cref="SNMPv3SettingsColumn"/> property WhichComparison accepts 
		///  feild names of the database  as a parameter 
		///  and returns a column represented by this parameter as 
		///  an enumerated data object <see cref="SNMPv3SettingsColumn"/>.
		/// </summary>
		public SNMPv3SettingsColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	}
	#endregion
}
