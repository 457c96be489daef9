using System;
using System.Collections;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region DeviceTypesKey class
	/// <summary>
	///		Wraps the unique identifier values for a DeviceTypes object instance.
	/// </summary>
    [CLSCompliant(true)]
    [Serializable]
	public class DeviceTypesKey : Obrefen.CWW.DiscoveryDb.Entities.EntityKeyBase
	{
		#region Declarations
		private Obrefen.CWW.DiscoveryDb.Entities.DeviceTypesBase _entity = null;
		private Int32 dt_DevType;
 		#endregion

		#region Constructors
		///<summary>
		/// Creates a new <see cref="DeviceTypesKey"/> instance.
		///</summary>
		public DeviceTypesKey()
		{
		}
		
		///<summary>
		/// Creates a new <see cref="DeviceTypesKey"/> instance.
		///</summary>
		public DeviceTypesKey(Obrefen.CWW.DiscoveryDb.Entities.DeviceTypesBase entity)
		{
			// Linked before reading, so setting Dt_DevType on the key updates the entity as well.
			this.Entity = entity;
			if (entity != null)
			{
				dt_DevType = entity.Dt_DevType;
			}
		}
		
		/// <summary>
		///		Creates a new instance of the <see cref="DeviceTypesKey"/> class.
		/// </summary>
		/// ///		<param name="dt_DevType"></param>
		public DeviceTypesKey(Int32 dt_DevType)
		{
			this.dt_DevType = dt_DevType;
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// 	The entity to associate with this key.
		/// </summary>
		public Obrefen.CWW.DiscoveryDb.Entities.DeviceTypesBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}
		
		///<summary>
		///	Gets or sets the value for Dt_DevType
		///</summary>			
		public Int32 Dt_DevType
		{
			get { return dt_DevType; }
			set 
			{
				// The entity is updated first, keeping it and the key on the same value.
				if (Entity != null)
				{
					Entity.Dt_DevType = value;
				}

				dt_DevType = value;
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
			if (values != null)
			{
				// A missing or null entry loads as 0; otherwise it is converted to Int32 and
				// passes through the setter.
				Dt_DevType = (values["Dt_DevType"] != null) ? ((System.Int32)EntityUtil.ChangeType(values["Dt_DevType"], typeof(System.Int32))) : 0;
			}
		}

		/// <summary>
		/// Converts the Key Properties into a Dictionary
		/// </summary>
		/// <returns>IDictionary</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary map = new Hashtable();
			map.Add("Dt_DevType", Dt_DevType);
			return map;
		}
		
		/// <summary>
		/// Returns a string representation of the DeviceTypesKey object.
		/// </summary>
		/// <returns>A string representation of the DeviceTypesKey object.</returns>
		public override string ToString()
		{
			// Ends with a newline so keys can be listed line by line.
			return String.Format("Dt_DevType: {0}{1}", Dt_DevType, Environment.NewLine);
		}
		#endregion

	} // End of Class
	#endregion
}			
