/*
 * Declares an empty public helper class with only a parameterless constructor.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW
{
    public class DeviceBasedAccountingHelper
    {
        public DeviceBasedAccountingHelper()
        {}
    }
}
