using System;
using Obrefen.CWW.CWWLib.Objects.ConfigSet;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Device accounting configuration sets are not supported in this edition. Every member, TestMe
    /// included, throws on every call.
    /// </summary>
    class ConfigSetDeviceAccountingConfDB : BaseDB, IConfigSetDeviceAccountingConfDB
    {
        public ConfigSetDeviceAccountingConfDB(string Dsn) : base(Dsn)
        {
        }

        public void Add(ConfigSetDeviceAccountingConf configSet)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ConfigSetDeviceAccountingConf Get(int configSetId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool TestMe()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update(ConfigSetDeviceAccountingConf configSet)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
