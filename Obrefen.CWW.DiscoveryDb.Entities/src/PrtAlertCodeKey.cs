#region Namespaces

#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;

#endregion

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// This class is the entity 'identifier' for <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> instances
	/// which implements <see cref="Obrefen.CWW.DiscoveryDb.Entities.EntityKeyBase"/>
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class PrtAlertCodeKey : EntityKeyBase
	{
		#region Variable Declarations
		/// <summary>
		/// The key is bound to a single entity instance. While that binding exists, setting
		/// PrtAlertCode on the key writes through to the entity.
		/// </summary>
		private PrtAlertCodeBase _entity;
		private Int32 prtAlertCode;
		#endregion

		#region Constructors
		///<summary>
		/// This method creates an EntityKeyBase for a <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> instance.
		///</summary>		
		public PrtAlertCodeKey()
		{
		}//End Constructor
		
		///<summary>
		/// This method creates an EntityKey for a <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> instance.
		///</summary>
		///<param name="entity">Instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> class.</param>
		public PrtAlertCodeKey(PrtAlertCodeBase entity)
		{
			this.Entity = entity;
			if(entity != null)
			{
					// The key copies the entity's current code. A null entity leaves the code at
					// 0.
					this.prtAlertCode = entity.PrtAlertCode;
			}			
		} // End Constructor
		
		///<summary>
		/// This method creates an EntityKeyBase for a <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> instance.
		///</summary>
			
		public PrtAlertCodeKey(Int32 prtAlertCode)		
		{		


			this.prtAlertCode = prtAlertCode;

		}//End Constructor
		
		#endregion	
		
		#region Properties and Methods

		///<summary>
		/// Gets or sets the Entity.
		///</summary>
		///<value>The instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> class.</value>
		public PrtAlertCodeBase Entity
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
		///<summary>
		/// Gets or sets the value for PrtAlertCode.
		///</summary>
		public Int32 PrtAlertCode
		{
			get
			{
				return this.prtAlertCode;
			}
			
			set
			{
				// The entity setter writes back to this key through EntityId, so the field below
				// is assigned twice with the same value.
				if(this.Entity != null)
					this.Entity.PrtAlertCode = value;
				this.prtAlertCode = value;
			}
		}

		/// <summary>
		/// Loads the the key from a <see cref='System.Collections.IDictionary'/> object where the keys match the Column name.
		/// </summary>
		/// <param name="values">The <see cref='System.Collections.IDictionary'/> object to retreive the values.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry becomes 0. Other values are converted to Int32 and go
				// through the setter, which also updates a bound entity.
				this.PrtAlertCode = (values["PrtAlertCode"] != null) ? (Int32)EntityUtil.ChangeType(values["PrtAlertCode"], typeof(Int32)) : 0;
			}
		}

		/// <summary>
		/// Returns an IDictionary of the key property/value pairs
		/// </summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary map = new System.Collections.Hashtable();
			
					
			// The map key is the property name, matching what Load reads.
			map.Add("PrtAlertCode", this.PrtAlertCode);
			return map;
		}
		#endregion

		#region ToString Method

		///<summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <remarks>
		/// Provides a simple string representation of this object
		/// </remarks>
		public override String ToString()
		{
			return string.Format("PrtAlertCode: {0}{1}", this.prtAlertCode, Environment.NewLine);
		}
		#endregion
	} // End PrtAlertCodeKey Class
} // End Namespace
