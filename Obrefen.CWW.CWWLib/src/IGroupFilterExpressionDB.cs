using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Stores one filter expression string per group.
    /// </summary>
    internal interface IGroupFilterExpressionDB
    {
        /// <summary>
        /// Returns the expression stored for the group.
        /// </summary>
        string Get(int groupID);

        /// <summary>
        /// Overwrites the stored expression.
        /// </summary>
        void Update(int groupID, string filterExpression);
    }
}
