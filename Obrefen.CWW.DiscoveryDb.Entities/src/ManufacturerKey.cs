#region Using Directives
using System;
using System.Collections;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region ManufacturerKey	

	/// <summary>
	/// Wraps the unique identifier values for the <see cref="Manufacturer"/> object.
	/// This type supports the framework infrastructure and is not intended to be used directly from your code.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class ManufacturerKey : EntityKeyBase
	{
		#region Variables
		private ManufacturerBase _entity = null;
		
		private int m_manufacturerID;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new <see cref="ManufacturerKey"/> instance.
		/// </summary>
		public ManufacturerKey()
		{}
		
		/// <summary>
		/// Creates a new <see cref="ManufacturerKey"/> instance.
		/// </summary>
		public ManufacturerKey(ManufacturerBase entity)
		{
			// assign entity
			this.Entity = entity;

			if(entity != null)
			{
				// Captures the ID at construction; later changes to the entity reach this key only
				// through the entity's own setter.
				this.m_manufacturerID = entity.M_manufacturerID;
			}
		}
		
		/// <summary>
		/// Creates a new <see cref="ManufacturerKey"/> instance.
		/// </summary>
		public ManufacturerKey(int m_manufacturerID)
		{
			this.m_manufacturerID = m_manufacturerID;
		}
		#endregion

	#region Properties
		/// <summary>
		/// Gets or sets the reference to the entity, when set via the constructor
		/// </summary>
		public ManufacturerBase Entity
		{
			get {return _entity;}
			set {_entity = value;}
		}
		
		/// <summary>
		/// Gets or sets the m_manufacturerID property.
		/// </summary>
        /// <value>This type is int.</value>
		public int M_manufacturerID
		{
			get {return this.m_manufacturerID;}
			set 
			{
				// Writes through to the owning entity first so the entity and its key never hold
				// different IDs.
				if(Entity != null)
				{
					Entity.M_manufacturerID = value;
				}
				this.m_manufacturerID = value;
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
				// A missing or null "M_manufacturerID" entry resets the key to 0 rather than
				// leaving the old value; the setter also pushes the value into the attached
				// entity.
				this.M_manufacturerID = ( values["M_manufacturerID"] != null ? (System.Int32) EntityUtil.ChangeType(values["M_manufacturerID"], typeof(System.Int32)) : 0);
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
			values.Add("M_manufacturerID", M_manufacturerID);
			return values;
		}

		/// <summary>
		/// Represents the <see cref="Manufacturer"/> object's data elements as a string.
		/// </summary>
		public override string ToString()
		{
			return string.Format("M_manufacturerID: {0}{1}", this.M_manufacturerID, Environment.NewLine );
		}
		#endregion
	}
	#endregion
}
