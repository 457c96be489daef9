using System.Data;
using System.Web.UI.WebControls;
#region Using Directives

using System;
using Obrefen.CWW.CWWLib;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.CWWLib.Data;

#endregion

namespace Obrefen.CWW
{
	#region Code Behind Class
	/// <summary>
	/// Code-behind for the expression list. The working copy of the expressions lives in Session
	/// under cstrGROUPFILTERTMP_TABLE, and every handler below reads it from there and writes it
	/// back, so all of them have to agree on that key.
	/// </summary>
	public class Devices_ConfigSets_Task_PrinterExpressionsCtrl : Obrefen.CWW.CWWConfigSetTaskBaseCtrl
	{
		#region Locals
		public int groupExpressionID = -1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton ActionButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_Menu StyledButton_Menu1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnTest;
		/// <summary>
		/// Its table name matches the session key. The edit page reads the same key literal
		/// directly, so renaming either one breaks the hand-off between the two pages.
		/// </summary>
		public System.Data.DataTable groupFilterTmpTable = new System.Data.DataTable("groupFilterTmpTable2");
		protected System.Web.UI.WebControls.CustomValidator validCfgFiltSave;
		protected System.Web.UI.WebControls.Table Table1;
    protected System.Web.UI.WebControls.TableRow trConfigExpressions;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxConfigExpressions;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnNewClick;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected System.Web.UI.WebControls.Table Table2;
    protected System.Web.UI.WebControls.TableRow trNoExpressions;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
    protected System.Web.UI.WebControls.TableRow trExpRepeater;
    protected System.Web.UI.WebControls.Table Table3;
    protected System.Web.UI.WebControls.TableCell tdMoveDownHeader;
    protected System.Web.UI.WebControls.TableCell tdMoveUpHeader;
    protected System.Web.UI.WebControls.TableCell tdLeftParenHeader;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
    protected System.Web.UI.WebControls.TableCell tdRightParenHeader;
    protected System.Web.UI.WebControls.Image Image1;
    protected System.Web.UI.WebControls.TableRow tablerowRepeater;
    protected System.Web.UI.WebControls.Repeater ExpressionRepeaterXDM;
    protected System.Web.UI.WebControls.Repeater ExpressionRepeaterCWW;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footConfigExpressions;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;


    public event System.EventHandler OnEditChange = null;

		private Obrefen.CWW.CWWLib.ConfigurationSet.Task.CSTaskType _CSTaskType = CSTaskType.Default;
		public Obrefen.CWW.CWWLib.ConfigurationSet.Task.CSTaskType CSTaskType
		{
			set { _CSTaskType = value ; }
		}


		/// <summary>
		/// This value must stay equal to the literal used by
		/// Devices_ConfigSets_Task_PrinterExpressionsEdit.OnInit, which reads
		/// Session["groupFilterTmpTable2"] directly.
		/// </summary>
		protected const string cstrGROUPFILTERTMP_TABLE = "groupFilterTmpTable2";
		protected const string cstrROWID = "EditRowID2";
		protected System.Web.UI.WebControls.Repeater ExpressionRepeater;

		#endregion

		
		#region Public Methods==================================================================================

		/// <summary>
		/// Enable disable the controls
		/// </summary>
		/// <param name="enable"></param>
		/// <returns></returns>
		public string GetEnableDisabledJS(bool enable)
		{
			string strJS = "";

			if (enable)
			{ 
				// Javascript on client to enable controls
				strJS =  boxConfigExpressions.JavaScript_setEnabled()
									+ _BtnNewClick.JavaScript_setEnabled() ;
			}
			else
			{
				// Javascript on client to disable controls (method inherited from UI base class)
				strJS =  boxConfigExpressions.JavaScript_setDisabled()
									+ _BtnNewClick.JavaScript_setDisabled() ;
			}
  
			return strJS;

		} // End of GetEnableDisabledJS function


		public void SetEnableDisabled(bool enabled)
		{
      boxConfigExpressions.Enabled = enabled;
      ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_TextButton)_BtnNewClick).Enabled = enabled;


		}
		#endregion
		
   /// <summary>
   /// GetValues - retrieve control values from position in declaration
   /// </summary>
   public override void GetValues()
   {
		// This can assign null when the session has expired or was cleared by RedirectUser.
		// Callers that then use groupFilterTmpTable must handle a null table.
		this.groupFilterTmpTable = (System.Data.DataTable)Session[cstrGROUPFILTERTMP_TABLE];

     base.GetValues();

     return;
   }
		
		/// <summary>
		/// Button newclick event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _BtnNewClick_Click(object sender, System.EventArgs e)
		{
	    // OnEditChange is invoked without a null check, so a listener must be attached before this
	    // button can fire.
	    OnEditChange(this, EventArgs.Empty);

			string ReturnURL = "&ReturnURL=" + this.Page.Request.Path;

			Response.Redirect("~/AccessControl/ConfigSet/PrinterExpressionsEdit.aspx?ConfigSetTaskID=" + 
				ConfigSetTaskID.ToString() + "&CSTaskType=" + ((int)this._CSTaskType).ToString() +
				"&EditType=" + (int)EditType.ADD + ReturnURL);

		} // End of _BtnNewClick_Click

		/// <summary>
		/// Test Button Event: Overrides the test button on the printer form when on the Printer Level. On a group level nothing can be tested since a group is not printer specific
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _BtnTest_Click(object sender, System.EventArgs e)
		{
			OnEditChange(this, EventArgs.Empty);
			string ReturnURL = "&ReturnURL=" + this.Page.Request.Path;

			Response.Redirect("~/AccessControl/ConfigSet/PrinterExpresssionsTest.aspx?GroupExpressionID=" + 
				groupExpressionID + "&CSTaskType=" + ((int)this._CSTaskType).ToString() + "&ConfigSetTaskID=" + ConfigSetTaskID.ToString() + ReturnURL);
		}

		/// <summary>
		/// Function called when pushbutton on Expression repeater has been clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void ExpressionRepeater_ItemCommand(Object sender, RepeaterCommandEventArgs e)
		{
			string strCommand = e.CommandName;
			int iRepeaterIndex = e.Item.ItemIndex;
			// iTableIndex is the gf_rowID read from the row's label. groupFilterTmpTableIndex is
			// that row's position in tbl.Rows. The two differ once rows have been reordered, which
			// is why edit and delete use the position while the move commands use the ID.
			int iTableIndex = -1;
      int groupFilterTmpTableIndex = -1;
      // If no "rowID" label is found, both indexes stay -1. Delete would then call RemoveAt(-1),
      // and edit would pass RowID=-1.
      RepeaterItem ri = ExpressionRepeater.Items[iRepeaterIndex];
			System.Web.UI.Control ctrl;
			DataTable tbl = null;
			if (Session[cstrGROUPFILTERTMP_TABLE]!=null) tbl = (DataTable) Session[cstrGROUPFILTERTMP_TABLE];
			if (tbl == null) return;

			if (ri!=null)
			{
				ctrl = ri.FindControl("rowID");
				if (ctrl != null)
				{
					// The label text must parse as an int. Any other text makes int.Parse throw.
					iTableIndex = int.Parse(((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)((Obrefen.Gardetra.WidgetsServerControls.StyledLabel)ctrl)).Text);
          for (int i = 0; i < tbl.Rows.Count; i++)
          {
            if ((int)tbl.Rows[i]["gf_rowID"] == iTableIndex)
            {
              groupFilterTmpTableIndex = i;
              break;
            }
          }
				}
			}

			switch (strCommand)
			{
				case "edit":
					OnEditChange(this, EventArgs.Empty);
					Response.Redirect("~/AccessControl/ConfigSet/PrinterExpressionsEdit.aspx?ConfigSetTaskID=" + 
						ConfigSetTaskID.ToString() + "&EditType=" + (int)EditType.MOD + 
						"&CSTaskType=" + ((int)this._CSTaskType).ToString() + "&RowID=" + groupFilterTmpTableIndex);
					break;


				case "delete":
					if (this.ExpressionRepeater_DeleteButton(groupFilterTmpTableIndex))
					{
						EnableConfigureFilterControls(true);
					}
					break;


				case "moveUp":
					// The first row has nothing above it. Returning here keeps Find(rowID-1) from
					// coming back null in MoveUp.
					if (iRepeaterIndex == 0) return;
					if(this.ExpressionRepeater_MoveUpButton(iTableIndex))
					{
						EnableConfigureFilterControls(true);
					}
					break;


				case "moveDown":
					// The last row has nothing below it, for the same reason as the first row in
					// MoveUp.
					if (tbl.Rows.Count-1 == iRepeaterIndex) return;
					if(this.ExpressionRepeater_MoveDownButton(iTableIndex))
					{
						EnableConfigureFilterControls(true);
					}
					break;
			}
		}

		/// <summary>
		/// Delete DB function gets called when delete button on Expression Repeater gets called
		/// </summary>
		/// <param name="iIndex">Index of row selected to be deleted</param>
		/// <returns>0 = failure, 1=success</returns>
		protected bool ExpressionRepeater_DeleteButton(int iIndex)
		{
			// The on-screen operator and parenthesis selections are saved into the table first, so
			// the rebind that follows does not lose unsaved choices.
			GetRepeaterExpressionOperators();
			DataTable tbl = null;
			if (Session[cstrGROUPFILTERTMP_TABLE]!=null) tbl = (DataTable) Session[cstrGROUPFILTERTMP_TABLE];
			if (tbl == null) return false;

			int iLoopRowID;
			// The row's gf_rowID is read before removal so the IDs above it can be closed up. For
			// example, with IDs 0,1,2,3, deleting 1 turns 2,3 into 1,2, and the IDs stay
			// contiguous from 0.
			iLoopRowID = (int)tbl.Rows[iIndex]["gf_rowID"];
			tbl.Rows.RemoveAt(iIndex);

      // Select returns a detached array of rows, so changing gf_rowID inside the loop does not
      // disturb the enumeration.
      foreach ( DataRow row in tbl.Select( null, "gf_rowID ASC" ) )
      {
        if ((int)row["gf_rowID"] > iLoopRowID)
        {
          row["gf_rowID"] = (int)row["gf_rowID"] - 1;
        }
      }

			// Nulling the entry before reassigning it forces the session slot to be written again
			// even though it holds the same instance.
			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrGROUPFILTERTMP_TABLE] = tbl;

			BindRepeaterToData();
			return true;		
		}

		/// <summary>
		/// Up Arrow Button function on Expression Repeater gets called when the up button on Expression Repeater gets called
		/// </summary>
		/// <param name="rowID">Row ID of the row to be moved up</param>
		/// <returns>0 = failure, 1=success</returns>
		protected bool ExpressionRepeater_MoveUpButton(int rowID)
		{
			GetRepeaterExpressionOperators();
			DataTable tbl = null;
			if (Session[cstrGROUPFILTERTMP_TABLE]!=null) tbl = (DataTable) Session[cstrGROUPFILTERTMP_TABLE];
			if (tbl == null) return false;

			// Find looks up by the primary key, which must be gf_rowID for these lookups to work.
			// rowID-1 must exist, and the moveUp guard ensures that.
			DataRow row = tbl.Rows.Find(rowID);
			DataRow rowPrev = tbl.Rows.Find(rowID-1);

			// The moving row is parked at -1 first so the two rows never share an ID at the same
			// time. A duplicate value would violate the primary key. For example, swapping 2 and 1
			// goes 2→-1, then 1→2, then -1→1.
			row["gf_rowID"] = -1;
			rowPrev["gf_rowID"] = rowID;
			row["gf_rowID"] = rowID-1;
			// Moving into position 0 swaps the operators as well. The first row's operator slot
			// holds the beginning-statement choice, while the other rows hold AND/OR, so each
			// value stays at its position.
			if (rowID == 1)
			{
				string strTemp = (string)rowPrev["gf_rowOperatorIndex"];
				rowPrev["gf_rowOperatorIndex"] = row["gf_rowOperatorIndex"];
				row["gf_rowOperatorIndex"] = strTemp;
			}

			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrGROUPFILTERTMP_TABLE] = tbl;

			BindRepeaterToData();
			return true;
		}


		/// <summary>
		/// Down Arrow Button function on Expression Repeater gets called when the down button on Expression Repeater gets called
		/// </summary>
		/// <param name="rowID">Row ID of the row to be moved down</param>
		/// <returns>0 = failure, 1=success</returns>
		protected bool ExpressionRepeater_MoveDownButton(int rowID)
		{
			GetRepeaterExpressionOperators();
			DataTable tbl = null;
			if (Session[cstrGROUPFILTERTMP_TABLE]!=null) tbl = (DataTable) Session[cstrGROUPFILTERTMP_TABLE];
			if (tbl == null) return false;

			DataRow row = tbl.Rows.Find(rowID);
			// Despite its name, rowPrev is the row below. The moveDown guard ensures rowID+1
			// exists.
			DataRow rowPrev = tbl.Rows.Find(rowID+1);

			// The same -1 parking trick avoids a transient duplicate key.
			row["gf_rowID"] = -1;
			rowPrev["gf_rowID"] = rowID;
			row["gf_rowID"] = rowID+1;

			// Moving row 0 down puts the next row at position 0, so the operators are swapped to
			// keep the beginning-statement value at the top.
			if (rowID == 0)
			{
				string strTemp = (string)rowPrev["gf_rowOperatorIndex"];
				rowPrev["gf_rowOperatorIndex"] = row["gf_rowOperatorIndex"];
				row["gf_rowOperatorIndex"] = strTemp;
			}

			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrGROUPFILTERTMP_TABLE] = tbl;

			BindRepeaterToData();
			return true;
		}

		/// <summary>
		/// Edit Button function gets called when edit button on Expression Repeater gets called
		/// </summary>
		/// <param name="iIndex">Index of row selected to be edited</param>
		/// <returns>0 = failure, 1=success</returns>
		protected bool ExpressionRepeater_EditButton(int iIndex)
		{

			bool bDoRedirect = true;

			// Read current repeater expression operator selections and store into collection so when repeater is rebounded after this
			// function, the user doesn't lose his selections
			GetRepeaterExpressionOperators();
			DataTable tbl = null;
			tbl = (DataTable) Session[cstrGROUPFILTERTMP_TABLE];
			if (tbl == null) return false;
			groupFilterUtil oGFUtil = null;
			oGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
			oGFUtil.GS = GS;
			if (oGFUtil == null) return false;

			int[] iRetIndexes = new int[14];
			DateTime[] dtValues = new DateTime[2];

			return bDoRedirect;
		}

		/// <summary>
		/// Select list box items based on strValue
		/// </summary>
		/// <param name="strValue"></param>
		protected void SelectListBoxItemsByValueString(string strValue, ref System.Web.UI.WebControls.ListBox lb)
		{
			string[] strava = strValue.Split(new char[] {','});

			// Existing selections are cleared before the values from strValue are applied. A value
			// that is not found resets the whole selection to none, including items matched
			// earlier in the loop.
			lb.SelectedIndex = -1;

			for (int i=0; i<strava.Length; i++)
			{

				ListItem li;
				li = lb.Items.FindByValue(strava[i]);
				if (li==null)
				{	// Didn't find anything
					lb.SelectedIndex = -1;
				}
				else
				{	// found item with value
					lb.Items[lb.Items.IndexOf(li)].Selected = true;
				}
			}
		}

		/// <summary>
		/// select item from dropdownlist based on searchparameter value
		/// </summary>
		/// <param name="ddl"></param>
		/// <param name="strSearchValue"></param>
		protected void SelectDDListItemByValue(ref System.Web.UI.WebControls.DropDownList ddl, string strSearchValue)
		{
			// If item not found, search by first element index is used
			if (strSearchValue == null || strSearchValue.Length == 0)
			{
				// An empty or null search value falls back to the first item, so the list always
				// has a selection.
				ddl.SelectedIndex = 0;
				return;
			} // cool no searching by blank string

			ListItem li = ddl.Items.FindByValue(strSearchValue);
			if (li == null)
			{
				ddl.SelectedIndex = 0;
				return;
			} // hmm, none of the values match the search value

			ddl.SelectedIndex = ddl.Items.IndexOf(li);
		}

		/// <summary>
		/// Binds data to repeater
		/// </summary>
		protected void BindRepeaterToData()
		{

			DataTable tbl = null;
			if (Session[cstrGROUPFILTERTMP_TABLE]!=null) tbl = (DataTable) Session[cstrGROUPFILTERTMP_TABLE];
			if (tbl == null) return;

			ExpressionRepeater.DataSource = tbl; 
			ExpressionRepeater.DataBind();

			int iDDLIndex;
			// Repeater items follow the table's row order, and each item is paired with the row
			// whose gf_rowID equals its index. This assumes the IDs are contiguous from 0.
			for (iDDLIndex = 0; iDDLIndex  < ExpressionRepeater.Items.Count; iDDLIndex++)
						{
				RepeaterItem item = ExpressionRepeater.Items[iDDLIndex];
				if (item != null)
				{
					System.Web.UI.Control ctrl = item.FindControl("lstANDorOROperator");
					if (ctrl != null)
					{
						System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)ctrl;
						// Only the first row's operator list uses the beginning-statement choices.
						// Without CWWPro the list is hidden, but its value is still selected
						// below.
						if (iDDLIndex == 0)
            {
              if (CWWPro)
                UtilLoadDropList(groupFilterUtil.enumUtilMode.lstNOTOperator, ref ddl); 
              else
                ddl.Visible = false;}
						else
              UtilLoadDropList(groupFilterUtil.enumUtilMode.lstANDorOROperator, ref ddl); 

						System.Data.DataRow rowFilter;
						rowFilter = tbl.Rows.Find(iDDLIndex);
						// A null gf_rowOperatorIndex makes this cast pass null, which then selects
						// the first item.
						SelectDDListItemByValue(ref ddl, (string)rowFilter["gf_rowOperatorIndex"]);
					}


					ctrl = item.FindControl("lstLeftParens");
					if (ctrl != null)
					{
						System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)ctrl;
						UtilLoadDropList(groupFilterUtil.enumUtilMode.lstLeftParens, ref ddl);

						System.Data.DataRow rowFilter;
						rowFilter = tbl.Rows.Find(iDDLIndex);
						SelectDDListItemByValue(ref ddl, rowFilter["gf_leftParens"].ToString());

					}


					ctrl = item.FindControl("lstRightParens");
					if (ctrl != null)
					{
						System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)ctrl;
						UtilLoadDropList(groupFilterUtil.enumUtilMode.lstRightParens, ref ddl);

						System.Data.DataRow rowFilter;
						rowFilter = tbl.Rows.Find(iDDLIndex);
						SelectDDListItemByValue(ref ddl, rowFilter["gf_rightParens"].ToString());
					}

					} // Item not null
			} // Loop on drop lists
		} // End of BindRepeaterToData function

		/// <summary>
		/// get all values from repeater controls and put into filter config array
		/// </summary>
    protected void GetRepeaterExpressionOperators()
		{
			DataTable tbl = null;
			if (Session[cstrGROUPFILTERTMP_TABLE]!=null) tbl = (DataTable) Session[cstrGROUPFILTERTMP_TABLE];
			if (tbl == null) return;
			// An empty table has nothing to read back, so the table is returned without touching
			// the session.
			if (tbl.Rows.Count == 0) return;

			int iTotalItems = ExpressionRepeater.Items.Count;
			for (int i=0; i<iTotalItems; i++)
			{
				RepeaterItem item = ExpressionRepeater.Items[i];
				if (item != null)
				{
					System.Web.UI.Control ctrlLbl = item.FindControl("rowID");
					if (ctrlLbl != null)
					{
						int iFilterConfigArrayIndex = int.Parse(((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)((Obrefen.Gardetra.WidgetsServerControls.StyledLabel)ctrlLbl)).Text);

						System.Web.UI.Control ctrl;
            // Without CWWPro the first row's operator list is hidden, so its stored value is left
            // alone instead of being overwritten from a hidden control.
            if (CWWPro || i > 0)
            {
              ctrl = item.FindControl("lstANDorOROperator");
              if (ctrl != null)
              {
                System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)ctrl;
                System.Data.DataRow rowFilter;
                rowFilter = tbl.Rows.Find(iFilterConfigArrayIndex);
                // SelectedItem is assumed non-null here. That holds because BindRepeaterToData
                // always selects an item.
                rowFilter["gf_rowOperatorIndex"] = ddl.SelectedItem.Value.ToString();
							}
						}


						ctrl = item.FindControl("lstLeftParens");
						if (ctrl != null)
						{
							System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)ctrl;
							System.Data.DataRow rowFilter;
							rowFilter = tbl.Rows.Find(iFilterConfigArrayIndex);
							// The parenthesis values must be numeric strings, because they are
							// stored as int and summed during validation.
							rowFilter["gf_leftParens"] = int.Parse(ddl.SelectedItem.Value.ToString());
						}


						ctrl = item.FindControl("lstRightParens");
						if (ctrl != null)
						{
							System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)ctrl;
							System.Data.DataRow rowFilter;
							rowFilter = tbl.Rows.Find(iFilterConfigArrayIndex);
							rowFilter["gf_rightParens"] = int.Parse(ddl.SelectedItem.Value.ToString());
						}
					}
				}
			}
			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrGROUPFILTERTMP_TABLE] = tbl;
		} // End of GetRepeaterExpressionOperators function

		/// <summary>
		/// EnableConfigureFilterControls
		/// </summary>
		protected void EnableConfigureFilterControls(bool blEnable)
		{
			DataTable tbl = null;
			if (Session[cstrGROUPFILTERTMP_TABLE]!=null) tbl = (DataTable) Session[cstrGROUPFILTERTMP_TABLE];
			if (tbl == null) return;
    
			trConfigExpressions.Visible = blEnable;
      // The "no expressions" row and the repeater row are mutually exclusive. The footer shows
      // only when the repeater does.
      trNoExpressions.Visible = (tbl.Rows.Count == 0 && blEnable);
      trExpRepeater.Visible = (!trNoExpressions.Visible && blEnable);
      footConfigExpressions.Visible = (trExpRepeater.Visible && blEnable);
		} // End of EnableConfigureFilterControls function

		/// <summary>
        /// Setups the page.
        /// </summary>
		private void Setup_Page()
		{
			int id = this.groupExpressionID;
			// This runs only when a table instance exists. CreateGroupFilterTmp fills it by
			// reference, and the result is then stored in Session.
			if (this.groupFilterTmpTable == null) return;

			groupFilterUtil oGFUtil = null;
            oGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
      
			if (oGFUtil == null) return;
			oGFUtil.CreateGroupFilterTmp(id, ref groupFilterTmpTable);

			string strPathToImages = this.Page.ResolveUrl("~/images/");;
			// Stored values are converted into display form with image paths before binding.
			oGFUtil.TransmogrifyToDisplayVals(ref groupFilterTmpTable, true, strPathToImages);
			Session[cstrGROUPFILTERTMP_TABLE] = groupFilterTmpTable;
	    
		} // End of Setup_Page function


		/////////////////////////////
		// On Init
		//
		// Executes on initialization
		//
		// Input
		///////
		// e - Event sent by the system
		//
		//
		// Output
		//////
		// NONE
		//
		//
		//
		protected override void OnInit(System.EventArgs e)
		{
			base.OnInit (e);

			this._BtnNewClick.Click += new System.EventHandler(_BtnNewClick_Click);
			this._BtnTest.Click +=new System.EventHandler(_BtnTest_Click);
			validCfgFiltSave.Visible = false;

			// A cst_id of -1 means the task is not yet saved, so the action button is hidden.
			if (ConfigSetTask.cst_id == -1)
				this.ActionButton.Visible = false;

			List<ConfigSetTaskGroup> groupList = new List<ConfigSetTaskGroup>();

			// we need to get the grpid associated with this csttaskid from the DB
			if (ConfigSetTaskID != -1 )
			{
				groupExpressionID = ConfigSetTask.GetExpressionGroupID(ConfigSetTaskID);
			}

			// Two repeater templates exist. Everything after this point uses ExpressionRepeater,
			// so it must be chosen before BindRepeaterToData runs.
			if (!CWWPro)
			{
				//If CWW Professional and not licensed, don't show these columns
				tdMoveDownHeader.Visible = false;
				tdMoveUpHeader.Visible = false;
				tdLeftParenHeader.Visible = false;
				tdRightParenHeader.Visible = false;
				ExpressionRepeater = ExpressionRepeaterCWW;
				ExpressionRepeaterXDM.Visible = false;
			}
			else
			{
				ExpressionRepeater = ExpressionRepeaterXDM;
				ExpressionRepeaterCWW.Visible = false;
			}
			// Loading from the DB happens only on first entry. Returning from the edit page with
			// ExpressionsEditType, or a postback, keeps the session copy the user has been
			// editing.
			if (!this.Page.IsPostBack && Request.QueryString["ExpressionsEditType"] == null)
				Setup_Page();
			// The repeater is rebound on every init so its items exist before postback events such
			// as ItemCommand are dispatched.
			BindRepeaterToData();
			EnableConfigureFilterControls(true);

		} // End of OnInit 

		/// <summary>
        /// Load the dropdown list
        /// </summary>
        /// <param name="enumMode">The enumeration mode.</param>
        /// <param name="ddl">drop down list</param>
        protected void UtilLoadDropList(groupFilterUtil.enumUtilMode enumMode, ref System.Web.UI.WebControls.DropDownList ddl)
		{
      groupFilterUtil oGFUtil = null;
      oGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
      if (oGFUtil == null) return;

			ddl.DataSource = oGFUtil.UtilGetDropListCollection(enumMode, this.LangID); 
			ddl.DataTextField = "Text"; 
			ddl.DataValueField = "Value"; 
			ddl.DataBind(); 

		} // End of UtilLoadDropList function


		/// <summary>
		/// Validate Expressions
		/// </summary>
		/// <returns>Returns an indicator indicating valid expressions. Returning a value of false will cancel the save</returns>
		public bool ValidateExpressions(bool expressionEnabled)
		{
			if (Session[cstrGROUPFILTERTMP_TABLE]!=null) groupFilterTmpTable = (DataTable) Session[cstrGROUPFILTERTMP_TABLE];

			// An empty list is rejected only when expressions are enabled. A null table skips this
			// check and falls into the redirect below.
			if (expressionEnabled && groupFilterTmpTable != null && groupFilterTmpTable.Rows.Count == 0)
			{
				validCfgFiltSave.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_MIN1_EXPRESSION_DEFINED1"), IconType.WARNING);
				validCfgFiltSave.IsValid = false;
				return false;
			}

			if (groupFilterTmpTable == null)
			{
				RedirectUser("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
				return false;
			}

      groupFilterUtil oGFUtil = null;
      oGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
      if (oGFUtil == null)
      {
        RedirectUser("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
        return false;
      }

			//Get the contents of the expression repeater on the screen.  
			//The operators are not stored on the edit screen so grab them directly here.
			GetRepeaterExpressionOperators();
			int iTotalLeftParens = 0;
			int iTotalRightParens = 0;

			// Only the totals are compared, so a right parenthesis that comes before its left
			// still passes. For example, ")" then "(" gives 1 and 1.
			foreach (System.Data.DataRow row in groupFilterTmpTable.Rows)
			{
				iTotalLeftParens += (int)row["gf_leftParens"];
				iTotalRightParens += (int)row["gf_rightParens"];
			}

			if (iTotalLeftParens != iTotalRightParens)
			{
				validCfgFiltSave.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PARENTHESIS_MISMATCH_EXPRESSION"), IconType.WARNING);
				validCfgFiltSave.IsValid = false;
				return false;
			}

      // The limit applies to the full generated filter text, not to each expression.
      if (oGFUtil.GenerateSQLFilterExpression(groupFilterTmpTable).Length > 2560 /*maxLengthCharsAllFilters*/)
      {
        validCfgFiltSave.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_LENGTH_ALL_EXPRESSIONS"), IconType.WARNING);
        validCfgFiltSave.IsValid = false;
        return false;
      }

			return true;
		} // ValidateExpressions

		/// <summary>
		/// If it passes verification then it can save the it into the database
		/// </summary>
		public void SaveExpressions(int groupID)
		{
      
			Obrefen.CWW.CWWLib.GroupDB oGroupDB = new GroupDB(GS.Dsn); //generic GroupDB

			string strGroupID = groupID.ToString();
			int iGroupID = Convert.ToInt32(strGroupID);
			string strGeneratedSQL;
      groupFilterUtil oGFUtil = null;
      oGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);

			// The SQL is generated before GetRepeaterExpressionOperators runs, so operator changes
			// still on screen are not reflected in strGeneratedSQL but are saved in the rows.
			strGeneratedSQL = oGFUtil.GenerateSQLFilterExpression(groupFilterTmpTable);

			GetRepeaterExpressionOperators();

			// The old expression and rows are cleared first. With an empty table the group ends up
			// with no filter and no rows.
			oGroupDB.setFilterInExpressionByID(iGroupID, "");
			GroupFilterDB oGrpFltrDB = new GroupFilterDB(GS.Dsn);
			oGrpFltrDB.deleteByGroupID(iGroupID);
			if (groupFilterTmpTable.Rows.Count > 0)
			{
				oGroupDB.setFilterInExpressionByID(iGroupID, strGeneratedSQL);
				// Rows are written in table order, with their gf_rowID values. The casts require
				// every listed column to be non-null and of the stated type.
				for (int i=0; i<groupFilterTmpTable.Rows.Count; i++)
				{
					oGrpFltrDB.addFilterRow(iGroupID, (int)groupFilterTmpTable.Rows[i]["gf_rowID"], (string)groupFilterTmpTable.Rows[i]["gf_rowOperatorIndex"],	(int)groupFilterTmpTable.Rows[i]["gf_leftParens"], (string)groupFilterTmpTable.Rows[i]["gf_variableIndex"], 
						(int)groupFilterTmpTable.Rows[i]["gf_conditionControlIndex"], (string)groupFilterTmpTable.Rows[i]["gf_conditionControlSelectedIndex"], (string)groupFilterTmpTable.Rows[i]["gf_value"], (int)groupFilterTmpTable.Rows[i]["gf_rightParens"]);
				}

			}

			//Insert the contents of groupFilterTmpTable into GroupFilterExpressionTable
			oGFUtil.UpdateGroupFilterExpressionTable(iGroupID);

			//Log
			ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", "SDE_MODIFIED_MEMBERSHIP_FILTER", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

		} // End of SaveExpressions method

		/// <summary>
		/// Redirect User to next page. We must first clear out locals we have in session
		/// </summary>
		/// <param name="strNextASPXPage"></param>
		protected void RedirectUser(string strNextASPXPage)
		{
			// Session state is cleared before the redirect, because Response.Redirect ends the
			// request and nothing after it runs.
			ClearTaskFromSession();
			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrROWID] = null;
			Response.Redirect(strNextASPXPage);
		}

	} // End of class Devices_ConfigSets_Task_PrinterExpressionsCtrl
	#endregion Devices_ConfigSets_Task_PrinterExpressionsCtrl


} // End of namespace Obrefen.CWW
