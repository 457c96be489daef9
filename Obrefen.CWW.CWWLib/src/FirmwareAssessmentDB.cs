using Obrefen.CWW.CWWLib.interfaces;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper for firmware assessment data.
    /// </summary>
    public class FirmwareAssessmentDB :
        BaseDB, IFirmwareAssessmentDB
    {
        #region PRIVATE FIELDS

        private IFirmwareAssessmentDB fAssmntDB;

        #endregion

        #region CONSTRUCTORS

        public FirmwareAssessmentDB( string Dsn )
            : base( Dsn )
        {
            fAssmntDB = CreateDatabaseObject(
                typeof( CWWLib.Sql.FirmwareAssessmentDB ),
                typeof( CWWLib.SqlCe.FirmwareAssessmentDB ),
                null ) as IFirmwareAssessmentDB;
        }

        #endregion
        #region PUBLIC METHOD

        /// <summary>
        /// The list elements are of the Sql namespace type, so callers of the compact backend also
        /// see that type.
        /// </summary>
        public List<Obrefen.CWW.CWWLib.Sql.FirmwareAssessment> GetModelList(bool isLegacyDeviceModel)
        {
            return fAssmntDB.GetModelList(isLegacyDeviceModel);
        }

        /// <summary>
        /// The device models arrive as one XML string and a string comes back; both formats are set
        /// by the backend.
        /// </summary>
        public string SaveLatestFirmware(string devicemodelXML)
        {
            return fAssmntDB.SaveLatestFirmware(devicemodelXML);
        }
        #endregion
    }
}
