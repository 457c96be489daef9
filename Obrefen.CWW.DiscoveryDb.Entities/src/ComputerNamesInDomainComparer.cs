using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// Supports comparing <c>ComputerNamesInDomain</c> objects for equality.
	///</summary>
	public class ComputerNamesInDomainComparer : System.Collections.Generic.IComparer<ComputerNamesInDomain>
	{
		/// <summary>
		/// Comparison type to be conducted.
		/// </summary>
		private ComputerNamesInDomainColumn	whichComparison;
		
		/// <summary>
		/// Constructs a new instance with the default settings.
		/// </summary>
		public ComputerNamesInDomainComparer()
		{
			// The default comparison method
			whichComparison = (ComputerNamesInDomainColumn)Enum.GetValues(typeof(ComputerNamesInDomainColumn)).GetValue(0);
		}
		
		/// <summary>
		/// Constructs a new instance with the comparer using the supplied column.
		/// </summary>
		/// <param name="column">The column.</param>
		public ComputerNamesInDomainComparer(ComputerNamesInDomainColumn column)
		{
			this.whichComparison = column;
		}
		
		///<summary>
		///Checks to see if the two objects are equal.
		///</summary>
		///<param name="a">The first Entity to compare.</param>
		///<param name="b">The second Entity to compare.</param>
		///<returns><c>true</c> if the objects are equal, otherwise <c>false</c>.</returns>
		public bool CompareSettings(ComputerNamesInDomain a, ComputerNamesInDomain b)
		{
			// Equality is decided by the selected column only, not by all values.
			return Compare(a, b) == 0;
		}
		
		///<summary>
		///Gets the entity's Hashcode.
		///</summary>
		///<returns>A hashcode for the entity.</returns>
		///<param name="entity">The Entity for which we need a hashcode.</param>
		public int CompareSettings(ComputerNamesInDomain entity)
		{
			return entity.GetHashCode();
		}
		
		///<summary>
		///Compares the two entities on the property named by <see cref="ComputerNamesInDomainComparer.WhichComparison"/>.
		///</summary>
		///<param name="a">The first Entity to compare.</param>
		///<param name="b">The second Entity to compare.</param>
		///<returns>
		///A 32-bit signed integer that indicates the relative order of the values being compared. 
		///The return value has the following meanings: 
		///Less than zero means the current instance is less than the object parameter. 
		///Zero means this instance is equal to the object parameter. 
		///Greater than zero means this instance is greater than the object parameter.
		/// </returns>
		public int Compare(ComputerNamesInDomain a, ComputerNamesInDomain b)
		{
			// The column enum's name is used as the property name to compare, so enum members must
			// match property names exactly.
			EntityPropertyComparer entityPropertyComparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return entityPropertyComparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the ComparisonType that should be conducted on this instance.
		/// </summary>
		/// <value>The comparison type.</value>
		public ComputerNamesInDomainColumn WhichComparison
		{
			// With the default constructor this holds the enum's first defined column.
			get {return this.whichComparison;}
			set {this.whichComparison = value;}
		}
	}
}
