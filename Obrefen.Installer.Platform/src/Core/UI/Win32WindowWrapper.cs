using System;
using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.UI
{
    /// <summary>
    /// Exposes a raw window handle as an IWin32Window, for example so it can serve as the owner of
    /// a dialog.
    /// </summary>
    public class Win32WindowWrapper : IWin32Window
    {
        private IntPtr _Handle;
        public IntPtr Handle
        {
            get
            {
                return _Handle;
            }
        }

        public Win32WindowWrapper(IntPtr handle)
        {
            _Handle = handle;
        }
    }
}
