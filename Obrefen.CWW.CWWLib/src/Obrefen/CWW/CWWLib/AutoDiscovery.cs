using System;
using Obrefen.CWW.Discovery;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The outcome of a device check-in: an HTTP-like code (200 known device, 202 new device
    /// added, 400 a required field missing, 406 excluded address, 500 not discovered) and a message.
    /// Returned by AutoDiscovery to the web application's device check-in controller.
    /// </summary>
    public class ResponseStatus
    {
        public int ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
    }

    /// <summary>
    /// Discovers the device that checks in through the web application's check-in controller
    /// (PUT api/v2/XDM/ObrefenDeviceCheckIn): checks the request, the discovery exclusion list,
    /// then adds the device by its address through the discovery engine.
    /// </summary>
    public class AutoDiscovery : Base
    {
        public AutoDiscovery()
            : base(GlobalSettings.getInstance())
        {
        }

        /// <summary>
        /// Discovers the requesting device; checkinid comes back as the device's printer ID (-1 if
        /// it is not in the database).
        /// </summary>
        public ResponseStatus AutoDiscoverDevice(DeviceRequest request, ref int checkinid)
        {
            ResponseStatus status = new ResponseStatus();
            if (request == null || string.IsNullOrEmpty(request.ipAddress) || string.IsNullOrEmpty(request.serialNumber))
            {
                status.ResponseCode = 400;
                status.ResponseMessage = "A required field was not included.";
                return status;
            }

            IDiscovery discovery = Common.getDiscovery();
            if (discovery.GetExclusionsAddressList().Contains(request.ipAddress))
            {
                status.ResponseCode = 406;
                status.ResponseMessage = "Device is in XDM exclusion list, cannot be discovered";
                return status;
            }

            // 0: a new printer was added, 1: the device answered and was known, 2: no answer.
            int result = new CaldaNex.Process.DiscoveryProcessComponentXDM().DiscoverNewDevice(request.ipAddress);
            checkinid = CaldaNex.Process.DeviceManager.DeviceFacade.GetPrinterIdByIpAddress(request.ipAddress);
            switch (result)
            {
                case 0:
                    status.ResponseCode = 202;
                    status.ResponseMessage = "SerialNumber: " + request.serialNumber;
                    break;
                case 1:
                    status.ResponseCode = 200;
                    status.ResponseMessage = "SerialNumber: " + request.serialNumber;
                    break;
                default:
                    status.ResponseCode = 500;
                    status.ResponseMessage = "Device " + request.ipAddress + " did not answer discovery";
                    break;
            }
            return status;
        }

        /// <summary>
        /// Runs the CA Law configuration check on a discovered device (200/202), best effort as on
        /// import: a failure is logged and does not change the response.
        /// </summary>
        public void FollowCALawCompliance(DeviceRequest request, int checkinid, ResponseStatus responseStatus)
        {
            if (checkinid <= 0 || responseStatus == null || (responseStatus.ResponseCode != 200 && responseStatus.ResponseCode != 202))
                return;
            try
            {
                ISocketCommunication comImpl = new Infra.Snmp.SocketComWrapper().SocketComm;
                comImpl.CommunicationType = COMMUNICATIONTYPE.SOCKET;
                comImpl.AddressType = ADDRESSTYPE.IPV4;
                comImpl.retries = SystemDefaultsDisc.GetInstance.Retry;
                comImpl.timeOut = SystemDefaultsDisc.GetInstance.TimeOut;
                new MimeZo.CALaw.CALawConfiguration(request.ipAddress, request.serialNumber.Trim(), comImpl).FollowCALawCompliance();
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError("CA Law configuration check: " + ex.Message);
            }
        }
    }
}
