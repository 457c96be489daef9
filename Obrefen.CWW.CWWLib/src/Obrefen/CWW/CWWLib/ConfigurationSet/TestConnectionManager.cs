using System;
using System.DirectoryServices;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

using Obrefen.Net.Utilities;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;
using Web = Obrefen.CWW.Discovery.ConfigSet.ScanServices;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// This class Instantiated to do Testing Connection
    /// </summary>
    public class TestConnectionManager
    {
        /// <summary>
        /// This method use for testing connection
        /// </summary>
        /// <param name="langID">Language id</param>
        /// <param name="type">Testing type</param>
        /// <param name="server">Server IP address</param>
        /// <param name="port">Port number</param>
        /// <param name="login">Login name</param>
        /// <param name="pass">Password</param>
        /// <param name="ssl">SSl support</param>
        /// <param name="shareName">Share name</param>
        /// <param name="systemPath">System path</param>
        /// <param name="scriptName">Script name</param>
        /// <returns>ConnectionTestResult</returns>
        public static ConnectionTestResult TestConnection(string langID, int type, string server, string port,
            string login, string pass, bool ssl, string shareName, string systemPath, string scriptName)
        {
            // ConnectionTestResult starts with ConnectionSuccess true and Passed false, so a
            // branch that sets only Passed still reports the connection as having succeeded.
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            CommunicationSystem csys = new CommunicationSystem();

            // Type codes below 5 all go to the repository test, which handles 0 to 4. A negative
            // type also lands there, matches no case and comes back as a default result.
            if (type < 5)
                return TestRepositoryConnection(langID, type, server, port, login, pass, ssl, shareName, systemPath, scriptName);
            if (type == 5)
                return TestSMTPConnection(langID, server, port, login, pass, csys);
            if (type == 6)
                return TestPopConnection(langID, server, port, login, pass, csys);
            if (type == 7)
                return TestLDAPConnection(langID, server, port, login, pass, csys);
            if (type == 8)
            {
                if (!server.ToLower().StartsWith("http"))
                    if (ssl)
                        server = "https://" + server + ":" + port + systemPath;
                    else
                        server = "http://" + server + ":" + port + systemPath;

                return TestURLConnection(langID, server);
            }
            // Type 12 checks only that an SMTP server accepts a connection, with no login. Unlike
            // type 5, it does not resolve the name through DNS first.
            if (type == 12)
            {
                LanguageDictionary oLang = LanguageDictionary.getInstance(GlobalSettings.getInstance());
                int smtpError = -1;
                SMTPServerTest SMTPTest = new SMTPServerTest();

                // If the port text does not parse, TryParse leaves i at 0, and that value is still
                // passed to the connect call.
                int i = 0;
                int.TryParse(port, out i);

                // A literal IP address and a host name go through different connect calls. The
                // address check decides which one is used.
                if (AddressUtil.IsIpAddressValid(server))
                    smtpError = SMTPTest.ConnectWithIPAddress(server, i);
                else
                    smtpError = SMTPTest.ConnectWithSystemName(server, i);

                // Any negative return from the connect call counts as a failure. Zero and positive
                // values count as a pass.
                if (smtpError < 0)
                {
                    connectionTestResult.ConnectionSuccess = false;
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_CONNECTION_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_COULD_NOT_CONNECT"), true);
                }
                else
                {
                    // ConnectionSuccess is not set here, so it keeps its default of true.
                    connectionTestResult.Passed = true;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_SUCCESS");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_PASSED"), false);
                }
            }

            // Type 12 does not return early and falls through to this check. Because 12 is not 13,
            // it reaches the final return with the result built above.
            if (type == 13)
                return TestDirectoryLocationRW(langID, systemPath);

            // Any type not handled above, such as 9 to 11 or above 13, returns a result with
            // Passed false, ConnectionSuccess true and empty strings.
            return connectionTestResult;
        }

        /// <summary>
        /// Checks that a directory can be read and written.
        /// </summary>
        /// <param name="langID">Language id</param>
        /// <param name="systemPath">Directory path</param>
        /// <returns>ConnectionTestResult</returns>
        public static ConnectionTestResult TestDirectoryLocationRW(string langID, string systemPath)
        {
            // Passed mirrors ConnectionSuccess here. A failed check sets only ErrorString, and
            // LabelStringValue stays empty.
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            LanguageDictionary oLang = LanguageDictionary.getInstance(new GlobalSettings());
            connectionTestResult.ConnectionSuccess = FileSystem.VerifyRWDirectoryCom(systemPath);
            connectionTestResult.Passed = connectionTestResult.ConnectionSuccess;

            // A passing directory check leaves both the label and the error text empty, so callers
            // must read Passed rather than the strings.
            if (!connectionTestResult.Passed)
            {
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }

            return connectionTestResult;
        }

        /// <summary>
        /// This function work for repository.
        /// </summary>
        /// <param name="langID">Language id</param>
        /// <param name="type">Testing type</param>
        /// <param name="server">Server IP address</param>
        /// <param name="port">Port number</param>
        /// <param name="login">Login name</param>
        /// <param name="pass">Password</param>
        /// <param name="ssl">SSl support</param>
        /// <param name="shareName">Share name</param>
        /// <param name="systemPath">System path</param>
        /// <param name="scriptName">Script name</param>
        /// <returns>ConnectionTestResult</returns>
        public static ConnectionTestResult TestRepositoryConnection(string langID, int type, string server, string port, string login, string pass, 
			 bool ssl, string shareName, string systemPath, string scriptName)
        {
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            LanguageDictionary oLang = LanguageDictionary.getInstance(GlobalSettings.getInstance());
            try
            {               
                LoginStatus loginStatus = LoginStatus.SUCCESS;
                Web.ScanServicesConfigurations oScanService = new Web.ScanServicesConfigurations(
                    new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem());

                Web.ServerFaxConfiguration oServerFaxRepo = oScanService.GetServerFaxRepository();
                // The first address replaces server, so the tests below always dial an address,
                // while HostName keeps the name for SystemName.
                IPHostEntry phostEntry = GetHostEntry(server);
                server = phostEntry.AddressList[0].ToString();

                oServerFaxRepo.LoginName = login;
                oServerFaxRepo.PW = pass;
                oServerFaxRepo.SystemName = phostEntry.HostName;
                oServerFaxRepo.SystemAddress = server + ":" + port;

                bool performDNSLookup = !string.IsNullOrEmpty(oServerFaxRepo.SystemAddress) &&
                    !oServerFaxRepo.SystemAddress.StartsWith("0.0.0.0");
             
                // Each case builds its own result, so the result created at the top of the method
                // is returned only for case 1 or when an exception is caught.
                switch (type)
                {
                    case 0:
                        loginStatus = oServerFaxRepo.TestFTP(performDNSLookup);
						connectionTestResult = GetStatusResult(langID, loginStatus);
                        break;
                    // Type 1 is never tested. It always fails with a fixed message, and
                    // ConnectionSuccess stays at its default of true.
                    case 1:
                        connectionTestResult.ErrorString = GenerateErrorText(oLang.getString
                            (langID, "SDE_TESTING_NETWARE_PROTOCOL"), true);
                        connectionTestResult.Passed = false;
                        break;
                    case 2:
                        // Share name and path are assigned only for SMB. The other repository
                        // tests use only the login, password and address set above.
                        oServerFaxRepo.ShareName = shareName;
                        oServerFaxRepo.SystemPath = systemPath;
                        SMBStatus smbStatus = oServerFaxRepo.TestSMB(performDNSLookup);
                        connectionTestResult = GetStatusResult(langID, smbStatus);
                        break;
                    // Types 3 and 4 run the same HTTP test, and the ssl flag decides the scheme in
                    // both.
                    case 3:
                    case 4:
                        oServerFaxRepo.ScriptName = scriptName;
                        loginStatus = oServerFaxRepo.TestHTTP(performDNSLookup, ssl);
                        connectionTestResult = GetStatusResult(langID, loginStatus);
                        break;
                }
            }
            catch (ArgumentNullException)
            {
                // Every handled exception gives the same result: ConnectionSuccess is false,
                // Passed keeps its default of false, and LabelStringValue stays empty. Only the
                // HTML error text explains the failure.
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ArgumentOutOfRangeException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ArgumentException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ObjectDisposedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (InvalidOperationException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (OutOfMemoryException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (NotSupportedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (OverflowException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (SocketException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }


            return connectionTestResult;
        }

        /// <summary>
        /// An IP literal is used as is, with no reverse lookup that could fail; a host name is
        /// resolved with Dns.GetHostEntry.
        /// </summary>
        private static IPHostEntry GetHostEntry(string server)
        {
            IPAddress ipAddress;
            return IPAddress.TryParse(server, out ipAddress)
                ? new IPHostEntry { HostName = server, AddressList = new IPAddress[] { ipAddress } }
                : Dns.GetHostEntry(server);
        }

        private static ConnectionTestResult TestSMTPConnection(string langID, string server, string port, string login,
            string pass, CommunicationSystem comm)
        {
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            LanguageDictionary oLang = LanguageDictionary.getInstance(new GlobalSettings());
            try
            {
                // An empty server name skips the DNS lookup and fails immediately with the "could
                // not connect" message. A null server would throw on .Length, and that
                // NullReferenceException is not among the caught types.
                if (server.Length > 0)
                {
                    IPHostEntry phostEntry = GetHostEntry(server);
                    server = phostEntry.AddressList[0].ToString();

                    Web.ScanServicesConfigurations oScanService =
                        new Web.ScanServicesConfigurations(comm);
                    Web.SMTPServerConf oSMTPServer = oScanService.GetSMTPServerConf();

                    oSMTPServer.LoginName = login;
                    oSMTPServer.PW = pass;
                    oSMTPServer.SystemName = phostEntry.HostName;
                    oSMTPServer.SystemAddress = server + ":" + port;

                    // The check passes the literal text "null" as the address to verify, together
                    // with the flag true. The test depends on how the SMTP configuration handles
                    // those two values.
                    SMTPStatus sendMailStatus = oSMTPServer.VarifyEmailAddress(true, "null");
                    connectionTestResult = GetStatusResult(langID, sendMailStatus);
                }
                else
                {
                    // This is the only failure path in this method that sets Passed explicitly.
                    // The catch blocks rely on its default of false.
                    connectionTestResult.ConnectionSuccess = false;
                    connectionTestResult.Passed = false;
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_COULD_NOT_CONNECT"), true);
                }
            }
            catch (ArgumentNullException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ArgumentOutOfRangeException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ArgumentException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ObjectDisposedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (InvalidOperationException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (OutOfMemoryException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (NotSupportedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (SocketException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }

            return connectionTestResult;
        }

        private static ConnectionTestResult TestPopConnection(string langID, string server, string port, string login,
            string pass, CommunicationSystem comm)
        {
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            LanguageDictionary oLang = LanguageDictionary.getInstance(new GlobalSettings());
            try
            {
                // Unlike the SMTP test, there is no empty check before the lookup, so an empty
                // server name reaches Dns.GetHostEntry and ends in one of the catches below.
                IPHostEntry phostEntry = GetHostEntry(server);
                server = phostEntry.AddressList[0].ToString();

                Web.ScanServicesConfigurations oScanService =
                    new Web.ScanServicesConfigurations(comm);
                Web.POP3ServerConfig oPOP3Server = oScanService.GetPOP3ServerConf();

                oPOP3Server.LoginName = login;
                oPOP3Server.PW = pass;
                oPOP3Server.SystemName = phostEntry.HostName;
                oPOP3Server.SystemAddress = server + ":" + port;

                bool performDNSLookup = !string.IsNullOrEmpty(oPOP3Server.SystemAddress) &&
                    !oPOP3Server.SystemAddress.StartsWith("0.0.0.0");

                LoginStatus loginStatus = oPOP3Server.TestIt(performDNSLookup);
                connectionTestResult = GetStatusResult(langID, loginStatus);
            }
            catch (ArgumentNullException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ArgumentOutOfRangeException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ArgumentException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ObjectDisposedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (InvalidOperationException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (OutOfMemoryException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (NotSupportedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (SocketException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }

            return connectionTestResult;
        }

        private static ConnectionTestResult TestURLConnection(string langID, string url)
        {
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            LanguageDictionary oLang = LanguageDictionary.getInstance(new GlobalSettings());
            try
            {
                // Connectivity is checked with a 20000 value, which the same call uses as its time
                // limit. No DNS step happens here, because the URL is passed as built by the
                // caller.
                if (Common.ConnectivityCheckToURL(new GlobalSettings(), url,
                    20000))
                {
                    connectionTestResult.ConnectionSuccess = true;
                    connectionTestResult.Passed = true;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_SUCCESS");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID,
                        "SDE_PASSED"), false);
                }
                else
                {
                    // ConnectionSuccess stays at its default of true when the URL cannot be
                    // reached, so only Passed reports the failure. The error text uses the
                    // non-error style.
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED"),
                        false);
                }
            }
            catch (ArgumentNullException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED"), true);
            }
            catch (ArgumentOutOfRangeException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED"), true);
            }
            catch (ArgumentException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED"), true);
            }
            catch (ObjectDisposedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED"), true);
            }
            catch (InvalidOperationException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED"), true);
            }
            catch (OutOfMemoryException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED"), true);
            }
            catch (NotSupportedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED"), true);
            }

            return connectionTestResult;
        }

        private static ConnectionTestResult TestLDAPConnection(string langID, string server, string port, string login,
            string pass, CommunicationSystem comm)
        {
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            LanguageDictionary oLang = LanguageDictionary.getInstance(new GlobalSettings());
            try
            {
                IPHostEntry phostEntry = GetHostEntry(server);
                server = phostEntry.AddressList[0].ToString();

                Web.ScanServicesConfigurations oScanService =
                    new Web.ScanServicesConfigurations(comm);

                // The directory test always uses the email server entry with the generic protocol
                // setting. No login or password is applied to it here.
                Web.LDAPServerConf oLDAPServer =
                    oScanService.GetLDAPServerConf(LDAPServers.EMAIL, LDAPServerProtocol.GENERICAD);

                oLDAPServer.SystemName = phostEntry.HostName;
                oLDAPServer.SystemAddress = server + ":" + port;

                bool performDNSLookup = !string.IsNullOrEmpty(oLDAPServer.SystemAddress) &&
                    !oLDAPServer.SystemAddress.StartsWith("0.0.0.0");

                LDAPStatus ldapStatus = oLDAPServer.TestIt(performDNSLookup);
                connectionTestResult = GetStatusResult(langID, ldapStatus);
            }
            catch (ArgumentNullException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ArgumentOutOfRangeException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ArgumentException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (ObjectDisposedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (InvalidOperationException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (OutOfMemoryException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (NotSupportedException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }
            catch (SocketException)
            {
                connectionTestResult.ConnectionSuccess = false;
                connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_CONNECTION_FAILED"), true);
            }

            return connectionTestResult;
        }

        private static ConnectionTestResult GetLoginStatus(string langID, LoginStatus loginStatus)
        {
            LanguageDictionary oLang = LanguageDictionary.getInstance(new GlobalSettings());
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            // Only CON_ERR sets ConnectionSuccess to false. Every other failure keeps it true and
            // reports only through Passed, so callers can tell an unreachable server apart from a
            // rejected login.
            switch (loginStatus)
            {
                case LoginStatus.CON_ERR:
                    connectionTestResult.ConnectionSuccess = false;
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_CONNECTION_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_COULD_NOT_CONNECT"), true);
                    break;
                case LoginStatus.SHARE_ERR:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_PATH_DOES_NOT"), true);
                    break;
                // A malformed password and a rejected login show the same login name and password
                // message.
                case LoginStatus.PASSWORD_SYNTAX_ERR:
                case LoginStatus.LOGIN_ERR:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_LOGIN_NAME_PASSWORD"), true);
                    break;
                case LoginStatus.SUCCESS:
                    connectionTestResult.Passed = true;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_SUCCESS");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_PASSED"), false);
                    break;
                case LoginStatus.LOGINTYPE_ERR:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_USER_ACCOUNT_REQUIRED"), true);
                    break;
                case LoginStatus.SSL_REQUIRED:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_SSL_CERTIFICATE_SHARE"), true);
                    break;
                // Any LoginStatus value not listed, including values added later, is reported as
                // an unknown failure that points to the server's event log.
                default:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_FAILURE_UNKNOWN_REASON") + " " + oLang.getString(langID,
                        "SDE_SERVERS_EVENT_LOG"), true);
                    break;

            }
            return connectionTestResult;
        }

        private static ConnectionTestResult GetSMBStatus(string langID, SMBStatus smbStatus)
        {
            LanguageDictionary oLang = LanguageDictionary.getInstance(new GlobalSettings());
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            // As with login statuses, only a connection error clears ConnectionSuccess. Path,
            // share and credential errors all leave it true.
            switch (smbStatus)
            {
                case SMBStatus.SMB_CONNECTION_ERROR:
                    connectionTestResult.ConnectionSuccess = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_CONNECTION_FAILED");
                    connectionTestResult.Passed = false;
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_COULD_NOT_CONNECT"), true);
                    break;
                case SMBStatus.INVALID_PATH1:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_PATH_DOES_NOT"), true);
                    break;
                // Access denied is reported with the same login message as a bad login.
                case SMBStatus.ACCESS_DENIED:
                case SMBStatus.LOGIN_ERR:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_LOGIN_NAME_PASSWORD"), true);
                    break;
                case SMBStatus.BAD_NETWORK_NAME:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_SHARE_NAME_DOES"), true);
                    break;
                case SMBStatus.SUCCESS:
                    connectionTestResult.Passed = true;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_SUCCESS");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_PASSED"), false);
                    break;
                default:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_FAILURE_UNKNOWN_REASON") + " " + oLang.getString(langID,
                        "SDE_SERVERS_EVENT_LOG"), true);
                    break;
            }

            return connectionTestResult;
        }

        private static ConnectionTestResult GetLDAPStatus(string langID, LDAPStatus ldapStatus)
        {
            LanguageDictionary oLang = LanguageDictionary.getInstance(new GlobalSettings());
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            // Here even a connection error leaves ConnectionSuccess true, which differs from the
            // login and SMB mappings.
            switch (ldapStatus)
            {
                case LDAPStatus.LDAP_CONNECTION_ERROR:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_COULD_NOT_CONNECT"), true);
                    break;
                case LDAPStatus.LDAP_LOGIN_ERR:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_LOGIN_NAME_PASSWORD"), true);
                    break;
                case LDAPStatus.LDAP_UNKNOWN_ERROR:
                    connectionTestResult.Passed = false;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_FAILED1") + ": " +
                        oLang.getString(langID, "SDE_FAILURE_UNKNOWN_REASON") + " " + oLang.getString(langID,
                        "SDE_SERVERS_EVENT_LOG"), true);
                    break;
                // Any LDAP status not listed above falls through to success, so adding a new
                // failure status needs its own case or it will be shown as passed.
                case LDAPStatus.LDAP_SUCCESS:
                default:
                    connectionTestResult.Passed = true;
                    connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_SUCCESS");
                    connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID, "SDE_PASSED"), false);
                    break;
            }
            return connectionTestResult;
        }

        /// <summary>
        /// The status is passed as object and matched by runtime type. A value of any other type,
        /// or null, returns a default result with Passed false and ConnectionSuccess true.
        /// </summary>
        private static ConnectionTestResult GetStatusResult(string langID, object status)
        {
            LanguageDictionary oLang = LanguageDictionary.getInstance(new GlobalSettings());
            ConnectionTestResult connectionTestResult = new ConnectionTestResult();
            if (status is LoginStatus)
            {
                connectionTestResult = GetLoginStatus(langID, (LoginStatus)status);
            }
            else if (status is SMBStatus)
            {
                connectionTestResult = GetSMBStatus(langID, (SMBStatus)status);
            }
            else if (status is SMTPStatus)
            {
                switch ((SMTPStatus)status)
                {
                    // A missing server address leaves Passed at its default of false while setting
                    // ConnectionSuccess to false.
                    case SMTPStatus.MISSING_SERVER_ADDRESS:
                        connectionTestResult.ConnectionSuccess = false;
                        connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_CONNECTION_FAILED");
                        connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID,
                                    "SDE_CONNECTION_FAILED"), true);
                        break;
                    case SMTPStatus.BAD_ADDRESS:
                        connectionTestResult.Passed = false;
                        connectionTestResult.ConnectionSuccess = false;
                        connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_FAILED");
                        connectionTestResult.ErrorString = GenerateErrorText(oLang.getString(langID,
                            "SDE_CONNECTION_FAILED"), true);
                        break;
                    // Every SMTP status other than the two above counts as a pass. The error text
                    // is then the plain label, not wrapped in the HTML table.
                    default:

                        connectionTestResult.Passed = true;
                        connectionTestResult.LabelStringValue = oLang.getString(langID, "SDE_SUCCESS");
                        connectionTestResult.ErrorString = connectionTestResult.LabelStringValue;

                        break;
                }
            }
            else if (status is LDAPStatus)
            {
                connectionTestResult = GetLDAPStatus(langID, (LDAPStatus)status);
            }

            return connectionTestResult;
        }

        /// <summary>
        /// This Function Work GenerateErrorText. 
        /// </summary>
        /// <param name="strMessage">String Message</param>
        /// <param name="isError">Error type</param>
        /// <returns>String</returns>
        public static string GenerateErrorText(string strMessage, bool isError)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\" width=\"100%\"><tr>");
            sb.Append("<td ");
            // Any markup or entity in the message is kept, so a translated string can carry HTML
            // into the page.
            if (!isError)
                sb.Append("class=\"bodyBold\"");
            else
                sb.Append("class=\"bodyError\"");
            sb.Append(">" + strMessage + "</td></tr></table>");
            return sb.ToString();
        }
    }
}
