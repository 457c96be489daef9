using System;
using DETAIL_DATA_STATUS_CODE = Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.DETAIL_DATA_STATUS_CODE;
using System.Management;
using System.Security;
using System.Runtime.InteropServices;

namespace Obrefen.CWW.Discovery.IxdeLix.NonComPlus
{
    /// <summary>
    ///     Summary description for XrxWMI42.
    /// </summary>
    public class TalriraWMI42 : TalriraWMI
    {
        /// <summary>
        /// Options are kept for the life of the object, so credentials set through UserName and
        /// Password apply to every later connection.
        /// </summary>
        private ConnectionOptions m_ConnectOptions;

        public TalriraWMI42()
        {
            // Private assignments
            m_ConnectOptions = new ConnectionOptions();
        }

        public override string UserName
        {
            get { return m_ConnectOptions.Username; }
            set { m_ConnectOptions.Username = value; }
        }
        /// <summary>
        /// Write-only here. The password is stored in the connection options and is never handed
        /// back.
        /// </summary>
        public override string Password
        {
            set { m_ConnectOptions.Password = value; }
        }

        /// <summary>
        /// This method connects to the root\CIMV2 WMI namespace
        /// </summary>
        /// <param name="computerName"></param>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public override DETAIL_DATA_STATUS_CODE WmiConnect(string computerName, string ipAddress)
        {
            ManagementScope scope;
            DETAIL_DATA_STATUS_CODE status = DETAIL_DATA_STATUS_CODE.UNKNOWN;
            // The scope made by Connect is dropped. This method reports only whether a connection
            // could be made.
            Connect(out scope,
                ref status,
                computerName,
                ipAddress,
                m_ConnectOptions);

            return status;
        }

        /// <summary>
        /// This method connects to the root\CIMV2 WMI namespace
        /// </summary>
        /// <param name="scope"></param>
        /// <param name="status"></param>
        /// <param name="serverName"></param>
        /// <param name="ipAddress"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        protected override bool Connect(out ManagementScope scope, ref DETAIL_DATA_STATUS_CODE status, string serverName, string ipAddress, ConnectionOptions options)
        {
            bool result = true;
            scope = null;
            try
            {
                // The path is built from ipAddress alone, and this object's own options are used
                // in place of the options parameter. serverName is used only in log text.
                scope = new ManagementScope(@"\\" + ipAddress + @"\root\CIMV2", m_ConnectOptions);
                scope.Connect();
                status = DETAIL_DATA_STATUS_CODE.OK;
            }
            catch (COMException cex)
            {
                // The signed HRESULT is reinterpreted as unsigned so it can be compared with the
                // literal codes below without a negative-number cast.
                uint hresult = (uint)cex.ErrorCode;
                uint REQUESTED_OPERATION_INTERRUPTED_BY_DEVICE = 2147944122;
                uint CALL_REJECTED_BY_CALLEE = 2147549185;
                uint CLASS_NOT_REGISTERED = 2147746132;
                if (hresult == CALL_REJECTED_BY_CALLEE)
                {
                    status = DETAIL_DATA_STATUS_CODE.WMI_CALL_WAS_REJECTED_BY_CALLEE;
                }
                else if (hresult == CLASS_NOT_REGISTERED)
                {
                    status = DETAIL_DATA_STATUS_CODE.CLASS_NOT_REGISTERED;
                }
                else if (hresult == REQUESTED_OPERATION_INTERRUPTED_BY_DEVICE)
                {
                    // This code is reported to callers as an RPC-unavailable status.
                    status = DETAIL_DATA_STATUS_CODE.RPC_SERVER_UNAVAILABLE;
                }
                else
                {
                    status = DETAIL_DATA_STATUS_CODE.WMI_FAILED_TO_CONNECT;
                }
                result = false;
            }
            catch (System.UnauthorizedAccessException)
            {
                // Cannot seem to catch Unauthorized to check the actual error code
                status = DETAIL_DATA_STATUS_CODE.ACCESS_DENIED;
                result = false;
            }
            catch (ManagementException me)
            {
                // Access denied, can be displayed if the service does not have 
                // permissions to that computer. 
                if (me.ErrorCode == ManagementStatus.AccessDenied)
                { 
                    // Access denied error during scope.Connect().
                    // Also, another condition when ManagementException.ErrorCode
                    // is ManagementStatus.NotFound is encountered: "Generic failure" 
                    // when computer is still online but WMI provider is offline. 
                    status = DETAIL_DATA_STATUS_CODE.ACCESS_DENIED;
                }
                else
                {
                    status = DETAIL_DATA_STATUS_CODE.WMI_FAILED_TO_CONNECT;
                }
                result = false;

                // No alert email for problems that may commonly occur, ie.
                // -Computer may sometimes be unreachable.
                // -Computer remains offline.
                // -WMI provider misconfiguration.
                m_log.Log(System.Reflection.MethodBase.GetCurrentMethod().Name + " scope.Connect computer=" + serverName + me.ToString());
            }
            catch (System.ArgumentException ex)
            {
                status = DETAIL_DATA_STATUS_CODE.WMI_FAILED_TO_CONNECT;
                result = false;
                m_log.Log(System.Reflection.MethodBase.GetCurrentMethod().Name + " scope.Connect computer=" + serverName + ex.ToString());
            }
            // This line runs on success and on every caught failure, so each attempt leaves one
            // status line in the log. Exceptions not caught above skip it and reach the caller.
            m_log.Log(System.Reflection.MethodBase.GetCurrentMethod().Name + " scope.Connect status=" + status + " computer=" + serverName);
            return result;
        }
    }
}
