using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW {
/// <summary>
///		Summary description for OrderControl.
/// </summary>
	public class OrderControl : Obrefen.CWW.CWWConfigSetTaskBaseCtrl {
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblTitle;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnOrderAlpha;
		protected System.Web.UI.WebControls.ListBox listBox;
		protected System.Web.UI.HtmlControls.HtmlTableCell divMove;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveTop;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveUp;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveDown;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveBottom;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblNote;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblNoteDesc;
        protected System.Web.UI.HtmlControls.HtmlInputHidden OrderedValues;

		/// <summary>
		/// On first load the list is filled from ListItems as set by the host; on a postback it is
		/// rebuilt only when the hidden field carries a client-side order, otherwise view state
		/// keeps the items.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				lblTitle.Text = _title;

				// NoteDescription defaults to an empty string, so the note labels stay hidden
				// unless a host sets non-empty text.
				if(_noteDescription.Length > 0)
				{
					lblNote.Visible = true;
					lblNoteDesc.Visible = true;
					lblNoteDesc.Text = _noteDescription;
				}

				//Get list items to show from the proper source	
				listBox.Items.Clear();

				if(_listItems != null)
				{
					foreach(ListItem item in _listItems)
						listBox.Items.Add(item);
				}
			}
			else if (OrderedValues.Value.Trim().Length > 0)
			{
				// Set the order of the items
				ListItemCollection items = this.ListItems;
				listBox.Items.Clear();

				if(items != null)
				{
                    foreach(ListItem item in items)
                        listBox.Items.Add(item);
				}
			}
			// Runs on every request so the move buttons always carry the current client ID and
			// start index.
			RegisterJavaScript();
		}

        // Building Dynamic javascript
        private void RegisterJavaScript()
        {
			// Items below _startIndexForOrdering are passed to the client scripts as fixed; with
			// the default 0 every item can move.
			btnMoveTop.JavaScript = String.Format("moveSelectedtoTop('{0}', {1})", listBox.ClientID, _startIndexForOrdering);
			btnMoveUp.JavaScript = String.Format("moveSelectedUp('{0}', {1})", listBox.ClientID, _startIndexForOrdering);
			btnMoveDown.JavaScript = String.Format("moveSelectedDown('{0}', {1})", listBox.ClientID, _startIndexForOrdering);
			btnMoveBottom.JavaScript = String.Format("moveSelectedtoBottom('{0}', {1})", listBox.ClientID, _startIndexForOrdering);
            // If we want to support mouse wheel we need to be careful not to overwrite existing js!
            if (listBox.Attributes["onmousewheel"] == null || !listBox.Attributes["onmousewheel"].Contains("mouseWheel("))
            {
                listBox.Attributes["onmousewheel"] = String.Format("mouseWheel('{0}', {1})", listBox.ClientID, _startIndexForOrdering);
            }
        }

		/// <summary>
		/// Keeps the first _startIndexForOrdering items in place and sorts the rest by text,
		/// ignoring case, in the current culture.
		/// </summary>
		protected void AlphabetizeBtn_OnClick(Object sender, EventArgs e)
		{
			// Clearing the hidden field stops a stale client order from overriding the
			// alphabetical order on the next postback.
			OrderedValues.Value = "";
			ArrayList alphaSortItems = new ArrayList();
			for( int i=_startIndexForOrdering; i<listBox.Items.Count; i++ )
				alphaSortItems.Add( listBox.Items[i] );

			ArrayList outItems = new ArrayList();
			for( int i=0; i<_startIndexForOrdering; i++ )
			{
				ListItem item = listBox.Items[i];
				outItems.Add( item );
			}
			alphaSortItems.Sort( new ItemTextComparer() );
			foreach( ListItem item in alphaSortItems )
			{
				// Each ListItem is taken once, so items with duplicate text each keep their own entry.
				if( item != null )
					outItems.Add( item );
			}

// clear the items and add them back in the ordering that we decided
			listBox.Items.Clear();
			// The ListItem objects are reused, so each keeps its value and selection state.
			listBox.Items.AddRange( (ListItem[])outItems.ToArray( typeof( ListItem ) ) );

		}

		private class ItemTextComparer : IComparer
		{
			public int Compare( object x, object y )
			{
				return StringComparer.CurrentCultureIgnoreCase.Compare( ((ListItem)x).Text, ((ListItem)y).Text );
			}
		}

        private string _title = "";
        public string Title 
        {
            set
            {
			    _title = value;
            } 
        }

		private ListItemCollection _listItems = null;
        /// <summary>
        /// The getter does not return what the setter stored; it reads the rendered list, ordered
        /// by the hidden comma-separated values.
        /// </summary>
        public ListItemCollection ListItems 
        {
            get
            {
                ListItemCollection returnItems = new ListItemCollection();

                // make sure the listbox is in correct order
                if (OrderedValues.Value.Trim().Length > 0)
                {
                    // Use what was dragged and dropped or what was coded above.
                    string[] sValues = OrderedValues.Value.Split(',');
                    if (sValues != null && sValues.Length > 0)
                    {
                        for (int loop = 0; loop < sValues.Length; loop++)
                        {
                            // Values missing from the list are dropped, and listed items whose
                            // value is absent from the field are left out of the result.
                            ListItem item = listBox.Items.FindByValue(sValues[loop]);
                            if (item != null)
                                returnItems.Add(item);
                        }
                    }
                }
                else
                {
                    // With no posted order the listBox collection itself is returned, not a copy.
                    returnItems = listBox.Items;
                }

                return returnItems;
            }
            set
            {
			    _listItems = value;
            }

        }

		private string _noteDescription = "";
        public string NoteDescription
        {
            set
            {
			    _noteDescription = value;
            }
        }

        int _startIndexForOrdering = 0;
        public int StartIndexForOrdering 
        {
            set
            {
                _startIndexForOrdering = value;
            }
        }

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender (e);

            //its a list box width 40 causes wrap on text with usa characters, adding to get the width better adjusted for US text
            int longestTextItem = 0;
            foreach (ListItem item in listBox.Items)
            {
                if (item.Text.Length > longestTextItem)
                    longestTextItem = item.Text.Length;
            }
            // Lists whose longest item is under 45 characters get a fixed 325px width; longer ones
            // keep their default width.
            if (longestTextItem < 45)
            {
                this.listBox.Style.Add("width", "325px");
            }
        }
	}
}
