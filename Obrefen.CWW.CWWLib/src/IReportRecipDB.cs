using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Contract for the e-mail recipients attached to a report; each recipient row is keyed by its
    /// own ID and points at a report ID.
    /// </summary>
    internal interface IReportRecipDB
    {
        /// <summary>
        /// Takes a report ID, not a recipient ID, so it works at report level.
        /// </summary>
        bool Delete(int rr_reportID);

        bool Exists(int rr_reportRecipientsID);

        IDataReader Get(int rr_reportID);

        IDataReader GetAll();

        int Insert(int rr_reportID, string rr_emailAddress);

        bool Update(int rr_reportRecipientsID, int rr_reportID, string rr_emailAddress);
    }
}
