using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;


using Obrefen.CWW;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;
using QueuePortType = Obrefen.CWW.CWWLib.groupFilterUtil.enumQPortTypeSelection;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Page for configuring the membership filter expressions of a device group.
	/// </summary>
	public class groupFilter : Obrefen.CWW.CWWBasePage
	{

		protected MasterPageTitleMainFrame MasterPage;
		protected System.Web.UI.WebControls.TableRow trInheritance;
		protected System.Web.UI.WebControls.RadioButton rad_memInh_none;
		protected System.Web.UI.WebControls.RadioButton rad_memInh_parent;
		protected System.Web.UI.WebControls.TableRow trConfigExpressions;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxConfigExpressions;
		protected System.Web.UI.WebControls.TableRow trNoExpressions;
		protected System.Web.UI.WebControls.TableRow trExpRepeater;
		protected System.Web.UI.WebControls.TableCell tdMoveDownHeader;
		protected System.Web.UI.WebControls.TableCell tdMoveUpHeader;
		protected System.Web.UI.WebControls.TableCell tdLeftParenHeader;
		protected System.Web.UI.WebControls.TableCell tdRightParenHeader;
		protected System.Web.UI.WebControls.TableRow tablerowRepeater;
		protected System.Web.UI.WebControls.Repeater ExpressionRepeaterXDM;
		protected System.Web.UI.WebControls.Repeater ExpressionRepeaterCWW;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footConfigExpressions;
		protected System.Web.UI.WebControls.CustomValidator validNewExpression;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton tbtnCfgFiltSave;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton tbtnCfgFiltCancel;
		protected System.Web.UI.WebControls.CustomValidator validCfgFiltSave;
		protected System.Web.UI.WebControls.TableRow trNewExpression;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxNewExpression;
		protected System.Web.UI.WebControls.Table tableValues;
		protected System.Web.UI.WebControls.DropDownList lst_Variable;
		protected System.Web.UI.WebControls.TableRow tablerowConditionEquals;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel tlit_ConditionEquals;
		protected System.Web.UI.WebControls.TableRow tablerowConditionEqualsTriState;
		protected System.Web.UI.WebControls.TableRow tablerowConditionEqualsTrapsEnabled;
		protected System.Web.UI.WebControls.TableRow tablerowConditionEqAndNotEq;
		protected System.Web.UI.WebControls.DropDownList lst_ConditionBools;
		protected System.Web.UI.WebControls.TableRow tablerowConditionStrings;
		protected System.Web.UI.WebControls.DropDownList lst_ConditionStrings;
		protected System.Web.UI.WebControls.TableRow tablerowConditionDefaultedStrings;
		protected System.Web.UI.WebControls.DropDownList lst_ConditionDefaultedStrings;
		protected System.Web.UI.WebControls.TableRow tablerowConditionNumbers;
		protected System.Web.UI.WebControls.DropDownList lst_ConditionNumbers;
		protected System.Web.UI.WebControls.TableRow tablerowConditionDates;
		protected System.Web.UI.WebControls.DropDownList lst_ConditionDates;
		protected System.Web.UI.WebControls.TableRow tablerowValueBool;
		protected System.Web.UI.WebControls.DropDownList lst_ValueBool;
		protected System.Web.UI.WebControls.TableRow tablerowValueTriState;
		protected System.Web.UI.WebControls.DropDownList lst_ValueTriState;
		protected System.Web.UI.WebControls.TableRow tablerowValueTrapsEnabled;
		protected System.Web.UI.WebControls.DropDownList lst_ValueTrapsEnabled;
		protected System.Web.UI.WebControls.TableRow tablerowValueString;
		protected System.Web.UI.WebControls.TextBox txt_ValueString;
		protected System.Web.UI.WebControls.CustomValidator validTxtValueString;
		protected System.Web.UI.WebControls.TableRow tablerowValueStringRegExp;
		protected System.Web.UI.WebControls.TextBox txt_ValueStringRegExp;
		protected System.Web.UI.WebControls.CustomValidator validTxtValueStringRegExp;
		protected System.Web.UI.WebControls.TableRow tablerowValueStringWithAge;
		protected System.Web.UI.WebControls.TextBox txt_ValueStringAge;
		protected System.Web.UI.WebControls.CustomValidator validTxtValueStringAge;
		protected System.Web.UI.WebControls.DropDownList lst_ValueAgeUnits;
		protected System.Web.UI.WebControls.TableRow tablerowValueDate;
		protected System.Web.UI.WebControls.DropDownList lst_ValueDate_Day;
		protected System.Web.UI.WebControls.DropDownList lst_ValueDate_Month;
		protected System.Web.UI.WebControls.DropDownList lst_ValueDate_Year;
		protected System.Web.UI.WebControls.CustomValidator validDate;
		protected System.Web.UI.WebControls.TableRow tablerowValueDate2;
		protected System.Web.UI.WebControls.DropDownList lst_ValueDate2_Day;
		protected System.Web.UI.WebControls.DropDownList lst_ValueDate2_Month;
		protected System.Web.UI.WebControls.DropDownList lst_ValueDate2_Year;
		protected System.Web.UI.WebControls.CustomValidator validDate2;
		protected System.Web.UI.WebControls.TableRow tablerowPRINTERSTATUS;
		protected System.Web.UI.WebControls.ListBox lst_ValuePRINTERSTATUS;
		protected System.Web.UI.WebControls.CustomValidator validPRINTERSTATUS;
		protected System.Web.UI.WebControls.TableRow tablerowQSTATUS;
		protected System.Web.UI.WebControls.ListBox lst_ValueQSTATUS;
		protected System.Web.UI.WebControls.CustomValidator validQSTATUS;
		protected System.Web.UI.WebControls.TableRow tablerowDISCOVERYMETHOD;
		protected System.Web.UI.WebControls.ListBox lst_ValueDISCOVERYMETHOD;
		protected System.Web.UI.WebControls.CustomValidator validDISCOVERYMETHOD;
		protected System.Web.UI.WebControls.TableRow tablerowDisplayLowSupply;
		protected System.Web.UI.WebControls.ListBox lst_ValueDisplayLowSupply;
		protected System.Web.UI.WebControls.CustomValidator validDisplayLowSupply;
		protected System.Web.UI.WebControls.TableRow tablerowDISCOVERYTYPE;
		protected System.Web.UI.WebControls.ListBox lst_ValueDISCOVERYTYPE;
		protected System.Web.UI.WebControls.CustomValidator validDISCOVERYTYPE;
		protected System.Web.UI.WebControls.TableRow tablerowPRINTERTYPE;
		protected System.Web.UI.WebControls.ListBox lst_ValuePRINTERTYPE;
		protected System.Web.UI.WebControls.CustomValidator validPRINTERTYPE;
		protected System.Web.UI.WebControls.TableRow tablerowMARKINGTECH;
		protected System.Web.UI.WebControls.ListBox lst_ValueMARKINGTECH;
		protected System.Web.UI.WebControls.CustomValidator validMARKINGTECH;
		protected System.Web.UI.WebControls.TableRow tablerowOSTYPE;
		protected System.Web.UI.WebControls.ListBox lst_ValueOSTYPE;
		protected System.Web.UI.WebControls.CustomValidator validOSTYPE;
		protected System.Web.UI.WebControls.TableRow tablerowMANUF;
		protected System.Web.UI.WebControls.ListBox lst_ValueMANUF;
		protected System.Web.UI.WebControls.CustomValidator validMANUF;
		protected System.Web.UI.WebControls.TableRow tablerowAMRRegistrationStatus;
		protected System.Web.UI.WebControls.ListBox lst_ValueAMRRegistrationStatus;
		protected System.Web.UI.WebControls.CustomValidator validAMRRegistrationStatus;
		protected System.Web.UI.WebControls.TableRow tablerowDISCOVERYPROTOCOL;
		protected System.Web.UI.WebControls.ListBox lst_ValueDISCOVERYPROTOCOL;
		protected System.Web.UI.WebControls.CustomValidator validDISCOVERYPROTOCOL;
		protected System.Web.UI.WebControls.TableRow tablerowIPSOURCE;
		protected System.Web.UI.WebControls.ListBox lst_ValueIPSOURCE;
		protected System.Web.UI.WebControls.CustomValidator validIPSOURCE;
		protected System.Web.UI.WebControls.TableRow tablerowDeviceAccountingStatus;
		protected System.Web.UI.WebControls.ListBox lst_ValueDeviceAccountingStatus;
		protected System.Web.UI.WebControls.CustomValidator validDeviceAccountingStatus;
		protected System.Web.UI.WebControls.Table tableLangCountry;
		protected System.Web.UI.WebControls.TableRow tablerowLANGCOUNTRY; 
		protected System.Web.UI.WebControls.ListBox lst_ValueLANG;
		protected System.Web.UI.WebControls.CustomValidator validLANG;
		protected System.Web.UI.WebControls.ListBox lst_ValueCOUNTRY;
		protected System.Web.UI.WebControls.CustomValidator validCOUNTRY;
		protected System.Web.UI.WebControls.Table tableIconValues;
		protected System.Web.UI.WebControls.TableRow tablerowICON1;
		protected System.Web.UI.WebControls.CheckBox chkOK;
		protected System.Web.UI.WebControls.CustomValidator validOK;
		protected System.Web.UI.WebControls.TableRow tablerowICON2;
		protected System.Web.UI.WebControls.CheckBox chkWarning;
		protected System.Web.UI.WebControls.CustomValidator validWarning;
		protected System.Web.UI.WebControls.TableRow tablerowICON3;
		protected System.Web.UI.WebControls.CheckBox chkError;
		protected System.Web.UI.WebControls.CustomValidator validError;
		protected System.Web.UI.WebControls.TableRow tablerowICON4;
		protected System.Web.UI.WebControls.CheckBox chkIgnored;
		protected System.Web.UI.WebControls.CustomValidator validIgnored;
		protected System.Web.UI.WebControls.TableRow tablerowICON5;
		protected System.Web.UI.WebControls.CheckBox chkUnsupported;
		protected System.Web.UI.WebControls.CustomValidator validUnsupported;
		protected System.Web.UI.WebControls.TableRow tablerowICON6;
		protected System.Web.UI.WebControls.CheckBox chkNonnet;
		protected System.Web.UI.WebControls.CustomValidator validNonnet;
		protected System.Web.UI.WebControls.TableRow tablerowICON7;
		protected System.Web.UI.WebControls.CheckBox chkUnknown;
		protected System.Web.UI.WebControls.CustomValidator validUnknown;
		protected System.Web.UI.WebControls.Table tableFaxScanIconValues;
		protected System.Web.UI.WebControls.TableRow tablerowFAXSCANICON1;
		protected System.Web.UI.WebControls.CheckBox chkFaxScanOK;
		protected System.Web.UI.WebControls.CustomValidator validFaxScanOK;
		protected System.Web.UI.WebControls.TableRow tablerowFAXSCANICON2;
		protected System.Web.UI.WebControls.CheckBox chkFaxScanWarning;
		protected System.Web.UI.WebControls.CustomValidator validFaxScanWarning;
		protected System.Web.UI.WebControls.TableRow tablerowFAXSCANICON3;
		protected System.Web.UI.WebControls.CheckBox chkFaxScanError;
		protected System.Web.UI.WebControls.CustomValidator validFaxScanError;
		protected System.Web.UI.WebControls.TableRow tablerowFAXSCANICON4;
		protected System.Web.UI.WebControls.CheckBox chkFaxScanUnknown;
        protected System.Web.UI.WebControls.CustomValidator validFaxScanUnknown;
		protected System.Web.UI.WebControls.Table tableFINISHING; 
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING1; 
		protected System.Web.UI.WebControls.CheckBox chkStaple;
		protected System.Web.UI.WebControls.CustomValidator validStaple;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING2;
		protected System.Web.UI.WebControls.CheckBox chkPunch;
		protected System.Web.UI.WebControls.CustomValidator validPunch;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING3;
		protected System.Web.UI.WebControls.CheckBox chkBind;
		protected System.Web.UI.WebControls.CustomValidator validBind;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING4;
		protected System.Web.UI.WebControls.CheckBox chkFold;
		protected System.Web.UI.WebControls.CustomValidator validFold;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING5;
		protected System.Web.UI.WebControls.CheckBox chkTrim;
		protected System.Web.UI.WebControls.CustomValidator validTrim;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING6;
		protected System.Web.UI.WebControls.CheckBox chkDieCut;
		protected System.Web.UI.WebControls.CustomValidator validDieCut;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING7;
		protected System.Web.UI.WebControls.CheckBox chkPerforate;
		protected System.Web.UI.WebControls.CustomValidator validPerforate;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING8;
		protected System.Web.UI.WebControls.CheckBox chkSlit;
		protected System.Web.UI.WebControls.CustomValidator validSlit;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING9;
		protected System.Web.UI.WebControls.CheckBox chkSeparationCut;
		protected System.Web.UI.WebControls.CustomValidator validSeparationCut;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING10;
		protected System.Web.UI.WebControls.CheckBox chkImprint;
		protected System.Web.UI.WebControls.CustomValidator validImprint;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING11;
		protected System.Web.UI.WebControls.CheckBox chkWrap;
		protected System.Web.UI.WebControls.CustomValidator validWrap;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING12;
		protected System.Web.UI.WebControls.CheckBox chkBand;
		protected System.Web.UI.WebControls.CustomValidator validBand;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING13;
		protected System.Web.UI.WebControls.CheckBox chkEnvelope;
		protected System.Web.UI.WebControls.CustomValidator validEnvelope;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING14;
		protected System.Web.UI.WebControls.CheckBox chkStack;
		protected System.Web.UI.WebControls.CustomValidator validStack;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING15;
		protected System.Web.UI.WebControls.CheckBox chkSheetRotate;
		protected System.Web.UI.WebControls.CustomValidator validSheetRotate;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING16;
		protected System.Web.UI.WebControls.CheckBox chkInsert;
		protected System.Web.UI.WebControls.CustomValidator validInsert;
		protected System.Web.UI.WebControls.TableRow tablerowFINISHING17;
		protected System.Web.UI.WebControls.CheckBox chkOther;
		protected System.Web.UI.WebControls.CustomValidator validOther;
		protected System.Web.UI.WebControls.Table tableQPortTypes;
        protected System.Web.UI.WebControls.CheckBox chkQPortTypeUnknown;
		protected System.Web.UI.WebControls.CustomValidator validQPortTypeUnknown;
		protected System.Web.UI.WebControls.CheckBox chkQPortTypeOther;
		protected System.Web.UI.WebControls.CustomValidator validQPortTypeOther;
		protected System.Web.UI.WebControls.CheckBox chkQPortTypeTCPIP;
		protected System.Web.UI.WebControls.CustomValidator validQPortTypeTCPIP;
		protected System.Web.UI.WebControls.CheckBox chkQPortTypeLPTCOM;
		protected System.Web.UI.WebControls.CustomValidator validQPortTypeLPTCOM;
		protected System.Web.UI.WebControls.CheckBox chkQPortTypeUSB;
		protected System.Web.UI.WebControls.CustomValidator validQPortTypeUSB;
		protected System.Web.UI.WebControls.CheckBox chkQPortTypeFAX;
		protected System.Web.UI.WebControls.CustomValidator validQPortTypeFAX;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton tbtnFiltExprSave;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton tbtnFiltExprCancel;
		
		
		protected const string cstrGROUPFILTERTMP_TABLE = "groupFilterTmpTable";
		protected const string cstrROWID = "EditRowID";

		protected System.Web.UI.WebControls.Repeater ExpressionRepeater;

		//
		// Form Constructor
		//
		public groupFilter()
		{
			this.Page.Init += new System.EventHandler(Page_Init);
		}

        #region BUTTON EVENTS
		protected void tbtnCfgFiltSave_Click(object sender, EventArgs e)
		{
			int groupID;

			GroupDB gdb = new GroupDB(GS.Dsn);
			string rowIDString = Request.QueryString["groupID"];
			if(rowIDString  == null || rowIDString.Length == 0) 
			{
				RedirectUser("~/Devices/Printers/displayGroup.aspx");
				return;
			}
			/* retrieve groupID */
			groupID = System.Convert.ToInt32(rowIDString);
			
			// The inheritance flag is written before the expression checks, so it is saved even if
			// a later check rejects the expression.
			gdb.updateGroupInheritParent(groupID, rad_memInh_parent.Checked);

     		int iCount;

			/* get the temporary expressions DataTable */
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null) 
			{
				RedirectUser("groupInfo.aspx");
				return;
			}

			groupFilterUtil myGFUtil = null;
			myGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
			((Base)myGFUtil).GS = this.GS;
			if(myGFUtil == null) 
			{
				RedirectUser("groupInfo.aspx");
				return;
			}
			
			//
			// Get all the repeater operators.
			//
			GetRepeaterExpressionOperators();

			/* CHECK THAT PARENTHESIS MATCH*/
			int iLeftParensCount = 0;
			int iRightParensCount = 0;
			foreach(DataRow rowSingleExpression in tableTemp.Rows)
			{
				iLeftParensCount = iLeftParensCount + (int)rowSingleExpression["gf_leftParens"];
				iRightParensCount = iRightParensCount + (int)rowSingleExpression["gf_rightParens"];
			}

			if(iLeftParensCount != iRightParensCount)
			{
				validCfgFiltSave.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PARENTHESIS_MISMATCH_EXPRESSION"), IconType.Error);
				validCfgFiltSave.IsValid = false;
				return;
			}
		
			rowIDString = myGFUtil.GenerateSQLFilterExpression(tableTemp);
			int iLen = rowIDString.Length;

			validCfgFiltSave.IsValid = true;
			/* CHECK LENGTH */
			if (iLen > 2560)
			{
				validCfgFiltSave.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_LENGTH_ALL_EXPRESSIONS"), IconType.Error);
				validCfgFiltSave.IsValid = false;
				return;
			}

			// The stored expression is cleared and all token rows are deleted before rewriting. An
			// empty table therefore saves a group with no filter.
			gdb.setFilterInExpressionByID(groupID, "");

			GroupFilterDB gfdb = new GroupFilterDB(GS.Dsn);
			gfdb.deleteByGroupID(groupID);

            if (tableTemp.Rows.Count > 0)
			{
				//
				// Update Expression in [Group] table.
				gdb.setFilterInExpressionByID(groupID, rowIDString);

				//
				// Update Expression Tokens in [GroupFilter] table.
				//
				for (iCount = 0; iCount < tableTemp.Rows.Count; iCount++)
				{
					// The tokens are written in table order, along with their rowID, so the stored
					// order can be rebuilt when the page loads again.
					gfdb.addFilterRow(groupID,
								(int)tableTemp.Rows[iCount]["gf_rowID"],
								(string)tableTemp.Rows[iCount]["gf_rowOperatorIndex"],
								(int)tableTemp.Rows[iCount]["gf_leftParens"],
								(string)tableTemp.Rows[iCount]["gf_variableIndex"],
								(int)tableTemp.Rows[iCount]["gf_conditionControlIndex"],
								(string)tableTemp.Rows[iCount]["gf_conditionControlSelectedIndex"],
								(string)tableTemp.Rows[iCount]["gf_value"],
								(int)tableTemp.Rows[iCount]["gf_rightParens"]);
				}
			}

			// This runs after both the expression and the tokens are stored.
			myGFUtil.UpdateGroupFilterExpressionTable(groupID);
			
			// Log this action.
			ActionLog.addActionLog(this.GS, "SDE_DEVICES", "SDE_GROUP", "SDE_MODIFIED_MEMBERSHIP_FILTER", this.getRemoteUserID(), DateTime.Now, this.getRemoteUserAddress());
			
			RedirectUser("groupInfo.aspx");
		}

		protected void tbtnCfgFiltCancel_Click(object sender, EventArgs e)
		{
			RedirectUser("groupInfo.aspx");
		}

		protected void tbtnCfgFiltNewExpr_Click(object sender, EventArgs e)
		{
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null) 
			{
				return;
			}

			groupFilterUtil myGFUtil = null;
			myGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
			((Base)myGFUtil).GS = this.GS;
			if(myGFUtil == null) 
			{
				return;
			}

			/* 
			 * Get all the repeater operators
			 */
			GetRepeaterExpressionOperators();
			
			/* MAX EXPRESSIONS */
			validNewExpression.IsValid = true;
			// A new expression is refused once 20 already exist. The length check runs on the
			// current expressions before adding.
			if(tableTemp.Rows.Count >= 20)
			{
				validNewExpression.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MAXIMUM_NUMBER_EXPRESSIONS"), IconType.Error);
				validNewExpression.IsValid = false;
				return;
			}

			/* MAX EXPRESSION LENGTH */
			string strTemp = myGFUtil.GenerateSQLFilterExpression(tableTemp);
			int iLen = strTemp.Length;
			validNewExpression.IsValid = true;
			if (iLen > 2560)
			{
				validNewExpression.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_LENGTH_ALL_EXPRESSIONS"), IconType.Error);
				validNewExpression.IsValid = false;
				return;
			}

			// -1 marks the next save as an add rather than an edit.
			Session[cstrROWID] = -1;
			ResetFilterExpressionControls();
			EnableConfigureFilterControls(false);
		}

		protected void ExpressionRepeater_ItemCommand(object sender, RepeaterCommandEventArgs e)
		{
			string strCommandName = e.CommandName;
			int itemPos = e.Item.ItemIndex;
			// Both stay -1 if the row label is missing or has no match in the table.
			int iEditRowID = -1;
			int iEditIndex = -1;
			bool blNextPage;
			RepeaterItem li = ExpressionRepeater.Items[itemPos];
			Control cntLocal;

			//
			// Get the temporary expressions DataTable.
			//
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null) 
			{
				return;
			}

			//
			// Get RowID
			//
			if(li != null)
			{
				// Retrieve the "RowID" for the currently selected expression.
				cntLocal = li.FindControl("rowID");
				if(cntLocal != null) 
				{
					iEditRowID = int.Parse(((StyledLabel)cntLocal).Text);
					// Find the index of the table that contains the element with the RowID specified
					for(int i = 0; i < tableTemp.Rows.Count; i++)
					{
						if(((int)tableTemp.Rows[i]["gf_rowID"] == iEditRowID))
						{
							iEditIndex = i;
							break;
						}
					}
				}
			}


			switch(strCommandName)
			{
				case "edit":
					blNextPage = ExpressionRepeater_EditButton(iEditIndex);
					if(blNextPage != false)
					{
						EnableConfigureFilterControls(false);
						// Save table location to modify.
						Session[cstrROWID] = iEditIndex;
					}
					break;
				case "delete":
					blNextPage = ExpressionRepeater_DeleteButton(iEditIndex);
					if(blNextPage != false)
					{
						EnableConfigureFilterControls(true);
					}
					break;
				case "moveUp":
					// Moving uses the gf_rowID, while editing and deleting use the table index.
					if(itemPos == 0) break; // can't move up if it's at the top of the list
					blNextPage = ExpressionRepeater_MoveUpButton(iEditRowID);
					if(blNextPage != false)
					{
						EnableConfigureFilterControls(true);
					}
					break;
				case "moveDown":
					if(tableTemp.Rows.Count - 1 == itemPos) break; // can't move down if it is at the bottom of the list
					blNextPage = ExpressionRepeater_MoveDownButton(iEditRowID);
					if(blNextPage != false)
					{
						EnableConfigureFilterControls(true);
					}
					break;
			} // switch
		}
        #endregion BUTTON EVENTS

        #region SAVE/CANCEL EXPRESSION EVENTS
		protected void tbtnFiltExprSave_Click(object sender, EventArgs e)
		{
			bool blStatus;
			blStatus = FilterExprSAVE();
			if(blStatus != false)
			{
				BindRepeaterToData();
				EnableConfigureFilterControls(true);
			}
		}

		protected void tbtnFiltExprCancel_Click(object sender, EventArgs e)
		{
			EnableConfigureFilterControls(true);
		}
        #endregion SAVE/CANCEL EXPRESSION EVENTS

        #region ENABLE EVENTS
		protected void lst_Variable_OnSelIndexChanged(object sender, EventArgs e)
		{
			EnableFilterExpressionControls();
		}

		protected void lst_ConditionDates_OnSelIndexChanged(object sender, EventArgs e)
		{
			EnableFilterExpressionControls();
		}

		protected void lst_ConditionStrings_OnSelIndexChanged(object sender, EventArgs e)
		{
			EnableFilterExpressionControls();
		}

		protected void lst_ConditionDefaultedStrings_OnSelIndexChanged(object sender, EventArgs e)
		{
			EnableFilterExpressionControls();
		}
        #endregion ENABLE EVENTS

        #region INTENRAL METHODS
		protected bool FilterExprSAVE()
		{
			/* get the temporary expressions DataTable */
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null)
			{
				return false;
			}

			if(Session[cstrROWID] == null) 
			{
				return false;
			}

			// A value of -1 means a new expression is being added, as set by
			// tbtnCfgFiltNewExpr_Click. Any other value is a row index into tableTemp, not a
			// gf_rowID.
			int iTableLocationToEdit = (int)Session[cstrROWID];
						
			/* get the filter tools object */
			groupFilterUtil myGFUtil = null;
			myGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
			((Base)myGFUtil).GS = this.GS;
			if(myGFUtil == null)
			{
				return false;
			}

			bool blForNewExpression = (iTableLocationToEdit == -1);

			string strRowOperatorIndex = "";
			string strVariableIndex = "";
			int iConditionControlIndex = 0;
			string strConditionControlSelectedIndex = "";
			string strValue = "";
			int[] intISO8601 = new int[14];
			DateTime[] dtTmp = new DateTime[2];
			string strIndex = "";

			/* ROWOPERATOR */
			if(blForNewExpression)
			{
				// The first expression gets operator "5", which is the leading value and has no
				// AND or OR before it. Every later expression starts as "0", and the user can then
				// change it in the repeater's drop-down.
				if(tableTemp.Rows.Count == 0)
				{
					strRowOperatorIndex = "5"; // NULL
				} 
				else 
				{
					strRowOperatorIndex = "0"; // AND hack to pass blank
				}
			}  
			else 
			{
				/* 
				 * Retrieve the operator for EditRowID at location "iTableLocationToEditRowID".
				 */
				strRowOperatorIndex = (string)tableTemp.Rows[iTableLocationToEdit]["gf_rowOperatorIndex"];
			}

			/* VARIABLE */
			strVariableIndex = lst_Variable.SelectedItem.Value;
						
			/* CONDITION */
			int iVisibleConditionControlCount=0;
			if(tablerowConditionEquals.Visible)
			{
				iConditionControlIndex = (int)groupFilterUtil.enumConditionControlIndex.conditionEquals;
				iVisibleConditionControlCount++;
			}
			if(tablerowConditionEqualsTriState.Visible)
			{
				iConditionControlIndex = (int)groupFilterUtil.enumConditionControlIndex.conditionEqualsTriState;
				iVisibleConditionControlCount++;
			}
			if(tablerowConditionEqualsTrapsEnabled.Visible)
			{
				iConditionControlIndex = (int)groupFilterUtil.enumConditionControlIndex.conditionEqualsTrapsEnabled;
				iVisibleConditionControlCount++;
			}
			if(tablerowConditionEqAndNotEq.Visible)
			{
				iConditionControlIndex =(int) groupFilterUtil.enumConditionControlIndex.conditionEqualsNotEquals;
				strConditionControlSelectedIndex = lst_ConditionBools.SelectedItem.Value;
				iVisibleConditionControlCount++;
			}
			if(tablerowConditionStrings.Visible)
			{
				iConditionControlIndex = (int)groupFilterUtil.enumConditionControlIndex.conditionStrings;
				strConditionControlSelectedIndex = lst_ConditionStrings.SelectedItem.Value;
				iVisibleConditionControlCount++;
			}
			if(tablerowConditionDefaultedStrings.Visible)
			{
				iConditionControlIndex = (int)groupFilterUtil.enumConditionControlIndex.conditionDefaultedStrings;
				strConditionControlSelectedIndex = lst_ConditionDefaultedStrings.SelectedItem.Value;
				iVisibleConditionControlCount++;
			}
			if(tablerowConditionNumbers.Visible)
			{
				iConditionControlIndex = (int)groupFilterUtil.enumConditionControlIndex.conditionNumbers;
				strConditionControlSelectedIndex = lst_ConditionNumbers.SelectedItem.Value;
				iVisibleConditionControlCount++;
			}
			if(tablerowConditionDates.Visible)
			{
				iConditionControlIndex = (int)groupFilterUtil.enumConditionControlIndex.conditionDates;
				strConditionControlSelectedIndex = lst_ConditionDates.SelectedItem.Value;
				iVisibleConditionControlCount++;
			}
			// Exactly one condition row must be visible. EnableFilterExpressionControls hides all
			// of them and then shows one per field type, and any other count means the form state
			// cannot be saved.
			if(iVisibleConditionControlCount != 1)
			{
				// error - control not visible or multiple controls visible
				return false;
			}
			
			/* VALUE */
			if(tablerowValueBool.Visible)
			{
				strValue = lst_ValueBool.SelectedItem.Value;
			}
			else if(tablerowValueTriState.Visible)
			{
				strValue = lst_ValueTriState.SelectedItem.Value;
			}
			else if(tablerowValueTrapsEnabled.Visible)
			{
				strValue = lst_ValueTrapsEnabled.SelectedItem.Value;
			} 
			else if(tablerowValueString.Visible)
			{
				if(ValidateTopLevel(strVariableIndex, iConditionControlIndex, strConditionControlSelectedIndex, ref txt_ValueString, ref strValue, ref validTxtValueString) == false) return false;
			}
			else if(tablerowValueStringWithAge.Visible)
			{
				if(ValidateTopLevel(strVariableIndex, iConditionControlIndex, strConditionControlSelectedIndex, ref txt_ValueStringAge, ref strValue, ref validTxtValueStringAge) == false) return false;
				// The age unit is appended as ",0", ",1" or ",2" for minutes, hours or days, for
				// example "30,1".
				strValue = strValue + "," + lst_ValueAgeUnits.SelectedItem.Value;
			}
			else if(tablerowValueStringRegExp.Visible)
			{
				if(ValidateTopLevel(strVariableIndex, iConditionControlIndex, strConditionControlSelectedIndex, ref txt_ValueStringRegExp, ref strValue, ref validTxtValueStringRegExp) == false) return false;
			}
			else if(tablerowValueDate.Visible)
			{
				validDate.IsValid = true;
				// The value is stored as year, month and day joined by commas, with the time parts
				// appended next. The second date, when present, follows in the same shape.
				strValue = lst_ValueDate_Year.SelectedItem.Value + "," + lst_ValueDate_Month.SelectedItem.Value + "," + lst_ValueDate_Day.SelectedItem.Value;
				AppendMinutes(strConditionControlSelectedIndex, ref strValue, true);
				if(myGFUtil.UtilConvertDates(strValue, false, ref dtTmp, ref intISO8601) == false)
				{
					/* not a valid date */
					validDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATE"), IconType.Error);
					validDate.IsValid = false;
				}

				validDate2.IsValid = true;
				if(tablerowValueDate2.Visible) 
				{
					strValue = strValue + "," + lst_ValueDate2_Year.SelectedItem.Value + "," + lst_ValueDate2_Month.SelectedItem.Value + "," + lst_ValueDate2_Day.SelectedItem.Value;
					AppendMinutes(strConditionControlSelectedIndex, ref strValue, false);
					if(myGFUtil.UtilConvertDates(strValue, true, ref dtTmp, ref intISO8601) != false)
					{
					   // A range is valid only when the first date is strictly earlier. Equal
					   // dates are rejected as well.
					   if(DateTime.Compare(dtTmp[0], dtTmp[1]) >= 0)
					   {
						   /* Not a valid date combination, error!  FirstDate must be before second date. */
						   validDate2.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FIRST_DATE_MUST"), IconType.Error);
						   validDate2.IsValid = false;
					   }
					} 
					else 
					{
					   /* not a valid date */
					   validDate2.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATE"), IconType.Error);
					   validDate2.IsValid = false;
					}
				}
				
				if(validDate.IsValid == false || validDate2.IsValid == false)
				{
					return false;
				}
			}
			else if(tablerowPRINTERSTATUS.Visible)
			{
				validPRINTERSTATUS.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValuePRINTERSTATUS);
				validPRINTERSTATUS.IsValid = true;
				if(strValue.Length == 0)
				{
					validPRINTERSTATUS.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validPRINTERSTATUS.IsValid = false;
					return false;
				}
			}
			else if(tableLangCountry.Visible) 
			{
				validLANG.IsValid = true;
				validCOUNTRY.IsValid = true;

				strValue = GetListBoxSelectionValues(ref lst_ValueLANG);
				validLANG.IsValid = true;
				if(strValue.Length == 0)
				{
					validLANG.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validLANG.IsValid = false;
					return false;
				}

				string strCountry = GetListBoxSelectionValues(ref lst_ValueCOUNTRY);
				// The language and country lists are stored as "langs|countries", with each side
				// comma-separated, for example "1,2|5". The edit path splits on '|' to restore
				// both lists.
				strValue += '|' + strCountry;
				validCOUNTRY.IsValid = true;
				if(strCountry.Length == 0)
				{
					validCOUNTRY.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validCOUNTRY.IsValid = false;
					return false;
				}
			}
			else if(tablerowQSTATUS.Visible) 
			{
				validQSTATUS.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueQSTATUS);
				validQSTATUS.IsValid = true;
				if(strValue.Length == 0)
				{
					validQSTATUS.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validQSTATUS.IsValid = false;
					return false;
				}
			}
			else if(tablerowDISCOVERYMETHOD.Visible) 
			{
				validDISCOVERYMETHOD.IsValid = true;
                strValue = GetListBoxSelectionValues(ref lst_ValueDISCOVERYMETHOD);
				validDISCOVERYMETHOD.IsValid = true;
				if(strValue.Length == 0)
				{
                    validDISCOVERYMETHOD.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
                    validDISCOVERYMETHOD.IsValid = false;
					return false;
				}
			}
			else if (tablerowDisplayLowSupply.Visible)
			{
				validDisplayLowSupply.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueDisplayLowSupply);
				validDisplayLowSupply.IsValid = true;
				if (strValue.Length == 0)
				{
					validDisplayLowSupply.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validDisplayLowSupply.IsValid = false;
					return false;
				}
			}
			else if(tablerowDISCOVERYTYPE.Visible)
			{
				validDISCOVERYTYPE.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueDISCOVERYTYPE);
				validDISCOVERYTYPE.IsValid = true;
				if(strValue.Length == 0)
				{
					validDISCOVERYTYPE.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validDISCOVERYTYPE.IsValid = false;
					return false;
				}
			}
			else if(tablerowPRINTERTYPE.Visible) 
			{
				validPRINTERTYPE.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValuePRINTERTYPE);
				validPRINTERTYPE.IsValid = true;
				if(strValue.Length == 0)
				{
					validPRINTERTYPE.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validPRINTERTYPE.IsValid = false;
					return false;
				}
			}
			else if(tablerowMARKINGTECH.Visible) 
			{
				validMARKINGTECH.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueMARKINGTECH);
				validMARKINGTECH.IsValid = true;
				if(strValue.Length == 0)
				{
					validMARKINGTECH.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validMARKINGTECH.IsValid = false;
					return false;
				}
			}
			else if(tablerowOSTYPE.Visible) 
			{
				validOSTYPE.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueOSTYPE);
				validOSTYPE.IsValid = true;
				if(strValue.Length == 0)
				{
					validOSTYPE.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validOSTYPE.IsValid = false;
					return false;
				}
			}
			else if(tablerowMANUF.Visible) 
			{
				validMANUF.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueMANUF);
				validMANUF.IsValid = true;
				if(strValue.Length == 0)
				{
					validMANUF.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validMANUF.IsValid = false;
					return false;
				}
			}
			/* HANDLE ICONVALUES */
			else if(tableIconValues.Visible)
			{
				validOK.IsValid = true;
				validWarning.IsValid = true;
				validError.IsValid = true;
				validIgnored.IsValid = true;
				validUnsupported.IsValid = true;
				validNonnet.IsValid = true;
				validUnknown.IsValid = true;

				int iValue = 0;
				
				// The checked states are ORed into a bit mask that is stored as a decimal string.
				// Checking OK and Error stores the sum of those two flag values.
				if(chkOK.Checked == true) iValue |= (int)IconValueType.OK;
				if(chkWarning.Checked == true) iValue |= (int)IconValueType.Warning;
				if(chkError.Checked == true) iValue |= (int)IconValueType.Error;
				if(chkIgnored.Checked == true) iValue |= (int)IconValueType.Ignored;
				if(chkUnsupported.Checked == true) iValue |= (int)IconValueType.Unsupported;
				if(chkNonnet.Checked == true) iValue |= (int)IconValueType.NonNet;
				if(chkUnknown.Checked == true) iValue |= (int)IconValueType.Unknown;

				// A mask of 0 means nothing was checked. Every checkbox validator is flagged so
				// the error shows against the whole group.
				if(iValue == 0)
				{
					validOK.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_OPTION"), IconType.Error);
					validOK.IsValid = false;
					validWarning.IsValid = false;
					validError.IsValid = false;
					validIgnored.IsValid = false;
					validUnsupported.IsValid = false;
					validNonnet.IsValid = false;
					validUnknown.IsValid = false;
					return false;
				}
				
				strValue = iValue.ToString();
			}
			else if(tableFaxScanIconValues.Visible)
			{
				//
				// Set all IsValid flags to true.
				//
				validFaxScanOK.IsValid = true;
				validFaxScanWarning.IsValid = true;
				validFaxScanError.IsValid = true;
				validFaxScanUnknown.IsValid = true;

				//
				// Tally up the results.
				//
				int iValue = 0;
				
				if(chkFaxScanOK.Checked == true) iValue |= (int)IconValueType.OK;
				if(chkFaxScanWarning.Checked == true) iValue |= (int)IconValueType.Warning;
				if(chkFaxScanError.Checked == true) iValue |= (int)IconValueType.Error;
				// The fax/scan "unknown" flag uses the literal bit 8, not an IconValueType member.
				// The edit path tests the same literal, so both places must change together.
				if(chkFaxScanUnknown.Checked == true) iValue |= 8;

				if(iValue == 0)
				{
					validFaxScanOK.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_OPTION"), IconType.Error);
					validFaxScanOK.IsValid = false;
					validFaxScanWarning.IsValid = false;
					validFaxScanError.IsValid = false;
					validFaxScanUnknown.IsValid = false;
					return false;
				}
				
				strValue = iValue.ToString();
			}
			else if(tableFINISHING.Visible)
			{
				//
				// Set all IsValid flags to true.
				//
				validStaple.IsValid = true;
				validPunch.IsValid = true;
				validBind.IsValid = true;
				validFold.IsValid = true;
				validTrim.IsValid = true;
				validDieCut.IsValid = true;
				validPerforate.IsValid = true;
				validSlit.IsValid = true;
				validSeparationCut.IsValid = true;
				validImprint.IsValid = true;
				validWrap.IsValid = true;
				validBand.IsValid = true;
				validEnvelope.IsValid = true;
				validStack.IsValid = true;
				validSheetRotate.IsValid = true;
				validInsert.IsValid = true;
				validOther.IsValid = true;

				//
				// Tally up the results.
				//
				int iValue = 0;
				// The finishing options are folded into one integer through
				// Finishing.TurnOptionOn. The edit path decodes them with
				// Finishing.IsFinisherOptionPresent, so the encoding stays inside Finishing.
				if (chkStaple.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Stapler);
				if (chkPunch.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Punch) ;
				if (chkBind.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Binder);
				if (chkFold.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Folder);
				if (chkTrim.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Trimmer);
				if (chkDieCut.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.DieCut);
				if (chkPerforate.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Perforater);
				if (chkSlit.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Slit);
				if (chkSeparationCut.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.SeparationCutter);
				if (chkImprint.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Imprint);
				if (chkWrap.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Wrap);
				if (chkBand.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Band);
				if (chkEnvelope.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Envelope);
				if (chkStack.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Stack);
				if (chkSheetRotate.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.SheetRotate);
				if (chkInsert.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Insert);
				if (chkOther.Checked == true) Finishing.TurnOptionOn(ref iValue, FinishingDeviceType.Other);

				if(iValue == 0)
				{
					validStaple.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_OPTION"), IconType.Error);
					validStaple.IsValid = false;
					validPunch.IsValid = false;
					validBind.IsValid = false;
					validFold.IsValid = false;
					validTrim.IsValid = false;
					validDieCut.IsValid = false;
					validPerforate.IsValid = false;
					validSlit.IsValid = false;
					validSeparationCut.IsValid = false;
					validImprint.IsValid = false;
					validWrap.IsValid = false;
					validBand.IsValid = false;
					validEnvelope.IsValid = false;
					validStack.IsValid = false;
					validSheetRotate.IsValid = false;
					validInsert.IsValid = false;
					validOther.IsValid = false;
					return false;
				}
				
				strValue = iValue.ToString();
			}
			else if(tableQPortTypes.Visible)
			{
				//
				// Set all IsValid flags to true.
				//
				validQPortTypeUnknown.IsValid = true;
				validQPortTypeOther.IsValid = true;
				validQPortTypeTCPIP.IsValid = true;
				validQPortTypeLPTCOM.IsValid = true;
				validQPortTypeUSB.IsValid = true;
				validQPortTypeFAX.IsValid = true;

				//
				// Tally up the results.
				//
				int iValue = 0;
				
				// Queue port types are combined as a bit mask and stored as a decimal string. The
				// edit path decodes the same mask.
				if(chkQPortTypeUnknown.Checked == true) iValue |= (int)QueuePortType.Unknown;
				if(chkQPortTypeOther.Checked == true) iValue |= (int)QueuePortType.Other;
				if(chkQPortTypeTCPIP.Checked == true) iValue |= (int)QueuePortType.TCPIP;
				if(chkQPortTypeLPTCOM.Checked == true) iValue |= (int)QueuePortType.LPTCOM;
				if(chkQPortTypeUSB.Checked == true) iValue |= (int)QueuePortType.USB;
				if(chkQPortTypeFAX.Checked == true) iValue |= (int)QueuePortType.FAX;

				if(iValue == 0)
				{
					validQPortTypeUnknown.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_OPTION"), IconType.Error);
					validQPortTypeUnknown.IsValid = false;
					validQPortTypeOther.IsValid = false;
					validQPortTypeTCPIP.IsValid = false;
					validQPortTypeLPTCOM.IsValid = false;
					validQPortTypeUSB.IsValid = false;
					validQPortTypeFAX.IsValid = false;
					return false;
				}
				
				strValue = iValue.ToString();
			}
			else if(tablerowAMRRegistrationStatus.Visible) 
			{
				validAMRRegistrationStatus.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueAMRRegistrationStatus);
				validAMRRegistrationStatus.IsValid = true;
				if(strValue.Length == 0)
				{
					validAMRRegistrationStatus.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validAMRRegistrationStatus.IsValid = false;
					return false;
				}
			}
			else if(tablerowDeviceAccountingStatus.Visible) 
			{
				validDeviceAccountingStatus.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueDeviceAccountingStatus);
				validDeviceAccountingStatus.IsValid = true;
				if(strValue.Length == 0)
				{
					validDeviceAccountingStatus.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validDeviceAccountingStatus.IsValid = false;
					return false;
				}
			}
			else if(tablerowDISCOVERYPROTOCOL.Visible) 
			{
				validDISCOVERYPROTOCOL.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueDISCOVERYPROTOCOL);
				validDISCOVERYPROTOCOL.IsValid = true;
				if (strValue.Length == 0)
				{
					validDISCOVERYPROTOCOL.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validDISCOVERYPROTOCOL.IsValid = false;
					return false;
				}
			}
			else if(tablerowIPSOURCE.Visible) 
			{
				validIPSOURCE.IsValid = true;
				strValue = GetListBoxSelectionValues(ref lst_ValueIPSOURCE);
				validIPSOURCE.IsValid = true;
				if(strValue.Length == 0)
				{
					validIPSOURCE.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PLEASE_MAKE_MIN1"), IconType.Error);
					validIPSOURCE.IsValid = false;
					return false;
				}
			}
			/* HANDLE EMAIL CONDITION */
			else if(iConditionControlIndex == (int)groupFilterUtil.enumConditionControlIndex.conditionStrings)
			{
				// For string conditions "7" and "8", the value is forced to empty so that no
				// leftover text is stored with a condition that takes no value. These conditions
				// show no value text box.
				if(strConditionControlSelectedIndex.Equals("7") ||
					strConditionControlSelectedIndex.Equals("8"))
				{
					// When the user selects "is any" or "is not specified", we want to make sure we do not save anything in the value field
					strValue = "";
				}
			}
			
			/* construct a new filter expression as a datarow */
			if(blForNewExpression)
			{
				/* Create a new datarow item */
				DataRow rowNewExpr = tableTemp.NewRow();
				// This relies on IDs being contiguous from 0. With 3 rows holding IDs 0, 1 and 2,
				// the new row gets ID 3.
				rowNewExpr["gf_rowID"] = tableTemp.Rows.Count; // new id is equal to the number of rows that already exist
				rowNewExpr["gf_rowOperatorIndex"] = strRowOperatorIndex;
				rowNewExpr["gf_leftParens"] = 0;
				rowNewExpr["gf_variableIndex"] = strVariableIndex;
				rowNewExpr["gf_conditionControlIndex"] = iConditionControlIndex;
				rowNewExpr["gf_conditionControlSelectedIndex"] = strConditionControlSelectedIndex;
				rowNewExpr["gf_value"] = strValue;
				rowNewExpr["gf_rightParens"] = 0;
				tableTemp.Rows.Add(rowNewExpr);
			}
			else
			{
				tableTemp.Rows[iTableLocationToEdit]["gf_rowOperatorIndex"] = strRowOperatorIndex;
				tableTemp.Rows[iTableLocationToEdit]["gf_variableIndex"] = strVariableIndex;
				tableTemp.Rows[iTableLocationToEdit]["gf_conditionControlIndex"] = iConditionControlIndex;
				tableTemp.Rows[iTableLocationToEdit]["gf_conditionControlSelectedIndex"] = strConditionControlSelectedIndex;
				tableTemp.Rows[iTableLocationToEdit]["gf_value"] = strValue;
			}

			strIndex = this.Page.ResolveUrl("~/images/");
			myGFUtil.TransmogrifyToDisplayVals(ref tableTemp, true, strIndex);

			// The session entry is reassigned with the same table. The pending edit index is
			// cleared so a later save cannot reuse it.
			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrGROUPFILTERTMP_TABLE] = tableTemp;
			Session[cstrROWID] = null;

			return true;
		}

		/// <summary>
		/// This adds hour, minute, second and millisecond to a "Y,M,D" date string so that the
		/// compare bound covers the whole day. Start bounds get 0,0,0,0 and end bounds get
		/// 23,59,59,999, so "Y,M,D" becomes "Y,M,D,23,59,59,999". For condition "0" (between two
		/// dates), the first date is the start and the second is the end.
		/// </summary>
		protected void AppendMinutes(string strConditionControlSelectedIndex, ref string strTmp, bool blDate1)
		{
			switch(strConditionControlSelectedIndex)
			{
				// For condition "0", the first date opens the range at the start of its day and
				// the second date closes it at the end of its day.
				case "0": // date1 or date2
					if(blDate1) strTmp = strTmp + ",0,0,0,0";
					else strTmp = strTmp + ",23,59,59,999";
					break;
				// For these conditions the single date is compared from the start of its day.
				case "1":
				case "4":
					strTmp = strTmp + ",0,0,0,0";
					break;
				// For these conditions the single date is compared up to the last millisecond of
				// its day.
				case "2":
				case "3":
					strTmp = strTmp + ",23,59,59,999";
					break;
			}
		}

        /// <summary>
        /// This joins the values of all selected items with commas and no trailing comma, for
        /// example "2,5". It returns an empty string when nothing is selected, and the callers
        /// treat that as a validation failure.
        /// </summary>
        protected string GetListBoxSelectionValues(ref ListBox lb)
        {
			/* joins the listbox selection values into a string with each item separated by a comma */
			string strTmp;

            strTmp = "";
            for (int i = 0; i < lb.Items.Count; i++)
            {   
                if(lb.Items[i].Selected == true)
                {
					strTmp = strTmp + lb.Items[i].Value + ",";
			    }
            }

			/* remove last comma from and return */
			if (strTmp.Length > 0)
            {
				strTmp = strTmp.Remove(strTmp.Length-1, 1);
			}
			return strTmp;
		}

		/// <summary>
		/// This trims the entered text and writes it back to the box, so the user sees what will be
		/// stored. It then validates the text against the selected variable. Wildcards are allowed
		/// only for string conditions whose selection equals the wildcard index. On failure, the
		/// returned message key is shown on the given validator and false is returned.
		/// </summary>
		protected bool ValidateTopLevel(string strVariableSelected, 
											int iConditionControlInUse,
											string strConditionControlSelection,
											ref TextBox txtBoxVisible,
											ref string strUserEnteredValue,
											ref CustomValidator validatorInUse)
		{
			validatorInUse.IsValid = true;
			strUserEnteredValue = txtBoxVisible.Text;
			strUserEnteredValue = strUserEnteredValue.Trim();
			txtBoxVisible.Text = strUserEnteredValue;
			bool isValid;
            string tmpString;
            groupFilterUtil cgroupFilterUtil = new groupFilterUtil(GS, LangObject, LangID);
			((Base)cgroupFilterUtil).GS = GS;

			if (iConditionControlInUse == (int)groupFilterUtil.enumConditionControlIndex.conditionStrings ||
				iConditionControlInUse == (int)groupFilterUtil.enumConditionControlIndex.conditionDefaultedStrings)
			{
                // The third argument permits wildcards only when the chosen string condition is
                // the wildcard one.
                isValid = cgroupFilterUtil.ValidateEntries(strVariableSelected, strUserEnteredValue, strConditionControlSelection.Equals(groupFilterUtil.UtilCONDSTRINGSWildCardIndex), out tmpString);
			}
			else
			{
                isValid = cgroupFilterUtil.ValidateEntries(strVariableSelected, strUserEnteredValue, false, out tmpString);
			}

            if (!isValid)
            {
                validatorInUse.ErrorMessage = genErrorText(LangObject.getString(LangID, tmpString), IconType.Error);
                validatorInUse.IsValid = false;
            }

            return isValid;
		}

		protected bool ExpressionRepeater_DeleteButton(int iIndex)
		{
			/*
			 * Get all the repeater operators before operation.
			 */
			GetRepeaterExpressionOperators();

			/* get the temporary expressions DataTable */
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null)
			{
				return false;
			}

			/* Update the rowid for all items in the table after the one that is deleted */
			int rowid = (int)tableTemp.Rows[iIndex]["gf_rowID"];
			tableTemp.Rows.RemoveAt(iIndex);
			// The rows are walked in ascending ID order, so each decrement lands on the slot that
			// was just freed and never hits a key that is still in use. For example, deleting ID 1
			// from IDs 0 to 3 turns 2 into 1 and then 3 into 2.
			foreach(DataRow currentRow in tableTemp.Select(null, "gf_rowID ASC"))
			{
				if((int)currentRow["gf_rowID"] > rowid)
				{
					currentRow["gf_rowID"] = (int)currentRow["gf_rowID"] - 1;
				}
			}


			// Save it off.
			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrGROUPFILTERTMP_TABLE] = tableTemp;
			BindRepeaterToData();
			return true;
		}

		protected bool ExpressionRepeater_MoveUpButton(int rowID)
		{
			/*
			 * Get all the repeater operators before operation.
			 */
			GetRepeaterExpressionOperators();

			/* get the temporary expressions DataTable */
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null)
			{
				return false;
			}
			
			// Switch the operator id's for the selected and the item above it
			DataRow currentRow, nextRow;
			currentRow = tableTemp.Rows.Find(rowID);
			nextRow = tableTemp.Rows.Find(rowID - 1);
			// Park the current row at -1 before taking over the neighbour's ID. Otherwise, writing
			// rowID into nextRow would duplicate the primary key that Rows.Find depends on.
			currentRow["gf_rowID"] = -1;
			nextRow["gf_rowID"] = rowID;
			currentRow["gf_rowID"] = rowID - 1;
			// The row with ID 0 carries the leading operator, which is "5" for a first row. When
			// the second row moves to the top, the operator values are swapped so that the leading
			// operator stays at position 0 and the moved row picks up a joining operator.
			if(rowID == 1) // if it is at the top, switch the values of the operator fields, but not the id's, so that the "null" doesn't jump up with the item
			{
				string temp = (string)nextRow["gf_rowOperatorIndex"];
				nextRow["gf_rowOperatorIndex"] = currentRow["gf_rowOperatorIndex"];
				currentRow["gf_rowOperatorIndex"] = temp;
			}

			// Save it off.
			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrGROUPFILTERTMP_TABLE] = tableTemp;
			BindRepeaterToData();
			return true;
		}
		protected bool ExpressionRepeater_MoveDownButton(int rowID)
		{
			/*
			 * Get all the repeater operators before operation.
			 */
			GetRepeaterExpressionOperators();

			/* get the temporary expressions DataTable */
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null)
			{
				return false;
			}
			
			// Switch the operator id's for the selected and the item below it
			DataRow currentRow, nextRow;
			// This mirrors the move-up swap, using the row below. The caller blocks this for the
			// last row, so the row with rowID + 1 is expected to exist.
			currentRow = tableTemp.Rows.Find(rowID);
			nextRow = tableTemp.Rows.Find(rowID + 1);
			currentRow["gf_rowID"] = -1;
			nextRow["gf_rowID"] = rowID;
			currentRow["gf_rowID"] = rowID + 1;
			// Moving the top row down has the same effect as moving row 1 up. The leading operator
			// must stay on whichever row ends up with ID 0.
			if(rowID == 0) // if it is at the top, switch the values of the operator fields, but not the id's, so that the "null" doesn't jump up with the item
			{
				string temp = (string)nextRow["gf_rowOperatorIndex"];
				nextRow["gf_rowOperatorIndex"] = currentRow["gf_rowOperatorIndex"];
				currentRow["gf_rowOperatorIndex"] = temp;
			}
			
			// Save it off.
			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrGROUPFILTERTMP_TABLE] = tableTemp;
			BindRepeaterToData();
			return true;
		}

		protected bool ExpressionRepeater_EditButton(int iIndex)
		{
			bool retVal = true;

			// Update all filter expressions
			GetRepeaterExpressionOperators();

			/* get the temporary expressions DataTable */
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null) 
			{
				return false;
			}

			//
			// Get the filter tools object.
			//
			groupFilterUtil myGFUtil = null;
			myGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
			((Base)myGFUtil).GS = this.GS;
			if(myGFUtil == null) 
			{
				return false;
			}

			//
			// Build the filter expression with user modifications.
			//
			int[] intISO8601 = new int[14];
			DateTime[] dtTmp = new DateTime[2];
			
			// VARIABLE 
			SelectDDListItemByValue(ref lst_Variable, (string)tableTemp.Rows[iIndex]["gf_variableIndex"]);
			
			// CONDITION 
			groupFilterUtil.enumFieldType localenumFieldType;
			groupFilterUtil.enumConditionControlIndex conditionControlIndex = (groupFilterUtil.enumConditionControlIndex)tableTemp.Rows[iIndex]["gf_conditionControlIndex"];
			switch(conditionControlIndex)
			{
				case groupFilterUtil.enumConditionControlIndex.conditionEquals:
					SelectDDListItemByValue(ref lst_ValueBool, (string)tableTemp.Rows[iIndex]["gf_value"]);
					break;
				case groupFilterUtil.enumConditionControlIndex.conditionEqualsTriState:
					SelectDDListItemByValue(ref lst_ValueTriState, (string)tableTemp.Rows[iIndex]["gf_value"]);
					break;
				case groupFilterUtil.enumConditionControlIndex.conditionEqualsTrapsEnabled:
					SelectDDListItemByValue(ref lst_ValueTrapsEnabled, (string)tableTemp.Rows[iIndex]["gf_value"]);
					break;
				case groupFilterUtil.enumConditionControlIndex.conditionEqualsNotEquals:
					SelectDDListItemByValue(ref lst_ConditionBools, (string)tableTemp.Rows[iIndex]["gf_conditionControlSelectedIndex"]);
					localenumFieldType = myGFUtil.UtilVariablesTableGetTypeByValue((string)tableTemp.Rows[iIndex]["gf_variableIndex"]);
					switch(localenumFieldType)
					{
						case groupFilterUtil.enumFieldType.fieldTypePRINTERSTATUS:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValuePRINTERSTATUS);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeLANGCOUNTRY:						
							// Values without a '|' are tolerated, and the country list is then
							// left with no selection.
							string[] langCountry = ((string)tableTemp.Rows[iIndex]["gf_value"]).Split('|');
							SelectListBoxItemsByValueString(langCountry[0], ref lst_ValueLANG);
							SelectListBoxItemsByValueString(langCountry.Length > 1 ? langCountry[1] : "", ref lst_ValueCOUNTRY);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeQSTATUS:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueQSTATUS);
							break;
                        case groupFilterUtil.enumFieldType.fieldTypeDISCOVERYMETHOD:
                            SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueDISCOVERYMETHOD);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeDisplayLowSupply:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueDisplayLowSupply);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeDISCOVERYTYPE:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueDISCOVERYTYPE);
							break;
						case groupFilterUtil.enumFieldType.fieldTypePRINTERTYPE:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValuePRINTERTYPE);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeMARKINGTECH:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueMARKINGTECH);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeOSTYPE:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueOSTYPE);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeICONVALUES:
							int iIconValue = Convert.ToInt32((string)tableTemp.Rows[iIndex]["gf_value"]);
							chkOK.Checked = (iIconValue & (int)IconValueType.OK) > 0;
							chkWarning.Checked = (iIconValue & (int)IconValueType.Warning) > 0;
							chkError.Checked = (iIconValue & (int)IconValueType.Error) > 0;
							chkIgnored.Checked = (iIconValue & (int)IconValueType.Ignored) > 0;
							chkUnsupported.Checked = (iIconValue & (int)IconValueType.Unsupported) > 0;
							chkNonnet.Checked = (iIconValue & (int)IconValueType.NonNet) > 0;
							chkUnknown.Checked = (iIconValue & (int)IconValueType.Unknown) > 0;
							break;
						case groupFilterUtil.enumFieldType.fieldTypeFAXSCANICONVALUES:
							int iIconValue2 = Convert.ToInt32((string)tableTemp.Rows[iIndex]["gf_value"]);
							chkFaxScanOK.Checked = (iIconValue2 & (int)IconValueType.OK) > 0;
							chkFaxScanWarning.Checked = (iIconValue2 & (int)IconValueType.Warning) > 0;
							chkFaxScanError.Checked = (iIconValue2 & (int)IconValueType.Error) > 0;
							// This must stay in step with the literal 8 used when saving fax/scan
							// flags.
							chkFaxScanUnknown.Checked = (iIconValue2 & 8) > 0;
							break;
						case groupFilterUtil.enumFieldType.fieldTypeQPORTTYPEVALUES:
							int iQPortTypes = Convert.ToInt32((string)tableTemp.Rows[iIndex]["gf_value"]);
							chkQPortTypeUnknown.Checked= (iQPortTypes & (int)QueuePortType.Unknown) > 0;
							chkQPortTypeOther.Checked = (iQPortTypes & (int)QueuePortType.Other) > 0;
							chkQPortTypeTCPIP.Checked= (iQPortTypes & (int)QueuePortType.TCPIP) > 0;
							chkQPortTypeLPTCOM.Checked = (iQPortTypes & (int)QueuePortType.LPTCOM) > 0;
							chkQPortTypeUSB.Checked = (iQPortTypes & (int)QueuePortType.USB) > 0;						
							chkQPortTypeFAX.Checked = (iQPortTypes & (int)QueuePortType.FAX) > 0;
							break;
						case groupFilterUtil.enumFieldType.fieldTypeFINISHINGVALUES:
							int iFinishing = Convert.ToInt32((string)tableTemp.Rows[iIndex]["gf_value"]);
							chkStaple.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Stapler);
							chkPunch.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Punch);
							chkBind.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Binder);
							chkFold.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Folder);
							chkTrim.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Trimmer);
							chkDieCut.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.DieCut);
							chkPerforate.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Perforater);
							chkSlit.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Slit);
							chkSeparationCut.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.SeparationCutter);
							chkImprint.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Imprint);
							chkWrap.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Wrap);
							chkBand.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Band);
							chkEnvelope.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Envelope);
							chkStack.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Stack);
							chkSheetRotate.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.SheetRotate);
							chkInsert.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Insert);
							chkOther.Checked = Finishing.IsFinisherOptionPresent(iFinishing, FinishingDeviceType.Other);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeAMRREGISTRATIONSTATUS:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueAMRRegistrationStatus);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeDISCOVERYPROTOCOL:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueDISCOVERYPROTOCOL);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeIPSOURCE:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueIPSOURCE);
							break;
						case groupFilterUtil.enumFieldType.fieldTypeDeviceAccountingStatus:
							SelectListBoxItemsByValueString((string)tableTemp.Rows[iIndex]["gf_value"], ref lst_ValueDeviceAccountingStatus);
							break;
						default:
							retVal = false;
							break;
					}
					break;
				case groupFilterUtil.enumConditionControlIndex.conditionStrings:
					string strTmp = (string)tableTemp.Rows[iIndex]["gf_conditionControlSelectedIndex"];
					SelectDDListItemByValue(ref lst_ConditionStrings, strTmp);

					// Set the REGULAR EXPRESSION text box if necessary.
					if(strTmp.Equals("6"))
					{
						txt_ValueStringRegExp.Text = (string)tableTemp.Rows[iIndex]["gf_value"];
						txt_ValueString.Text = "";
					}
					else if(strTmp.Equals("7") || 
						strTmp.Equals("8"))
					{
						txt_ValueString.Text = "";
						txt_ValueStringRegExp.Text = "";
					}
					else
					{
						// Otherwise, set the VALUE text box.
						txt_ValueString.Text = (string)tableTemp.Rows[iIndex]["gf_value"];
						txt_ValueStringRegExp.Text = "";
					}
					break;
				case groupFilterUtil.enumConditionControlIndex.conditionDefaultedStrings:
					string strTmp2 = (string)tableTemp.Rows[iIndex]["gf_conditionControlSelectedIndex"];
					SelectDDListItemByValue(ref lst_ConditionDefaultedStrings, strTmp2);

					// Set the REGULAR EXPRESSION text box if necessary.
					if(strTmp2.Equals("6"))
					{
						txt_ValueStringRegExp.Text = (string)tableTemp.Rows[iIndex]["gf_value"];
						txt_ValueString.Text = "";
					}
					else if(strTmp2.Equals("7") || strTmp2.Equals("8"))
					{
						txt_ValueString.Text = "";
						txt_ValueStringRegExp.Text = "";
					}
					else
					{
						// Otherwise, set the VALUE text box.
						txt_ValueString.Text = (string)tableTemp.Rows[iIndex]["gf_value"];
						txt_ValueStringRegExp.Text = "";
					}
					break;
				case groupFilterUtil.enumConditionControlIndex.conditionNumbers:
					SelectDDListItemByValue(ref lst_ConditionNumbers, (string)tableTemp.Rows[iIndex]["gf_conditionControlSelectedIndex"]);
					localenumFieldType = myGFUtil.UtilVariablesTableGetTypeByValue((string)tableTemp.Rows[iIndex]["gf_variableIndex"]);
					if(localenumFieldType == groupFilterUtil.enumFieldType.fieldTypeDAYS)
					{
						// Age values are stored as "amount,unit", as built when saving. values[1]
						// is the unit index 0, 1 or 2 from lst_ValueAgeUnits.
						string strTmp3 = (string)tableTemp.Rows[iIndex]["gf_value"];
						string[] values = strTmp3.Split(',');
						txt_ValueStringAge.Text = values[0];
						SelectDDListItemByValue(ref lst_ValueAgeUnits, values[1]);
					}
					else
					{
						txt_ValueString.Text = (string)tableTemp.Rows[iIndex]["gf_value"];
					}
					break;
				case groupFilterUtil.enumConditionControlIndex.conditionDates:
					string strTmp4 = (string)tableTemp.Rows[iIndex]["gf_conditionControlSelectedIndex"];
					SelectDDListItemByValue(ref lst_ConditionDates, strTmp4);
					bool blCondControlSelIndexEquals0 = strTmp4.Equals("0");
					strTmp = (string)tableTemp.Rows[iIndex]["gf_value"];
					if(myGFUtil.UtilConvertDates(strTmp, blCondControlSelIndexEquals0, ref dtTmp, ref intISO8601) != false)
					{
						// Fields 0 to 2 of intISO8601 hold year, month and day of the first date.
						// Fields 7 to 9 hold the same for the second date, which is read only for
						// the between-dates condition "0".
						SelectDDListItemByValue(ref lst_ValueDate_Day, intISO8601[2].ToString());
						SelectDDListItemByValue(ref lst_ValueDate_Month, intISO8601[1].ToString());
						SelectDDListItemByValue(ref lst_ValueDate_Year, intISO8601[0].ToString());
						if(blCondControlSelIndexEquals0)
						{
							SelectDDListItemByValue(ref lst_ValueDate2_Day, intISO8601[9].ToString());
							SelectDDListItemByValue(ref lst_ValueDate2_Month, intISO8601[8].ToString());
							SelectDDListItemByValue(ref lst_ValueDate2_Year, intISO8601[7].ToString());
						}
					}
					else
					{
						// If the stored date cannot be parsed, all date pickers fall back to their
						// first entry instead of leaving stale selections.
						lst_ValueDate_Day.SelectedIndex = 0;
						lst_ValueDate_Month.SelectedIndex = 0;
						lst_ValueDate_Year.SelectedIndex = 0;
						lst_ValueDate2_Day.SelectedIndex = 0;
						lst_ValueDate2_Month.SelectedIndex = 0;
						lst_ValueDate2_Year.SelectedIndex = 0;
					}
					break;
				default:
					retVal = false;
					break;
			}
			return retVal;
		}

		/// <summary>
		/// This selects every item whose value appears in the comma list, after clearing any
		/// earlier selection. An unknown value clears the whole selection at that point. An empty
		/// string splits to one empty token.
		/// </summary>
		protected void SelectListBoxItemsByValueString(string strValue, ref ListBox lb)
		{
			string[] values = strValue.Split(',');
			lb.SelectedIndex = -1;
			for(int i=0; i<values.Length; i++)
			{
				ListItem li = lb.Items.FindByValue(values[i]);
				if(li == null)
				{
					lb.SelectedIndex = -1;
				}
				else
				{
					lb.Items[lb.Items.IndexOf(li)].Selected = true;
				}
			}
		}

		/// <summary>
		/// A null, empty or unmatched value falls back to the first item, so a drop-down always
		/// ends with a selection.
		/// </summary>
		protected void SelectDDListItemByValue(ref DropDownList ddl, string strSearchValue)
		{
			if(strSearchValue == null || strSearchValue.Length == 0)
			{
				ddl.SelectedIndex = 0;
				return;
			}

			ListItem li = ddl.Items.FindByValue(strSearchValue);
			if(li == null)
			{
				ddl.SelectedIndex = 0;
			}
			else
			{
				ddl.SelectedIndex = ddl.Items.IndexOf(li);
			}
		}

		/// <summary>
		/// This redirects while keeping the group in the query string. It falls back to group 3
		/// when none is given. It clears both session entries first so the next visit starts fresh.
		/// </summary>
		protected void RedirectUser(string strNextASPXPage)
		{
			string strTmp = Request.QueryString["groupID"];
			int groupID;
			
			if(strTmp == null || strTmp.Length == 0)
			{
				groupID = 3;
			}
			else
			{
				groupID = System.Convert.ToInt32(strTmp);
			}

			strTmp = strNextASPXPage + "?groupID=" + groupID;

			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrROWID] = null;

			Response.Redirect(strTmp);
		}

		/// <summary>
		/// This rebinds the repeater from the session table and fills each row's drop-downs. It
		/// assumes the gf_rowID values equal the repeater positions 0 to n-1, because each row is
		/// fetched with Rows.Find(idx).
		/// </summary>
		protected void BindRepeaterToData()
		{
			int idx;

			/* Get a hold of the table */
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null)
			{
				return;
			}
			ExpressionRepeater.DataSource = tableTemp;
			ExpressionRepeater.DataBind();

			/* connect to AND/OR combo list */
			for(idx = 0; idx < ExpressionRepeater.Items.Count; idx++)
			{
				RepeaterItem repeaterItem = ExpressionRepeater.Items[idx];
				if(repeaterItem != null)
				{
					Control local = repeaterItem.FindControl("lstANDorOROperator");
					if(local != null)
					{
						DropDownList dropANDorOROperator = (DropDownList)local;
						// Only rows after the first get the AND/OR list. The first row gets the
						// connector list in Pro and is hidden otherwise.
						if(idx != 0)
						{
							UtilLoadDropList(groupFilterUtil.enumUtilMode.modeROWOPERATORS, ref dropANDorOROperator);
						}
						else
						{
							if (this.CWWPro)
								UtilLoadDropList(groupFilterUtil.enumUtilMode.modeROWOPERATORSCONNECTOR, ref dropANDorOROperator);
							else
								dropANDorOROperator.Visible = false;
						}
						
						/* Select the correct row in the combo list using the value for the "Expression Operator" from the corresponding DataRow "rowOperatorIndex" in tableTemp,
					       where the corresponding DataRow in tableTemp is found by searching for the "RowID" matching the value of the index of the current element being populated in the repeater. */
						DataRow currentDataRow = tableTemp.Rows.Find(idx);
						SelectDDListItemByValue(ref dropANDorOROperator, (string)currentDataRow["gf_rowOperatorIndex"]);
					}
					local = repeaterItem.FindControl("lstLeftParens");
					if(local != null)
					{
						DropDownList dropLeftParen = (DropDownList)local;
						UtilLoadDropList(groupFilterUtil.enumUtilMode.modeLEFTPARENS, ref dropLeftParen);

						/* Select the correct row in the combo list using the value for the "Left Parenthesis" from the corresponding DataRow "gf_leftParens" in tableTemp,
						   where the corresponding DataRow in tableTemp is found by searching for the "RowID" matching the value of the index of the current element being populated in the repeater.  */
						DataRow currentDataRow = tableTemp.Rows.Find(idx);
						SelectDDListItemByValue(ref dropLeftParen, ((int)currentDataRow["gf_leftParens"]).ToString());
					}
					local = repeaterItem.FindControl("lstRightParens");
					if(local != null)
					{
						DropDownList dropRightParen = (DropDownList)local;
						UtilLoadDropList(groupFilterUtil.enumUtilMode.modeRIGHTPARENS, ref dropRightParen);

						/* Select the correct row in the combo list using the value for the "Right Parenthesis" from the corresponding DataRow "gf_rightParens" in tableTemp,
						   where the corresponding DataRow in tableTemp is found by searching for the "RowID" matching the value of the index of the current element being populated in the repeater.  */
						DataRow currentRow = tableTemp.Rows.Find(idx);
						SelectDDListItemByValue(ref dropRightParen, ((int)currentRow["gf_rightParens"]).ToString());
					}
				}
			}
		}

		/// <summary>
		/// This copies the operator and parenthesis choices posted in the repeater back into the
		/// session table. Every handler that reorders, deletes, edits, adds or saves calls it
		/// first, so the user's unsaved drop-down changes are not lost when the repeater is
		/// rebound.
		/// </summary>
		protected void GetRepeaterExpressionOperators()
		{
			/* 
			 * Updates all AND/OR group filter expression operators. 
			 */
			int idx;
			int rowID;
			DataTable tableTemp = null;

			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}

			if(tableTemp == null)
			{
				return;
			}
			if(tableTemp.Rows.Count == 0)
			{
				return;
			}

			for(idx = 0; idx < ExpressionRepeater.Items.Count; idx++)
			{
				RepeaterItem itmTemp = ExpressionRepeater.Items[idx];
				if(itmTemp != null)
				{
					Control cntLocal = itmTemp.FindControl("rowID");
					if(cntLocal != null)
					{
						rowID = int.Parse(((StyledLabel)cntLocal).Text);
						// The first row's operator drop-down is hidden outside Pro, so its stored
						// leading operator is left untouched there.
						if(CWWPro || idx > 0)
						{
							cntLocal = itmTemp.FindControl("lstANDorOROperator");
							if(cntLocal != null)
							{
								DropDownList dropANDorOROperator = (DropDownList)cntLocal;
								// Rows are matched by the rowID label, not by repeater position.
								tableTemp.Rows.Find(rowID)["gf_rowOperatorIndex"] = dropANDorOROperator.SelectedItem.Value;
							}
						}

						cntLocal = itmTemp.FindControl("lstLeftParens");
						if(cntLocal != null)
						{
							DropDownList dropLeftParen = (DropDownList)cntLocal;
							tableTemp.Rows.Find(rowID)["gf_leftParens"] = int.Parse(dropLeftParen.SelectedItem.Value);
						}
						cntLocal = itmTemp.FindControl("lstRightParens");
						if(cntLocal != null)
						{
							DropDownList dropRightParen = (DropDownList)cntLocal;
							tableTemp.Rows.Find(rowID)["gf_rightParens"] = int.Parse(dropRightParen.SelectedItem.Value);
						}
					}
				}
			}

			// Save it off.
			Session[cstrGROUPFILTERTMP_TABLE] = null;
			Session[cstrGROUPFILTERTMP_TABLE] = tableTemp;
		}

		/// <summary>
		/// The page switches between two modes. When true, the expression list and inheritance
		/// controls are shown. When false, the single-expression editor is shown and the value
		/// controls are set up for the current variable.
		/// </summary>
		protected void EnableConfigureFilterControls(bool blEnable)
		{
			/* get the temporary expressions DataTable */
			DataTable tableTemp = null;
			if(Session[cstrGROUPFILTERTMP_TABLE] != null)
			{
				tableTemp = (DataTable)Session[cstrGROUPFILTERTMP_TABLE];
			}
			if(tableTemp == null) 
			{
				return;
			}

			/* do it */
			trConfigExpressions.Visible = blEnable;
			// The "no expressions" row and the repeater are never shown together.
			trNoExpressions.Visible = ((tableTemp.Rows.Count == 0) && blEnable);
			trExpRepeater.Visible = !trNoExpressions.Visible && blEnable;
			this.footConfigExpressions.Visible = trExpRepeater.Visible && blEnable;
			trNewExpression.Visible = !blEnable;
			tableIconValues.Visible = !blEnable;
			tableFaxScanIconValues.Visible = !blEnable;
			tableFINISHING.Visible = !blEnable;
			tableQPortTypes.Visible = !blEnable;

			string strTitle = blEnable ? "SDE_CONFIGURE_FILTER" : "SDE_FILTER_EXPRESSION";
			this.MasterPage.Title = this.LangObject.getString(this.LangID, strTitle) + ": " 
				+ Server.HtmlEncode(this.CompleteGroupName);

			if (blEnable == false) EnableFilterExpressionControls();

			EnableMembershipInheritance(blEnable);
		}

		/// <summary>
		/// This hides every condition and value control, then shows the pair that matches the
		/// selected variable's field type. FilterExprSAVE relies on exactly one condition row being
		/// visible.
		/// </summary>
		protected void EnableFilterExpressionControls()
		{
			groupFilterUtil myGFUtil = null;
			myGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
			((Base)myGFUtil).GS = this.GS;
			if(myGFUtil == null) 
			{
				return;
			}
			string strValue;
			string strVarType = lst_Variable.SelectedItem.Value;
			groupFilterUtil.enumFieldType localenumFieldType = myGFUtil.UtilVariablesTableGetTypeByValue(strVarType);

			/* hide all controls */
			tablerowConditionEquals.Visible = false;
			tablerowConditionEqualsTriState.Visible = false;
			tablerowConditionEqualsTrapsEnabled.Visible = false;
			tablerowConditionEqAndNotEq.Visible = false;
			tablerowConditionStrings.Visible = false;
			tablerowConditionDefaultedStrings.Visible = false;
			tablerowConditionNumbers.Visible = false;
			tablerowConditionDates.Visible = false;
			tablerowValueBool.Visible = false;
			tablerowValueTriState.Visible = false;
			tablerowValueTrapsEnabled.Visible = false;
			tablerowValueString.Visible = false;
			tablerowValueStringRegExp.Visible = false;
			tablerowValueStringWithAge.Visible = false;
			tablerowValueDate.Visible = false;
			tablerowValueDate2.Visible = false;
			tablerowPRINTERSTATUS.Visible = false;
			tableLangCountry.Visible = false;
			tablerowQSTATUS.Visible = false;
			tablerowDISCOVERYMETHOD.Visible = false;
			tablerowDisplayLowSupply.Visible = false;
			tablerowDISCOVERYTYPE.Visible = false;
			tablerowPRINTERTYPE.Visible = false;
			tablerowMARKINGTECH.Visible = false;
			tablerowOSTYPE.Visible = false;
			tablerowMANUF.Visible = false;
			tableIconValues.Visible = false;
			tableFaxScanIconValues.Visible = false;
			tableFINISHING.Visible = false;
			tableQPortTypes.Visible = false;
			tablerowAMRRegistrationStatus.Visible = false;
			tablerowDISCOVERYPROTOCOL.Visible = false;
			tablerowIPSOURCE.Visible = false;
			tablerowDeviceAccountingStatus.Visible = false;

			/* show controls */
			switch(localenumFieldType)
			{
				case groupFilterUtil.enumFieldType.fieldTypeBOOL:
					tablerowConditionEquals.Visible = true;
					tablerowValueBool.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeTRISTATE:
					tablerowConditionEqualsTriState.Visible = true;
					tablerowValueTriState.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeTRAPSENABLED:
					tablerowConditionEqualsTrapsEnabled.Visible = true;
					tablerowValueTrapsEnabled.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeSTRING:
				case groupFilterUtil.enumFieldType.fieldTypeSTRINGALLOWSWILDCARD:
				case groupFilterUtil.enumFieldType.fieldTypeEMAIL:
					tablerowConditionStrings.Visible = true;
					strValue = lst_ConditionStrings.SelectedItem.Value;
					// The regular-expression box allows twice the column width, while the plain
					// value box allows exactly the width.
					if(strValue.Equals("6"))
					{
						tablerowValueStringRegExp.Visible = true;
						txt_ValueStringRegExp.MaxLength = myGFUtil.UtilVariablesTableGetWidthByValue(strVarType) * 2;
					}
					else if(strValue.Equals("7") || 
						strValue.Equals("8"))
					{
						// No additional controls.
					}
					else
					{
						tablerowValueString.Visible = true;
						txt_ValueString.MaxLength = myGFUtil.UtilVariablesTableGetWidthByValue(strVarType);
					}
					break;
				case groupFilterUtil.enumFieldType.fieldTypeSTRINGDEFAULTED:
					tablerowConditionDefaultedStrings.Visible = true;
					strValue = lst_ConditionDefaultedStrings.SelectedItem.Value;
					if(strValue.Equals("6"))
					{
						tablerowValueStringRegExp.Visible = true;
						txt_ValueStringRegExp.MaxLength = myGFUtil.UtilVariablesTableGetWidthByValue(strVarType) * 2;
					}
					else if(strValue.Equals("7") || 
						strValue.Equals("8"))
					{
						// No additional controls.
					}
					else
					{
						tablerowValueString.Visible = true;
						txt_ValueString.MaxLength = myGFUtil.UtilVariablesTableGetWidthByValue(strVarType);
					}
					break;
				case groupFilterUtil.enumFieldType.fieldTypeINTEGER:
				case groupFilterUtil.enumFieldType.fieldTypePERCENTAGE:
					tablerowConditionNumbers.Visible = true;
					tablerowValueString.Visible = true;
					txt_ValueString.MaxLength = myGFUtil.UtilVariablesTableGetWidthByValue(strVarType);
					break;
				case groupFilterUtil.enumFieldType.fieldTypeDAYS:
					tablerowConditionNumbers.Visible = true;
					tablerowValueStringWithAge.Visible = true;
					txt_ValueStringAge.MaxLength = myGFUtil.UtilVariablesTableGetWidthByValue(strVarType);
					break;
				case groupFilterUtil.enumFieldType.fieldTypeDATE:
					tablerowConditionDates.Visible = true;
					tablerowValueDate.Visible = true;
					// Only condition "0" (between) needs the second date.
					strValue = lst_ConditionDates.SelectedItem.Value;
				    if(strValue.Equals("0"))
					{
						tablerowValueDate2.Visible = true;
					}
					break;
				case groupFilterUtil.enumFieldType.fieldTypePRINTERSTATUS:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowPRINTERSTATUS.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeLANGCOUNTRY: 
					tablerowConditionEqAndNotEq.Visible = true;
					tableLangCountry.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeQSTATUS:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowQSTATUS.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeDISCOVERYMETHOD:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowDISCOVERYMETHOD.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeDISCOVERYTYPE:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowDISCOVERYTYPE.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypePRINTERTYPE:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowPRINTERTYPE.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeMARKINGTECH:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowMARKINGTECH.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeOSTYPE:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowOSTYPE.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeICONVALUES:
					tablerowConditionEqAndNotEq.Visible = true;
					tableIconValues.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeFAXSCANICONVALUES:
					tablerowConditionEqAndNotEq.Visible = true;
					tableFaxScanIconValues.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeFINISHINGVALUES:
					tablerowConditionEqAndNotEq.Visible = true;
					tableFINISHING.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeQPORTTYPEVALUES:
					tablerowConditionEqAndNotEq.Visible = true;
					tableQPortTypes.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeAMRREGISTRATIONSTATUS:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowAMRRegistrationStatus.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeDISCOVERYPROTOCOL:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowDISCOVERYPROTOCOL.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeIPSOURCE:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowIPSOURCE.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeDeviceAccountingStatus:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowDeviceAccountingStatus.Visible = true;
					break;
				case groupFilterUtil.enumFieldType.fieldTypeDisplayLowSupply:
					tablerowConditionEqAndNotEq.Visible = true;
					tablerowDisplayLowSupply.Visible = true;
					break;
			}
		}

		//
		// getGroupID
		//
		// Returns the group ID given in the query string, or the default
		// group ID when none is given.
		private int getGroupID()
		{
			string strTemp = Request.QueryString["groupID"];
			int groupID;

			if(strTemp == null || strTemp.Length == 0)
			{
				groupID = 3;
			}
			else
			{
				groupID = System.Convert.ToInt32(strTemp);
			}
			return groupID;
		} // End getGroupID

		/// <summary>
		/// When false, the inheritance row is only hidden. When true, its visibility and initial
		/// radio state are read from the database for the current group.
		/// </summary>
		private void EnableMembershipInheritance(bool boolEnable)
		{
			if (boolEnable == false)
			{
				// We must be in the middle of a filter expression edit.
				// Turn off the membership inheritance controls.
				this.trInheritance.Visible = boolEnable;
			}
			else
			{
				// We must be setting up the filter for a device group
				// Retrieve both the inherit flag and the parent group id
				// so that we can show the inheritance controls.
				int iGroupID = this.getGroupID();
				GroupDB pGroup = new GroupDB(this.GS.Dsn);
				bool boolInheritFromParent = pGroup.getInheritFromParent(iGroupID);
				int iParentGroupID = pGroup.getParentGroupIDbyGroupID(iGroupID);

                // Inheritance is offered only in Pro, for groups with an ID above 24 that have a
                // parent.
                if (CWWPro && (iGroupID > 24) && (iParentGroupID > 0))
				{
					this.trInheritance.Visible = true;
				}
				else
				{
					this.trInheritance.Visible = false;
				}

				// The radio buttons are set from the database only on the first request, so a
				// posted choice is not overwritten before it is saved.
				if (this.Page.IsPostBack == false)
				{
					if (boolInheritFromParent == true)
					{
						this.rad_memInh_parent.Checked = true;
						this.rad_memInh_none.Checked = false;
					}
					else
					{
						this.rad_memInh_parent.Checked = false;
						this.rad_memInh_none.Checked = true;
					}
				}
			}
			
		}

		/// <summary>
		/// This loads the group's stored expressions into a new session table, converts them to
		/// display values, binds the repeater and opens list mode.
		/// </summary>
		private void Setup_Page()
		{
			int groupID = this.getGroupID();

			/* create a temporary table for local use */
			DataTable tableTemp = null;
			tableTemp = new DataTable(cstrGROUPFILTERTMP_TABLE);
			if(tableTemp == null)
			{
				return;
			}

			/* Create database tools object. */
			groupFilterUtil myGFUtil = null;
			myGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
			((Base)myGFUtil).GS = this.GS;
			if(myGFUtil == null)
			{
				return;
			}

			/* populate it with the filter expressions for the given group*/
			myGFUtil.CreateGroupFilterTmp(groupID, ref tableTemp);

			string strIndex = this.Page.ResolveUrl("~/images/");
			myGFUtil.TransmogrifyToDisplayVals(ref tableTemp, true, strIndex);

			/* save temporary expressions DataTable for later */
			Session[cstrGROUPFILTERTMP_TABLE] = tableTemp;

			/* bind it to the repeater */
			BindRepeaterToData();
			
			/* make controls visible */
			EnableConfigureFilterControls(true);
		}
		#endregion INTERNAL METHODS

        #region PAGE EVENTS
		protected void Page_Load(object sender, EventArgs e)
		{
			// Groups with an ID below 100 are sent home and are not edited on this page.
			if (Convert.ToInt32(this.GroupID) < 100)
			{
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
			}

			// Only one repeater is used.
			if (CWWPro == false)
			{
				tdMoveDownHeader.Visible = false;
				tdMoveUpHeader.Visible = false;
				tdLeftParenHeader.Visible = false;
				tdRightParenHeader.Visible = false;

				// ExpressionRepeater must be set on every request before any event handler runs,
				// because all handlers go through it. The matching variant is hidden.
				this.ExpressionRepeater = ExpressionRepeaterCWW;
				ExpressionRepeaterXDM.Visible = false;
			}
			else
			{
				this.ExpressionRepeater = ExpressionRepeaterXDM;
				ExpressionRepeaterCWW.Visible = false;
			}

            // The session table is built only on the first request. Postbacks keep working on the
            // session copy until the user saves or cancels.
            if (!Page.IsPostBack) 
            {
                EnableMembershipInheritance(true);
                Setup_Page();
            }

		}

		//
		// Page_Init
		//
		protected void Page_Init(object sender, EventArgs e)
		{
			// The lists are filled only on the first request. On postbacks their items come back
			// from view state, so filling them again would duplicate the items.
			if(!IsPostBack)
			{
				/* 
				 * Reset session variables.
				 */
				Session[cstrGROUPFILTERTMP_TABLE] = null;
				Session[cstrROWID] = null;

				/*
				 * Load the Filter Expression combo list items. 
				 */
				UtilLoadDropList(groupFilterUtil.enumUtilMode.modeVARIABLES, ref lst_Variable);
				UtilLoadDropList(groupFilterUtil.enumUtilMode.modeCONDITIONBOOLS, ref lst_ConditionBools);
				UtilLoadDropList(groupFilterUtil.enumUtilMode.modeCONDITIONSTRINGS, ref lst_ConditionStrings);
				UtilLoadDropList(groupFilterUtil.enumUtilMode.modeCONDITIONDEFAULTEDSTRINGS, ref lst_ConditionDefaultedStrings);
				UtilLoadDropList(groupFilterUtil.enumUtilMode.modeCONDITIONNUMBERS, ref lst_ConditionNumbers);
				UtilLoadDropList(groupFilterUtil.enumUtilMode.modeCONDITIONDATES, ref lst_ConditionDates);
				UtilLoadDropList(groupFilterUtil.enumUtilMode.modeVALUEBOOL, ref lst_ValueBool);
				UtilLoadDropList(groupFilterUtil.enumUtilMode.modeVALUETRISTATE, ref lst_ValueTriState);
				UtilLoadDropList(groupFilterUtil.enumUtilMode.modeVALUETRAPSENABLED, ref lst_ValueTrapsEnabled);

				int idx;
				// The day list always offers 1 to 31. Impossible dates are caught later by
				// UtilConvertDates.
				for(idx = 1; idx <= 31; idx++)
				{
					lst_ValueDate_Day.Items.Add(new ListItem(idx.ToString(), idx.ToString()));
					lst_ValueDate2_Day.Items.Add(new ListItem(idx.ToString(), idx.ToString()));
				}
				string[] strMonths = {"SDE_JANUARY", "SDE_FEBRUARY", "SDE_MARCH", "SDE_APRIL",
									 "SDE_MAY", "SDE_JUNE", "SDE_JULY", "SDE_AUGUST",
									 "SDE_SEPTEMBER", "SDE_OCTOBER", "SDE_NOVEMBER", "SDE_DECEMBER"};
				for(idx = 1; idx <= 12; idx++)
				{
					lst_ValueDate_Month.Items.Add(new ListItem(LangObject.getString(LangID, strMonths[idx-1]), idx.ToString()));
					lst_ValueDate2_Month.Items.Add(new ListItem(LangObject.getString(LangID, strMonths[idx-1]), idx.ToString()));
				}
				int iYear = DateTime.Now.Year;
				// The year pickers offer the current year plus or minus two. With a current year
				// of Y, they list Y-2 to Y+2, and stored dates outside that span fall back to the
				// first year.
				int[] iYears = {(iYear - 2),(iYear - 1),iYear,(iYear + 1),(iYear + 2)};
				for(idx=0; idx<5; idx++)
				{
					lst_ValueDate_Year.Items.Add(new ListItem(iYears[idx].ToString(), iYears[idx].ToString()));
					lst_ValueDate2_Year.Items.Add(new ListItem(iYears[idx].ToString(), iYears[idx].ToString()));
				}
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEPRINTERSTATUS, ref lst_ValuePRINTERSTATUS);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUELANG, ref lst_ValueLANG);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUECOUNTRY, ref lst_ValueCOUNTRY);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEQSTATUS, ref lst_ValueQSTATUS);
                UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEDISCOVERYMETHOD, ref lst_ValueDISCOVERYMETHOD);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEDISCOVERYTYPE, ref lst_ValueDISCOVERYTYPE);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEPRINTERTYPE, ref lst_ValuePRINTERTYPE);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEMARKINGTECH, ref lst_ValueMARKINGTECH);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEOSTYPE, ref lst_ValueOSTYPE);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEDISCOVERYPROTOCOL, ref lst_ValueDISCOVERYPROTOCOL);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEIPSOURCE, ref lst_ValueIPSOURCE);
				
				/* load Manufacturers */
				Manufacturer manuf = new Manufacturer(this.GS);
				lst_ValueMANUF.DataSource = manuf.getAllManufacturersList();
				lst_ValueMANUF.DataTextField = "Text";
				lst_ValueMANUF.DataValueField = "Value";
				lst_ValueMANUF.DataBind();

				// toggles
				lst_ValueAgeUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MINUTES2"), "0"));
				lst_ValueAgeUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_HOURS"), "1"));
				lst_ValueAgeUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DAYS"), "2"));
											
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEAMRREGISTRATIONSTATUS, ref lst_ValueAMRRegistrationStatus);
				UtilLoadListBox(groupFilterUtil.enumUtilMode.modeVALUEDEVICEACCOUNTINGSTATUS, ref lst_ValueDeviceAccountingStatus);

				lst_ValueDisplayLowSupply.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DO_NOT_SUPPRESS1"), "0"));
				lst_ValueDisplayLowSupply.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SUPPRESS_WARNINGS"), "1"));
				lst_ValueDisplayLowSupply.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SUPPRESS_TONER_ONLY"), "2"));

				/* reset expression entry controls */
				ResetFilterExpressionControls();
			}

            InitializeComponent();
		}

		protected void UtilLoadListBox(groupFilterUtil.enumUtilMode enumMode, ref ListBox lb)
		{
			groupFilterUtil myGFUtil = null;
			myGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
			((Base)myGFUtil).GS = this.GS;
			if(myGFUtil == null)
			{
				return;
			}
							
			lb.DataSource = myGFUtil.UtilGetDropListCollection(enumMode, this.LangID);
   			lb.DataTextField = "Text";
   			lb.DataValueField = "Value";
   			lb.DataBind();
		}

		protected void UtilLoadDropList(groupFilterUtil.enumUtilMode enumMode, ref DropDownList ddl)
		{
			groupFilterUtil myGFUtil = null;
			myGFUtil = new groupFilterUtil(this.GS, this.LangObject, this.LangID);
			((Base)myGFUtil).GS = this.GS;
			if(myGFUtil == null)
			{
				return;
			}
							
			ddl.DataSource = myGFUtil.UtilGetDropListCollection(enumMode, LangID);
   			ddl.DataTextField = "Text";
   			ddl.DataValueField = "Value";
   			ddl.DataBind();
		}

		/// <summary>
		/// Drop-downs go back to their first item and list boxes to no selection, so a new
		/// expression starts blank and empty list selections fail validation.
		/// </summary>
		protected void ResetFilterExpressionControls()
		{
			// DropDownLists
			lst_Variable.SelectedIndex = 0;
			lst_ConditionBools.SelectedIndex = 0;
			lst_ConditionStrings.SelectedIndex = 0;
			lst_ConditionDefaultedStrings.SelectedIndex = 0;
			lst_ConditionNumbers.SelectedIndex = 0;
			lst_ConditionDates.SelectedIndex = 0;
			lst_ValueBool.SelectedIndex = 0;
			lst_ValueTriState.SelectedIndex = 0;
			lst_ValueTrapsEnabled.SelectedIndex = 0;
			
			// TextBoxes
			txt_ValueString.Text="";
			txt_ValueStringRegExp.Text="";
			txt_ValueStringAge.Text="";
			lst_ValueAgeUnits.SelectedIndex = 0;
			lst_ValueDate_Year.SelectedIndex = 0;
			lst_ValueDate_Month.SelectedIndex = 0;
			lst_ValueDate_Day.SelectedIndex = 0;
			lst_ValueDate2_Year.SelectedIndex = 0;
			lst_ValueDate2_Month.SelectedIndex = 0;
			lst_ValueDate2_Day.SelectedIndex = 0;

			// ListBoxes
			lst_ValuePRINTERSTATUS.SelectedIndex = -1;
			// Move-up and move-down swap the primary-key values of two rows. The current row is
			// first parked at -1 so that, for a moment, no two rows share a gf_rowID. Without that
			// step, the second assignment would collide with a key that still exists.
			lst_ValueLANG.SelectedIndex = -1;
			lst_ValueCOUNTRY.SelectedIndex = -1;
			lst_ValueQSTATUS.SelectedIndex = -1;
			lst_ValueDISCOVERYMETHOD.SelectedIndex = -1;
			lst_ValueDISCOVERYTYPE.SelectedIndex = -1;
			lst_ValuePRINTERTYPE.SelectedIndex = -1;
			lst_ValueMARKINGTECH.SelectedIndex = -1;
			lst_ValueOSTYPE.SelectedIndex = -1;
			lst_ValueMANUF.SelectedIndex = -1;
			lst_ValueAMRRegistrationStatus.SelectedIndex = -1;
			lst_ValueDISCOVERYPROTOCOL.SelectedIndex = -1;
			lst_ValueIPSOURCE.SelectedIndex = -1;
			lst_ValueDeviceAccountingStatus.SelectedIndex = -1;

			//
			// CheckBoxes
			//
			// ICONVALUES - device status
			chkOK.Checked = false;
			chkWarning.Checked = false;
			chkError.Checked = false;
			chkIgnored.Checked = false;
			chkUnsupported.Checked = false;
			chkNonnet.Checked = false;
			chkUnknown.Checked = false;
			// Fax/Scan Device Status
			chkFaxScanOK.Checked = false;
			chkFaxScanWarning.Checked = false;
			chkFaxScanError.Checked = false;
			chkFaxScanUnknown.Checked = false;
			// FINISHING 
			chkStaple.Checked = false;
			chkPunch.Checked = false;
			chkBind.Checked = false;
			chkFold.Checked = false;
			chkTrim.Checked = false;
			chkDieCut.Checked = false;
			chkPerforate.Checked = false;
			chkSlit.Checked = false;
			chkSeparationCut.Checked = false;
			chkImprint.Checked = false;
			chkWrap.Checked = false;
			chkBand.Checked = false;
			chkEnvelope.Checked = false;
			chkStack.Checked = false;
			chkSheetRotate.Checked = false;
			chkInsert.Checked = false;
			chkOther.Checked = false;
			// QPORTTYPEVALUES 
			chkQPortTypeUnknown.Checked = false;
			chkQPortTypeOther.Checked = false;
			chkQPortTypeTCPIP.Checked = false;
			chkQPortTypeLPTCOM.Checked = false;
			chkQPortTypeUSB.Checked = false;
			chkQPortTypeFAX.Checked = false;
		}
		#endregion PAGE EVENTS

        #region INITIALIZE COMPONENT
        private void InitializeComponent()
        {    

        }
        #endregion INITIALIZE COMPONENT
	}
}
