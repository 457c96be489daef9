using System.Collections.Generic;
using System.Linq;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract for home page panels, user panel preferences, the assessment charts and the system
    /// use notice.
    /// </summary>
    public interface IHome
    {
        #region HomePage Panel
        /// <summary>
        /// To get homepage panels
        /// </summary>
        /// <returns>HomePage Panel List</returns>
        System.Collections.Generic.List<Models.HomePagePanel> PopulatePanelList(int userType);
        /// <summary>
        /// To get HomePage Panels based on the user
        /// </summary>
        /// <param name="UserID">Current User</param>
        /// <param name="userType">Current user type</param>
        /// <returns>Panel list to home page</returns>
        IList<Models.HomePagePanel> GetHomePagePanels(string UserID, int userType);
        /// <summary>
        /// To update user preference
        /// </summary>
        /// <param name="selectedPanels">Selected Panel Id's</param>
        /// <param name="userID">Current User</param>
        bool UpdateUserPreference(string selectedPanels, string userID);
        /// <summary>
        /// To remove panel from user prefrerence
        /// </summary>
        /// <param name="panelID">Panel to remeove</param>
        /// <param name="userID">Current User</param>
        /// <returns></returns>
        bool RemoveCardFromPreference(int panelID, string userID);
        /// <summary>
        /// To delete user preference on user delete
        /// </summary>
        /// <param name="userID"></param>
        void DeleteUserPreferenceByUserID(string userID);
        /// <summary>
        /// To save the panel position after rearrange
        /// </summary>
        /// <param name="positions">Updated panel position's list</param>
        /// <param name="userID">Current User</param>
        /// <returns>True or False</returns>
        bool UpdatePanelPostionOnRearrange(string userID, List<PanelPosition> positions);
        #endregion

        #region Security Assessment

        /// <summary>
        /// To Update Security Assessment Chart
        /// </summary>
        /// <returns></returns>
        List<ConfigurationAssessment> GetSecurityAssessmentChart();
        /// <summary>
        /// To get security assessment run dates
        /// </summary>
        /// <returns></returns>
        ConfigurationAssessment GetSecurityAssessmentDates();

        #endregion

        #region DeviceCommunication
        /// <summary>
        /// To get http device communication chart
        /// </summary>
        /// <returns></returns>
        List<DeviceCommunicationAssessmentChart> GetHttpsDeviceCommunicationChart();

        /// <summary>
        /// To get Dot1x device communication chart
        /// </summary>
        /// <returns></returns>
        List<DeviceCommunicationAssessmentChart> GetDotOneXDeviceCommunicationChart();

        /// <summary>
        /// To get device communicaton details
        /// </summary>
        /// <returns></returns>
        DeviceCommunication GetDeviceCommunicationDetails();

        #endregion

        #region SystemNotification

        /// <summary>
        /// Returns the notice text for the given language ID.
        /// </summary>
        string GetSysUseNotificationContent(string langID);
        /// <summary>
        /// Reports whether the announcement popup is set to show for this user.
        /// </summary>
        bool GetUserAnnouncementStatus(string username);
        /// <summary>
        /// Stores whether the popup appears again at this user's next login.
        /// </summary>
        bool UpdateShowPopUpOnNextLogin(string username, bool showOnNextLogin);

        #endregion

        #region CertificateAssessment
        /// <summary>
        /// To get CA signed certificate
        /// </summary>
        /// <returns></returns>
        MimeZo.Models.Home.HomeDeviceSecurityModel GetCASignedCertificateData();

        #endregion
    }
}
