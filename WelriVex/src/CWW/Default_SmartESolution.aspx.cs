using System;
using System.Text;
using System.Data;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;

// Widgets
using Obrefen.Gardetra;
using Obrefen.Gardetra.WidgetsServerControls;

using System.Web.UI;


using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using System.Web.UI.WebControls;

namespace Obrefen.CWW
{
    public partial class SmartESolutions : CWWConfigSetBaseCtrl
    {
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
            // The test value "0" together with the dependent child links the remote software
            // download item to the enrolled item.
            _DdEnrolled.ControlTestValue = "0";
            _DdEnrolled.DependChildCtrls.Add(_DdRemoteSoftwareDownload);
            // The hour, minute and AM/PM inputs inside this table are presented as a single item.
            _DailyTransmitionTime.AddCtrlToCustomControl(_tblDailyTransmitionTime);
            // The values "1" and "2" are the AM/PM codes that convertToSeconds and
            // convertFromSeconds expect.
            _DdAmPm.AddItem(new System.Web.UI.WebControls.ListItem("SDE_AM", "1"),true);
            _DdAmPm.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PM","2"),true);
		}

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            
        }
        /// <summary>
        /// 设置待显示内容
        /// </summary>
        public override void SetValues()
        {
			// 判断设定模板类是否已经设定.
			if (SmartConfigSet != null)
			{
                Obrefen.CWW.CWWLib.ConfigurationSet.Default.SmartESolutions smart = SmartConfigSet.SmartDefault.SmartESolutions;

                _DdEnrolled.IsEnabled = smart.EnrolledEnabled;
                _DdEnrolled.BoolValue = smart.EnrolledValue;
                _DdRemoteSoftwareDownload.IsEnabled = smart.RemoteSoftwareDownloadEnabled;
                _DdRemoteSoftwareDownload.BoolValue = smart.RemoteSoftwareDownloadValue;
                _DdRemoteNVMWrite.IsEnabled = smart.RemoteNVMWriteEnabled;
                _DdRemoteNVMWrite.BoolValue = smart.RemoteNVMWriteValue;
                _DdRemoteFeatureActivation.IsEnabled = smart.RemoteFeatureActivationEnabled;
                _DdRemoteFeatureActivation.BoolValue = smart.RemoteFeatureActivationValue;
                _DailyTransmitionTime.IsEnabled = smart.DailyTransmissionTimeEnabled;
                _DdAutoSendDiagnosticInfo.IsEnabled = smart.AutoSendDiagnosticInfoEnabled;
                _DdAutoSendDiagnosticInfo.BoolValue = smart.AutoSendDiagnosticInfoValue;                

                string Hour = "";
                string Minute = "";
                string AMPM = "";

                // The decoded parts must be put into the controls before the summary below reads
                // them.
                convertFromSeconds(smart.DailyTransmissionTimeValue, ref Hour, ref Minute, ref AMPM);
                _TxtTransmitionHour.Value = Hour;
                _TxtTransmitionMinute.Value = Minute;
                _DdAmPm.Value = AMPM;


				AddToSummaryCollection(_DdEnrolled, true);
                AddToSummaryCollection(_DdRemoteSoftwareDownload, true);
                AddToSummaryCollection(_DdRemoteNVMWrite, true);
                AddToSummaryCollection(_DdRemoteFeatureActivation, true);
                AddToSummaryCollection(_DdAutoSendDiagnosticInfo, true);
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    // In edit mode a "-1" placeholder is shown as 1:00 instead.
                    _TxtTransmitionHour.Value = (_TxtTransmitionHour.Value == "-1") ? "1"  : _TxtTransmitionHour.Value;
                    _TxtTransmitionMinute.Value = (_TxtTransmitionMinute.Value == "-1") ? "00" : _TxtTransmitionMinute.Value;
                }
                // The summary text is built from the hour and minute boxes plus the AM/PM item's
                // text, so the boxes have to be filled first.
                AddToSummaryCollection(_DailyTransmitionTime, true, Common.GetString(_TxtTransmitionHour.Value) + ":" + Common.GetString(_TxtTransmitionMinute.Value) + " " + Common.GetString(_DdAmPm.DdValue.SelectedItem.Text), _DailyTransmitionTime, "");

                AddToSummaryCollection(_TxtTransmitionHour, true);
                AddToSummaryCollection(_TxtTransmitionMinute, true);
                AddToSummaryCollection(_DdAmPm, true);
			}

			base.SetValues();
		}
        /// <summary>
        /// 获取用户输入值
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdEnrolled, false);
            AddToSummaryCollection(_DdRemoteSoftwareDownload, false);
            AddToSummaryCollection(_DdRemoteNVMWrite, false);
            AddToSummaryCollection(_DdRemoteFeatureActivation, false);
            AddToSummaryCollection(_DdAutoSendDiagnosticInfo, false);
            if (ModeType == ModeType.ConfigSetEdit)
            {
                // The same defaults are applied here, so what is saved matches what edit mode
                // showed.
                _TxtTransmitionHour.Value = (_TxtTransmitionHour.Value == "-1") ? "1" : _TxtTransmitionHour.Value;
                _TxtTransmitionMinute.Value = (_TxtTransmitionMinute.Value == "-1") ? "00" : _TxtTransmitionMinute.Value;
            }
            AddToSummaryCollection(_DailyTransmitionTime, false, Common.GetString(_TxtTransmitionHour.Value) + ":" + Common.GetString(_TxtTransmitionMinute.Value) + " " + Common.GetString(_DdAmPm.DdValue.SelectedItem.Text), _DailyTransmitionTime, "");
            AddToSummaryCollection(_TxtTransmitionHour, false);
            AddToSummaryCollection(_TxtTransmitionMinute,false);
            AddToSummaryCollection(_DdAmPm, false);

            // 判断设定模板类是否已经设定.
            if (SmartConfigSet != null)
            {
                SmartConfigSet.SmartDefault.SmartESolutions.EnrolledEnabled = _DdEnrolled.IsEnabled;
                SmartConfigSet.SmartDefault.SmartESolutions.EnrolledValue = _DdEnrolled.BoolValue;
                SmartConfigSet.SmartDefault.SmartESolutions.RemoteSoftwareDownloadEnabled = _DdRemoteSoftwareDownload.IsEnabled;
                SmartConfigSet.SmartDefault.SmartESolutions.RemoteSoftwareDownloadValue = _DdRemoteSoftwareDownload.BoolValue;
                SmartConfigSet.SmartDefault.SmartESolutions.RemoteNVMWriteEnabled = _DdRemoteNVMWrite.IsEnabled;
                SmartConfigSet.SmartDefault.SmartESolutions.RemoteNVMWriteValue = _DdRemoteNVMWrite.BoolValue;
                SmartConfigSet.SmartDefault.SmartESolutions.RemoteFeatureActivationEnabled = _DdRemoteFeatureActivation.IsEnabled;
                SmartConfigSet.SmartDefault.SmartESolutions.RemoteFeatureActivationValue = _DdRemoteFeatureActivation.BoolValue;
                SmartConfigSet.SmartDefault.SmartESolutions.AutoSendDiagnosticInfoEnabled = _DdAutoSendDiagnosticInfo.IsEnabled;
                SmartConfigSet.SmartDefault.SmartESolutions.AutoSendDiagnosticInfoValue = _DdAutoSendDiagnosticInfo.BoolValue;
                SmartConfigSet.SmartDefault.SmartESolutions.DailyTransmissionTimeEnabled = _DailyTransmitionTime.IsEnabled;
                // The value sent is "1" for AM or "2" for PM, which are the item values added in
                // OnInit.
                SmartConfigSet.SmartDefault.SmartESolutions.DailyTransmissionTimeValue = convertToSeconds(_TxtTransmitionHour.Value,_TxtTransmitionMinute.Value,_DdAmPm.DdValue.SelectedValue);
                
            }
            base.GetValues();
        }


        /// <summary>
        /// Converts the 12-hour hour, the minute and the AM/PM value ("1" or "2") into the 1HHMM
        /// integer that convertFromSeconds reads back. Input that is not numeric or is too large
        /// returns -1.
        /// </summary>
        private int convertToSeconds(string Hours,string Minutes,string AMPM)
        {
            int ret = 0;
            try
            {
                // 12 AM is hour 00 in 24-hour form, so 12:15 AM gives 10015.
                if (AMPM == "1" && Hours.Equals("12"))
                {
                    Hours = "00";
                }
                // PM hours 1–11 add 12, so 3 PM becomes 15. 12 PM stays 12.
                if (AMPM == "2" && !Hours.Equals("12"))
                {
                    int h = Convert.ToInt32(Hours) + 12;
                    Hours = h.ToString();
                }
                // Both parts are padded to two digits so the hour always sits at digits 1–2 of the
                // number. An hour given as "7" would otherwise shift the minute digits.
                Hours = Hours.PadLeft(2, '0');
                Minutes = Minutes.PadLeft(2, '0');
                // The result is not a count of seconds: it is the digits "1" + HH + MM read as a
                // number, with HH in 24-hour form. For example, 2:05 PM becomes 11405 and 12:30 AM
                // becomes 10030. The leading "1" keeps the zero of hours 00–09 when the string is
                // turned into an int.
                ret = Convert.ToInt32("1" + Hours + Minutes);
            }
            catch (FormatException)
            {
                // -1 is the same value that convertFromSeconds treats as "no time stored".
                ret = -1;
            }
            catch (OverflowException)
            {
                ret = -1;
            }
            return ret;
        }
        /// <summary>
        /// Reverses convertToSeconds. The Minutes argument is the 1HHMM integer, not a minute
        /// count. For example, 11405 gives Hour "2", Minute "05" and AMPM "2".
        /// </summary>
        private void convertFromSeconds(int Minutes,ref string Hour, ref string Minute, ref string AMPM)
        {
            try
            {
                if (Minutes != -1)
                {
                    // Digit 0 is the "1" prefix, so the hour is the two digits that follow it.
                    Hour = Minutes.ToString().Substring(1, 2);
                    AMPM = "1";
                    if (Convert.ToInt32(Hour) >= 12)
                    {
                        // Hours 13–23 lose 12 and become PM. Hour 12 keeps its value and is also
                        // marked PM.
                        Hour = (Hour == "12") ? "12" : (Convert.ToInt32(Hour) - 12).ToString();
                        AMPM = "2";
                    }
                    // Hour 00 is shown as 12 AM.
                    Hour = (Hour == "00") ? "12" : Hour;
                    // The leading zero is dropped for display, so "07" becomes "7". Minutes keep
                    // two digits.
                    Hour = (Hour.Substring(0, 1) == "0") ? Hour.Substring(1) : Hour;
                    Minute = Minutes.ToString().Substring(3);
                }
                else
                {
                    // -1 means no time is stored, so the form shows 12:00 AM.
                    Hour = "12";
                    Minute = "00";
                    AMPM = "1";
                }
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
        }



	}
}
