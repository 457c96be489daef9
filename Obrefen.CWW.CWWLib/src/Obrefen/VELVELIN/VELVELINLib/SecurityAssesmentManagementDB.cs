using Obrefen.CWW.CWWLib.Entities;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    public class SecurityAssesmentManagementDB : BaseDB, ISecurityAssesmentManagementDB
    {

        /// <summary>
        /// Holds the back-end implementation; every assessment member forwards to it and gets a
        /// NullReferenceException if the cast in the constructor fails.
        /// </summary>
        ISecurityAssesmentManagementDB saMgmtDB;

        #region Constructors
        public SecurityAssesmentManagementDB(string Dsn)
            : base(Dsn)
        {
            saMgmtDB = CreateDatabaseObject(typeof(Sql.SecurityAssesmentManagementDB), typeof(SqlCe.SecurityAssesmentManagementDB)) as ISecurityAssesmentManagementDB;
        }
        #endregion

        #region ISecurityAssesmentManagementDB Members

        /// <summary>
        /// This method to Get Model List.
        /// </summary>
        /// <returns>models</returns>
        public IDataReader GetModelsForPatchDownload()
        {
            return saMgmtDB.GetModelsForPatchDownload();
        }

        /// <summary>
        /// This method to Update SecurityBulletin Model Patch Download
        /// </summary>
        /// <param name="modelId">modelId</param>
        public void UpdateSecurityBulletinModalPatchDownload(int modelId)
        {
            saMgmtDB.UpdateSecurityBulletinModalPatchDownload(modelId);
        }

        /// <summary>
        /// This method to Save File Repository
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>fileId</returns>
        public int SaveFileRepository(FileRepository model)
        {
            return saMgmtDB.SaveFileRepository(model);
        }

        /// <summary>
        /// This method to update firmware assessment model version.
        /// </summary>
        /// <param name="version">version</param>
        /// <param name="modelName">modelName</param>
        public void UpdateFirmwareAssesmentModelwithLatestSPARVersion(string version, string modelName)
        {
            saMgmtDB.UpdateFirmwareAssesmentModelwithLatestSPARVersion(version, modelName);
        }

        /// <summary>
        /// This method to get the assessment model list.
        /// </summary>
        /// <returns>modelList</returns>
        public List<SparAssessment> GetModelList()
        {
            return saMgmtDB.GetModelList();
        }

        /// <summary>
        /// This method to save SPAR assessment details.
        /// </summary>
        /// <param name="sparAssessmentXML">sparAssessmentXML</param>
        /// <returns>result</returns>
        public string SaveSparAssessmentDetails(string sparAssessmentXML)
        {
            return saMgmtDB.SaveSparAssessmentDetails(sparAssessmentXML);
        }

        #endregion
    }
}
