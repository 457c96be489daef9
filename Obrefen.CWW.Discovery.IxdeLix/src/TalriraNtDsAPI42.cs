using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{
#region TalriraNtDsAPI42

	/// <summary>
	/// Summary description for TalriraNtDsAPI42.
	/// </summary>
	public class TalriraNtDsAPI42 : TalriraNtDsAPI
	{
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public TalriraNtDsAPI42()
        {
            // The base constructor has already built and assigned its own implementation, which is
            // replaced here. Unlike the base, a configuration load failure is not caught and
            // escapes.
            if (TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus) { this.netDSObj = new ComPlus.TalriraNtDsAPI42(); }
            else { this.netDSObj = new NonComPlus.TalriraNtDsAPI42(); }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The Password property.
        /// </summary>
           public string Password
           {
               // The credentials are stored on the implementation object and used by its later
               // domain calls.
               get { return netDSObj.Password; }
               set { netDSObj.Password = value; }
           }

        /// <summary>
        /// The UserName property.
        /// </summary>
           public string UserName
           {
               get { return netDSObj.UserName; }
               set { netDSObj.UserName = value; }
           }
        #endregion

    }
	#endregion

}
