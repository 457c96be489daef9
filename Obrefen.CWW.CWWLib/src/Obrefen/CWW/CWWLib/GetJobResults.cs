using System.Collections.Generic;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Holds the outcome of a job query: whether it worked, and the jobs it found, which start as
    /// an empty list.
    /// </summary>
    internal class GetJobResults
    {
        public bool Success = false;
        public List<Job> JobsList = new List<Job>();
    }
}
