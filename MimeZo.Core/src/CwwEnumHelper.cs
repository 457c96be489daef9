using System;
using System.Collections.Generic;
using System.Linq;

namespace MimeZo.Core
{
    /// <summary>
    /// Attribute for identifying individual enum Fields
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CwwEnumFieldAttribute : Attribute
    {

        /// <summary>
        /// Summary Description for the Field.
        /// </summary>
        public string Description;

        /// <summary>
        /// localized enum name for the Field.
        /// </summary>
        public string LocalizationEnum;


        /// <summary>
        /// Constructs a new CwwEnumFieldAttribute.
        /// </summary>
        /// <param name="localizationEnum">Localization ENUM name for the Field</param>
        public CwwEnumFieldAttribute(string localizationEnum)
        {
            LocalizationEnum = localizationEnum;
        }
    }

    /// <summary>
    /// Resolves the localization attributes attached to enum fields, from a type name or from a
    /// Type.
    /// </summary>
    public class CwwEnumHelper
    {
        /// <summary>
        /// This method finds the CwwEnumFieldAttributes for an enum 
        /// given an enum type and value.
        /// </summary>
        /// <param name="enumTypeName">Name of the enum type.</param>
        /// <param name="enumValue">Value of the enum value.</param>
        /// <returns>A List of CwwEnumFieldAttribute</returns>
        public static List<CwwEnumFieldAttribute> GetCwwEnumFieldAttributes(string enumTypeName, string enumValue)
        {
            // Case-insensitive lookup that returns null rather than throwing, so unknown names
            // reach the ArgumentException below. The name must be resolvable by Type.GetType,
            // usually assembly-qualified.
            System.Type type = System.Type.GetType(enumTypeName, false, true);

            if (type == null || !type.IsEnum)
            {
                throw new ArgumentException(string.Format("Error in CWWConstants.GetCwwEnumFieldAttribute(string, int): '{0}' not a valid enum type name", enumTypeName), "enumTypeName");
            }

            List<CwwEnumFieldAttribute> list = new List<CwwEnumFieldAttribute>();

            int value;

            // Numeric strings may be flag combinations; anything else is treated as a single
            // member name.
            if (int.TryParse(enumValue, out value))
            {
                //Find out if we have Flags attribute on our enum, in which case its a COMBO.
                System.FlagsAttribute[] flagAttributes = (System.FlagsAttribute[])type.GetCustomAttributes(typeof(System.FlagsAttribute), false);

                if (flagAttributes != null && flagAttributes.Length > 0)
                {
                    //This is a bit.wise enumeration so we loop through
                    // the enum to find out if the value we're 
                    // working with contains a particular bit.

                    foreach (int bitValue in Enum.GetValues(type))
                    {
                        // Check if we have the current bit element in our list
                        if (bitValue != 0 && (value & bitValue) == bitValue)
                        {
                            CwwEnumFieldAttribute attribute = GetCwwEnumFieldAttribute(type, bitValue);

                            if (attribute != null)
                            {
                                list.Add(attribute);
                            }
                        } //if
                    }//foreach
                }
                else
                {
                    //This is not a bit. wise enumeration so just 
                    //find the enum field directly.
                    CwwEnumFieldAttribute attribute = GetCwwEnumFieldAttribute(type, value);
                    if (attribute != null)
                    {
                        list.Add(attribute);
                    }
                }
            }
            else
            {
                // Case-insensitive; an unknown name makes Enum.Parse throw.
                value = (int)System.Enum.Parse(type, enumValue, true);
                CwwEnumFieldAttribute attribute = GetCwwEnumFieldAttribute(type, value);

                if (attribute != null)
                {
                    list.Add(attribute);
                }
            }

            // Empty when no matching field carries a CwwEnumFieldAttribute.
            return list;
        }


        /// <summary>
        /// This method finds the CwwEnumFieldAttributes for an enum given an enum type and value.
        /// </summary>
        /// <param name="enumType">Type containing the enum.</param>
        /// <param name="enumValue">Value of the enum value to look up.</param>
        /// <returns>CwwEnumFieldAttribute for the enum.</returns>
        public static CwwEnumFieldAttribute GetCwwEnumFieldAttribute(System.Type enumType, int enumValue)
        {
            // If enum type does not contain enumValue defined, throw an exception
            if (!System.Enum.IsDefined(enumType, enumValue))
            {
                throw new System.ArgumentException(string.Format("Error in CWWConstants.GetCwwEnumFieldAttribute: '{0}' not a valid enum value.", enumValue), "enumValue");
            }

            // When several members share a value, GetName picks one, and only that field's
            // attribute is read.
            System.Reflection.FieldInfo fieldInfo = enumType.GetField(System.Enum.GetName(enumType, enumValue));

            // Get An Array of CwwEnumFieldAttribute from the enum field
            CwwEnumFieldAttribute[] customAttributes = (CwwEnumFieldAttribute[])fieldInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute), false);

            // If found, return CwwEnumFieldAttribute
            if (customAttributes != null && customAttributes.Length > 0)
            {
                // The attribute does not allow multiple uses, so at most one is present.
                return customAttributes[0];
            }

            // If not found, return null
            return null;
        }
    }
}
