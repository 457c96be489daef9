using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;


namespace Obrefen.CWW
{
	/// <summary>
	/// User control for the status polling schedule settings.
	/// </summary>
	public class uc_config_status : CWWBaseControl
	{
		protected HtmlInputHidden hidPollInterval;
		protected HtmlInputHidden hidScheduleType;
		protected HtmlInputHidden hidIntervalType;
		protected HtmlInputHidden hidEnabled;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head headMain;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BodyMain;
		protected System.Web.UI.WebControls.Table tableMain;
		protected TableRow tr_radUseParent;
		protected RadioButton radUseParent;
		protected TableRow tr_radUseSystemDefault;
		protected RadioButton radUseSystemDefault;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_UseSysDefault;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_SysDefaultNumber;
		protected TableRow tr_radNever;
		protected RadioButton radNever;
		protected RadioButton radEvery;
		protected TextBox txtPollInterval;
		protected CustomValidator valPollInterval;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_Minutes;
		protected HtmlInputHidden hidPollIntervalUnits;
		protected DropDownList intervalDropDown;
		protected TableRow rowNextDate;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected DropDownList selNextDateDay;
		protected HtmlInputHidden hidNextDateDay;
		protected DropDownList selNextDateMonth;
		protected HtmlInputHidden hidNextDateMonth;
		protected DropDownList selNextDateYear;
		protected HtmlInputHidden hidNextDateYear;
		protected CustomValidator valNextDate;
		protected TableRow rowNextTime;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected DropDownList selNextTimeHour;
		protected HtmlInputHidden hidNextTimeHour;
		protected DropDownList selNextTimeMinute;
		protected HtmlInputHidden hidNextTimeMinute;
		protected CustomValidator valNextTime;
		protected TableRow idStatusOptions;
		protected HtmlInputRadioButton radioBasic;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected TableRow trBasicPlus;
		protected HtmlInputRadioButton radioBasicPlus;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelBasicPlus;
		protected CustomValidator CustomValidatorBasicPlus;
		protected TableRow trBasicPlusSettings;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
		protected TextBox txtMetersInterval;
		protected DropDownList ddlMetersIntervalType;
		protected CustomValidator cvMetersInterval;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
		protected TextBox txtSuppliesInterval;
		protected DropDownList ddlSuppliesIntervalType;
		protected CustomValidator cvSuppliesInterval;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
		protected TextBox txtPrinterAlertsInterval;
		protected DropDownList ddlPrinterAlertsIntervalType;
		protected CustomValidator cvPrinterAlertsInterval;
		protected TableRow trFullStatus;
		protected HtmlInputRadioButton radioIntermediate;
		protected CustomValidator valPollStatusType;
		protected TableRow trFullStatusNote;
		protected HtmlInputRadioButton radioSupplies;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot noteBoundBox;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteMain;

		private const int AllDevicesGroupID = 0;
		private const int MyDevicesGroupID = 15;
		private const int UnmanagedDevicesGroupID = 16;

		private int originalPollInterval;
		private enumUserSelection originalScheduleType;
		private int m_metersInterval;
		private AdvancedSettingIntervalEnum m_metersIntervalType;
		private int m_suppliesInterval;
		private AdvancedSettingIntervalEnum m_suppliesIntervalType;
		private int m_printerAlertsInterval;
		private AdvancedSettingIntervalEnum m_printerAlertsIntervalType;

		public uc_config_status()
		{
			// Page_Init is attached in the constructor so that InitializeComponent runs during
			// Init.
			this.Init += new EventHandler(Page_Init);
		}

		public bool Enabled
		{
			get { return boxMain.Enabled; }
			set
			{
				boxMain.Enabled = value;
				// On a postback the controls are refilled so the new enabled state is applied to
				// the current values.
				if (this.Page.IsPostBack)
				{
					SetControlValues();
				}
				// The value is lowercased so client script can compare it against "true" and
				// "false".
				hidEnabled.Value = value.ToString().ToLower();
			}
		}

		public bool AMRMode
		{
			// AMR mode means group mode with event ID 12. In this mode the schedule is fixed at
			// every 120 minutes with intermediate status.
			get { return m_mode == mode.Group && m_eventID == 12; }
		}

		public enum StatusEnum
		{
			/// <summary>
			/// The numeric order of these values is used in &gt;= comparisons when building the
			/// polling mask, so do not reorder or insert values.
			/// </summary>
			Basic=0,BasicPlus,Intermediate,Full,
			None = -1 // no status collection chosen (asset manager page; below Basic, so the >= comparisons leave it out)
		}

		public enum mode
		{
			System=0,
			Group,
			Server,
			Directory,
            Discovery
		}

		/// <summary>
		///   use to show if current group is top level group.
		///   this is used because that top level group can't have any parent scheduling setting.
		///   thus it doesn't show 'use parent setting' radio button.
		/// </summary>
		public bool topLevelGroup
		{
			get 
			{
				// The default is true, so "use parent" stays hidden until a caller or
				// Setup_Control records that the group has a parent.
				if (this.ViewState["topLevelGroup"] == null)
				{
					this.ViewState["topLevelGroup"] = true;
				}
				return (bool)this.ViewState["topLevelGroup"];
			}
			set { this.ViewState["topLevelGroup"] = value; }
		}

		public StatusEnum StatusSelection
		{
			get
			{
				if (this.ViewState["StatusSelection"] == null)
				{
					// Basic is the default until a selection is loaded or posted.
					this.ViewState["StatusSelection"] = StatusEnum.Basic;
				}
				return (StatusEnum)this.ViewState["StatusSelection"];
			}
			set { this.ViewState["StatusSelection"] = value; }
		}
		private int m_iFootNoteNumber = 2;
		public int FootNoteNumber
		{
			get { return m_iFootNoteNumber; }
			set { m_iFootNoteNumber = value; }
		}

		private bool mLoadAndSaveYourOwnData = true;
		public bool LoadAndSaveYourOwnData
		{
			get { return mLoadAndSaveYourOwnData; }
			set { mLoadAndSaveYourOwnData = value; }
		}

		private bool m_showUseSystemDefault = false;
		public bool showUseSystemDefault
		{
			get{return m_showUseSystemDefault;}
			set{m_showUseSystemDefault = value;}
		}

		private bool m_setParentMode = false;
		public bool setParentMode
		{
			set{m_setParentMode = value;}
			get{return m_setParentMode;}
		}

		public bool showUseParent
		{
			get
			{
				if(m_mode == mode.Group)
				{
					//check event id
					if(m_eventID >= 24 || m_eventID == 0)
					{
						// "Use parent" is offered only in group mode, for event IDs 0 or 24 and
						// above, and only for a non-top-level group or when setParentMode forces
						// it.
						return (!topLevelGroup || setParentMode);
					}
					else{return false;}
				}
				return false;
			}
		}
		private enumUserSelection m_scheduleType;
		public enumUserSelection scheduleType
		{
			get{return m_scheduleType;}
			set
			{
				m_scheduleType = value;
			}
		}

		private int m_pollInterval;
		public int pollInterval
		{
			get{return m_pollInterval;}
			set{m_pollInterval = value;}
		}

		private IntervalEnum mPollIntervalType;
		public IntervalEnum PollIntervalType
		{
			get
			{
				return mPollIntervalType;
			}
			set
			{
				mPollIntervalType = value;
			}
		}

		mode m_mode = mode.System;
		public string Mode
		{
			get{return m_mode.ToString();}
			set{m_mode = (mode)Enum.Parse(typeof(mode),value);}
		}
		int m_eventID = 0;
		public string EventID
		{
			get{return m_eventID.ToString();}
			set
			{
				m_eventID = int.Parse(value);
			}
		}

		private bool m_startHidden = true;
		public bool StartHidden
		{
			set{m_startHidden = value;}
			get{return m_startHidden;}
		}

		private DateTime m_nextScheduledDateTime;
		public DateTime nextScheduledDateTime
		{
			get
			{
				return m_nextScheduledDateTime;
			}
			set
			{
				m_nextScheduledDateTime = value;
			}
		}

		private IntervalEnum m_pollIntervalType;
		public IntervalEnum pollIntervalType
		{
			get{return m_pollIntervalType;}
			set{ m_pollIntervalType = value;}
		}
		private NamedDiscMethod m_namedMethod;

		public NamedDiscMethod NamedMethod
		{
			get { return m_namedMethod; }
			set { m_namedMethod = value; }
		}
		#region user input validation
			/// <summary>
			/// This validates the interval and alert rules only while enabled. The date and time
			/// checks below run either way.
			/// </summary>
			public bool isValid()
			{
				bool retVal = true;
				// If this control had to be hidden, make sure no error messages are displayed
				disableUIElements(false);
				if (Enabled)
				{
					retVal = (ValidPollInterval() && ValidPollStatusType());
				}

                int dummy_m_nextYear = 0;
                int dummy_m_nextMonth = 0;
                int dummy_m_nextDay = 0;
                int dummy_m_nextHour = 0;
                int dummy_m_nextMinute = 0;
			
                // Same rebuild as in ValidPollInterval. If any hidden part fails to parse, the
                // previous date and time stay.
                if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextYear, hidNextDateYear.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextMonth, hidNextDateMonth.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextDay, hidNextDateDay.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextHour, hidNextTimeHour.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextMinute, hidNextTimeMinute.Value) )
                {
				    m_nextScheduledDateTime = new DateTime( Convert.ToInt32(hidNextDateYear.Value),
					    Convert.ToInt32(hidNextDateMonth.Value),
					    Convert.ToInt32(hidNextDateDay.Value),
					    Convert.ToInt32(hidNextTimeHour.Value),
					    Convert.ToInt32(hidNextTimeMinute.Value),
					    0);
                }

				if(radEvery.Checked)
				{
                    int pollIntervalNum = 0;

                    try
                    {
                        // If ValidateRequestData rejects the text, pollIntervalNum keeps whatever
                        // that call wrote to it. The <= 0 check below then decides.
                        if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out pollIntervalNum, txtPollInterval.Text))
                        {
                            pollIntervalNum = Convert.ToInt32(txtPollInterval.Text);
                        }
                    }
                    catch (FormatException)
                    {
						//not valid number, tell user.
						valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"),
																	IconType.Warning);
						valPollInterval.IsValid = false;
						retVal = false;
					}
                    catch (OverflowException)
                    {
						//not valid number, tell user.
						valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"),
																	IconType.Warning);
						valPollInterval.IsValid = false;
						retVal = false;
					}
					
					// less than or equal to 0 is not valid
					if( retVal && pollIntervalNum <= 0)
					{
						valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE"),
																	IconType.Warning);
						valPollInterval.IsValid = false;
						retVal = false;
					}
					//else: if there is error for OS, (not number), don't need to continue this.
					if( retVal)
					{
						// Try to set the next scheduled date time
                        try
                        {
                            // Invalid combinations, such as 31 February, throw
                            // ArgumentOutOfRangeException from the DateTime constructor and are
                            // reported as an invalid date/time.
                            m_nextScheduledDateTime = new DateTime(Convert.ToInt32(selNextDateYear.SelectedValue),
                                Convert.ToInt32(selNextDateMonth.SelectedValue),
                                Convert.ToInt32(selNextDateDay.SelectedValue),
                                Convert.ToInt32(selNextTimeHour.SelectedValue),
                                Convert.ToInt32(selNextTimeMinute.SelectedValue),
                                0);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            this.valNextDate.ErrorMessage = genErrorText(LangObject.getString(this.LangID, "SDE_INVALID_DATETIME"), Obrefen.CWW.CWWLib.IconType.Warning);
                            this.valNextDate.IsValid = false;
                            this.valNextTime.IsValid = false;
                            retVal = false;
                        }
                        catch (FormatException)
                        {
                            this.valNextDate.ErrorMessage = genErrorText(LangObject.getString(this.LangID, "SDE_INVALID_DATETIME"), Obrefen.CWW.CWWLib.IconType.Warning);
                            this.valNextDate.IsValid = false;
                            this.valNextTime.IsValid = false;
                            retVal = false;
                        }
                        catch (OverflowException)
                        {
                            this.valNextDate.ErrorMessage = genErrorText(LangObject.getString(this.LangID, "SDE_INVALID_DATETIME"), Obrefen.CWW.CWWLib.IconType.Warning);
                            this.valNextDate.IsValid = false;
                            this.valNextTime.IsValid = false;
                            retVal = false;
                        }

					}

					// Validate the scheduled next date/time
                    if (retVal && m_nextScheduledDateTime.CompareTo(DateTime.Now) < 0)
                    {
                        //next scheduled polling time/date is in the past.
                        this.valNextDate.ErrorMessage = genErrorText(LangObject.getString(this.LangID, "SDE_NEXT_SCHEDULED_DATETIME1"), Obrefen.CWW.CWWLib.IconType.Warning);
                        this.valNextDate.IsValid = false;
                        this.valNextTime.IsValid = false;
                        retVal = false;
                    }
				}	//if radEvery.checked
				return retVal;
			}	//end isValid

			protected void valPollInterval_ServerValidate(object source, ServerValidateEventArgs args)
			{
				if (!ValidPollInterval())
					args.IsValid = false;
			}

			/// <summary>
			/// This reads the posted interval and schedule type, checks their ranges, and sets the
			/// schedule type from the checked radio.
			/// </summary>
			public bool ValidPollInterval()
			{
				bool retVal = true;
				try
				{
					// A missing or non-numeric hidden interval, or an unknown schedule type name,
					// lands in the catch blocks below and makes the whole check return false.
					m_pollInterval = Convert.ToInt32(hidPollInterval.Value);
					originalPollInterval = m_pollInterval;
					originalScheduleType = (enumUserSelection) Enum.Parse(typeof(enumUserSelection),hidScheduleType.Value);

                    int dummy_m_nextYear = 0;
                    int dummy_m_nextMonth = 0;
                    int dummy_m_nextDay = 0;
                    int dummy_m_nextHour = 0;
                    int dummy_m_nextMinute = 0;
			
                    // The next date is rebuilt from the hidden fields only when all five parse.
                    // Otherwise the earlier value of m_nextScheduledDateTime is kept.
                    if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextYear, hidNextDateYear.Value) &&
                        MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextMonth, hidNextDateMonth.Value) &&
                        MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextDay, hidNextDateDay.Value) &&
                        MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextHour, hidNextTimeHour.Value) &&
                        MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextMinute, hidNextTimeMinute.Value) )
                    {
				        m_nextScheduledDateTime = new DateTime( Convert.ToInt32(hidNextDateYear.Value),
					        Convert.ToInt32(hidNextDateMonth.Value),
					        Convert.ToInt32(hidNextDateDay.Value),
					        Convert.ToInt32(hidNextTimeHour.Value),
					        Convert.ToInt32(hidNextTimeMinute.Value),
					        0);
                    }

					if(radEvery.Checked)	
					{ 
                        int pollIntervalNum = 0;

                        try
                        {
                            if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out pollIntervalNum, txtPollInterval.Text))
                            {
                                pollIntervalNum = Convert.ToInt32(txtPollInterval.Text);
                            }
                        }
                        catch (FormatException)
                        {
							//not valid number, tell user.
							valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"),
																		IconType.Warning);
							valPollInterval.IsValid = false;
							retVal = false;
						}
                        catch (OverflowException)
                        {
							//not valid number, tell user.
							valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"),
																		IconType.Warning);
							valPollInterval.IsValid = false;
							retVal = false;
						}
						
						//bug 11315, if overrides are not allowed, check minimum
						if( valPollInterval.IsValid && !GS.gs_OverrideStatusPollingMinimums && !intervalDropDown.Visible)
						{
							// Default interval between polls
							if( pollIntervalNum <= 14 ||pollIntervalNum > 999)
							{
								valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE3"),
																			IconType.Warning);
								valPollInterval.IsValid = false;
								retVal = false;
							}
						}
						else
						{
							//if user selected hours, there is 1 <= interval < = 999.
							if( intervalDropDown.Visible && ( intervalDropDown.SelectedItem.Text == getString("SDE_HOURS") || 
								intervalDropDown.SelectedItem.Text == getString("SDE_DAYS") ) )
							{
								// Hours and days accept 1 to 999. Minutes on the list still need
								// at least 15.
								if( pollIntervalNum < 1 ||pollIntervalNum > 999)
								{
									valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE6"),
										IconType.Warning);
									valPollInterval.IsValid = false;
									retVal = false;
								}
							}
							else if(intervalDropDown.Visible && intervalDropDown.SelectedItem.Text == getString("SDE_MINUTES"))
							{
								//if user selected minutes, interval > 14 and <= 999
								if( pollIntervalNum <= 14 ||pollIntervalNum > 999)
								{
									valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE3"),
										IconType.Warning);
									valPollInterval.IsValid = false;
									retVal = false;
								}
							}
						}

						if( valPollInterval.IsValid)
						{	//valid m_pollInterval, get the value.
							m_pollInterval = pollIntervalNum;
							//get user selection
							if (this.radioBasic.Checked == true)
								this.StatusSelection = StatusEnum.Basic;
							else if (this.radioBasicPlus.Checked == true)
								this.StatusSelection = StatusEnum.BasicPlus;
							else if (this.radioIntermediate.Checked == true || (m_mode == mode.Group && this.GroupID_int == MyDevicesGroupID))
								this.StatusSelection = StatusEnum.Intermediate;
							else this.StatusSelection = StatusEnum.Full;
						}	//if valPollInterval.IsValid

					}
					// When "every" is not chosen, the inputs are refilled from the current values
					// without updating the hidden fields.
					if (radEvery.Checked == false)
					{
						setUIElementValues(false);
					}

					if (tr_radUseParent.Visible && radUseParent.Checked)
					{
						m_scheduleType = enumUserSelection.UseParentSetting;
					}
					else if (tr_radUseSystemDefault.Visible && radUseSystemDefault.Checked)
					{
						m_scheduleType = enumUserSelection.SystemDefault;
					}
					else if (tr_radNever.Visible && radNever.Checked)
					{
						m_scheduleType = enumUserSelection.Never;
					}
					else if (radEvery.Checked)
					{
						m_scheduleType = enumUserSelection.Every;
						// "Every" re-enables the interval and date inputs.
						disableUIElements(false);
						txtPollInterval.Enabled = true;
					}
				}	//try
				catch( System.ArgumentException)
				{
					// Enum.Parse throws ArgumentException for a name that is not in
					// enumUserSelection.
					retVal = false;
				}
				catch(System.FormatException)
				{
					retVal = false;
				}
				return retVal;
			}	//end ValidPollInterval

			public void ValidNextTime(Object source, ServerValidateEventArgs args)
			{
				try
				{
					if (radEvery.Checked && this.Visible)
					{
                        try
                        {
                            int dummy_m_nextYear = 0;
                            int dummy_m_nextMonth = 0;
                            int dummy_m_nextDay = 0;
                            int dummy_m_nextHour = 0;
                            int dummy_m_nextMinute = 0;
			
                            // Unlike the checks above, this reads the visible drop-down
                            // selections. On success it copies them back into the hidden fields
                            // below.
                            if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextYear, selNextDateYear.SelectedValue) &&
                                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextMonth, selNextDateMonth.SelectedValue) &&
                                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextDay, selNextDateDay.SelectedValue) &&
                                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextHour, selNextTimeHour.SelectedValue) &&
                                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out dummy_m_nextMinute, selNextTimeMinute.SelectedValue) )
                            {
								//try to create new next scheduled datetime using values user selected.
								m_nextScheduledDateTime = new DateTime( Convert.ToInt32(selNextDateYear.SelectedValue),
																		Convert.ToInt32(selNextDateMonth.SelectedValue),
																		Convert.ToInt32(selNextDateDay.SelectedValue),
																		Convert.ToInt32(selNextTimeHour.SelectedValue),
																		Convert.ToInt32(selNextTimeMinute.SelectedValue),
																		0);
                            }
                        }
						catch
						{
							this.valNextDate.ErrorMessage = genErrorText(LangObject.getString(this.LangID, "SDE_INVALID_DATETIME"), Obrefen.CWW.CWWLib.IconType.Warning);
							// Both the date and time validators are flagged so that both rows show
							// the error.
							this.valNextDate.IsValid = false;
							this.valNextTime.IsValid = false;
							args.IsValid = false;
						}

						if (args.IsValid)
						{
							if (m_nextScheduledDateTime.CompareTo(DateTime.Now) < 0)
							{
								//next scheduled polling time/date is in the past.
								this.valNextDate.ErrorMessage = genErrorText(LangObject.getString(this.LangID, "SDE_NEXT_SCHEDULED_DATETIME1"), Obrefen.CWW.CWWLib.IconType.Warning);
								this.valNextDate.IsValid = false;
								this.valNextTime.IsValid = false;
								args.IsValid = false;
							}
							else
							{
								//nextscheduledtime is valid, get the values for hidden control.
								hidNextDateDay.Value = m_nextScheduledDateTime.Day.ToString();
								hidNextDateMonth.Value = m_nextScheduledDateTime.Month.ToString();
								hidNextDateYear.Value = m_nextScheduledDateTime.Year.ToString();
								hidNextTimeHour.Value = m_nextScheduledDateTime.Hour.ToString();
								hidNextTimeMinute.Value = m_nextScheduledDateTime.Minute.ToString();
							}
						}	//if args.IsValid
					}

				}
				catch(Exception)
				{
					// Any other failure marks the control invalid instead of surfacing the
					// exception.
					args.IsValid=false;
				}
			}

			/// <summary>
			/// At least one alert type must stay enabled where the alert or marker tables need it.
			/// </summary>
			public bool ValidPollStatusType()
			{
				bool retVal = true;
				bool enable_printer_alert = false;
				// Both flags start false, so "use parent" and any unmatched radio count as no
				// alerts.
				bool enable_supply_alert = false;
                int group_col_masked;
                int group_col_intermediate_full;

                Int32 SysPollStat = GS.gs_pollingSettings;
                if (this.radUseParent.Checked && this.radUseParent.Visible)
                {	//use parent setting
                    enable_printer_alert = false;
                    enable_supply_alert = false;
                }

                else if (this.radUseSystemDefault.Checked && this.radUseSystemDefault.Visible)
                {	//user use system default
                    // With the system default, the alert flags come from the system polling mask
                    // bits.
                    if ((SysPollStat & (int)enumPollingMask.PrinterAlert) > 0)
                    {
                        enable_printer_alert = true;
                    }

                    if ((SysPollStat & (int)enumPollingMask.SupplyAlerts) > 0)
                    {
                        enable_supply_alert = true;
                    }
                }
                else if (this.radEvery.Checked && this.radEvery.Visible)
                {	//user checked 'very' radio button
                    // For "every", the intermediate choice enables both alert types. Basic plus
                    // instead enables each alert type whose interval box is enabled.
                    enable_printer_alert = radioIntermediate.Checked;
                    enable_supply_alert = radioIntermediate.Checked;

                    if (this.radioBasicPlus.Checked && this.radioBasicPlus.Visible)
                    {
                        if (this.txtPrinterAlertsInterval.Enabled)
                            enable_printer_alert = true;
                        else
                            enable_printer_alert = false;

                        if (this.txtSuppliesInterval.Enabled)
                            enable_supply_alert = true;
                        else
                            enable_supply_alert = false;
                    }

                }
                else if (this.radNever.Checked && this.radNever.Visible)
                {	//user clicked 'never' radio button;
                    // "Never" counts printer alerts as enabled, so only the supply alert check
                    // below applies.
                    enable_printer_alert = true;
                    enable_supply_alert = false;
                }
                try
                {
                    //check if we have at least one alert enabled in current level
                    if (enable_printer_alert == false)
                    {
                        if (m_mode == mode.System)
                        {
                            // In system mode, a printer alert is required when the system alert
                            // table is required.
                            if (Common.AlertTableRequired(GS))
                            {
                                retVal = false;
                            }
                        }
                        else if (m_mode == mode.Directory)
                        {
                            // Directory, group and server modes check the alert table for their
                            // own item.
                            if (Common.AlertTableRequired("Directory", int.Parse(this.DirectoryID), GS))
                            {
                                retVal = false;
                            }
                        }
                        else if (m_mode == mode.Group)
                        {
                            if (Common.AlertTableRequired("Group", int.Parse(this.GroupID), GS))
                            {
                                retVal = false;
                            }
                        }
                        else if (m_mode == mode.Server)
                        {
                            if (Common.AlertTableRequired("Server", int.Parse(this.ServerID), GS))
                            {
                                retVal = false;
                            }
                        }
                        else
                        {
                            // This is caught below and reported as an unknown error, with the
                            // control marked invalid.
                            throw new InvalidOperationException("Unknown status type");
                        }

                        if (retVal == false)
                        {
                            //tell user there is at least one alert type need to be checked for operational. 
                            valPollStatusType.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ONE_MORE_ENABLED"),
																			IconType.Warning);
                            valPollStatusType.IsValid = false;
                        }
                    }
                    // GroupID is parsed in every mode. A non-numeric GroupID throws
                    // FormatException here, which this method does not catch.
                    group_col_intermediate_full = (int.Parse(this.GroupID));
                    // The same group ID is used for the table check and for the managed-group
                    // exemption.
                    group_col_masked = group_col_intermediate_full;


                    // The managed device group is exempt from the supply alert requirement.
                    if ((enable_supply_alert == false)
                        && (Common.MarkerTableRequired(group_col_masked, GS)
                        && (group_col_intermediate_full != MyDevicesGroupID)))
                    {
                        //tell user have supply alert checked

                        valPollStatusType.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ONE_MORE_ENABLED"),
                                                                        IconType.Warning);
                        valPollStatusType.IsValid = false;
                    }
                }
                catch (InvalidOperationException)
                {
                    valPollStatusType.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNKNOWN_ERROR"),
																	IconType.Warning);
                    valPollStatusType.IsValid = false;
                    retVal = false;

                }
                return retVal;
            }	//ValidPollStatusType
			#region helper method for input validation
				#region set value for UI elements
				/// <summary>
				/// set control state according to the current settings
				/// </summary>
				/// <param name="boolLoadHidden">load hidden control?</param>
				private void setUIElementValues(bool boolLoadHidden)
				{
					txtPollInterval.Text = m_pollInterval.ToString();
					if(boolLoadHidden)
					{ //load value in hidden control
						hidPollInterval.Value = m_pollInterval.ToString();
						hidScheduleType.Value = m_scheduleType.ToString();
					}
					//display basic status by default
					switch (this.StatusSelection)
					{
						case StatusEnum.Basic:
							this.radioBasic.Checked = true;
							this.radioIntermediate.Checked = false;
							this.radioBasicPlus.Checked = false;
							break;
						case StatusEnum.BasicPlus :
							this.radioBasicPlus.Checked = true;
							this.radioBasic.Checked = false;
							break;
						case StatusEnum.Intermediate:
						case StatusEnum.Full:
							this.radioIntermediate.Checked = true;
							this.radioBasic.Checked = false;
							break;
					}

					try
					{	//select day
						// The day list holds 1 to 31 at indexes 0 to 30, so day 1 maps to index 0.
						selNextDateDay.SelectedIndex = m_nextScheduledDateTime.Day - 1;
						if(boolLoadHidden)
						{	//load value in hidden control
							hidNextDateDay.Value = m_nextScheduledDateTime.Day.ToString();
						}
						//select month
						selNextDateMonth.SelectedIndex = m_nextScheduledDateTime.Month - 1;
						// On any exception listed below, every date and time list falls back to
						// SetDefaults, including parts already set here.
						if(boolLoadHidden)
						{	//load value in hidden control
							hidNextDateMonth.Value = m_nextScheduledDateTime.Month.ToString();
						}
						//select year
                        DateTime tmp = DateTime.Now;
                        // The year list starts at the current year, so the index is the distance
                        // from the current year. A year two ahead of now selects index 2. A year
                        // in the past gives a negative index, and one ten or more ahead goes past
                        // the list, so SetDefaults takes over.
                        selNextDateYear.SelectedIndex = m_nextScheduledDateTime.Year - tmp.Year;
						if(boolLoadHidden)
						{	//load value in hidden control
							hidNextDateYear.Value = m_nextScheduledDateTime.Year.ToString();
						}
						//select hour
						selNextTimeHour.SelectedIndex = m_nextScheduledDateTime.Hour;
						if(boolLoadHidden)
						{	//load value in hidden control
							hidNextTimeHour.Value = m_nextScheduledDateTime.Hour.ToString();
						}
						//select minute
						selNextTimeMinute.SelectedIndex = m_nextScheduledDateTime.Minute;
						if(boolLoadHidden)
						{	//load value in hidden control
							hidNextTimeMinute.Value = m_nextScheduledDateTime.Minute.ToString();
						}

					}
					catch(System.ArgumentException)
					{
						//set default value for the Date and Time if there is a problem with the nextScheduledDate				
						SetDefaults();
					}
					catch(System.FormatException)
					{
						//set default value for the Date and Time if there is a problem with the nextScheduledDate	
						SetDefaults();
					}
					catch(System.InvalidCastException)
					{
						//set default value for the Date and Time if there is a problem with the nextScheduledDate	
						SetDefaults();
					}
					catch(System.InvalidOperationException)
					{
						//set default value for the Date and Time if there is a problem with the nextScheduledDate	
						SetDefaults();
					}
				}	//end setUIElementValues

				/// <summary>
				/// set default value for UI elements
				/// </summary>
				private void SetDefaults()
				{
					int hourDefault = 0;
					//select day
					selNextDateDay.SelectedIndex = DateTime.Now.Day - 1;
					hidNextDateDay.Value = DateTime.Now.Day.ToString();
					//select month
					selNextDateMonth.SelectedIndex = DateTime.Now.Month - 1;
					hidNextDateMonth.Value = DateTime.Now.Month.ToString();
					//select year
					selNextDateYear.SelectedIndex = 0;
					hidNextDateYear.Value = DateTime.Now.Year.ToString();
					//select hour
					if((DateTime.Now.Hour + 1 ) > 23)
					{
						selNextTimeHour.SelectedIndex = hourDefault;
						hidNextTimeHour.Value = hourDefault.ToString();
					}
					else
					{
						selNextTimeHour.SelectedIndex = DateTime.Now.Hour + 1;
						hidNextTimeHour.Value = (DateTime.Now.Hour + 1).ToString();
					}
					//select minute
					selNextTimeMinute.SelectedIndex = 0;
					// Minute minus itself is always 0. This matches minute index 0 set just above.
					hidNextTimeMinute.Value = (DateTime.Now.Minute - DateTime.Now.Minute).ToString();
				}
				#endregion
				/// <summary>
				/// This toggles only the interval box and list, not the date and time lists.
				/// </summary>
				private void SetControlState(bool enable)
				{
					txtPollInterval.Enabled = enable;
					intervalDropDown.Enabled = enable;
				}
				#endregion
			#endregion

			#region Load Elements
			/// <summary>
			/// initialize the control. used to initialize the data of ddl control
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			protected void Page_Load(Object sender, EventArgs e)
			{
				// A hidden control skips all setup, including the radio click handlers and the
				// startup script.
				if ( Visible )
				{
					////Set up event on the radio buttons so they snap to each other (and also call the EnableDailyControl_Click function with the correct state)
					radUseParent.Attributes.Add("OnClick","EnableDailyControl_Click_"+this.ClientID + "(false)" );
					radUseSystemDefault.Attributes.Add("OnClick","EnableDailyControl_Click_" + this.ClientID +  "(false);" + "EnableAdvancedPollingSettings();" );
					radEvery.Attributes.Add("OnClick","EnableDailyControl_Click_"+this.ClientID + "(true);" + "EnableAdvancedPollingSettings();" );
					radNever.Attributes.Add("OnClick", "EnableDailyControl_Click_" + this.ClientID + "(false);" + "EnableAdvancedPollingSettings();");

					if (IsPostBack)
					{
						// If we are an "AMR" group, set our polling time to 120 minutes, always
						if (this.AMRMode == true)
						{
							// On a postback, AMR groups are forced back to 120 minutes with
							// intermediate status, whatever was posted.
							this.txtPollInterval.Text = "120";
							this.radioIntermediate.Checked = true;
						}
						else // Only set it if this is not an AMR group
						{
							// if there's a postback and poll interval textbox is empty, populate it with the hidden value.
							if(this.txtPollInterval.Text.Length == 0)
							{
								this.txtPollInterval.Text = this.hidPollInterval.Value.ToString();
							}

						}

						// If "use parent" was checked but can no longer be shown, the selection
						// falls back to the system default so that no hidden radio button stays
						// selected.
						if(tr_radUseParent.Visible && !showUseParent && radUseParent.Checked)
						{//from use parent to something else
							radUseSystemDefault.Checked = true;
						}
						tr_radUseParent.Visible = showUseParent;

						// On a non-top-level group, if neither basic nor intermediate is checked,
						// basic is selected.
						if(!topLevelGroup && !radioBasic.Checked && !radioIntermediate.Checked)
						{//check if there is same as parent selected.
							//if the polling mask is same as parent and group isn't top level group, check basic
							radioBasic.Checked=true;
						}
						//if 'never' is checked, no polling should be done.
						if (radNever.Checked)
						{
							// "Never" stores NONE, whatever the interval list shows.
							mPollIntervalType = IntervalEnum.NONE;
						}
						else
						{
							mPollIntervalType = GetTheSelectedEnumeration(intervalDropDown.SelectedValue);
						}
						EnableAdvancedPollingControls();
					}
					else
					{
						disableUIElements(true);
						// The date and time lists are built only on the first request. View state
						// keeps them across postbacks.
						for( int i = 1; i <= 31; i++ )
						{
							selNextDateDay.Items.Add( new ListItem( i.ToString(), i.ToString() ) );
						}

						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_JANUARY"), "1" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_FEBRUARY"), "2" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_MARCH"), "3" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_APRIL"), "4" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_MAY"), "5" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_JUNE"), "6" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_JULY"), "7" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_AUGUST"), "8" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_SEPTEMBER"), "9" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_OCTOBER"), "10" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_NOVEMBER"), "11" ) );
						selNextDateMonth.Items.Add( new ListItem( LangObject.getString(LangID, "SDE_DECEMBER"), "12" ) );

						// The list offers ten years, starting at the current year.
						for( int i = 0; i < 10; i++ )
						{
							string year;
							// years start from the current date
                            DateTime tmp = DateTime.Now;
                            tmp = tmp.AddYears(i);
                            year = tmp.Year.ToString();
							selNextDateYear.Items.Add( new ListItem( year, year ) );
						}

						for( int i = 0; i <=23 ; i++ )
						{	//add items to hour drop down list.
							selNextTimeHour.Items.Add( new ListItem( String.Format("{0:d2}",i), i.ToString() ) );
						}

						for( int i = 0; i <= 59; i++ )
						{	//add items to minute drop down list
							selNextTimeMinute.Items.Add( new ListItem( String.Format("{0:d2}",i), i.ToString() ) );
						}

						// The event ID is compared against the group IDs for the managed and
						// unmanaged device groups. The next date and time rows are hidden for
						// both.
						if (m_eventID == MyDevicesGroupID || m_eventID == UnmanagedDevicesGroupID)
						{
							//next poll date and time are not shown for these events
							rowNextDate.Visible = false;
							rowNextTime.Visible = false;
						}
						
						//set value in the control
						SetControlValues();
					}

					//set up radio button change from every to never to enable, and onback enable if it was previously enabled
					//if it was previously disabled it will stay that way when carrying back.
					String scriptString =
						@"<script language=""javascript""> 
					
				function setupEnableDisableRadioButtons_{0}() 
				{
					EnableDailyControl_Click_{0}({1});
				}
        
				AddFunctionToDocumentOnLoad(setupEnableDisableRadioButtons_{0});
				</script>";

					// Replace is used instead of String.Format because the script's own braces
					// would make String.Format throw FormatException.
					scriptString = scriptString.Replace("{0}",ClientID);
					// bool.ToString gives "True" or "False". It is lowercased so the browser
					// script receives the JavaScript literal true or false.
					scriptString = scriptString.Replace("{1}",radEvery.Checked.ToString().ToLower());
					// The key includes ClientID, so each instance of this control on a page
					// registers its own startup script.
					this.Page.ClientScript.RegisterStartupScript(this.GetType(),"onstartstatus"+this.ClientID, scriptString);
					
					//must be able to click these buttons to toggle interval and nextscheduled checkboxes
					radioBasic.Disabled = false;
					radioIntermediate.Disabled = false;
				}
			}
				public bool SystemDefaultEnabled
				{
					get
					{
                        // This returns true before the row control exists.
                        if (tr_radUseSystemDefault == null)
							return true;
						else
                            return tr_radUseSystemDefault.Enabled;
					}
					// This throws if the row control does not exist yet.
					set{tr_radUseSystemDefault.Enabled = value;}
				}
			#endregion
				
			#region Meter Interval Properties
			
				/// <summary>
				/// Zero is returned whenever the type is disabled or basic plus is not active.
				/// </summary>
				public int MetersInterval
                {
                    get
                    {
                        // Interval values apply only to "every" with basic plus. Index 0 of each
                        // type list means disabled and gives 0.
                        if ((radEvery.Checked == true) && (radioBasicPlus.Checked == true))
                            if (this.ddlMetersIntervalType.SelectedItem != null && this.ddlMetersIntervalType.SelectedIndex != 0)
                                return int.Parse(txtMetersInterval.Text);
                        return 0;
                    }
                }
                public AdvancedSettingIntervalEnum MetersIntervalType
                {
                    get
                    {
                        if ((radEvery.Checked == true) && (radioBasicPlus.Checked == true))
                            if (this.ddlMetersIntervalType.SelectedItem != null)
                                return (AdvancedSettingIntervalEnum)int.Parse(ddlMetersIntervalType.SelectedValue);
                        // Outside "every" with basic plus, the type reads as disabled.
                        return AdvancedSettingIntervalEnum.Disabled;
                    }
                }



				public int SuppliesInterval
				{
					get
					{
                        if ((radEvery.Checked == true) && (radioBasicPlus.Checked == true))
				            if (this.ddlSuppliesIntervalType.SelectedItem != null && this.ddlSuppliesIntervalType.SelectedIndex != 0)
    							return int.Parse(this.txtSuppliesInterval.Text);
			            return 0;
					}
				}
				public AdvancedSettingIntervalEnum SuppliesIntervalType
				{
					get
					{
						if ((radEvery.Checked == true) && (radioBasicPlus.Checked == true))
							if (this.ddlSuppliesIntervalType.SelectedItem != null)
                                return (AdvancedSettingIntervalEnum)int.Parse(this.ddlSuppliesIntervalType.SelectedValue);
						return AdvancedSettingIntervalEnum.Disabled;
					}
				}



				public int PrinterAlertsInterval
				{
					get
					{
						if ((radEvery.Checked == true) && (radioBasicPlus.Checked == true))
							if (this.ddlPrinterAlertsIntervalType.SelectedItem != null && this.ddlPrinterAlertsIntervalType.SelectedIndex != 0)
                                return int.Parse(txtPrinterAlertsInterval.Text);
						return 0;
					}
				}
				public AdvancedSettingIntervalEnum PrinterAlertsIntervalType
				{
					get
					{
						if ((radEvery.Checked == true) && (radioBasicPlus.Checked == true))
							if (this.ddlPrinterAlertsIntervalType.SelectedItem != null)
								return (AdvancedSettingIntervalEnum)int.Parse(ddlPrinterAlertsIntervalType.SelectedValue);
						return AdvancedSettingIntervalEnum.Disabled;
					}
				}



				/// <summary>
				/// The result depends on the group, so it changes with GroupID.
				/// </summary>
				public bool ShowAdvancedPollingSettings
				{
					// Advanced polling settings are only displayed for device status
					// screens (never system status settings) for custom groups and the all devices group
					get
					{
						// Advanced settings appear only in group mode, for custom groups and the
						// all-devices group.
						if (m_mode == mode.Group)
						{
                            if (Common.IsCustomGroup(this.GroupID_int) || this.GroupID_int == AllDevicesGroupID)
							{
                                return true;
							}
						}

						return false;
					}
                }
				/// <summary>
				/// IsBasicPlus is false whenever advanced settings are not shown.
				/// </summary>
				public bool IsBasicPlus
				{
					get
					{
						if (this.ShowAdvancedPollingSettings)
							if (Common.IsBasicStatusPlus(GroupID_int, false, this.m_metersIntervalType, this.m_suppliesIntervalType, this.m_printerAlertsIntervalType))
								return true;
						return false;
					}
				}
				#region Layout and Setup
				private void SetupAdvancedPolling()
				{
					this.trBasicPlus.Visible = true;
					this.trBasicPlusSettings.Visible = true;
					// Basic plus replaces the full status row and its note.
					this.trFullStatus.Visible = false;
					this.trFullStatusNote.Visible = false;

					// The lists must be bound before SelectedValue is assigned below. Assigning a
					// value that is not in a list throws ArgumentOutOfRangeException.
					BindAdvancedPollingDropDowns();

					// Set the polling dropdowns
					this.ddlMetersIntervalType.SelectedValue = ((int)m_metersIntervalType).ToString();
					this.ddlSuppliesIntervalType.SelectedValue = ((int)m_suppliesIntervalType).ToString();
					this.ddlPrinterAlertsIntervalType.SelectedValue = ((int)m_printerAlertsIntervalType).ToString();
				
					// Set the polling values
					if ((m_metersInterval > -1) && (m_metersIntervalType != AdvancedSettingIntervalEnum.Disabled))
						this.txtMetersInterval.Text = m_metersInterval.ToString();
					if ((m_suppliesInterval > -1) && (m_suppliesIntervalType != AdvancedSettingIntervalEnum.Disabled))
						this.txtSuppliesInterval.Text = m_suppliesInterval.ToString();
					if ((m_printerAlertsInterval > -1) && (m_printerAlertsIntervalType != AdvancedSettingIntervalEnum.Disabled))
						this.txtPrinterAlertsInterval.Text = m_printerAlertsInterval.ToString();
				}
				private void BindAdvancedPollingDropDowns()
				{
					Dictionary<string, int> dict = new Dictionary<string,int>();

					// The dictionary is keyed by the localized display text. Two enum values with
					// the same text would make Dictionary.Add throw ArgumentException.
					foreach (int i in Enum.GetValues(typeof(AdvancedSettingIntervalEnum)))
					{
                        string key = CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(AdvancedSettingIntervalEnum).FullName,
                                                                                  i.ToString(),
                                                                                  this.LangID, this.GS);
						dict.Add(key, i);
					}

					this.ddlMetersIntervalType.DataSource = dict;
					this.ddlMetersIntervalType.DataTextField = "Key";
					this.ddlMetersIntervalType.DataValueField = "Value";
					this.ddlMetersIntervalType.DataBind();
					
					this.ddlSuppliesIntervalType.DataSource = dict;
					this.ddlSuppliesIntervalType.DataTextField = "Key";
					this.ddlSuppliesIntervalType.DataValueField = "Value";
					this.ddlSuppliesIntervalType.DataBind();
					
					this.ddlPrinterAlertsIntervalType.DataSource = dict;
					this.ddlPrinterAlertsIntervalType.DataTextField = "Key";
					this.ddlPrinterAlertsIntervalType.DataValueField = "Value";
					this.ddlPrinterAlertsIntervalType.DataBind();
				}
				private void EnableAdvancedPollingControls()
				{
					// Basic plus enables the three type lists. Their text boxes are enabled only
					// when a type other than disabled is chosen.
					if (this.radioBasicPlus.Checked == true)
					{
						// Check to see if one of these values has been changed by the user
						// This means they want to poll this attribute separately from the basic stuff
						// since a value is greated than 0 the textbox will also become visible
						this.ddlMetersIntervalType.Enabled = true;
						this.ddlSuppliesIntervalType.Enabled = true;
						this.ddlPrinterAlertsIntervalType.Enabled = true;

						// On first load, the interval boxes follow the stored types. On a postback
						// they follow the posted list values, where 0 means disabled.
						if (this.IsPostBack == false)
						{
							if (m_metersIntervalType != AdvancedSettingIntervalEnum.Disabled)
								this.txtMetersInterval.Enabled = true;
							if (m_suppliesIntervalType != AdvancedSettingIntervalEnum.Disabled)
								this.txtSuppliesInterval.Enabled = true;
							if (m_printerAlertsIntervalType != AdvancedSettingIntervalEnum.Disabled)
								this.txtPrinterAlertsInterval.Enabled = true;
						}
						else
						{
							// Check to see if one of these values has been changed by the user
							// This means they want to poll this attribute separately from the basic stuff
							// since a value is greated than 0 the textbox will also become visible
							if (int.Parse(this.ddlMetersIntervalType.SelectedValue) != 0)
								this.txtMetersInterval.Enabled = true;
							if (int.Parse(this.ddlSuppliesIntervalType.SelectedValue) != 0)
								this.txtSuppliesInterval.Enabled = true;
							if (int.Parse(this.ddlPrinterAlertsIntervalType.SelectedValue) != 0)
								this.txtPrinterAlertsInterval.Enabled = true;
						}
					}
					else
					{
						// Without basic plus, every advanced input is disabled.
						this.ddlMetersIntervalType.Enabled = false;
						this.ddlSuppliesIntervalType.Enabled = false;
						this.ddlPrinterAlertsIntervalType.Enabled = false;
						this.txtMetersInterval.Enabled = false;
						this.txtSuppliesInterval.Enabled = false;
						this.txtPrinterAlertsInterval.Enabled = false;
					}
				}
				#endregion
			#endregion

			#region
			private void disableUIElements(bool boolDisable)
			{
				this.txtPollInterval.Enabled = !boolDisable;
				// Passing true disables the interval and all date and time inputs together.
				this.intervalDropDown.Enabled = !boolDisable;

				this.selNextDateDay.Enabled = !boolDisable;
				this.selNextDateMonth.Enabled = !boolDisable;
				this.selNextDateYear.Enabled = !boolDisable;
				this.selNextTimeHour.Enabled = !boolDisable;
				this.selNextTimeMinute.Enabled = !boolDisable;
			}
		#endregion

			#region Meter Interval Validation
		public void ValidateMetersInterval(Object source, ServerValidateEventArgs args)
		{
			this.ValidateAdvancedPollingInterval(txtMetersInterval, this.ddlMetersIntervalType, this.cvMetersInterval, args);
		}

			#endregion

			#region Supplies Interval Validation
		public void ValidateSuppliesInterval(Object source, ServerValidateEventArgs args)
		{
			this.ValidateAdvancedPollingInterval(txtSuppliesInterval, this.ddlSuppliesIntervalType, this.cvSuppliesInterval, args);
		}
		#endregion

			#region Printer Alerts Interval Validation
		public void ValidatePrinterAlertsInterval(Object source, ServerValidateEventArgs args)
		{
			this.ValidateAdvancedPollingInterval(txtPrinterAlertsInterval, this.ddlPrinterAlertsIntervalType, this.cvPrinterAlertsInterval, args);
		}
		#endregion

			#region Basic Plus Validation
		public void ValidateBasicPlus(Object source, ServerValidateEventArgs args)
		{
			if ((this.radEvery.Checked == true) && (this.radioBasicPlus.Checked == true))
				if (this.ddlPrinterAlertsIntervalType.SelectedIndex == 0 &&
					this.ddlMetersIntervalType.SelectedIndex == 0 &&
					this.ddlSuppliesIntervalType.SelectedIndex == 0)
				{
					// Basic plus needs at least one of the three types set to something other than
					// disabled.
					this.CustomValidatorBasicPlus.ErrorMessage = genErrorText(this.getString("SDE_ENTER_INTERVAL_NUMBER"), IconType.Warning);
					// "*" marks the field next to the message.
					this.CustomValidatorBasicPlus.Text = "*";
					this.CustomValidatorBasicPlus.IsValid = false;
					args.IsValid = false;
				}
		}
		#endregion

			#region Validate
		private void ValidateAdvancedPollingInterval(TextBox tb, DropDownList ddl, CustomValidator cv, ServerValidateEventArgs args)
		{
			// Validates the value in textbox tb if ddl contains the values and has a value other then "none" selected
			// Posts a message in the customvalidator if error
			if ((this.radioBasicPlus.Checked == true) && ddl.SelectedIndex != 0)
			{
				string defaultText = "";
				// A blank box is reported with the range message.
				if (tb.Text.Trim() == defaultText)
				{
					cv.ErrorMessage = genErrorText(this.getString("SDE_INTERVAL_MUST_BE3"), IconType.Warning);
					cv.Text = "*";
					cv.IsValid = false;
					args.IsValid = false;
					return;
				}
				// int.TryParse accepts negative numbers, and they are not range-checked unless the
				// first type is chosen.
				int enteredInterval;
				if (!int.TryParse(tb.Text, out enteredInterval))
				{
					cv.ErrorMessage = genErrorText(this.getString("SDE_ENTER_INTERVAL_NUMBER"), IconType.Warning);
					cv.Text = "*";
					cv.IsValid = false;
					args.IsValid = false;
					return;
				}

				// First interval type selected: range check unless minimums may be overridden
				if (ddl.SelectedIndex == 1)
				{
					if (enteredInterval < 15 || enteredInterval > 999)
					{
						if (GS.gs_OverrideStatusPollingMinimums == false)
						{
							// The override setting disables only this range check.
							cv.ErrorMessage = genErrorText(this.getString("SDE_INTERVAL_MUST_BE3"), IconType.Warning);
							cv.Text = "*";
							cv.IsValid = false;
							args.IsValid = false;
						}
					}
				}

			}
		}
		#endregion

		/// <summary>
		/// The controls are refilled from the loaded state each time this runs.
		/// </summary>
		private void SetControlValues()
		{
			//Fill the minutes display or the drop down
            this.FillInIntervalDropDownBox();

            //Fill these boxes with the values
            Setup_Control();

			// The advanced settings are set up before AMR mode or the group rules below can change
			// visibility.
			if (this.ShowAdvancedPollingSettings)
				SetupAdvancedPolling();

			//Hide the system default option if the mode is group and this is the managed or unmanaged devices group
			if (m_mode == mode.Group)
			{
                if (this.GroupID_int == MyDevicesGroupID ||
                    this.GroupID_int == UnmanagedDevicesGroupID)
				{
					
					// The system default option is not offered for the managed and unmanaged
					// device groups.
					showUseSystemDefault = false;
                    //This is a hack to set the polling mask to intermediate when the myprinters/unmanaged is selected
                    //and the poll status settings drop down is activated 
                    //intermediate/full are the only status settings that apply to this group
                    if (this.GroupID_int == MyDevicesGroupID)
						idStatusOptions.Visible = false;
					else
						idStatusOptions.Visible = true;

					this.noteBoundBox.Visible = false;
				}
			}

			// If we are in AMR mode, override a few settings
			if (this.AMRMode == true)
			{
				this.headMain.Text = LangObject.getString(LangID, "SDE_STATUS_RETRIEVAL1");
				this.tr_radUseSystemDefault.Visible = false;
				this.tr_radUseParent.Visible = false;
				// AMR mode hides every schedule choice except the fixed interval.
				this.tr_radNever.Visible = false;
				this.radEvery.Visible = false;
				this.txtPollInterval.Text = "120";
				this.radioIntermediate.Checked = true;
				// The whole table is disabled in AMR mode, so nothing can be edited.
				this.tableMain.Enabled = false;

				this.noteMain.Text = LangObject.getString(LangID, "SDE_AUTOMATIC_METER_READ1");

				// AMR mode returns here and skips the radio selection, the date and time loading,
				// the note and the title set below.
				return;
			}

			// When the system default is not shown, its row is hidden.
			if (m_showUseSystemDefault == false)
			{
				tr_radUseSystemDefault.Visible = false;
			}
			else
			{
			    label_UseSysDefault.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT");
                // This appends to the label each time it runs, so a second call on the same
                // request adds a second footnote marker.
                label_SysDefaultNumber.Text += " [" + this.m_iFootNoteNumber.ToString() + "]";
			}
			tr_radUseParent.Visible = showUseParent;

			if (m_scheduleType == enumUserSelection.UseParentSetting)
			{//use parent setting
				radUseParent.Checked = true;
			}
			else if (m_scheduleType == enumUserSelection.SystemDefault)
			{//user default system setting
				radUseSystemDefault.Checked = true;
			}
			else if (m_scheduleType == enumUserSelection.Never)
			{
				radNever.Checked = true;
			}
			else if (m_scheduleType == enumUserSelection.Every)
			{
				radEvery.Checked = true;
			}
			if (radEvery.Checked)
			{
				// The interval inputs are enabled only for "every".
				SetControlState(true);
			}
			else
			{
				SetControlState(false);
			}
			//load value in controls
            this.setUIElementValues(true);

			String notestring = "";
			// Groups without advanced settings get the shorter note.
			if (this.ShowAdvancedPollingSettings == false)
			{
				notestring = notestring +  (notestring.Length > 0? "<br/><br/>": "") + LangObject.getString(LangID, "SDE_STATUS_RETRIEVAL_FETCHES2");
			}
			else
			{
			    notestring = notestring +  (notestring.Length > 0? "<br/><br/>": "") + LangObject.getString(LangID, "SDE_STATUS_RETRIEVAL_FETCHES3");
			}

			// The localized note is HTML-decoded before display.
			this.noteMain.Text = MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(notestring);
			//Change the title based on where the mode states my box should be
			switch(m_mode)
			{
				case mode.System:
                    // System mode uses its own title.
                    headMain.Text = LangObject.getString(this.LangID, "SDE_STATUS_RETRIEVAL_SYSTEM");
					break;
				case mode.Group:
                    //Change the title of the export if the group is MyPrinter.
					if (GroupID_int == MyDevicesGroupID)
						headMain.Text = getString("SDE_MANAGED_DEVICE_STATUS");
                    else if (GroupID_int == UnmanagedDevicesGroupID)
						headMain.Text = getString("SDE_UNMANAGED_DEVICE_STATUS");
					else
						headMain.Text = LangObject.getString(LangID, "SDE_STATUS_RETRIEVAL1");
					break;
				// Server, directory and discovery modes use the generic title.
				case mode.Server:
				default:
					headMain.Text = LangObject.getString(LangID, "SDE_STATUS_RETRIEVAL1");
					break;
			}	//switch(m_mode)

			if (m_startHidden)
			{
				// When StartHidden is set, the box is rendered collapsed and locked.
				this.boxMain.Type = Gardetra.WidgetsServerControls.CollapseType.CollapsedLocked;
			}

		}	//end method setControlValues

		/// <summary>
		/// This loads the stored mask, the selection and the schedule for the current mode.
		/// </summary>
		private void Setup_Control()
		{	//set control values
			int pollingSetting = 0;
			enumUserSelection pollingSelection = enumUserSelection.Never;
			// The scheduler event name is built per mode, for example "5-GroupStatus" for event 5.
			string XrxSchedID;
			IntervalEnum interval;
			//check what mode we are in
			if (m_mode == mode.System)
			{
				pollingSelection = enumUserSelection.Never;
				pollingSetting = GS.gs_pollingSettings;
				XrxSchedID = "Status";
				// System mode reads its advanced intervals from the global settings.
				this.m_metersInterval = GS.gs_metersInterval;
				this.m_metersIntervalType = (AdvancedSettingIntervalEnum)GS.gs_metersIntervalType;
				this.m_suppliesInterval = GS.gs_suppliesInterval;
				this.m_suppliesIntervalType = (AdvancedSettingIntervalEnum)GS.gs_suppliesIntervalType;
				// The interval type integers are cast straight to the enum without a range check.
				this.m_printerAlertsInterval = GS.gs_printerAlertsInterval;
				this.m_printerAlertsIntervalType = (AdvancedSettingIntervalEnum)GS.gs_printerAlertsIntervalType;
			}
            else if (m_mode == mode.Directory)
            {
                DomainsDB domains = new DomainsDB(GS.Dsn);
                // The reader is disposed when the block ends. If no row is found, the defaults
                // "never" and mask 0 stay.
                using (IDataReader rdr = domains.getDirectoryByDirectoryID(m_eventID))
                {
                    if (rdr.Read())
                    {
                        pollingSelection = (enumUserSelection)getDBInt32(rdr, "do_ADPollingSelection");
                        pollingSetting = getDBInt32(rdr, "do_ADPollingSettings");
                    }
                }
                XrxSchedID = m_eventID.ToString() + "-DirectoryStatus";
            }
            else if (m_mode == mode.Group)
            {
                GroupDB group = new GroupDB(GS.Dsn);
                using (IDataReader rdr = group.getGroupByGroupID(m_eventID))
                {
                    if (rdr.Read())
                    {
                        // When the caller manages the data, the selection comes from scheduleType
                        // and the stored mask is not read.
                        if (mLoadAndSaveYourOwnData)
                        {
                            // The stored integer is cast to enumUserSelection without a range
                            // check.
                            pollingSelection = (enumUserSelection)getDBInt32(rdr, "g_pollingSelection");
                            pollingSetting = getDBInt32(rdr, "g_pollingSettings");
                        }
                        else
                        {
                            pollingSelection = scheduleType;
                        }
                        // The parent group ID decides whether "use parent" can apply.
                        int parentgroupid = getDBInt32(rdr, "g_parentGroupID");
                        // A parent ID of -1 marks a top-level group. Such a group cannot offer
                        // "use parent".
                        if (parentgroupid == -1)
                        {	//hide use parent settings 
                            topLevelGroup = true;
                        }
                        else
                        {
                            topLevelGroup = false;
                        }

                        // Advanced intervals are read only for groups that show them.
                        if (ShowAdvancedPollingSettings)
                        {
                            this.m_metersInterval = getDBInt32(rdr, "g_metersInterval");
                            this.m_metersIntervalType = (AdvancedSettingIntervalEnum)getDBInt32(rdr, "g_metersIntervalType");
                            this.m_suppliesInterval = getDBInt32(rdr, "g_suppliesInterval");
                            this.m_suppliesIntervalType = (AdvancedSettingIntervalEnum)getDBInt32(rdr, "g_suppliesIntervalType");
                            this.m_printerAlertsInterval = getDBInt32(rdr, "g_printerAlertsInterval");
                            this.m_printerAlertsIntervalType = (AdvancedSettingIntervalEnum)getDBInt32(rdr, "g_printerAlertsIntervalType");
                        }
                    }
                    else
                    {   //group not found
                        // A missing group defaults to the system setting, but only when this
                        // control loads its own data.
                        if (mLoadAndSaveYourOwnData)
                            pollingSelection = enumUserSelection.SystemDefault;
                    }
                }
                XrxSchedID = m_eventID.ToString() + "-GroupStatus";
            }
            else if (m_mode == mode.Server)
            {
                ComputersDB computers = new ComputersDB(GS.Dsn);
                using (IDataReader rdr = computers.getComputerByID(m_eventID))
                {
                    if (rdr.Read())
                    {
                        pollingSelection = (enumUserSelection)getDBInt32(rdr, "c_PollingSelection");
                        pollingSetting = getDBInt32(rdr, "c_PollingSettings");
                    }
                }
                XrxSchedID = m_eventID.ToString() + "-ComputerStatus";
            }
            else
            {
                // Discovery mode reaches this branch and throws.
                throw new ApplicationException("Unknown status type");
            }

            if (mLoadAndSaveYourOwnData)
            {
                // A stored mask with either the Intermediate or the PrinterStatusState bit shows
                // as Intermediate. Only when neither bit is set is BasicPlus checked through
                // IsBasicPlus.
                if (( (pollingSetting & (int)enumPollingMask.Intermediate) > 0)
                    || ( (pollingSetting & (int)enumPollingMask.PrinterStatusState) >0 )
                    )
                {
                    this.StatusSelection = StatusEnum.Intermediate;
                }
                else if (IsBasicPlus)
                {
                    this.StatusSelection = StatusEnum.BasicPlus;
                }
                else
                {	//default to basic
                    this.radioBasic.Checked = true;
                }
            }
            //check what kind of status radio button to check
            if (StatusSelection == StatusEnum.Intermediate || StatusSelection == StatusEnum.Full)
            {
                // Full is shown as intermediate, since both share one radio button.
                this.radioIntermediate.Checked = true;
            }
            else if (StatusSelection == StatusEnum.BasicPlus)
            {
                this.radioBasicPlus.Checked = true;
                this.EnableAdvancedPollingControls();
            }
            else
            {
                // Any other stored selection is normalized to Basic.
                this.StatusSelection = StatusEnum.Basic;
            }

            interval = IntervalEnum.NONE;
            if (mLoadAndSaveYourOwnData)
            {
                // The stored selection is used unless system mode overrides it from the scheduler
                // below.
                m_scheduleType = pollingSelection;

                BradaVia scheduler = getScheduler();
                if (scheduler != null)
                {
                    bool GotASchedule = false;
                    // If the scheduler returns no schedule, the interval stays 15.
                    long poll_Interval = 15;
                    //get schedule of this event.
                    GotASchedule = scheduler.GetScheduleForEvent(XrxSchedID,
                                                                    ref interval,
                    																ref poll_Interval, 
                    																ref m_nextScheduledDateTime
                                                                );
                    if (GotASchedule)
                    {
                        // In system mode the radio button comes from the scheduler, not from the
                        // stored selection. NONE means never.
                        if (m_mode == mode.System)
                        {	//if in system mode, set radio button.
                            if (interval == IntervalEnum.NONE)
                            {	//never
                                m_scheduleType = enumUserSelection.Never;
                            }
                            else
                            {
                                m_scheduleType = enumUserSelection.Every;
                            }
                        }

                        // NONE from the scheduler means never, unless "use parent" or the system
                        // default applies.
                        if (interval == IntervalEnum.NONE)
                        {	//never
                            //if the scheduling of this event was set to NEVER
                            //set 'never' radio button if it's checked as NEVER
                            //'use parent'
                            if (scheduleType != enumUserSelection.SystemDefault 
                                && scheduleType != enumUserSelection.UseParentSetting)
                            {
                                scheduleType = enumUserSelection.Never;
                            }

                            //check schedule just in case user clicked 'every' without
                            //filling out the option
                            m_nextScheduledDateTime = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                            // The next poll is set to the start of the next hour. For example,
                            // 14:37 becomes 14:00 and then 15:00. This gives a usable starting
                            // point if the user later switches to "every" without picking a time.
                            m_nextScheduledDateTime = m_nextScheduledDateTime.AddHours(1);
                        }
                    }
                    // Without a schedule, a default interval is shown.
                    if (interval == IntervalEnum.NONE)
                    {
                        // m_groupid is checked before GroupID_int is used. The unmanaged device
                        // group defaults to 1 (hours on its list), and others default to 15.
                        if (m_groupid != null && this.GroupID_int == UnmanagedDevicesGroupID)
                            poll_Interval = 1;
                        else
                            poll_Interval = 15;
                    }
                    // The scheduler returns a long. Convert.ToInt32 throws OverflowException for
                    // values beyond the int range.
                    pollInterval = Convert.ToInt32(poll_Interval);
                }	//if (scheduler != null)
			}
			else
			{
				// When the caller manages the data, the interval comes from the value posted in
				// Page_Load.
				interval = mPollIntervalType;
			}	//if (mLoadAndSaveYourOwnData)
			// The interval is selected only when the list is shown.
			if (this.intervalDropDown.Visible)
			{
				this.SetTheIntervalDropDownSelection(interval);
			}
		}	//end mehtod Setup_Control

		/// <summary>
		/// save the value in UI control to DB, and Schedule DLL.
		/// </summary>
		/// <returns></returns>
		public override bool OnApply()
		{
			// When the caller manages loading and saving, nothing is written here.
			if (!mLoadAndSaveYourOwnData)
				return true;

			if (Enabled)
			{
                int pollingSettings = 0;
                // Status is the default event type.
                EventType eventType = EventType.Status;
				//check what mode we are in
				if (m_mode == mode.System)
				{
					eventType = EventType.Status;
				}
				else if (m_mode == mode.Directory)
				{
					eventType = EventType.DirectoryStatus;
				}
				else if (m_mode == mode.Group)
				{
					eventType = EventType.GroupStatus;
				}
				else if (m_mode == mode.Server)
				{
					eventType = EventType.ComputerStatus;
				}

				// The client script can leave more than one schedule radio checked, so "every"
				// takes precedence.
				if (radEvery.Checked)
				{	//client side script sets up the two  variables like a radio button (not mutually exclusive if it's disabled)
					// This overrides any stored selection when "every" is checked.
					m_scheduleType = enumUserSelection.Every;
				}

				IntervalEnum interval;
				long poll_Interval;

				// With "use parent", the parent group's stored mask is copied rather than built
				// from this control's radio buttons.
				if (m_scheduleType == enumUserSelection.UseParentSetting)
				{
					GroupDB gDB = new GroupDB(GS.Dsn);
					// The parent is looked up by this control's event ID.
					int parentgroup = gDB.getParentGroupIDbyGroupID(m_eventID);
					pollingSettings = gDB.getPollingOrHistorySettingsByGroupID(parentgroup, true);
				}
				else
				{
                    // This relies on the enum order Basic < BasicPlus < Intermediate < Full. Basic
                    // and BasicPlus add no bits here, and Full adds the Intermediate bit on top of
                    // the Intermediate set.
                    if ((int)this.StatusSelection >= (int)StatusEnum.Intermediate)
                    {	//save basic status
                        pollingSettings |= (int)enumPollingMask.PrinterStatusState;
                        pollingSettings |= (int)enumPollingMask.PrinterAlert;
                        pollingSettings |= (int)enumPollingMask.ConfigurationMonitoring;
                        pollingSettings |= (int)enumPollingMask.SupplyAlerts;
                        if ((int)this.StatusSelection >= (int)StatusEnum.Full)
                        {
                            pollingSettings |= (int)enumPollingMask.Intermediate;
                            // The SupplyAlerts bit is already set above, so setting it again has
                            // no effect.
                            pollingSettings |= (int)enumPollingMask.SupplyAlerts;
                        }
                    }
                }

				interval = IntervalEnum.NONE;
				// The value is the number of minutes, hours or days, depending on the interval
				// chosen below.
				poll_Interval = pollInterval;
				BradaVia scheduler = getScheduler();
				if (scheduler != null)
				{
					// && binds tighter than ||. So the schedule is saved for any group except the
					// managed and unmanaged device groups, and always for system, server and
					// directory modes.
					if (this.m_mode == mode.Group && this.GroupID_int != MyDevicesGroupID && 
                            this.GroupID_int != UnmanagedDevicesGroupID
						    || (this.m_mode == mode.System || this.m_mode == mode.Server || this.m_mode == mode.Directory))
					{	//save schedule
						// Without the interval list, schedules are always saved in minutes.
						interval = IntervalEnum.MINUTE;
						if (intervalDropDown.Visible)
						{
							interval = this.GetTheSelectedEnumeration(this.intervalDropDown.SelectedValue);
						}

						// Only hour and day schedules move the next run forward by one interval
						// before saving. For example, a next run at 09:00 with a 3 hour interval
						// is saved as 12:00. Minute schedules keep the chosen time.
						if (interval == IntervalEnum.HOUR)
						{
							m_nextScheduledDateTime = m_nextScheduledDateTime.AddHours(poll_Interval);
						}
						else if(interval == IntervalEnum.DAY)
						{
							m_nextScheduledDateTime = m_nextScheduledDateTime.AddDays(poll_Interval);
						}
                        // Saved with the scheduleType property, which OnApply set from the radio
                        // buttons.
                        Common.SaveSchedule(GS, m_eventID.ToString(), scheduler, eventType, scheduleType, poll_Interval, interval, nextScheduledDateTime);

					}

				}	//if (scheduler != null)

				#region save in DB according to mode
				if (m_mode == mode.System)
				{
					// System mode stores the mask in the global settings, not in a table row.
					GS.gs_pollingSettings = pollingSettings;
					//Verify Basic Plus settings
					if (this.radioBasicPlus.Checked && Common.IsBasicStatusPlus( 
						0, false, 
						this.MetersIntervalType, 
						this.SuppliesIntervalType, 
						this.PrinterAlertsIntervalType) == false)
					{
						this.radioBasicPlus.Checked = false;
						this.radioBasic.Checked = true;
						this.EnableAdvancedPollingControls();
					}
				}
				else
				{
					// The selection is saved as its integer enum value.
					setPolling(pollingSettings, (int)m_scheduleType);
				}
				#endregion

			}	//if (Enabled)
			return true;
		} //OnApply

		/// <summary>
		/// System mode is not handled here. OnApply saves it directly.
		/// </summary>
		private void setPolling(int pollingSettings, int pollingSelection)
		{
			if (Enabled)
			{
				//save user's selection
				switch (m_mode)
				{
					// Group mode saves through GroupDB, and server and directory modes update
					// their table rows.
					case mode.Group:
						GroupDB group = new GroupDB(GS.Dsn);
						group.updateGroupPolling(m_eventID, pollingSettings, pollingSelection);
						break;
					case mode.Server:
						// The Computers and Domains rows are updated by primary key through
						// RecordUpdater.
						RecordUpdater RecUpdComputer = new RecordUpdater(m_eventID, "Computers", GS.Dsn, "c_ComputersID");
						DataRow row_comp = RecUpdComputer.Row;
						row_comp["c_PollingSelection"] = pollingSelection;
						row_comp["c_PollingSettings"] = pollingSettings;
						//update
						RecUpdComputer.Update();
						break;
					case mode.Directory:
						RecordUpdater RecUpdDirectory = new RecordUpdater(m_eventID, "Domains", GS.Dsn, "do_DomainsID");
						DataRow row_dir = RecUpdDirectory.Row;
						row_dir["do_ADPollingSelection"] = pollingSelection;
						row_dir["do_ADPollingSettings"] = pollingSettings;
						//update
						RecUpdDirectory.Update();
						break;
				}
			}
		}
		//selects the interval drop down item for the given interval
		private void SetTheIntervalDropDownSelection(IntervalEnum dropDownselection)
		{
			switch (dropDownselection)
			{
				// DAY, MINUTE and ONCE all map to item "1", whose meaning depends on the group.
				// NONE leaves the current selection unchanged.
				case IntervalEnum.HOUR:
					this.intervalDropDown.SelectedValue = "0";
					break;
				case IntervalEnum.DAY:
				case IntervalEnum.MINUTE:
				case IntervalEnum.ONCE:
					// Item "1" is the second item for both the managed and the unmanaged device
					// groups.
					this.intervalDropDown.SelectedValue = "1";
					break;
			}

			// The selected value is escaped before it is written to the hidden field that goes
			// back to the browser.
			this.hidIntervalType.Value = SecurityCommon.Escape(intervalDropDown.SelectedValue); //string literal checked for injection attacks
		}
		// Gets the scheduler interval from the selection in the intervalDropDown
		private IntervalEnum GetTheSelectedEnumeration(string selectedValue)
		{
			// An unknown value maps to NONE.
			IntervalEnum returnEnumValue = IntervalEnum.NONE;

			switch (selectedValue)
			{
				// Value "0" always means hours. Value "1" means minutes for the managed device
				// group and days for every other group. This matches the items added in
				// FillInIntervalDropDownBox.
				case "0":
					returnEnumValue = IntervalEnum.HOUR;
					break;
				case "1":
					if (this.m_mode == mode.Group && this.GroupID_int == MyDevicesGroupID)
						returnEnumValue = IntervalEnum.MINUTE;
					else
						returnEnumValue = IntervalEnum.DAY;
					break;
			}


			return returnEnumValue;
		}

		/// <summary>
		/// fill in the drop down box or label to display "minute" string
		/// </summary>
		private void FillInIntervalDropDownBox()
		{
			if (this.m_mode == mode.Group)
			{
                // Only these two groups get an hours list.
                if (this.GroupID_int == MyDevicesGroupID || 
                    this.GroupID_int == UnmanagedDevicesGroupID)
				{ //My Printers or Snmp Devices, Group supports Hours or Days
					this.label_Minutes.Visible = false;

					this.intervalDropDown.Visible = true;

					// The items are added only once. On later calls the existing list, and its
					// selection from view state, is kept.
					if (intervalDropDown.Items.Count == 0)
					{
						intervalDropDown.Items.Add(new ListItem(getString("SDE_HOURS"), "0"));
						if (this.GroupID_int == MyDevicesGroupID)
						{
							intervalDropDown.Items.Add(new ListItem(getString("SDE_MINUTES"), "1"));
							// The managed device group defaults to minutes when the list is first
							// filled.
							intervalDropDown.SelectedIndex = 1; //For Backwards compatibility
						}
						else
						{
							// The unmanaged device group offers hours or days.
							intervalDropDown.Items.Add(new ListItem(getString("SDE_DAYS"), "1"));
						}
					}
				}
				else
				{ //Other groups support Minutes
					// Other groups and modes show a fixed minutes label, and the interval is saved
					// as MINUTE.
					this.label_Minutes.Visible = true;
					this.intervalDropDown.Visible = false;
				}
			}
			else
			{ //All other modes don't support Hours/Days
				this.label_Minutes.Visible = true;
				this.intervalDropDown.Visible = false;
			}
		}

		/// <summary>
		/// Initializes the control.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Init(object sender, EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Required method for designer support.
		/// </summary>
		private void InitializeComponent()
		{
		
		}


      }
	}
