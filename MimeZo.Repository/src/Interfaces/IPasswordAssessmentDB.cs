using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for the password assessment counts, as MimeZo.Repository.PasswordAssessmentDB
    /// calls it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IPasswordAssessmentDB
    {
        IDataReader GetPasswordAssessment_Count();
    }
}
