using System.Collections.Generic;
using System.IO;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    public class AutoUpdate : Base
    {
        private readonly string serverUrl;

        public AutoUpdate(string auServerUrl)
        {
            serverUrl = auServerUrl;
        }

        /// <summary>
        /// Each access builds a new client, so the proxy is looked up again for the current server
        /// URL and no state carries over between calls.
        /// </summary>
        private global::BRITERIO.PelvaLia AutoUpdateClient => 
            new global::BRITERIO.PelvaLia { URL = serverUrl, Proxy = new Proxy(GS).GetWebProxy(serverUrl) };

        public CheckForUpdateResults IsUpdateAvailable(string upgradeCode, string languageID, int version, string customData)
        {
            global::BRITERIO.PelvaLia client = AutoUpdateClient;
            // ServerUnavailable is taken from the error flag exposed through ISerialized rather
            // than from a field of the result itself.
            var result = client.CheckForUpdate(upgradeCode, languageID, version, customData);
            var retVal = new CheckForUpdateResults
            {
                DownloadAvailable = result.DownloadAvailable,
                DownloadID = result.DownloadID,
                ReturnCustomData = result.ReturnCustomData,
                ServerUnavailable = ((global::BRITERIO.DB.ISerialized)result).Error
            };

            return retVal;
        }

        public global::BRITERIO.DB.ReturnCheckForOfferingChange CheckForOfferingChange(string offeringVersion)
        {
            var result = AutoUpdateClient.CheckForOfferingChange(offeringVersion);
            return result;
        }

        public string TrackPolicy(List<string> lstParam)
        {
            return AutoUpdateClient.TrackPolicy("XDM", lstParam);
        }

        public void DownloadUpdateFile(string downloadID, string fileName)
        {
            // The path must pass validation before anything is deleted, so an invalid path throws
            // without touching the file system.
            if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.AllowLocalDrive))
            {
                throw new DirectoryNotFoundException("DownloadUpdateFile: Attempt to reference invalid path:" + fileName);
            }

            var client = AutoUpdateClient;

            // Any existing file at the target is removed first, so the download always starts from
            // an empty target.
            if (File.Exists(fileName))
                File.Delete(fileName);

            // The client takes the download ID and target file as properties, so both must be set
            // before Download is called.
            client.DownLoadID = downloadID;
            client.TempSetupFile = fileName;
            client.Download();
        }
    }
}
