using System;
using System.Collections;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region BroadcastSettingsKey

    /// <summary>
    /// Wraps the unique identifier values for the <see cref="BroadcastSettings"/> object.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class BroadcastSettingsKey : EntityKeyBase
    {
        #region Private Members

        // reference to the entity object, which this key belongs to
        private BroadcastSettingsBase _entity;
        private int primKey;
        #endregion

	    #region Constructors
	
        /// <summary>
        /// Initializes a new instance of the <see cref="BroadcastSettingsKey"/> class.        
        /// </summary>
        public BroadcastSettingsKey()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BroadcastSettingsKey"/> class.
        /// </summary>
        public BroadcastSettingsKey(BroadcastSettingsBase entity)
        {
            // The key stores only a copy of PrimKey, so it can go stale if the entity's PrimKey is
            // changed without going through this key.
            this.Entity = entity;
            if ( entity != null )
            {
                this.primKey = entity.PrimKey;
            }
        }
        

        /// <summary>
        /// Initializes a new instance of the <see cref="BroadcastSettingsKey"/> class.
        /// </summary>
        public BroadcastSettingsKey(int primKey)
        {
            this.primKey = primKey;
        }
        
        
        #endregion Constructors

        #region Properties
        
        /// <summary>
        /// Gets or sets the Entity that this Key belongs to.
        /// </summary>
        /// <value>The <see cref="BroadcastSettingsBase"/> instance.</value>
        public BroadcastSettingsBase Entity
        {
            get { return this._entity; }
            set { this._entity = value; }
        }
        
        /// <summary>
        /// Gets or sets the PrimKey property.
        /// </summary>
        public int PrimKey
        {
			get
			{
				return this.primKey;
			}
			set
			{
				if (this.Entity != null)
				{
					// Writing through the entity raises its column events and moves its state from
					// Unchanged to Changed.
					this.Entity.PrimKey = value;
				}

			    this.primKey = value;
			}
        }
		#endregion Properties

		#region Methods		
		
		
		/// <summary>
        /// populate the current instance of <see cref="BroadcastSettingsKey"/> class 
		/// from the dictionary collection of key/value pairs.
        /// </summary>
        ///<remarks>
        /// The key will be ignored if it does not represent a primary key on the 'BroadcastSettings' table.
        ///</remarks>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null PrimKey entry sets the key to 0 rather than leaving the old
				// value, and any other entries are ignored.
				this.PrimKey = (values["PrimKey"] != null ? (System.Int32) EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32)) : 0);
			}
		}
		
		/// <summary>
        /// Returns the key values of the current instance of <see cref="BroadcastSettingsKey"/> class 
		/// as a dictionary collection of key/value pairs.
        /// </summary>
		public override IDictionary ToDictionary()
		{
			// Holds only the primary key column, under the same name that Load reads.
			IDictionary values = new Hashtable();
			values.Add("PrimKey", PrimKey);
			return values;
		}
		
		/// <summary>
		///		Returns a formatted representation of this object.
		/// </summary>
		/// <returns>A string that represents the value of this <see cref="BroadcastSettingsKey"/> instance.</returns>
		public override string ToString()
		{
			return String.Concat(
				"PrimKey: ", PrimKey, Environment.NewLine);
		}
 		#endregion Methods
	}
	#endregion
}
