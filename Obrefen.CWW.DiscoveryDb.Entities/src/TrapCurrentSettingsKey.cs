using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// Represents the Primary Key for a <see cref="TrapCurrentSettings"/> object.
	/// </summary>	
	[Serializable]	
	[CLSCompliant(true)]
	public class TrapCurrentSettingsKey 
        : EntityKeyBase
	{
		#region Private Members

		private TrapCurrentSettingsBase _entity;
		private int primKey;

        #endregion

		#region Constructors

        /// <summary>
        /// Initializes a new instance of the PrimaryKey class.
        /// </summary>
        public TrapCurrentSettingsKey()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrapCurrentSettingsKey"/> class.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public TrapCurrentSettingsKey(TrapCurrentSettingsBase entity)
        {
            // Links the key to the entity first; the value is then copied through the field, so
            // the entity's PrimKey setter is not called back.
            this.Entity = entity;
		    if (entity != null)
		    {
				// With a null entity the key keeps the default of 0.
				this.primKey = entity.PrimKey;
		    }
        }

		/// <summary>       
        /// Initializes a new instance of the PrimaryKey class.
        /// </summary>
		/// <param name="primKey">A System.Int32 instance.</param>        
		public TrapCurrentSettingsKey(int primKey)
		{
			this.primKey = primKey;
		}

        #endregion
        #region Properties

        /// <summary>
        ///	Gets or sets the TrapCurrentSettings object.
		/// </summary>
        public TrapCurrentSettingsBase Entity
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
		///	This is the property for the PrimKey field.
		/// </summary>
		/// <remarks>
		///	Non Nullable
		/// </remarks>
        public int PrimKey
        {
            get
            {
                return this.primKey;
            }
            set
            {			    
				// Setting the key also writes through to a linked entity, so the entity's key and
				// its change state move along with it.
				if(Entity != null)
				{
					Entity.PrimKey = value;
				}
				
				this.primKey = value;
            }
        }
        #endregion

        /// <summary>
        /// Loads from dictionary.
        /// </summary>
        /// <param name="values">The values.</param>
        public override void Load(System.Collections.IDictionary values)
        {
            if (values != null)
			{
				// A missing or null entry becomes 0; other values are converted to Int32, so a
				// non-numeric value fails during conversion.
				this.PrimKey = (values["PrimKey"] != null) ? (System.Int32)EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32)) : 0;
            }
        }

        /// <summary>
        /// Converts to dictionary.
        /// </summary>
        /// <returns></returns>
        public override System.Collections.IDictionary ToDictionary()
        {
            var dictionaryOfValues = new System.Collections.Hashtable();
            // The key name matches the one Load reads, so the output of ToDictionary can be passed
            // back to Load.
            dictionaryOfValues.Add("PrimKey", this.PrimKey);
            return dictionaryOfValues;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return string.Format("PrimKey: {0}{1}", this.PrimKey, Environment.NewLine);
        } // end of ToString
    } // end of class
}
