/*
 * Implements IJbaDeviceDefaultSettingsDB on top of BaseDB, handing the data source name given to
 * the constructor to the base class.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data.Common;
    using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;

    internal class JbaDeviceDefaultSettingsDB : BaseDB, IJbaDeviceDefaultSettingsDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public JbaDeviceDefaultSettingsDB(String Dsn)
            : base(Dsn)
        {
        }

        public JbaDeviceSettings Get()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Update(JbaDeviceSettings defaultSettings)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
