#define IGNORESTRINGS
using System;
using System.Text;
using System.Collections.Generic;
using System.Security;
using System.Reflection;
using MimeZo.SecurityProvider;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Maps enum values, by name or by number, to the CwwEnumFieldAttribute labels placed on their
    /// fields.
    /// </summary>
    public class CwwEnumHelper
    {
        public static string GetCwwEnumFieldAttributeString(string enumTypeName, string enumValue,
                                                            string langID, IGlobalSettings gs)
        {
            List<CwwEnumFieldAttribute> attrs = GetCwwEnumFieldAttributes(enumTypeName, enumValue);
            if (attrs == null || attrs.Count == 0)
            {
                // An enum field without the attribute yields an empty label, not an error.
                return String.Empty;
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                foreach (CwwEnumFieldAttribute attr in attrs)
                {
                    // Each attribute adds one localized entry followed by a comma, so two matching
                    // flags give "a,b," before the trailing comma is trimmed.
                    sb.AppendFormat("{0},", gs.LangObject.getAllStringsByEnumName(langID, attr.LocalizationEnum));
                }
                return sb.ToString().TrimEnd(',');
            }
        }

        public static List<CwwEnumFieldAttribute> GetCwwEnumFieldAttributes(string enumTypeName, string enumValue)
        {
            // The type name is escaped before lookup, and the lookup ignores case and returns null
            // instead of throwing when no type matches.
            Type enumType = Type.GetType(SecurityElement.Escape(SecurityCommon.Escape(enumTypeName)), false, true);
            if (enumType == null || !enumType.IsEnum)
            {
                throw new ArgumentException(String.Format("Error in CWWConstants.GetCwwEnumFieldAttribute(string, int): '{0}' not a valid enum type name", enumTypeName),
                                            "enumTypeName");
            }

            List<CwwEnumFieldAttribute> result = new List<CwwEnumFieldAttribute>();

            int enumValueInt;
            bool isInt = int.TryParse(enumValue, out enumValueInt);
            if (isInt)
            {
                FlagsAttribute[] atts = (FlagsAttribute[])enumType.GetCustomAttributes(typeof(FlagsAttribute), false);
                bool isFlags = (atts != null && atts.Length > 0);
                if (isFlags)
                {
                    Array enumValues = Enum.GetValues(enumType);
                    // Every value is unboxed as int, so a flags enum with a different underlying
                    // type will throw here.
                    foreach (int enumVal in enumValues)
                    {
                        // A field matches when all its bits are set, so for 5 the fields 1 and 4
                        // are both picked, and a composite field such as 3 is not. A zero-valued
                        // field never matches.
                        if (enumVal != 0 && (enumValueInt & enumVal) == enumVal)
                        {
                            CwwEnumFieldAttribute cwwEnumFieldAttr = GetCwwEnumFieldAttribute(enumType, enumVal);
                            if (cwwEnumFieldAttr != null)
                                result.Add(cwwEnumFieldAttr);
                        }
                    }
                }
                else
                {
                    CwwEnumFieldAttribute cwwEnumFieldAttr = GetCwwEnumFieldAttribute(enumType, enumValueInt);
                    if (cwwEnumFieldAttr != null)
                        result.Add(cwwEnumFieldAttr);
                }
            }
            else
            {
                // A non-numeric string is parsed as a field name without regard to case, and an
                // unknown name throws.
                enumValueInt = (int)Enum.Parse(enumType, enumValue, true);
                CwwEnumFieldAttribute cwwEnumFieldAttr = GetCwwEnumFieldAttribute(enumType, enumValueInt);
                if (cwwEnumFieldAttr != null)
                    result.Add(cwwEnumFieldAttr);
            }

            return result;
        }

        public static CwwEnumFieldAttribute GetCwwEnumFieldAttribute(Type enumType, int enumValue)
        {
            // Undefined numbers, including combinations on a non-flags enum, throw instead of
            // returning null.
            if (!Enum.IsDefined(enumType, enumValue))
            {
                throw new ArgumentException(String.Format("Error in CWWConstants.GetCwwEnumFieldAttribute: '{0}' not a valid enum value.", enumValue),
                                            "enumValue");
            }

            FieldInfo fieldInfo = enumType.GetField(Enum.GetName(enumType, enumValue));
            CwwEnumFieldAttribute[] cwwEnumFieldAttrib = (CwwEnumFieldAttribute [])fieldInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute), false);
            if (cwwEnumFieldAttrib != null && cwwEnumFieldAttrib.Length > 0)
            {
                // Only the first attribute on a field is used.
                return cwwEnumFieldAttrib[0];
            }
            return null;
        }
    }
}
