/*
 * Handles a device check-in sent as an HTTP PUT. It logs the request, runs auto-discovery on it,
 * applies the CA-law checks using the check-in ID that discovery produced, and returns a response
 * built from the discovery status. Every outcome, success included, goes back through
 * CreateErrorResponse, so the body always carries a Message and a Code. LogCheckIn and LogResponse
 * write matching request and response entries to both the action log and the activity log, tagging
 * each with the caller address from CheckRemoteUserAddress. Six exception types are caught and
 * turned into a 500 whose log text names the case by number; any other exception leaves the
 * action.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Script.Serialization;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace XDMCWW_App
{
    public class ObrefenDeviceCheckInController : ApiController
    {
        [HttpPut]
        [ActionName("Device")]
        public HttpResponseMessage Device(DeviceRequest request)
        {
            try
            {
                ErrorLog.getInstance().logInfo("CheckIn request comes in from device IP: " + request.ipAddress);
                // The request is logged before discovery, so a check-in is recorded even when
                // discovery throws.
                LogCheckIn(request);
                HttpStatusCode httpStatusCode = HttpStatusCode.InternalServerError;
                HttpError httpError = new HttpError();
                AutoDiscovery autoDiscovery = new AutoDiscovery();
                // Starts at -1 and is set by AutoDiscoverDevice through ref, then handed to the
                // compliance step.
                int checkinid = -1;
                ResponseStatus responseStatus = autoDiscovery.AutoDiscoverDevice(request, ref checkinid);

                //Perform CA law compliance checks
                autoDiscovery.FollowCALawCompliance(request, checkinid, responseStatus);

                ErrorLog.getInstance().logInfo(string.Format("Response status code - {0} comes back after discovery for device IP: {1}", Convert.ToInt32(responseStatus.ResponseCode), request.ipAddress));

                // Known codes map to matching HTTP statuses. Any other code, e.g. 409, becomes
                // HTTP 500 whose body still reports Code 409 with the discovery message.
                switch (responseStatus.ResponseCode)
                {
                    case 200:
                        httpStatusCode = HttpStatusCode.OK;
                        // Even success uses HttpError, here with a message naming the serial
                        // number.
                        httpError = new HttpError("SerialNumber: " + request.serialNumber) { { "Code", 200 } };
                        break;
                    case 202:
                        httpStatusCode = HttpStatusCode.Accepted;
                        httpError = new HttpError("SerialNumber: " + request.serialNumber) { { "Code", 202 } };
                        break;
                    case 400:
                        httpStatusCode = HttpStatusCode.BadRequest;
                        httpError = new HttpError("A required field was not included.") { { "Code", 400 } };
                        break;
                    case 406:
                        httpStatusCode = HttpStatusCode.NotAcceptable;
                        httpError = new HttpError("Device is in XDM exclusion list, cannot be discovered") { { "Code", 406 } };
                        break;
                    default:
                        httpStatusCode = HttpStatusCode.InternalServerError;
                        httpError = new HttpError(responseStatus.ResponseMessage) { { "Code", responseStatus.ResponseCode } };
                        break;
                }

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string JsonRequest = serializer.Serialize(request);
                // This text is built for the logs only. Its Code is the HTTP status, so in the 409
                // case it reads 500 while the returned body says 409.
                string responseData = "{Message: " + httpError.Message.ToString() + ", Code: " + Convert.ToString((int)httpStatusCode) + "}";
                ErrorLog.getInstance().logInfo(string.Format("Response sent back to device IP - {0} is: {1}", request.ipAddress, responseData));
                LogResponse(request, responseData);

                // CreateErrorResponse uses the chosen status, so 200 and 202 replies are successes
                // despite the method name.
                return Request.CreateErrorResponse(httpStatusCode, httpError);
            }
            catch (ArgumentException argumentException)
            {
                // The exception object is passed to CreateErrorResponse; how much of it reaches
                // the client depends on the configured error detail policy.
                HttpResponseMessage response = Request.CreateErrorResponse(HttpStatusCode.InternalServerError, argumentException);
                ErrorLog.getInstance().logError(string.Format("Error 1 in discovering new device, serial number: {0}", request.serialNumber), argumentException);
                return response;
            }
            catch (System.IO.PathTooLongException ioPathTooLongException)
            {
                // PathTooLongException and DirectoryNotFoundException derive from IOException, so
                // they must stay above the IOException catch for their own numbered messages to be
                // used.
                HttpResponseMessage response = Request.CreateErrorResponse(HttpStatusCode.InternalServerError, ioPathTooLongException);
                ErrorLog.getInstance().logError(string.Format("Error 2 in discovering new device, serial number: {0}", request.serialNumber), ioPathTooLongException);
                return response;
            }
            catch (System.IO.DirectoryNotFoundException ioDirectoryNotFoundException)
            {
                HttpResponseMessage response = Request.CreateErrorResponse(HttpStatusCode.InternalServerError, ioDirectoryNotFoundException);
                ErrorLog.getInstance().logError(string.Format("Error 3 in discovering new device, serial number: {0}", request.serialNumber), ioDirectoryNotFoundException);
                return response;
            }
            catch (System.IO.IOException IOException)
            {
                HttpResponseMessage response = Request.CreateErrorResponse(HttpStatusCode.InternalServerError, IOException);
                ErrorLog.getInstance().logError(string.Format("Error 4 in discovering new device, serial number: {0}", request.serialNumber), IOException);
                return response;
            }
            catch (UnauthorizedAccessException unauthorizedAccessException)
            {
                HttpResponseMessage response = Request.CreateErrorResponse(HttpStatusCode.InternalServerError, unauthorizedAccessException);
                ErrorLog.getInstance().logError(string.Format("Error 5 in discovering new device, serial number: {0}", request.serialNumber), unauthorizedAccessException);
                return response;
            }
            catch (System.Security.SecurityException SecurityException)
            {
                HttpResponseMessage response = Request.CreateErrorResponse(HttpStatusCode.InternalServerError, SecurityException);
                ErrorLog.getInstance().logError(string.Format("Error 6 in discovering new device, serial number: {0}", request.serialNumber), SecurityException);
                return response;
            }
        }

        internal void LogCheckIn(DeviceRequest request)
        {
            LogEntrySubSubCategories subSubCategory = LogEntrySubSubCategories.SDE_AUTO_DISCOVERY;
            List<LogEntryDetailChange> serverSideLogDetailChanges = new List<LogEntryDetailChange>();
            // Each detail entry has an empty old value and the device's reported field as the new
            // value; booleans are logged as True or False.
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DEVICE_MODEL", string.Empty, request.deviceModel));
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ACCOUNT_ID", string.Empty, request.accountID));
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_IP_ADDRESS", string.Empty, request.ipAddress));
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MAC_ADDRESS", string.Empty, request.macAddress));
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SERIAL_NUMBER", string.Empty, request.serialNumber));
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PREFIX", string.Empty, request.prefix));
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MANAGED", string.Empty, request.isManaged.ToString()));
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SUBNET_MASK", string.Empty, request.subnetMask));
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SNMP_V3", string.Empty, request.isSNMPv3Only.ToString()));
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_GROUP_PATH", string.Empty, request.groupPath));

            // The device IP fills both address arguments of the action-log entry.
            ActionLog.addActionLog(GlobalSettings.getInstance(), "SDE_DISCOVERY", "SDE_AUTO_DISCOVERY", "SDE_REQUEST", request.ipAddress, DateTime.Now, request.ipAddress);

            // The request entry uses 3000 and LogResponse uses 3100, with otherwise parallel
            // arguments.
            Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogAutoDiscovery(LogEntrySources.SYSTEM_WEBSITE, request.ipAddress, serverSideLogDetailChanges, CheckRemoteUserAddress(), "SDE_REQUEST", (short)3000, string.Empty, LogEntryTypes.SDE_REQUEST, subSubCategory);
        }

        internal void LogResponse(DeviceRequest request, string responseData)
        {
            LogEntrySubSubCategories subSubCategory = LogEntrySubSubCategories.SDE_AUTO_DISCOVERY;
            List<LogEntryDetailChange> serverSideLogDetailChanges = new List<LogEntryDetailChange>();
            // Only the single response text is logged as a detail.
            serverSideLogDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_RESPONSE", string.Empty, responseData));

            ActionLog.addActionLog(GlobalSettings.getInstance(), "SDE_DISCOVERY", "SDE_AUTO_DISCOVERY", "SDE_RESPONSE", request.ipAddress, DateTime.Now, request.ipAddress);

            Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogAutoDiscovery(LogEntrySources.SYSTEM_WEBSITE, request.ipAddress, serverSideLogDetailChanges, CheckRemoteUserAddress(), "SDE_RESPONSE", (short)3100, string.Empty, LogEntryTypes.SDE_RESPONSE, subSubCategory);
        }

        internal string CheckRemoteUserAddress()
        {
            // Outside a request context there is no caller address, so an empty string is
            // returned.
            if (HttpContext.Current == null)
            {
                return string.Empty;
            }
            string userTerminalAddress = HttpContext.Current.Request.UserHostAddress.ToString();
            if (userTerminalAddress == null)
            {
                userTerminalAddress = string.Empty;
            }
            else if (userTerminalAddress == "::1")
            {
                // ::1 is the IPv6 loopback address, so local calls are logged as localhost.
                userTerminalAddress = "localhost";
            }
            return userTerminalAddress;
        }
    }
}
