using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib
{
    public class CardReader
    {
        /// <summary>
        /// Failures from the caught exception types are logged and give back an empty
        /// peripheralsInfo rather than throwing; other exceptions still propagate.
        /// </summary>
        public peripheralsInfo DeserialzeCardReader (string hwInfo)
        {
            var peripheralsList_ = new peripheralsInfo();
            try
            {
                var strSchemaFolder = "";

                using (new StringReader(hwInfo))
                {
                    XmlParserContext context = new XmlParserContext(null, null, "", XmlSpace.None);
                    // The string is parsed as an XML fragment, and a null resolver stops external
                    // references from being fetched during parsing.
                    var reader = new XmlValidatingReader(hwInfo, XmlNodeType.Element, context) { XmlResolver = null, ValidationType = ValidationType.Schema };

                    // The schema is looked up next to the executing assembly, with escaped
                    // characters in the code base path decoded first.
                    var directoryName = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));
                    // With no directory the schema is never added, so validation only reports
                    // warnings that no matching schema was found.
                    if (directoryName.Length > 0)
                    {                        
                        reader.Schemas.Add(strSchemaFolder, Path.Combine(directoryName, "PeripheralsInfoSchema.xsd"));
                    }

                    // Validation problems go to this handler instead of throwing, so invalid input
                    // is still deserialized and only logged.
                    reader.ValidationEventHandler += ValidationEventHandle;

                    peripheralsList_ = (peripheralsInfo)(new XmlSerializer(typeof(peripheralsInfo)).Deserialize(reader));

                    reader.Close();
                }
            }
            catch (InvalidOperationException invalidOperationException)
            {
                ErrorLog.getInstance().logError(invalidOperationException.Message);
            }
            catch (ArgumentException argumentException)
            {
                ErrorLog.getInstance().logError(argumentException.Message);
            }
            catch (XmlException exception)
            {
                ErrorLog.getInstance().logError(exception.Message);
            }
            catch (PathTooLongException exception)
            {
                ErrorLog.getInstance().logError(exception.Message);
            }
            catch (UriFormatException exception)
            {
                ErrorLog.getInstance().logError(exception.Message);
            }

            return peripheralsList_;
        }

        private void ValidationEventHandle(object sender, ValidationEventArgs args)
        {
            // Warnings are logged as missing schema, and any other severity is logged as a
            // validation error.
            if (args.Severity == XmlSeverityType.Warning)
                ErrorLog.getInstance().logInfo(" Matching schema not found.  No validation occurred." + args.Message);
            else
                ErrorLog.getInstance().logWarning(" Validation error:" + args.Message);
        }
    }
}
