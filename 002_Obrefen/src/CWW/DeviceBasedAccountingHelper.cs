using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Entities.DeviceBasedAccounting;
using MimeZo.SerializeFunctions;

namespace Obrefen.CWW
{
    public class DeviceBasedAccountingHelper
    {
        public DeviceBasedAccountingHelper()
        {}
    }
}
