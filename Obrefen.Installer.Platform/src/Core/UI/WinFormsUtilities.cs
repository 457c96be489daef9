using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Templates;

namespace Obrefen.Installer.Platform.Core.UI
{
    public static class WinFormsUtilities
    {
        /// <summary>
        /// Every descendant is searched, and only controls of type T are returned.
        /// The results list descendants before the control's direct children.
        /// </summary>
        public static IEnumerable<T> GetControlsOfType<T>(Control control) where T : Control
        {
            var controls = control.Controls.Cast<Control>();
 
            return controls.SelectMany(ctrl => GetControlsOfType<T>(ctrl)).Concat(controls.OfType<T>());
        }

        /// <summary>
        /// Returns the first parent Control object of the current control, of type CoreControl
        /// </summary>
        public static CoreControl GetCoreControlParent(Control control)
        {
 
            // The search starts at the parent, so the control itself is never returned even if it
            // matches.
            Control parent = control.Parent;
            while (parent != null)
            {
                if (parent is CoreControl)
                    return parent as CoreControl;

                parent = parent.Parent;
            }
            return null;
        }

        /// <summary>
        /// Returns the first parent Control object of the current control, of type CoreForm
        /// </summary>
        public static CoreForm GetCoreFormParent(Control control)
        {
            Control parent = control.Parent;
            while (parent != null)
            {
                if (parent is CoreForm)
                    return parent as CoreForm;

                parent = parent.Parent;
            }
            return null;
        }


        /// <summary>
        /// Method takes in an enum MessageBoxButtons which is one of the MessageBox static constant variables, and attempts match it up with its corresponding
        /// potential MessageBoxDialogReturn. If there is no match, then it will throw an exception.
        /// </summary>
        public static DialogResult GetButtonResult(MessageBoxButtons buttons, int buttonNumber)
        {
            // Buttons are numbered from 1. Any combination not listed below throws, for example OK
            // with button 2.
            if (buttonNumber <= 0 || buttonNumber > 3) throw new Exception("Invalid button: " + buttonNumber.ToString());
            if (buttons == MessageBoxButtons.OK && buttonNumber == 1) return DialogResult.OK;
            else if (buttons == MessageBoxButtons.OKCancel && buttonNumber < 3)
            {
                if (buttonNumber == 1) return DialogResult.OK;
                else return DialogResult.Cancel;
            }
            else if (buttons == MessageBoxButtons.RetryCancel && buttonNumber < 3)
            {
                if (buttonNumber == 1 ) return DialogResult.Retry;
                else return DialogResult.Cancel;
            }
            else if (buttons == MessageBoxButtons.YesNo && buttonNumber < 3)
            {
                if (buttonNumber == 1) return DialogResult.Yes;
                else return DialogResult.No;
            }
            else if (buttons == MessageBoxButtons.YesNoCancel && buttonNumber < 4)
            {
                if (buttonNumber == 1) return DialogResult.Yes;
                else if (buttonNumber == 2) return DialogResult.No;
                else return DialogResult.Cancel;
            }
            else if (buttons == MessageBoxButtons.AbortRetryIgnore && buttonNumber < 4)
            {
                if (buttonNumber == 1) return DialogResult.Abort;
                else if (buttonNumber == 2) return DialogResult.Retry;
                else return DialogResult.Ignore;
            }
            else throw new Exception("Invalid button: " + buttonNumber.ToString());
        }

        public static DialogResult GetButtonResult(ObrefenMessageBox.ObrefenMessageBoxButtons buttons, int buttonNumber)
        {
            // The valid range comes from the button set's own ButtonCount. Any number above 2 maps
            // to the third button.
            if (buttonNumber <= 0 || buttonNumber > buttons.ButtonCount) throw new Exception("Invalid button: " + buttonNumber.ToString());
            if (buttonNumber == 1) return buttons.Button1Result;
            else if (buttonNumber == 2) return buttons.Button2Result;
            else return buttons.Button3Result;
        }
    }
}
