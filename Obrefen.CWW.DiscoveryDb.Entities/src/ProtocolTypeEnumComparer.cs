#region using directives
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The comparer for ProtocolTypeEnum by various columns
	/// </summary>
	public class ProtocolTypeEnumComparer : System.Collections.Generic.IComparer<ProtocolTypeEnum>
	{
		/// <summary>
		/// Defaults to the enum's first value when the parameterless constructor is used.
		/// </summary>
		private ProtocolTypeEnumColumn whichComparison;

		public ProtocolTypeEnumComparer()
		{
			this.whichComparison = (ProtocolTypeEnumColumn)System.Enum.GetValues(typeof(ProtocolTypeEnumColumn)).GetValue(0);
		}

		public ProtocolTypeEnumComparer(ProtocolTypeEnumColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		/// Compares ProtocolTypeEnum objects
		/// </summary>
		/// <param name="a">The first.</param>
		/// <param name="b">The second.</param>
		/// <returns>True if both objects are equal by the selected column, false otherwise.</returns>
		public bool CompareSettings(ProtocolTypeEnum a, ProtocolTypeEnum b)
		{
			return (this.Compare(a, b) == 0);
		}
		
		public int CompareSettings(ProtocolTypeEnum entity)
		{
			// Returns the entity's hash code and does not use the selected column; this throws on
			// null.
			return entity.GetHashCode();
		}
		
		public int Compare(ProtocolTypeEnum a, ProtocolTypeEnum b)
		{		
			// The column enum's name is used as the property name to compare, so the enum member
			// names must match the property names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a,b);
		}
		
		public ProtocolTypeEnumColumn WhichComparison
		{
			set { this.whichComparison = value;  }
			get { return this.whichComparison; }
		}
	}
}
