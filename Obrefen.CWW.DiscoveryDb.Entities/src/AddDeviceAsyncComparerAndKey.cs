using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.Common;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	#region AddDeviceAsyncComparer
	
	/// <summary>
	/// Comparer class for AddDeviceAsync
	/// </summary>
	public class AddDeviceAsyncComparer : System.Collections.Generic.IComparer<AddDeviceAsync>
	{
		/// <summary>
		/// The column is used only by name: Compare passes its enum name to EntityPropertyComparer,
		/// so a column value must match a property name on AddDeviceAsync.
		/// </summary>
		AddDeviceAsyncColumn whichComparison;
	
		/// <summary>
		/// Default constructor
		/// </summary>
		public AddDeviceAsyncComparer() { whichComparison = (AddDeviceAsyncColumn)Enum.GetValues(typeof(AddDeviceAsyncColumn)).GetValue(0); }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncComparer"/> class.
		/// </summary>
		/// <param name="column">The column to sort on.</param>
		public AddDeviceAsyncComparer(AddDeviceAsyncColumn column)
		{
			// Without this constructor the comparison column is the enum's first defined column.
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified Objects are equal.
		/// </summary>
		/// <param name="a">Object a</param>
		/// <param name="b">Object b</param>
		public bool CompareSettings(AddDeviceAsync a, AddDeviceAsync b)
		{
			// Equality here means equal on the chosen column only, not on the whole entity.
			return (this.Compare(a, b) == 0);
		}
		
		/// <summary>
		/// Computes the Hash code for the specified entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>Hash code of the column.</returns>
		public int CompareSettings(AddDeviceAsync entity)
		{
			// Despite the name, this returns the entity's own hash code and ignores the chosen
			// column.
			return entity.GetHashCode();
		}
		
		#region IComparer<AddDeviceAsync> Members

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
		public int Compare(AddDeviceAsync a, AddDeviceAsync b)
		{
			// use the whichComparison Column to determine which Column to use
			// just pass the correct property name to the EntityPropertyComparer and 
			// it returns us a nice comparison of the two when we call Compare()

			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			// A new comparer is built on every call, so changing WhichComparison between calls
			// takes effect at once.
			return c.Compare(a,b);
		}

		/// <summary>
		/// Gets or sets the which comparison.
		/// </summary>
		/// <value>The which comparison.</value>
		public AddDeviceAsyncColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
		#endregion
	}
	#endregion

	#region AddDeviceAsyncKey Class

	/// <summary>
	/// Wraps the unique identifier values for the <c>AddDeviceAsync</c> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class AddDeviceAsyncKey : EntityKeyBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncKey"/> class.
		/// </summary>
		public AddDeviceAsyncKey() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncKey"/> class.
		/// </summary>
		/// <param name="entity">An instance of the AddDeviceAsync class.</param>
		public AddDeviceAsyncKey(AddDeviceAsyncBase entity)
		{
			// The entity is kept so that later PrimKey writes through this key also reach the
			// entity.
			Entity = entity;
			if(entity != null)
			{
				// The key copies the entity's PrimKey once; a later direct change on the entity
				// does not update this field.
				this.primKey = entity.PrimKey;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncKey"/> class.
		/// </summary>
		/// <param name="primKey">The primKey.</param>
		public AddDeviceAsyncKey(int primKey)
		{
			this.primKey = primKey;
		}
		#endregion 

		#region Transactional/Lazy Loading
		/// <summary>
		/// Gets or sets the settings entity.
		/// </summary>
		/// <value>The settings entity.</value>
		public AddDeviceAsyncBase Entity 
		{
			get {return this._entity;}
			set {this._entity = value;}
		}

		#endregion	
	
		#region Instance Properties
		private AddDeviceAsyncBase _entity;
		private int primKey = 0;

		public int PrimKey
		{
			get 
			{ 
				return this.primKey; 
			}
			set 
			{ 
				// Setting the key writes through to the owning entity first, keeping both values
				// in step.
				if(this.Entity != null) this.Entity.PrimKey = value; 
				this.primKey = value; 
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
				// A missing or null "PrimKey" entry resets the key to 0; a null dictionary leaves
				// it unchanged.
				this.PrimKey = (values[ "PrimKey" ] != null) ? (int) EntityUtil.ChangeType(values[ "PrimKey" ], typeof(int)) : (int)0;
			}
		}

		/// <summary>
		/// Returns an <see cref="System.Collections.IDictionary"/> object containing unique identifier column names and values.
		/// </summary>
		/// <returns>A <see cref="System.Collections.IDictionary"/> object.</returns>
		public override IDictionary ToDictionary()
		{
			Hashtable map = new Hashtable();
			// The dictionary key text must match the Load lookup so that ToDictionary and Load
			// round-trip.
			map.Add("PrimKey", this.PrimKey);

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
			// The output ends with a newline, so several keys can be joined into one line per key.
			return String.Format("PrimKey: {0}{1}", this.PrimKey, Environment.NewLine);
		}
		#endregion
	}//End Key Class

	#endregion
}
