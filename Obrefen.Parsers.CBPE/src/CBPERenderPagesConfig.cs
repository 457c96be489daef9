using System.Xml;

namespace Obrefen.Parsers.CBPE
{
    /// <summary>
    /// Renders every page of the document to PDF at RenderingResolution, using the font
    /// substitutions below.
    /// </summary>
    public class CBPERenderPagesConfig : CBPEConfig
    {
        public int RenderingResolution { get; set; }

        public override string GetCommandLineArgs(string configFile)
        {
            string result = "-input-file \"" + FileToProcess + "\"";
            result += " -rendering-directory \"" + OutputDirectory + "\"";
            result += " -config-file \"" + configFile + "\"";
            return result;
        }

        protected override void IncludeConfigInXml(XmlWriter writer)
        {
            WriteElement(writer, "render-pages");
            WriteElement(writer, "anonymization-scheme", "none");
            WriteElement(writer, "page-set", "*");
            WriteElement(writer, "keep-rendering-directory");
            WriteElement(writer, "rendering-device", "pdf");
            // The number is written without validation, so zero or a negative value goes to the
            // engine unchanged.
            WriteElement(writer, "rendering-resolution", RenderingResolution.ToString());
            WriteElement(writer, "requires-home", "false");
            WriteElement(writer, "accounting-mode", "none");
            WriteElement(writer, "retention-mode", "keep");

            // Each entry's name attribute is the requested font and its value is the replacement,
            // e.g. a request for Trebuchet gets Trebuchet MS.
            writer.WriteStartElement("substitute-font");
            writer.WriteAttributeString("type", "name-value-pair");
            WriteElement(writer, "element", "BookAntiqua", "Book Antiqua");
            WriteElement(writer, "element", "FuturaBk", "Century Gothic");
            WriteElement(writer, "element", "Trebuchet", "Trebuchet MS");
            WriteElement(writer, "element", "MonotypeCorsiva", "Monotype Corsiva");
            WriteElement(writer, "element", "CooperBlack", "Cooper Black");
            WriteElement(writer, "element", "BookmanOldStyle", "Bookman Old Style");
            WriteElement(writer, "element", "BrushScriptMT", "Brush Script MT Italic");
            WriteElement(writer, "element", "FranklinGothic", "Franklin Gothic Book");
            WriteElement(writer, "element", "FranklinGothic-Book", "Franklin Gothic Book");
            // The bold variant gets its own entry with a [force-style] prefix on the value, unlike
            // the plain FranklinGothic-Book entry above it.
            WriteElement(writer, "element", "FranklinGothic-Book,Bold", "[force-style]Franklin Gothic Book");
            writer.WriteEndElement();

        }
    }
}
