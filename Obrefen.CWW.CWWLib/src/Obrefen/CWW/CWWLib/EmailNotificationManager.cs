using CaldaNex.Utilities;
using System.Net.Mail;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Has no members of its own; all behaviour comes from Base.
    /// </summary>
    public class EmailNotificationManager : Base
    {

    }
}
