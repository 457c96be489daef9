#region Using Directives
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		Wraps the unique identifier values for the <see cref="ProtocolTypeEnum"/> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class ProtocolTypeEnumKey : EntityKeyBase
	{	
		#region Private members
		ProtocolTypeEnumBase _entity;
		int protocolTypeEnumID;
		#endregion
		
		/// <summary>
		/// 
		/// </summary>
		public ProtocolTypeEnumKey(){}
		
		/// <summary>
		/// 
		/// </summary>
		public ProtocolTypeEnumKey( ProtocolTypeEnumBase entity )
		{
			// The key is linked back to the entity before it copies the ID; a null entity leaves
			// the ID at 0.
			Entity = entity;
			if (entity != null)
			{
				this.protocolTypeEnumID = entity.ProtocolTypeEnumID;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public ProtocolTypeEnumKey( int protocolTypeEnumID )
		{
			this.protocolTypeEnumID = protocolTypeEnumID;
		}

		#region Properties
		
		/// <summary>
		/// The Source of this Key.
		/// </summary>
		public ProtocolTypeEnumBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}
	
		/// <summary>
		/// 
		/// </summary>
		public int ProtocolTypeEnumID
		{
			get
			{
				return this.protocolTypeEnumID;
			}
			set
			{
				// A linked key writes the new value through to its entity, whose setter updates
				// this key again, so both stay in step.
				if (this.Entity != null)
					this.Entity.ProtocolTypeEnumID = value;
				
				this.protocolTypeEnumID = value;
			}
		}
		

		#endregion
		
		/// <summary>
		/// Loads the key data from the supplied IDictionary object.
		/// This method is used in conjunction with the ToDictionary() method 
		/// to pass the key across a web service.
		/// </summary>
		/// <param name="values">A dictionary of key name values pulled from the data source.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values == null)
				return;
				
			// A missing or null entry loads as 0; other values are converted to int, for example
			// the string "12" becomes 12.
			ProtocolTypeEnumID = ((values["ProtocolTypeEnumID"] != null) ?
				(int)EntityUtil.ChangeType(values["ProtocolTypeEnumID"], typeof(int)) : 0);
		}
		
   		/// <summary>
		/// Create a dictionary of key name value pairs to be used to pass the key 
		/// in a collection across a web service. 
		/// This method is used in conjunction with the Load() method.
		/// </summary>
		/// <returns></returns>
		public override System.Collections.IDictionary ToDictionary()  
		{  
			System.Collections.Hashtable map = new System.Collections.Hashtable();  
 
			// The entry name must match the one Load reads back.
			map.Add("ProtocolTypeEnumID", ProtocolTypeEnumID);  
 
			return map;  
		}  
		
		/// <summary>
		/// Converts this ProtocolTypeEnumKey to a fully qualified string representation.
		/// </summary>
		/// <returns>A string that has all the property names and values for this key.</returns>
		public override string ToString()
		{
			return string.Format
			(
				"ProtocolTypeEnumID: {0}{1}", this.ProtocolTypeEnumID, Environment.NewLine
			);
		}
	}
}
