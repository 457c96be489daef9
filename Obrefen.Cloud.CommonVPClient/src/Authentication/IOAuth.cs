using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// OAuth sign-in provider
    /// </summary>
    public interface IOAuth
    {
        /// <summary>
        /// Key names in the returned dictionary are chosen by the implementation.
        /// </summary>
        Task<Dictionary<string, string>> GetTokens();

        void SignOut();
    }
}
