using System.Xml.Schema;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class IPNetworkBase : ConfigSetBase, IIPNetworkBase
    {
        /// <summary>
        /// Persists only when _Changed is set; printers are written directly, everything else goes
        /// to the database.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
                if (IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB(this);
        }
    }
}
