using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Security assessment data: patch download models, file repository and assessment results.
    /// </summary>
    interface ISecurityAssesmentManagementDB
    {
        IDataReader GetModelsForPatchDownload();
        void UpdateSecurityBulletinModalPatchDownload(int modelId);
        int SaveFileRepository(FileRepository fileRepository);
        void UpdateFirmwareAssesmentModelwithLatestSPARVersion(string version, string modelName);
        List<SparAssessment> GetModelList();
        /// <summary>
        /// Takes the assessment details as one XML string and returns a string result.
        /// </summary>
        string SaveSparAssessmentDetails(string sparAssessmentXML);
    }
}
