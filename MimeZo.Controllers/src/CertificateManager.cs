using System.Collections.Generic;
using MimeZo.Domain;
using Obrefen.CWW.CWWLib.CertificateManagement;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Certificate templates offered by a certificate authority, for DeploymentTaskController's
    /// template list: read from the authority's server (MS ADCS) through CWWLib's MSADCSCertificate.
    /// </summary>
    public static class CertificateManager
    {
        public static IEnumerable<string> GetTemplates(int certificateAuthorityID)
        {
            var authority = new CertificateAuthorityManager().GetCAbyID(certificateAuthorityID);
            return new MSADCSCertificate().GetMSADCSTemplates(authority.ServerURL);
        }
    }

    /// <summary>
    /// Certificate task states DeploymentTaskController tests: task_beginum is a task still running
    /// (DeploymentTaskStatus.Running); every other state counts as done.
    /// </summary>
    public static class TaskManager
    {
        public enum TaskStatus
        {
            task_beginum = Obrefen.CWW.CWWLib.DeploymentTaskStatus.Running
        }
    }
}
