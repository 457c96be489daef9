using System;
using System.Collections;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Wraps the unique identifier values for the OpenPorts object.
	/// </summary>
	[Serializable(), CLSCompliant(true)]
	public class OpenPortsKey: EntityKeyBase
	{	
		#region Variable Declarations
		private OpenPortsBase _entity = null;
		private System.Int32 discoveryDataID;
		private System.Int32 portNumber;
		private System.Int32 portTypeEnumID;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="OpenPortsKey"/> class.
		/// </summary>
		public OpenPortsKey()
		{}
		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OpenPortsKey"/> class.
		/// </summary>
		public OpenPortsKey(OpenPortsBase entity)
		{
			// Entity is set before the values are read, so a null entity gives a key of all zeros.
			this.Entity = entity;
			if ( entity != null )
			{
				this.discoveryDataID = entity.DiscoveryDataID;
				this.portNumber = entity.PortNumber;
				this.portTypeEnumID = entity.PortTypeEnumID;
			}
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="OpenPortsKey"/> class.
		/// </summary>
		public OpenPortsKey(System.Int32 discoveryDataID, System.Int32 portNumber, System.Int32 portTypeEnumID)
		{
			this.discoveryDataID = discoveryDataID;
			this.portNumber = portNumber;
			this.portTypeEnumID = portTypeEnumID;
		}
		#endregion 	
		
		#region Properties
	
		public OpenPortsBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}
		
		public System.Int32 DiscoveryDataID
		{
			get	{ return this.discoveryDataID; }
			set
			{
				// Writes to a linked entity first; its setter then writes back here, and the
				// equality check there stops the loop.
				if ( this.Entity != null )
				{
					this.Entity.DiscoveryDataID = value;
				}
			
				this.discoveryDataID = value;
			}
		}

		public System.Int32 PortNumber
		{
			get	{ return this.portNumber; }
			set
			{
				if ( this.Entity != null )
				{
					this.Entity.PortNumber = value;
				}
			
				this.portNumber = value;
			}
		}

		public System.Int32 PortTypeEnumID
		{
			get	{ return this.portTypeEnumID; }
			set
			{
				if ( this.Entity != null )
				{
					this.Entity.PortTypeEnumID = value;
				}
			
				this.portTypeEnumID = value;
			}
		}
		#endregion 
	
		/// <summary>
		/// Loads the values from the dictionary into the object.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry becomes 0, not an error; each assignment also updates
				// the linked entity.
				this.DiscoveryDataID = (values["DiscoveryDataID"] != null) ? (System.Int32) EntityUtil.ChangeType(values["DiscoveryDataID"], typeof(System.Int32)) : 0;
				this.PortNumber = (values["PortNumber"] != null) ? (System.Int32) EntityUtil.ChangeType(values["PortNumber"], typeof(System.Int32)) : 0;
				this.PortTypeEnumID = (values["PortTypeEnumID"] != null) ? (System.Int32) EntityUtil.ChangeType(values["PortTypeEnumID"], typeof(System.Int32)) : 0;
			}
		}
		
		/// <summary>
		/// Converts the object to a Dictionary.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			// Hashtable keeps no order, so callers must not depend on the key order.
			IDictionary values = new Hashtable();
			values.Add("DiscoveryDataID", this.DiscoveryDataID);
			values.Add("PortNumber", this.PortNumber);
			values.Add("PortTypeEnumID", this.PortTypeEnumID);
			return values;
		}

		/// <summary>
		/// Returns the value of the current object in string format.
		/// </summary>
		/// <returns>string that represents the current object.</returns>
		public override string ToString()
		{
			return String.Format("DiscoveryDataID: {0}{3}PortNumber: {1}{3}PortTypeEnumID: {2}{3}", this.DiscoveryDataID, this.PortNumber, this.PortTypeEnumID, Environment.NewLine);
		}
	}
}
