using Obrefen.CWW.Discovery.ConfigSet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI.WebControls;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    public class ConfigSetUtils
    {
        /// <summary>
        /// Builds one item per enum member. The item value is the member's underlying number as a
        /// string, for example "3", and the item text is the localized name when the member carries
        /// CwwEnumFieldAttribute, or the raw member name otherwise.
        /// </summary>
        public static System.Collections.Generic.List<ListItem> CreateLocalizedDropDownFromEnum<T>(string strLang)
        {
            Array values = Enum.GetValues(typeof(T));
            List<ListItem> items = new List<ListItem>();
            Type attrType = typeof(CwwEnumFieldAttribute);
            LanguageDictionary ldObject = GlobalSettings.getInstance().LangObject;
            
            foreach (Enum value in values)
            {
                // Looking up a field by ToString fails with a null FieldInfo for values that
                // combine flags or are undefined; Enum.GetValues only yields defined members.
                FieldInfo fi = value.GetType().GetField(value.ToString());
                CwwEnumFieldAttribute attr = (CwwEnumFieldAttribute)fi.GetCustomAttributes(attrType, false).FirstOrDefault();
                
                if (attr == null)
                {
                    // GetRawConstantValue gives the underlying number rather than the member name,
                    // so the posted value can be parsed straight back to the enum.
                    items.Add(new ListItem(fi.Name, fi.GetRawConstantValue().ToString()));
                }
                else
                {
                    items.Add(new ListItem(ldObject.getString(strLang,attr.LocalizationEnum), fi.GetRawConstantValue().ToString()));
                }
            }
            
            return items;
        }

        /// <summary>
        /// Returns the localized label for a single value, or the enum's own name when the member
        /// has no CwwEnumFieldAttribute.
        /// </summary>
        public static string GetLocalizationEnumValue(System.Enum value, string strLang)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            CwwEnumFieldAttribute attribute = (CwwEnumFieldAttribute)Attribute.GetCustomAttribute(fi, typeof(CwwEnumFieldAttribute)) as CwwEnumFieldAttribute;
            LanguageDictionary ldObject = GlobalSettings.getInstance().LangObject;

            if (attribute == null)
            {
                return value.ToString();
            }
            else
            {
                return ldObject.getString(strLang, attribute.LocalizationEnum);
            }
        }
    }
}
