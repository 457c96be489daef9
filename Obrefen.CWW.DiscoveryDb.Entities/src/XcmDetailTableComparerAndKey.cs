#region Using Directives

using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	#region XcmDetailTableComparer
	/// <summary>
	///   Represents a comparer, comparing one <see cref="XcmDetailTable"/> object with another.
	/// </summary>
	public class XcmDetailTableComparer : System.Collections.Generic.IComparer<XcmDetailTable>
	{
		#region Variables
		/// <summary>
		/// Set to the enum's first value when the parameterless constructor is used, so Compare
		/// then sorts by that column.
		/// </summary>
		private Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableColumn whichComparison;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="XcmDetailTableComparer"/> class.
		/// </summary>
		public XcmDetailTableComparer()
		{
			this.whichComparison = (XcmDetailTableColumn)Enum.GetValues(typeof(XcmDetailTableColumn)).GetValue(0);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XcmDetailTableComparer"/> class.
		/// </summary>
		/// <param name="column">Determines which value to use when comparing one  <see cref="XcmDetailTable"/> object with another.</param>
		public XcmDetailTableComparer(Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableColumn column)
		{
			this.whichComparison = column;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Two rows count as equal only when the chosen column compares as zero; other columns are
		/// ignored.
		/// </summary>
		public bool CompareSettings(XcmDetailTable a, XcmDetailTable b)
		{
			return (this.Compare(a, b) == 0);
		}

		/// <summary>
		/// Returns the row's own hash code, which does not depend on the comparison column, so it
		/// need not agree with CompareSettings(a, b).
		/// </summary>
		public int CompareSettings(XcmDetailTable entity)
		{
			return entity.GetHashCode();
		}

		/// <summary>
		/// Builds a property comparer from the enum member's name on each call, so each column name
		/// must match a property name on the row.
		/// </summary>
		public int Compare(XcmDetailTable a, XcmDetailTable b)
		{
			Obrefen.CWW.DiscoveryDb.Entities.EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
			return c.Compare(a, b);
		}
		#endregion

		#region Properities
		
		/// <summary>
		///   Specifies the sorting ColumnName.
		/// </summary>		
		public Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		
		#endregion
	} // End XcmDetailTableComparer	
	#endregion
	    
    #region XcmDetailTableKey
    /// <summary>
    ///   Represents the primary key of the <c>Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable</c> table.
    /// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class XcmDetailTableKey : EntityKeyBase
	{	
		
		#region Variables
		
		private XcmDetailTableBase _entity;
		
        private int xcmDetail_Id;
		
		#endregion
	    
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <c>Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableKey</c> class.
		/// </summary>
		public XcmDetailTableKey(){}
		
		/// <summary>
		/// Initializes a new instance of the <c>Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableKey</c> class.
		/// </summary>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable"/> object.</param>
		public XcmDetailTableKey( XcmDetailTableBase entity )
		{
			// The entity reference is stored even when null, so a later XcmDetail_Id set has no
			// row to forward to.
			Entity = entity;
			if (entity != null)
			{
                // Copies the id once; later changes on the entity are not seen by this key.
                this.xcmDetail_Id = entity.XcmDetail_Id;
			}
		}	
		
		/// <summary>
		/// Initializes a new instance of the <c>Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableKey</c> class.
		/// </summary>
		public XcmDetailTableKey( int xcmDetail_Id )
		{			
            this.xcmDetail_Id = xcmDetail_Id;
		}
		
		/// <summary>
		/// Gets or sets a reference to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable"/> object.
		/// </summary>
		public XcmDetailTableBase Entity
		{
			set{ _entity = value; }
			get{ return _entity; }
		}
						
        /// <summary>
        /// Represents the property xcmDetail_Id.
        /// </summary>
        public int XcmDetail_Id
        {
            set
            {
    			// When a row is attached, its id is written first so the key and the row stay in
    			// step.
    			if(Entity != null)
    			{
                    Entity.XcmDetail_Id = value;
                }
                this.xcmDetail_Id = value;
            }
            get{ return xcmDetail_Id; }
        }
        #endregion
        
        #region Dictionary
        ///<summary>
        /// Loads a IDictionary object values into the current object.
        ///</summary>
        ///<paramref name="values"/> 
        public override void Load( IDictionary values )
        {
            if (values != null)
            {
                // A missing or null entry becomes 0 instead of raising an error; other values are
                // converted to Int32, e.g. the string "42" gives 42. Goes through the property so
                // an attached row is updated too.
                this.XcmDetail_Id = (values["XcmDetail_Id"] != null) ? (System.Int32)EntityUtil.ChangeType(values["XcmDetail_Id"], typeof(System.Int32)) : (int)0;               
            }
        }
        
        /// <summary>
        /// Converts the current object to a IDictionary object.
        /// </summary>
        public override System.Collections.IDictionary ToDictionary()
        {
            // Hashtable.Add throws on a duplicate key, but only one key is added here. The id is
            // boxed as an int.
            IDictionary copy = new Hashtable();
            copy.Add("XcmDetail_Id", XcmDetail_Id);            
            return copy;
        }
		#endregion
	    
		#region ToString
		/// <summary>
		/// Creates a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
            // The output ends with a newline, so several keys joined together print one per line.
            string fmt = "XcmDetail_Id: {0}";
            fmt += Environment.NewLine;
			return string.Format(fmt, XcmDetail_Id);
		}
		#endregion
	}	
	#endregion
}
