namespace Obrefen.CWW.CWWLib
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    using Obrefen.CWW.CWWLib.Sql;

    /// <summary>
    /// Summary description for FirmwareAssessmentDB.
    /// </summary>
    internal interface IFirmwareAssessmentDB
    {
        /// <summary>
        /// The flag selects legacy or current device models.
        /// </summary>
        List<FirmwareAssessment> GetModelList(bool isLegacyDeviceModel);

        /// <summary>
        /// Get all latest firmware from the database and
        /// serialize it to the string as an xml doc.
        /// </summary>
        /// <returns></returns>
        string SaveLatestFirmware(string devicemodelXML);
    }
}
