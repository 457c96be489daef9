#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// This class is used to sort the collection of ComputerOSTypes type.
	/// It implements the IComparer interface.
	///</summary>
	public class ComputerOSTypesComparer : System.Collections.Generic.IComparer<ComputerOSTypes >
	{
		/// <summary>
		/// Defaults to the enum's first defined column when the parameterless constructor is used.
		/// </summary>
		private ComputerOSTypesColumn whichComparison;
	
		/// <summary>
		/// Constructor
		/// </summary>
		public ComputerOSTypesComparer()
		{
			whichComparison = (ComputerOSTypesColumn)Enum.GetValues(typeof(ComputerOSTypesColumn)).GetValue(0);
		}
		
		/// <summary>
		/// Construct a new Comparer.
		/// <param name="column">The column to use in the comparison.</param>
		/// </summary>
		public ComputerOSTypesComparer(ComputerOSTypesColumn column)
		{
			this.whichComparison = column;
		}
		
		///	<summary>
		/// Determines whether two ComputerOSTypes have the same value .
		///	</summary>
		public bool CompareSettings(ComputerOSTypes a, ComputerOSTypes b)
		{
			// Equality on the chosen column only, not on every field.
			return this.Compare(a, b) == 0;
		}
		
		///	<summary>
		/// Returns a hash code for this instance.
		///	</summary>
		public int CompareSettings(ComputerOSTypes entity)
		{
			// Ignores the comparison column, so records that compare equal can hash differently.
			return entity.GetHashCode();
		}

		/// <summary>
		/// IComparer.Compare implementation.
		/// <param name="a">Object to the left of the comparison operator.</param>
		/// <param name="b">Object to the right of the comparison operator.</param>
		/// <returns>0 if a = b, -1 if a is less than b and +1 otherwise</returns>	
		/// </summary>
		public int Compare(ComputerOSTypes a, ComputerOSTypes b)
		{
			// The column's enum name must match an entity property name for the lookup to work.
			EntityPropertyComparer c = 
               new EntityPropertyComparer(this.whichComparison.ToString());
			
			return c.Compare(a, b);

		}	
		
		/// <summary>
		/// Gets or sets the ComparisonType property.
		/// </summary>
		/// <value>The ComparisonType property represents the column to compare on.</value>
		public ComputerOSTypesColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
    }//End of class
	
	#region ComputerOSTypesKey
	///<summary>
	/// Represents the key structure of the ComputerOSTypes business entity
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ComputerOSTypesKey : EntityKeyBase
	{
		#region Variables
			private ComputerOSTypesBase _entity = null;
			private int os_OSTypeID;		
		#endregion
		
		#region Constructors
		///<summary>
		///Constructor
		///</summary>
		public ComputerOSTypesKey()
		{
		}
		
		///<summary>
		///Constructor
		///</summary>
		public ComputerOSTypesKey(ComputerOSTypesBase entity)
		{
			// With a null entity the key keeps its default of zero.
			this.Entity = entity;
			if(entity != null)
			{
				this.os_OSTypeID=entity.Os_OSTypeID;				
			}
		}

		///<summary>
		///Constructor
		///</summary>
		public ComputerOSTypesKey(int os_OSTypeID)
		{
			this.os_OSTypeID = os_OSTypeID;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the ComputerOSTypesBase object if the entity is loaded through association.
		/// </summary>
		public ComputerOSTypesBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
			
		public int Os_OSTypeID
		{
			get
			{
				return this.os_OSTypeID;
			}
			set
			{
				// Writes through to the entity; the entity's setter then sets this key again,
				// which is harmless since the value is the same.
				if(this.Entity != null)
				{
					this.Entity.Os_OSTypeID = value;
				}
				this.os_OSTypeID = value;
			}
		}		
		#endregion
		
		#region Methods
		/// <summary>
		/// Method to load the key object from the Dictionary
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry resets the id to zero.
				this.Os_OSTypeID = values["Os_OSTypeID"] != null ? (int)EntityUtil.ChangeType(values["Os_OSTypeID"], typeof(System.Int32)) : 0;				
			}
		}
		
		///	<summary>
		///	Converts the object fields to Dictionary.
		///	</summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Os_OSTypeID", this.Os_OSTypeID);				
			return values;
		}
			
		///	<summary>
		///	Returns the aggregate values of the Key class
		///	as a String.
		///	</summary>
		public override string ToString()
		{
			return String.Format("Os_OSTypeID: {0}{1}", this.Os_OSTypeID, Environment.NewLine);
		}
		#endregion
	}	
	#endregion
}
