using System.ServiceModel;

namespace Obrefen.CWW.CWWLib
{
    /// ****************************************************************************
    /// <summary>
    ///  Description: This interface has all the methods required for
    ///               XPA Service
    /// </summary>
    [ServiceContract]
    public interface IXPAService
    {

        #region Service functions for XPA agent

        /// <summary>
        /// To check service availablity job
        /// </summary>
        /// <param name="strGUID"></param>
        /// <returns></returns>
        [OperationContract]
        int IsAlive(string strGUID);

        /// <summary>
        /// To get agent config properties for agents
        /// </summary>
        /// <param name="strGUID"></param>
        /// <returns></returns>
        [OperationContract]
        string GetAgentConfigProperties(string strGUID);

        /// <summary>
        /// To store meter read data for dsr gather request
        /// </summary>
        /// <param name="xmlMeterReadData"></param>
        /// <param name="strGUID"></param>
        /// <returns></returns>
        [OperationContract]
        int StoreLocalPrinterMeterData(string xmlMeterReadData, string strGUID);

        /// <summary>
        /// To report agent properties for gather request
        /// </summary>
        /// <param name="xmlAgentPropertiesData"></param>
        /// <param name="strGUID"></param>
        /// <returns></returns>
        [OperationContract]
        int ReportAgentProperties(string xmlAgentPropertiesData, string strGUID);

        /// <summary>
        /// Method to retrieve complete PrintControlData which contains all PrintControlData and FileData. 
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        string GetPrintControlDataWithoutRules();

        /// <summary>
        /// Method to retrieve PrintControlData for devices created by XPA.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        string GetPrintControlDataForXPACreatedDevices();

        #endregion
    }
    /// ****************************************************************************

}
