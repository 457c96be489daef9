namespace Obrefen.DotNetServiced
{
	/// <summary>
	/// class containing methods for ping <br/>
	/// Description: A utility class to ping  a host and a port.
	/// </summary>
	public class Ping : IPing
	{

        #region methods
        #region Constructor
        /// <summary>
        /// Initialize the ping class
        /// </summary>
        public Ping()
        {
            // The implementation is picked when the object is constructed. All ping methods
            // forward to it unchanged.
            if (ConfigFileManager.IsComponentInComPlus)
                pingObj = new Obrefen.DotNetServiced.ComPlus.Ping();
            else
                pingObj = new Obrefen.DotNetServiced.NonComPlus.Ping();
        }
        #endregion
        #region public methods
		/// <summary>
        /// returns a 16-bit checksum characterizing the buffer
		/// </summary>
		/// <param name="bBuf"></param>
		/// <returns></returns>
		public ushort checksum( ushort[] bBuf )
            { return pingObj.checksum(bBuf); }

        /// <summary>
        /// Pings the given port on the specified host
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="msTimeout"></param>
        /// <param name="portNum"></param>
        /// <returns></returns>
        public int pingPort(string ipAddress, int msTimeout, int portNum)
        {
            // Returns one of the PING_ERR_* codes, where 3600 means success, not 0.
            return pingObj.pingPort(ipAddress, msTimeout, portNum);
        }
    
		/// <summary>
        /// pings the DCOM port 135 for the specified IP Address.  The ipAddress <br/>
        /// may be in the format of 0.0.0.0 (IP Address) or myserver (DNS hostname) <br/>
        /// or myserver.mydomain.com (fully qualified DNS hostname). <br/>
        /// <br/>
        /// Pings port 135, the DCOM port,  for the 0.0.0.0 specify msTimeout milliseconds
        /// to wait for a response.  <br/><br/>
        /// Returns an error (ERR_OKAY, 3600 if successful), <br/>   
        ///		ERR_IP_ADDRESS 3610. IP Address invalid,<br/>
        ///		DNS could not resolve hostname<br/>
        ///		ERR_TIMEOUT 3615. Operation timed out,<br/>
        ///		ERR_NO_RESPONSE 3640. Device did not respond,<br/>
		/// </summary>
		/// <param name="ipAddress">for example: 0.0.0.0 (IP Address), myserver (DNS hostname),  myserver.mydomain.com(fully qualified hostname)</param>
		/// <param name="msTimeout">milli seconds</param>
		/// <returns>
		///		ERR_OKAY, 3600 if successful<br/>
		///		ERR_IP_ADDRESS 3610. IP Address invalid<br/>
		///		DNS could not resolve hostname<br/>
		///		ERR_TIMEOUT 3615. Operation timed out<br/>
		///		ERR_NO_RESPONSE 3640. Device did not respond<br/>
		///		ERR_DNS_LOOKUP 3650. Error during a DNS lookup. See exception message<br/>
		/// </returns>
		public int pingRPC(string ipAddress, int msTimeout)
            { return pingObj.pingRPC( ipAddress, msTimeout); }

		/// <summary>
        /// 
        /// Pings port 25, the SMTP Port,  for the 0.0.0.0 specify msTimeout milliseconds
        /// to wait for a response.  <br/><br/>
        /// Returns an error (ERR_OKAY, 3600 if successful), <br/>   
        ///		ERR_IP_ADDRESS 3610. IP Address invalid,<br/>
        ///		DNS could not resolve hostname<br/>
        ///		ERR_TIMEOUT 3615. Operation timed out,<br/>
        ///		ERR_NO_RESPONSE 3640. Device did not respond,<br/>
		/// </summary>
		/// <param name="ipAddress">for example: 0.0.0.0 (IP Address), myserver (DNS hostname),  myserver.mydomain.com(fully qualified hostname)</param>
		/// <param name="msTimeout">milli seconds</param>
		/// <returns>
		///		ERR_OKAY, 3600 if successful<br/>
		///		ERR_IP_ADDRESS 3610. IP Address invalid<br/>
		///		DNS could not resolve hostname<br/>
		///		ERR_TIMEOUT 3615. Operation timed out<br/>
		///		ERR_NO_RESPONSE 3640. Device did not respond<br/>
		///		ERR_DNS_LOOKUP 3650. Error during a DNS lookup. See exception message<br/>
		/// </returns>
		public int pingSMTPServer(string ipAddress, int msTimeout)
            { return pingObj.pingSMTPServer( ipAddress, msTimeout); }
        
		/// <summary>
        /// Pings port 443, the SSL port,  for the 0.0.0.0 specify msTimeout milliseconds
        /// to wait for a response.  <br/><br/>
        /// Returns an error (ERR_OKAY, 3600 if successful), <br/>   
        ///		ERR_IP_ADDRESS 3610. IP Address invalid,<br/>
        ///		DNS could not resolve hostname<br/>
        ///		ERR_TIMEOUT 3615. Operation timed out,<br/>
        ///		ERR_NO_RESPONSE 3640. Device did not respond,<br/>
		/// </summary>
		/// <param name="ipAddress">for example: 0.0.0.0 (IP Address), myserver (DNS hostname),  myserver.mydomain.com(fully qualified hostname)</param>
		/// <param name="msTimeout">milli seconds</param>
		/// <returns> 
		///		ERR_OKAY, 3600 if successful<br/>
		///		ERR_IP_ADDRESS 3610. IP Address invalid<br/>
		///		DNS could not resolve hostname<br/>
		///		ERR_TIMEOUT 3615. Operation timed out<br/>
		///		ERR_NO_RESPONSE 3640. Device did not respond<br/>
		///		ERR_DNS_LOOKUP 3650. Error during a DNS lookup. See exception message<br/>
		/// </returns>
		public int pingSSLWebserver(string ipAddress, int msTimeout)
            { return pingObj.pingSSLWebserver( ipAddress, msTimeout); }
       
		/// <summary>
		/// Pings the given SSL port for the 0.0.0.0 specify msTimeout milliseconds
		/// to wait for a response.  <br/><br/>
		/// Returns an error (ERR_OKAY, 3600 if successful), <br/>   
		///		ERR_IP_ADDRESS 3610. IP Address invalid,<br/>
		///		DNS could not resolve hostname<br/>
		///		ERR_TIMEOUT 3615. Operation timed out,<br/>
		///		ERR_NO_RESPONSE 3640. Device did not respond,<br/>
		/// </summary>
		/// <param name="ipAddress">for example: 0.0.0.0 (IP Address), myserver (DNS hostname),  myserver.mydomain.com(fully qualified hostname)</param>
		/// <param name="msTimeout">milli seconds</param>
		/// <param name="Https_Port">port number to ping</param>
		/// <returns> 
		///		ERR_OKAY, 3600 if successful<br/>
		///		ERR_IP_ADDRESS 3610. IP Address invalid<br/>
		///		DNS could not resolve hostname<br/>
		///		ERR_TIMEOUT 3615. Operation timed out<br/>
		///		ERR_NO_RESPONSE 3640. Device did not respond<br/>
		///		ERR_DNS_LOOKUP 3650. Error during a DNS lookup. See exception message<br/>
		/// </returns>
        public int pingSSLWebserver(string ipAddress, int msTimeout, int Https_Port)
            { return pingObj.pingSSLWebserver( ipAddress, msTimeout, Https_Port); }

		/// <summary>
        /// Pings port 80, the HTTP port,  for the 0.0.0.0 specify msTimeout milliseconds
        /// to wait for a response.  <br/><br/>
        /// Returns an error (ERR_OKAY, 3600 if successful), <br/>   
        ///		ERR_IP_ADDRESS 3610. IP Address invalid,<br/>
        ///		DNS could not resolve hostname<br/>
        ///		ERR_TIMEOUT 3615. Operation timed out,<br/>
        ///		ERR_NO_RESPONSE 3640. Device did not respond,<br/>
		/// </summary>
		/// <param name="ipAddress">for example: 0.0.0.0 (IP Address), myserver (DNS hostname),  myserver.mydomain.com(fully qualified hostname)</param>
		/// <param name="msTimeout">milli seconds</param>
		/// <returns>
		///		ERR_OKAY, 3600 if successful<br/>
		///		ERR_IP_ADDRESS 3610. IP Address invalid<br/>
		///		DNS could not resolve hostname<br/>
		///		ERR_TIMEOUT 3615. Operation timed out<br/>
		///		ERR_NO_RESPONSE 3640. Device did not respond<br/>
		///		ERR_DNS_LOOKUP 3650. Error during a DNS lookup. See exception message<br/>
		/// </returns>
		public int pingWebserver( string ipAddress, int msTimeout)
            { return pingObj.pingWebserver( ipAddress, msTimeout); }

    
		/// <summary>
        /// Pings the given HTTP port for the 0.0.0.0 specify msTimeout milliseconds
        /// to wait for a response.  <br/><br/>
        /// Returns an error (ERR_OKAY, 3600 if successful), <br/>   
        ///		ERR_IP_ADDRESS 3610. IP Address invalid,<br/>
        ///		DNS could not resolve hostname<br/>
        ///		ERR_TIMEOUT 3615. Operation timed out,<br/>
        ///		ERR_NO_RESPONSE 3640. Device did not respond,<br/>
		/// </summary>
		/// <param name="ipAddress">for example: 0.0.0.0 (IP Address), myserver (DNS hostname),  myserver.mydomain.com(fully qualified hostname)</param>
		/// <param name="msTimeout">milli seconds </param>
		/// <param name="Http_Port">port number to ping</param>
		/// <returns>
		///		ERR_OKAY, 3600 if successful<br/>
		///		ERR_IP_ADDRESS 3610. IP Address invalid<br/>
		///		DNS could not resolve hostname<br/>
		///		ERR_TIMEOUT 3615. Operation timed out<br/>
		///		ERR_NO_RESPONSE 3640. Device did not respond<br/>
		///		ERR_DNS_LOOKUP 3650. Error during a DNS lookup. See exception message<br/>
		/// </returns>
        public int pingWebserver(string ipAddress, int msTimeout, int Http_Port)
            { return pingObj.pingWebserver( ipAddress, msTimeout, Http_Port); }

        #endregion 
        #endregion
        #region member variables

        

        /// <summary>
        /// Declared after the methods that use it. C# allows this, and it is assigned in the
        /// constructor.
        /// </summary>
        private IPing pingObj = null;
        

        #endregion

        #region Other public methods


        /// <summary>
        /// Value to use for HTTP port.<br/>
        /// HTTP provides a standardized way for computers to communicate with each other. HTTP specifies how clients' requests are formatted, what actions Web servers take in response to various requests, and how servers' responses are formatted. Usually, HTTP takes place through TCP/IP sockets. 
        /// </summary>
        public const int HTTP_PORT = 80;

        /// <summary>
        /// Value to use for SMTP port<br/>
        /// SMTP (simple mail transport protocol) is used for sending and routing e-mail. 
        /// </summary>
        public const int SMTP_PORT = 25;

        /// <summary>
        /// value to use for HTTPS port<br/>
        /// HTTPS (HTTP over SSL/TLS) is used for secure Web server access.
        /// </summary>
        public const int HTTPS_PORT = 443;

        /// <summary>
        /// Value to use for RPC port<br/>
        /// This is used for DCOM and other Remote Procedure Call services. Port 135 is not used for standard file and print sharing; instead, it is a core component of the distributed computing environment (DCE), which is the basis for protocols such as OSF/DCE-RPC, MSRPC (Microsoft RPC), and DCOM. 
        /// </summary>
        public const int RPC_PORT = 135;

        /// <summary>
        /// Return value when ping succeeds
        /// </summary>
        public const int PING_ERR_OKAY = 3600;			// response

        /// <summary>
        /// Return value when ping fails -- IP address is invalid
        /// </summary>
        public const int PING_ERR_IP_ADDRESS = 3610;	// IP Address invalid

        /// <summary>
        /// Return value when ping fails on port, time out occured.
        /// </summary>
        public const int PING_ERR_TIMEOUT = 3615;		// time out

        /// <summary>
        /// Return value when ping fails -- device did not respond
        /// </summary>
        public const int PING_ERR_NO_RESPONSE = 3640;	// device did not respond

        /// <summary>
        /// Return value when ping fails -- DNS did not get succesfull look up
        /// </summary>
        public const int PING_ERR_DNS_LOOKUP = 3650;


        #endregion Other public methods

    }
}
