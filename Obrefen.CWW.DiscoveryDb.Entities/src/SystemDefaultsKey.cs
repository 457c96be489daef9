using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
 
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a primary key from the SystemDefaults table mapped to the SystemDefaults Entity.
	/// </summary>
	[Serializable]
    [CLSCompliant(true)]
	public class SystemDefaultsKey : EntityKeyBase
	{
	
		#region Shared Methods
		#endregion shared methods

		#region Variable Declarations
		SystemDefaultsBase _entity;
		
		/// <summary>
		/// Backing field for the Sd_id property.
		/// </summary>
		private System.Int32 sd_id;
	
		#endregion Variable Declarations
		 		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the SystemDefaultsKey class.
		/// </summary>
		public SystemDefaultsKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaultsKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public SystemDefaultsKey(SystemDefaultsBase entity)
		{
            // The id is copied once here. Later changes to the entity's Sd_id reach this key only
            // through the entity's Sd_id setter.
            this.Entity = entity;
            if (entity != null)
            {
                this.sd_id = entity.Sd_id;
            }
		}
	
		/// <summary>
		/// Initializes a new instance of the SystemDefaultsKey class.
		/// </summary>
		public SystemDefaultsKey( Int32 sd_id )
		{
			this.sd_id = sd_id;
		}
		#endregion Constructors
		
		#region Public Properties
		
		/// <summary>
		/// Gets or sets the Entity
		/// </summary>
		public SystemDefaultsBase Entity
		{
			get{ return this._entity; }
			set{ this._entity = value; }
		}
		
		/// <summary>
		/// Sets the value for the Sd_id property - used 
		/// for concurrency checking.
		/// </summary>
		public System.Int32 Sd_id
		{
			set 
			{
				if (Entity != null)
				{
					// The entity setter also writes back to this key through EntityId, so each
					// side updates the other.
					Entity.Sd_id = value;
				}
				this.sd_id = value;
			}

			get 
			{ 
				return this.sd_id; 
			}
		}		
		
		#endregion Public Properties
					
		#region Utility Methods
	
		/// <summary>
		/// Loads this <see cref="EntityKeyBase"/> from the values in a Dictionary"/>.
		/// </summary>
		/// <param name="values">original values of the entity used to create the current entity key</param>
		public override void Load(IDictionary values)
		{
			if (values != null )
			{
				// A missing or null value becomes 0, and other values are converted to Int32
				// before the setter runs, which also updates a linked entity.
				Sd_id = values[@"Sd_id"] != null ? (System.Int32) EntityUtil.ChangeType(values[@"Sd_id"], typeof(System.Int32)) : (new System.Int32());
			}
		}
		
		/// <summary>
		/// Infrastructure. Returns a <see cref="Hashtable"/> type representation of this key.
		/// </summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			IDictionary _values = new Hashtable();
			// The dictionary key "Sd_id" must match the key that Load reads.
			_values.Add(@"Sd_id", this.Sd_id);
			return _values;
		}

		#region ToString
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
		public override string ToString()
		{
			return String.Format(
				@"Sd_id: {0}{1}",
				this.Sd_id,
				System.Environment.NewLine
			);
		}
        #endregion ToString

        #endregion Utility Methods
	} // End class
} // End namespace
