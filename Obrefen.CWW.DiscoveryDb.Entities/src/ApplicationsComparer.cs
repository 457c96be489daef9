using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	///  Provides a strong-typed <see cref="IComparer{T}"/> for <see cref="Applications"/> objects.
	///</summary>
	public class ApplicationsComparer : IComparer<Applications>
	{
		/// <summary>
		/// Left unset, this is PrimKey, the enum member valued 0.
		/// </summary>
		private ApplicationsColumn whichComparison;
		
		///<summary>
		///This is the constructor for ApplicationsComparer.
		///</summary>
		public ApplicationsComparer()
		{
		}

		///<summary>
		///This is the constructor for ApplicationsComparer.
		///</summary>
		public ApplicationsComparer(ApplicationsColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		///		Compares the properties of two Applications objects.
		/// </summary>
		///	<param name="a">The first Applications object.</param>
		///	<param name="b">The second Applications object.</param>
		/// <returns>
		///     true = the entity properties are equal; 
		///     false = the entity properties are not equal; 
		/// </returns>
		public bool CompareSettings(Applications a, Applications b)
		{
			// Equal means only the selected column compares as 0.
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		///		Returns the hash code of the object being compared.
		/// </summary>
		///	<param name="entity">The entity object.</param>
		/// <returns>
		///		The integer hash code value.
		/// </returns>
		public int CompareSettings(Applications entity)
		{
			// Does not depend on WhichComparison and throws on null.
			return entity.GetHashCode();
		}

		/// <summary>
		///  IComparer members to compare two Applications objects.
		/// </summary>
		/// <param name="a">The first Applications object.</param>
		///	<param name="b">The second Applications object.</param>
		/// <returns>
		///  -1 - Object a is less than object b.
		///  0 - Object a and b are equal.
		///  1 - Object a is greater than object b.
		/// </returns>
		public int Compare(Applications a, Applications b)
		{
		    // The enum name must match the Applications property name exactly, because it is used
		    // as a property name.
		    EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a,b);
		}


		/// <summary>
		/// Gets or sets which Applications property is to be compared during the sort operation.
		/// </summary>
		public ApplicationsColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}//End class
} // End namespace
