using System;
using System.Collections;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region TrapSubscribersComparer
	
	/// <summary>
	/// Comparer class for TrapSubscribers
	/// </summary>
	public class TrapSubscribersComparer : System.Collections.Generic.IComparer<TrapSubscribers>
	{
		/// <summary>
		/// Compare passes this column's enum name to EntityPropertyComparer, so every column value
		/// must name a TrapSubscribers property.
		/// </summary>
		TrapSubscribersColumn whichComparison;
	
		/// <summary>
		/// Default constructor
		/// </summary>
		public TrapSubscribersComparer() { this.whichComparison = (TrapSubscribersColumn)Enum.GetValues(typeof(TrapSubscribersColumn)).GetValue(0); }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersComparer"/> class.
		/// </summary>
		/// <param name="column">The column to sort on.</param>
		public TrapSubscribersComparer(TrapSubscribersColumn column)
		{
			// The default constructor uses the enum's first value as the sort column.
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified Objects are equal.
		/// </summary>
		/// <param name="a">Object a</param>
		/// <param name="b">Object b</param>
		public bool CompareSettings(TrapSubscribers a, TrapSubscribers b)
		{
			// True when the chosen column alone matches, even if other columns differ.
			return (this.Compare(a, b) == 0);
		}
		
		/// <summary>
		/// Computes the Hash code for the specified entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>Hash code of the column.</returns>
		public int CompareSettings(TrapSubscribers entity)
		{
			// The column is ignored; this is the entity's own hash code.
			return entity.GetHashCode();
		}
		
		#region IComparer<TrapSubscribers> Members

		/// <summary>
		/// Compares the specified objects.
		/// </summary>
		/// <param name="a">Object a.</param>
		/// <param name="b">Object b.</param>
		/// <returns>
		/// 	<list type="table">
		///			<listheader>
		/// 			<term>Value</term>
		/// 			<description>Description</description>
		///			</listheader>
		///			<item>
		///				<term>Less than zero</term>
		///				<description><paramref name="a"/> is less than <paramref name="b"/>.</description>
		///			</item>
		///			<item>
		///				<term>Zero</term>
		///				<description><paramref name="a"/> equals <paramref name="b"/>.</description>
		///			</item>
		///			<item>
		///				<term>Greater than zero</term>
		///				<description><paramref name="a"/> is greater than <paramref name="b"/>.</description>
		///			</item>
		///	</list>
		/// </returns>
		public int Compare(TrapSubscribers a, TrapSubscribers b)
		{
			// use the whichComparison Column to determine which Column to use
			// just pass the correct property name to the EntityPropertyComparer and 
			// it returns us a nice comparison of the two when we call Compare()

			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			// A new comparer is built for each call, so changing WhichComparison while sorting
			// gives an inconsistent order.
			return c.Compare(a,b);
		}

		/// <summary>
		/// Gets or sets the which comparison.
		/// </summary>
		/// <value>The which comparison.</value>
		public TrapSubscribersColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
		#endregion
	}
	#endregion

	#region TrapSubscribersKey Class

	/// <summary>
	/// Wraps the unique identifier values for the <c>TrapSubscribers</c> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class TrapSubscribersKey : EntityKeyBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersKey"/> class.
		/// </summary>
		public TrapSubscribersKey() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersKey"/> class.
		/// </summary>
		/// <param name="entity">An instance of the TrapSubscribers class.</param>
		public TrapSubscribersKey(TrapSubscribersBase entity)
		{
			// Keeping the entity lets writes to TrapSubscribersID through this key reach the
			// entity.
			Entity = entity;
			if(entity != null)
			{
				// A copy taken once; later direct ID changes on the entity update this key only
				// through the entity's setter.
				this.trapSubscribersID = entity.TrapSubscribersID;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersKey"/> class.
		/// </summary>
		/// <param name="trapSubscribersID">The trapSubscribersID.</param>
		public TrapSubscribersKey(int trapSubscribersID)
		{
			this.trapSubscribersID = trapSubscribersID;
		}
		#endregion 

		#region Transactional/Lazy Loading
		/// <summary>
		/// Gets or sets the settings entity.
		/// </summary>
		/// <value>The settings entity.</value>
		public TrapSubscribersBase Entity 
		{
			get {return this._entity;}
			set {this._entity = value;}
		}

		#endregion	
	
		#region Instance Properties
		private TrapSubscribersBase _entity;
		private int trapSubscribersID = 0;

		public int TrapSubscribersID
		{
			get 
			{ 
				return this.trapSubscribersID; 
			}
			set 
			{ 
				// The entity is written first; its setter writes back to its own EntityId, which
				// is this key when the key is bound to it.
				if(this.Entity != null) this.Entity.TrapSubscribersID = value; 
				this.trapSubscribersID = value; 
			}
		}	
		#endregion
		
		#region IDictionary

		/// <summary>
		/// Loads the specified values into the unique identifiers.
		/// </summary>
		/// <param name="values">The values.</param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A null entry resets the ID to 0; a null dictionary leaves it unchanged.
				this.TrapSubscribersID = (values[ "TrapSubscribersID" ] != null) ? (int) EntityUtil.ChangeType(values[ "TrapSubscribersID" ], typeof(int)) : 0;
			}
		}

		/// <summary>
		/// Returns an <see cref="System.Collections.IDictionary"/> object containing unique identifier column names and values.
		/// </summary>
		/// <returns>A <see cref="System.Collections.IDictionary"/> object.</returns>
		public override IDictionary ToDictionary()
		{
			Hashtable map = new Hashtable();
			// The same key name as in Load, so the dictionary round-trips.
			map.Add("TrapSubscribersID", this.TrapSubscribersID);

			return map;
		}
		/// <summary>
		/// Returns a <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </returns>
		public override string ToString()
		{
			return String.Format("TrapSubscribersID: {0}{1}", this.TrapSubscribersID, Environment.NewLine);
		}
		#endregion
	}//End Key Class

	#endregion
}
