using System.Collections.Generic;
using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.UI.Installer.Wizard
{
    public interface IWizard
    {
        /// <summary>
        /// NextPage and BackPage are settable, so page order can differ from index order.
        /// </summary>
        Base.WizardPageBase NextPage { get; set; }
        Base.WizardPageBase BackPage { get; set; }
        Base.WizardPageBase CurrentPage { get; set; }
        int PageCount { get; }

        /// <summary>
        /// pageIndex places the page in the sequence; PageCount and GetPageAt use the same
        /// indexing.
        /// </summary>
        void AddWizardPage(Base.WizardPageBase wizardPage, int pageIndex);
        Base.WizardPageBase GetPageAt(int index);

        /// <summary>
        /// Returns a list of all installer pages of a Given type.
        /// </summary>
        /// <typeparam name="T">Installer Page type.</typeparam>
        /// <returns>A list of Wizard Pages.</returns>
        List<T> GetPagesOfType<T>() where T : Base.WizardPageBase;

        /// <summary>
        /// Retrieve the index of a given page.
        /// </summary>
        /// <param name="wizardPage">Page of interest.</param>
        /// <returns>Returns the index of the given Wizard Page.</returns>
        int GetPageIndex(Base.WizardPageBase wizardPage);

        /// <summary>
        /// Do wizard have object in colection.
        /// </summary>
        /// <param name="wizardPage">WizardPage.</param>
        /// <returns>True if collection include page.</returns>
        bool HasPage(Base.WizardPageBase wizardPage);

        void RemoveWizardPage(int pageIndex);
        /// <summary>
        /// Pages can be activated by index or by instance; both overloads should leave CurrentPage
        /// in the same state.
        /// </summary>
        void SetActivePage(int index);
        void SetActivePage(Base.WizardPageBase wizardPage);
        void SetPages(List<Base.WizardPageBase> wizardPages);
        void GoNextPage();
        void GoBackPage();
        bool GetNextButtonState();
        void SetNextButtonState(bool enabled);
        bool GetBackButtonState();
        void SetBackButtonState(bool enabled);
        bool GetCancelButtonState();
        void SetCancelButtonState(bool enabled);
        void SetWindowCloseButtonState(bool enabled);
        /// <summary>
        /// Returns the user's choice so the caller decides whether closing goes ahead; ActiveWindow
        /// owns the prompt.
        /// </summary>
        DialogResult CloseConfirmation(Form ActiveWindow);
    }
}
