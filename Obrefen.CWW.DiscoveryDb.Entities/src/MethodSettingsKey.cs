using System;
using System.Collections;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region MethodSettingsKey class
	/// <summary>
	///		Wraps the unique identifier values for a MethodSettings object instance.
	/// </summary>
    [CLSCompliant(true)]
    [Serializable]
	public class MethodSettingsKey : Obrefen.CWW.DiscoveryDb.Entities.EntityKeyBase
	{
		#region Declarations
		private Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsBase _entity = null;
		private Int32 primKey;
 		#endregion

		#region Constructors
		///<summary>
		/// Creates a new <see cref="MethodSettingsKey"/> instance.
		///</summary>
		public MethodSettingsKey()
		{
		}
		
		///<summary>
		/// Creates a new <see cref="MethodSettingsKey"/> instance.
		///</summary>
		public MethodSettingsKey(Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsBase entity)
		{
			// The entity is stored before its key is read, so later PrimKey sets on this key flow
			// back to the entity.
			this.Entity = entity;
			if (entity != null)
			{
				primKey = entity.PrimKey;
			}
		}
		
		/// <summary>
		///		Creates a new instance of the <see cref="MethodSettingsKey"/> class.
		/// </summary>
		/// ///		<param name="primKey"></param>
		public MethodSettingsKey(Int32 primKey)
		{
			this.primKey = primKey;
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// 	The entity to associate with this key.
		/// </summary>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}
		
		///<summary>
		///	Gets or sets the value for PrimKey
		///</summary>			
		public Int32 PrimKey
		{
			get { return primKey; }
			set 
			{
				// Setting the key pushes the value into the linked entity first, keeping entity
				// and key in step.
				if (Entity != null)
				{
					Entity.PrimKey = value;
				}

				primKey = value;
			}
		}
		#endregion

		#region Utility Methods

	    /// <summary>
		/// Provides assistance in populating this key instance that has
		/// is potentially composed of multiple pieces of information.
		/// </summary>
		/// <param name="values"></param>
		public override void Load(IDictionary values)
		{
			// A null dictionary leaves the key unchanged.
			if (values != null)
			{
				// A missing or null "PrimKey" entry loads as 0; a present value is converted to
				// Int32 and goes through the property setter, so a linked entity is updated too.
				PrimKey = (values["PrimKey"] != null) ? ((System.Int32)EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32))) : 0;
			}
		}

		/// <summary>
		/// Converts the Key Properties into a Dictionary
		/// </summary>
		/// <returns>IDictionary</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary map = new Hashtable();
			map.Add("PrimKey", PrimKey);
			return map;
		}
		
		/// <summary>
		/// Returns a string representation of the MethodSettingsKey object.
		/// </summary>
		/// <returns>A string representation of the MethodSettingsKey object.</returns>
		public override string ToString()
		{
			// The output ends with a newline, so several keys can be concatenated line by line.
			return String.Format("PrimKey: {0}{1}", PrimKey, Environment.NewLine);
		}
		#endregion

	} // End of Class
	#endregion
}			
