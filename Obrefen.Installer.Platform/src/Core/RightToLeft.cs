using System;
using System.Linq;
using System.Windows.Forms;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class RightToLeft : LoggingClass
    {
        /// <summary>
        /// Values are compared as exact strings, so "1025" matches but "0x0401" or " 1025" does
        /// not.
        /// </summary>
        public static String[] ValidRightToLeftLCIDS = {"1025"};

        public static void SetCultureUI(Form tForm, String LCID)
        {
            logger.Output("[SetCultureUI - OLoad]", null, Logger.LogLevel.DEBUG);
            if (IsSupportedRTLCulture(LCID))
            {
                SetRTLCultureOnForm(tForm);
            }
            else
            {
                logger.Output("[SetCultureUI] OLoad - no-op", null, Logger.LogLevel.DEBUG);
            }
        }

        public static bool IsSupportedRTLCulture(String LCID)
        {
            return ValidRightToLeftLCIDS.Contains(LCID);
        }

        /// <summary>
        /// The number is turned into its decimal string, e.g. 1025 becomes "1025", so it matches
        /// the string list.
        /// </summary>
        public static bool IsSupportedRTLCulture(int LCID)
        {
            return IsSupportedRTLCulture(LCID.ToString());
        }


        public static void SetRTLCultureOnForm(Form tForm)
        {
            logger.Output("[SetRTLCultureNoSession]", null, Logger.LogLevel.DEBUG);
            // RightToLeftLayout only mirrors the form when RightToLeft is Yes, so both need to be
            // set.
            tForm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            tForm.RightToLeftLayout = true;

            // Only the form's direct children are passed in; SetRTLProperty walks the deeper
            // levels itself.
            foreach (Control ctrl in tForm.Controls)
            {
                SetRTLProperty(ctrl);
            }

        }

       


        /// <summary>
        /// Method to set the right-to-left property of a control and its children
        /// </summary>
        /// <param name="formControl"></param>
        public static void SetRTLProperty(Control formControl)
        {

            logger.Output("[SetRTLProperty] - Processing control: " + formControl.Name, null, Logger.LogLevel.DEBUG);

            try
            {
                if (formControl is Panel)
                {
                    Panel p = (formControl as Panel);

                    if (p != null)
                    {
                        p.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

                        int numberOfControls = p.Controls.Count;
                        logger.Output(String.Format("Rearrange '{0}'  controls", numberOfControls.ToString()), null, Logger.LogLevel.DEBUG);

                        for (int index = 0; index < numberOfControls; index++)
                        {
                            // Disabled children keep their position and are not mirrored.
                            if (p.Controls[index].Enabled)
                            {

                                // Mirrors the horizontal position inside the panel: a 100-wide
                                // control at Left 20 in a 400-wide panel moves to 400 - (20 + 100)
                                // = 280. Running this twice puts the control back where it
                                // started.
                                p.Controls[index].Left = p.Width - (p.Controls[index].Left + p.Controls[index].Width);
                            }
                            else
                            {
                                logger.Output(string.Format("{0} is not enabled, do not process", p.Controls[index].Name), null, Logger.LogLevel.DEBUG);
                            }
                        }
                    }
                }
                else if (formControl is Label)
                {
                    Label l = (formControl as Label);
                    if (l != null)
                    {
                        l.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                    }

                }
                else if (formControl is TextBox)
                {
                    TextBox tb = (formControl as TextBox);
                    if (tb != null)
                    {
                        tb.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                    }

                }
                else if (formControl is Button)
                {
                    Button b = (formControl as Button);
                    if (b != null)
                    {
                        b.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                    }

                }
                else if (formControl is PictureBox)
                {
                    PictureBox pb = (formControl as PictureBox);
                    if (pb != null)
                    {
                        pb.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                    }

                }
                else if (formControl is ProgressBar)
                {
                    ProgressBar pBar = (formControl as ProgressBar);
                    if (pBar != null)
                    {
                        pBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                        pBar.RightToLeftLayout = true;
                    }

                }


                // Recursion runs for every control type, so the children of a panel have their own
                // RightToLeft set after their positions have been mirrored.
                if (formControl.HasChildren)
                {
                    foreach (Control childControl in formControl.Controls)
                    {
                        SetRTLProperty(childControl);
                    }
                }
                
            }
            catch (Exception ex)
            {
                // An exception here stops processing for this control and the rest of its subtree,
                // but the other controls on the form are still processed.
                logger.OutputError("[SetRTLProperty]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
            }


        }
    }
}
