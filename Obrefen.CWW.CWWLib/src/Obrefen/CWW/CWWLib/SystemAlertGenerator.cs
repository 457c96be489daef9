/*
 * Turns system health flags into notifications only when they change. Monitoring code sets the
 * boolean properties on the single shared instance. SendSystemAlert then packs them into a bit
 * mask, compares it with the mask from the previous call, and for each enabled notification
 * profile queues popups and sends an email describing the difference. The previous mask is kept in
 * _CurrentStatusMask, so the first call after start-up treats every set flag as new. Mask updates
 * run under a static lock, which is also taken when creating the instance.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    public class SystemAlertGenerator : MarshalByRefObject
    {
        /// <summary>
        /// Each value is a single bit, so the conditions combine in one int mask and can be tested
        /// independently with &amp;.
        /// </summary>
        public enum SystemStatusID
        {
            //Do never change any of the numbers in the list below.
            //If numbering has to be changed then all the code that uses some or all of the numbers below
            //need to be recompiled.
            XSMCommFailed = 1,
            EmailCommFailed = 2,
            GenericCommFailure = 4,
            DiscoDBSizeExceeded = 16,
            XSMRegistrationStatusChanged = 32,
            MaxPprinterLimitReached = 64
        }

        /// <summary>
        /// One queued popup: the localized text and the icon shown with it.
        /// </summary>
        public struct PopupMessage
        {
            public string message;
            public AlertThreshold.IconFlag icnFlg;

            public PopupMessage(string msg, AlertThreshold.IconFlag iconFlag)
            {
                message = msg;
                icnFlg = iconFlag;
            }
        }

        private GlobalSettings GS = null;

        /// <summary>
        /// Mask as of the last SendSystemAlert call. It starts empty, so no condition counts as
        /// active before the first call.
        /// </summary>
        int _CurrentStatusMask = 0x0000;

        bool _XSMCommFailed = false;
        bool _EmailCommFailed = false;
        bool _GenericCommFailure = false;
        bool _DiscoDBSizeExceeded = false;
        bool _XSMRegistrationStatusChanged = false;
        bool _MaxPprinterLimitReached = false;

        static object _lock = new object();

        private SystemAlertGenerator(GlobalSettings gs)
        {
            GS = gs;
        }

        /// <summary>
        /// Shared instance, built on first request with the GlobalSettings singleton.
        /// </summary>
        static SystemAlertGenerator _ObjGenerator = null;
        public static SystemAlertGenerator GetInstance()
        {
            if (null == _ObjGenerator)
            {
                lock (_lock)
                {
                    _ObjGenerator = new SystemAlertGenerator(GlobalSettings.getInstance());
                }
            }
            return _ObjGenerator;
        }

        public bool XSMCommFailed
        {
            set
            {
                _XSMCommFailed = value;
            }
            get
            {
                return _XSMCommFailed;
            }
        }

        /// <summary>
        /// Backs the XSMRegistrationStatusChanged bit. True sets the bit, and the notifications
        /// treat true as registered and false as not registered.
        /// </summary>
        public bool XSMRegistrationSuccessful
        {
            set
            {
                _XSMRegistrationStatusChanged = value;
            }
            get
            {
                return _XSMRegistrationStatusChanged;
            }
        }

        //Should be set to true by a monitor process in case it is unable to connect to the SMTP server.
        //Each time we attempt to connect to the server we should reset this to false.
        public bool EmailCommFailed
        {
            set
            {
                _EmailCommFailed = value;
            }
            get
            {
                return _EmailCommFailed;
            }
        }

        public bool GeneralCommunicationFailed
        {
            set
            {
                _GenericCommFailure = value;
            }
            get
            {
                return _GenericCommFailure;
            }
        }

        public bool DiscoDBSizeExceeded
        {
            set
            {
                _DiscoDBSizeExceeded = value;
            }
            get
            {
                return _DiscoDBSizeExceeded;
            }
        }

        public bool MaxPprinterLimitReached
        {
            set
            {
                _MaxPprinterLimitReached = value;
            }
            get
            {
                return _MaxPprinterLimitReached;
            }
        }

        /// <summary>
        /// Returns true when at least one bit differs from the previous call, after notifying every
        /// enabled profile. Returns false and sends nothing when the flags match the last call.
        /// Example: the previous mask is 1 (XSM failed); now XSM is restored but email fails, so
        /// the new mask is 2. The changed bits are 1 ^ 2 = 3, and both the restore and the email
        /// failure are reported.
        /// </summary>
        public bool SendSystemAlert()
        {
            bool ret = false;
            lock (_lock)
            {
                int NewStatusMask;

                // Every defined bit is set or cleared from its flag below, so the result depends
                // only on the current flags.
                NewStatusMask = 0x0000;
                if (XSMCommFailed)
                    NewStatusMask = _CurrentStatusMask | ((int)SystemStatusID.XSMCommFailed);
                else
                    NewStatusMask = _CurrentStatusMask & ~((int)SystemStatusID.XSMCommFailed);

                if (_EmailCommFailed)
                    NewStatusMask = NewStatusMask | ((int)SystemStatusID.EmailCommFailed);
                else
                    NewStatusMask = NewStatusMask & ~((int)SystemStatusID.EmailCommFailed);

                if (_GenericCommFailure)
                    NewStatusMask = NewStatusMask | ((int)SystemStatusID.GenericCommFailure);
                else
                    NewStatusMask = NewStatusMask & ~((int)SystemStatusID.GenericCommFailure);

                if (_DiscoDBSizeExceeded)
                    NewStatusMask = NewStatusMask | ((int)SystemStatusID.DiscoDBSizeExceeded);
                else
                    NewStatusMask = NewStatusMask & ~((int)SystemStatusID.DiscoDBSizeExceeded);

                if (_XSMRegistrationStatusChanged)
                    NewStatusMask = NewStatusMask | ((int)SystemStatusID.XSMRegistrationStatusChanged);
                else
                    NewStatusMask = NewStatusMask & ~((int)SystemStatusID.XSMRegistrationStatusChanged);
                
                if (_MaxPprinterLimitReached)
                    NewStatusMask = NewStatusMask | ((int)SystemStatusID.MaxPprinterLimitReached);
                else
                    NewStatusMask = NewStatusMask & ~((int)SystemStatusID.MaxPprinterLimitReached);

                // XOR keeps exactly the bits that flipped in either direction, so recoveries are
                // reported as well as new failures.
                int ChangedStatusMaskBits = NewStatusMask ^ _CurrentStatusMask;

                // All defined bits are positive and below the sign bit, so greater than zero means
                // any change.
                if (ChangedStatusMaskBits > 0)
                {
                    List<SystemNotifyProfile> profiles = GetProfilesList();
                    foreach (SystemNotifyProfile profile in profiles)
                    {
                        // Disabled profiles get nothing. Popups are queued once per enabled
                        // profile that allows them, so two such profiles queue the same popups
                        // twice.
                        if (profile.ProfileEnabled)
                        {
                            if (profile.PopupsEnabled)
                                ShowPopupMessage(ChangedStatusMaskBits);
                            if (profile.EmailEnabled)
                                // send an email
                                SendEmail(profile.EmailAddress, ChangedStatusMaskBits);
                        }
                    }
                    ret = true;
                }

                // Stored even when nothing changed, so the same state is not reported again on the
                // next call.
                _CurrentStatusMask = NewStatusMask;
            }
            return ret;
        }

        /// <summary>
        /// Reads every profile into a list and closes the reader before the caller starts sending.
        /// </summary>
        private List<SystemNotifyProfile> GetProfilesList()
        {
            List<SystemNotifyProfile> profilesList = new List<SystemNotifyProfile>();
            SystemNotifyProfilesDB snpDB = new SystemNotifyProfilesDB(GS.Dsn);
            using (System.Data.IDataReader reader = snpDB.GetAll())
            {
                while (reader.Read())
                {
                    profilesList.Add(new SystemNotifyProfile(reader));
                }
            }
            return profilesList;
        }

        /// <summary>
        /// Queues one popup per changed bit handled here: an error icon when the condition is now
        /// active, an info icon when it has cleared. Titles come from SDE_APPLICATION_STATUS,
        /// numbered 1, 2, 3 in queue order. Returns false when no handled bit changed.
        /// </summary>
        private bool ShowPopupMessage(int ChangedStatusMaskBits)
        {
            bool ret = false;
            string langID = GS.gs_EmailAlertLangID;
            LanguageDictionary LangObject = LanguageDictionary.getInstance(GS);
            PopupQueueDB popupQueDB = new PopupQueueDB(GS.Dsn);
            List<PopupMessage> msg = new List<PopupMessage>();

            if ((ChangedStatusMaskBits & ((int)SystemStatusID.XSMCommFailed)) > 0)
            {
                if (_XSMCommFailed)
                    msg.Add(new PopupMessage(LangObject.getString(langID, "SDE_UNABLE_COMMUNICATE_OBREFEN"), AlertThreshold.IconFlag.Error));
                else
                    msg.Add(new PopupMessage(LangObject.getString(langID, "SDE_COMMUNICATION_OBREFEN_SERVICES"), AlertThreshold.IconFlag.Info));
            }

            if ((ChangedStatusMaskBits & ((int)SystemStatusID.EmailCommFailed)) > 0)
            {
                // The email texts take one format argument, filled here with an empty string.
                if (_EmailCommFailed)
                    msg.Add(new PopupMessage(string.Format(LangObject.getString(langID, "SDE_UNABLE_COMMUNICATE_EMAIL"), string.Empty), AlertThreshold.IconFlag.Error));
                else
                    msg.Add(new PopupMessage(string.Format(LangObject.getString(langID, "SDE_COMMUNICATION_EMAIL_SERVER"), string.Empty), AlertThreshold.IconFlag.Info));
            }

            if ((ChangedStatusMaskBits & ((int)SystemStatusID.GenericCommFailure)) > 0)
            {
                if (_GenericCommFailure)
                    msg.Add(new PopupMessage(LangObject.getString(langID, "SDE_UNABLE_COMMUNICATE_LOCAL"), AlertThreshold.IconFlag.Error));
                else
                    msg.Add(new PopupMessage(LangObject.getString(langID, "SDE_RESTORED_COMMUNICATION_LOCAL"), AlertThreshold.IconFlag.Info));
            }

            // Unlike the other bits, a true flag gives the info message here, since true means
            // registered.
            if ((ChangedStatusMaskBits & ((int)SystemStatusID.XSMRegistrationStatusChanged)) > 0)
            {
                if (XSMRegistrationSuccessful)
                    msg.Add(new PopupMessage(LangObject.getString(langID, "SDE_APPLICATION_REGISTERED_SUCCESSFULLY"), AlertThreshold.IconFlag.Info));
                else
                    msg.Add(new PopupMessage(LangObject.getString(langID, "SDE_APPLICATION_NOT_REGISTERED"), AlertThreshold.IconFlag.Error));
            }

            if ((ChangedStatusMaskBits & ((int)SystemStatusID.DiscoDBSizeExceeded)) > 0)
            {
                // The current discovery database size, measured from GS.DiscoDsn, is inserted into
                // the message.
                if (_DiscoDBSizeExceeded)
                    msg.Add(new PopupMessage(
                        string.Format(
                            LangObject.getString(langID, "SDE_CURRENT_APPLICATION_DISCOVERY"),
                            CaldaNex.Process.ProcessStatus.CalcDBFileSize(GS.DiscoDsn)),
                        AlertThreshold.IconFlag.Error));
                else
                    msg.Add(new PopupMessage(LangObject.getString(langID, "SDE_APPLICATION_DATABASE_SIZE"), AlertThreshold.IconFlag.Info));
            }

            int count = 0;
            if (msg.Count > 0)
            {
                foreach (PopupMessage pmsg in msg)
                    popupQueDB.QueueMessage(
                        string.Format(GS.LangObject.getString(GS.gs_EmailAlertLangID, "SDE_APPLICATION_STATUS"), ++count),
                        pmsg.message,
                        (int)(pmsg.icnFlg), // alertIcon
                        (int)PopupMessagePriority.Medium); // alertPriority

                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Builds the email differently from the popups: a condition that is still active is listed
        /// on every call that sends, while a recovery is listed only when its bit changed.
        /// Registration success is likewise repeated whenever the flag is true. Returns false
        /// without sending when no text was collected.
        /// </summary>
        private bool SendEmail(string emailAddressToSend, int ChangedStatusMaskBits)
        {
            LanguageDictionary LangObject = LanguageDictionary.getInstance(GS);
            EmailAlerts emailAlert = new EmailAlerts(GS);
            string langID = GS.gs_EmailAlertLangID;
            List<string> msg = new List<string>();

            if (_XSMCommFailed)
                msg.Add(LangObject.getString(langID, "SDE_UNABLE_COMMUNICATE_OBREFEN"));
            else
            {
                if ((ChangedStatusMaskBits & ((int)SystemStatusID.XSMCommFailed)) > 0)
                    msg.Add(LangObject.getString(langID, "SDE_COMMUNICATION_OBREFEN_SERVICES"));
            }

            if (_EmailCommFailed)
                msg.Add(string.Format(LangObject.getString(langID, "SDE_UNABLE_COMMUNICATE_EMAIL"), string.Empty));
            else
            {
                if ((ChangedStatusMaskBits & ((int)SystemStatusID.EmailCommFailed)) > 0)
                    msg.Add(string.Format(LangObject.getString(langID, "SDE_COMMUNICATION_EMAIL_SERVER"), string.Empty));
            }

            if (XSMRegistrationSuccessful)
                msg.Add(LangObject.getString(langID, "SDE_APPLICATION_REGISTERED_SUCCESSFULLY"));
            else
            {
                if ((ChangedStatusMaskBits & ((int)SystemStatusID.XSMRegistrationStatusChanged)) > 0)
                    msg.Add(LangObject.getString(langID, "SDE_APPLICATION_NOT_REGISTERED"));
            }

            if (_DiscoDBSizeExceeded)
                msg.Add(
                    string.Format(
                        LangObject.getString(langID, "SDE_CURRENT_APPLICATION_DISCOVERY"),
                        CaldaNex.Process.ProcessStatus.CalcDBFileSize(GS.DiscoDsn)));
            else
            {
                if ((ChangedStatusMaskBits & ((int)SystemStatusID.DiscoDBSizeExceeded)) > 0)
                    msg.Add(LangObject.getString(langID, "SDE_APPLICATION_DATABASE_SIZE"));
            }
            // 0 also serves as the fallback when reading the limit throws one of the listed
            // exceptions.
            int maxPrinters = 0;
            try
            {
                maxPrinters = GS.gs_maxPrinters;
            }
            catch (Exception ex) when (ex is System.Data.SqlClient.SqlException || ex is ArgumentException ||
                                        ex is ArgumentNullException || ex is InvalidOperationException ||
                                        ex is NullReferenceException || ex is ArgumentOutOfRangeException)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            // -1 passes through unchanged; any other value outside 1..2500 becomes 1000. So 0, a
            // failed read and 3000 all report 1000, while 750 stays 750.
            if (maxPrinters != -1 && (maxPrinters <= 0 || maxPrinters > 2500))
                maxPrinters = 1000;

            if (_MaxPprinterLimitReached)
                msg.Add(string.Format(LangObject.getString(langID, "SDE_MORE_THAN_500"), maxPrinters));

            if (msg.Count > 0)
            {
                //write down the messages
                string strMessage = "";
                // Joins the texts with commas and no spaces: three texts give "a,b,c".
                for (int i = 0; i < msg.Count; i++)
                {
                    if (i < msg.Count - 1)
                        strMessage += msg[i] + ",";
                    else
                        strMessage += msg[i];
                }

                emailAlert.SendSystemStatus(emailAddressToSend, DateTime.Now, GS.gs_EmailAlertLangID,
                    strMessage);

                return true;
            }
            else
                return false;
        }
    }
}
