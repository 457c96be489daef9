using System;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region ModelKey
	
	///<summary>
	/// Represents the key for the <see cref="Model"/> class which is a unique identifier for the row in the database.
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class ModelKey : EntityKeyBase
	{
		#region Private Members
		
		private ModelBase _entity;
		private System.Int32 modelID;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelKey"/> class.
		/// </summary>
		public ModelKey(){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelKey"/> class.
		/// </summary>
		/// <param name="entity">The instance of the related <see cref="Model"/> class.</param>
		public ModelKey(ModelBase entity) 
		{
			// Links the key to the entity first, so key writes reach the entity.
			this.Entity = entity;

			if (entity != null)
			{
				this.modelID = entity.ModelID;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelKey"/> class.
		/// </summary>
		/// <param name="modelID">The unique identifier for this instance.</param>
		public ModelKey(System.Int32 modelID)
		{
			this.modelID = modelID;
		}
		#endregion // End Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="Model"/> instance referred to by this key.
		/// </summary>
		public ModelBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		
		/// <summary>
		/// Gets or sets the <see cref="Model.ModelID"/> which is the first key property.
		/// </summary>
		public System.Int32 ModelID
		{
			get { return modelID; }
			set 
			{
				// Writes through to the entity, whose setter calls back into this key. The
				// equality check there stops the loop.
				if(this.Entity != null) 
					this.Entity.ModelID = value;
					
				modelID = value; 
			}
		}
		
		#endregion
		
		#region Misc

		/// <summary>
		///		Loads the <see cref="ModelKey"/> values from the provided IDictionary instance.
		/// </summary>
		/// <param name="values"><see cref="IDictionary"/> containing the required <see cref="ModelKey"/> values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry becomes 0. Any other value is converted to Int32.
				ModelID = values["ModelID"] != null ? (System.Int32) EntityUtil.ChangeType(values["ModelID"], typeof(System.Int32)) : 0;
							}
		}


		/// <summary>
		///		Converts the Key's properties and values to an <see cref="IDictionary"/> representing it.
		/// </summary>
		/// <returns>An <see cref="IDictionary"/> representing the key.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();

			values.Add("ModelID", ModelID);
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
			return string.Format("ModelID: {0}{1}", ModelID, Environment.NewLine);
		}

		#endregion
	}
	
	#endregion
}
