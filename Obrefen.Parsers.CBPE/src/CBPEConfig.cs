using System;
using System.Xml;

namespace Obrefen.Parsers.CBPE
{
    /// <summary>
    /// Base for engine setups: a subclass writes its elements into the config file, and
    /// GetCommandLineArgs points the engine at that file.
    /// </summary>
    public abstract class CBPEConfig
    {
        public string FileToProcess { get; set; }
        public string OutputDirectory { get; set; }
        public string WorkingDirectory { get; set; }
        public bool RunAsync { get; set; }

        /// <summary>
        /// Writes the XML without a declaration, wrapped in a single CbpeFrameworkConfiguration
        /// root; an existing file is overwritten.
        /// </summary>
        public void WriteToFile(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            XmlWriter writer = XmlWriter.Create(fileName, settings);
            try
            {
                writer.WriteStartElement("CbpeFrameworkConfiguration");
                IncludeConfigInXml(writer);
                writer.WriteEndElement();
            }
            finally
            {
                // Flush and Close also run on exceptions, so the file handle is released even if
                // the XML is left incomplete.
                writer.Flush();
                writer.Close();
            }
        }

        protected abstract void IncludeConfigInXml(XmlWriter writer);
        public abstract string GetCommandLineArgs(string configFile);

        /// <summary>
        /// A null or empty value or name leaves out that attribute, so WriteElement(writer,
        /// "keep-rendering-directory") produces a bare flag element.
        /// </summary>
        protected void WriteElement(XmlWriter writer, string elementName, string value = null, string name = null)
        {
            writer.WriteStartElement(elementName);
            if (!String.IsNullOrEmpty(name))
            {
                writer.WriteAttributeString("name", name);
            }
            if (!String.IsNullOrEmpty(value))
            {
                writer.WriteAttributeString("value", value);
            }
            writer.WriteEndElement();
        }
    }
}
