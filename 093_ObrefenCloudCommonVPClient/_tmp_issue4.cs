// TEMPORARY (to be removed): placeholder namespaces of issue 4's libraries until they build.
namespace Obrefen.MobilePrint.IPPLib { }
namespace Obrefen.Workplace.JobContentModifier { public interface ILogger { } }
namespace Obrefen.Workplace.IPP.Interfaces { public interface IIPPLogger { } }
namespace Obrefen.Parsers.Content { public class ContentParseResult { } }
