/*
 * Turns a Uri into something that can be read locally: GetFile returns a path, either the Uri's
 * own local path or a newly downloaded file, and OpenStream returns an open network stream. A
 * downloaded file gets a GUID name plus the source extension, in a per-user application-data
 * folder that is created on demand. For https, both methods swap the process-wide
 * ServicePointManager.CertificatePolicy for AcceptAllCertificatePolicy and put the saved policy
 * back after the request. Both also add TLS versions to the process-wide SecurityProtocol, which
 * stays changed afterwards.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;

namespace Obrefen.CWW.CWWLib
{
    class WebGet
    {
        //turns a url into a temporary file
		static Regex _IsWebRequest = new Regex( @"[http https]:" );
		static readonly string TEMP_FILE_LOCATION = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ),
																String.Format( @"Obrefen{0}eSolution{0}temp", Path.DirectorySeparatorChar ) );
		
		public WebGet() { }
		
		//-----------------------------------------------------------------------------
		private static string GetNewTempFileName( Uri sourceFileUri )
		{
			string extension = "";
			try
			{
				// The extension is taken from the path only, so ".../report.pdf?id=7" gives
				// ".pdf"; a null Uri or an exception from the lookup gives no extension.
				if( sourceFileUri != null )
					extension = Path.GetExtension( sourceFileUri.AbsolutePath );
				else
					extension = "";
			}
			catch(ArgumentException)
			{
				extension = "";
			}
			catch(InvalidOperationException)
			{
				extension = "";
			}

			// A fresh GUID on every call gives each download its own file name, even for the same
			// Uri.
			string temp = Guid.NewGuid().ToString() + extension;
			if(!Directory.Exists(TEMP_FILE_LOCATION))
				Directory.CreateDirectory(TEMP_FILE_LOCATION);
			temp =Path.Combine( TEMP_FILE_LOCATION, temp );
			return temp;
		}
		//-----------------------------------------------------------------------------
		public static string GetFile( Uri fileUri )
		{
			string tempFileName = "";
			if( !_IsWebRequest.IsMatch( fileUri.AbsoluteUri ) )//local request
			{
                // For a non-web Uri the returned path is the source file itself, not a copy.
                tempFileName = fileUri.LocalPath;
			}
			else//download the file
			{
                bool isHttps = fileUri.AbsoluteUri.ToLower().StartsWith("https");
                // Remember old certificate validation delegate
                ICertificatePolicy savedPolicy = ServicePointManager.CertificatePolicy;

                // Install our custom certificate validation
                if (isHttps)
                    ServicePointManager.CertificatePolicy = new AcceptAllCertificatePolicy();
                
                tempFileName = GetNewTempFileName(fileUri);
                
                //Avoid the Exception: "The request was aborted: Could not create SSL/TLS secure channel.", product:  Obrefen EIP
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;

				System.Net.WebClient webClient = new WebClient();
				int count = webClient.Headers.AllKeys.Length;	//when using web client and reading headers CreateWebRequest is never called in .NET 1.1, so this is a workaround
                // Nothing in this class deletes the downloaded file, so the caller owns it.
                webClient.DownloadFile(fileUri.AbsoluteUri, tempFileName);

                if (isHttps)
                    ServicePointManager.CertificatePolicy = savedPolicy;
			}

			return tempFileName;
		}

        /// <summary>
        /// Rather than store an ieeuid in either a URI or a filestream, just download the data, get a stream and be done.
        /// </summary>
        /// <param name="fileUri"></param>
        /// <returns></returns>
        public static System.IO.Stream OpenStream(Uri fileUri)
        {
            System.IO.Stream result = null;
            // Here https is detected from Scheme, while GetFile checks the lowercased prefix of
            // AbsoluteUri.
            bool isHttps = (fileUri.Scheme == Uri.UriSchemeHttps);

            // Remember old certificate validation delegate
            ICertificatePolicy savedPolicy = ServicePointManager.CertificatePolicy;

            // Install our custom certificate validation
            if (isHttps)
                ServicePointManager.CertificatePolicy = new AcceptAllCertificatePolicy();

            //Avoid the Exception: "The request was aborted: Could not create SSL/TLS secure channel.", product:  Obrefen EIP
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;

            System.Net.WebClient webClient = new WebClient();
            
            // The caller owns the returned stream and must dispose of it.
            result = webClient.OpenRead( fileUri );

            if (isHttps)
                ServicePointManager.CertificatePolicy = savedPolicy;

            return result;
        }

		#region Custom Security

		// By default .NET will fail to download files from SSL sites if the site presents a self signed certificate
		// This class is to fix that issue, just replace ServicePointManager.CertificatePolicy with AcceptAllCertificatePolicy
		public class AcceptAllCertificatePolicy : ICertificatePolicy
		{
			/// <summary>
			/// Returns true for every certificate, whatever problem code is passed.
			/// </summary>
			public bool CheckValidationResult( ServicePoint srvPoint,
			System.Security.Cryptography.X509Certificates.X509Certificate certificate,
			WebRequest request, int certificateProblem)
			{
				// Always accept
				return true;
			}
		}
		#endregion
	}
}
