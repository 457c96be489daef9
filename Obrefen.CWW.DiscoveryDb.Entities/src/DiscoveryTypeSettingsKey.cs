using System;
using System.Collections;
using System.Collections.Generic;




namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class is a composite class containing all
	/// primary key field(s) of a particular entity, it enables the client
	/// side code to set and retrieve multiple primary keys as a single entity.
	/// </summary>
	[Serializable, CLSCompliant(true)]
    public class DiscoveryTypeSettingsKey : EntityKeyBase
	{
		#region Variables
        /// <summary>
        /// Back reference, so that setting the key also updates the entity.
        /// </summary>
        private DiscoveryTypeSettingsBase _entity;
		private int dt_DiscoveryType;

		#endregion Variables

		#region Constructors
		
		public DiscoveryTypeSettingsKey()
		{}

		public DiscoveryTypeSettingsKey(DiscoveryTypeSettingsBase entity)
		{
			// Set before the value is copied, and the copy is written to the field directly, so
			// the entity's setter is not called here.
			this.Entity = entity;
			
			if (entity != null)
			{
				this.dt_DiscoveryType = entity.Dt_DiscoveryType;
			}
		}
		
		public DiscoveryTypeSettingsKey(int dt_DiscoveryType)
		{
			this.dt_DiscoveryType = dt_DiscoveryType;
		}
		#endregion

		#region Properties

        /// <summary>
        /// Holds a reference to the entity that this pk belongs to.
        /// </summary>
	    public DiscoveryTypeSettingsBase Entity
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
		/// Gets or sets the value for the Dt_DiscoveryType property. 
		///</summary>
		public int Dt_DiscoveryType
		{
			get
			{
    			return dt_DiscoveryType;
			}
			set
			{
				// Changing the key through this property also changes the linked entity's primary
				// key property.
				if(this.Entity != null)
					this.Entity.Dt_DiscoveryType = value;
				dt_DiscoveryType = value;
			}
		}

		#endregion Properties

		#region Methods
		
		/// <summary>
		/// Loads values into this composite PK
		/// </summary>
		/// <param name="values"></param>
        public override void Load(IDictionary values)
        {
            if (values != null)
            {
				// A missing or null entry loads as 0; other values are converted to int by
				// EntityUtil.ChangeType.
				Dt_DiscoveryType = values["Dt_DiscoveryType"] == null ? 0 : (int)EntityUtil.ChangeType(values["Dt_DiscoveryType"], typeof(int));
            }
        }
		
		/// <summary>
		///		Copies this pk to an IDictionary object
		/// </summary>
		/// <returns></returns>
        public override IDictionary ToDictionary()
        {
            IDictionary values = new Hashtable();
			// The dictionary key is the property name, matching what Load reads.
			values.Add("Dt_DiscoveryType", Dt_DiscoveryType);
            return values;
        }

		#endregion Methods
		
		#region ToString() Method

        /// <summary>
        /// Returns a textual representation of the primary keys.
        /// Format: [fieldname]: value
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
			// Has a trailing newline, unlike most ToString results.
			return string.Format("Dt_DiscoveryType: {0}" + System.Environment.NewLine, Dt_DiscoveryType);
        }
        
		#endregion ToString Method

    }//End Class
}//End NameSpace
