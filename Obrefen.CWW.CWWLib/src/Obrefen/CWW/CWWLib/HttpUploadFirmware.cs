using System;
using System.Text;
using System.IO;
using System.Net;
using System.Threading;
using MimeZo.SecurityProvider;
using Obrefen.CWW.Discovery.Http;
using Obrefen.DotNetLib.Print;
using ProgressEventHandler = Obrefen.DotNetLib.Print.ProgressEventHandler;

namespace Obrefen.CWW.CWWLib
{
  public class HttpUploadFirmware : Base
  {
    const int FILE_CHUNK_SIZE = 8192;

    // Throttle progress updates sent to registerd listeners to one update per
    // PROGRESS_THROTTLE chunks.
    const int  PROGRESS_THROTTLE = 128;

    String m_uploadUrl;
    String m_inputControl;
    String m_inputControlNameAxf;
    String m_responseString;

    bool m_initialized = false;
    int m_bytesSent = 0;
    int m_chunksSent = 0;

    int m_msTimeout = 30000;


    public HttpUploadFirmware(IGlobalSettings GS) : base(GS)
    {
      m_msTimeout = GS.gs_FirmwareUpgradeHttpTimeout;
    }

    /// <summary>
    /// Mandatory call to init the url to use and the name of the file control for sec-ops. Must be
    /// called and return true before using the class, otherwise an InvalidOperationException will
    /// be thrown when attempting to UploadFile
    /// </summary>
    /// <param name="uploadURL">The url used to upload the file to the Sec-ops system</param>
    /// <param name="inputControlName">The name of the file control for sec ops (i.e. the name of the file
    /// control in the upload page (fwupgrade.dhtml)</param>
    public bool Initialize(String uploadURL, String inputControlName, String inputControlNameAxf)
    {
      bool retval = false;

      if (uploadURL != null && uploadURL.Length > 0 && inputControlName != null && inputControlName.Length > 0 )
      {
        m_initialized = true;
        m_uploadUrl = uploadURL;
        m_inputControl = inputControlName;
        m_inputControlNameAxf = inputControlNameAxf;
        retval = true;
      }

      return retval;
    }

    /// <summary>
    /// How long to wait until we timeout. Default is 30000 ms (30 sec)
    /// </summary>
    public int MsTimeout
    {
      get { return m_msTimeout; }
      set { m_msTimeout = value; }
    }

    /// <summary>
    /// Get access to the string returned from sec ops
    /// </summary>
    public String ResponseString
    {
      get { return m_responseString; }
    }

    /// <summary>
    /// The number of bytes sent
    /// </summary>
    public int BytesSent
    {
      get { return m_bytesSent; }
    }

    public event ProgressEventHandler Progress;
    protected virtual void OnProgress(ProgressEventArgs e)
    {
      if (Progress != null)
      {
        Progress(this, e);
      }
    }

    /// <summary>
    /// Helper print to open a file for reading in binary mode
    /// </summary>
    /// <param name="fileName">Name of the file to open</param>
    /// <returns>If the open succeeds, a new FileStream object is returned. If the open fails,
    /// null is returned</returns>
    private FileStream GetFileStream(String fileName)
    {
      try
      {
        return new FileStream(fileName, FileMode.Open, FileAccess.Read);
      }
      catch (ArgumentNullException) { return null; }
      catch (ArgumentOutOfRangeException) { return null; }
      catch (ArgumentException) { return null; }
      catch (NotSupportedException) { return null; }
      catch (FileNotFoundException) { return null; }
      catch (System.Security.SecurityException) { return null; }
      catch (DirectoryNotFoundException) { return null; }
      catch (PathTooLongException) { return null; }
      catch (IOException) { return null; }
      catch (UnauthorizedAccessException) { return null; }
    }

    private static bool AcceptDeviceCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
    {
      return true;
    }

    private bool GetHttpWebRequest(String ipAddress, int port, String fileName,
                                   NetworkCredential credential,
                                   bool Expect100Continue,
                                   int postHeaderBytesLength,
                                   int boundaryBytesLength,
                                   string boundary,
                                   FileStream fileStream,
                                   out HttpWebRequest webrequest,
                                   out string errorStringEnum)
    {
      webrequest = null;
      errorStringEnum = "SDE_CANNOT_COMMUNICATE_PRINTER1";

      Device dev = new Device();
      HttpConfiguration hcsFound = dev.GetHttpConfiguration(ipAddress);
      Uri uri = null;

      int retryCount = 0;
      while (retryCount < 2)
      {
        string origIPAddress = ipAddress;
        try
        {
          string httpString = "";
          System.Net.IPAddress ipStruct;
          if (System.Net.IPAddress.TryParse(ipAddress, out ipStruct))
          {
            if (ipStruct.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 && !ipAddress.StartsWith("["))
            {
              // create ipv6 deviceid to make Devices use ipv6 in POST url address
              ipAddress = "[" + ipAddress + "]";
            }
          }

          if (hcsFound.httpPort > 1)
          {
            port = hcsFound.httpPort;
            httpString = "http://";
            uri = new Uri(String.Format(httpString + "{0}:{1}/{2}", ipAddress, port, m_uploadUrl));
            if (hcsFound.httpsPort > 1)
            {
              port = hcsFound.httpsPort;
              httpString = "https://";
              uri = new Uri(String.Format(httpString + "{0}:{1}/{2}", ipAddress, port, m_uploadUrl));
            }
          }
          else
          {
            // Protocol not yet detected, use http by default
            httpString = "http://";
            uri = new Uri(String.Format(httpString + "{0}:{1}/{2}", ipAddress, port, m_uploadUrl));
          }
          ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;
          webrequest = (HttpWebRequest)WebRequest.Create(uri);
          // The device's own certificate is accepted for these requests alone, not for every connection of the process.
          webrequest.ServerCertificateValidationCallback = AcceptDeviceCertificate;
          webrequest.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";

          AddBasicCredentialsToWebRequest(ref webrequest, uri, credential);
          // Assuming checkAlive returned OK and this is needed to pass authorization challenge
          WebResponse response = webrequest.GetResponse();

          if (webrequest.RequestUri != response.ResponseUri)
            webrequest = (HttpWebRequest)WebRequest.Create(response.ResponseUri);
          else
            webrequest = (HttpWebRequest)WebRequest.Create(uri);
          response.Close();
          webrequest.ServerCertificateValidationCallback = AcceptDeviceCertificate;
          webrequest.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";

          AddBasicCredentialsToWebRequest(ref webrequest, uri, credential); 
          
          webrequest.AllowWriteStreamBuffering = false;
          webrequest.Method = "POST";
          webrequest.Timeout = m_msTimeout;

          webrequest.ContentLength = postHeaderBytesLength + fileStream.Length + boundaryBytesLength;
          webrequest.Referer = "http://203.0.113.16/maintenance/fwupgrade.dhtml";
          webrequest.ContentType = "multipart/form-data; boundary=" + boundary;
          webrequest.KeepAlive = true;
          webrequest.Headers.Add("Pragma", "no-cache");
          webrequest.Headers.Add("Cache-Control", "no-cache");
          webrequest.ServicePoint.Expect100Continue = Expect100Continue;

          if (credential != null)
          {
            CredentialCache cred = new CredentialCache();
            cred.Add(uri, "Basic", credential);
            webrequest.Credentials = cred;
            webrequest.Headers["Authorization"] = "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(credential.UserName + ":" + credential.Password));
          }
          errorStringEnum = null;
          return true;
        }
        catch (WebException ex)
        {
          ErrorLog.getInstance().logError(ex);
          if (ex.Status == WebExceptionStatus.ProtocolError &&
              ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.Unauthorized)
          {
            errorStringEnum = "SDE_LOGIN_FAILED_PROVIDE";
          }
          else if (ex.Message.Equals("Unable to connect to the remote server"))
          {
            errorStringEnum = "SDE_CANNOT_COMMUNICATE_PRINTER1";
            // Because GetHttpPort's device is now caching http,https protocols, its time to check with same protocols with new ip address selection logic
            dev.GetHttpPortFromDevice(origIPAddress);
            ipAddress = origIPAddress;
          }
          if (ex.Response != null) ex.Response.Close();
        }
        retryCount++;
      }

      return false;
    }

    private void AddBasicCredentialsToWebRequest(ref HttpWebRequest webrequest, Uri uri, NetworkCredential credential)
    {
      if (credential != null)
      {
        CredentialCache cred = new CredentialCache();
        cred.Add(uri, "Basic", credential);
        webrequest.Credentials = cred;
        webrequest.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(credential.UserName + ":" + credential.Password)));
      }
    }
    /// <summary>
    /// Uploads a firmware file to a device
    /// </summary>
    /// <param name="ipAddress">The host name of the printer to send the file to. This is only a host name, NOT the full url</param>
    /// <param name="port">The port to use</param>
    /// <param name="fileName">Name of the file to send</param>
    /// <param name="resultEnum">The enum to look up in the string table to display an error when this method fails</param>
    public bool UploadFile(int printerID, String ipAddress, int port, String fileName,
                           NetworkCredential credential,
                           out string resultEnum)
    {
      bool retval;
      FileStream fileStream = null;

      try
      {
        // Make sure we have been initialized before continuing
        if (m_initialized == false) throw new InvalidOperationException("Must call Initialize first");

        using (fileStream = GetFileStream(fileName))
        {
          if (fileStream == null)
          {
            resultEnum = "SDE_COULD_NOT_OPEN";
            return false;
          }

          // Boundary
          string boundary = DateTime.Now.Ticks.ToString("x");
          if (boundary.Length > 14) boundary = boundary.Substring(0, 14);
          boundary = "---------------------------" + boundary;
          Byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

          // If this is an AXF file, replace the input control name with m_inputControlNameAxf,
          // otherwise, we're assuming the normal firmware file format
          if (fileName.ToLower().EndsWith(".axf") &&
               m_inputControlNameAxf != null &&
               m_inputControlNameAxf.Length > 0)
          {
            m_inputControl = m_inputControlNameAxf;
          }

          // Format the header
          StringBuilder sb = new StringBuilder();
          sb.Append("--" + boundary + "\r\n");
          sb.Append("Content-Disposition: form-data; name=\"" + m_inputControl + "\";");
          sb.Append(" filename=\"" + Path.GetFileName(fileName) + "\"\r\n");
          sb.Append("Content-Type: application/octet-stream\r\n\r\n");
          byte[] postHeaderBytes = System.Text.Encoding.UTF8.GetBytes(sb.ToString());

          // Create the WebRequest
          HttpWebRequest webRequest;
          string errorString;
          bool result = GetHttpWebRequest(ipAddress, port, fileName, credential,
                              false, postHeaderBytes.Length, boundaryBytes.Length, boundary, fileStream,
                              out webRequest, out errorString);
          if (result == false || webRequest == null)
          {
            resultEnum = errorString;
            if (fileStream != null) fileStream.Close();
            return false;
          }

          // Send the stream
          Stream sendStream = null;
          try
          {
            sendStream = webRequest.GetRequestStream();
          }
          catch (WebException ex)
          {
            if (ex.Status == WebExceptionStatus.ProtocolError &&
                ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.ExpectationFailed)
            {
              try
              {
                ex.Response.Close();
                if (sendStream != null)
                {
                  sendStream.Close();
                  sendStream = null;
                }
                webRequest.Abort();
                if (fileStream != null) fileStream.Close();
                using (fileStream = GetFileStream(fileName))
                {
                  if (fileStream == null)
                  {
                    resultEnum = "SDE_COULD_NOT_OPEN";
                    return false;
                  }
                  result = GetHttpWebRequest(ipAddress, port, fileName, credential,
                                      true, postHeaderBytes.Length, boundaryBytes.Length, boundary, fileStream,
                                      out webRequest, out errorString);
                  if (result == false || webRequest == null)
                  {
                    resultEnum = errorString;
                    if (fileStream != null)
                    {
                      fileStream.Close();
                    }
                    return false;
                  }
                  sendStream = webRequest.GetRequestStream();
                }
              }
              catch (WebException exFE)
              {
                resultEnum = "SDE_CANNOT_COMMUNICATE_PRINTER1";
                if (exFE.Status == WebExceptionStatus.ProtocolError &&
                    exFE.Response != null && ((HttpWebResponse)exFE.Response).StatusCode == HttpStatusCode.Unauthorized)
                {
                  resultEnum = "SDE_LOGIN_FAILED_PROVIDE";
                }
                else
                {
                  ErrorLog.getInstance().logError("HttpUploadFirmware.UploadFile received exception sending " + fileName + " to IP: " + ipAddress, exFE);
                }
                if (exFE.Response != null) exFE.Response.Close();
                if (fileStream != null)
                {
                  fileStream.Close();
                }
                return false;
              }
            }
            else
            {
              resultEnum = "SDE_CANNOT_COMMUNICATE_PRINTER1";

              if (ex.Status == WebExceptionStatus.ProtocolError &&
                ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.Unauthorized)
              {
                resultEnum = "SDE_LOGIN_FAILED_PROVIDE";
              }
              else
              {
                ErrorLog.getInstance().logError("HttpUploadFirmware.UploadFile received exception sending " + fileName + " to IP: " + ipAddress, ex);
              }
              if (ex.Response != null) ex.Response.Close();
              if (fileStream != null)
              {
                fileStream.Close();
              }
              return false;
            }
          }

          // Post header, file, end post
          sendStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);
          Byte[] buffer = new Byte[FILE_CHUNK_SIZE];
          int bytesRead = 0;
          m_bytesSent = 0;
          m_chunksSent = 0;
          while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
          {
            sendStream.Write(buffer, 0, bytesRead);
            m_bytesSent += bytesRead;
            m_chunksSent++;

            if (m_chunksSent % PROGRESS_THROTTLE == 0)
            {
              double pct = ((((double)(m_bytesSent)) / (((double)(fileStream.Length)))) * 100.0);
              OnProgress(new ProgressEventArgs(Convert.ToInt32(pct)));
            }
          }

          sendStream.Write(boundaryBytes, 0, boundaryBytes.Length);
          sendStream.Close();
          fileStream.Close();

          // Get the response
          WebResponse response = null;
          try
          {
            response = webRequest.GetResponse();
          }
          catch (WebException exFw)
          {
            resultEnum = "SDE_CANNOT_COMMUNICATE_PRINTER1";
            if (exFw.Status == WebExceptionStatus.ProtocolError &&
              exFw.Response != null && ((HttpWebResponse)exFw.Response).StatusCode == HttpStatusCode.Unauthorized)
            {
              resultEnum = "SDE_LOGIN_FAILED_PROVIDE";
            }
            else 
              ErrorLog.getInstance().logError("HttpUploadFirmware.UploadFile received exception sending " + fileName + " to IP: " + ipAddress, exFw);
            if (exFw.Response != null) exFw.Response.Close();
            if (fileStream != null) fileStream.Close();
            return false;
          }

          if (response != null)
          {
            Stream s = response.GetResponseStream();
            StreamReader readStream = new StreamReader(s);
            m_responseString = SecurityCommonDb.GetFileContent(readStream);
            s.Close();
            response.Close();
          }

          resultEnum = "SDE_FILE_SUCCESSFULLY_SENT";
          retval = true;
        }
      }
      catch (IOException ex)
      {
        ErrorLog.getInstance().logError("HttpUploadFirmware.UploadFile received exception sending " + fileName + " to IP: " + ipAddress, ex);
        resultEnum = "SDE_CANNOT_COMMUNICATE_PRINTER1";
        retval = false;

        // Sleep to wait for new firmware (sometimes takes printer a few secs to download and begin rebooting)
        int sleepTime;
        if (MimeZo.SecurityProvider.SecurityCommon.ValidateSleepTime(out sleepTime, GS.gs_wizUpgradeHttpRebootWaitMS))
        {
          System.Threading.Thread.Sleep(sleepTime);
        }

        // Reboot the printer
        SetDeviceProperties sdp = new SetDeviceProperties(printerID, GS);
        try
        {
          sdp.rebootOneDevice();
        }
        // Ignore all other exceptions, the return will take care of cleanup.
        catch (ArgumentException aex) { // host not in Host Profile Manager
          ErrorLog.getInstance().logInfo(aex.Message);
        }
        catch (InvalidOperationException iex) { // host in Host Profile Manager but still not rebootable (live devices must be selected)
          ErrorLog.getInstance().logInfo(iex.Message);
        }
      }
      catch (InvalidOperationException ex)
      {
        ErrorLog.getInstance().logError("HttpUploadFirmware.UploadFile received exception sending " + fileName + " to IP: " + ipAddress, ex);
        resultEnum = "SDE_CANNOT_SEND_FILE";
        retval = false;
      }
      finally
      {
        if (fileStream != null) fileStream.Close();
      }

      return retval;
    } // UploadFile
  } // class HttpUploadFirmware
}
