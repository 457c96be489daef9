using System;
using System.Data;
using System.Collections;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a key of a <see cref="DiscoveryData"/> entity instance.
	/// </summary>
	[Serializable()]
    [CLSCompliant(true)]
	public class DiscoveryDataKey: EntityKeyBase
	{
		#region private definition
		private DiscoveryDataBase _entity;
		private int primKey;

		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataKey"/> class.
		/// </summary>
		public DiscoveryDataKey() {}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataKey"/> class.
		/// </summary>
		/// <param name="entity">The <see cref="DiscoveryDataBase"/> instance to build this key for.</param>
		public DiscoveryDataKey(DiscoveryDataBase entity)
		{
			// The entity is stored even when null; in that case primKey keeps its default of 0.
			Entity = entity;
			if ( entity != null )
			{
			    // Copied once at construction; later changes to entity.PrimKey are not seen by
			    // this key.
			    primKey = entity.PrimKey;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataKey"/> class.
		/// </summary>
		/// <param name="primKey">A <see cref="System.Int32"/> value representing the primKey.</param>
		public DiscoveryDataKey(int primKey)
		{
			this.primKey = primKey;
		}
		#endregion

		#region GeneratedProperties		
		
		/// <summary>
		/// Gets or sets the DiscoveryDataBase instance for this key
		/// </summary>
		/// <value>A <see cref="DiscoveryDataBase"/> reference</value>
		public DiscoveryDataBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
	
		/// <summary>
		/// Gets or sets the PrimKey property.
		/// </summary>
		/// <value>A <see cref="System.Int32"/> value.</value>
		public int PrimKey
		{
			get {return this.primKey; }
	
			set 
			{ 
				// When an entity is attached, the new value is written to it first so that the key
				// and the entity hold the same primary key.
				if ( Entity != null )
				{
					Entity.PrimKey = value;
				}
			
				this.primKey = value;
			}
		}
		#endregion
	
		#region Public Methods

		/// <summary>
		/// Overrides the Load method, called by the EntityKey&lt;&gt; base class
		/// </summary>
		/// 	
		/// <param name="values">A <see cref="IDictionary"/> instance to load data from.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{			
			    // A missing or null "PrimKey" entry sets the key to 0 rather than leaving it as it
			    // was. Going through the property also updates any attached entity.
			    this.PrimKey = (values["PrimKey"] != null) ? (System.Int32)EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32)) : 0;
			}
		}
		
		/// <summary>
		/// Returns the primary key property items as a dictionary.
		/// </summary>
		/// <returns>Hashtable containing the PK property items.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The dictionary key "PrimKey" must match the name read in Load, so that ToDictionary
			// output can be passed back to Load.
			values.Add("PrimKey", this.PrimKey);
			return values;
		}
		
		/// <summary>
		/// Returns a string listing the primary key values of this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> containing the primary key values.</returns>
		public override string ToString()
		{
			// Ends with a newline, so keys joined together give one "PrimKey: n" per line.
			return String.Format("PrimKey: {0}{1}", this.PrimKey, Environment.NewLine);
		}
		#endregion		
	}
}
