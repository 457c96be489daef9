using System;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region NonCompliantPrinterSysObjectIDsKey
	
	///<summary>
	/// Represents the key for the <see cref="NonCompliantPrinterSysObjectIDs"/> class which is a unique identifier for the row in the database.
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class NonCompliantPrinterSysObjectIDsKey : EntityKeyBase
	{
		#region Private Members
		
		private NonCompliantPrinterSysObjectIDsBase _entity;
		private System.Int32 primKey;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsKey"/> class.
		/// </summary>
		public NonCompliantPrinterSysObjectIDsKey(){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsKey"/> class.
		/// </summary>
		/// <param name="entity">The instance of the related <see cref="NonCompliantPrinterSysObjectIDs"/> class.</param>
		public NonCompliantPrinterSysObjectIDsKey(NonCompliantPrinterSysObjectIDsBase entity) 
		{
			// Links the key to the entity before copying the value, so later PrimKey sets on the
			// key reach this entity.
			this.Entity = entity;

			if (entity != null)
			{
				// Takes a one-time snapshot. The entity's setter keeps it in sync from then on.
				this.primKey = entity.PrimKey;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsKey"/> class.
		/// </summary>
		/// <param name="primKey">The unique identifier for this instance.</param>
		public NonCompliantPrinterSysObjectIDsKey(System.Int32 primKey)
		{
			this.primKey = primKey;
		}
		#endregion // End Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="NonCompliantPrinterSysObjectIDs"/> instance referred to by this key.
		/// </summary>
		public NonCompliantPrinterSysObjectIDsBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		
		/// <summary>
		/// Gets or sets the <see cref="NonCompliantPrinterSysObjectIDs.PrimKey"/> which is the first key property.
		/// </summary>
		public System.Int32 PrimKey
		{
			get { return primKey; }
			set 
			{
				// Writes through to the entity, which calls back into this key. That callback
				// stops because the value is already equal.
				if(this.Entity != null) 
					this.Entity.PrimKey = value;
					
				primKey = value; 
			}
		}
		
		#endregion
		
		#region Misc

		/// <summary>
		///		Loads the <see cref="NonCompliantPrinterSysObjectIDsKey"/> values from the provided IDictionary instance.
		/// </summary>
		/// <param name="values"><see cref="IDictionary"/> containing the required <see cref="NonCompliantPrinterSysObjectIDsKey"/> values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry becomes 0. Any other value is converted to Int32, for
				// example the string "7" becomes 7.
				PrimKey = values["PrimKey"] != null ? (System.Int32) EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32)) : 0;
							}
		}


		/// <summary>
		///		Converts the Key's properties and values to an <see cref="IDictionary"/> representing it.
		/// </summary>
		/// <returns>An <see cref="IDictionary"/> representing the key.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();

			values.Add("PrimKey", PrimKey);
			return values;
		}

		#endregion
		
		#region ToString Method

		/// <summary>
		/// Builds a string representation of the primary key for the object.
		/// </summary>
		/// <returns>A string representation of the primary key of this object.</returns>
		public override string ToString()
		{
			return string.Format("PrimKey: {0}{1}", PrimKey, Environment.NewLine);
		}

		#endregion
	}
	
	#endregion
}
