using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{

	/// <summary>
	///  This class represents the key for the Model object.
	///  This type of object is available directly from a query
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class ModelKey : EntityKeyBase
	{
	
		#region Declarations
		
		/// <summary>
		/// A key built from an entity keeps a reference to it, so setting ModelID here also writes
		/// the ID through to that entity.
		/// </summary>
		private ModelBase _entity;
		private int modelID;

		#endregion

		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelKey"/> class.
		/// </summary>
		public ModelKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelKey"/> class.
		/// </summary>
		/// <param name="entity">The Model</param>
		public ModelKey(ModelBase entity)
		{
			// The entity is stored even when null; ModelID then stays 0 until set explicitly.
			this.Entity = entity;
			
			if(entity != null)
			    this.modelID = entity.ModelID;
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelKey"/> class.
		/// </summary>
		/// <param name="modelID">Model Identifier</param>
		public ModelKey(int modelID)
		{
				this.modelID = modelID;
		}

		#endregion Constructors

		#region Public Methods		
		/// <summary>
		/// Gets or sets the instance of the <see cref="Model"/>.
		/// </summary>
		/// <value>The entity.</value>
		public ModelBase Entity {
			get {	return this._entity; }
			set {	this._entity = value; }
		}
		
		/// <summary>
		/// Gets or sets the ModelID property. 
		/// </summary>
		/// <value>System.Int32</value>
		public int ModelID
		{
			get {return this.modelID; }
			set {
				// Writes through to the bound entity first so the entity's own ID setter runs its
				// change tracking and events before the key caches the value.
				if(this.Entity != null)
				{
					this.Entity.ModelID = value;
				}
				this.modelID = value; 
			}
		}
	
	    /// <summary>
        /// Loads the key from the specified dictionary.
        /// </summary>
        /// <param name="values">Dictionary of values (key and value pairs). May not be null.</param>
        public override void Load(System.Collections.IDictionary values)
        {
            // A null dictionary leaves the key unchanged rather than resetting it.
            if(values == null)
                return;
            
            // A missing or null "ModelID" entry loads as 0; going through the property means a
            // bound entity is updated too.
            this.ModelID = values["ModelID"] != null ? (int) EntityUtil.ChangeType(values["ModelID"], typeof(int)) : (int)0;
        }

        /// <summary>
        /// Returns a <see cref="System.Collections.IDictionary"/> object that contains
		/// the name and value pairs that make up the unique identifier
		/// for the current <see cref="Model"/>.
		/// This method is used internally within the framework
        /// </summary>
        /// <returns></returns>
        public override System.Collections.IDictionary ToDictionary()
        {
			System.Collections.Hashtable target = new System.Collections.Hashtable();
			// The dictionary key must match the column name "ModelID" that Load reads back.
			target.Add("ModelID", this.ModelID);
            return target;
        }

		/// <summary>
		/// Returns a <see cref="System.String"/> object that contains
		/// the name and value pairs that make up the unique identifier
		/// for the current <see cref="Model"/>.
		/// </summary>
		public override string ToString()
		{
			return string.Format("ModelID: {0}{1}", this.ModelID, System.Environment.NewLine);
		}
		#endregion
	}
	
	
	
	
}
