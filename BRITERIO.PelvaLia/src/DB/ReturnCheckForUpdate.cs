using System;

namespace BRITERIO.DB
{
    /// <summary>
    /// The update server's answer to "is there an update": the download to fetch, if any, and
    /// data the server passes back to the product.
    /// </summary>
    [Serializable]
    public class ReturnCheckForUpdate : ISerialized
    {
        public string DownloadID;
        public bool DownloadAvailable;
        public string ReturnCustomData;
    }
}
