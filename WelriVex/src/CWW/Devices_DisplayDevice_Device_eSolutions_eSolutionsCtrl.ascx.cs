using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW;

namespace Obrefen.CWW
{
	public partial class Devices_DisplayDevice_Device_eSolutions_eSolutionsCtrl : CWWConfigSetBaseCtrl
	{
#region "Constructors and Event Hookups"
		protected void Page_Load(object sender, EventArgs e)
		{
		}

		protected override void OnPreRender(System.EventArgs e)
		{
            DeviceDB dDb = new DeviceDB(GS.Dsn);
            // Only the first row for the printer is used. If there is no row, nothing is filled
            // and the markup defaults stay in place.
            using (IDataReader dReader = dDb.getDeviceByPrinterID(base.PrinterID))
            {
                if (dReader.Read())
                {
                    // All fields are read while the reader is open. getAMRData must finish before
                    // the using block disposes the reader.
                    getAMRData(dReader);
                }

            }
			base.OnPreRender(e);
		}
#endregion

		private void getAMRData(IDataReader dReader)
		{

            bool bInGroup = Common.getDBBit(dReader, "ps_InGroup");
            PrinterType pType = (PrinterType)Common.getDBInt32(dReader, "p_type");
            //	Device Type Section
            int mfgID = Common.getDBInt32(dReader, "p_manufacturerID");
            // if Obrefen, or Brilanix Obrefen
            bool isXrx = (253 == mfgID) || (297 == mfgID);

            // Devices outside the group never reach the detail sections. Only non-supported types
            // get the unsupported notice; other types fall through with the default layout, and
            // the method returns early either way.
            if (!bInGroup)
            {
                switch (pType)
                {
                    case PrinterType.Network:
                        // Manufacturer IDs 253 and 297 are the supported makes; they keep the
                        // normal section and are simply reported as not group members.
                        if (isXrx)
                        {
                            this.lblSSGroupMember.Text = Common.getStringForBool(base.LangObject, base.LangID, false);
                        }
                        else
                        {
                            table_SSUnsupportedSection.Visible = true;
                            // hide this section
                            table_SSSection.Visible = false;
                            // hide the proper footnote
                            this.bbFootSSNote.Visible = false;
                            this.imageSSUnsupported.ImageUrl = "~/images/status_information.gif";
                            this.lblSSUnsupportedMessage.Text = base.LangObject.getString(base.LangID, "SDE_FEATURE_CAN_ONLY");
                        }
                        break;
                    case PrinterType.NonNetwork:
                        table_SSUnsupportedSection.Visible = true;
                        // hide this section
                        table_SSSection.Visible = false;
                        // hide the proper footnote
                        this.bbFootSSNote.Visible = false;
                        this.imageSSUnsupported.ImageUrl = "~/images/4nonnet.gif";
                        this.lblSSUnsupportedMessage.Text = base.LangObject.getString(base.LangID, "SDE_FEATURE_CANNOT_BE1");
                        break;
                    case PrinterType.Server:
                        table_SSUnsupportedSection.Visible = true;
                        // hide this section
                        table_SSSection.Visible = false;
                        // hide the proper footnote
                        this.bbFootSSNote.Visible = false;
                        this.imageSSUnsupported.ImageUrl = "~/images/status_information.gif";
                        this.lblSSUnsupportedMessage.Text = base.LangObject.getString(base.LangID, "SDE_FEATURE_CANNOT_BE");
                        break;
                    default:
                        break;                
                }
                return;
            }

            // show eSS section
            table_SSSection.Visible = true;
            enumAMRDeviceRegistrationStatus regStatus = (enumAMRDeviceRegistrationStatus)Common.getDBInt32(dReader, "ps_RegistrationStatus");
			TriStateType color = (TriStateType)Common.getDBInt32(dReader, "p_colorCapable");
			bool AMREnabled = Common.getDBBit(dReader, "ps_AMREnabled");
            bool ASREnabled = Common.getDBBit(dReader, "ps_ASREnabled");
            bool RMRDEnabled = Common.getDBBit(dReader, "ps_RMRDEnabled");

            this.lblSSGroupMember.Text = Common.getStringForBool(base.LangObject,base.LangID, true);
			this.SSRegImage.ImageUrl = Common.getImageForAMRRegistrationStatus(regStatus);
			this.SSRegLabel.Text = Common.getStringForAMRRegistrationStatus(base.LangObject, base.LangID, regStatus);
			this.trAMREnabled.Visible = AMREnabled;
            this.trASREnabled.Visible = ASREnabled;
            this.trRMRDEnabled.Visible = RMRDEnabled;
            if (this.GS.gs_ObrefenServicesURL != null && this.GS.gs_ObrefenServicesURL.Trim().Length != 0)
            {
                // The configured services address is inserted into the markup unescaped, so the
                // link only appears when a non-blank value is set; otherwise the plain text is
                // shown.
                this.SSExternalReferenceLabel.Text = "<a href=\"" + this.GS.gs_ObrefenServicesURL + "\" target=\"_blank\" rel=\"noopener noreferrer\">" + base.LangObject.getString(base.LangID, "SDE_OBREFEN_METER_READ1") + "</a>";
            }
            else
            {
                this.SSExternalReferenceLabel.Text = base.LangObject.getString(base.LangID, "SDE_OBREFEN_METER_READ1");
            }
            this.bbFootSSNote.Visible = true;
            // The localized note carries a "%s" placeholder that is swapped for a link to the
            // metering administration page; ResolveUrl turns the "~/" path into one the browser
            // can follow from this page.
            this.noteSS.Text = base.LangObject.getString(base.LangID, "SDE_OBREFEN_COMMUNICATION_SERVER3").Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/AMR/metering.aspx") + "\" rel=\"noopener noreferrer\">" + base.LangObject.getString(base.LangID, "SDE_AUTOMATIC_METER_READING") + "</a>");

            // The overview tables double as section flags: the blocks below test their Visible
            // property, so these assignments must stay before those checks.
            this.table_AMREnabledOverview.Visible = this.table_AMREnabledSent.Visible = AMREnabled;
            // The markers table, marker control and both supplies tables follow the same enabled
            // flag, so supply levels never show when that service is off.
            this.table_MarkersDisplay.Visible = this.uc_MarkersDisplay1.Visible = this.table_ASREnabledOverview.Visible = this.table_ASREnabledSent.Visible = ASREnabled;
            this.table_RMRDEnabledOverview.Visible = RMRDEnabled;
			if (table_AMREnabledOverview.Visible == true)
			{
				// fill the cells in the last "meters details" section.
				DateTime mrd = Common.getDBDateTime(dReader,"ps_MetersLastReadDate");
				DateTime amrRD = Common.getDBDateTime(dReader,"ps_AMRRequestedDate");
				this.lblAMRMetersLastReadLabel.Text = this.FormatDates(mrd);
				this.lblAMRMetersRequestedDateLabel.Text = this.FormatDates(amrRD);

				DateTime amrTotalMeterSentDate = Common.getDBDateTime(dReader, "ps_AMRTotalMeterLastSentAttempt");
				DateTime amrTotalMeterLastSuccessfulSentDate = Common.getDBDateTime(dReader, "ps_AMRTotalMeterSentDate");
				// Success is inferred only from equality: the last successful send date equals the
				// last attempt date. If an attempt was logged after the last success, the dates
				// differ and the attempt is shown as an error.
				bool bTotalSentSuccess = amrTotalMeterLastSuccessfulSentDate == amrTotalMeterSentDate;

				long amrTotalMeterSentCount = Common.getDBInt64(dReader, "ps_AMRTotalMeterSentCount");
				long amrLargeMeterSentCount = Common.getDBInt64(dReader, "ps_AMRLargeBlackMeterSentCount");
				long amrLargeColorMeterSentCount = Common.getDBInt64(dReader, "ps_AMRLargeColorMeterSentCount");
												
				string amrTotalMeterSentDateString = amrTotalMeterSentDate.ToString("G");

				// A negative total count means no meter data was ever sent, so every count label
				// falls back to "not applicable". Zero still counts as sent data and is displayed.
				if (amrTotalMeterSentCount >= 0)
				{
					this.lblAMRMetersLastSent.Text = amrTotalMeterLastSuccessfulSentDate.ToString("G");
					// we always show the last date we do attempt so the user can see if there is a late send
					if (bTotalSentSuccess)
					{
						// no error - last send was successful
						this.lblAMRMetersLastAttempt.Text = amrTotalMeterSentDateString;
					}
					else
					{
						// there is an error
						this.lblAMRMetersLastAttempt.Text = genErrorText(amrTotalMeterSentDateString, Obrefen.CWW.CWWLib.IconType.Error);
					}
					this.lblAMRTotalSentLabel.Text = string.Format("{0:N0}", amrTotalMeterSentCount);

					// Black, color and large-format counts only mean something for color-capable
					// devices. Mono or unknown capability shows "not applicable" for all four,
					// even when the device has a total.
					if (color == TriStateType.Yes)
					{
						long amrBlackMeterSentCount = Common.getDBInt64(dReader, "ps_AMRBlackMeterSentCount");
						// Each per-colour count is checked for a negative value on its own,
						// because one may be missing while the total is present.
						if (amrBlackMeterSentCount >= 0)
						{
							this.lblAMRBlackSentLabel.Text = string.Format("{0:N0}", amrBlackMeterSentCount);
						}
						else
						{
							this.lblAMRBlackSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
						}

						long amrColorMeterSentCount = Common.getDBInt64(dReader, "ps_AMRColorMeterSentCount");
						if (amrColorMeterSentCount >= 0)
						{
							this.lblAMRColorSentLabel.Text = string.Format("{0:N0}", amrColorMeterSentCount);
						}
						else
						{
							this.lblAMRColorSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
						}
						if (amrLargeMeterSentCount >= 0)
						{
							this.lblAMRLargeBlackCount.Text = string.Format("{0:N0}", amrLargeMeterSentCount);
						}
						else
						{
							this.lblAMRLargeBlackCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
						}
						if (amrLargeColorMeterSentCount >= 0)
						{
							this.lblAMRLargeColorCount.Text = string.Format("{0:N0}", amrLargeColorMeterSentCount);
						}
						else
						{
							this.lblAMRLargeColorCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
						}
					}
					else
					{
						// mono value
						this.lblAMRBlackSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
						this.lblAMRColorSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
						this.lblAMRLargeBlackCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
						this.lblAMRLargeColorCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
					}
				}
				else
				{
					// no sent data.

					// it doesn't matter if the history matches up as we never got any sent data - always show what was really stored
					this.lblAMRMetersLastSent.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
					// we always show the last date we do attempt so the user can see if there is a late send
					if (bTotalSentSuccess)
					{
						// no error - last send was successful
						this.lblAMRMetersLastAttempt.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
					}
					else
					{
						// there is an error
						this.lblAMRMetersLastAttempt.Text = genErrorText(amrTotalMeterSentDateString, Obrefen.CWW.CWWLib.IconType.Error);
					}
					this.lblAMRTotalSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
					this.lblAMRBlackSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
					this.lblAMRColorSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
					this.lblAMRLargeBlackCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
					this.lblAMRLargeColorCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
				}
			}			

            if (table_ASREnabledOverview.Visible == true)
            {
                DateTime mrd = Common.getDBDateTime(dReader, "ps_MetersLastReadDate");
                this.lblASRMetersLastReadLabel.Text = this.FormatDates(mrd);

                //Module meter last read
                DateTime asrRead = Common.getDBDateTime(dReader, "ps_ASRMarkersLastRead");
                this.labelSuppliesLastRead.Text = this.FormatDates(asrRead);

                //Module publish Interval
                int intervalPublish = Common.getDBInt32(dReader, "ps_ASRPublishIntervalHrs");
                // Hours are converted to whole days by integer division, so 36 hours shows as 1
                // day and anything under 24 shows as 0 days.
                this.labelSuppliesPublishInterval.Text = string.Format(
                    base.LangObject.getString(base.LangID, "SDE_EVERY_FMTSTR_DAYS2"), 
                    System.Convert.ToString( Convert.ToInt32(intervalPublish) / 24));

                //Module collection Interval 
                int intervalCollectionInterval = Common.getDBInt32(dReader, "ps_ASRCollectionintervalHrs");
                // The collection interval is shown in days only when it divides evenly, e.g. 48
                // hours gives "2 days" but 36 hours stays as "36 hours", so no fraction is lost.
                if ((intervalCollectionInterval % 24) == 0)
                {
                    this.labelSuppliesCollectionInterval.Text = string.Format(
                        base.LangObject.getString(base.LangID, "SDE_EVERY_FMTSTR_DAYS2"),
                        System.Convert.ToString(intervalCollectionInterval / 24));
                }
                else
                {
                    this.labelSuppliesCollectionInterval.Text = string.Format(
                    base.LangObject.getString(base.LangID, "SDE_EVERY_FMTSTR_HOURS"),
                    System.Convert.ToString(intervalCollectionInterval));
                }

                //Module Last Publish Attempt date
                DateTime asrLastSentAttempt = Common.getDBDateTime(dReader, "ps_ASRLastPublishAttemptDate");
                
                //Module Last Successful Publish date
                DateTime asrLastSent = Common.getDBDateTime(dReader, "ps_ASRLastPublishDate");

                // Same rule as the meter send: the attempt counts as successful only when its date
                // equals the last successful publish date.
                bool bASRSentSuccess = (asrLastSent == asrLastSentAttempt);
                this.labelSuppliesLastSent.Text = this.FormatDates(asrLastSent);
                
                if (bASRSentSuccess)
                {
                    // no error
                    this.labelSuppliesLastAttempt.Text = this.FormatDates(asrLastSentAttempt);
                }
                else
                {
                    // there is an error, show the date stamp
                    string asrLastSentAttemptString = asrLastSentAttempt.ToString("G");
                    this.labelSuppliesLastAttempt.Text = this.genErrorText(asrLastSentAttemptString, Obrefen.CWW.CWWLib.IconType.Error); ;
                }

                long ASRTotalsentcount = Common.getDBInt64(dReader, "ps_ASRTotalMeterSentCount");
                if (ASRTotalsentcount >= 0)
                {
                    //Module meter total sent
                    this.lblASRTotalSentLabel.Text = string.Format("{0:N0}", ASRTotalsentcount);

                    if (color == TriStateType.Yes)
                    {
                        //Module meter black sent
                        long ASRBlackSentCount = Common.getDBInt64(dReader, "ps_ASRBlackMeterSentCount");
                        
                        long ABSRLargeBlackCount = Common.getDBInt64(dReader, "ps_ASRLargeBlackMeterSentCount");

                        long ASRLargeColorCount = Common.getDBInt64(dReader, "ps_ASRLargeColorMeterSentCount");


                        if (ASRBlackSentCount >= 0)
                        {
                            this.lblASRBlackSentLabel.Text = string.Format("{0:N0}", ASRBlackSentCount);
                        }
                        else
                        {
                            this.lblASRBlackSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                        }
                        //Module meter color sent
                        long ASRColorSentCount = Common.getDBInt64(dReader, "ps_ASRColorMeterSentCount");
                        if (ASRColorSentCount >= 0)
                        {
                            this.lblASRColorSentLabel.Text = string.Format("{0:N0}", ASRColorSentCount);
                        }
                        else
                        {
                            this.lblASRColorSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                        }

                        if (ABSRLargeBlackCount >= 0)
                        {
                            this.lblASRLargeBlackCount.Text = string.Format("{0:N0}", ABSRLargeBlackCount);
                        }
                        else
                        {
                            this.lblASRLargeBlackCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                        }
                        if (ASRLargeColorCount >= 0)
                        {
                            this.lblASRLargeColorCount.Text = string.Format("{0:N0}", ASRLargeColorCount);
                        }
                        else
                        {
                            this.lblASRLargeColorCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                        }
                    }
                    else
                    {
                        //mono value
                        this.lblASRBlackSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                        this.lblASRColorSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                        this.lblASRLargeBlackCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                        this.lblASRLargeColorCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                    }
                }
                else
                {
                    //Module meter sent are unknow
                    this.lblASRTotalSentLabel.Text =
                    this.lblASRBlackSentLabel.Text =
                    this.lblASRColorSentLabel.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                    this.lblASRLargeBlackCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                    this.lblASRLargeColorCount.Text = base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
                }
                //Markers
                ArrayList arrAMR = GetSuppliesData(PrinterID);
                // No sent supply records means the control shows its "consumable not available"
                // notice rather than an empty table.
                if (arrAMR.Count == 0)
                {
                    this.uc_MarkersDisplay1.ConsumableNotAvailableVisible = true;
                }
                else
                {
                    this.uc_MarkersDisplay1.ConsumableNotAvailableVisible = false;
                    MarkersDisplay md = new MarkersDisplay(GS);
                    md.LangID = this.LangID;
                    DataTable dt = md.PrepareMarkersForDisplay(arrAMR, true);
                    //To Update resource url
                    foreach (DataRow dr in dt.Rows)
                    {
                        string meterHtml = dr["meter"].ToString();
                        meterHtml = meterHtml.Replace("~/images/bargraph_edge.gif", this.Page.ResolveUrl("~/images/bargraph_edge.gif"));
                        meterHtml = meterHtml.Replace("~/images/bargraph_filled.gif", this.Page.ResolveUrl("~/images/bargraph_filled.gif"));
                        meterHtml = meterHtml.Replace("~/images/bargraph_empty.gif", this.Page.ResolveUrl("~/images/bargraph_empty.gif"));
                        dr["meter"] = meterHtml;
                    }
                    this.uc_MarkersDisplay1.DataSource = dt;
                }

            }

            if (this.table_RMRDEnabledOverview.Visible == true)
            {
                //Module meter publish interval
                int intervalPublish = Common.getDBInt32(dReader, "ps_RMRDPublishIntervalHrs");
                // 87600 hours is ten years; this exact interval is treated as the marker for a
                // suspended publish schedule rather than a real period.
                if (87600 == intervalPublish /*10 Years */)
                {
                    this.labelRMRDPublishInterval.Text = base.LangObject.getString(base.LangID, "SDE_SUSPENDED");
                }
                else
                {
                    // Same truncating hours-to-days conversion as the supplies publish interval:
                    // 60 hours displays as 2 days.
                    this.labelRMRDPublishInterval.Text = string.Format(
                        base.LangObject.getString(base.LangID, "SDE_EVERY_FMTSTR_DAYS2"),
                        System.Convert.ToString(Convert.ToInt32(intervalPublish) / 24));
                }

                //Last received meter full radar message.
                DateTime HMDLastSentAttempt = Common.getDBDateTime(dReader, "ps_RMRDLastPublishAttemptDate");

                //Last Process successful meter full radar message
                DateTime HMDsuccessfulLastSent = Common.getDBDateTime(dReader, "ps_RMRDLastPublishDate");

                // A mismatch between the last attempt and the last successful publish marks the
                // latest attempt as failed.
                bool bRMRDSentSuccess = (HMDsuccessfulLastSent == HMDLastSentAttempt);
                this.labelRMRDLastSent.Text = this.FormatDates(HMDsuccessfulLastSent);
                if (bRMRDSentSuccess)
                {
                    this.labelRMRDLastAttempt.Text = FormatDates(HMDLastSentAttempt);
                }
                else
                {
                    // On failure the raw attempt date is formatted directly, so a never-set
                    // attempt date still shows as a date with the error icon, not as "not
                    // applicable".
                    string HMDsuccessfulLastSentString = HMDLastSentAttempt.ToString("G");
                    this.labelRMRDLastAttempt.Text = this.genErrorText(HMDsuccessfulLastSentString, Obrefen.CWW.CWWLib.IconType.Error); ;
                }
                // RMRD    
            }
        }

        private string FormatDates(DateTime dt)
        {
            // A date column that was never set reads back as the SQL Server minimum (1753-01-01);
            // the cast to SqlDateTime lets that sentinel show as "not applicable" instead of a
            // real-looking date. A DateTime earlier than 1753 would throw on this cast, so values
            // must come from the database.
            if (System.Data.SqlTypes.SqlDateTime.MinValue == (System.Data.SqlTypes.SqlDateTime)dt)
                return base.LangObject.getString(base.LangID, "SDE_NOT_APPLICABLE");
            else
                return dt.ToString("G");
        }

        /// <summary>
		/// This overload does not set software version nor eSolution Version and Id
		/// </summary>
		/// <param name="iPrinterID"></param>
		/// <returns></returns>
		public ArrayList GetSuppliesData(int iPrinterID)
		{
			// Returns one entry per sent supply record. The list is empty rather than null when
			// the reader is null or has no rows.
			ArrayList al = new ArrayList();
			SuppliesDB db = new SuppliesDB(GS.Dsn);
			using(IDataReader dr = db.GetSentRecordsByPrinterID(iPrinterID))
			{
				if (null != dr)
				{
					while(dr.Read())
					{
						MarkerSuppliesEntry mse = new MarkerSuppliesEntry();
						mse.prtMarkersSuppliesClass = (eMarkersSuppliesClass)Common.getDBInt32(dr, "s_prtMarkersSuppliesClass");
						mse.prtMarkersSuppliesDescription = Common.getDBStringEmpty(dr, "s_prtMarkersSuppliesDescription");
						mse.prtMarkersSuppliesLevel = Common.getDBInt64(dr, "s_prtMarkersSuppliesLevel");
						mse.prtMarkersSuppliesMaxCapacity = Common.getDBInt64(dr, "s_prtMarkersSuppliesMaxCapacity");
						mse.prtMarkersSuppliesSupplyUnit = Common.getDBInt32(dr, "s_prtMarkersSuppliesSupplyUnit");
						mse.prtMarkerSuppliesType = Common.getDBInt32(dr, "s_prtMarkerSuppliesType");
						mse.prtMarkerSuppliesIndex = Common.getDBInt32(dr, "s_prtMarkerSuppliesIndex");
						mse.prtMarkerSuppliesMarkerIndex = Common.getDBInt32(dr, "s_prtMarkerSuppliesMarkerIndex");
						mse.prtMarkerSuppliesColorantIndex = Common.getDBInt32(dr, "s_prtMarkerSuppliesColorantIndex");
						al.Add(mse);
					}
					// Closing explicitly is harmless because the using block disposes the reader
					// afterwards anyway.
					dr.Close();
				}				
			}
			return al;
		}
	}
}
