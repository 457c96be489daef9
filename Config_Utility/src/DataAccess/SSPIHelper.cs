using System;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Principal;
using System.Security.Authentication;
using System.Threading;
using Obrefen.GARDETRA.XDM.Utils;


namespace Config_Utility.DataAccess
{
    /// <summary>
    /// Provides lightwieght helper functions to call in to the SSPI handlers.
    /// </summary>
    public class SSPIHelper
    {
        /// <summary>
        /// Determines whether the current user has administrative privileges
        /// or not.
        /// 
        /// Sure a bit of a wack-a-doodle way to test this looback case, but 
        /// by simply making into a library, testing this sort of stuff becomes
        /// quite diffciult at best.
        /// </summary>
        /// <remarks>
        /// ADSI requires SSPI and Microsoft.AD.DirectoryServices.dll to be present.
        ///	NegotiateStream only uses SSPI and has no dependencies
        /// </remarks>
        public static void UserInRoleDelegate(IAsyncResult ar)
        {
            // The stream is declared outside the try so the finally block can dispose it whatever
            // path is taken.
            NegotiateStream authStream = null;



            // Declared outside the try so the outer catch blocks can record a false result when
            // the state was cast before the failure.
            IsAdminState adm_state = null;
            try
            {
                // Save our member variables on the local execution stack
                adm_state = (IsAdminState)ar.AsyncState;
                // Completes the accept started on the loopback listener; the client connection is
                // disposed when this block ends.
                using (var serverConnectToClient = adm_state.tcpListener.EndAcceptTcpClient(ar))
                {
                    // NegotiateStream talks to SSPI directly, so no directory services library is
                    // needed.
                    authStream = new NegotiateStream(serverConnectToClient.GetStream());


                    try
                    {
                        // Authenticating as server with impersonation lets the remote identity be
                        // read as a Windows token below; no protection is applied to the stream.
                        authStream.AuthenticateAsServer(CredentialCache.DefaultNetworkCredentials,
                        ProtectionLevel.None, TokenImpersonationLevel.Impersonation);
                    }

                    catch (ArgumentNullException ex)
                    {
                        // Authentication failures are only logged as information and the method
                        // carries on, so RemoteIdentity below may be unusable.
                        EventLog.WriteEntry("Obrefen Configuration Utility", ex.Message, EventLogEntryType.Information);
                    }

                    catch (ArgumentOutOfRangeException exc)
                    {
                        EventLog.WriteEntry("Obrefen Configuration Utility", exc.Message, EventLogEntryType.Information);
                    }

                    catch (InvalidCredentialException ia)
                    {
                        EventLog.WriteEntry("Obrefen Configuration Utility", ia.Message, EventLogEntryType.Information);
                    }

                    catch (AuthenticationException authE)
                    {
                        EventLog.WriteEntry("Obrefen Configuration Utility", authE.Message, EventLogEntryType.Information);
                    }

                    catch (ObjectDisposedException ode)
                    {
                        EventLog.WriteEntry("Obrefen Configuration Utility", ode.Message, EventLogEntryType.Information);
                    }

                    catch (InvalidOperationException ioe)
                    {
                        EventLog.WriteEntry("Obrefen Configuration Utility", ioe.Message, EventLogEntryType.Information);
                    }

                    catch (NotSupportedException nse)
                    {
                        EventLog.WriteEntry("Obrefen Configuration Utility", nse.Message, EventLogEntryType.Information);
                    }




                    // This should always be true from the above authentication line above ...
                    var identity = new WindowsPrincipal((WindowsIdentity)authStream.RemoteIdentity);

                    // The loopback peer is this same process, so the group check answers for the
                    // current user.
                    adm_state.result =
                        identity.IsInRole(WindowsBuiltInRole.Administrator);

                    // Signal the main thread to continue.
                    adm_state.finished.Set();
                }

			// On success the event was already set; the catch paths below set the result to false
			// but do not signal the event.
			return;
            }

			catch (ObjectDisposedException)
            {
				// The cast or EndAcceptTcpClient may have failed before the state was assigned, so
				// it can still be null here.
				if (adm_state != null)
				{
					adm_state.result = false;
				}
			}
			catch (InvalidOperationException)
            {
				if (adm_state != null)
				{
					adm_state.result = false;
				}
			}
			catch (FormatException)
            {
				if (adm_state != null)
				{
					adm_state.result = false;
				}
			}
			catch (ArgumentException)
            {
				if (adm_state != null)
				{
					adm_state.result = false;
				}
			}
			catch (NotSupportedException)
            {
				if (adm_state != null)
				{
					adm_state.result = false;
				}
			}
			catch (MethodAccessException)
            {
				if (adm_state != null)
				{
					adm_state.result = false;
				}
			}
			finally
			{
				// Runs on every path, including after a successful return.
				if (authStream != null)
                    authStream.Dispose();
			}     
            
        }


        /// <summary>
        /// Consolidation of SSPI loopback tests.
        /// </summary>
        public class IsAdminState
        {
            /// <summary>
            /// Result of SSPI Testing.
            /// </summary>
            public bool result;


            /// <summary>
            /// Loopback tcpListener Instatiation.  Note must be bound to 127.0.0.1
            /// </summary>
            public TcpListener tcpListener 
                = new TcpListener(IPAddress.Loopback, 0);

            /// <summary>
            /// Used to signal end of thread.
            /// </summary>
            public AutoResetEvent finished = new AutoResetEvent(false);
        }
    }
}
