#region using directives

using System;
using System.Collections;

using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// Represents the unique identifier for a row in the IANAPortInfo table.
	///</summary>
	[CLSCompliant(true)]
	[Serializable]
	public class IANAPortInfoKey : EntityKeyBase
	{
		#region Private Members
		private IANAPortInfoBase _entity;
		private int portNumber;
		#endregion
		
		#region Constructors

		public IANAPortInfoKey()
		{ }

		/// <summary>
		/// Binds the key to the entity so that later key changes are written back to it; a null
		/// entity leaves the port number at 0.
		/// </summary>
		public IANAPortInfoKey(IANAPortInfoBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.portNumber = entity.PortNumber;
			}
		}
		
		/// <summary>
		/// Creates an unbound key, used only to hold the value for lookup.
		/// </summary>
		public IANAPortInfoKey(int portNumber)
		{
			this.portNumber = portNumber;
		}

		#endregion

		#region Properties
		///<summary>
		/// Returns the strongly typed IANAPortInfo Entity for this key.
		///</summary>
		public IANAPortInfoBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}

		///<summary>
		/// Represents the value of the portNumber property of <see cref="Entities.IANAPortInfo"/>.
		///</summary>
		public int PortNumber
		{
			get { return this.portNumber; }
			set 
			{
				// This is done because, the value could possibly be changed from the database or the deserialization process.
				// If this happens, then the associated entity's property should be updated accordingly.
				if (this.Entity != null) this.Entity.PortNumber = value;
				this.portNumber = value; 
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
                    // A missing or null PortNumber entry loads as 0, and a null dictionary leaves
                    // the key as it is.
                    this.PortNumber = (values["PortNumber"] != null) ? (int) EntityUtil.ChangeType(values["PortNumber"], typeof(int)) : default(int);
            }
        }

        /// <summary>
        /// Creates a System.Collections.IDictionary with default data for the EntityId
        /// </summary>
        public override System.Collections.IDictionary ToDictionary()
        {
            IDictionary dataValues = new Hashtable();
            dataValues.Add("PortNumber", this.PortNumber);
            return dataValues;
        }
        
		
		#region ToString Method
		public override string ToString()
		{
			return string.Format("PortNumber: {0}{1}", this.PortNumber, System.Environment.NewLine);
		}
		#endregion
	}
}
