using System.ComponentModel;
using System.Reflection;
using System.Web.Mvc;

namespace MimeZo.Models
{
    public static class EnumerationHelper
    {
        public static string Description<TEnum>(this TEnum enumObject)
        {
            // ToString of a combined or undefined value finds no member, so its name or number
            // text is returned unchanged.
            var fieldInfo = enumObject.GetType().GetMember(enumObject.ToString());

            if (fieldInfo != null && fieldInfo.Length > 0)
            {
                var attribs = (DescriptionAttribute[])fieldInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attribs.Length > 0)
                {
                    return attribs[0].Description;
                }
            }

            return enumObject.ToString();
        }
    }
}
