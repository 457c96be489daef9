using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="DiscAppSettings"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DiscAppSettingsKey : EntityKeyBase
	{
		#region Private Members
		DiscAppSettingsBase _entity = null;
		System.Int32 da_primKey;
		#endregion
	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscAppSettingsKey"/> class.
		/// </summary>
		public DiscAppSettingsKey()
		{}
				
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscAppSettingsKey"/> class.
		/// </summary>
		public DiscAppSettingsKey( DiscAppSettingsBase entity )
		{
			// Entity is set before the key is copied, so the field is assigned directly to avoid
			// writing back into the entity.
			Entity = entity;
			if( entity != null )
			{
				this.da_primKey = entity.Da_primKey;
			}		
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="DiscAppSettingsKey"/> class.
		/// </summary>
		/// <remarks>
		/// 	This constructor creates a DiscAppSettingsKey instance 
		///		when your unique key is comprised of a single column within the database table.
		/// </remarks>
		public DiscAppSettingsKey(System.Int32 da_primKey)
		{
			this.da_primKey = da_primKey;
		}
		#endregion	
		#region Properties
		
		/// <summary>
		/// Gets or Sets the <see cref="DiscAppSettings"/> for this key.
		/// </summary>
		public DiscAppSettingsBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
			
		#region Properties that wrap the instance PK members

		public System.Int32 Da_primKey
		{
			get { return da_primKey; }
			set 
			{ 
				// Writing the key also writes to the entity's column, and that setter in turn
				// updates the entity's own EntityId.
				if( this.Entity != null)
					this.Entity.Da_primKey = value;
				da_primKey = value; 
			}
		} 
		#endregion
		
		#endregion
	
		#region Methods		
	
		/// <summary>
		/// Loads the values of a dictionary into properties of the current object.
		/// </summary>
		/// <param name="values">The source dictionary containing the new valus.</param>
		public override void Load(IDictionary values)
		{
			if ( values != null)
			{
				// A missing or null entry sets the key to 0 instead of leaving it unchanged.
				this.Da_primKey = (values["Da_primKey"] != null) ? (System.Int32)EntityUtil.ChangeType(values["Da_primKey"], typeof(System.Int32)) : 0;
			}
		}

		/// <summary>
		/// Converts the current entity Id into an IDictionary.
		/// </summary>
		/// <returns>The current Id as an IDictionary instance.</returns>
		public override IDictionary ToDictionary()
		{
			Hashtable toReturn = new Hashtable();
			toReturn.Add("Da_primKey", this.Da_primKey);
			return toReturn;
		}
		
		#endregion
        
		/// <summary>
		/// Returns a human readable form of the primary key(s)
		/// </summary>
		public override string ToString()
		{
			return string.Format("Da_primKey: {0}{1}", this.Da_primKey, Environment.NewLine);
		}
		
	}
}
