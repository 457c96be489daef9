using System.Collections.Generic;
using System.Linq;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Codes below 0x10 delimit attribute groups, 0x10 to 0x1F are out-of-band values, and 0x21 and
    /// above tag value types. Only the low byte of each code is written.
    /// </summary>
    public class Tags
    {
        private static readonly KeyValuePair<int, string>[] dictionaryByValue = new[]
                                                      {
                                                          new KeyValuePair<int, string>(0x01, "operation-attributes-tag"),
                                                          new KeyValuePair<int, string>(0x02, "job-attributes-tag"),
                                                          new KeyValuePair<int, string>(0x03, "end-of-attributes-tag"),
                                                          new KeyValuePair<int, string>(0x04, "printer-attributes-tag"),
                                                          new KeyValuePair<int, string>(0x05, "unsupported-attributes-tag"),
                                                          new KeyValuePair<int, string>(0x06, "subscription-attributes-tag"),
                                                          new KeyValuePair<int, string>(0x07, "event-notification-attributes-tag"),
                                                          new KeyValuePair<int, string>(0x08, "resource-attributes-tag"),
                                                          new KeyValuePair<int, string>(0x09, "document-attributes-tag"),
                                                          new KeyValuePair<int, string>(0x10, "unsupported"),
                                                          new KeyValuePair<int, string>(0x11, "default"),
                                                          new KeyValuePair<int, string>(0x12, "unknown"),
                                                          new KeyValuePair<int, string>(0x13, "no-value"),
                                                          new KeyValuePair<int, string>(0x15, "not-settable"),
                                                          new KeyValuePair<int, string>(0x16, "delete-attribute"),
                                                          new KeyValuePair<int, string>(0x17, "admin-define"),
                                                          new KeyValuePair<int, string>(0x21, "integer"),
                                                          new KeyValuePair<int, string>(0x22, "boolean"),
                                                          new KeyValuePair<int, string>(0x23, "enum"),
                                                          new KeyValuePair<int, string>(0x30, "octetString"),
                                                          new KeyValuePair<int, string>(0x31, "dateTime"),
                                                          new KeyValuePair<int, string>(0x32, "resolution"),
                                                          new KeyValuePair<int, string>(0x33, "rangeOfInteger"),
                                                          new KeyValuePair<int, string>(0x34, "begCollection"),
                                                          new KeyValuePair<int, string>(0x35, "textWithLanguage"),
                                                          new KeyValuePair<int, string>(0x36, "nameWithLanguage"),
                                                          new KeyValuePair<int, string>(0x37, "endCollection"),
                                                          new KeyValuePair<int, string>(0x41, "textWithoutLanguage"),
                                                          new KeyValuePair<int, string>(0x42, "nameWithoutLanguage"),
                                                          new KeyValuePair<int, string>(0x44, "keyword"),
                                                          new KeyValuePair<int, string>(0x45, "uri"),
                                                          new KeyValuePair<int, string>(0x46, "uriScheme"),
                                                          new KeyValuePair<int, string>(0x47, "charset"),
                                                          new KeyValuePair<int, string>(0x48, "naturalLanguage"),
                                                          new KeyValuePair<int, string>(0x49, "mimeMediaType"),
                                                          new KeyValuePair<int, string>(0x4A, "memberAttrName"),
                                                          new KeyValuePair<int, string>(0x7F, "extension")
                                                      };


        /// <summary>
        /// Returns a default pair, key 0 and value null, when no code matches. Callers receive 0
        /// rather than an exception.
        /// </summary>
        public static KeyValuePair<int, string> Lookup(int value)
        {
            return dictionaryByValue.FirstOrDefault(k => k.Key == value);
        }

        public static KeyValuePair<int, string> Lookup(string value)
        {
            // The name comparison ignores case, so "Keyword" finds the keyword entry.
            return dictionaryByValue.FirstOrDefault(k => string.Compare(k.Value, value, true) == 0);
        }
    }
}
