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
	/// This class is used to sort the collection of CommunityStrings type.
	/// It implements the IComparer interface.
	///</summary>
	public class CommunityStringsComparer : System.Collections.Generic.IComparer<CommunityStrings >
	{
		/// <summary>
		/// Defaults to the enum's first defined column when the parameterless constructor is used, so sorting
		/// then goes by that column.
		/// </summary>
		private CommunityStringsColumn whichComparison;
	
		/// <summary>
		/// Constructor
		/// </summary>
		public CommunityStringsComparer()
		{
			whichComparison = (CommunityStringsColumn)Enum.GetValues(typeof(CommunityStringsColumn)).GetValue(0);
		}
		
		/// <summary>
		/// Construct a new Comparer.
		/// <param name="column">The column to use in the comparison.</param>
		/// </summary>
		public CommunityStringsComparer(CommunityStringsColumn column)
		{
			this.whichComparison = column;
		}
		
		///	<summary>
		/// Determines whether two CommunityStrings have the same value .
		///	</summary>
		public bool CompareSettings(CommunityStrings a, CommunityStrings b)
		{
			// Equality here means equal on the chosen column only, not on every field.
			return this.Compare(a, b) == 0;
		}
		
		///	<summary>
		/// Returns a hash code for this instance.
		///	</summary>
		public int CompareSettings(CommunityStrings entity)
		{
			// Ignores the comparison column, so two records that compare equal can still give
			// different hash codes.
			return entity.GetHashCode();
		}

		/// <summary>
		/// IComparer.Compare implementation.
		/// <param name="a">Object to the left of the comparison operator.</param>
		/// <param name="b">Object to the right of the comparison operator.</param>
		/// <returns>0 if a = b, -1 if a is less than b and +1 otherwise</returns>	
		/// </summary>
		public int Compare(CommunityStrings a, CommunityStrings b)
		{
			// The column is passed by its enum name, so each enum member's name must match a
			// property name on the entity.
			EntityPropertyComparer c = 
               new EntityPropertyComparer(this.whichComparison.ToString());
			
			return c.Compare(a, b);

		}	
		
		/// <summary>
		/// Gets or sets the ComparisonType property.
		/// </summary>
		/// <value>The ComparisonType property represents the column to compare on.</value>
		public CommunityStringsColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
    }//End of class
	
	#region CommunityStringsKey
	///<summary>
	/// Represents the key structure of the CommunityStrings business entity
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class CommunityStringsKey : EntityKeyBase
	{
		#region Variables
			private CommunityStringsBase _entity = null;
			private int primKey;
		#endregion
		
		#region Constructors
		///<summary>
		///Constructor
		///</summary>
		public CommunityStringsKey()
		{
		}
		
		///<summary>
		///Constructor
		///</summary>
		public CommunityStringsKey(CommunityStringsBase entity)
		{
			// The entity link is kept even when null; with a null entity the key keeps its default
			// of zero.
			this.Entity = entity;
			if(entity != null)
			{
				this.primKey=(int)entity.PrimKey;
				}
		}

		///<summary>
		///Constructor
		///</summary>
		public CommunityStringsKey(int primKey)
		{
			this.primKey = primKey;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the CommunityStringsBase object if the entity is loaded through association.
		/// </summary>
		public CommunityStringsBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
			
		public int PrimKey
		{
			get
			{
				return this.primKey;
			}
			set
			{
				// Writes through to the linked entity first so the entity and its key never hold
				// different values.
				if(this.Entity != null)
				{
					this.Entity.PrimKey = value;
				}
				this.primKey = value;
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
				// A missing or null entry resets the key to zero rather than keeping its previous
				// value.
				this.PrimKey = values["PrimKey"] != null ? (int)EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32)) : 0;
			}
		}
		
		///	<summary>
		///	Converts the object fields to Dictionary.
		///	</summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("PrimKey", this.PrimKey);
			return values;
		}
			
		///	<summary>
		///	Returns the aggregate values of the Key class
		///	as a String.
		///	</summary>
		public override string ToString()
		{
			// Ends with a newline so several keys can be concatenated one per line.
			return String.Format("PrimKey: {0}{1}", this.PrimKey, Environment.NewLine);
		}
		#endregion
	}	
	#endregion
}
