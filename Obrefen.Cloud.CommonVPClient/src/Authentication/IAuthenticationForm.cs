using System.Windows.Forms;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Form used to authenticate the user
    /// </summary>
    public interface IAuthenticationForm
    {
        /// <summary>
        /// Modal and ShowDialog mirror Form members, so a Form subclass gets them without extra
        /// code.
        /// </summary>
        bool Modal { get; }

        DialogResult ShowDialog();

        string AuthenticationToken { get; }

        string CachedLogin { get; set; }

        void Logout();
    }
}
