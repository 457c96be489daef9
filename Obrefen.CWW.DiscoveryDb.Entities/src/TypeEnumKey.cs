#region Using Directives

using System;
using System.Xml.Serialization;
using System.Collections;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents the Primary Key for the TypeEnum_Table table.
	/// </summary>
	/// <remarks>
	/// <para> Primary Key Class used by <see cref="TypeEnumBase"/> and any derived classes.</para>
	/// </remarks>
	[Serializable, CLSCompliant(true)]
	public class TypeEnumKey : EntityKeyBase
	{
		#region Private members

		/// <summary>
		/// Optional back-reference to the row this key describes; when set, changes to TypeEnumID
		/// are also written to it.
		/// </summary>
		private TypeEnumBase _entity;

		private int typeEnumID;
		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeEnumKey"/> class. 
		/// </summary>
		public TypeEnumKey()
		{ }

 		/// <summary>
		/// Initializes a new instance of the <see cref="TypeEnumKey"/> class.
 		/// </summary>
		/// <param name="entity">An instance of TypeEnumBase</param>
		public TypeEnumKey(TypeEnumBase entity)
		{
			Entity = entity;
			if ( entity != null )
			{
				// The key copies the entity's ID once here; later changes made directly on the
				// entity are not read back.
				typeEnumID = entity.TypeEnumID;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeEnumKey"/> class.
		/// </summary>
		/// <param name="typeEnumID">Identifies the value for this key.</param>
		public TypeEnumKey(int typeEnumID)
		{
			this.typeEnumID = typeEnumID;
		}
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets a reference to the entity.
		/// </summary>
		public TypeEnumBase Entity
		{
			get	{ return _entity; }
			set	{ _entity = value; }
		}

		public int TypeEnumID
		{
			get { return typeEnumID; }
			set
			{
				// The entity is updated first so that it and the key hold the same ID once the
				// setter returns.
				if( Entity != null )
				{
					Entity.TypeEnumID = value;
				}
				typeEnumID = value;
			}
		}

		#endregion Properties
		#region Methods

		///<summary>
		/// Method called when loading data into this key class.
		///</summary>
		///<param name="values">The IDictionary collection of values.</param>
		public override void Load(IDictionary values)
		{
			if( values != null )
			{
				// A missing or null "TypeEnumID" entry loads as 0. Going through the property also
				// pushes the value into any attached entity.
				TypeEnumID = (values["TypeEnumID"] != null)?(int) EntityUtil.ChangeType(values["TypeEnumID"], typeof(int)): 0;
			}
		}

		/// <summary>
		/// Return all key properties as a IDictionary collection.
		/// </summary>
		/// <returns>An IDictionary instance that contains all the key properties.</returns>
		public override IDictionary ToDictionary()
		{
			// The dictionary has the column name as its key, so it can be fed straight back into
			// Load.
			Hashtable values = new Hashtable();
			values.Add("TypeEnumID", TypeEnumID);
			return values;
		}


		///<summary>
		/// Returns a formatted <see cref="string"/> that represents the current <see cref="TypeEnumKey"/> instance.
		///</summary>
		///<returns>A formatted <see cref="string"/> that represents the primary key in the form of <br/> 
		/// "PropertyName = Value, PropertyName2 = Value2, ..."
		///</returns>
		public override string ToString()
		{
			// The text ends with a newline, so several keys can be joined one after another.
			return string.Format("TypeEnumID: {0}{1}", TypeEnumID, Environment.NewLine);
		}

		#endregion Methods
	}
}
