#region Using Directives

using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	///		Represents a primary key of the 'ExclusionSettings' table.
	///	</summary>	
	///	<seealso cref="ExclusionSettings"/>
	///	<seealso cref="ExclusionSettingsBase"/>
	[Serializable, CLSCompliant(true)]	
	public class ExclusionSettingsKey : EntityKeyBase
	{
		#region Private Members
		/// <summary>
		///	Hold the entity we are created from.
		/// </summary>
		private ExclusionSettingsBase _entity = null;
		
		/// <summary>
		/// Specifies the value of the PrimKey property.
		/// </summary>				
		private System.Int32 primKey;
		#endregion

		#region Constructors
		/// <summary>
		///	Initializes a new instance of the <see cref="ExclusionSettingsKey"/> class.
		/// </summary>
		public ExclusionSettingsKey()
		{
		}
		
		/// <summary>
		///	Initializes a new instance of the <see cref="ExclusionSettingsKey"/> class 
		///	using a <see cref="ExclusionSettingsBase"/> class object.
		///	</summary>
		///	<param name="entity">A <see cref="ExclusionSettingsBase"/> instance.</param>
		public ExclusionSettingsKey(ExclusionSettingsBase entity)
		{
			// This only stores the reference. The entity is not told about this key.
			this.Entity = entity;
			
			if (entity != null)
			{
			 	// A null entity leaves primKey at 0.
			 	this.primKey = entity.PrimKey;
			}
		}		
		
		/// <summary>
		///	Initializes a new instance of the <see cref="ExclusionSettingsKey"/> class.
		/// </summary>
		///	<param name="primKey"></param>
		public ExclusionSettingsKey(System.Int32 primKey)
		{
			this.primKey = primKey;
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		///	Gets or sets the parent <see cref="ExclusionSettingsBase"/> instance.
		/// </summary>
		public ExclusionSettingsBase Entity
		{
			get
			{
				return _entity;
			}
		
			set
			{
				_entity = value;
			}
		}


		/// <summary>
		///		Gets or sets the primKey property. 
		/// </summary>
		/// <value>This type is int.</value>
		public int PrimKey
		{
			get
			{
				return primKey;
			}

			set
			{
				if (Entity != null)
				{
					// The entity is updated first. Its setter writes the value back into the
					// entity's cached EntityId, which may be this key.
					Entity.PrimKey = value;
				}
				
				primKey = value;
			}
		}
			
		#endregion //Public Properties

		#region Public Methods
		#region Load
		/// <summary>
		/// Loads the Key with the given hashtable values.
		/// </summary>
		/// <param name="values"></param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
			
				// A missing or null "PrimKey" entry becomes 0 and is still pushed to the linked
				// entity. A null dictionary leaves the key unchanged.
				this.PrimKey = values["PrimKey"] != null
					? ( int )EntityUtil.ChangeType(values["PrimKey"], typeof(int))
					: 0;
			}
		}
		#endregion
		
		#region ToDictionary
		/// <summary>
		/// Returns current state of entity object as a dictionary.
		///	Dictionary keys will be equal to property names like UserId, FirstName, ..., etc.
		/// </summary>
		/// <returns>A <see cref="IDictionary"/> filled the values of the entity instance.</returns>
		public override IDictionary ToDictionary()
		{
			// The key holds only one column, so the dictionary always has exactly the one
			// "PrimKey" entry.
			Hashtable dictionary = new Hashtable();
			
			//ExclusionSettings
			dictionary.Add("PrimKey", this.PrimKey);

			return dictionary;
		}
		#endregion
		#endregion
	
		#region Custom Methods

		#region ToString Method
		/// <summary>
		///	Returns the current ExclusionSettingsKey instance in string format.
		/// </summary>
		/// <returns>Returns the current ExclusionSettingsKey instance in string format.</returns>		
		public override string ToString()
		{
			// The text ends with a newline, so keys written one after another each go on their own
			// line.
			return string.Format("PrimKey: {0}{1}", this.PrimKey, Environment.NewLine);
		}
		#endregion

		#endregion
	}
}
