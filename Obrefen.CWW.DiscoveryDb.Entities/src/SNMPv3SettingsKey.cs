#region Using Directives

using System;
using System.Collections;

using Entities = Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region SNMPv3SettingsKey

	///<summary>
	/// Wraps the unique identifier values for the <see cref="SNMPv3Settings"/> object..
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class SNMPv3SettingsKey : EntityKeyBase
	{
		#region Private Members
		private SNMPv3SettingsBase _entity = null;
		
		private System.Int32 primaryKey;
		#endregion
		
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SNMPv3SettingsKey"/> class.
		/// </summary>
		public SNMPv3SettingsKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SNMPv3SettingsKey"/> class.
		/// </summary>
		public SNMPv3SettingsKey(SNMPv3SettingsBase entity)
		{
			// Only the field is set from the entity; the PrimaryKey setter is not used, so nothing
			// is written back to the entity.
			this.Entity = entity;
			if(entity != null)
			{
				this.primaryKey = entity.PrimaryKey;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SNMPv3SettingsKey"/> class.
		/// </summary>
		public SNMPv3SettingsKey(System.Int32 primaryKey)
		{
			this.primaryKey = primaryKey;
		}
		
		#endregion

		#region Public Properties
		///<summary>
		/// The associated <see cref="SNMPv3SettingsBase"/> object. 
		///</summary>
		public SNMPv3SettingsBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		/// <summary>
		///  Primary Key.
		///</summary>
		public System.Int32 PrimaryKey
		{
			get { return this.primaryKey; }
			set 
			{
				// The entity is updated first; its setter in turn sets this key's PrimaryKey
				// through EntityId.
				if (Entity != null)
					Entity.PrimaryKey = value;

 				this.primaryKey = value;
			}
		}

		#endregion

		#region Load
		
		/// <summary>
		/// Loads the values from the dictionary.
		/// </summary>
		/// <param name="values">The values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "PrimaryKey" entry sets the key to 0 and, through the setter,
				// the bound entity's key as well.
				this.PrimaryKey = values["PrimaryKey"] != null ? (System.Int32) EntityUtil.ChangeType(values["PrimaryKey"],typeof(System.Int32)) : 0;
			}
		}
		
		#endregion
		
		#region ToDictionary
		
		/// <summary>
		/// Returns a collection of key/value pairs that provide key data for this instance of the entity.
		/// </summary>
		/// <returns>Dictionary of the key data.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
			values.Add("PrimaryKey", this.PrimaryKey);
			return values;
		}
		#endregion
		
		
		#region ToString

		/// <summary>
		/// Returns the unique information about the entity in a string format..
		/// </summary>
		/// <returns>A string representation of the key fields.</returns>
		public override string ToString()
		{
			return string.Format("PrimaryKey: {0}{1}", PrimaryKey, Environment.NewLine);
		}
		#endregion
	}
	#endregion
}
