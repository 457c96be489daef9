using System;
using System.ServiceModel.Web;
using Obrefen.CWW.CWWLib;
using Obrefen.DeviceManagement.Business.Devices;
using Obrefen.DeviceManagement.Services.ErrorHandling;
using Obrefen.DeviceManagement.Services.Interfaces.Admin;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.DeviceManagement.Services.Admin
{
   /// <summary>
   /// Takes a security event from a device and passes it to the security manager, with e-mail
   /// alerts subscribed.
   /// </summary>
   public class SecurityEventClient : SecurityEventDeviceClientPort
    {
        public SecurityEventResponse SecurityEvent(SecurityEventRequest request)
        {
            try
            {
                WebOperationContext ctx = WebOperationContext.Current;
                // Fails early when there is no web operation context, for example when the call is
                // not made over the web HTTP binding.
                if ((ctx == null) || (ctx.IncomingRequest == null) || (ctx.IncomingRequest.Headers == null))
                {
                    throw new DMException("SecurityEvent : WebOperationContext.Current is null ");
                }

                var headers = ctx.IncomingRequest.Headers;
                var emailAlert = new EmailAlert();
                var security = new McAfeeSecurityManager();
                // Subscribes before raising the event so that the e-mail alert sees it.
                emailAlert.Subscribe(security);
                security.SecurityEvent(request.SecurityEventSchema_SecurityEventItemPayload);
                // "0" signals success to the caller.
                return new SecurityEventResponse("0");
            }

            catch (DMException DMException)
            {
                // ThrowFaultError turns each handled exception into a fault for the client. Any
                // other exception type passes through unchanged.
                ErrorManager.ThrowFaultError(DMException);
            }
            catch (ArgumentException argumentEx)
            {
                ErrorManager.ThrowFaultError(argumentEx);
            }
            catch (System.Xml.Schema.XmlSchemaException xmlSchemaEx)
            {
                ErrorManager.ThrowFaultError(xmlSchemaEx);
            }
            catch (InvalidOperationException invalidOpEx)
            {
                ErrorManager.ThrowFaultError(invalidOpEx);
            }
            catch (System.IO.PathTooLongException pathTooLongEx)
            {
                ErrorManager.ThrowFaultError(pathTooLongEx);
            }
            catch (System.IO.FileNotFoundException fileNotFoundEx)
            {
                ErrorManager.ThrowFaultError(fileNotFoundEx);
            }


            // Default return value means failure
            return new SecurityEventResponse("-1");
        }
    }
}
