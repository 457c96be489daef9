using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents an System.Collections.IComparer for the OpenPortsColumn enumeration.
	/// </summary>
	public class OpenPortsComparer : IComparer<OpenPorts>
	{
		/// <summary>
		/// With the parameterless constructor this is the enum's first value.
		/// </summary>
		private OpenPortsColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OpenPortsComparer"/> class.
		/// </summary>
		public OpenPortsComparer() { whichComparison = (OpenPortsColumn)System.Enum.GetValues(typeof(OpenPortsColumn)).GetValue(0); }

		/// <summary>
		/// Initializes a new instance of the <see cref="OpenPortsComparer"/> class.
		/// </summary>
		public OpenPortsComparer(OpenPortsColumn column)
		{
			whichComparison = column;
		}
		
		/// <summary>
		/// Compares two entities against each other.
		/// </summary>
		/// <returns>Returns true if both entities are equal</returns>
		public bool CompareSettings(OpenPorts a, OpenPorts b)
		{
			return Compare(a,b) == 0;
		}
		
		/// <summary>
		/// Compares the current instance with another object that returning the entity's HashKey.
		/// </summary>
		/// <returns>Returns the entity's HashKey.</returns>
		public int CompareSettings(OpenPorts entity)
		{
			// Throws NullReferenceException for a null entity.
			return entity.GetHashCode();
		}
		
 		/// <summary>
		/// Compares two objects that are integer and returns an integer (only zero value is important) for the result of the comparison.
		/// </summary>
		public int Compare(OpenPorts a, OpenPorts b)
		{
			// Compares by the property whose name equals the enum member name, so member names
			// must match property names.
			EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
			return c.Compare(a,b);
		}		

		/// <summary>
		/// Gets or sets the current ComparisonType property in the SortableEntityComparer.
		/// </summary>
		public OpenPortsColumn WhichComparison
		{
		  get { return this.whichComparison; }
		  set { this.whichComparison = value; }
		}
	}
}
