namespace Obrefen.CWW.Android.Services.SoftwareManagement {
    using System;
    using System.Xml.Serialization;
    using Obrefen.CWW.Android.Services.Entities;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", ConfigurationName="Obrefen.CWW.Android.Services.SoftwareManagement.ICWWSoftwareUpdateService")]
    public interface ICWWSoftwareUpdateService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getUpda" +
            "teStatusIn", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InternalServerError), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getUpda" +
            "teStatusIn", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InvalidUpgradeDeviceType), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getUpda" +
            "teStatusIn", Name="InvalidUpgradeDeviceType")]
        Obrefen.CWW.Android.Services.Entities.GetUpdateStatusResponse GetUpdateStatus(Obrefen.CWW.Android.Services.Entities.GetUpdateStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageIn", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.NoSuchSoftwarePackage), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageIn", Name="NoSuchSoftwarePackage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InvalidUpgradeDeviceType), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageIn", Name="InvalidUpgradeDeviceType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InternalServerError), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageIn", Name="InternalServerError")]
        Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageResponse GetSoftwarePackage(Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportS" +
            "oftwareUpdateStatusIn", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.NoSuchSoftwarePackage), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportS" +
            "oftwareUpdateStatusIn", Name="NoSuchSoftwarePackage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InvalidUpgradeDeviceType), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportS" +
            "oftwareUpdateStatusIn", Name="InvalidUpgradeDeviceType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InvalidDeviceUpgradeStatus), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportS" +
            "oftwareUpdateStatusIn", Name="InvalidDeviceUpgradeStatus")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InternalServerError), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportS" +
            "oftwareUpdateStatusIn", Name="InternalServerError")]
        Obrefen.CWW.Android.Services.Entities.ReportSoftwareUpdateStatusResponse ReportSoftwareUpdateStatus(Obrefen.CWW.Android.Services.Entities.ReportSoftwareUpdateStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportI" +
            "nitialSoftwareUpdateStatusIn", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.NoSuchSoftwarePackage), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportI" +
            "nitialSoftwareUpdateStatusIn", Name="NoSuchSoftwarePackage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InvalidUpgradeDeviceType), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportI" +
            "nitialSoftwareUpdateStatusIn", Name="InvalidUpgradeDeviceType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InvalidDeviceUpgradeStatus), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportS" +
            "oftwareUpdateStatusIn", Name="InvalidDeviceUpgradeStatus")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InternalServerError), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportI" +
            "nitialSoftwareUpdateStatusIn", Name="InternalServerError")]
        Obrefen.CWW.Android.Services.Entities.ReportSoftwareUpdateStatusResponse ReportInitialSoftwareUpdateStatus(Obrefen.CWW.Android.Services.Entities.ReportInitialSoftwareUpdateStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getInit" +
            "ialUpdateStatusIn", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InternalServerError), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getInit" +
            "ialUpdateStatusIn", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InvalidUpgradeDeviceType), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getInit" +
            "ialUpdateStatusIn", Name="InvalidUpgradeDeviceType")]
        Obrefen.CWW.Android.Services.Entities.GetInitialUpdateStatusResponse GetInitialUpdateStatus(Obrefen.CWW.Android.Services.Entities.GetInitialUpdateStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageChunkCountIn", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.NoSuchSoftwarePackage), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageChunkCountIn", Name="NoSuchSoftwarePackage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InvalidUpgradeDeviceType), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageChunkCountIn", Name="InvalidUpgradeDeviceType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InternalServerError), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageChunkCountIn", Name="InternalServerError")]
        Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkCountResponse GetSoftwarePackageChunkCount(Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkCountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageChunkIn", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.NoSuchSoftwarePackage), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageChunkIn", Name="NoSuchSoftwarePackage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InvalidUpgradeDeviceType), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageChunkIn", Name="InvalidUpgradeDeviceType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.Android.Services.Entities.InternalServerError), Action="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getSoft" +
            "warePackageChunkIn", Name="InternalServerError")]
        Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkResponse GetSoftwarePackageChunk(Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkRequest request);
    }
}
