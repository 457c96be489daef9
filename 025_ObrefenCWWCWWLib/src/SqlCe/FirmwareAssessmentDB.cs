using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; IFirmwareAssessmentDB is served by BaseDB.
    /// </summary>
    class FirmwareAssessmentDB : BaseDB, IFirmwareAssessmentDB
    {
        public FirmwareAssessmentDB(string Dsn) : base(Dsn) { }
    }
}
