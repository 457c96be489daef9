using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core.StringResolver;
using System.Globalization;

namespace Obrefen.Installer.Platform.Core.UI.Templates
{
    /// <summary>
    /// Represents the core base control from which other custom UI Manager Controls should inherit from.
    /// </summary>
    public class CoreControl : UserControl, IUIInterface
    {
        #region Private fields
        /// <summary>
        /// The user interface culture info used by the Control.
        /// Default Value: null, in which case the UIManager's culture is used.
        /// </summary>
        protected CultureInfo _UICultureInfo = null;

        /// <summary>
        /// The ILogger object used by the Control to log message output.
        /// Default Value: null, in which case the shared ILogger object is used.
        /// </summary>
        protected ILogger _logger = null;

        /// <summary>
        /// Gets or sets the UIManager used the forms in the window manager.
        /// Default Value: null
        /// </summary>
        protected UIManager _UIManager = null;

        /// <summary>
        /// Gets or sets the UIMode to use when determining what to display in UI.
        /// Defaults to the global application mode.
        /// </summary>
        protected UIMode _UIMode = UIMode._undefined;

        /// <summary>
        /// Gets or sets the UIColorMode to determine which UIColorStyleResources dictionary
        /// the manager will load up.
        /// Defaults to the global application color.
        /// </summary>
        protected UIColorStyle _UIColorStyle = UIColorStyle._undefined;

        /// <summary>
        /// Object used to resolve strings and IDs.
        /// Default Value: null
        /// </summary>
        protected IStringResolver _StringResolver = null;

        #endregion

        #region Constructor
        /// <summary>
        /// At this point _UIManager is still null, so the base getter returns null and the
        /// application-wide setting decides right-to-left. A derived override of UIManager runs
        /// here before the derived constructor body.
        /// </summary>
        public CoreControl()
        {
            this.Load += CoreControlLoad;

            if (this.UIManager != null)
            {
                if (this.UIManager.IsRightToLeftCulture == true)
                {
                    this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                }
            }
            else
            {
                if (UIManager.UseRightToLeftCulture() == true)
                {
                    this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                }
            }            
        }

        /// <summary>
        /// Every control's Text, and the form's own, is treated as a string ID and replaced by its
        /// resolved value. This runs on each Load, so text resolved earlier is passed through
        /// again.
        /// </summary>
        protected virtual void CoreControlLoad(object sender, EventArgs e)
        {
            //resolve strings
            foreach (Control c in this.GetAllControls())
            {
                c.Text = this.StringResolver.Resolve(c.Text);
            }
            this.Text = this.StringResolver.Resolve(this.Text);
        }

        /// <summary>
        /// Gets all the Controls in the from.
        /// </summary>
        /// <returns>Returns an IEnumerable list of the controls in the form.</returns>
        public IEnumerable<Control> GetAllControls()
        {
            return this.GetControlsOfType<Control>();
        }

        /// <summary>
        /// Gets all the Controls in the from of the specified type.
        /// </summary>
        /// <returns>Returns an IEnumerable list of the controls in the form.</returns>
        public IEnumerable<T> GetControlsOfType<T>() where T : Control
        {
            return WinFormsUtilities.GetControlsOfType<T>(this);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Lookup order: the value set here, then the manager's culture, then the application
        /// culture. Setting null brings back the fallback.
        /// </summary>
        public virtual CultureInfo UICultureInfo
        {
            get
            {
                if (_UICultureInfo == null)
                {
                    if (_UIManager != null)
                    {
                        if (_UIManager.UICultureInfo != null)
                        {
                            return _UIManager.UICultureInfo;
                        }
                        else
                        {
                            return UIManager.ApplicationUICultureInfo;
                        }
                    }
                    else
                    {
                        return UIManager.ApplicationUICultureInfo;
                    }
                }
                else
                {
                    return _UICultureInfo;
                }
            }
            set
            {
                _UICultureInfo = value;
            }
        }

        /// <summary>
        /// Gets or sets the logger used to output messages.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ILogger logger
        {
            get
            {
                // A null logger falls back to the default logger on every get. Setting null brings
                // back the fallback.
                if (_logger == null)
                {
                    return Logging.GetDefaultLogger();
                }
                else
                {
                    return _logger;
                }
            }

            set
            {
                _logger = value;
            }
        }

        /// <summary>
        /// Gets or sets the UIManager object this pages will use.
        /// </summary>
        public virtual UIManager UIManager
        {
            get
            {
                return _UIManager;
            }

            set
            {
                _UIManager = value;
            }
        }


        /// <summary>
        /// Gets or sets the UIMode the control will use.
        ///  Defaults to the global application mode and uses it when _UIMode is UIMode._undefined.
        /// </summary>
        public virtual UIMode UIMode
        {
            get
            {
                // Lookup order: the value set here, then the manager's mode unless that is
                // _undefined, then the application mode. Setting _undefined brings back the
                // fallback.
                if (_UIMode == UIMode._undefined)
                {
                    if (this.UIManager != null)
                    {
                        if (this.UIManager.UIMode != UIMode._undefined)
                        {
                            return this.UIManager.UIMode;
                        }
                        else
                        {
                            return UIManager.ApplicationUIMode;
                        }
                    }
                    else
                    {
                        return UIManager.ApplicationUIMode;   
                    }
                }
                else
                {
                    return _UIMode;
                }
            }
            set
            {
                _UIMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the UIColorMode the control will use to select its style.
        /// </summary>
        public virtual UIColorStyle UIColorStyle
        {
            get
            {
                // Same order as UIMode: own value, then the manager's style unless _undefined,
                // then the application style.
                if (_UIColorStyle == UIColorStyle._undefined)
                {
                    if (this.UIManager != null)
                    {
                        if (this.UIManager.UIColorStyle != UIColorStyle._undefined)
                        {
                            return this.UIManager.UIColorStyle;
                        }
                        else
                        {
                            return UIManager.ApplicationUIColorStyle;
                        }
                    }
                    else
                    {
                        return UIManager.ApplicationUIColorStyle;
                    }
                }
                else
                {
                    return _UIColorStyle;
                }
            }
            set
            {
                _UIColorStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets the StringResolver object to use when resolving tags in the UI
        /// </summary>
        public virtual IStringResolver StringResolver
        {
            get
            {
                //first use link
                if (_StringResolver != null)
                {
                    return _StringResolver;
                }

                //second try the UIManager
                if (this.UIManager != null && this.UIManager.StringResolver != null)
                {
                    return this.UIManager.StringResolver;
                }

                //third try the parent
                CoreControl coreControlParent = WinFormsUtilities.GetCoreControlParent(this);
                // The parent's getter applies its own fallback chain, which ends in the
                // application default. The CoreForm lookup is reached only when there is no
                // CoreControl parent or that chain yields null.
                if (coreControlParent != null && coreControlParent.StringResolver != null)
                {
                    return coreControlParent.StringResolver;
                }
                else
                {
                    CoreForm coreFormParent = WinFormsUtilities.GetCoreFormParent(this);
                    if (coreFormParent != null && coreFormParent.StringResolver != null)
                    {
                        return coreFormParent.StringResolver;
                    }
                }

                //forth use default application
                return UIManager.ApplicationUIStringResolver;
            }
            set
            {
                _StringResolver = value;
            }
        }

        #endregion
    }
}
