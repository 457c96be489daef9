using System;
using System.Collections;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	///		Represents the Primary Key DataStructure for EventsEntity
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class EventsKey : EntityKeyBase
	{
		#region Variable Declarations
		
		///<summary>
		/// Hold a reference to the Entity class that this entity belongs to.
		///</summary>
		private EventsBase _entity = null;
		/// <summary>
		/// This copy is used when the key has no entity. With an entity, the setter writes to both.
		/// </summary>
		private System.Int32 ev_primKey;
		#endregion		


        /// <summary>
        /// Primary Constructor taking a Parent Entity Object.
        /// </summary>
        /// <param name="entity">the related Entity object</param>
        public EventsKey(EventsBase entity)
		{
			// The value is copied from the entity only once. Later changes reach the key through
			// the entity's Ev_primKey setter.
			this.Entity = entity;
			if (entity != null)
			{
				ev_primKey = entity.Ev_primKey;
				
			}
        }
        /// <summary>
        /// Primary Constructor taking all Key fields as input
        /// </summary>
		public EventsKey(System.Int32 ev_primKey)
		{
			this.ev_primKey = ev_primKey;
			
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public EventsKey()
		{
        }

        #region Properties

        /// <summary>
        /// Gets or sets the Parent Entity related to this Key Structure.
        /// </summary>
        public EventsBase Entity
        {
            get{ return _entity; }
            set{ _entity = value; }
        }

		public System.Int32 Ev_primKey
		{
			get { return ev_primKey; }
			set 
			{
				// Writing to the entity first has it push the value back here through EntityId,
				// and the assignment below then makes it final.
				if (Entity != null)
				{
					Entity.Ev_primKey = value;
				}
				ev_primKey = value;
			}
		}
		
		#endregion Properties
		
		#region Methods

		
        /// <summary>
        /// Load the key from a dictionary of key values.
        /// </summary>
        /// <param name="values">a dictionary holding the key values</param>
        /// <remarks>if the input is null, then no loading takes place.</remarks>
		public override void Load(IDictionary values)
		{
			if ( values != null)
			{
                // A missing or null "Ev_primKey" entry sets the key to 0. Other values are
                // converted to Int32 through EntityUtil.ChangeType.
                Ev_primKey = (values["Ev_primKey"] != null) ? (System.Int32)EntityUtil.ChangeType(values["Ev_primKey"], typeof(System.Int32)) : 0;
			}
		}
        /// <summary>
        /// Convert key structure to a Dictionary type. 
        /// </summary>
        /// <returns>A hashtable with keys and values as object type</returns>
		public override IDictionary ToDictionary()
		{
			Hashtable values = new Hashtable();
			// The dictionary key "Ev_primKey" has to match the name that Load reads.
			values.Add("Ev_primKey", Ev_primKey);
			return values;
		}

		#region ToString Method
		///<summary>
		///	Returns the string representation of the EventsKey object.
		///</summary>
		public override string ToString()
		{
			return string.Format("Ev_primKey: {0}{1}", Ev_primKey, Environment.NewLine);
		}
		#endregion
		
		#endregion Methods			

    }	
}
