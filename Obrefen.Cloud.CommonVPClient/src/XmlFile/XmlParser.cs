using System;
using System.Linq;
using System.Xml.Linq;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    public class XmlParser
    {
        private XElement _xElement;

        public XmlParser(XElement xElement)
        {
            _xElement = xElement;
        }

        /// <summary>
        /// For each getter, a missing element gives the type's default, which is null for the
        /// nullable ones. Only direct children are searched, and only the first match is used.
        /// </summary>
        public string GetString(string elementName)
        {
            return GetElementValue(elementName, (val) =>
            {
                return val;
            });
        }

        public int? GetInteger(string elementName)
        {
            return GetElementValue<int?>(elementName, (val) =>
            {
                // A present but non-numeric or out-of-range value throws rather than returning
                // null.
                return int.Parse(val);
            });
        }

        public long? GetLong(string elementName)
        {
            return GetElementValue<long?>(elementName, (val) =>
            {
                return long.Parse(val);
            });
        }

        public DateTime? GetDateTime(string elementName)
        {
            DateTime? utc = null;

            // Assumes the string is a universal time.

            var time = GetElementValue<DateTime?>(
                elementName,
                (val) =>
                {
                    // Uses the current culture to parse the value, and an unparseable value
                    // throws.
                    return Convert.ToDateTime(val);
                });

            if (time.HasValue)
            {
                if (time.Value.Kind == DateTimeKind.Local)
                {
            
                    // Convert local to "UTC time".
                    utc = time.Value.ToUniversalTime();
                }
                else
                {
                    // Convert unsepecified to "UTC time"
                    utc = new DateTime(time.Value.Ticks, DateTimeKind.Utc);
                }
            }

            return utc;

        }

        private T GetElementValue<T>(string elementName, Func<string, T> action)
        {
            T value = default(T);
            var element = _xElement.Elements().FirstOrDefault(e => e.Name == elementName);
            if (element != null)
            {
                value = action(element.Value);
            }
            return value;
        }
    }
}
