using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{

	/// <summary>
	///  This class represents the key for the ModelCapability object.
	///  This type of object is available directly from a query
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class ModelCapabilityKey : EntityKeyBase
	{
	
		#region Declarations
		
		/// <summary>
		/// When set, changes to ModelCapabilityID are written through to this entity.
		/// </summary>
		private ModelCapabilityBase _entity;
		private int modelCapabilityID;

		#endregion

		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityKey"/> class.
		/// </summary>
		public ModelCapabilityKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityKey"/> class.
		/// </summary>
		/// <param name="entity">The ModelCapability</param>
		public ModelCapabilityKey(ModelCapabilityBase entity)
		{
			// The entity is kept even when null; the ID then stays 0.
			this.Entity = entity;
			
			if(entity != null)
			    this.modelCapabilityID = entity.ModelCapabilityID;
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityKey"/> class.
		/// </summary>
		/// <param name="modelCapabilityID">ModelCapability Identifier</param>
		public ModelCapabilityKey(int modelCapabilityID)
		{
				this.modelCapabilityID = modelCapabilityID;
		}

		#endregion Constructors

		#region Public Methods		
		/// <summary>
		/// Gets or sets the instance of the <see cref="ModelCapability"/>.
		/// </summary>
		/// <value>The entity.</value>
		public ModelCapabilityBase Entity {
			get {	return this._entity; }
			set {	this._entity = value; }
		}
		
		/// <summary>
		/// Gets or sets the ModelCapabilityID property. 
		/// </summary>
		/// <value>System.Int32</value>
		public int ModelCapabilityID
		{
			get {return this.modelCapabilityID; }
			set {
				// Writing to the entity first lets its setter track the change; that setter writes
				// back to this key and returns early on the second round because the value already
				// matches.
				if(this.Entity != null)
				{
					this.Entity.ModelCapabilityID = value;
				}
				this.modelCapabilityID = value; 
			}
		}
	
	    /// <summary>
        /// Loads the key from the specified dictionary.
        /// </summary>
        /// <param name="values">Dictionary of values (key and value pairs). May not be null.</param>
        public override void Load(System.Collections.IDictionary values)
        {
            // A null dictionary leaves the current ID unchanged.
            if(values == null)
                return;
            
            // A missing or null entry loads as 0, and a bound entity receives the new ID and marks
            // itself Changed if it was Unchanged.
            this.ModelCapabilityID = values["ModelCapabilityID"] != null ? (int) EntityUtil.ChangeType(values["ModelCapabilityID"], typeof(int)) : 0;
        }

        /// <summary>
        /// Returns a <see cref="System.Collections.IDictionary"/> object that contains
		/// the name and value pairs that make up the unique identifier
		/// for the current <see cref="ModelCapability"/>.
		/// This method is used internally within the framework
        /// </summary>
        /// <returns></returns>
        public override System.Collections.IDictionary ToDictionary()
        {
			System.Collections.Hashtable target = new System.Collections.Hashtable();
			// The dictionary key must be "ModelCapabilityID" for Load to read it back.
			target.Add("ModelCapabilityID", this.ModelCapabilityID);
            return target;
        }

		/// <summary>
		/// Returns a <see cref="System.String"/> object that contains
		/// the name and value pairs that make up the unique identifier
		/// for the current <see cref="ModelCapability"/>.
		/// </summary>
		public override string ToString()
		{
			// Output always ends with a newline.
			return string.Format("ModelCapabilityID: {0}{1}", this.ModelCapabilityID, System.Environment.NewLine);
		}
		#endregion
	}
	
	
	
	
}
