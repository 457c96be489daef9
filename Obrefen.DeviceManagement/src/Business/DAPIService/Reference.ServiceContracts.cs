namespace Obrefen.DeviceManagement.Business.DAPIService {

	[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DAPIService.IDAPILocalService")]
    public interface IDAPILocalService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/Start", ReplyAction="http://tempuri.org/IDAPILocalService/StartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/StartObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib" +
            ".ErrorHandling.ObrefenSOA")]
        void Start();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/Stop", ReplyAction="http://tempuri.org/IDAPILocalService/StopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/StopObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib" +
            ".ErrorHandling.ObrefenSOA")]
        void Stop();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetPrinterByIpv4Address", ReplyAction="http://tempuri.org/IDAPILocalService/GetPrinterByIpv4AddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetPrinterByIpv4AddressObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib" +
            ".ErrorHandling.ObrefenSOA")]
        string GetPrinterByIpv4Address(string ipAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetPrinterByMACAddress", ReplyAction="http://tempuri.org/IDAPILocalService/GetPrinterByMACAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetPrinterByMACAddressObrefenSOAFaultExceptionFault" +
            "", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.ErrorHandl" +
            "ing.ObrefenSOA")]
        string GetPrinterByMACAddress(string macAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetPrinterByAlias", ReplyAction="http://tempuri.org/IDAPILocalService/GetPrinterByAliasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetPrinterByAliasObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPComm" +
            "onLib.ErrorHandling.ObrefenSOA")]
        string GetPrinterByAlias(string ipAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetPrinterById", ReplyAction="http://tempuri.org/IDAPILocalService/GetPrinterByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetPrinterByIdObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCom" +
            "monLib.ErrorHandling.ObrefenSOA")]
        string GetPrinterById(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetPrinter", ReplyAction="http://tempuri.org/IDAPILocalService/GetPrinterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetPrinterObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommon" +
            "Lib.ErrorHandling.ObrefenSOA")]
        string GetPrinter(string printer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetTrayInfo", ReplyAction="http://tempuri.org/IDAPILocalService/GetTrayInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetTrayInfoObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPComm" +
            "onLib.ErrorHandling.ObrefenSOA")]
        string GetTrayInfo(string ipAdress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetEnabledPrinters", ReplyAction="http://tempuri.org/IDAPILocalService/GetEnabledPrintersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetEnabledPrintersObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mo" +
            "bilePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string[] GetEnabledPrinters();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/Subscribe", ReplyAction="http://tempuri.org/IDAPILocalService/SubscribeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/SubscribeObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobileP" +
            "rint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        void Subscribe();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/SetConversionTechnologies", ReplyAction="http://tempuri.org/IDAPILocalService/SetConversionTechnologiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/SetConversionTechnologiesObrefenSOAFaultExceptionFault" +
            "", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.ErrorHandl" +
            "ing.ObrefenSOA")]
        void SetConversionTechnologies(string conversionTechnologies);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetMUPPByEmailAddress", ReplyAction="http://tempuri.org/IDAPILocalService/GetMUPPByEmailAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetMUPPByEmailAddressObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mob" +
            "ilePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string GetMUPPByEmailAddress(string emailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetMUPPByUserId", ReplyAction="http://tempuri.org/IDAPILocalService/GetMUPPByUserIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetMUPPByUserIdObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobileP" +
            "rint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string GetMUPPByUserId(string userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetMUPPByConfirmationId", ReplyAction="http://tempuri.org/IDAPILocalService/GetMUPPByConfirmationIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetMUPPByConfirmationIdObrefenSOAFaultExceptionFault" +
            "", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.ErrorHandl" +
            "ing.ObrefenSOA")]
        string GetMUPPByConfirmationId(string confirmation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetMUPPByNTUserName", ReplyAction="http://tempuri.org/IDAPILocalService/GetMUPPByNTUserNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetMUPPByNTUserNameObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobileP" +
            "rint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string GetMUPPByNTUserName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetGlobalSettings", ReplyAction="http://tempuri.org/IDAPILocalService/GetGlobalSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetGlobalSettingsObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mobi" +
            "lePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string GetGlobalSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GenerateNewConfirmationId", ReplyAction="http://tempuri.org/IDAPILocalService/GenerateNewConfirmationIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GenerateNewConfirmationIdObrefenSOAFaultExceptionFault" +
            "", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.ErrorHandl" +
            "ing.ObrefenSOA")]
        string GenerateNewConfirmationId();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/UpdateMUPP", ReplyAction="http://tempuri.org/IDAPILocalService/UpdateMUPPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/UpdateMUPPObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobileP" +
            "rint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string UpdateMUPP(string mupp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/AddNewMUPP", ReplyAction="http://tempuri.org/IDAPILocalService/AddNewMUPPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/AddNewMUPPObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePri" +
            "nt.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string AddNewMUPP(string mupp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/NotifyPrintEvent", ReplyAction="http://tempuri.org/IDAPILocalService/NotifyPrintEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/NotifyPrintEventObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mobil" +
            "ePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        void NotifyPrintEvent(string pvMPPrintEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetAccountingInfo", ReplyAction="http://tempuri.org/IDAPILocalService/GetAccountingInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetAccountingInfoObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mobile" +
            "Print.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string GetAccountingInfo(string MUPP, string sessionInfo, string printerIPAddr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/NotifyNewPurgeSchedule", ReplyAction="http://tempuri.org/IDAPILocalService/NotifyNewPurgeScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/NotifyNewPurgeScheduleObrefenSOAFaultExceptionFault" +
            "", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.ErrorHandl" +
            "ing.ObrefenSOA")]
        void NotifyNewPurgeSchedule();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/RunNow", ReplyAction="http://tempuri.org/IDAPILocalService/RunNowResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/RunNowObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePri" +
            "nt.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        void RunNow(System.DateTime purgeDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetStatus", ReplyAction="http://tempuri.org/IDAPILocalService/GetStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetStatusObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePr" +
            "int.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        RunStatusDetailed GetStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetSitesInRange", ReplyAction="http://tempuri.org/IDAPILocalService/GetSitesInRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetSitesInRangeObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobileP" +
            "rint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string[] GetSitesInRange(double latitude, double longitude, double distance, DistanceUnit distanceUnit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetPrintersInSite", ReplyAction="http://tempuri.org/IDAPILocalService/GetPrintersInSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetPrintersInSiteObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mo" +
            "bilePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string[] GetPrintersInSite(string siteId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/PrinterAssignedPolicyEnabled", ReplyAction="http://tempuri.org/IDAPILocalService/PrinterAssignedPolicyEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/PrinterAssignedPolicyEnabledObrefenSOAFaultExceptionFa" +
            "ult", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.Error" +
            "Handling.ObrefenSOA")]
        bool PrinterAssignedPolicyEnabled(string printerIp, string printerDns);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/AnalyzePrintDocument", ReplyAction="http://tempuri.org/IDAPILocalService/AnalyzePrintDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/AnalyzePrintDocumentObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Xero" +
            "x.MobilePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string AnalyzePrintDocument(string muppUser, string jobInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/StorePrintControlActivityLogData", ReplyAction="http://tempuri.org/IDAPILocalService/StorePrintControlActivityLogDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/StorePrintControlActivityLogDataObrefenSOAFaultExceptionF" +
            "ault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.Erro" +
            "rHandling.ObrefenSOA")]
        bool StorePrintControlActivityLogData(string printControlActivityLogEntry);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/UpdatePrintQuotasForRunningTotals", ReplyAction="http://tempuri.org/IDAPILocalService/UpdatePrintQuotasForRunningTotalsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/UpdatePrintQuotasForRunningTotalsObrefenSOAFaultExcepti" +
            "onFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.E" +
            "rrorHandling.ObrefenSOA")]
        bool UpdatePrintQuotasForRunningTotals(string jobInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPILocalService/GetSiteById", ReplyAction="http://tempuri.org/IDAPILocalService/GetSiteByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPILocalService/GetSiteByIdObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mobi" +
            "lePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        string GetSiteById(string siteId);
    }

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DAPIService.IDAPIService")]
    public interface IDAPIService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPIService/TestIncomingMailServer", ReplyAction="http://tempuri.org/IDAPIService/TestIncomingMailServerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPIService/TestIncomingMailServerObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.C" +
            "ommon.MPCommonLib.ErrorHandling.ObrefenSOA")]
        bool TestIncomingMailServer(MPMailServerIncoming mailServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPIService/TestOutgoingMailServer", ReplyAction="http://tempuri.org/IDAPIService/TestOutgoingMailServerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPIService/TestOutgoingMailServerObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mo" +
            "bilePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        bool TestOutgoingMailServer(MPMailServerOutgoing mailServer, string toEmail, string languageCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPIService/NotifyNewDataRaw", ReplyAction="http://tempuri.org/IDAPIService/NotifyNewDataRawResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPIService/NotifyNewDataRawObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mobi" +
            "lePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        void NotifyNewDataRaw(string id, int idType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPIService/DefineData", ReplyAction="http://tempuri.org/IDAPIService/DefineDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPIService/DefineDataObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.Mob" +
            "ilePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        void DefineData(EMPMailServerType type1, EMPDataNotificationType type2, EMPMessageEncodingType type3, EMPFileFormatType type4);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPIService/UpdatePrintServerForCurrentRunningPrintQuotas", ReplyAction="http://tempuri.org/IDAPIService/UpdatePrintServerForCurrentRunningPrintQuotasRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPIService/UpdatePrintServerForCurrentRunningPrintQuotasObrefenSOAFaultExceptionF" +
            "ault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.Er" +
            "rorHandling.ObrefenSOA")]
        void UpdatePrintServerForCurrentRunningPrintQuotas(string updatedUsersPrintQuota);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPIService/PrintQRForPrinterIp", ReplyAction="http://tempuri.org/IDAPIService/PrintQRForPrinterIpResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPIService/PrintQRForPrinterIpObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.M" +
            "obilePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        bool PrintQRForPrinterIp(string printerIp, string header, string qrData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPIService/GenerateQRForData", ReplyAction="http://tempuri.org/IDAPIService/GenerateQRForDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObrefenSOAFaultException), Action="http://tempuri.org/IDAPIService/GenerateQRForDataObrefenSOAFaultExceptionFault", Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.M" +
            "obilePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
        byte[] GenerateQRForData(string qrData, int fileType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDAPIService/Ping", ReplyAction="http://tempuri.org/IDAPIService/PingResponse")]
        void Ping();
    }
    
}
