using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		Represents the identifier for the Applications object. This class is used
	///		to uniquely identify a Applications object when using 
	///		the GetByPrimaryKey methods of the ApplicationsProvider class.
	/// </summary>
	/// 	
#region ApplicationsKey Class
	[Serializable]
	[CLSCompliant(true)]	
	public class ApplicationsKey : EntityKeyBase
	{
	#region Private Members

			/// <summary>
            //Holds a reference to the parent entity
			/// </summary>
			private ApplicationsBase _entity = null;

			/// <summary>
			///		PrimKey
			/// </summary>
			private int primKey;
		#endregion

	#region Constructors

		/// <summary>
		/// Initializes a new instance of the ApplicationsKey class.
		/// </summary>
	    public ApplicationsKey() 
		{
		}
				
		/// <summary>
        /// Constructor based on an existing entity.
		/// </summary>
        /// <param name="entity">An existing <see cref="Applications"/> instance</param>
        public ApplicationsKey(ApplicationsBase entity)
		{
			// Stored before the null check, so passing null gives a key with no entity and a
			// PrimKey of 0.
			Entity = entity;
			if(entity != null)
			{
				   // A snapshot; later changes to the entity's PrimKey reach this key only through
				   // the entity setter.
				   primKey = entity.PrimKey;
			}
		} // End Constructor	

		/// <summary>
		/// Initializes a new instance of the ApplicationsKey class.
		/// </summary>
		/// <param name="primKey">primKey.</param>
		public ApplicationsKey(int primKey) 
		{
			   this.primKey = primKey;
		}


		#endregion Constructors

	#region Properties

		/// <summary>
		/// Gets or sets the Applications object associated with this key object.
		/// </summary>
		public ApplicationsBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
			
		/// <summary>
		///		Gets or sets the entity object primKey property.
		/// </summary>
		/// <value>int (System.Int32).</value>
		public int PrimKey
		{
			get { return primKey; }
			set
			{
				// Updates the entity first, whose setter writes the same value back into this key;
				// the equality check there stops the loop.
				if(Entity != null)
				{
					//Update the entity
					Entity.PrimKey=value;
				}
				primKey = value;
			}
		}
		#endregion Properties

		#region Converter Methods
		/// <summary>
		///		Loads a <see cref="IDictionary"/> object with data from the entity object.
		/// </summary>
		/// <param name="values">The <see cref="IDictionary"/> to load.</param>
		public override void Load(IDictionary values)
		{
			if(values != null)
		    {
			   // A missing or null PrimKey becomes 0, and a value that cannot convert throws.
			   this.PrimKey = 
			   	 (values["PrimKey"] != null)
				? (int) EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32))
			    : 0;
		    }
		} //End Load

		/// <summary>
		///		Converts the values of the current object to an <see cref="IDictionary"/> object.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("PrimKey", PrimKey);
			return values;
		} //End ToDictionary
		#endregion

		#region Static Factory methods
		#endregion

		#region String Methods

		#region ToString method (1 of 1)

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
		    // Uses the current culture, unlike the invariant culture used by the entity's
		    // ToString.
		    return String.Format("PrimKey: {0}{1}", PrimKey, Environment.NewLine);
		}
		#endregion

		#endregion End String Methods

	} // End Class
#endregion
}//End namespace
