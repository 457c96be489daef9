using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrefen.Installer.Platform.Core.UI.Templates;
using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.UI.Installer.Base
{
    [TypeDescriptionProvider(typeof(ControlDescriptionProvider<WizardPageBase, CoreControl>))]
    public abstract class WizardPageBase : CoreControl, INotifyPropertyChanged
    {
        public enum ShowPageNameSetting
        {
            /// <summary>
            /// Always is the enum default, so ShowPageName starts as Always.
            /// </summary>
            Always,
            OnlyWhenNavigatedTo,
            Never
        }

        public const string DefaultNextButtonText = "SDE_NEXT4";
        public const string DefaultBackButtonText = "SDE_BACK4";
        public const string DefaultCancelButtonText = "SDE_CANCEL1";
        protected WizardPageBase() { }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Public Data Members

        public virtual string PageTitle { get; set; }
        public virtual string PageSubTitle { get; set; }

        /// <summary>
        /// Alias of PageTitle: setting either changes both.
        /// </summary>
        public virtual string PageName
        {
            get
            {
                return PageTitle;
            }
            set
            {
                PageTitle = value;
            }
        }

        public virtual ShowPageNameSetting ShowPageName { get; set; }

        public virtual string NextButtonText
        {
            get
            {
                return _NextButtonText;
            }
            set
            {
                // The new value is stored before notifying, so handlers read the updated text.
                _NextButtonText = value;
                if (PropertyChanged != null)
				{
					if (InvokeRequired)
					{
						// Off the UI thread the notification is marshalled and the setter blocks
						// until handlers finish.
						Invoke(new MethodInvoker(() => PropertyChanged(this, new PropertyChangedEventArgs("NextButtonText"))));
						return;
					}
					PropertyChanged(this, new PropertyChangedEventArgs("NextButtonText"));
				}
            }
        }

        public string BackButtonText
        {
            get
            {
                return _BackButtonText;
            }
            set
            {
                _BackButtonText = value;
                if (PropertyChanged != null)
				{
					if (InvokeRequired)
					{
						Invoke(new MethodInvoker(() => PropertyChanged(this, new PropertyChangedEventArgs("BackButtonText"))));
						return;
					}
					PropertyChanged(this, new PropertyChangedEventArgs("BackButtonText"));
				}
            }
        }

        public string CancelButtonText
        {
            get
            {
                return _CancelButtonText;
            }
            set
            {
                _CancelButtonText = value;
                if (PropertyChanged != null)
				{
					if (InvokeRequired)
					{
						Invoke(new MethodInvoker(() => PropertyChanged(this, new PropertyChangedEventArgs("CancelButtonText"))));
						return;
					}
					PropertyChanged(this, new PropertyChangedEventArgs("CancelButtonText"));
				}
            }
        }

        /// <summary>
        /// Defaults allow moving in both directions; pages override to block navigation.
        /// </summary>
        public virtual bool CanMoveForward
        {
            get
            {
                return true;
            }
        }

        public virtual bool CanMoveBackward
        {
            get
            {
                return true;
            }
        }

        public Action OnMoveForward { get; set; }
        public Action OnMoveBackward { get; set; }
        public Action OnActivated { get; set; }
		
        #endregion

        #region Data Members

        /// <summary>
        /// Subclasses writing these fields directly bypass the PropertyChanged notification raised
        /// by the setters.
        /// </summary>
        protected string _NextButtonText = DefaultNextButtonText;
        protected string _BackButtonText = DefaultBackButtonText;
        protected string _CancelButtonText = DefaultCancelButtonText;

        public bool RequireCloseConfirmation = true;

        /// <summary>
        /// Each page gets its own list; related pages are not shared between instances.
        /// </summary>
        public List<WizardPageBase> RelatedPages = new List<WizardPageBase>();

        #endregion

        #region Public Events

        // Event activated when the control is set as the active control
        public virtual void OnSetActive()
        {

        }

        /// <summary>
        /// Empty hooks for subclasses; the base page does nothing on wizard closing or close.
        /// </summary>
        public virtual void OnWizardClosing(object sender, FormClosingEventArgs e)
        {

        }

        public virtual void OnWizardClose()
        {

        }

        #endregion
    }
}
