/*
 * Static helpers for the business layer: a reflection-based property copy that turns data-layer
 * records into entities, e-mail address checks built on two regular expressions, and XML
 * serialization to a string. ValidateEMailAddress normalises its input and passes the bare address
 * to IsValidEmailAddress. That method first rejects any character outside the allowed ranges and
 * only then applies the address pattern. None of the methods keep state between calls.
 */
using System;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;

namespace Obrefen.DeviceManagement.Business
{
    public class BusinessManager
    {
        /// <summary>
        /// EMAIL_ADDRESS_REGULAR_EXPRESSION
        /// </summary>
        public const string EMAIL_ADDRESS_REGULAR_EXPRESSION = @"^([\w-\.'+]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
        /// <summary>
        /// NON_LATIN_REGULAR_EXPRESSION
        /// </summary>
        public const string NON_LATIN_REGULAR_EXPRESSION = @"[^\x09\x0A\x0D\x20-\x7F\xC0-\xFF]";

        /// <summary>
        /// Copies every property of T that has both a getter and a setter, reading from source and
        /// writing to dest. Properties come from the static type T, so when T is an interface only
        /// that interface's properties are copied. Read-only or write-only properties on dest are
        /// left untouched.
        /// </summary>
        public static void CopyPropertiesTo<T>(T source, T dest)
        {
            var plist =
                from prop in typeof(T).GetProperties()
                where prop.CanRead && prop.CanWrite
                select prop;

            foreach (PropertyInfo prop in plist)
                prop.SetValue(dest, prop.GetValue(source, null), null);
        }

        public static bool ValidateEMailAddress(string strAddressToValidate)
        {
            if (strAddressToValidate == null || strAddressToValidate.Length == 0)
            {
                return false;
            }
            strAddressToValidate = strAddressToValidate.ToLower();
            if (!strAddressToValidate.StartsWith("mailto:"))
            {
                strAddressToValidate = "mailto:" + strAddressToValidate;
            }
            return IsValidEmailAddress(strAddressToValidate.Substring(7, strAddressToValidate.Length - 7));
        }

        public static bool IsValidEmailAddress(string strAddressToValidate)
        {
            if (strAddressToValidate == null || strAddressToValidate.Length <= 0)
            {
                return false;
            }
            // Any character outside tab, line feed, carriage return, 0x20–0x7F and 0xC0–0xFF makes
            // the address invalid before the full pattern is tried.
            Regex nonLatinTest = new Regex(NON_LATIN_REGULAR_EXPRESSION);
            if (nonLatinTest.IsMatch(strAddressToValidate))
            {
                return false;
            }
            else
            {
                Regex rValidateAddress = new Regex(EMAIL_ADDRESS_REGULAR_EXPRESSION);
                return rValidateAddress.IsMatch(strAddressToValidate);
            }

        }


        /// <summary>
        /// This function serializes an object to XML using an XmlSerializer
        /// and properly manages the conversion to utf-16 for .Net
        /// </summary>
        public static string SerializeObject(object obj, Type type)
        {
            // Unicode encoding matches the UTF-16 text the StringBuilder holds, and omitting the
            // declaration leaves only the element markup in the result.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.Unicode;
            settings.OmitXmlDeclaration = true;
            StringBuilder strbuild = new StringBuilder();
            XmlSerializer ser = new XmlSerializer(type);
            XmlWriter writer = XmlWriter.Create(strbuild, settings);
            ser.Serialize(writer, obj);
            // Flush and Close must run before ToString, or buffered output may be missing from the
            // returned string.
            writer.Flush();
            writer.Close();
            return strbuild.ToString();
        }
    }
}
