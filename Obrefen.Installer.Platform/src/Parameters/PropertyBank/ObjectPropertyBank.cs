using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Obrefen.Installer.Platform.Parameters.PropertyBank
{
    /// <summary>
    /// Exposes the public instance fields and properties of one object by name through reflection.
    /// </summary>
    public class ObjectPropertyBank : IPropertyBank<string, object>
    {
        private object obj;

        public ObjectPropertyBank(object obj)
        {
            this.obj = obj;
        }

        public object GetValue(string propertyName)
        {
            foreach (var member in GetPropertiesAndFields())
            {
                // Names are matched case-sensitively. Fields come before properties, so the first
                // match is returned.
                if (member.Name == propertyName)
                {
                    if (member.MemberType == MemberTypes.Property)
                    {
                        // Indexed properties throw here, since no index arguments are given.
                        return (member as PropertyInfo).GetValue(obj, null);
                    }
                    if (member.MemberType == MemberTypes.Field)
                    {
                        return (member as FieldInfo).GetValue(obj);
                    }
                }
            }
            // An unknown name throws, unlike XmlParametersFile, which returns null.
            throw new Exception("GetValue error: property name [" + propertyName + "] not found in object property bank.");
        }

        public void SetValue(string propertyName, object propertyValue)
        {
            foreach (var member in GetPropertiesAndFields())
            {
                if (member.Name == propertyName)
                {
                    if (member.MemberType == MemberTypes.Property)
                    {
                        (member as PropertyInfo).SetValue(obj, propertyValue, null);
                        return;
                    }
                    if (member.MemberType == MemberTypes.Field)
                    {
                        (member as FieldInfo).SetValue(obj, propertyValue);
                        return;
                    }
                }
            }
            throw new Exception("SetValue error: property name [" + propertyName + "] not found in object property bank.");
        }

        /// <summary>
        /// Gets all the properties and fields in the object.
        /// </summary>
        /// <returns></returns>
        private IEnumerable<MemberInfo> GetPropertiesAndFields()
        {
            // Uses the runtime type, so members added by subclasses are found; a null obj throws.
            return obj.GetType().GetFields().Cast<MemberInfo>().Concat(obj.GetType().GetProperties().Cast<MemberInfo>());
        }
    }
}
