using System;
using System.Xml.Serialization;
using System.Collections;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		Entity Key for the <see cref="DiscoveredBy"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DiscoveredByKey : EntityKeyBase
	{
		private System.Int32 primKey;

		#region Constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="DiscoveredByKey"/> class.
		/// </summary>
		public DiscoveredByKey()
		{}
		
		/// <summary>
		///		Initializes a new instance of the <see cref="DiscoveredByKey"/> class.
		/// </summary>
		public DiscoveredByKey( DiscoveredByBase entity )
		{
			// Captures the PrimKey as it is now. A null entity leaves the key at 0.
			this.Entity = entity;		
			if ( entity != null )
			{
				this.primKey = entity.PrimKey;
			}
		}

		/// <summary>
		///		Initializes a new instance of the <see cref="DiscoveredByKey"/> class.
		/// </summary>
		/// <param name="primKey">The prim key.</param>
		public DiscoveredByKey(System.Int32 primKey)
		{
			this.primKey = primKey;
		}		
		#endregion Constructors	
		
		#region Properties
	
		/// <summary>
		/// The EntityBase Property
		/// </summary>
		public DiscoveredByBase Entity
		{
			get { return _entity; }				
			set { _entity = value; }
		}
		private DiscoveredByBase _entity = null;
	
		/// <summary>
		/// Prim Key
		/// </summary>
		public System.Int32 PrimKey
		{
			get
			{
				return this.primKey;
			}
			set
			{
				// The bound entity is updated first. Its setter writes back here, and its equality
				// guard stops the loop.
				if (this.Entity != null)
				{
					this.Entity.PrimKey = value;
				}
				this.primKey = value; 
			}
		}
		#endregion Properties
		
		#region Methods
		/// <summary>
		///		Loads the values from the specified dictionary.
		/// </summary>
		/// <param name="values">The values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// PK of type System.Int32
				PrimKey = values[ "PrimKey" ] != null ? (System.Int32)EntityUtil.ChangeType(values[ "PrimKey" ], typeof(System.Int32)) : (int) 0;
			}
		}

		/// <summary>
		///		Converts the <see cref="DiscoveredBy"/> instance to an <see cref="IDictionary"/>.
		/// </summary>
		/// <returns>An <see cref="IDictionary"/>.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary dictionary = new Hashtable();

			dictionary.Add("PrimKey", this.PrimKey);
 
			return dictionary;
		}
		#endregion Methods

		#region ToString Method
		/// <summary>
		///		Returns a String that represents the current instance.
		/// </summary>
		/// <returns>A string that represents the current instance.</returns>
		public override string ToString()
		{
			// This text also drives equality and hashing, so two keys with the same PrimKey are
			// equal whatever entity they hold. For example, key 7 gives "PrimKey: 7" followed by a
			// newline.
			return	String.Format("PrimKey: {0}{1}"
				, PrimKey
				, Environment.NewLine
			);
		}
		#endregion
	}	
}
