namespace Obrefen.MobilePrint.DCEPlugins.ParserInterfaces
{
    /// <summary>
    /// The factory for parsing processors. Each call creates a new processor.
    /// </summary>
    public interface IParserPlugin : IPluginBase
    {
        IParsingProcessor CreateProcessor();
    }
}
