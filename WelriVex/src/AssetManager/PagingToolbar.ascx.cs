using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.AssetManager
{
	public class PagingToolbar : UserControl
	{
        protected Table gridPager;
        protected StyledButton btnPrevArrow;
        protected StyledLabel lblPage;
        protected DropDownList listCurrentPage;
        protected StyledLabel lblOf;
        protected StyledLabel lblTotalPagesValue;
        protected StyledButton btnNextArrow;
        protected StyledLabel lblShow;
        protected DropDownList listItemsPerPage;
        protected StyledLabel lblPerPage;
        protected StyledLabel lblTotalItems;
        protected StyledLabel lblTotalItemsValue;

        public event EventHandler ItemsPerPageChangedHandler;
        public event EventHandler CurrentPageChangedHandler;
        public event EventHandler LeftArrowClickedHandler;
        public event EventHandler RightArrowClickedHandler;

        // Use these if you need to pass in a translated string for any of the localized text.
        public string LocalizedPageString { set { lblPage.Text = value; } }
        public string LocalizedOfString { set { lblOf.Text = value; } }
        public string LocalizedShowString { set { lblShow.Text = value; } }
        public string LocalizedPerPageString { set { lblPerPage.Text = value; } }
        public string LocalizedTotalItemsString { set { lblTotalItems.Text = value; } }
        protected int[] itemsPerPageChoices = { 10, 25, 50, 100, 500 };

        public int[] ItemsPerPageChoices // Optional: if you don't set this, the above choices will be used.
        {
            set { itemsPerPageChoices = value; }
        }
        protected int itemsPerPage = 10;
        public int ItemsPerPage
        {
            get
            {
                // On postback the posted dropdown value wins over the stored field; int.Parse
                // throws if the posted value is not a number.
                if (Page.IsPostBack && Request.Form[listItemsPerPage.UniqueID] != null)
                {
                    itemsPerPage = int.Parse(Request.Form[listItemsPerPage.UniqueID]);
                }
                return itemsPerPage;
            }
            set
            {
                itemsPerPage = value;
            }
        }
        protected int currentPage = 1;
        public int CurrentPage
        {
            get
            {
                // The posted value is the one-based page number from the list, not the zero-based
                // index that Initialize takes.
                if (Page.IsPostBack && Request.Form[listCurrentPage.UniqueID] != null)
                {
                    currentPage = int.Parse(Request.Form[listCurrentPage.UniqueID]);
                }
                return currentPage;
            }
            set
            {
                currentPage = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void ItemsPerPageChanged(object sender, EventArgs e)
        {
            if (ItemsPerPageChangedHandler != null)
            {
                ItemsPerPageChangedHandler(this, e);
            }
        }

        protected void CurrentPageChanged(object sender, EventArgs e)
        {
            // Converts the one-based list value to a zero-based page index; e.g. selecting "3"
            // gives 2.
            currentPage = int.Parse(listCurrentPage.SelectedItem.Value) - 1;
            if (CurrentPageChangedHandler != null)
            {
                CurrentPageChangedHandler(this, e);
            }
        }

        protected void btnLeftArrowClick(object sender, EventArgs e)
        {
            // Stops at page zero, and no event is raised when already on the first page.
            if (currentPage > 0)
            {
                currentPage--;

                if (LeftArrowClickedHandler != null)
                {
                    LeftArrowClickedHandler(this, e);
                }
            }
        }

        protected void btnRightArrowClick(object sender, EventArgs e)
        {
            // There is no upper bound here; the caller must respect the total page count, which
            // Initialize reflects by disabling the next arrow on the last page.
            currentPage++;
            if (RightArrowClickedHandler != null)
            {
                RightArrowClickedHandler(this, e);
            }
        }

        /// <summary>
        /// Call this method to initialize the pager
        /// </summary>
        /// <param name="totalPages">Total number of pages found</param>
        /// <param name="totalItems">Total number of items found</param>
        /// <param name="currentPage">The zero-based index of the page being viewed</param>
        /// <param name="itemsPerPage">The number of items in each page</param>
        public void Initialize(int totalPages, int totalItems, int currentPage, int itemsPerPage)
        {
            listCurrentPage.Items.Clear();
            for (int i = 1; i <= totalPages; i++)
            {
                string pageText = i.ToString();
                listCurrentPage.Items.Add(new System.Web.UI.WebControls.ListItem(pageText, pageText));
            }
            // A current page beyond the list, including when totalPages is zero, falls back to the
            // first entry.
            if (listCurrentPage.Items.Count < currentPage + 1)
            {
                listCurrentPage.SelectedIndex = 0;
            }
            else
            {
                listCurrentPage.SelectedIndex = currentPage;
            }

            listItemsPerPage.Items.Clear();
            ItemsPerPage = itemsPerPage;
            for (int i = 0; i < itemsPerPageChoices.Length; i++)
            {
                string choiceText = itemsPerPageChoices[i].ToString();
                listItemsPerPage.Items.Add(new System.Web.UI.WebControls.ListItem(choiceText, choiceText));
                // If itemsPerPage is not among the choices, no entry is explicitly selected and
                // the list shows its default.
                if (itemsPerPageChoices[i] == itemsPerPage)
                {
                    listItemsPerPage.SelectedIndex = i;
                }
            }

            if (currentPage > 0)
            {
                btnPrevArrow.Enabled = true;
            }
            else
            {
                btnPrevArrow.Enabled = false;
            }

            // For totalPages of 5, the next arrow is enabled only for pages 0 to 3.
            if (currentPage < totalPages - 1)
            {
                btnNextArrow.Enabled = true;
            }
            else
            {
                btnNextArrow.Enabled = false;
            }

            lblTotalItemsValue.Text = totalItems.ToString();
            lblTotalPagesValue.Text = totalPages.ToString();
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            // Handlers are wired before base.OnInit so they are attached before postback events
            // are raised.
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        ///		Wires up the arrow button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            btnPrevArrow.Click += new System.EventHandler(btnLeftArrowClick);
            btnNextArrow.Click += new System.EventHandler(btnRightArrowClick);

        }
        #endregion
	}
}
