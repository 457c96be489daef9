using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;
using CaldaNex.Utilities;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace CaldaNex.Process
{
    /// <summary>
    /// Empty subclasses; only the type itself identifies which command was sent.
    /// </summary>
    public class ExportSettingToXSMClass : CommandType
    { }

    public class ImportSettingFromXSMClass : CommandType
    { }

    public class RequestRegistrationClass : CommandType
    { }
}
