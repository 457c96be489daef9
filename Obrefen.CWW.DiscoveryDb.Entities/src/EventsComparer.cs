using System;
using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///	Cached Entity property comparer. Used for Enumerating TList[Event].
	/// </summary>
	public class EventsComparer : IComparer<Events>
	{
		/// <summary>
		/// Empty public constructor. To make the compare strategy work with this, you must set the WhichComparison Enum   
		/// </summary>
		public EventsComparer()
		{
		}
		
		/// <summary>
		/// Constructor that takes the PropertyName for the IEntity Instance.
        /// </summary>
		/// <param name="column">The Property Enum being evaluated.</param>
		public EventsComparer(EventsColumn column)
		{
			// The column chosen here decides which property Compare sorts on. The parameterless
			// constructor leaves it at the enum's default member.
			whichComparison = column;
		}
		
		/// <summary>
		/// The whichComparison Comparison Strategy Enum
		/// </summary>
		private EventsColumn whichComparison;
		
        /// <summary>
        /// Determines whether two instances of Events compare as equal.
        /// </summary>
		/// <param name="a">A strongly typed Events.</param>
		/// <param name="b">A strongly typed Events.</param>
        /// <returns>
        /// True if the two instances compare as equal; otherwise, false.
        /// </returns>
		public bool CompareSettings(Events a, Events b)
		{
			// Equality here means only that the chosen column is equal, not the whole entity.
			return (this.Compare (a, b) == 0);
		}
		
        /// <summary>
        /// Returns the hash code of the given instance of Events.
        /// </summary>
		/// <param name="entity">A strongly typed Events.</param>
        /// <returns>
        /// The hash code of the entity.
        /// </returns>
		public int CompareSettings(Events entity)
		{
			// Despite the name, this returns the entity's own hash code and ignores the chosen
			// column. A null entity throws.
			return entity.GetHashCode();
		}
		
        /// <summary>
        /// Compares two instances of Events and returns an integer that indicates 
        /// whether the first instance is less than, equal to, or greater than the second instance.
        /// </summary>
		/// <param name="a">A strongly typed Events.</param>
		/// <param name="b">A strongly typed Events.</param>
        /// <returns>
        /// Value Condition Less than zero - This current instance is less than obj. 
        /// Zero - This current instance is equal to obj. 
        /// Greater than zero - This current instance is greater than obj. 
        /// </returns>
		public int Compare(Events a, Events b)
		{
			// A new property comparer is built on every call, looked up by the enum name, which
			// has to match a property name on Events.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the name of the Property to be used for comparison. This Uses the EventsColumn Enum.
		/// </summary>
		public EventsColumn WhichComparison
		{
			get{ return whichComparison; }
			set{ whichComparison = value; }
		}
		
	}	
}
