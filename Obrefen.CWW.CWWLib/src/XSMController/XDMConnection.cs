using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using CaldaNex.Process.CommunicationProxy;



using Obrefen.GALDELOR.RemoteDeviceManagement.Incident;

using System.Xml.Serialization;
using System.Xml.Schema;

namespace XSMController
{
	/// <summary>
	/// Instances come only from CreateConnection. Each holds at most one signed-in user, set by
	/// LoginUser and cleared by LogOutUser.
	/// </summary>
	[Serializable]
	public class XDMConnection
	{
        public IncidentLoginReturn XSMUser;
        public string XSMUserName;
        /// <summary>
        /// Null while no user is signed in, including after LogOutUser.
        /// </summary>
        public string XSMUserId 
        {
            get 
            {
                if (XSMUser == null)
                    return null;
                else
                    return XSMUser.UserID;
            }
        }

        // Create a private instance for the manager
		CommunicationManager _manager;

		// Create a private constructor so those applications that try to create  
		// an instance of XDMConnection directly fail.
        
		private XDMConnection()  
		{ 
		} // XDMConnection()

		public bool LoginUser(string user, string password)
        {
            IncidentLogin login = new IncidentLogin();
            login.Username = user;
            login.Password = password;
            // Only a successful login replaces the stored user. A failed attempt leaves any
            // earlier user and name as they were.
            IncidentLoginReturn ilr = XSMLogin(login);
            if (ilr.Success)
            {
                XSMUser = ilr;
                XSMUserName = user;
            }
            return ilr.Success;
        }
        /// <summary>
        /// Clears local state only. No request goes to the incident service.
        /// </summary>
        public void LogOutUser()
        {
            XSMUser = null;
            XSMUserName = null;
        }
        /// <summary>
        /// Each call returns a new connection with no user signed in.
        /// </summary>
        public static XDMConnection CreateConnection()
        {
            XDMConnection XSMConnection = new XDMConnection();

            // Connect to the Document Center/XDM
            XSMConnection._manager = CommunicationManager.Instance();
            return XSMConnection;
        }
        public IncidentLoginReturn XSMLogin(IncidentLogin login)
        {
            // The reply is cast to the expected return type, so a reply of another type throws
            // InvalidCastException.
            return (IncidentLoginReturn)_manager.GetData(login, typeof(IncidentLoginReturn));    
        }

        public IncidentGetReturn XSMGetIncident(
           IncidentGet get)
        {
            return (IncidentGetReturn)_manager.GetData(
               get, typeof(IncidentGetReturn));
        }
        public IncidentGetServiceMappingsReturn XSMGetServices(
           IncidentGetServiceMappings request)
        {
            return (IncidentGetServiceMappingsReturn)_manager.GetData(
               request, typeof(IncidentGetServiceMappingsReturn));
        }
        public IncidentSubmitReturn XSMSubmit(IncidentSubmit request)
        {
            return (IncidentSubmitReturn)_manager.GetData(
               request, typeof(IncidentSubmitReturn));
        }
        public IncidentAddActivityReturn XSMNewActivity(IncidentAddActivity request)
        {
            return (IncidentAddActivityReturn)_manager.GetData(
               request, typeof(IncidentAddActivityReturn));
        }
        public IncidentGetServiceStatusesReturn XSMGetStatuses(IncidentGetAvailableStatuses request)
        {
            return (IncidentGetServiceStatusesReturn)_manager.GetData(
               request, typeof(IncidentGetServiceStatusesReturn));
        }
        public IncidentCancelReturn XSMCancel(IncidentCancel request)
        {
            return (IncidentCancelReturn)_manager.GetData(
               request, typeof(IncidentCancelReturn));
        }
	}
}
