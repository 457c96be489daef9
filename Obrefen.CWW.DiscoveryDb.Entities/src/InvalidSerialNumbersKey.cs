#region using directives

using System;
using System.Collections;

using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// Represents the unique identifier for a row in the InvalidSerialNumbers table.
	///</summary>
	[CLSCompliant(true)]
	[Serializable]
	public class InvalidSerialNumbersKey : EntityKeyBase
	{
		#region Private Members
		private InvalidSerialNumbersBase _entity;
		private int is_primKey;
		#endregion
		
		#region Constructors

		public InvalidSerialNumbersKey()
		{ }

		/// <summary>
		/// Binds the key to the record so key changes flow back to it; a null record leaves the key
		/// at 0.
		/// </summary>
		public InvalidSerialNumbersKey(InvalidSerialNumbersBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.is_primKey = entity.Is_primKey;
			}
		}
		
		public InvalidSerialNumbersKey(int is_primKey)
		{
			this.is_primKey = is_primKey;
		}

		#endregion

		#region Properties
		///<summary>
		/// Returns the strongly typed InvalidSerialNumbers Entity for this key.
		///</summary>
		public InvalidSerialNumbersBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}

		///<summary>
		/// Represents the value of the is_primKey property of <see cref="Entities.InvalidSerialNumbers"/>.
		///</summary>
		public int Is_primKey
		{
			get { return this.is_primKey; }
			set 
			{
				// This is done because, the value could possibly be changed from the database or the deserialization process.
				// If this happens, then the associated entity's property should be updated accordingly.
				if (this.Entity != null) this.Entity.Is_primKey = value;
				this.is_primKey = value; 
			}
		}
		
		#endregion
		
        /// <summary>
        /// Use this method to load the EntityId with data from a database row
        /// </summary>
        /// <param name="values"></param>
        public override void Load(IDictionary values) 
        {
            // if the passed in paramater is not null
            if (values != null)
            {
                    // A missing or null entry loads as 0, and a null dictionary leaves the key as
                    // it is.
                    this.Is_primKey = (values["Is_primKey"] != null) ? (int) EntityUtil.ChangeType(values["Is_primKey"], typeof(int)) : default(int);
            }
        }

        /// <summary>
        /// Creates a System.Collections.IDictionary with default data for the EntityId
        /// </summary>
        public override System.Collections.IDictionary ToDictionary()
        {
            IDictionary dataValues = new Hashtable();
            // The key name matches the one Load reads, so ToDictionary and Load round-trip.
            dataValues.Add("Is_primKey", this.Is_primKey);
            return dataValues;
        }
        
		
		#region ToString Method
		public override string ToString()
		{
			return string.Format("Is_primKey: {0}{1}", this.Is_primKey, System.Environment.NewLine);
		}
		#endregion
	}
}
