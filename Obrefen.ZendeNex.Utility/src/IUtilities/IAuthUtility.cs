using System.Collections.Generic;
using System.Threading.Tasks;
using Obrefen.ZendeNex.Utility.DTOs.Auth;

namespace Obrefen.ZendeNex.Utility.IUtilities
{
    public interface IAuthUtility
    {
        /// <summary>
        /// To get bearer token
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="userName">username for authentication</param>
        /// <param name="password">password for authentication</param>
        /// <param name="grantType">default value Password unless otherwise specified, we will use the password flow</param>
        /// <param name="method">default value of 2, unless otherwise specified, we will use the password flow</param>
        /// <returns>token</returns>
        Task<TokenDto> GetBearerToken(string ipAddress, string userName, string password, string grantType = "password", string method = "2");

        /// <summary>
        /// update the user password (local login support and change password is just basicAuthLogin) to prevent getting locked out
        /// </summary>
        /// <param name="ipAddress">printer ip</param>
        /// <param name="userUpdate">AccountDto object</param>
        /// <param name="token">TokenDto object</param>
        /// <returns></returns>
        Task<AccountDto> UpdateUserPassword(string ipAddress, AccountDto userUpdate, TokenDto token);

        /// <summary>
        /// Get User
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="authDetails"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        Task<AccountDto> GetUser(string ipAddress, AuthDto authDetails, TokenDto token);

        /// <summary>
        /// These permission methods take AuthDto rather than a TokenDto, so they are expected to
        /// authenticate on their own.
        /// </summary>
        Task<PermissionDto> GetUserPermissionList(string ipAddress, AuthDto authDetails);
        Task<PermissionDto> GetAllUserPermissionList(string ipAddress, AuthDto authDetails, List<string> permission);
        /// <summary>
        /// With allow set to false the given permissions are presumably revoked instead of granted.
        /// </summary>
        Task<PermissionDto> UpdateUserPermissionList(string ipAddress, AuthDto authDetails, PermissionDto permissions, bool allow = true);
    }
}
