using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;

namespace Obrefen.Installer.Platform.Core.UI.Installer.Wizard
{
    /// <summary>
    /// Interface for a wizard containing pages
    /// </summary>
    public interface IWizard
    {

        // The wizard page we are moving to from CurrentPage. This will typically be set by GoNextPage
        WizardPageBase NextPage { get; set; }

        // The wizard page we are moving to from CurrentPage backwards. This will typically be set by GoBackPage
        WizardPageBase BackPage { get; set; }

        // The wizard page we are currently viewing.
        WizardPageBase CurrentPage { get; set; }

        // The number of wizard pages currently added to the wizard.
        int PageCount { get; }

        // Sets the wizard page collection.
        void SetPages(List<WizardPageBase> wizardPages);

        // Checks if the collection has the passed in wizardPage
        bool HasPage(WizardPageBase wizardPage);

        // Gets the wizard page at the passed in index: index.
        WizardPageBase GetPageAt(int index);


        // Gets the collection of wizard pages casted to the passed in type: T.
        List<T> GetPagesOfType<T>() where T : WizardPageBase;

        // Gets the index of the passed in wizardPage.
        int GetPageIndex(WizardPageBase wizardPage);

        // Adds the passed in wizardPage at the index specified: pageIndex.
        void AddWizardPage(WizardPageBase wizardPage, int pageIndex);


        // Removes the wizardPage at the passed in index: pageIndex
        void RemoveWizardPage(int pageIndex);

        // Set the active page to the index as defined in the wizard pages collection.
        void SetActivePage(int index);

        // Set the active page to the passed in wizardPage.
        void SetActivePage(WizardPageBase wizardPage);


        // Helps setting the next button's state.
        bool GetNextButtonState();


        /// <summary>
        /// Only enables or disables the button; visibility comes from the page's NextButtonText. In
        /// Wizard, SetActivePage re-enables it before the page's OnSetActive runs, so a page
        /// wanting it disabled must set that there or later.
        /// </summary>
        void SetNextButtonState(bool enabled);


        // Helps setting the back button's state.
        bool GetBackButtonState();


        /// <summary>
        /// In Wizard the back button is also hidden on the first page, whatever state is set here,
        /// and is re-enabled on every page change before OnSetActive.
        /// </summary>
        void SetBackButtonState(bool enabled);


        // Helps setting the cancel button's state.
        bool GetCancelButtonState();


        /// <summary>
        /// In Wizard this is re-enabled on every page change before OnSetActive, like the next and
        /// back buttons.
        /// </summary>
        void SetCancelButtonState(bool enabled);


        // Helps setting the window close button's state.
        void SetWindowCloseButtonState(bool enabled);

        // Helps to move to the next page
        void GoNextPage();

        // Helps to move to the back page
        void GoBackPage();

        /// <summary>
        /// This method will display a dialog asking the user if they wish to abort the wizard and exit the application, or continue the setup process.
        /// </summary>
        /// <param name="activeWindow">This is an optional window that will be passed to OnActivated() and OnDeactivated()</param>
        DialogResult CloseConfirmation(Form activeWindow = null);

        /// <summary>
        /// Associates a readme to open with notepad
        /// </summary>
        void SetReadmeResources(Dictionary<int, Tuple<System.Reflection.Assembly, string>> readmeResources);
    }
}
