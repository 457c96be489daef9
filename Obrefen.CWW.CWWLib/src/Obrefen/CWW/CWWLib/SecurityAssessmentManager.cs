using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The security (SPAR) assessment SchedSecurityAssessment runs once the bulletins are in: each
    /// device model's firmware is checked against the latest SPAR version stored for it, with the
    /// firmware assessment's comparison rules, and the results are stored.
    /// </summary>
    public class SecurityAssessmentManager : SecurityBulletinManagementBase
    {
        public void StartSecurityAssessment()
        {
            SecurityAssesmentManagementDB db = new SecurityAssesmentManagementDB(GS.Dsn);
            List<SparAssessment> models = db.GetModelList();
            FirmwareAssessmentLogic logic = new FirmwareAssessmentLogic();
            foreach (SparAssessment model in models)
            {
                DeviceFirmwareAssessmentStatus status = DeviceFirmwareAssessmentStatus.NotAssessed;
                if (!string.IsNullOrEmpty(model.LatestSPARVersion) && !string.IsNullOrEmpty(model.DeviceFirmware))
                    status = logic.FirmwareAssessmentCheck(model.DeviceFirmware, model.LatestSPARVersion, (FirmwareAssessmentModelFamily)model.ModelFamilyID)
                        ? DeviceFirmwareAssessmentStatus.FirmwareCurrent : DeviceFirmwareAssessmentStatus.FirmwareOutdated;
                model.SparAssessmentStatus = (int)status;
            }
            if (models.Count > 0)
                db.SaveSparAssessmentDetails(FirmwareAssessmentManager.Serializer(typeof(List<SparAssessment>), models));
        }
    }
}
