using Obrefen.CWW.CWWLib;
using System.Data.SqlClient;
using Obrefen.DeviceManagement.Business.Devices;
using Obrefen.DeviceManagement.Entities.Security;
using Obrefen.DeviceManagement.Services.ErrorHandling;
using Obrefen.DeviceManagement.Services.Interfaces.Admin;
using System;
using System.Xml.XPath;

namespace Obrefen.DeviceManagement.Services.Admin
{
    /// <summary>
    /// Stores tamper alerts from devices and e-mails notifications by policy.
    /// </summary>
    public class SecurityAlert : ISecurityAlert
    {
        public void SecurityEvent(BreachNotifyItem breachNotifyItem)
        {
            try
            {
                // The notification is sent only after storing succeeds. If storing throws, no
                // e-mail goes out.
                McAfeeSecurityManager.SecurityEvent(breachNotifyItem);
                sendNotification(breachNotifyItem);
            }

            catch (SqlException sqlEx)
            {
                ErrorManager.ThrowFaultError(sqlEx);              
            }
        }

        public void sendNotification(BreachNotifyItem breachNotifyItem)
        {

            SecurityEventItemPayload securityEventPayload = new SecurityEventItemPayload();

            securityEventPayload.MACAddress = breachNotifyItem.MacAddress;
            securityEventPayload.ObjectTamperedWith = breachNotifyItem.ObjectTamperedWith;
            securityEventPayload.ProcessName = breachNotifyItem.ProcessName;
            // The date and time are converted to strings using the current culture, so their
            // format depends on server settings.
            securityEventPayload.SecurityEventDate = Convert.ToString(breachNotifyItem.BreachDate);
            securityEventPayload.SecurityEventTime = Convert.ToString(breachNotifyItem.BreachTime);
            securityEventPayload.TamperingType = breachNotifyItem.TamperingType;
            securityEventPayload.UserName = breachNotifyItem.UserName;
            EmailAlert sendAlertNotification = new EmailAlert();
            sendAlertNotification.SentAlertbyPolicy(securityEventPayload);
        }
    }
}
