/*
 * Finds and fetches a thumbnail picture of a networked printer from the device row stored for a
 * printer ID. getPrintPicture and getDSCPrintPicture read the row's address, DNS name,
 * manufacturer, model and system object ID, and ping the host. They then resolve a picture URL in
 * a fixed order: a catalog path looked up by object ID, a hard-coded manufacturer and model table,
 * and finally a scrape of the device's picture.htm page. The URL is downloaded into an Image, or,
 * when getPrintPicture gets a page with several images, the markup is handed back instead. Both
 * paths share isModel, modelContains, IsOneImageInSource and createImageFromURL, but their
 * resolvers return different shapes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Data;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Specialized;
using System.Net.NetworkInformation;
using Obrefen.CWW.Discovery.Http;

namespace Obrefen.CWW.CWWLib
{
    public class Picture : Base
    {
        /// <summary>
        /// Tells the caller which member of PictureResult carries data: NoPicture means neither,
        /// Image means image is set, and HTMLSource means strHTML holds markup to render instead of
        /// an image.
        /// </summary>
        public enum PictureResultCode
        {
            NoPicture, Image, HTMLSource
        }

        /// <summary>
        /// Result holder filled by getPrintPicture and getDSCPrintPicture. Both start it at
        /// NoPicture and overwrite it only on success, so a failure anywhere leaves that default in
        /// place.
        /// </summary>
        public class PictureResult
        {
            public PictureResultCode resultCode;
            public Image image;
            /// <summary>
            /// Set only on the HTMLSource path of getPrintPicture; getDSCPrintPicture never fills
            /// it.
            /// </summary>
            public string strHTML;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("Don't use Picture(); use Picture( GlobalSettings GS ) instead")]
        public Picture()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="GS">An instance of GlobalSettings.</param>
        public Picture(IGlobalSettings GS)
            : base(GS)
        {
        }

        /// <summary>
        /// Checks if the model name contains all the occurencies specified in the list e.g. Phaser 740
        /// </summary>
        /// <param name="modelName">Model Name coming from the database, e.g. Phaser 750 Laser Printer</param>
        /// <param name="list">List of the parts to be checked in the model name /e.g Phaser and 750/.</param>
        /// <returns>True if all parts are found; false otherwize</returns> 
        private bool isModel(string modelName, params string[] list)
        {
            // Splits the model name into words, treating '/' as a space, and then requires every
            // listed part to be a prefix of at least one word. Word order and repeats do not
            // matter. Example: "AB 750/N Laser" gives the words AB, 750, N and Laser, so the parts
            // ("AB","75") both match and the result is true, while ("AB","76") is false. The
            // comparison is case-sensitive. An empty list returns true.
            StringCollection strList = new StringCollection();
            strList.AddRange(modelName.Replace("/", " ").Split(' '));

            // Because matching is by prefix, callers in getObrefenModelSpecificUrl must test
            // longer numbers first: the part "860" would also match a word "8600".
            foreach (string s in list)
            {
                bool sameMember = false;
                foreach (string ss in strList)
                {
                    if (ss.StartsWith(s))
                    {
                        sameMember = true;
                        break;
                    }
                }
                if (!sameMember)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when every part occurs as a substring of the model name and the first
        /// occurrences start at non-decreasing positions, so the parts must appear in the listed
        /// order. Unlike isModel it ignores word boundaries. ("ab","5000") is true for "ab 5000N",
        /// found at 0 and then 3, and also true for "ab 15000", because "5000" sits inside "15000".
        /// A missing part gives IndexOf -1, which is below nLastIndex (at least 0), so the result
        /// is false. An empty list also returns false.
        /// </summary>
        private bool modelContains(string modelName, params string[] list)
        {
            bool bRetVal = false;
            int nIndex = 0;
            int nLastIndex = 0;
            for (int i = 0; i < list.Length; ++i)
            {
                nIndex = modelName.IndexOf(list[i]);
                // The test is >=, so a part may start at the same index as the previous one, and
                // nLastIndex never moves backwards.
                if (nIndex >= nLastIndex)
                {
                    nLastIndex = nIndex;
                    bRetVal = true;
                    continue;
                }
                else
                {
                    bRetVal = false;
                    break;
                }

            }
            return bRetVal;
        }

        /// <summary>
        /// Checks if the device with the parameter indicateds as ID (DeviceID in devices table) is detected, and performs a detection if it is not
        /// </summary>
        /// <param name="printerID">DeviceID for the device in the devices table.</param>
        /// <returns>Refere to the PictureResult class for errorcode definitions</returns>
        public PictureResult getPrintPicture(int printerID)
        {
            // Resolves a picture in two passes. The first call to getDevicePictureIfPing asks for
            // a URL only. A direct image URL is downloaded at once. A URL ending in .htm or .html
            // triggers a second call that returns markup. If that markup has exactly one src, the
            // image it names is downloaded; otherwise the markup itself is returned as HTMLSource.
            // Every failure path returns result with its NoPicture default.
            PictureResult result = new PictureResult();
            result.resultCode = Picture.PictureResultCode.NoPicture;

            DeviceDB deviceDB = new DeviceDB(GS.Dsn);

            ManufacturerDB manDB = new ManufacturerDB(GS.Dsn);

            string ipAddress = "";
            string dnsName = "";
            string manufacturer = "";
            string printerModel = "";
            string sysObjectID = "";
            // Only the first row is read. If the printer ID has no row, every field stays empty
            // and the empty ipAddress check below returns NoPicture.
            using (IDataReader dataReader = deviceDB.getDeviceByPrinterID(printerID))
            {
                if (dataReader.Read())
                {
                    ipAddress = Common.getDBString(dataReader, "p_ipAddress");
                    dnsName = Common.getDBString(dataReader, "p_dnsName");
                    // The row stores a manufacturer ID, which is turned into the name string that
                    // the switch in getDevicePicture compares exactly.
                    manufacturer = manDB.getManufacturerName(Common.getDBInt32(dataReader, "p_manufacturerID"));
                    printerModel = Common.getDBString(dataReader, "p_model");
                    sysObjectID = Common.getDBString(dataReader, "p_sysObjectID");
                }
            }

            // An IP address is required even when a DNS name is stored, because
            // getDevicePictureIfPing always keeps the IP as its fallback host.
            if (ipAddress == null || ipAddress.Length == 0)
                return result;

            string pictUrl;
            try
            {
                // bUrlOnly is true here, so the scraping branch of getDevicePicture returns the
                // address of picture.htm after one read instead of the page text.
                pictUrl = getDevicePictureIfPing(ipAddress, dnsName, manufacturer, printerModel, sysObjectID, true);
                if (pictUrl == null || pictUrl.Length == 0)
                    return result;
            }
            catch (FormatException)
            {
                return result;
            }
            catch (InvalidCastException)
            {
                return result;
            }
            catch (OverflowException)
            {
                return result;
            }
            catch (ArgumentOutOfRangeException)
            {
                return result;
            }
            catch (ArgumentNullException)
            {
                return result;
            }

            try
            {
                // A URL ending in .htm or .html is treated as the device page, and any other
                // ending is taken to be an image and downloaded directly. The test is
                // case-sensitive, so ".HTM" goes to the image branch.
                if (pictUrl.EndsWith(".htm") || pictUrl.EndsWith(".html"))
                {
                    // With bUrlOnly false, getDevicePicture returns markup. This is either an
                    // <img> tag wrapping a catalog or table URL, or a body fragment from
                    // picture.htm whose root-relative src values have been made absolute. The
                    // device is pinged and resolved again for this pass.
                    pictUrl = getDevicePictureIfPing(ipAddress, dnsName, manufacturer, printerModel, sysObjectID, false);

                    if (pictUrl == null || pictUrl.Length == 0)
                        return result;

                    if (IsOneImageInSource(ref pictUrl))
                    {
                        try
                        {
                            result.image = createImageFromURL(pictUrl);
                            result.resultCode = PictureResultCode.Image;
                        }
                        catch (ArgumentException)
                        {
                            result.resultCode = PictureResultCode.NoPicture;
                        }
                        catch (System.Net.WebException)
                        {
                            result.resultCode = PictureResultCode.NoPicture;
                        }
                    }
                    else
                    {
                        // Several src attributes mean a composite page, so the caller gets the
                        // fragment to render as HTML instead of one image.
                        result.strHTML = pictUrl;
                        result.resultCode = PictureResultCode.HTMLSource;
                    }
                }
                else
                {
                    {
                        try
                        {
                            result.image = createImageFromURL(pictUrl);
                            result.resultCode = PictureResultCode.Image;
                        }
                        catch (ArgumentNullException)
                        {
                            result.resultCode = PictureResultCode.NoPicture;
                        }
                        catch (ArgumentException)
                        {
                            result.resultCode = PictureResultCode.NoPicture;
                        }
                        catch (System.Net.WebException)
                        {
                            result.resultCode = PictureResultCode.NoPicture;
                        }
                    }
                }
                return result;
            }
            catch (FormatException)
            {
                // These outer handlers repeat the first block's set. They cover exceptions from
                // the second resolution pass and string handling that the inner download handlers
                // do not catch.
                return result;
            }
            catch (InvalidCastException)
            {
                return result;
            }
            catch (OverflowException)
            {
                return result;
            }
            catch (ArgumentOutOfRangeException)
            {
                return result;
            }
            catch (ArgumentNullException)
            {
                return result;
            }
        }

        /// <summary>
        /// Gets a device picture path if one can ping the device in a safe way
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="dnsName"></param>
        /// <param name="manufacturer"></param>
        /// <param name="printerModel"></param>
        /// <returns></returns>
        public string getDevicePictureIfPing(string ipAddress, string dnsName, string manufacturer, string printerModel, string sysObjectID, bool bUrlOnly)
        {
            // Tries the DNS name first when GS.gs_useDNS is on and a name is stored, and then the
            // IP address if that produced nothing. A host is queried only after a 500 ms ping
            // succeeds, so an unreachable device yields "" without any HTTP traffic. The listed
            // exceptions, and a null from getDevicePicture, all become an empty string, so callers
            // never receive null.
            string result = "";

            const int timeout = 500;
            const int largePingMessageSize = 1000;
            const int ttl = 3640;

            ICMPPing ping = new ICMPPing();

            try
            {
                if (GS.gs_useDNS && dnsName != null && dnsName.Length > 0)
                {
                    if (ping.Send(dnsName, timeout))
                    {
                        result = getDevicePicture(dnsName, manufacturer, printerModel, sysObjectID, bUrlOnly);
                    }
                }

                // An empty result after the DNS attempt, whether the ping failed or no picture was
                // found, sends a second attempt to the IP address. A non-empty DNS result means
                // the IP is never pinged.
                if (result == null || result.Length == 0)
                {
                    if (ping.Send(ipAddress, timeout))
                    {
                        result = getDevicePicture(ipAddress, manufacturer, printerModel, sysObjectID, bUrlOnly);
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                result = "";
            }
            catch (ArgumentNullException)
            {
                result = "";
            }
            catch (ArgumentException)
            {
                result = "";
            }
            catch (FormatException)
            {
                result = "";
            }
            catch (InvalidOperationException)
            {
                result = "";
            }
            catch (NotSupportedException)
            {
                result = "";
            }
            catch (IOException)
            {
                result = "";
            }

            if (result == null)
            {
                result = "";
            }

            return result;
        }

        /// <summary>
        /// Finds a device picture anad returns its address.
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="manufacturer"></param>
        /// <param name="printerModel"></param>
        /// <returns></returns>
        private string getDevicePicture(string hostName, string manufacturer, string printerModel, string sysObjectID, bool bUrlOnly)
        {
            // Builds the picture address for one host. The base URL comes from
            // Device.GetHttpConfiguration. A catalog path for sysObjectID wins, then the
            // manufacturer and model table, and for the last group of manufacturer labels a scrape
            // of picture.htm. With bUrlOnly true a URL is returned; with it false the result is
            // HTML, either an <img> tag around the URL or a body fragment. Returns "" when nothing
            // is found.
            string targetURL = "";

            Device objDev = new Device();
            // The second pass retries the picture.htm request after a connection failure or
            // timeout. targetURL keeps its value between passes, so the table lookup is skipped on
            // the second pass when the first pass found something. A successful page read sets i
            // to 2 to end the loop.
            for (int i = 0; i < 2; ++i)
            {
                HttpConfiguration port = objDev.GetHttpConfiguration(hostName);
                string url = port.CreateUrl();

                string sDevImageURL = null;

                if (!string.IsNullOrEmpty(sysObjectID))
                {
                    DisplayDevice displayDevice = new DisplayDevice(GS);
                    sDevImageURL = displayDevice.GetDeviceImageURL(sysObjectID);

                    if (!string.IsNullOrEmpty(sDevImageURL))
                    {
                        targetURL = string.Format("{0}/{1}", url, sDevImageURL.Trim().TrimStart('\\', '/'));
                    }
                }

                if (string.IsNullOrEmpty(targetURL))
                {
                    // Manufacturer names are compared exactly and case-sensitively against the
                    // name from the database. An unlisted name leaves targetURL empty, and "" is
                    // returned.
                    switch (manufacturer)
                    {
                        case "Brother":
                            if (isModel(printerModel, "HL-1270N"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "printer/p_ready.gif");
                            }
                            else if (isModel(printerModel, "HL-4000CN"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "ews/en/images/pready.gif");
                            }
                            break;

                        case "Canon":
                            // This case uses modelContains, so the series letters and number may
                            // be joined in one word. Unmatched models here get no picture, whereas
                            // getUrlByManufacturer supplies a default image for the same case.
                            if (modelContains(printerModel, "iR", "5000") || modelContains(printerModel, "iR", "5020"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "en/media/img150.gif");
                            }
                            else if (modelContains(printerModel, "iR", "5180"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "en/media/img261b.gif");
                            }
                            else if (modelContains(printerModel, "iR", "8500"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "en/media/img121.gif");
                            }
                            else if (modelContains(printerModel, "iR", "3300"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "en/media/img244.gif");
                            }
                            else if (modelContains(printerModel, "iR", "2800"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "en/media/img221.gif");
                            }
                            else if (modelContains(printerModel, "iR", "6870"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "en/media/img3a0.gif");
                            }
                            break;

                        case "IBM":
                            if (isModel(printerModel, "InfoPrint"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "fs/images/headerPr.gif");
                            }
                            break;

                        case "Brivotix":
                            if (isModel(printerModel, "W810"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "printer/image");
                            }
                            else if (isModel(printerModel, "Optra", "2455"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "images/main1255.gif");
                            }
                            else if (isModel(printerModel, "Optra", "T616"))
                            {
                                targetURL = string.Format("{0}/{1}", url, "printer/image?port=0");
                            }
                            break;

                        case "Dell Inc.":
                        case "Dell Computer Corporation":
                        case "Brilanix Obrefen":
                        case "Obrefen":
                        case "Tektronix":
                            // getObrefenModelSpecificUrl fills {0} with the base URL and {1} with
                            // the image path. An empty return, for an unknown model or one the
                            // chain maps to "", falls through to scraping picture.htm.
                            targetURL = getObrefenModelSpecificUrl(printerModel, "{0}/{1}", url);

                            if (targetURL == "")
                            {
                                // SecurityProtocol is a process-wide setting. OR-ing the TLS flags
                                // in adds them without removing protocols already enabled.
                                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url + "/picture.htm");
                                req.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
                                // DefaultCredentials supplies the current security context's
                                // credentials if the device asks for integrated authentication.
                                // The 1500 ms timeout bounds each attempt.
                                req.Credentials = CredentialCache.DefaultCredentials;
                                req.Timeout = 1500;

                                try
                                {
                                    HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                                    Stream resStm = res.GetResponseStream();

                                    Byte[] buf = new Byte[512];
                                    // The first read shows that the page responds. When only a URL
                                    // is wanted, the page address is returned without reading
                                    // further.
                                    int nLength = resStm.Read(buf, 0, 512);
                                    if (bUrlOnly)
                                    {
                                        resStm.Close();
                                        return string.Format("{0}/{1}", url, "picture.htm");
                                    }
                                    else
                                    {
                                        // From here targetURL accumulates the whole page text
                                        // rather than a URL; the code below cuts it down to a body
                                        // fragment.
                                        targetURL = "";
                                    }
                                    while (nLength > 0)
                                    {
                                        Encoding enc = Encoding.GetEncoding("utf-8");
                                        targetURL += enc.GetString(buf, 0, nLength);
                                        nLength = resStm.Read(buf, 0, 512);
                                    }
                                    resStm.Close();
                                    res.Close();

                                    // Setting i to 2 ends the retry loop after this pass, since
                                    // the page was read.
                                    i = 2;
                                }
                                catch (WebException ex)
                                {
                                    ErrorLog.getInstance().logError(ex);
                                    // Only these two exact message texts lead to a retry:
                                    // GetHttpPortFromDevice is queried, and the next pass asks
                                    // GetHttpConfiguration again for the base URL. Any other web
                                    // error returns "" at once. The loop allows one extra pass.
                                    if (ex.Message.Equals("Unable to connect to the remote server")
                                        || ex.Message.Equals("The operation has timed out")
                                    )
                                    {
                                        HttpConfiguration enableHttp = objDev.GetHttpPortFromDevice(hostName);
                                        continue;
                                    }
                                    else
                                    {
                                        return "";
                                    }
                                }
                                catch (ArgumentOutOfRangeException ex)
                                {
                                    string errorMessage = ex.Message;
                                    targetURL = "";
                                }
                                catch (ArgumentNullException ex)
                                {
                                    string errorMessage = ex.Message;
                                    targetURL = "";
                                }
                                catch (InvalidOperationException ex)
                                {
                                    string errorMessage = ex.Message;
                                    targetURL = "";
                                }
                                catch (NotSupportedException ex)
                                {
                                    string errorMessage = ex.Message;
                                    targetURL = "";
                                }
                                catch (IOException ex)
                                {
                                    string errorMessage = ex.Message;
                                    targetURL = "";
                                }
                            }

                            // Page text is isolated to its body here. Example: for <html><body
                            // bgcolor=w><p>x</p></body></html>, "<body" is at 6, the search for
                            // ">" starts at 11 and finds 21, so the fragment starts at 22;
                            // "</body" at 30 then gives <p>x</p>. A plain URL from the model table
                            // has no </body and takes the else branch.
                            if (targetURL.Length > 0)
                            {
                                string lowerTargetURL = targetURL.ToLower();
                                int nBodyIndex = lowerTargetURL.IndexOf("<body") + 5;
                                nBodyIndex = lowerTargetURL.IndexOf(">", nBodyIndex) + 1;
                                int nEndBodyIndex = lowerTargetURL.IndexOf("</body", nBodyIndex);

                                if (nEndBodyIndex != -1)
                                {
                                    string part = targetURL.Substring(nBodyIndex, nEndBodyIndex - nBodyIndex);
                                    string lowerPart = part.ToLower();
                                    int nTableIndex = lowerPart.IndexOf("<table") + 6;
                                    int nLastTable = lowerPart.IndexOf("<table", nTableIndex);
                                    int nBeforeTableFirstTD = lowerPart.IndexOf("<td");
                                    // When a second <table starts before the first <td, the
                                    // fragment is narrowed to run from that second table to the
                                    // end of the last </table>. Example:
                                    // <table><tr><table><tr><td> has its second <table at 11,
                                    // before the <td at 22, so the cut starts at 11. With no <td
                                    // at all, IndexOf gives -1 and no narrowing happens.
                                    if (nLastTable != -1 && nLastTable < nBeforeTableFirstTD)
                                    {
                                        nTableIndex = nLastTable;
                                        nLastTable = lowerPart.LastIndexOf("</table");
                                        nEndBodyIndex = lowerPart.LastIndexOf("</table>", nLastTable) + 8;
                                        part = part.Substring(nTableIndex, nEndBodyIndex - nTableIndex);
                                    }

                                    targetURL = part.Replace("src=\"/", "src=\"" + url + "/");
                                    if (targetURL.ToLower().IndexOf("img") < 0)
                                        targetURL = "";
                                    else
                                        return targetURL;
                                }
                                else
                                {
                                    if (targetURL.ToLower().StartsWith("http://"))
                                        return bUrlOnly ? targetURL : string.Format("<img src=\"{0}\" border=\"0\"/><br>", targetURL);
                                    return "";
                                }
                            }
                            break;
                    }
                }
            }

            // Catalog and table URLs are wrapped here when markup is wanted. This is why
            // getPrintPicture's second pass runs IsOneImageInSource to unwrap them.
            if (!bUrlOnly && targetURL.Length > 0)
                targetURL = string.Format("<img src=\"{0}\" border=\"0\"/><br>", targetURL);

            return targetURL;
        }       

        /**
        * This method is used to get the device image and return with PictureResult class
      * @param printerID    an integer specify the printer Id
        */
        public PictureResult getDSCPrintPicture(int printerID)
        {
            // Variant that only ever returns Image or NoPicture. It resolves a URL up to three
            // times and downloads it only when it ends in .gif, .jpg or .png (case-sensitive).
            // After a download failure it tries once more through ProcessPicture with the scheme
            // and port rewritten. System.Net.WebException derives from InvalidOperationException,
            // so failed downloads land in that handler.
            PictureResult result = new PictureResult();
            result.resultCode = Picture.PictureResultCode.NoPicture;

            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            ManufacturerDB manDB = new ManufacturerDB(GS.Dsn);
            string ipAddress = "";
            string dnsName = "";
            string manufacturer = "";
            string printerModel = "";
            string sysObjectID = "";

            using (var dataReader = deviceDB.getDeviceByPrinterID(printerID))
            {
                if (dataReader.Read())
                {
                    ipAddress = Common.getDBString(dataReader, "p_ipAddress");
                    dnsName = Common.getDBString(dataReader, "p_dnsName");
                    manufacturer = manDB.getManufacturerName(Common.getDBInt32(dataReader, "p_manufacturerID"));
                    printerModel = Common.getDBString(dataReader, "p_model");
                    sysObjectID = Common.getDBString(dataReader, "p_sysObjectID");
                }
            }

            if (!string.IsNullOrEmpty(ipAddress))
            {
                string pictUrl = null;
                try
                {
                    //Workaround - Issue with the detection on some specific hosts where the first detect takes a lot of time.
                    for (int i = 0; i <= 2; i++)
                    {
                        // Stops at the first non-empty URL. When all three attempts fail, pictUrl
                        // stays null or empty and result keeps NoPicture.
                        pictUrl = getDSCDevicePictureIfPing(ipAddress, dnsName, manufacturer, printerModel, sysObjectID);

                        if (!string.IsNullOrEmpty(pictUrl))
                        {
                            break;
                        }
                    }

                    // Endpoints without one of these extensions, such as printer/image or raw page
                    // text from the scrape, are not downloaded.
                    if (!string.IsNullOrEmpty(pictUrl))
                        if (pictUrl.EndsWith(".gif") || pictUrl.EndsWith(".jpg") || pictUrl.EndsWith(".png"))
                        {
                            result.image = createImageFromURL(pictUrl);
                            result.resultCode = PictureResultCode.Image;
                        }

                }
                catch (InvalidOperationException)
                {
                    // The failing URL is rewritten and tried once more. ProcessPicture sets Image
                    // only on success, so any other outcome is forced back to NoPicture. A null or
                    // empty pictUrl is left alone by ProcessPicture.
                    pictUrl = ProcessPicture(result, pictUrl);
                    if (result.resultCode != PictureResultCode.Image)
                    {
                        result.resultCode = PictureResultCode.NoPicture;
                    }
                }
                catch (IOException)
                {
                    // IOException gets the same rewrite-and-retry as the handler above.
                    pictUrl = ProcessPicture(result, pictUrl);
                    if (result.resultCode != PictureResultCode.Image)
                    {
                        result.resultCode = PictureResultCode.NoPicture;
                    }
                }
                catch (ArgumentNullException)
                {
                    // ArgumentNullException also gets the same rewrite-and-retry.
                    pictUrl = ProcessPicture(result, pictUrl);
                    if (result.resultCode != PictureResultCode.Image)
                    {
                        result.resultCode = PictureResultCode.NoPicture;
                    }
                }
            }

            return result;
        }

        private string ProcessPicture(PictureResult result, string pictUrl)
        {
            if (!string.IsNullOrEmpty(pictUrl) && pictUrl.ToLower().StartsWith("https"))
            {
                try
                {
                    string[] split = pictUrl.Split(':');    // 0 = https, 1 = //10.255.0.25, 2 = 443/DevImage/Device.gif
                    string[] completePath = null;
                    if (split.Length == 3)
                    {
                        completePath = split[2].Split('/');
                    }

                    pictUrl = "http:" + split[1] + ":80";
                    if (completePath != null && completePath.Length > 0)
                    {
                        for (int i = 1; i < completePath.Length; i++)
                        {
                            pictUrl = pictUrl + '/' + completePath[i];
                        }
                    }

                    //Second attempt to retrieve the image
                    if (pictUrl.EndsWith(".gif") || pictUrl.EndsWith(".jpg") || pictUrl.EndsWith(".png"))
                    {
                        result.image = createImageFromURL(pictUrl);
                        result.resultCode = PictureResultCode.Image;
                    }
                }
                catch (WebException)
                {
                    result.resultCode = PictureResultCode.NoPicture;
                }
                catch (InvalidOperationException)
                {
                    //Sometime the device return a isit page.
                    result.resultCode = PictureResultCode.NoPicture;
                }
            }
            else if (!string.IsNullOrEmpty(pictUrl) && pictUrl.ToLower().StartsWith("http"))
            {
                try
                {
                    string[] split = pictUrl.Split(':');    // 0 = https, 1 = //10.255.0.25, 2 = 443/DevImage/Device.gif
                    string[] completePath = null;
                    if (split.Length == 3)
                    {
                        completePath = split[2].Split('/');
                    }

                    pictUrl = "http:" + split[1];
                    if (completePath != null && completePath.Length > 0)
                    {
                        for (int i = 1; i < completePath.Length; i++)
                        {
                            pictUrl = pictUrl + '/' + completePath[i];
                        }
                    }

                    //Second attempt to retrieve the image
                    if (pictUrl.EndsWith(".gif") || pictUrl.EndsWith(".jpg") || pictUrl.EndsWith(".png"))
                    {
                        result.image = createImageFromURL(pictUrl);
                        result.resultCode = PictureResultCode.Image;
                    }
                }
                catch (WebException)
                {
                    result.resultCode = PictureResultCode.NoPicture;
                }
                catch (InvalidOperationException)
                {
                    //Sometime the device return a isit page.
                    result.resultCode = PictureResultCode.NoPicture;
                }
            }
            return pictUrl;
        }

        /// <summary>
        /// This method gets a device picture path if one can ping the device in a safe way
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="dnsName"></param>
        /// <param name="manufacturer"></param>
        /// <param name="printerModel"></param>
        /// <returns></returns>
        public string getDSCDevicePictureIfPing(string ipAddress, string dnsName, string manufacturer, string printerModel, string sysObjectID)
        {
            // Uses the same DNS-then-IP order as getDevicePictureIfPing but resolves through
            // getDSCTargetURL and returns null, not "", when nothing is found. Only web and
            // invalid-operation errors are caught and logged as info; others reach
            // getDSCPrintPicture. WebException must be caught before InvalidOperationException,
            // its base class.
            string result = null;

            //ping this IP to check if its exists and if it does, check if a file exists
            const int timeout = 500;    //in milliseconds
            const int largePingMessageSize = 1000;
            const int ttl = 3640;

            ICMPPing ping = new ICMPPing();

            try
            {
                //Try to get device picture thru DNS name. If it fails, it will be tried thru IP Address.
                if (GS.gs_useDNS && dnsName != null && dnsName.Length > 0)
                    if (ping.Send(dnsName, timeout))
                        result = getDSCTargetURL(dnsName, manufacturer, printerModel, sysObjectID);

                // Falls back to the IP address only when the DNS attempt gave null or empty; every
                // tier of getDSCTargetURL can return null.
                if (result == null || result.Length == 0)
                    if (ping.Send(ipAddress, timeout))
                        result = getDSCTargetURL(ipAddress, manufacturer, printerModel, sysObjectID);
            }
            catch (WebException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// This method is to find the final targeted url for thumbnail of the target device
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="manufacturer"></param>
        /// <param name="printerModel"></param>
        /// <returns></returns>
        private string getDSCTargetURL(string hostName, string manufacturer, string printerModel, string sysObjectID)
        {
            // Tries three sources in order and keeps the first non-empty one: the catalog path for
            // sysObjectID, the manufacturer and model table, then the single image named on
            // picture.htm. The same base URL feeds all three; only the page scrape may switch to
            // the port reported by GetHttpPortFromDevice.
            string targetURL = null;
            const string targetURLFormat = "{0}/{1}";

            //Create the target URL from the URL parts. Start from the http part and use the considered best port in the parts, usually http and port 80.
            Device objDev = new Device();
            HttpConfiguration port = objDev.GetHttpConfiguration(hostName);
            string url = port.CreateUrl();

            targetURL = getUrlFromDB(sysObjectID, url, targetURLFormat);
            if (string.IsNullOrEmpty(targetURL))
            {
                targetURL = getUrlByManufacturer(manufacturer, printerModel, targetURLFormat, url);

                if (string.IsNullOrEmpty(targetURL))
                    targetURL = getUrlFromHTMLPageSource(url, targetURLFormat, objDev, hostName);
            }

            return targetURL;
        }

        /// <summary>
        /// Looks up the image path stored for the system object ID through DisplayDevice and joins
        /// it to the base URL passed as targetURL. Leading slashes and backslashes are removed
        /// first, so the join yields a single '/'. Returns null when the ID is empty or no path is
        /// stored.
        /// </summary>
        private string getUrlFromDB(string sysObjectID, string targetURL, string targetURLFormat)
        {
            string sDevImageURL = null;

            if (!string.IsNullOrEmpty(sysObjectID))
            {
                DisplayDevice displayDevice = new DisplayDevice(GS);
                sDevImageURL = displayDevice.GetDeviceImageURL(sysObjectID);

                if (!string.IsNullOrEmpty(sDevImageURL))
                    sDevImageURL = string.Format(targetURLFormat, targetURL, sDevImageURL.Trim().TrimStart('\\', '/'));
            }

            return sDevImageURL;
        }

        /// <summary>
        /// Maps a manufacturer name and model to a fixed image path. It matches the switch in
        /// getDevicePicture but adds three more models and an else branch to the second
        /// manufacturer case, so that manufacturer always gets some path. Returns null for unlisted
        /// manufacturers or unmatched models. The shared group of labels returns
        /// getObrefenModelSpecificUrl's result, which is "" rather than null.
        /// </summary>
        private string getUrlByManufacturer(string manufacturer, string printerModel, string targetURLFormat, string targetURL)
        {
            string sTargetURL = null;

            switch (manufacturer)
            {
                case "Brother":
                    if (isModel(printerModel, "HL-1270N"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "printer/p_ready.gif");
                    }
                    else if (isModel(printerModel, "HL-4000CN"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "ews/en/images/pready.gif");
                    }
                    break;

                case "Canon":
                    if (modelContains(printerModel, "iR", "5000") || modelContains(printerModel, "iR", "5020"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "en/media/img150.gif");
                    }
                    else if (modelContains(printerModel, "iR", "5180"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "en/media/img261b.gif");
                    }
                    else if (modelContains(printerModel, "iR", "8500"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "en/media/img121.gif");
                    }
                    else if (modelContains(printerModel, "iR", "3300"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "en/media/img244.gif");
                    }
                    else if (modelContains(printerModel, "iR", "2800"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "en/media/img221.gif");
                    }
                    else if (modelContains(printerModel, "iR", "6870"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "en/media/img3a0.gif");
                    }
                    else if (modelContains(printerModel, "LASER CLASS", "700"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "mfp/image/device.gif");
                    }
                    else if (modelContains(printerModel, "iC", "2300"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "mfp/image/device.gif");
                    }
                    else if (modelContains(printerModel, "MF", "4500"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "media/img001.gif");
                    }
                    else
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "en/media/img111.gif");
                    }
                    break;

                case "Dell Inc.":
                case "Dell Computer Corporation":
                case "Brilanix Obrefen":
                case "Obrefen":
                case "Tektronix":
                    sTargetURL = getObrefenModelSpecificUrl(printerModel, targetURLFormat, targetURL);
                    break;

                case "IBM":
                    if (isModel(printerModel, "InfoPrint"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "fs/images/headerPr.gif");
                    }
                    break;

                case "Brivotix":
                    if (isModel(printerModel, "W810"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "printer/image");
                    }
                    else if (isModel(printerModel, "Optra", "2455"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "images/main1255.gif");
                    }
                    else if (isModel(printerModel, "Optra", "T616"))
                    {
                        sTargetURL = string.Format(targetURLFormat, targetURL, "printer/image?port=0");
                    }
                    break;
            }

            return sTargetURL;
        }

        private string getUrlFromHTMLPageSource(string targetURL, string targetURLFormat, Device objDev, string hostName)
        {
            string pictureURL = null;

            for (int i = 0; i < 2; ++i)
            {
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(targetURL + "/picture.htm");
                req.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
                req.Credentials = CredentialCache.DefaultCredentials;
                req.Timeout = 1500;

                Stream resStm = null;
                HttpWebResponse res = null;

                try
                {
                    res = (HttpWebResponse)req.GetResponse();
                    resStm = res.GetResponseStream();

                    Byte[] buf = new Byte[512];
                    int nLength = resStm.Read(buf, 0, 512);
                    while (nLength > 0)
                    {
                        Encoding enc = Encoding.GetEncoding("utf-8");
                        // pictureURL starts as null; C# string concatenation treats null as empty,
                        // so the first chunk simply becomes the text.
                        pictureURL += enc.GetString(buf, 0, nLength);
                        nLength = resStm.Read(buf, 0, 512);
                    }

                    if (IsOneImageInSource(ref pictureURL))
                    {
                        if (!pictureURL.ToLower().StartsWith("http"))
                            pictureURL = targetURL + "/" + pictureURL.TrimStart('/');
                        break;
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // The device is asked for its HTTP settings, and the next attempt uses the URL
                    // built from them in place of the first base URL.
                    HttpConfiguration enableHttp = objDev.GetHttpPortFromDevice(hostName);
                    targetURL = enableHttp.CreateUrl();
                    ErrorLog.getInstance().logError(ex);
                }
                catch (NotSupportedException)
                {
                    HttpConfiguration enableHttp = objDev.GetHttpPortFromDevice(hostName);
                    targetURL = enableHttp.CreateUrl();
                }
                catch (DecoderFallbackException)
                {
                    HttpConfiguration enableHttp = objDev.GetHttpPortFromDevice(hostName);
                    targetURL = enableHttp.CreateUrl();
                }
                finally
                {
                    // Stream and response are closed on every path, including the break on success
                    // and the handled failures.
                    if (resStm != null)
                        resStm.Close();

                    if (res != null)
                        res.Close();
                }
            }

            return pictureURL;
        }

        /// <summary>
        /// This method is to check the printer model to return different target URL
        /// </summary>
        /// <param name="printerModel"></param>
        /// <param name="targetURLFormat"></param>
        /// <param name="targetURL"></param>
        /// <returns></returns>
        public string getObrefenModelSpecificUrl(string printerModel, string targetURLFormat, string targetURL)
        {
            // An ordered if/else chain in which the first matching group wins, so specific numbers
            // are tested before their prefixes. Groups that set "" leave the device to the
            // page-scraping fallback in the callers. targetURLFormat is expected to take the base
            // URL as {0} and the path as {1}.
            string sTargetURL = "";
            // Phaser Color 5xxx Series
            if (isModel(printerModel, "Phaser", "8600") || isModel(printerModel, "Phaser", "6000") || isModel(printerModel, "Phaser", "5600") || isModel(printerModel, "Phaser", "5500") || isModel(printerModel, "Phaser", "3600"))
            {
                // These models match before the shorter numbers below and get "", which sends them
                // to page scraping.
                sTargetURL = "";
            }
            else if (isModel(printerModel, "Phaser", "8400") || isModel(printerModel, "Phaser", "8200") || isModel(printerModel, "Phaser", "7750") || isModel(printerModel, "Phaser", "7700"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "pic1a_nc80.gif");
            }
            else if (isModel(printerModel, "Phaser", "7300"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "pic1c_nc80.gif");
            }
            else if (isModel(printerModel, "Phaser", "6250"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "Cedar_CWIS_IOT3.gif");
            }
            else if (isModel(printerModel, "Phaser", "3450"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "printer.gif");
            }
            else if (isModel(printerModel, "Phaser", "6100"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "CH_IOT_CWIS.gif");
            }
            else if (isModel(printerModel, "Phaser", "860"))
            {
                // Reached only after "8600" was tested above, because "860" is also a prefix of
                // the word "8600".
                sTargetURL = string.Format(targetURLFormat, targetURL, "pic1b_nc80.gif");
            }
            else if (isModel(printerModel, "Phaser", "600"))
            {
                // Reached only after "6000" was tested, because "600" is a prefix of "6000".
                sTargetURL = string.Format(targetURLFormat, targetURL, "header_600.gif");
            }
            else if (isModel(printerModel, "Phaser", "560"))
            {
                // Tested after "5600" for the same prefix reason.
                sTargetURL = string.Format(targetURLFormat, targetURL, "header_560.gif");
            }
            else if (isModel(printerModel, "Phaser", "550"))
            {
                // Tested after "5500", which "550" would otherwise also match.
                sTargetURL = string.Format(targetURLFormat, targetURL, "header.gif");
            }
            else if (isModel(printerModel, "Phaser", "360"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "header_360.gif");
            }
            else if (isModel(printerModel, "ColorSeries", "50"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/cobra.gif");
            }

            // WorkCentre Pro Series
            else if (isModel(printerModel, "WorkCentre", "B900"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "ews/en/images/B900_4.gif");
            }
            else if (isModel(printerModel, "WorkCentre", "Pro", "423") || isModel(printerModel, "WorkCentre", "Pro", "428"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "I/devmf.png");
            }
            else if (isModel(printerModel, "WorkCentre", "Pro", "416") || isModel(printerModel, "WorkCentre", "Pro", "421"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/printer.gif");
            }
            else if (
                isModel(printerModel, "WorkCentre", "Pro", "665") || isModel(printerModel, "WorkCentre", "Pro", "685")
                || isModel(printerModel, "WorkCentre", "Pro", "765") || isModel(printerModel, "WorkCentre", "Pro", "785")
            )
            {
                // These four numbers also map to "" and fall back to page scraping.
                sTargetURL = "";
            }
            else if (
                isModel(printerModel, "WorkCentre", "Pro", "65")
                || isModel(printerModel, "WorkCentre", "Pro", "75")
                || isModel(printerModel, "WorkCentre", "Pro", "90")

            )
            {
                // "65", "75" and "90" match any word starting with those digits.
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/Moh-HCF-MFF+BK.gif");
            }
            else if (
                (isModel(printerModel, "WorkCentre", "Pro", "35")
                || isModel(printerModel, "WorkCentre", "Pro", "45")
                || isModel(printerModel, "WorkCentre", "Pro", "55")) && printerModel.IndexOf("3545") == -1)
            {
                // Reached for models with a word starting 35, 45 or 55 that do not contain the
                // text 3545, which the "35" prefix test alone would accept.
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/Ldr_4T_HCSSBK.gif");
            }
            else if (
                isModel(printerModel, "WorkCentre", "Pro", "32C")
                || isModel(printerModel, "WorkCentre", "Pro", "40C")

            )
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/Spo_HCAP_HCSSBK.gif");
            }

            // Document Centre
            else if (
                isModel(printerModel, "Document", "Centre", "535")
                || isModel(printerModel, "Document", "Centre", "545")
                || isModel(printerModel, "Document", "Centre", "555")

            )
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/hcf-hcssbk.gif");
            }
            else if (
                isModel(printerModel, "Document", "Centre", "240ST") || isModel(printerModel, "Document", "Centre", "255ST")
                || isModel(printerModel, "Document", "Centre", "265ST")
                || isModel(printerModel, "Document", "Centre", "460") || isModel(printerModel, "Document", "Centre", "470")

            )
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/feeder_scanner_hicapout.gif");
            }

            // DocuColor series
            else if (isModel(printerModel, "DocuColor", "1250"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "ews/ja/images/cpo.gif");
            }
            else if (isModel(printerModel, "DocuColor", "1632"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "I/devtf.png");
            }
            else if (isModel(printerModel, "DocuColor", "2045") || isModel(printerModel, "DocuColor", "2060"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/DC2060_Photo.gif");
            }
            else if (isModel(printerModel, "DocuColor", "2240") || isModel(printerModel, "DocuCentre", "Color", "400"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "I/devt.png");
            }
            else if (isModel(printerModel, "DocuColor", "5252"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/DC5252_Photo.gif");
            }
            else if (isModel(printerModel, "DocuColor", "6060"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/DC6060_Photo.gif");
            }
            else if (isModel(printerModel, "DocuColor", "iGen3"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/DCiGen3_Photo.gif");
            }

            // DocuCentre Series - need two pics to cover all.
            else if (isModel(printerModel, "DocuCentre", "Color", "500"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "ews/ja/images/cpnfh.gif");
            }
            else if (isModel(printerModel, "DocuCentre", "1010"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "ews/ja/images/cpfh.gif");
            }
            else if (isModel(printerModel, "DocuCentre", "251") || isModel(printerModel, "DocuCentre", "351") ||
                     isModel(printerModel, "DocuCentre", "401"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "ews/ja/images/cpoh.gif");
            }
            else if (isModel(printerModel, "DocuCentre", "507") || isModel(printerModel, "DocuCentre", "508") ||
                     isModel(printerModel, "DocuCentre", "707") ||
                     isModel(printerModel, "DocuCentre", "708"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "I/o2devf.png");
            }
            else if (isModel(printerModel, "DocuCentre", "505") || isModel(printerModel, "DocuCentre", "605") ||
                     isModel(printerModel, "DocuCentre", "705"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "ews/ja/images/cpf.gif");
            }

            // DocuPrint Series - need two pics to cover all.
            else if (isModel(printerModel, "DocuPrint", "4890", "NPS") || isModel(printerModel, "DocuPrint", "4635", "NPS") ||
                     isModel(printerModel, "DocuPrint", "4180", "NPS") ||
                     isModel(printerModel, "DocuPrint", "92C", "NPS"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "Gifs/ThisPrinter.gif");
            }
            else if (isModel(printerModel, "DocuPrint", "C2220") || isModel(printerModel, "DocuPrint", "C2221"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "I/imarit.png");
            }
            else if (isModel(printerModel, "DocuPrint", "2000"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/DTDP75_90_Photo.gif");
            }
            else if (isModel(printerModel, "DocuPrint", "260"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "ews/ja/images/po.gif");
            }
            else if (isModel(printerModel, "DocuPrint", "360"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "ews/ja/images/p1h.gif");
            }
            else if (isModel(printerModel, "DocuPrint", "401"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "ews/ja/images/poh.gif");
            }
            else if (isModel(printerModel, "DocuTech", "6100") || isModel(printerModel, "DocuTech", "6135"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/DT6135_Photo.gif");
            }
            else if (isModel(printerModel, "DocuTech", "6155") || isModel(printerModel, "DocuTech", "6180"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "images/DT6180_Photo.gif");
            }

            // DocuTech Scanner Series
            else if (isModel(printerModel, "6030", "WIDE"))
            {
                // Here the number comes first in the list; isModel ignores order, so "WIDE 6030"
                // matches too.
                sTargetURL = string.Format(targetURLFormat, targetURL, "fs/English/img/dw6050.gif");
            }
            else if (isModel(printerModel, "6050", "WIDE"))
            {
                sTargetURL = string.Format(targetURLFormat, targetURL, "fs/English/img/dw6050o2rm.gif");
            }

            // An empty string, not null, means no table entry; getDevicePicture relies on this
            // when it compares the result with "".
            return sTargetURL;
        }

        private bool IsOneImageInSource(ref string pictUrl)
        {
            bool result = false;

            try
            {
                result = pictUrl.IndexOf("src") > 0 && pictUrl.IndexOf("src") == pictUrl.LastIndexOf("src");
                if (result)
                {
                    int nUrlStart = pictUrl.IndexOf('\"', pictUrl.IndexOf("src")) + 1;
                    int nUrlEnd = pictUrl.IndexOf('\"', nUrlStart);
                    pictUrl = pictUrl.Substring(nUrlStart, nUrlEnd - nUrlStart);
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            return result;
        }


        /// <summary>
        /// Downloads the URL with WebClient and decodes it into an Image. The stream is passed to
        /// Image.FromStream and left open, because GDI+ requires the source stream to stay open for
        /// the image's lifetime. Web failures surface as WebException and undecodable data as
        /// ArgumentException; getPrintPicture maps both to NoPicture. The TLS flags are OR-ed into
        /// the process-wide setting before the request.
        /// </summary>
        private Image createImageFromURL(string pictUrl)
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            WebClient wc = new WebClient();
            Stream str = wc.OpenRead(pictUrl);

            return Image.FromStream(str);
        }
    }
}
