using System;
using System.Collections;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="ModelCapabilityDataXfer"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ModelCapabilityDataXferKey : EntityKeyBase
	{
		#region Member Variables
		/// <summary>
		/// Two-way link: setting ModelCapabilityDataXferID on this key also updates the entity, and
		/// the entity's ID setter updates its key.
		/// </summary>
		private ModelCapabilityDataXferBase _entity;
    	private Int32 modelCapabilityDataXferID;
		#endregion

		#region Constructors
		/// <summary>
        /// Intializes a new instance of the <see cref="ModelCapabilityDataXferKey"/> class.
        /// </summary>
        public ModelCapabilityDataXferKey()
		{
		}
		
		/// <summary>
        /// Intializes a new instance of the <see cref="ModelCapabilityDataXferKey"/> class.
        /// </summary>
        /// <param name="entity">A <see cref="ModelCapabilityDataXferBase"/> instance.</param>
		public ModelCapabilityDataXferKey(ModelCapabilityDataXferBase entity)
		{
		    // A null entity is accepted, and the ID then stays at 0.
		    Entity = entity;
		
			if(entity != null)
   			{
				this.modelCapabilityDataXferID = entity.ModelCapabilityDataXferID;
			}
		}
		

		/// <summary>
        /// Initializes a new instance of the <see cref="ModelCapabilityDataXferKey"/> class.
        /// </summary>
		public ModelCapabilityDataXferKey(Int32 modelCapabilityDataXferID)
		{
			this.modelCapabilityDataXferID = modelCapabilityDataXferID;
		}
		#endregion // Constructors
		
		#region Properties

		/// <summary>
		/// Gets or sets the source <see cref="ModelCapabilityDataXferBase"/> object
		/// </summary>
		public ModelCapabilityDataXferBase Entity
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
		
		/// <summary>
		/// Gets or sets the ModelCapabilityDataXferID property.
		/// </summary>
		
		public Int32 ModelCapabilityDataXferID
		{
			get
			{
				return this.modelCapabilityDataXferID;
			}
			set
			{
				// Writes to the entity first. Its setter writes back to this key's ID, and this
				// line then sets the same value again.
				if (Entity != null)
					Entity.ModelCapabilityDataXferID = value;
				this.modelCapabilityDataXferID = value;
			}
		}
		#endregion // Properties

		#region Methods

		/// <summary>
        /// Loads the specified values.
        /// </summary>
        /// <param name="values">The values.</param>
        public override void Load(IDictionary values)
		{
			if(values != null)
			{
 				// A missing or null value is loaded as 0, and any other value is converted to
 				// Int32 by EntityUtil.ChangeType.
 				ModelCapabilityDataXferID = values["ModelCapabilityDataXferID"] != null ? (System.Int32)EntityUtil.ChangeType(values["ModelCapabilityDataXferID"], typeof(System.Int32)) : 0;
			}
		}
		
		/// <summary>
        /// Converts to dictionary.
        /// </summary>
        /// <returns>An <see cref="IDictionary"/> instance.</returns>
        public override IDictionary ToDictionary()
		{
			// The key name has to match the one read back in Load.
			IDictionary values = new Hashtable();
 			values.Add("ModelCapabilityDataXferID", ModelCapabilityDataXferID);
			return values;
		}
		#endregion // Methods

		#region ToString Method
		/// <summary>
		/// Creates and returns a string representation of the <see cref="ModelCapabilityDataXferKey"/>.
		/// </summary>
		/// <returns>A string representation of the ModelCapabilityDataXferKey.</returns>
		public override string ToString()
		{
			return String.Format("ModelCapabilityDataXferID: {0}{1}",ModelCapabilityDataXferID, Environment.NewLine);
		}
		#endregion // ToString
	}//End Class
	
}//End namespace
