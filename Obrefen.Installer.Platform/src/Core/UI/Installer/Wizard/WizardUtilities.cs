using Obrefen.Installer.Platform.Core.Properties;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.UI.Installer.Wizard
{
    /// <summary>
    /// Static utilities for use with wizards and IUIInterfaceRegister optiona page support.
    /// </summary>
    public static class WizardUtilities
    {
        /// <summary>
        /// Get the parent wizard object for a given control by walking up the parent chain.
        /// </summary>
        /// <param name="control">Get the parent wizard</param>
        /// <returns>If the panent wizard is not found, this will return null</returns>
        public static IWizard GetParentWizard(Control control)
        {
            // A null control gives null. Otherwise the search starts at control.Parent, so the
            // control itself is never returned, even when it is an IWizard.
            if (control == null)
            {
                return null;
            }
            for (Control findParent = control.Parent; findParent != null; findParent = findParent.Parent)
            {
                if (findParent is IWizard)
                {
                    return findParent as IWizard;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the next page of a specific type.
        /// </summary>
        /// <typeparam name="T">The type of page to look for</typeparam>
        /// <param name="wizard">The wizard object to utilize for the search</param>
        /// <returns>
        /// The page we are looking for.
        /// Returns a page object that is of type T.
        /// Returns null if a page object is not found.
        /// </returns>
        public static T GetNextPageOfType<T>(IWizard wizard) where T : WizardPageBase
        {

            // Picks the page of type T with the lowest wizard index above the current page's
            // index. For example, with the current page at index 2 and T pages at 1, 4 and 6, the
            // page at 4 is returned.
            List<T> allPages = wizard.GetPagesOfType<T>();
            if (allPages != null && allPages.Count > 0)
            {
                int currentIndex = wizard.GetPageIndex(wizard.CurrentPage);
                // -1 means no candidate has been found yet. Any real index above currentIndex
                // replaces it.
                int pageIndex = -1;

                foreach (T currentPage in allPages)
                {
                    // A null or empty RelatedPages list lets every page through. A non-empty list
                    // limits the search to pages in that list.
                    if (wizard.CurrentPage.RelatedPages != null && wizard.CurrentPage.RelatedPages.Count > 0 && !wizard.CurrentPage.RelatedPages.Contains(currentPage))
                    {
                        continue;
                    }
                    int index = wizard.GetPageIndex(currentPage);

                    if (index > currentIndex)
                    {
                        if (index < pageIndex || pageIndex == -1)
                        {
                            pageIndex = index;
                        }
                    }
                }

                if (pageIndex != -1)
                {
                    return (T)wizard.GetPageAt(pageIndex);
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the next page that is not a specified type.
        /// </summary>
        /// <typeparam name="T">The page type to exclude</typeparam>
        /// <param name="wizard">The wizard to check</param>
        /// <returns>The next page not of type T, or null if none is found.</returns>
        public static WizardPageBase GetNextPageNotOfType<T>(IWizard wizard) where T : WizardPageBase
        {

            // Same search as GetNextPageOfType, but over all pages, skipping any page of type T or
            // derived from T.
            List<WizardPageBase> allPages = wizard.GetPagesOfType<WizardPageBase>();
            if (allPages != null && allPages.Count > 0)
            {
                int currentIndex = wizard.GetPageIndex(wizard.CurrentPage);
                int pageIndex = -1;

                foreach (WizardPageBase currentPage in allPages)
                {
                    if (currentPage is T)
                    {
                        continue;
                    }
                    if (wizard.CurrentPage.RelatedPages != null && wizard.CurrentPage.RelatedPages.Count > 0 && !wizard.CurrentPage.RelatedPages.Contains(currentPage))
                    {
                        continue;
                    }
                    int index = wizard.GetPageIndex(currentPage);

                    if (index > currentIndex)
                    {
                        if (index < pageIndex || pageIndex == -1)
                        {
                            pageIndex = index;
                        }
                    }
                }

                if (pageIndex != -1)
                {
                    return wizard.GetPageAt(pageIndex);
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the previous page of a specific type.
        /// </summary>
        /// <typeparam name="T">The type of page to look for</typeparam>
        /// <param name="wizard">The wizard object to utilize for the search</param>
        /// <returns>Returns a page object that is of type T and null if a page object is not found.</returns>
        public static T GetPreviousPageOfType<T>(IWizard wizard) where T : WizardPageBase
        {

            List<T> allPages = wizard.GetPagesOfType<T>();
            if (allPages != null && allPages.Count > 0)
            {
                int currentIndex = wizard.GetPageIndex(wizard.CurrentPage);
                int pageIndex = -1;

                foreach (T currentPage in allPages)
                {
                    if (wizard.CurrentPage.RelatedPages != null && wizard.CurrentPage.RelatedPages.Count > 0 && !wizard.CurrentPage.RelatedPages.Contains(currentPage))
                    {
                        continue;
                    }
                    int index = wizard.GetPageIndex(currentPage);

                    // Mirrors the forward search: keep the highest index below the current one.
                    // With the current page at 5 and T pages at 1, 3 and 7, the page at 3 is
                    // returned.
                    if (index < currentIndex)
                    {
                        if (index > pageIndex || pageIndex == -1)
                        {
                            pageIndex = index;
                        }
                    }
                }

                if (pageIndex != -1)
                {
                    return (T)wizard.GetPageAt(pageIndex);
                }
            }
            return null;
        }

        /// <summary>
        /// Requests the user confirmation for canceling a form.
        /// </summary>
        /// <param name="parentInterface">
        /// The UI interface being used.
        /// </param>
        /// <param name="parentForm">The form that is being closed</param>
        /// <returns>The DialogResult the user gave for the close</returns>
        public static DialogResult RequestWizardCloseConfirmation(IUIInterface parentInterface, Form parentForm)
        {
            IWizard parentWizard;
            // The owner is tested directly first because GetParentWizard starts at the owner's
            // parent and would skip an owner that is itself the wizard. parentForm must not be
            // null. A null owner falls through to the generic dialog.
            if (parentForm.Owner is IWizard)
            {
                parentWizard = parentForm.Owner as IWizard;
            }
            else
            {
                parentWizard = GetParentWizard(parentForm.Owner);
            }
            // Both branches below overwrite this value.
            DialogResult returnResult = DialogResult.Yes;
            if (parentWizard != null)
            {
                returnResult = parentWizard.CloseConfirmation(parentForm);
            }
            else
            {
                returnResult = RequestGenericCloseConfirmation(parentInterface, parentForm);
            }
            return returnResult;
        }

        /// <summary>
        /// Requests the generic close confirmation.
        /// </summary>
        /// <param name="parentInterface">The parent interface.</param>
        /// <param name="parentForm">The parent form.</param>
        /// <returns>The DialogResult of the confirmation dialog.</returns>
        public static DialogResult RequestGenericCloseConfirmation(IUIInterface parentInterface, Form parentForm)
        {
            // Without a form the dialog is shown unowned.
            if (parentForm != null)
            {
                return GetGenericCloseConfirmationDialog(parentInterface, parentForm).ShowDialog(parentForm);
            }

            return GetGenericCloseConfirmationDialog(parentInterface, parentForm).ShowDialog();
        }

        /// <summary>
        /// Gets the generic close confirmation dialog.
        /// </summary>
        /// <param name="parentInterface">The parent interface.</param>
        /// <param name="parentControl">The parent form.</param>
        /// <returns>The confirmation dialog.</returns>
        public static ObrefenMessageBox GetGenericCloseConfirmationDialog(IUIInterface parentInterface, Form parentControl)
        {
            // The text is given as resource keys. They are resolved through the StringResolver,
            // which is only set when parentInterface is not null.
            ObrefenMessageBox confirmation = new ObrefenMessageBox("SDE_CONFIRM_CANCEL_PRODUCTNAME", "SDE_OBREFEN_SETUP_WIZARD1", ObrefenMessageBox.ObrefenMessageBoxButtons.YesNo, Resources.MB_Warning, FormStartPosition.CenterParent);
            // Copies the reading direction so the dialog matches the form it belongs to.
            if (parentControl != null) { confirmation.RightToLeft = parentControl.RightToLeft; }
            if (parentInterface != null) { confirmation.StringResolver = parentInterface.StringResolver; }
            return confirmation;
        }
    }
}
