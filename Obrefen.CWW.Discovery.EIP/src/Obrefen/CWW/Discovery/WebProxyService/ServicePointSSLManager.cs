namespace Obrefen.CWW.Discovery.WebProxyService
{
    using System;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// Provides functionality for managing SSL certificate issues through a service point manager for SSL connections
    /// </summary>
    public class ServicePointSSLManager
    {
        /// <summary>
        /// Trust type field this instance operates on
        /// </summary>		
        private SSLCertificationTrustType _certType;

        private int _maxServicePointIdleTime = 1000;

        /// <summary>
        /// Accessor for certType field
        /// </summary>		
        public SSLCertificationTrustType SSLCertificationTrustType
        {
            get
            {
                return ( _certType );
            }
            set
            {
                _certType = value;
            }
        }

        /// <summary>
        /// Accessor for max service point idle time field
        /// </summary>		
        public int MaxServicePointIdleTime
        {
            get
            {
                return ( _maxServicePointIdleTime );
            }
            set
            {
                _maxServicePointIdleTime = value;
            }
        }

        /// <summary>
        /// Implements SSL certificate checking
        /// </summary>
        /// <param name="sender">Object that raised the check</param>
        /// <param name="certificate">Remote certificate</param>
        /// <param name="chain">Certificate chain</param>
        /// <param name="sslPolicyErrors">Errors found while validating the certificate</param>
        /// <returns>Whether the certificate is accepted</returns>		
        internal bool SSLCertificationCheck( object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors )
        {
            if ( sslPolicyErrors == SslPolicyErrors.None )
            {
                return ( true );
            }
            switch ( _certType )
            {
                // Ignores the certification.
                case SSLCertificationTrustType.Ignore:
                    return ( true );

                // Certification authority check
                case SSLCertificationTrustType.Authority:
                    if ( sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors )
                    {
                        return ( true );
                    }
                    break;

                // Name Check
                case SSLCertificationTrustType.Name:
                    if ( sslPolicyErrors == SslPolicyErrors.RemoteCertificateNameMismatch )
                    {
                        return ( true );
                    }
                    break;

                case SSLCertificationTrustType.ExpiredAuthority:
                    if ( ( sslPolicyErrors & SslPolicyErrors.RemoteCertificateNotAvailable ) == SslPolicyErrors.RemoteCertificateNotAvailable )
                    {
                        return ( true );
                    }
                    break;
            }
            return ( false );
        }
    }
}
