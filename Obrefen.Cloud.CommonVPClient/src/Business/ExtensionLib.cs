using System;
using System.Windows.Forms;

namespace Obrefen.Cloud.CommonVPClient.Business
{
    public static class ExtensionLib
    {
        /// <summary>
        /// Null counts as empty and surrounding whitespace is ignored before a case-insensitive
        /// compare.
        /// </summary>
        public static bool IsTheSame(this string source, string target)
        {
            source = (source == null) ? string.Empty : source.Trim();
            target = (target == null) ? string.Empty : target.Trim();

            return (source.Equals(target, StringComparison.InvariantCultureIgnoreCase));
        }

        public static void RunOnUIThread(this Control control, MethodInvoker method, params object[] args)
        {
            // Marshals to the UI thread when needed; with a null control the method runs on the
            // caller's thread.
            if (control?.InvokeRequired == true)
            {
                control.Invoke(method, args);
            }
            else if (args == null || args.Length == 0)
            {
                method.Invoke();
            }
            else
            {
                method.DynamicInvoke(args);
            }
        }
    }
}
