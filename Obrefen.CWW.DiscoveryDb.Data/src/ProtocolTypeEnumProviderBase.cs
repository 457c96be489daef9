#region

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
    /// <summary>
    ///     Abstract Class ProtocolTypeEnumProviderBase provides the base Data Access Logic Tier
    /// </summary>
    public abstract class ProtocolTypeEnumProviderBase : ProtocolTypeEnumProviderBaseCore
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of ProtocolTypeEnumProviderBase class.
        /// </summary>
        protected ProtocolTypeEnumProviderBase()
        {
        }

        #endregion
    }
}
