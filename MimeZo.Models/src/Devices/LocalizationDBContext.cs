using System.Xml.Serialization;
using MimeZo.Core;
using MimeZo.Internationalization;

namespace MimeZo.Models.Devices
{
    /// <summary>
    /// Empty context. The constructor does no work.
    /// </summary>
    public class LocalizationDBContext
    {
        public LocalizationDBContext()
        {
        }
    }
}
