#region Using Directives
using System;
using System.Collections;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region PortTypeEnumKey	

	/// <summary>
	/// Wraps the unique identifier values for the <see cref="PortTypeEnum"/> object.
	/// This type supports the framework infrastructure and is not intended to be used directly from your code.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class PortTypeEnumKey : EntityKeyBase
	{
		#region Variables
		private PortTypeEnumBase _entity = null;
		
		private int portTypeID;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new <see cref="PortTypeEnumKey"/> instance.
		/// </summary>
		public PortTypeEnumKey()
		{}
		
		/// <summary>
		/// Creates a new <see cref="PortTypeEnumKey"/> instance.
		/// </summary>
		public PortTypeEnumKey(PortTypeEnumBase entity)
		{
			// assign entity
			this.Entity = entity;

			if(entity != null)
			{
				// Captures the ID at construction; the entity's PortTypeID setter keeps it in step
				// after that.
				this.portTypeID = entity.PortTypeID;
			}
		}
		
		/// <summary>
		/// Creates a new <see cref="PortTypeEnumKey"/> instance.
		/// </summary>
		public PortTypeEnumKey(int portTypeID)
		{
			this.portTypeID = portTypeID;
		}
		#endregion

	#region Properties
		/// <summary>
		/// Gets or sets the reference to the entity, when set via the constructor
		/// </summary>
		public PortTypeEnumBase Entity
		{
			get {return _entity;}
			set {_entity = value;}
		}
		
		/// <summary>
		/// Gets or sets the portTypeID property.
		/// </summary>
        /// <value>This type is int.</value>
		public int PortTypeID
		{
			get {return this.portTypeID;}
			set 
			{
				// Writes through to the owning entity first; the entity setter updates this key
				// again, which leaves the same value.
				if(Entity != null)
				{
					Entity.PortTypeID = value;
				}
				this.portTypeID = value;
			}
		}
		#endregion

        #region Methods

        /// <summary>
        /// Loads the Primary Key's from a Dictionary.
        /// </summary>
        /// <param name="values">A Dictionary containing the Properties to set this key with.</param>
        /// <remarks>System.Collections.Generic.Dictionary`2[System.String,System.Object]</remarks>
        public override void Load(IDictionary values)
        {
			if(values != null)
			{
				// A missing or null "PortTypeID" entry resets the key to 0 rather than leaving the
				// old value; the setter also pushes the value into the attached entity.
				this.PortTypeID = ( values["PortTypeID"] != null ? (System.Int32) EntityUtil.ChangeType(values["PortTypeID"], typeof(System.Int32)) : 0);
			}
		}
		
		/// <summary>
		/// Encodes the primary key values into a Hashtable.
		/// </summary>
		/// <returns>System.Collections.Generic.Dictionary`2[System.String,System.Object]</returns>
		public override IDictionary ToDictionary()
	    {
			Hashtable values = new Hashtable();
			// The dictionary key must match the name read back in Load, so a round trip through
			// ToDictionary and Load keeps the ID.
			values.Add("PortTypeID", PortTypeID);
			return values;
		}

		/// <summary>
		/// Represents the <see cref="PortTypeEnum"/> object's data elements as a string.
		/// </summary>
		public override string ToString()
		{
			return string.Format("PortTypeID: {0}{1}", this.PortTypeID, Environment.NewLine );
		}
		#endregion
	}
	#endregion
}
