// CWWLib's security-audit e-mail report (not among the files), written from Reports and ReportWriter, which
// read the policy it reports on.
using System;

namespace Obrefen.CWW.CWWLib
{
    public class SecurityEmailReport : report
    {
        public SecurityEmailReport(int reportID)
            : base(reportID)
        {
        }

        public int PolicyID { get; set; }

        public string PolicyName { get; set; }
    }
}
