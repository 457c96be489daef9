/*
 * Holds the network and certificate settings for one printer listener; the Uri setter makes every
 * non-null value end with a slash, because the listener setup adds Uri.ToString() directly as an
 * HttpListener prefix.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Network settings for one printer listener; Port is also used for the SSL certificate
    /// binding.
    /// </summary>
    public class IPPServiceConfiguration
    {
        private Uri uri;

        public int Port { get; set; }

        public bool UseSSL { get; set; }

        public bool EnableBonjour { get; set; }

        public bool CreateCertForIPP { get; set; }

        public X509Certificate2 Certificate { get; set; }

        public string CertificateName { get; set; }

        public Uri Uri
        {
            get
            {
                return this.uri;
            }
            set
            {
                // A null value is ignored, so once the Uri is set it can never be cleared back to
                // null.
                if (value != null)
                {
                    if (!value.ToString().EndsWith("/"))
                    {
                        this.uri = new Uri(value?.ToString() + "/");
                    }
                    else
                    {
                        uri = value;
                    }
                }
            }
        }

        public string OutputDirectoryileFullPath { get; set; }
    }
}
