namespace Obrefen.CWW.DiscoveryDb.Entities
{
	using System;
	using System.Collections;
	using System.Data.SqlClient;
	using Obrefen.CWW.DiscoveryDb.Entities;

/// <summary>
	/// ProtocolSupportedSysObjectIDsKey Class.
	/// </summary>
	[Serializable, CLSCompliant(true )]
	public class ProtocolSupportedSysObjectIDsKey: EntityKeyBase
	{
		#region Private/Protected Variables
		private ProtocolSupportedSysObjectIDsBase _entity;
		private int primKey = 0;
		#endregion
		
		#region Constructors
		/// <summary>
		///constructor
		/// </summary>
		public ProtocolSupportedSysObjectIDsKey() : base()
		{
		}

		///<summary>
		///constructor
		///</summary>
		public ProtocolSupportedSysObjectIDsKey(ProtocolSupportedSysObjectIDsBase entity):base()
		{
			// The entity is kept so that setting PrimKey later also writes the new value back into
			// that entity.
			this.Entity = entity;
			if(entity != null){
				// The key copies the entity's value once here; a later change made on the entity
				// is not copied back into this key.
				this.primKey = entity.PrimKey;
			}
		}
		///<summary>
		///Create ProtocolSupportedSysObjectIDsKey from PrimKey
		///</summary>
		public ProtocolSupportedSysObjectIDsKey(int primKey) : base()
		{
			this.primKey = primKey;
		}
				
		#endregion Constructors
		
        #region Public Properties
		
		///<summary>
		///Entity This EntityId refers to 
		///</summary>		
		public ProtocolSupportedSysObjectIDsBase Entity
		{
			get
			{
				return this._entity;
			}
			
			set
			{
				this._entity = value;
			}
			
		}
		///<summary>
		///PrimKey.
		///</summary>
		public int PrimKey
		{
			get
			{
				return primKey;
			}
			
			set
			{		
				if(this.Entity != null)
				{
					// Writing through to the entity keeps the row and its key in step when the key
					// is edited first.
					this.Entity.PrimKey = value;
				}
				primKey = value;
			}
		}
	
	#endregion

	#region Public Methods
	
	#region Load
	///<summary>
	///Sets Primary key values of this instance from IDictionary.
	///</summary>
    public override void Load(IDictionary values)
    {
		
  		if (values != null)
		{
			// A missing or null "PrimKey" entry loads as 0, so an absent key cannot be told apart
			// from a real key of 0.
			PrimKey = (values["PrimKey"] != null) ? (int)EntityUtil.ChangeType(values["PrimKey"], typeof(int)) : 0;
			
		}
		
    }

#endregion Load

#region ToDictionary
	///<summary>
	///Returns this instance as IDictionary.
	///</summary>
	public override IDictionary ToDictionary()
	{
		// The dictionary key name must match what Load reads, or a round trip loses the value.
		IDictionary values = new Hashtable();
		
		values.Add("PrimKey", PrimKey);
		
		return values;
	}
#endregion ToDictionary

#region ToString
	///<summary>
	///Returns a string that represents the current object.
	///</summary>
	public override string ToString()
	{
	   return String.Format ("PrimKey: {0}{1}", PrimKey, System.Environment.NewLine );
	}
#endregion  ToString

#endregion Public Methods

} // End Class
} // End Namespace
