using MimeZo.Logging;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for HomeDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.HomeDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IHomeDB
    {
        IDataReader GetHomePagePanels(string userID, int userType);
        void DeleteUserPreferenceByUserID(string userID);
        bool RemoveCardFromPreference(int panelID, string userID);
        bool UpdatePanelPostionOnRearrange(string userID, string positions);
        IDataReader GetSecurityAssessmentDates();
        IDataReader GetDeviceCommunicationDetails();
        DataTable GetHttpsDeviceCommunicationChart();
        DataTable GetDotOneXDeviceCommunicationChart();
        IDataReader GetSysUseNotificationContent(string langID);
        IDataReader GetCASignedCertificateData();
        IDataReader GetHomePanelsByUserType(int userType);
        bool UpdateUserPreference(string selectedPanels, string userID);
        IDataReader GetSecurityAssessmentChart();
        IDataReader GetUserAnnouncementStatus(string username);
        bool UpdateShowPopUpOnNextLogin(string username, bool showOnNextLogin);
    }
}
