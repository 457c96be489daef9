using System;

namespace Obrefen.CWW.CWWLib.DynamicSqlGenerator
{
    /// <summary>
    /// Marks a property for database mapping. AllowMultiple lets one property carry several of
    /// these attributes, so code that reads them has to cope with more than one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public class FieldInfoAttribute : Attribute
    {
        #region Declaration Section  

        //Denotes if a property is Primary key in the database (DBMapping purpose)
        private bool m_PrimaryKey;

        //Denotes a property should not be mapped to the database field (DBMapping purpose)
        private bool m_IgnoreProperty;

        //Denotes a property should be mapped to the database receiving column instead of the property name (DBMapping purpose)
        private string m_ColumnName;

        //Denotes a property should be mapped to the database enumeration instead of arbitrary method which is specific to CWW (DBMapping purpose)
        private string m_EnumerationName;

      

        #endregion Declaration Scetion

        #region Method Section

        #region Constructor


        //NOTE the Default constructor is the only that can be used. Specify the desired properties after invoking this constructor 
        public FieldInfoAttribute() {}

        #endregion


        #region Properties

        /// <summary>
        /// Denotes if a property is a primary key (used in case of a generic save routine for a class)
        /// (PrimaryKey property value is true or false).
        /// </summary>
        public bool PrimaryKey
        {
            // Defaults to false when not set.
            get { return m_PrimaryKey; }
            set { m_PrimaryKey = value; }
        }


        /// <summary>
        /// To denote a property should not be mapped to the database fields
        /// (IgnoreProperty could be true or false)
        /// </summary>
        public bool IgnoreProperty
        {
            // Defaults to false, so a property is mapped unless it is explicitly excluded.
            get { return m_IgnoreProperty; }
            set { m_IgnoreProperty = value; }
        }
        
        /// <summary>
        /// To denote ColumnMapping with a property name  field in the database
        /// </summary>
        public string ColumnName
        {
            // Null when not set; a reader of this attribute would then need to fall back to the
            // property name.
            get { return m_ColumnName; }
            set { m_ColumnName = value; }
        }

        /// <summary>
        /// To denote a data type mapping with a field in the database
        /// these enumerations are  spl. conditions depending on the method used
        /// </summary>
        public string EnumerationName
        {
            // Null when not set; the string is handed to whatever enumeration lookup reads this
            // attribute.
            get { return m_EnumerationName; }
            set { m_EnumerationName = value; }
        }
              #endregion Methods

        #endregion Method Section
    }
}
