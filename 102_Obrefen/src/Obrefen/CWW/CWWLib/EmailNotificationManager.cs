using CaldaNex.Utilities;
using CaldaNex.Constants;
using CaldaNex.QuickView;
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
