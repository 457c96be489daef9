/*
 * Talks to a device's REST API on behalf of a user. It gets a bearer token through a form-encoded
 * password grant, then reads user details, reads permission lists, changes a password or rewrites
 * a permission list. Every method turns failures into a result DTO with IsSuccess false and either
 * an ErrorMessage or the caught Exception, so callers check flags instead of catching.
 * GetBearerToken feeds the rest: GetUser and UpdateUserPassword take its result as an argument,
 * while the permission methods call it themselves. All requests share one static HttpClient whose
 * default Authorization header is overwritten before each authorized call, and most calls retry
 * once over https when the first attempt throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obrefen.ZendeNex.Utility.DTOs.Auth;
using Obrefen.ZendeNex.Utility.Helpers;
using Obrefen.ZendeNex.Utility.IUtilities;

namespace Obrefen.ZendeNex.Utility.Utilities
{
    /// <summary>
    /// Log.LogData calls pass a System.Diagnostics EventLogEntryType to mark each entry's severity,
    /// while LogInfo is used for the informational trace of each request.
    /// </summary>
    public class AuthUtility : SedonaInfoLog, IAuthUtility
    {
        /// <summary>
        /// HTTP Client
        /// </summary>
        private static HttpClient _client;
        /// <summary>
        /// Kept only so the constructor can obtain _client from it.
        /// </summary>
        private readonly IHttpClientUtility _httpClientUtility;

        /// <summary>
        /// Each new instance replaces the static _client, so every instance shares whichever client
        /// was created last, together with its default request headers.
        /// </summary>
        public AuthUtility()
        {
            _httpClientUtility = new HttpClientUtility();
            _client = _httpClientUtility.GetHttpClient();
        }
        #region Public Methods

        /// <summary>
        /// Gets the bearer token.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns>Returns bearer token.</returns>
        public async Task<TokenDto> GetBearerToken(string ipAddress, string userName, string password,
            string grantType = "password", string method = "2")
        {
            LogInfo("Request recevied at GetBearerToken() method of AuthUtility.");

            TokenDto token = null;
            try
            {
                // Any failure below, including network errors and JSON that cannot be parsed,
                // lands in the catch and comes back as a TokenDto carrying the Exception instead
                // of propagating.
                var endPoint = Helper.GetBearerTokenEndPoint(ipAddress);
                LogInfo($"Generated endpoint for getting bearer token. EndPoint:{endPoint}.");

                // Sent as form-urlencoded fields; grantType and method fall back to "password" and
                // "2" when callers omit them.
                var data = new[]
                {
                    new KeyValuePair<string, string>("grant_type", grantType),
                    new KeyValuePair<string, string>("method", method),
                    new KeyValuePair<string, string>("username", userName),
                    new KeyValuePair<string, string>("password", password)
                };

                // https://stackoverflow.com/questions/51217009/api-call-suddenly-giving-error-could-not-create-ssl-tls-secure-channel-policy
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // The protocol flags above are process-wide and OR-ed in, so protocols already
                // enabled stay enabled; they are set before the post so this connection can use
                // them.
                LogInfo("Invoking Brivotix api for getting bearer token.");
                var response = await _client.PostAsync(endPoint, new FormUrlEncodedContent(data));
                    
                // Only a success status leads to parsing; any other status yields IsNoResponse
                // true with a fixed message and no Exception.
                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    // Access_Token in the parsed DTO is the value the other methods send as the
                    // Bearer credential.
                    token = JsonConvert.DeserializeObject<TokenDto>(result);
                    token.IsSuccess = true;

                    LogInfo("Token received successfully from Brivotix Api.");
                }
                else
                {
                    Log.LogData("Failed to get token from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error);
                    return new TokenDto { IsSuccess = false, ErrorMessage = "Failed to get token from Brivotix Api.", IsNoResponse = true };
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return new TokenDto { IsSuccess = false, Exception = ex };
            }

            return token;
        }

        /// <summary>
        /// Updates the user password.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns>AccountDto.</returns>
        public async Task<AccountDto> UpdateUserPassword(string ipAddress, AccountDto userUpdate, TokenDto token)
        {
            LogInfo("Request received at UpdateUser of AuthUtility.");
            AccountDto user = null;
            try
            {
                // A null userUpdate is rejected before any request; token is read without a null
                // check from here on, so callers must pass a non-null TokenDto.
                if (userUpdate != null)
                {

                    // This detail endpoint is only logged; the PUT below goes to the update
                    // endpoint built from userUpdate.Id.
                    var endPoint = Helper.GetUserDetailEndPoint(ipAddress);
                    LogInfo($"Generated endpoint for getting user detail. EndPoint{endPoint}");

                    if (token.IsSuccess)
                    {
                        Log.LogData("Recevied token from GetBearerToken", System.Diagnostics.EventLogEntryType.Information);

                        // Setting the header on DefaultRequestHeaders makes it apply to every
                        // later request through the shared client until another method replaces
                        // it.
                        _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.Access_Token);

                        // JsonConvert.ToString produces a quoted, escaped JSON string, so a
                        // password of a"b yields {"password":"a\"b"}; a null password is sent as
                        // an empty string.
                        var updatedUser="{\"password\":" + JsonConvert.ToString(userUpdate?.Password ?? string.Empty) + "}";

                        var content = new StringContent(updatedUser, Encoding.UTF8, "application/json");

                        endPoint = Helper.UpdateUserDetailEndPoint(ipAddress,userUpdate?.Id);

                        LogInfo($"Generated endpoint for updating user detail. EndPoint{endPoint}");

                        LogInfo("Invoking Brivotix api for updating user detail.");
                        HttpResponseMessage result;

                        try
                        {
                            result = await _client.PutAsync(endPoint,content);
                        }
                        catch (Exception ex)
                        {
                            Log.LogData("UpdateUser Http Request failed.Trying to reconnect with HTTPS " + Convert.ToString(ex.InnerException?.Message), System.Diagnostics.EventLogEntryType.Warning);
                            // The retry is given a fresh StringContent instead of reusing the
                            // content passed to the failed call.
                            result = await _client.PutAsync(endPoint.Replace("http:","https:"), new StringContent(updatedUser, Encoding.UTF8, "application/json"));
                        }

                        // The body is read before the status check so that a failure response can
                        // be copied into the log and the ErrorMessage.
                        var resultString = await result.Content.ReadAsStringAsync();

                        if (result.IsSuccessStatusCode)
                        {
                            // A successful response body is parsed as the updated account and
                            // returned directly.
                            user = JsonConvert.DeserializeObject<AccountDto>(resultString);
                            user.IsSuccess = true;
                            LogInfo($"Userdetail got updated successfully on device:{ipAddress}. Response:" + resultString);
                            return user;
                        }
                        else
                        {
                            Log.LogData($"Failed to update user detail on device:{ipAddress}. Response:{resultString}", System.Diagnostics.EventLogEntryType.Error);
                            return new AccountDto { IsSuccess = false,ErrorMessage = $"Failed to update user detail on device:{ipAddress}. Response:{resultString}" };
                        }
                    }
                    else
                    {
                        // A token that failed with an exception is rethrown wrapped, so the outer
                        // catch logs it and returns it in Exception; a token that failed on status
                        // alone yields a plain error result.
                        if (token.Exception != null)
                        {
                            throw new Exception(token.Exception.Message, token.Exception);
                        }

                        Log.LogData("Failed to get token from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error);
                        return new AccountDto { IsSuccess = false, ErrorMessage = "Failed to get token from Brivotix Api." };
                    }
                }
                else
                {
                    Log.LogData($"Invalid user detail.UserDetail:{userUpdate}", System.Diagnostics.EventLogEntryType.Error);
                    return new AccountDto { IsSuccess = false, ErrorMessage = "Invalid user detail." };
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return new AccountDto { IsSuccess = false, Exception = ex };
            }
        }

        /// <summary>
        /// Reads the device's user list with a caller-supplied token and returns the entry whose
        /// UserName matches authDetails.UserName.
        /// </summary>
        public async Task<AccountDto> GetUser(string ipAddress, AuthDto authDetails, TokenDto token)
        {
            LogInfo("Request received at GetUser of AuthUtility.");
            AccountDto user = null;
            try
            {
                var endPoint = Helper.GetUserDetailEndPoint(ipAddress);
                LogInfo($"Generated endpoint for getting user detail.EndPoint:{endPoint}");

                // Unlike UpdateUserPassword, a null token is accepted here and handled the same
                // way as a failed one.
                if (token != null && token.IsSuccess)
                {
                    LogInfo("Recevied token from GetBearerToken");

                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.Access_Token);

                    LogInfo("Invoking Brivotix api for getting user detail.");

                    HttpResponseMessage result;

                    // Same single https retry as the other calls: a thrown GetAsync is repeated
                    // with http: replaced by https:.
                    try
                    {
                        result = await _client.GetAsync(endPoint);
                    }
                    catch (Exception ex)
                    {
                        Log.LogData("GetUser Http Request failed.Trying to reconnect with HTTPS " + Convert.ToString(ex.InnerException?.Message), System.Diagnostics.EventLogEntryType.Warning);
                        result = await _client.GetAsync(endPoint.Replace("http:", "https:"));
                    }

                    var resultString = await result.Content.ReadAsStringAsync();

                    if (result.IsSuccessStatusCode)
                    {
                        // The endpoint is expected to return a JSON array of accounts; an empty or
                        // null array leaves user null, and that null is returned after the success
                        // log.
                        var users = JsonConvert.DeserializeObject<List<AccountDto>>(resultString);
                        if (users != null && users.Any())
                        {
                            // String == is ordinal and case-sensitive, so "Admin" does not match
                            // "admin"; a null authDetails compares each UserName against null.
                            user = users.FirstOrDefault(usr => usr.UserName == authDetails?.UserName);
                            user.IsSuccess = true;
                        }
                        LogInfo("Received user detail successfully. Response:" + resultString);
                        return user;
                    }
                    else
                    {
                        Log.LogData("Failed to get user detail from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error);
                        return new AccountDto { IsSuccess = false, ErrorMessage = "Failed to get user detail from Brivotix Api." };
                    }
                }
                else
                {
                    // Same failure split as UpdateUserPassword: an exception is rethrown to the
                    // outer catch, and a status-only failure becomes an error DTO.
                    if (token?.Exception != null)
                    {
                        throw new Exception(token.Exception.Message, token.Exception);
                    }

                    Log.LogData("Failed to get token from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error);
                    return new AccountDto { IsSuccess = false, ErrorMessage = "Failed to get token from Brivotix Api." };
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return new AccountDto { IsSuccess = false, Exception = ex };
            }
        }



        /// <summary>
        /// Gets the permission list.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns>Returns the user permissions</returns>
        public async Task<PermissionDto> GetUserPermissionList(string ipAddress, AuthDto authDetails)
        {
            LogInfo("Request received at GetPermissionList of AuthUtility.");

            PermissionDto permissions = null;
            try
            {
                // authDetails is dereferenced inside the try, so passing null ends in the catch
                // and returns an Exception result.
                var endPoint = Helper.GetPermissionListEndPoint(ipAddress);
                LogInfo($"Generated endpoint for getting permission list for user {authDetails.UserName}.EndPoint:{endPoint}");
                LogInfo("Invoking GetBearerToken for getting bearer token for user update.");

                // This method gets its own token from authDetails, so callers need no earlier
                // GetBearerToken call; the token's header stays on the shared client afterwards.
                var token = await GetBearerToken(ipAddress, authDetails.UserName, authDetails.Password, authDetails.GrantType, authDetails.Method);

                if (token != null && token.IsSuccess)
                {
                    LogInfo("Received token from GetBearerToken");
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.Access_Token);

                    LogInfo("Invoking Brivotix api for getting permission list.");

                    HttpResponseMessage result;

                    try
                    {
                        result = await _client.GetAsync(endPoint);
                    }
                    catch (Exception ex)
                    {
                        Log.LogData("GetUserPermissionList Http Request failed.Trying to reconnect with HTTPS " + Convert.ToString(ex.InnerException?.Message), System.Diagnostics.EventLogEntryType.Warning);
                        result = await _client.GetAsync(endPoint.Replace("http:","https:"));
                    }

                    var resultString = await result.Content.ReadAsStringAsync();

                    // An empty body counts as failure even with a success status; on success both
                    // IsSuccess and IsSupported are set true.
                    if (result.IsSuccessStatusCode && !string.IsNullOrEmpty(resultString))
                    {
                        permissions = JsonConvert.DeserializeObject<PermissionDto>(resultString);
                        permissions.IsSuccess = true;
                        permissions.IsSupported = true;
                        LogInfo($"Received permission list successfully. Response:{resultString}");
                    }
                    else
                    {
                        permissions = new PermissionDto { IsSuccess = false, ErrorMessage = "Failed to get permission list from Brivotix Api." };
                        Log.LogData("Failed to get permission list from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error);
                    }
                }
                else
                {
                    // Mirrors the other methods: a token exception is rethrown to the outer catch,
                    // otherwise a fixed token-failure message is returned.
                    if (token.Exception != null)
                    {
                        throw new Exception(token.Exception.Message, token.Exception);
                    }

                    Log.LogData("Failed to get token from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error);
                    permissions = new PermissionDto { IsSuccess = false, ErrorMessage = "Failed to get token from Brivotix Api." };
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                permissions = new PermissionDto { IsSuccess = false, Exception = ex };
            }

            return permissions;
        }

        /// <summary>
        /// Gets the permission list.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns>Returns the All User permissions for the selected Device</returns>
        public async Task<PermissionDto> GetAllUserPermissionList(string ipAddress, AuthDto authDetails, List<string> userpermission)
        {
            LogInfo("Request received at GetPermissionList of AuthUtility.");

            PermissionDto permissions = null;
            try
            {
                // Fetches the device-wide permission list with its own token and reports whether
                // it overlaps the caller's userpermission list.
                var endPoint = Helper.GetAllPermissionListEndPoint(ipAddress);
                LogInfo($"Generated endpoint for getting *All permission list for  user {authDetails.UserName}.EndPoint:{endPoint}");
                LogInfo("Invoking GetBearerToken for getting bearer token for user update.");

                var token = await GetBearerToken(ipAddress, authDetails.UserName, authDetails.Password, authDetails.GrantType, authDetails.Method);

                if (token != null && token.IsSuccess)
                {
                    LogInfo("Received token from GetBearerToken");
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.Access_Token);

                    LogInfo("Invoking Brivotix api for getting *All permission list.");

                    HttpResponseMessage result;

                    try
                    {
                        result = await _client.GetAsync(endPoint);
                    }
                    catch (Exception ex)
                    {
                        Log.LogData("GetAllUserPermissionList Http Request failed.Trying to reconnect with HTTPS " + Convert.ToString(ex.InnerException?.Message), System.Diagnostics.EventLogEntryType.Warning);
                        result = await _client.GetAsync(endPoint.Replace("http:", "https:"));
                    }
                    var resultString = await result.Content.ReadAsStringAsync();

                    if (result.IsSuccessStatusCode && !string.IsNullOrEmpty(resultString))
                    {
                        permissions = JsonConvert.DeserializeObject<PermissionDto>(resultString);
                        // IsSupported is true when any device permission also appears in
                        // userpermission. For device ["read","write"], userpermission ["write"]
                        // gives true and ["admin"] gives false. IsSuccess is true either way.
                        if (permissions.Permissions.Any(x => userpermission.Any(y => y == x)))
                        {
                            
                            permissions.IsSupported = true;
                            permissions.IsSuccess = true;
                        }
                        else
                        {
                            permissions.IsSupported = false;
                            permissions.IsSuccess = true;
                        }
                
                        LogInfo($"Received permission list successfully. Response:{resultString}");
                    }
                    else
                    {
                        // Every failure path here reports IsSupported true, so IsSupported is
                        // false only when the list was fetched and had no overlap.
                        permissions = new PermissionDto { IsSuccess = false,IsSupported=true, ErrorMessage = "Failed to get permission list from Brivotix Api." };
                        Log.LogData("Failed to get permission list from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error);
                    }
                }
                else
                {
                    if (token.Exception != null)
                    {
                        throw new Exception(token.Exception.Message, token.Exception);
                    }

                    Log.LogData("Failed to get token from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error);
                    permissions = new PermissionDto { IsSuccess = false,IsSupported=true, ErrorMessage = "Failed to get token from Brivotix Api." };
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                permissions = new PermissionDto { IsSuccess = false, IsSupported = true, Exception = ex };
            }

            return permissions;
        }

        /// <summary>
        /// Updates the user permission list.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="authDetails">The authentication details.</param>
        /// <param name="permissions">The permissions to add or remove.</param>
        /// <param name="allow">Adds the permissions when true, removes them otherwise.</param>
        /// <returns>Returns the updated user permissions for the selected Device</returns>
        public async Task<PermissionDto> UpdateUserPermissionList(string ipAddress,AuthDto authDetails, PermissionDto permissions, bool allow = true)
        {
            LogInfo("Request received at UpdateUserPermissionList of AuthUtility.");
            PermissionDto updatedPermissions = null;
            try
            {
                // A null or empty permission list is rejected before any request is made.
                if (permissions != null && permissions.Permissions != null && permissions.Permissions.Any())
                {
                    

                    //First Get Users Scope Values
                    var userPermission = await GetUserPermissionList(ipAddress, authDetails);
                    // The current list comes from GetUserPermissionList, which also leaves its
                    // bearer token on the shared client; the PUT below relies on that header,
                    // since no new token is fetched here.
                    if (userPermission != null && userPermission.IsSuccess)
                    {
                        #region updatePermission
                        // Reads and writes use the same endpoint, and the whole merged list is PUT
                        // back rather than only the change.
                        var endPoint = Helper.GetPermissionListEndPoint(ipAddress);
                        LogInfo($"Generated endpoint for getting permission list for user {authDetails.UserName}.EndPoint:{endPoint}");

                        

                        LogInfo("Invoking Brivotix api for getting permission list.");

                        JsonSerializerSettings setting = new JsonSerializerSettings();

                        // Serialization uses LowercaseContractResolver for the outgoing body,
                        // while responses are parsed with default settings.
                        setting.ContractResolver = new LowercaseContractResolver();

                        LogInfo("Updating user permission list with addtional permissions.");
                        if (allow)
                        {
                            // AddRange keeps duplicates: current ["a"] plus ["a","b"] becomes
                            // ["a","a","b"].
                            userPermission.Permissions.AddRange(permissions.Permissions);
                        }
                        else
                        {
                            // Except also removes duplicates from what remains: ["a","a","b"]
                            // minus ["b"] becomes ["a"].
                            userPermission.Permissions = userPermission.Permissions.Except(permissions.Permissions).ToList();
                        }
                        LogInfo("Updated user permission list with addtional permissions.");
                        var updatedPermission = JsonConvert.SerializeObject(userPermission,setting);

                        var content = new StringContent(updatedPermission, Encoding.UTF8, "application/json");

                        HttpResponseMessage result;

                        try
                        {
                            result = await _client.PutAsync(endPoint,content);
                        }
                        catch (Exception ex)
                        {
                            // The https retry is given newly built content rather than the content
                            // object passed to the failed PUT.
                            var contents = new StringContent(updatedPermission, Encoding.UTF8, "application/json");
                            Log.LogData("UpdateUser Http Request failed.Trying to reconnect with HTTPS " + Convert.ToString(ex.InnerException?.Message), System.Diagnostics.EventLogEntryType.Warning);
                            result = await _client.PutAsync(endPoint.Replace("http:","https:"), contents);
                        }

                        var resultString = await result.Content.ReadAsStringAsync();

                        // A success status with a non-empty body is parsed as the list the device
                        // now holds.
                        if (result.IsSuccessStatusCode && !string.IsNullOrEmpty(resultString))
                        {
                            updatedPermissions = JsonConvert.DeserializeObject<PermissionDto>(resultString);
                            updatedPermissions.IsSuccess = true;
                            permissions.IsSupported = true;
                            LogInfo($"User permission list updated. Response:{resultString}");
                        }
                        else
                        {
                            updatedPermissions = new PermissionDto { IsSuccess = false, ErrorMessage = "Failed to update permission from from Brivotix Api." };
                            Log.LogData("Failed to update permission from from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error);
                        }
                        #endregion
                    }
                    else
                    {
                        // A failed read that carried an exception is rethrown wrapped so the outer
                        // catch returns it; otherwise the read's ErrorMessage is passed through
                        // unchanged.
                        if (userPermission.Exception != null)
                        {
                            throw new Exception(userPermission.Exception?.Message,userPermission.Exception);
                        }
                        
                        Log.LogData(userPermission?.ErrorMessage, System.Diagnostics.EventLogEntryType.Error);
                        updatedPermissions = new PermissionDto { IsSuccess = false, ErrorMessage = userPermission?.ErrorMessage };
                    }
                }
                else
                {
                    Log.LogData("Invalid permission list to update for user.", System.Diagnostics.EventLogEntryType.Error);
                    updatedPermissions = new PermissionDto { IsSuccess = false, ErrorMessage = "Invalid permission list to update for user." };
                }
            }
            catch (Exception ex)
            {
               
                Log.LogException(ex);
                updatedPermissions = new PermissionDto { IsSuccess = false, Exception = ex };
            }

            return updatedPermissions;
        }
        #endregion Public Methods
    }
}
