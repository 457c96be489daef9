using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Web;
using Obrefen.CWW.Android.Services.Entities;

namespace Obrefen.CWW.Android.Services.SoftwareManagement
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", ConfigurationName = "Obrefen.CWW.Android.Services.SoftwareManagement.ICWWSoftwareLevelReportingService")]
    public interface ICWWSoftwareLevelReportingService
    {
        [OperationContract(Action = "http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportSoftwareLevelIn", ReplyAction = "")]
        [FaultContract(typeof(InternalServerError), Action = "http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:reportSoftwareLevelIn", Name = "InternalServerError")]
        [FaultContract(typeof(InvalidUpgradeDeviceType), Action = "http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService:getUpdateStatusIn", Name = "InvalidUpgradeDeviceType")]
        ReportSoftwareLevelResponse ReportSoftwareLevel(ReportSoftwareLevelRequest request);
    }
}
