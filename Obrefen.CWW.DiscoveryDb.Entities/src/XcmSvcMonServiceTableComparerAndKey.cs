using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///  Provides a strong-typed <see cref="IComparer{T}"/> for <see cref="XcmSvcMonServiceTable"/> objects.
	/// </summary>
	public class XcmSvcMonServiceTableComparer : IComparer<XcmSvcMonServiceTable>
	{
		/// <summary>
		/// Defaults to the enum's first member when the parameterless constructor is used, so an
		/// unset comparer sorts by that column.
		/// </summary>
		private XcmSvcMonServiceTableColumn whichComparison;
		
		///<summary>
		///This is the constructor for XcmSvcMonServiceTableComparer.
		///</summary>
		public XcmSvcMonServiceTableComparer()
		{
			this.whichComparison = (XcmSvcMonServiceTableColumn)Enum.GetValues(typeof(XcmSvcMonServiceTableColumn)).GetValue(0);
		}

		///<summary>
		///This is the constructor for XcmSvcMonServiceTableComparer.
		///</summary>
		public XcmSvcMonServiceTableComparer(XcmSvcMonServiceTableColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		///		Compares the properties of two XcmSvcMonServiceTable objects.
		/// </summary>
		///	<param name="a">The first XcmSvcMonServiceTable object.</param>
		///	<param name="b">The second XcmSvcMonServiceTable object.</param>
		/// <returns>
		///     true = the entity properties are equal; 
		///     false = the entity properties are not equal; 
		/// </returns>
		public bool CompareSettings(XcmSvcMonServiceTable a, XcmSvcMonServiceTable b)
		{
			// True only when the chosen column compares equal; other columns are not looked at, so
			// two different entities can match here.
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		///		Returns the hash code of the object being compared.
		/// </summary>
		///	<param name="entity">The entity object.</param>
		/// <returns>
		///		The integer hash code value.
		/// </returns>
		public int CompareSettings(XcmSvcMonServiceTable entity)
		{
			// Ignores the selected column and just returns the entity's own hash code, so it
			// throws if the entity is null.
			return entity.GetHashCode();
		}

		/// <summary>
		///  IComparer members to compare two XcmSvcMonServiceTable objects.
		/// </summary>
		/// <param name="a">The first XcmSvcMonServiceTable object.</param>
		///	<param name="b">The second XcmSvcMonServiceTable object.</param>
		/// <returns>
		///  -1 - Object a is less than object b.
		///  0 - Object a and b are equal.
		///  1 - Object a is greater than object b.
		/// </returns>
		public int Compare(XcmSvcMonServiceTable a, XcmSvcMonServiceTable b)
		{
		    // The enum member's name is passed as the property name, so each column member must
		    // keep exactly the spelling of the entity property it stands for.
		    EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a,b);
		}


		/// <summary>
		/// Gets or sets which XcmSvcMonServiceTable property is to be compared during the sort operation.
		/// </summary>
		public XcmSvcMonServiceTableColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}//End class


	/// <summary>
	///		Represents the identifier for the XcmSvcMonServiceTable object. This class is used
	///		to uniquely identify a XcmSvcMonServiceTable object when using 
	///		the GetByPrimaryKey methods of the XcmSvcMonServiceTableProvider class.
	/// </summary>
	/// 	
#region XcmSvcMonServiceTableKey Class
	[Serializable]
	[CLSCompliant(true)]	
	public class XcmSvcMonServiceTableKey : EntityKeyBase
	{
	#region Private Members

			/// <summary>
            //Holds a reference to the parent entity
			/// </summary>
			private XcmSvcMonServiceTableBase _entity = null;

			/// <summary>
			///		PrimKey
			/// </summary>
			private int primKey;
		#endregion

	#region Constructors

		/// <summary>
		/// Initializes a new instance of the XcmSvcMonServiceTableKey class.
		/// </summary>
	    public XcmSvcMonServiceTableKey() 
		{
		}
				
		/// <summary>
        /// Constructor based on an existing entity.
		/// </summary>
        /// <param name="entity">An existing <see cref="XcmSvcMonServiceTable"/> instance</param>
        public XcmSvcMonServiceTableKey(XcmSvcMonServiceTableBase entity)
		{
			Entity = entity;
			if(entity != null)
			{
				   // The key copies the value once here; later changes made directly on the entity
				   // reach this key only through the entity's own setter.
				   primKey = entity.PrimKey;
			}
		} // End Constructor	

		/// <summary>
		/// Initializes a new instance of the XcmSvcMonServiceTableKey class.
		/// </summary>
		/// <param name="primKey">primKey.</param>
		public XcmSvcMonServiceTableKey(int primKey) 
		{
			   // A key built this way has no entity, so setting PrimKey on it updates only this
			   // field.
			   this.primKey = primKey;
		}


		#endregion Constructors

	#region Properties

		/// <summary>
		/// Gets or sets the XcmSvcMonServiceTable object associated with this key object.
		/// </summary>
		public XcmSvcMonServiceTableBase Entity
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
				// Writing through the key also changes the entity, whose setter writes back into
				// its own key, so both sides stay in step.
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
			   // A missing or null entry sets the key to 0 rather than leaving it unchanged, and a
			   // non-null entry that cannot convert to Int32 throws.
			   this.PrimKey = 
			   	 (values["PrimKey"] != null)
				? (int) EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32))
			    : (int) 0;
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
		    // Formatted with the current culture, unlike the entity's ToString, which uses the
		    // invariant culture.
		    return String.Format("PrimKey: {0}{1}", PrimKey, Environment.NewLine);
		}
		#endregion

		#endregion End String Methods

	} // End Class
#endregion
}//End namespace
