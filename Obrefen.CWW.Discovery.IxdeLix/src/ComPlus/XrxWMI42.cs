using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    ///   <para>The XrxWMI42 ComPlus Class.</para>
    ///   Provides WMI abilities.
    ///</summary>
    public class TalriraWMI42 : TalriraWMI
    {
        /// <summary>
        /// The base constructor first builds a NonComPlus.XrxWMI. This assignment replaces it with
        /// the WMI42 variant, which connects using the IP-address scope.
        /// </summary>
        public TalriraWMI42()
        {
            this.wmiObj = new NonComPlus.TalriraWMI42();
        }
    }
}
