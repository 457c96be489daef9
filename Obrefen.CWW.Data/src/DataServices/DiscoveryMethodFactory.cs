using Obrefen.CWW.Data.DataContext;

namespace Obrefen.CWW.Data.DataServices
{
    /// <summary>
    /// Selects the implementation by platform and SQL support.
    /// </summary>
    public class DiscoveryMethodFactory
    {
        /// <summary>
        /// returns Discovery IDiscoveryMethod instance
        /// </summary>
        /// <param name="IsSQLSupport">can be True Or False. True - EIP Platform, False - XDA Platform </param>
        /// <returns>EIP - IDiscoveryMethod object reference or else XDA - IDiscoveryMethod object reference </returns>
        public static IDiscoveryMethod GetInstance(bool IsSQLSupport)
        {
            // DiscoveryMethodXDA is returned only on EIP with IsSQLSupport false. Every other case
            // gets the SQL implementation.
            if (ApplicationEntitlement.GetPlatformFamilyType() == FamilyType.DSC)
                if (IsSQLSupport)
                    return new DiscoveryMethod();
                else
                    return new DiscoveryMethodXDA();
            else
                return new DiscoveryMethod();
        }
    }
}
