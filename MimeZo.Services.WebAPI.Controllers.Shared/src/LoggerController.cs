using System;
using Microsoft.AspNetCore.Mvc;
using Obrefen.XDM.Logger;
using Obrefen.XDM.Logger.Interface;

namespace MimeZo.Services.WebAPI.Controllers.Shared
{
    /// <summary>
    /// Writes the clients' log messages (LoggingServiceClient: the message is the request's body)
    /// through the logger of the type they name ("text": a file under the common application data
    /// folder at filePath; "eventviewer": the event log).
    /// </summary>
    [Route("[controller]")]
    public class LoggerController : Controller
    {
        [HttpPost("LogMessage")]
        public IActionResult LogMessage([FromQuery] string type, [FromQuery] string level, [FromQuery] string source, [FromQuery] int eventLogType, [FromQuery] string filePath, [FromBody] string message)
        {
            ILoggerManager logger = XDMLoggerFactory.CreateLogger(type, source, eventLogType);
            logger.CreateInstance(level, source, eventLogType, filePath);
            switch ((level ?? "").ToLowerInvariant())
            {
                case "error":
                    logger.LogError(message);
                    break;
                case "warn":
                case "warning":
                    logger.LogWarning(message);
                    break;
                case "debug":
                    logger.LogDebug(message);
                    break;
                default:
                    logger.LogInformation(message);
                    break;
            }
            return Ok();
        }
    }
}
