using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; IFirmwareAssessmentDB is served by the Sql class it derives from.
    /// </summary>
    class FirmwareAssessmentDB : Sql.FirmwareAssessmentDB, IFirmwareAssessmentDB
    {
        public FirmwareAssessmentDB(string Dsn) : base(Dsn) { }
    }
}
