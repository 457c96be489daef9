using System;
using System.Collections;
using System.Reflection;

namespace Obrefen.CWW.CWWLib.DynamicSqlGenerator
{
     /// <summary>
     /// Base for objects whose properties are copied by reflection; the usage mode starts as
     /// forDeviceReadOnly.
     /// </summary>
     [Serializable()]
    public abstract class SerializableObject
    {
        #region Declaration Section
        
        // indicates how this class' data is used.  Because this  class is used for a variety of things, getting/setting 
        // from DB from/to Web Form, from/to Device, etc. We want to ignore certain values depending in which
        // mode the class operates.

        private classUses m_ClassUses = classUses.forDeviceReadOnly;
        #endregion

        #region Internal Methods and Virtual Method Overrides

		/// <summary>
		/// Constructor
		/// </summary>
		protected SerializableObject() { }
        /// <summary>
        /// Each subclass has to turn a stored value into its enumeration according to typeName.
        /// </summary>
        internal abstract object GetEnumeratedValue( string typeName, object val );
        internal virtual string MapClassNameWithTableName() { return GetType().Name; }
        internal virtual string MapPropertyNameWithColumn(string propertyName) { return propertyName; }
        /// <summary>
        /// The default returns null rather than an empty list, so callers must check for null.
        /// </summary>
        internal virtual System.Collections.ArrayList GetPropertiesToIgnore() { return null;  }

        internal classUses UsesOfClass
        {
            get{return(m_ClassUses);}
            set{m_ClassUses = value;}
        }

        #endregion Interanl Methods and Virtual Method Overrides

     

        #region Methods related to data transformation from one instance of a class to
        // another instance of the same class if the method CopyTo is not overriden.
        // This method is used when we need to copy the value of properties from one
        // instance of a class to other.  

        private static System.Reflection.PropertyInfo  GetDestPropertyInfoObject(System.Reflection.PropertyInfo [] destList,
                                                                                       System.Reflection.PropertyInfo  srcPropInfo)
        {
            // Matching is by exact, case-sensitive name only; the property types are never
            // compared.
            System.Reflection.PropertyInfo  retPropInfo = null;
            foreach(System.Reflection.PropertyInfo  thisPropInfo in destList)
            {
                if (thisPropInfo.Name.Equals(srcPropInfo.Name))
                {
                    retPropInfo = thisPropInfo;
                    break;
                }
            }
            return retPropInfo;
        }
        /// <summary>
        /// Copies every writable public property of this object onto the destination by name.
        /// Reading is not checked, so a write-only property throws here.
        /// </summary>
        public virtual void CopyTo(SerializableObject destinationOBj)
        {
            System.Reflection.PropertyInfo [] srcfieldNames = this.GetType().GetProperties();
            // The destination can be a different subclass; properties are matched only by name,
            // not by declaring type.
            System.Reflection.PropertyInfo[] destfieldNames = destinationOBj.GetType().GetProperties();
            foreach(System.Reflection.PropertyInfo srcInfo in srcfieldNames)
            {
                if ( srcInfo.CanWrite )
                {
                    // Returns null when the destination has no property with that name, in which
                    // case the property is skipped.
                    System.Reflection.PropertyInfo  destInfo = GetDestPropertyInfoObject(destfieldNames,srcInfo);
                    if (destInfo == null) continue;
                    object val = srcInfo.GetValue(this,null);
                    // Throws if the value's type does not fit the destination property or the
                    // destination property has no setter. Properties already copied stay copied,
                    // because nothing is rolled back.
                    destInfo.SetValue(destinationOBj,val,null);
                }
            }
         }
        #endregion Methods related to data transformation from one instance of a class to
    }
}
