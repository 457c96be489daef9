/*
 * Mirrors a Windows Forms form for right-to-left UI cultures and changes nothing for left-to-right
 * cultures. SetCultureUIDesign sets the form and each top-level control to RightToLeft.
 * SetRTLProperty then walks every nested control recursively, setting text boxes explicitly.
 */
using System.Threading;
using System.Windows.Forms;

namespace Obrefen.CloudPrint.CloudPrintAgentUI.Utilities
{
    public static class CultureUIDesign
    {
        public static void SetCultureUIDesign(Form form)
        {
            //if it is right to left then only set it into RTL
            if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                //this logic is used to change the appearance of view according to RTL Language.
                form.RightToLeft = RightToLeft.Yes;
                form.RightToLeftLayout = true;

                foreach (Control child in form.Controls)
                {
                    child.RightToLeft = RightToLeft.Yes;
                    SetRTLProperty(child);
                }
            }
        }

        public static void SetRTLProperty(Control mainControl)
        {
            if (mainControl is TextBox)
            {
                TextBox textbox = mainControl as TextBox;

                if (textbox != null)
                {
                    textbox.RightToLeft = RightToLeft.Yes;
                }
            }

            // The recursion reaches every depth. Other nested controls are left to inherit
            // RightToLeft from their parent, since it is an ambient property.
            if (mainControl.HasChildren == true)
            {
                foreach (Control child in mainControl.Controls)
                {
                    SetRTLProperty(child);
                }
            }
        }
    }
}
