using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Security;
namespace Obrefen.CWW.CWWLib.AutoUpgrade
{
    /// <summary>
    /// Posts upgrade progress records to the remote upgrade service. Failures are written to the
    /// auto upgrade log rather than thrown to the caller.
    /// </summary>
    public class AutoUpgradeCommon : Base
    {
        AutoUpgradeLogging autoUpgradeLogging = new AutoUpgradeLogging();

        /// <summary>
        /// Returns the raw service response, or an empty string when any of the caught exceptions
        /// occurs before the response body is read.
        /// </summary>
        public async System.Threading.Tasks.Task<string> SendUpgradeLogApi(UpgradeProcessID processId, bool status,string description)
        {
            string response = string.Empty;
            try
            {
                SiteInfo site = new SiteInfo
                {
                    SiteGuid = GS.gs_siteGUID
                };
                UpgradeLogs upgradelogs = new UpgradeLogs
                {
                    ProcessId = processId,
                    Site = site,
                    CurrentVersion = GS.gs_version,
                    Description = description,
                    LogFilePath = "",
                    IsSuccess = status,
                    InstallerLogPath = "",
                    UpgradeLogPath = ""
                };
                using (var client = new HttpClient())
                {
                    // This sets the process-wide protocol for every later connection, not just
                    // this client, so other code in the process is affected too.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    client.DefaultRequestHeaders.Add("x-functions-key", System.Security.SecurityElement.Escape(GS.gs_AutoUpgradeHostKey));
                    var json = JsonConvert.SerializeObject(upgradelogs);
                    // The whole JSON body is encrypted before sending, so the service receives
                    // ciphertext rather than JSON, which is why the content type is plain text.
                    json = Crypt.encryptString(json);
                    var data = new StringContent(json, System.Text.Encoding.UTF8, "application/text");
                    // The service URL must end with a separator, because the endpoint name is
                    // appended directly with no slash added.
                    var apiResponse = await client.PostAsync(string.Format(GS.gs_AutoUpgradeServiceUrl + "SendUpgradeLogs"), data);
                    response = await apiResponse.Content.ReadAsStringAsync();
                }
            }
            catch (ArgumentException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (InvalidOperationException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (FormatException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (HttpRequestException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (System.Threading.Tasks.TaskCanceledException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (JsonException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            return response;
        }
    }
}
