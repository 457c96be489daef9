using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// Represents the primary key for the <see cref="ComputerNamesInDomain"/> class.
	/// Mimics the structure of a primary key.
	/// Provides a means of identifying an <see cref="ComputerNamesInDomain"/> instance in a collection.
	/// Provides a nice easy way to refer to primary keys.
	///</summary>
	#region ComputerNamesInDomainKey Class
	[Serializable]
	[CLSCompliant(true)]
	public class ComputerNamesInDomainKey : EntityKeyBase{
	
		#region Private Member Variables
		private ComputerNamesInDomainBase _entity;
		private System.Int32 cnd_PrimKey;
		
		#endregion

		
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ComputerNamesInDomainKey(){}

		/// <summary>
		/// Constructs an instance of the Key based on the <see cref="ComputerNamesInDomainBase"/> object.
		/// </summary>
		/// <param name="entity"><see cref="ComputerNamesInDomainBase"/> object.</param>
		public ComputerNamesInDomainKey(ComputerNamesInDomainBase entity){
		
			// save a ref of the entity in this collection
			this.Entity = entity;
			// A null entity leaves the key value at 0 with no back-reference.
			if (entity != null)		{
				this.cnd_PrimKey = entity.Cnd_PrimKey;
			}
		}
		
		/// <summary>
		/// Constructs an instance of the Key based on the primary key value.
		/// </summary>
		/// <param name="cnd_PrimKey">The primary key value.</param>
		public ComputerNamesInDomainKey(System.Int32 cnd_PrimKey)
		{
			this.cnd_PrimKey = cnd_PrimKey;
		}

		#endregion
		
		#region Accessor Methods
		
		/// <summary>
		/// Gets or sets the internal <see cref="ComputerNamesInDomainBase"/> object.
		/// </summary>
		public ComputerNamesInDomainBase Entity
		{
			get { return this._entity; }			
			set { this._entity = value; }			
		}
		
		/// <summary>
		/// Gets or sets the 'Cnd_PrimKey'.
		/// </summary>
		/// <remarks>
		/// Entity - Property with the same name 'Cnd_PrimKey' will also update the Entity object.
		/// </remarks>
		public System.Int32 Cnd_PrimKey
		{
			get { return cnd_PrimKey; }
			set
			{
				// Writes through to the entity first; its setter updates this key again, which is
				// harmless because the value is the same.
				if(this.Entity != null)
				{
					this.Entity.Cnd_PrimKey = value;
				}
				cnd_PrimKey = value;
			}
		}
		#endregion
		
		#region IDictionary Interface Members
		
		///<summary>
		/// Loads the key with the supplied collection.
		///</summary>
		///<param name="values">Key/value pairs of properties to populate.</param>
		public override void Load( System.Collections.IDictionary values )
		{
			if( values == null )
				return;

			// A missing or null entry sets the key to 0 rather than leaving it unchanged.
			this.Cnd_PrimKey = values["Cnd_PrimKey"] != null ? (System.Int32)EntityUtil.ChangeType(values["Cnd_PrimKey"], typeof(System.Int32)) : 0;
		}
		
		///<summary>
		/// Creates and returns a new IDictionary incarnation based on the Key.
		///</summary>
		///<returns>Returns a new instance of an <see cref="System.Collections.IDictionary" /> interface.</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.Hashtable values = new System.Collections.Hashtable();

			// The dictionary key name matches the one Load reads, so a round trip keeps the value.
			values.Add("Cnd_PrimKey", Cnd_PrimKey);

			return values;
		}
		#endregion
		
		#region Standard Member Overrides
		/// <summary>
		/// Gets a string representation of the current <see cref="ComputerNamesInDomainKey"/> object.
		/// </summary>
		/// <returns>Returns a new <see cref="System.String"/> object that represents the current <see cref="ComputerNamesInDomainKey"/> object.</returns>
		public override string ToString()
		{
			return string.Format("Cnd_PrimKey: {0}{1}", this.Cnd_PrimKey, Environment.NewLine);
		}
		#endregion
	}
	#endregion
}
