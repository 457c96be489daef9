/*
 * Stages printer default settings on the caller's PrinterDefaultService, then either pushes them
 * to the device or checks the device against them, and returns ConfigSetResults. Most public
 * methods handle one settings group. For each setting whose Enabled flag is set, they assign the
 * value, usually only when the property is writable or bConfigset forces it, and flag the
 * sub-service they touched. They finish with CheckCompliance when bCompCheck is true and Apply
 * otherwise. Some groups also read or save a database printer row. DST and time-zone results are
 * merged with the NTP result, and expiring console messages go through a scheduled task.
 */
using System;
using System.Configuration;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;
using Printer2 = Obrefen.DeviceManagement.Data.Devices.Printer2;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    using PrinterDefaults = Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;
    using TRiState = Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TRiState;
    using EnergySaverModeType = Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnergySaverModeType;
    /// <summary>
    /// Utility class for Printer Defaults feature.
    /// </summary>
    public class PrinterDefaultManager
    {

        /// <summary>
        /// Created once for the class and read only by FrontPanelUpdateDevice, which takes its Dsn
        /// to open DeviceDB. FrontPanelApply declares a local also named GS from
        /// GlobalSettings.getInstance, and that local hides this field inside that method.
        /// </summary>
        private static GlobalSettings GS = new GlobalSettings ();

        #region public methods
        /// <summary>
        /// Expects the "(GMT+hh:mm)" or "(GMT-hh:mm)" layout, with the sign at index 4, hours at
        /// 5-6 and minutes at 8-9. If index 4 holds any other character, both ref values are left
        /// exactly as the caller passed them. Callers should therefore set defaults before the
        /// call.
        /// </summary>
        public static void ParseTimeZoneGMTOffset( string strGMTOffset, ref int iHours, ref int iMinutes )
        {
            // Time zone format will be (GMT(-/+)hh:mm)
            // hh:mm will be (00:00..23:59) 
            //
            if( strGMTOffset.Length >= 4)
            {
                // For a positive offset both parts come out non-negative. For example,
                // "(GMT+05:30)" gives hours 5 and minutes 30.
                if (strGMTOffset [ 4 ] == '+')
                {
                    // Hours come from the two characters after the sign and minutes from indices
                    // 8-9, so the colon at index 7 is skipped without being checked. A string that
                    // passes the sign test but is shorter than ten characters makes Substring
                    // throw ArgumentOutOfRangeException. Non-digit characters make int.Parse throw
                    // FormatException. Neither is caught here, so both reach the caller, and a
                    // null string fails earlier at the Length test.
                    iHours     =  int.Parse( strGMTOffset.Substring(5, 2 ) ); 
                    iMinutes  =  int.Parse( strGMTOffset.Substring(8, 2 ) ); 
                    
                }
                //If the GMT offset is in the format "(GMT-hh:mm)"
                else if ( strGMTOffset [ 4 ] == '-')
                {
                    // The substring starts at the sign, so int.Parse yields a negative hour
                    // directly. For example, "(GMT-05:30)" parses "-05" as -5.
                    iHours     =  int.Parse( strGMTOffset.Substring(4, 3 ) ); 
                    // The minutes get the same sign as the hours, so both parts can be added to
                    // shift a time. For example, "(GMT-05:30)" gives -5 hours and -30 minutes.
                    iMinutes  =  int.Parse( "-"+ strGMTOffset.Substring(8, 2 )); 
                }
            }
        }
        #endregion

        #region Time

        /// <summary>
        /// Pushes or checks the date format, time format, time source, NTP hosts, DST and time zone
        /// settings. When bCompCheck is true it only checks compliance; otherwise it applies the
        /// settings and then writes DST and time zone to the printer row. bConfigset lets values be
        /// set even when the device reports them read-only or unsupported.
        /// </summary>
        public static ConfigSetResults TimeUpdateDevice(Time time, int printerID, ref PrinterDefaultService printerDefaultService, bool bConfigset, bool bCompCheck)
        {
            // Results arrive in this order: the date/time format result, then (when
            // SyncTimeZoneEnabled is set) the grouped service result followed by the DST and zone
            // results. The list is returned even if a caught exception stopped the work partway.
            ConfigSetResults finalResults  = new ConfigSetResults();
            // Stays null unless both SyncTimeZoneEnabled and DSTOnEnabled are set.
            // AddAppliedResults and AddComplianceResults both receive it even when it is null.
            ConfigSetResult         dtsResult     = null;
            // Follows the same rule as dtsResult, but is gated by DeviceTimeZoneIDEnabled instead
            // of DSTOnEnabled.
            ConfigSetResult         timeZoneResult= null;
            // DST and time zone are compared against this database row rather than read back from
            // the device. The row is only updated on the apply path.
            Printer2                printer = new Printer2(printerID);

            // Unlike the time-source settings below, no read-only or supported check guards the
            // date and time format values, so they are staged whenever they are enabled.
            if (time.DateFormatEnabled)
            {
                // The integer is cast straight to DateFormatMode. A C# enum cast never throws, so
                // an unknown number is staged as that raw value and is passed on to the service
                // unchanged.
                printerDefaultService.DateTimeFormatService.DateFormattingMode = (DateFormatMode)time.DateFormatValue;
            }
            if (time.TimeFormatEnabled)
            {
                // TimeFormatValue is the 24-hour flag itself. True stages 24-hour time on the same
                // DateTimeFormatService that holds the date format.
                printerDefaultService.DateTimeFormatService.Is24HrTimeFormatEnabled = time.TimeFormatValue;
            }

            // Date and time format share one service, so enabling either one produces a single
            // result for both.
            if (time.DateFormatEnabled || time.TimeFormatEnabled)
            {
                // This format result is produced on its own, before any time-source values are
                // staged on TimeService. The later grouped call runs on the whole
                // printerDefaultService and is a separate call.
                if (bCompCheck)
                    finalResults.Add(printerDefaultService.DateTimeFormatService.CheckCompliance());
                else
                    finalResults.Add(printerDefaultService.DateTimeFormatService.Apply());
            }

            // The DST and time zone results are built here, before anything is applied, from the
            // database values. They are merged into the final results after the main Apply or
            // CheckCompliance call.
            if (time.SyncTimeZoneEnabled)
            {
                // A negative stored DST value is clamped to 0 before the bool conversion, so only
                // positive values count as DST on.
                if (time.DSTOnEnabled)
                    dtsResult = GetDtsResult(Convert.ToBoolean(printer.p2_DayLightSavingsValue <= 0 ? 0 : printer.p2_DayLightSavingsValue), time.DSTOn);

                // The stored zone is the p2_DevUNCOffsetEnum column, compared with the requested
                // DeviceTimeZoneID. For example, 12 stored against 12 requested gives CompareTo
                // zero, so the result keeps its constructor status.
                if (time.DeviceTimeZoneIDEnabled)
                    timeZoneResult = GetTimeZoneResult(printer.p2_DevUNCOffsetEnum, time.DeviceTimeZoneID);
                // This object is never read later in the method.
                CWWLib.PrinterDefaults PrinterDefaults = new CWWLib.PrinterDefaults(new GlobalSettings());

              // A SyncTimeZoneValue of 1 is cast straight to TimeSource, so the numeric values
              // must stay aligned with that enum. The source is only set when the device supports
              // NTP, or when bConfigset forces it.
              if (time.SyncTimeZoneValue == 1 && time.SyncTimeZoneEnabled && (printerDefaultService.TimeService.IsNtpSupported || bConfigset))
                    printerDefaultService.TimeService.TimeSource = (TimeSource)time.SyncTimeZoneValue;

                // The device date-time is only computed when the device clock is writable, or when
                // bConfigset forces it. If DST was not requested, it is treated as off for the
                // calculation and for the value saved later.
                if (time.SyncTimeZoneValue == 1 && (!printerDefaultService.TimeService.DevDateTimeIsReadOnly || bConfigset))
                    {
                        // This writes to the caller's Time object. After the call, its DSTOn reads
                        // false whenever DSTOnEnabled was false and this branch ran, and that
                        // false is what gets stored in the printer row on apply.
                        if (!time.DSTOnEnabled)
                            time.DSTOn = false;

                       
                // Legacy mode is staged only inside this SyncTimeZoneValue 1 branch. With
                // server-based time (value 2), it is left as the service already holds it.
                if (time.LegacyModeEnabled && (!printerDefaultService.TimeService.LegacyModeIsReadOnly || bConfigset))
                            printerDefaultService.TimeService.LegacyMode = time.LegacyModeValue;

                        // The device time is derived from the chosen zone, the legacy mode just
                        // set and the DST flag. This is why LegacyMode is assigned first.
                        if(time.DeviceTimeZoneIDEnabled && printerDefaultService.TimeService.DevDateTimeIsSupported)
                          printerDefaultService.TimeService.DevDateTime = TimeService.GetCalculatedTime(time.DeviceTimeZoneID, printerDefaultService.TimeService.LegacyMode, time.DSTOn);
                    }
                
 
                // A value of 2 selects server-based time. The primary and secondary hosts are only
                // pushed in this mode.
                if (time.SyncTimeZoneValue == 2)
                {
                    // Unlike value 1, no IsNtpSupported or bConfigset test guards this assignment,
                    // so server-based time is staged whatever the device reports about NTP
                    // support.
                    printerDefaultService.TimeService.TimeSource = (TimeSource)time.SyncTimeZoneValue;

                    
                    // The primary host follows the usual rule: it is written when the device
                    // reports it writable or bConfigset forces it. Both hosts are skipped for any
                    // SyncTimeZoneValue other than 2.
                    if (time.PrimaryServerEnabled && (!printerDefaultService.TimeService.HostIsReadOnly || bConfigset))
                        printerDefaultService.TimeService.Host = time.PrimaryServerValue;
                    // The secondary host has its own read-only flag, so one host can be written
                    // while the other is left alone on the same device.
                    if (time.SecondaryServerEnabled && (!printerDefaultService.TimeService.HostAlternativeIsReadOnly || bConfigset))
                        printerDefaultService.TimeService.HostAlternative = time.SecondaryServerValue;
                }
                
                // Any of the caught exceptions stops the remaining steps, including the database
                // save. The results gathered so far are still returned.
                try
                {
                    // Both branches rely on dtsResult and timeZoneResult already holding
                    // database-versus-request comparisons, built before anything was staged on the
                    // service.
                    if (bCompCheck)
                    {
                        // The whole printerDefaultService is checked here, not just the time
                        // service. The NTP result is then replaced by the DST and time zone
                        // results.
                        finalResults.Add(printerDefaultService.CheckCompliance());
                        // The check compliance doesn't go through our wrapper because we wan't to treat
                        // NTP compliance as timezone failure.  so now that we have the results for
                        // DST and timezone, include those in the final result. 
                        AddComplianceResults(finalResults, dtsResult, timeZoneResult);
                    }
                    else
                    {
                        // The printer row is saved only after the device Apply returns. If Apply
                        // or result merging throws, the database keeps the old DST and zone
                        // values.
                        finalResults.Add(printerDefaultService.Apply());
                        // Must run after Apply, because it looks up the time-origin result that
                        // Apply added to finalResults. If Apply reported no such result, the DST
                        // and zone results are dropped here.
                        AddAppliedResults(finalResults, dtsResult, timeZoneResult);
                        // Stored as 1 or 0, which matches the clamp-to-zero read at the top of the
                        // method.
                        printer.p2_DayLightSavingsValue = time.DSTOn ? 1 : 0;
                        // The zone column is written from time.DeviceTimeZoneID even when
                        // DeviceTimeZoneIDEnabled is false, so the row always takes whatever the
                        // request carries.
                        printer.p2_DevUNCOffsetEnum = time.DeviceTimeZoneID;
                        // By this point the device has already been changed by Apply. A
                        // SqlException from Save is caught below and logged, which leaves the
                        // device and the stored row holding different values.
                        printer.Save();

                    }
                }
                catch ( ConfigurationErrorsException error )
                {
                    // Each handler logs under the method name and falls through to the return. An
                    // exception type not listed here leaves the method entirely, so the caller
                    // gets no result list at all.
                    ErrorLog.getInstance().logError("PrinterDefaultManager.TimeUpdateDevice",error);
                }
                catch ( InvalidCastException error )
                {
                    // An InvalidCastException anywhere in the try ends it the same way, skipping
                    // the merge and the save if they had not run yet.
                    ErrorLog.getInstance().logError("PrinterDefaultManager.TimeUpdateDevice", error);
                }
                
                catch ( System.Data.SqlClient.SqlException error )
                {
                    // Logged like the others. On the apply path the row save is the last step
                    // inside the try, so a failure there comes after the device results were
                    // merged.
                    ErrorLog.getInstance().logError("PrinterDefaultManager.TimeUpdateDevice", error);
                }
                catch ( InvalidOperationException error )
                {
                    // InvalidOperationException is handled the same way, leaving the results
                    // gathered so far in finalResults.
                    ErrorLog.getInstance().logError("PrinterDefaultManager.TimeUpdateDevice", error);
                }
            }
            // When SyncTimeZoneEnabled is false this holds at most the date/time format result,
            // and with neither format nor sync enabled it is empty.
            return finalResults;
        }

        /// <summary>
        /// Builds a DST result from the stored value against the requested value. It starts as
        /// FAILED only when they differ. On the apply path, AddAppliedResults later replaces its
        /// status with the NTP outcome.
        /// </summary>
        private static ConfigSetResult GetDtsResult(bool dbDts, bool valDts)
        {
            // Tagged with PRN_CONFIGSET_DEV_DATE_TIME_READONLY, which is the property this DST
            // comparison is listed under in the result list.
            ConfigSetResult result = new ConfigSetResult (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.PRN_CONFIGSET_DEV_DATE_TIME_READONLY);
            // OldValue is the database flag and NewValue the request, both turned into keys by
            // ConvertValue. For example, dbDts true and valDts false give old SDE_YES and new
            // SDE_NO.
            result.OldValue = ConvertValue(dbDts);
            result.NewValue = ConvertValue(valDts);
            // The timestamp uses local time, the same as every other result in this class.
            result.TransactionDate = DateTime.Now;

            // Equal values leave ConfigurationResult at whatever the ConfigSetResult constructor
            // sets.
            if (dbDts.CompareTo(valDts) != 0)
            {
                // bool.CompareTo returns nonzero only when the two flags differ, so true against
                // false marks the result FAILED. On the compliance path, that FAILED is what
                // reports the mismatch.
                result.ConfigurationResult = ConfigurationResult.FAILED;
                // The communication field reports a successful exchange while the configuration
                // field reports the differing value. The two fields are set independently.
                result.CommunicationResponse = CommunicationResponse.SNMP_APPLY_SUCCESSFUL;
            }
            return result;
        }

        /// <summary>
        /// Same rule as GetDtsResult, but for the UncOffset time zone ID. Old and new are shown as
        /// localization keys, so both IDs must be defined in UncOffset.
        /// </summary>
        private static ConfigSetResult GetTimeZoneResult(int dbTimeZone, int valTimeZone)
        {
            // Tagged with PRN_CONFIGSET_DEV_SYNC_WITH_TIMEZONE_ID, so the zone comparison is
            // listed under the sync-with-timezone property.
            ConfigSetResult result = new ConfigSetResult(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.PRN_CONFIGSET_DEV_SYNC_WITH_TIMEZONE_ID);

            // The stored ID is shown through the LocalizationEnum of its UncOffset field attribute
            // rather than as a bare number. The requested ID on the next line goes through the
            // same lookup.
            result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(UncOffset), dbTimeZone).LocalizationEnum;
            result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(UncOffset), valTimeZone).LocalizationEnum;
            result.TransactionDate = DateTime.Now;

            // int.CompareTo is zero only for equal IDs. For example, 3 stored against 4 requested
            // gives a nonzero value and the FAILED status below.
            if (dbTimeZone.CompareTo(valTimeZone) != 0)
            {
                result.ConfigurationResult = ConfigurationResult.FAILED;
                result.CommunicationResponse = CommunicationResponse.SNMP_APPLY_SUCCESSFUL;
            }
            return result;
        }

        /// <summary>
        /// On apply, the DST and time zone results inherit the outcome of the time-origin (NTP)
        /// result, because they are applied through it. The NTP entry itself is then marked SUCCESS
        /// so it is not listed as a separate change. If no NTP result exists, neither DST nor zone
        /// results are added.
        /// </summary>
        private static void AddAppliedResults(ConfigSetResults results, ConfigSetResult dtsResult, ConfigSetResult timeZoneResult)
        {
            // The NTP result is found by its PRN_CONFIGSET_TIME_ORIGIN_READONLY property in the
            // list that Apply filled, rather than being passed in.
            ConfigSetResult ntpResult = results.FindByDeviceProperty(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.PRN_CONFIGSET_TIME_ORIGIN_READONLY);
            if (ntpResult != null)
            {
                // Configuration, communication and SNMP fields are all copied, so the DST entry
                // shows exactly the time-origin outcome. This replaces the mismatch status that
                // GetDtsResult set.
                if (dtsResult != null)
                {
                    dtsResult.ConfigurationResult = ntpResult.ConfigurationResult;
                    dtsResult.CommunicationResponse = ntpResult.CommunicationResponse;
                    dtsResult.SnmpResponse = ntpResult.SnmpResponse;
                }

                // The zone result gets the same three fields, so when both exist, DST and zone
                // carry the same outcome as each other.
                if (timeZoneResult != null)
                {
                    timeZoneResult.ConfigurationResult = ntpResult.ConfigurationResult;
                    timeZoneResult.CommunicationResponse = ntpResult.CommunicationResponse;
                    timeZoneResult.SnmpResponse = ntpResult.SnmpResponse;
                }
                
                // Either argument may be null here if that setting was not enabled. Add is called
                // regardless.
                results.Add(dtsResult);
                // Both are appended after the NTP entry and everything Apply returned, so they
                // come last in the list.
                results.Add(timeZoneResult);

                // Change the result so it doesn't show up,as "applied"
                ntpResult.ConfigurationResult = ConfigurationResult.SUCCESS;
            }
        }

        /// <summary>
        /// On compliance check, DST and zone results are added as they are. The NTP result is
        /// neutralised so a mismatch is reported against time zone rather than time origin.
        /// </summary>
        private static void AddComplianceResults(ConfigSetResults results, ConfigSetResult dtsResult, ConfigSetResult timeZoneResult)
        {
            // Returns before anything is added or changed. TimeUpdateDevice passes the list it
            // created at its start.
            if (results == null)
            {
                return;
            }

            // Unlike the apply helper, null results are skipped here, so a disabled DST or zone
            // setting adds nothing to the compliance list.
            if (dtsResult != null)
                results.Add(dtsResult);
            if (timeZoneResult != null)
            results.Add(timeZoneResult);

            ConfigSetResult ntpResult = results.FindByDeviceProperty(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.PRN_CONFIGSET_TIME_ORIGIN_READONLY);
            if (ntpResult != null)
            {
                // Only ConfigurationResult is changed on the NTP entry. Its communication and SNMP
                // fields keep what CheckCompliance reported, and the DST and zone entries keep
                // their own mismatch status.
                ntpResult.ConfigurationResult = ConfigurationResult.SUCCESS;
            }
        }

        /// <summary>
        /// Returns localization keys, not display text.
        /// </summary>
        private static string ConvertValue(bool value)
        {
            // Starts from the key for false and switches only when value is true, so the method
            // has exactly two possible outputs.
            string result = "SDE_NO";
            if(value)
                result = "SDE_YES";
            return result;
        }
        #endregion

        #region Capability

        /// <summary>
        /// Capability values are only recorded in the database, not pushed to the device. Each
        /// result reports SUCCESS_MINOR with the old database value and the requested value. The
        /// device service is used only for finishing on p_type 1.
        /// </summary>
        public static ConfigSetResults CapabilityUpdateDevice(Capability capability, int printerID, ref PrinterDefaultService printerDefaultService, bool bConfigset, bool bCompCheck)
        {
            // Filled with one SUCCESS_MINOR entry per enabled database-only setting, plus one
            // device result when p_type is 1.
            ConfigSetResults finalResults        = new ConfigSetResults();

            // Loads the printer row. Its current values become each result's OldValue, and the row
            // is saved with the new values further down.
            Printer printer = new Printer (printerID);
            // Each result is built before its field is overwritten, so OldValue captures the
            // stored value. SUCCESS_MINOR is reported on both the apply and the compliance path,
            // because nothing here looks at bCompCheck until the device call near the end.
            if (capability.ColorCapableEnabled)
            {
                // Convert.ToBoolean on the stored integer treats any nonzero value as true. For
                // example, a stored 1 and a request of false report old true and new false, and
                // the row then takes the DISABLED value.
                finalResults.Add( new ConfigSetResult (
                    Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.PRN_CONFIGSET_CAPABILITY_IS_COLOR_CAPABLE_READONLY,
                    ConfigurationResult.SUCCESS_MINOR,
                    Convert.ToBoolean(printer.p_colorCapable),
                    capability.ColorCapableValue,
                    DateTime.Now,
                    CommunicationResponse.APPLY_SUCCESSFUL,
                    SnmpResponse.SnmpSuccessful));
                // Stored as the EnbaledDisabledFlags integer, which is the same field read back
                // through Convert.ToBoolean above.
                printer.p_colorCapable = capability.ColorCapableValue ? (int)EnbaledDisabledFlags.ENABLED : (int)EnbaledDisabledFlags.DISABLED;
            }
            // Duplex follows the same read-old, report, store-new order as color, with the same
            // integer flag encoding.
            if (capability.DuplexCapableEnabled)
            {
                finalResults.Add(new ConfigSetResult(
                    Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.PRN_CONFIGSET_CAPABILITY_IS_DUPLEX_CAPABLE_READONLY,
                    ConfigurationResult.SUCCESS_MINOR,
                    Convert.ToBoolean(printer.p_duplexCapable),
                    capability.DuplexCapableValue,
                    DateTime.Now,
                    CommunicationResponse.APPLY_SUCCESSFUL,
                    SnmpResponse.SnmpSuccessful));
                printer.p_duplexCapable = capability.DuplexCapableValue ? (int)EnbaledDisabledFlags.ENABLED : (int)EnbaledDisabledFlags.DISABLED;
            }
            // The advertised PPM is converted twice, once for NewValue and once for storage. An
            // unconvertible value therefore throws while the result is being built, before it is
            // added or stored.
            if (capability.BlackRatedPPMEnabled)
            {
                finalResults.Add(new ConfigSetResult(
                    Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.PRN_CONFIGSET_CAPABILITY_ADVERTISED_PPM_READONLY,
                    ConfigurationResult.SUCCESS_MINOR,
                    printer.p_advertisedPPM,
                    Convert.ToInt32(capability.BlackRatedPPMValue),
                    DateTime.Now,
                    CommunicationResponse.APPLY_SUCCESSFUL,
                    SnmpResponse.SnmpSuccessful));

                // Convert.ToInt32 throws on a non-numeric or out-of-range value, and nothing here
                // catches it.
                printer.p_advertisedPPM = Convert.ToInt32(capability.BlackRatedPPMValue);
            }
            // Color PPM mirrors black PPM: the old value comes from p_colorPPM, the new value from
            // Convert.ToInt32, and an unconvertible value throws in the same way.
            if (capability.ColorRatedPPMEnabled)
            {
                finalResults.Add(new ConfigSetResult(
                    Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.PRN_CONFIGSET_CAPABILITY_COLOR_PPM_READONLY,
                    ConfigurationResult.SUCCESS_MINOR,
                    printer.p_colorPPM,
                    Convert.ToInt32(capability.ColorRatedPPMValue),
                    DateTime.Now,
                    CommunicationResponse.APPLY_SUCCESSFUL,
                    SnmpResponse.SnmpSuccessful));

                printer.p_colorPPM = Convert.ToInt32(capability.ColorRatedPPMValue);
            }
            
            // For p_type 3 and 8, finishing capability is kept only in the database row saved just
            // below.
            if (printer.p_type == 3 || printer.p_type == 8)
            {            
                // Finishing is written to p_finishingCap only for these two types. For other
                // types, an enabled finishing value is not written to the row.
                if (capability.FinishingEnabled)
                    printer.p_finishingCap = capability.FinishingValue;
            }

            // The row is saved before any device call, and this happens in compliance-check mode
            // too.
            printer.Save();

            // Only p_type 1 sends finishing capability to the device, and only there is a device
            // result added.
            if (printer.p_type == 1)
            {
                // For p_type 1, the finishing value is staged on the device service but not copied
                // into p_finishingCap.
                if (capability.FinishingEnabled)
                    printerDefaultService.FinishingDeviceOptionsService.FinishingCap = capability.FinishingValue;

                // The grouped call on the whole printerDefaultService adds one result, after the
                // SUCCESS_MINOR database entries.
                if (bCompCheck)
                    finalResults.Add(printerDefaultService.CheckCompliance());
                else
                    finalResults.Add(printerDefaultService.Apply());
            }

            // For types other than 1, the list holds only the SUCCESS_MINOR database entries. It
            // is empty if no capability was enabled.
            return finalResults;
        }
        #endregion

        #region Multinational
        /// <summary>
        /// Sets MIB language, console language, keyboard language, locale, encoding priority and
        /// the home-screen language option. Three flags record which services need an Apply call. A
        /// compliance check ignores the flags and checks the whole printerDefaultService.
        /// </summary>
        public static ConfigSetResults MultinationalUpdateDevice(
            Multinational multinational, int printerID, ref PrinterDefaultService printerDefaultService, bool bConfigset, bool bCompCheck)
        {
            // On apply, this gathers one result per flagged service. On compliance, it is replaced
            // by the full compliance result set.
            ConfigSetResults finalResults        = new ConfigSetResults();
            // Loaded so the keyboard language can be copied into p_prtLUIKeyboardLang and saved
            // after a successful apply.
            Printer printer = new Printer(printerID);
            // printerLocFlag covers MIB, console and keyboard languages, intLFlag covers locale
            // and encoding priority, and loptionOnHomeScreen covers the home-screen option. Each
            // flag leads to one Apply call.
            bool printerLocFlag = false, intLFlag = false, loptionOnHomeScreen = false;

                // These assignments run before the try below. An exception from splitting or
                // converting a value here reaches the caller instead of being logged by the
                // handlers at the end.
                if (multinational.PrinterMibLanguageEnabled)
                {
                    // The value must be "a|b". Both halves are passed to LocalizationLanguage, and
                    // a value without '|' fails on the index [1].
                    string[] mibLanguage = multinational.PrinterMibLanguageValue.Split('|');
                    // mibLanguage[0] and mibLanguage[1] become the two constructor arguments in
                    // that order. Any parts after a second '|' are dropped.
                    printerDefaultService.PrinterLocalizationService.CurrentMibLanguage = new LocalizationLanguage(mibLanguage[0], mibLanguage[1]);
                    printerLocFlag = true;
                }

                if (multinational.ConsoleLanguageEnabled)
                {
                    // The console language uses the same "a|b" layout and the same index rule as
                    // the MIB language.
                    string[] consLanguage = multinational.ConsoleLanguageValue.Split('|');
                    printerDefaultService.PrinterLocalizationService.CurrentConsoleLanguage = new LocalizationLanguage(consLanguage[0], consLanguage[1]);
                    printerLocFlag = true;
                }

                if (multinational.LocalUIKeyboardLanguageEnabled)
                {
                    // The keyboard language is sent to the device and copied to the printer row.
                    // The row is only saved below if that property reports success.
                    printerDefaultService.PrinterLocalizationService.LUIKeyboardLanguage = (PrinterDefaults.KeyBoardUILanguageType)Convert.ToInt32(multinational.LocalUIKeyboardLanguageValue);
                    // The row stores the string form of the converted integer. If the value is a
                    // string such as "07", it is sent as 7 and saved as "7".
                    printer.p_prtLUIKeyboardLang = Convert.ToString(Convert.ToInt32(multinational.LocalUIKeyboardLanguageValue));
                    printerLocFlag = true;
                }

                    if (multinational.SelectedLocaleEnabled)
                    {
                        // The locale integer is cast straight to SelectedLocaleEnum with no
                        // read-only check. intLFlag routes it to the internationalization Apply.
                        printerDefaultService.InternationalizationService.SelectedLocale = (SelectedLocaleEnum)multinational.SelectedLocaleValue;
                        intLFlag = true;
                    }

                    if (multinational.LanguageOptiononHomeScreenEnabled)
                    {
                        // The home-screen option is cast to EnabledDisabledEnum and applied
                        // through its own service, separately from the localization and
                        // internationalization calls.
                        printerDefaultService.LanguageOptiononHomeScreenService.LanguageOptiononHomeScreen = (EnabledDisabledEnum)multinational.LanguageOptiononHomeScreenValue;
                        loptionOnHomeScreen = true;
                    }

                    if (multinational.EncPriorityEnabled)
                    {
                        // Encoding priority shares InternationalizationService with the locale, so
                        // both go out in the same Apply.
                        printerDefaultService.InternationalizationService.EncPriority = multinational.EncPriorityValue;
                        intLFlag = true;
                    }
                // The try covers only the device calls and the save; all staging above is outside
                // it.
                try
                {
                    // The compliance results replace the list, so nothing added earlier in this
                    // method survives on that path.
                    if (bCompCheck)
                        finalResults = printerDefaultService.CheckCompliance();
                    else
                    {
                        //Printer localization Apply.
                        if (printerLocFlag)
                        {
                            // Apply calls run in a fixed order: localization,
                            // internationalization, then the home-screen option. A caught
                            // exception in one of them skips the ones after it.
                            finalResults.Add(printerDefaultService.PrinterLocalizationService.Apply());
                        }
                        //Internationalization Apply.
                        if (intLFlag)
                        {
                            finalResults.Add(printerDefaultService.InternationalizationService.Apply());
                        }
                        if (loptionOnHomeScreen)
                        {
                            finalResults.Add(printerDefaultService.LanguageOptiononHomeScreenService.Apply());
                        }
                        // The database copy of the keyboard language is written only after the
                        // device accepted it, which keeps the database in step with the device.
                        // Save is called once per matching result.
                        foreach (ConfigSetResult result in finalResults.SuccessfulResults)
                        {
                            // Only results reported as successful are scanned, and the keyboard
                            // property ID is what triggers the save. A failed keyboard apply
                            // leaves the old value in the database.
                            if (result.DevicePropertyID == (int)DeviceProperty.LUI_KEYBOARD_LANGUAGE)
                            {  
                                // Saves the row loaded at the start, carrying the keyboard value
                                // set before the try.
                                printer.Save();
                            }
                        }
                    }
                }
                catch (InvalidCastException error)
                {
                    // Each handler logs the exception, and the method then returns whatever
                    // finalResults held at that point.
                    ErrorLog.getInstance().logError("PrinterDefaultManager.MultinationalUpdateDevice", error);
                }
                catch (System.Data.SqlClient.SqlException error)
                {
                    ErrorLog.getInstance().logError("PrinterDefaultManager.MultinationalUpdateDevice", error);
                }
                catch (InvalidOperationException error)
                {
                    ErrorLog.getInstance().logError("PrinterDefaultManager.MultinationalUpdateDevice", error);
                }
                catch (System.IO.IOException error)
                {
                    ErrorLog.getInstance().logError("PrinterDefaultManager.MultinationalUpdateDevice", error);
                }
                catch (OverflowException error)
                {
                    ErrorLog.getInstance().logError("PrinterDefaultManager.MultinationalUpdateDevice", error);
                }
                catch (ArgumentNullException error)
                {
                    ErrorLog.getInstance().logError("PrinterDefaultManager.MultinationalUpdateDevice", error);
                }
                catch (FormatException error)
                {
                    ErrorLog.getInstance().logError("PrinterDefaultManager.MultinationalUpdateDevice", error);
                }
            

            // Empty on the apply path when nothing was enabled.
            return finalResults;
        }
        #endregion

        #region ModelFeatures
        /// <summary>
        /// Pushes or checks the print-feature defaults. Most settings are staged on
        /// printerDefaultService and flushed by one Apply or CheckCompliance at the end.
        /// WhenOriginalsAreDetected, login-name and job-owner PII are applied immediately inside
        /// their own blocks. printerID and skipNonCompliantSettings matter only for the front-panel
        /// network information score.
        /// </summary>
        public static ConfigSetResults FeatureUpdateDevice(Feature feature, ref PrinterDefaultService printerDefaultService, ref SecurityService secSrv, bool bConfigset, bool bCompCheck, int printerID = 0, bool skipNonCompliantSettings = false)
        {
            // Receives immediate results from the front-panel score check and from the three
            // settings applied on the spot, then one grouped result per flagged service at the
            // end.
            ConfigSetResults finalResults = new ConfigSetResults();
            // Used only to look up the front-panel network information score.
            ConfigSetDCFeatures DCFeatures = new ConfigSetDCFeatures();
            // Set by most settings below. It triggers one call on the whole printerDefaultService
            // at the end.
            bool bPrinterDefaultSupported = false;
            // Set only by the display network information setting, which lives on secSrv.
            bool bSecSrvSupported = false;
            // Set only when the hold-all-jobs value was actually staged.
            bool coOnOffUpdate = false;

            if (feature.DeviceStartupEnabled) 
            {
                // Pattern used throughout: write the value only if the device property is
                // writable, unless bConfigset forces it. The service is still flagged for Apply or
                // CheckCompliance either way.
                if (!printerDefaultService.BannerPageInfoService.StartUpSheetIsReadOnly || bConfigset)
                    printerDefaultService.BannerPageInfoService.StartUpSheet = feature.DeviceStartupValue; 
 
                bPrinterDefaultSupported = true;
          }                                                            

          // No read-only guard is checked for this setting, so it is staged whenever it is
          // enabled.
          if (feature.ConfigResultRestrictToSAEnabled)
          {
                printerDefaultService.ConfigReportRestrictToSAService.ConfigReportRestrictToSA = feature.ConfigResultRestrictToSAValue ; 
 
                bPrinterDefaultSupported = true;
          }
                // The banner page shares BannerPageInfoService with the startup sheet, and each
                // has its own read-only flag.
                if (feature.BannerSheetEnabled)
                {
                    if (!printerDefaultService.BannerPageInfoService.BannerPageIsReadOnly || bConfigset)
                        printerDefaultService.BannerPageInfoService.BannerPage = feature.BannerSheetValue;
                    bPrinterDefaultSupported = true;
                }

                // The writability test is part of this condition. A read-only override outside a
                // config set therefore neither assigns nor flags the service, unlike the settings
                // around it.
                if (feature.BannerSheetPrinterDriverOverrideEnabled &&
                    (!printerDefaultService.BannerSheetDetailsService.BannerSheetPrinterDriverOverRideIsReadOnly || bConfigset))
                {
                    // The bool maps onto the service's TRiState1: true gives enabled (what Feature reads back), false disabled.
                    if (feature.BannerSheetPrinterDriverOverrideValue)
                    { printerDefaultService.BannerSheetDetailsService.BannerSheetPrinterDriverOverRide = TRiState1.enabled; }
                    else
                    {
                        printerDefaultService.BannerSheetDetailsService.BannerSheetPrinterDriverOverRide = TRiState1.disabled;
                    }
                    bPrinterDefaultSupported = true;
                }

                // The integer is cast to BannerSheetID without a range check, so an unlisted
                // number is staged as that raw value.
                if (feature.BannerSheetTypeEnabled)
                {
                    if (!printerDefaultService.BannerSheetDetailsService.BannerSheetIdIsReadOnly || bConfigset)
                        printerDefaultService.BannerSheetDetailsService.BannerSheetId = (BannerSheetID)feature.BannerSheetTypeValue;
                    bPrinterDefaultSupported = true;
                }

                // Error sheets and blank-page suppression are staged on FeaturesService, each with
                // its own read-only flag.
                if (feature.PrintErrorSheetsEnabled)
                {
                    if (!printerDefaultService.FeaturesService.PrintErrorSheetIsReadOnly || bConfigset)
                        printerDefaultService.FeaturesService.PrintErrorSheet = feature.PrintErrorSheetsValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.PCLBlankPageSuppressionEnabled)
                {
                    if (!printerDefaultService.FeaturesService.PCLBlankPageSuppressionIsReadOnly || bConfigset)
                        printerDefaultService.FeaturesService.PCLBlankPageSuppression = (PCLBlankPageSuppression)feature.PCLBlankPageSuppressionValue;
                    bPrinterDefaultSupported = true;
                }

            #region fit and center
                // The PDF block and the TIFF/JPG block run in parallel. Each stages scaling
                // method, custom percentage, centering and auto rotation on its own fit-and-center
                // service.
                if (feature.PDFScaleImageEnabled)
                {
                    if (!printerDefaultService.PdfFitAndCenterService.ScalingMethodIsReadonly || bConfigset)
                        printerDefaultService.PdfFitAndCenterService.ScalingMethodValue = (ScaleImage)feature.PDFScaleImageValue;
                    bPrinterDefaultSupported = true;
                }

                // The custom percentage is passed as given. No range is checked here, so any
                // limits come from the service or the device.
                if (feature.PDFCustomScaleEnabled)
                {
                    if (!printerDefaultService.PdfFitAndCenterService.CustomScalingPercentageIsReadonly || bConfigset)
                        printerDefaultService.PdfFitAndCenterService.CustomScalingPercentageValue = feature.PDFCustomScaleSize;
                    bPrinterDefaultSupported = true;
                }

                if (feature.PDFCenterEnabled)
                {
                    if (!printerDefaultService.PdfFitAndCenterService.CenterImageIsReadonly || bConfigset)
                        printerDefaultService.PdfFitAndCenterService.CenterImageValue = feature.PDFCenterValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.PDFSmartRotateEnabled)
                {
                    if (!printerDefaultService.PdfFitAndCenterService.AutoRotationIsReadonly || bConfigset)
                        printerDefaultService.PdfFitAndCenterService.AutoRotationValue = feature.PDFSmartRotateValue;
                    bPrinterDefaultSupported = true;
                }

                // Same four settings as the PDF block, using TiffJpgFitAndCenterService and the
                // Tiff-prefixed values from Feature.
                if ( feature.TiffJpgScaleImageEnabled )
                {
                    if (!printerDefaultService.TiffJpgFitAndCenterService.ScalingMethodIsReadonly || bConfigset)
                        printerDefaultService.TiffJpgFitAndCenterService.ScalingMethodValue = ( ScaleImage ) feature.TiffJpgScaleImageValue ;
                     bPrinterDefaultSupported = true;
                }

                if ( feature.TiffJpgCustomScaleEnabled )
                {
                    if (!printerDefaultService.TiffJpgFitAndCenterService.CustomScalingPercentageIsReadonly || bConfigset)
                        printerDefaultService.TiffJpgFitAndCenterService.CustomScalingPercentageValue = feature.TiffJpgCustomScaleSize;
                    bPrinterDefaultSupported = true;
                }

                if ( feature.TiffJpgCenterEnabled )
                { 
                    if (!printerDefaultService.TiffJpgFitAndCenterService.CenterImageIsReadonly || bConfigset)
                        printerDefaultService.TiffJpgFitAndCenterService.CenterImageValue = feature.TiffJpgCenterValue;
                    bPrinterDefaultSupported = true;
                }

                if ( feature.TiffJpgSmartRotateEnabled )
                {
                    if (!printerDefaultService.TiffJpgFitAndCenterService.AutoRotationIsReadonly || bConfigset)
                        printerDefaultService.TiffJpgFitAndCenterService.AutoRotationValue = feature.TiffJpgSmartRotateValue;
                    bPrinterDefaultSupported = true;
                }
            #endregion

                // The enum is fully qualified so the cast uses the ConfigSet PaperFeedEdge type.
                if ( feature.PaperFeedEdgeEnabled )
                {
                    if (!printerDefaultService.FeaturesService.PaperFeedEdgeIsReadOnly || bConfigset)
                        printerDefaultService.FeaturesService.PaperFeedEdge = (Obrefen.CWW.Discovery.ConfigSet.PaperFeedEdge)feature.PaperFeedEdgeValue;
                    bPrinterDefaultSupported = true;
                }

                // PostScript and XPS defaults both cast to DefaultPrintMode, each with its own
                // read-only flag.
                if ( feature.PSDefaultPrintModeEnabled )
                {
                    if (!printerDefaultService.FeaturesService.PSDefaultPrintModeIsReadOnly || bConfigset)
                        printerDefaultService.FeaturesService.PSDefaultPrintMode = 
                        ( DefaultPrintMode ) feature.PSDefaultPrintModeValue ;
                    bPrinterDefaultSupported = true;
                }

                if ( feature.XPSDefaultPrintModeEnabled )
                {
                    if (!printerDefaultService.FeaturesService.XPSDefaultPrintModeIsReadOnly || bConfigset)
                        printerDefaultService.FeaturesService.XPSDefaultPrintMode = 
                        ( DefaultPrintMode ) feature.XPSDefaultPrintModeValue ;
                    bPrinterDefaultSupported = true;
                }

                // The held-jobs value is assigned from Feature unconverted.
                if ( feature.DeleteHeldJobsAfterEnabled )
                {
                    if (!printerDefaultService.DeleteHeldJobsAfterService.DeleteHeldJobsAfterIsReadOnly || bConfigset)
                        printerDefaultService.DeleteHeldJobsAfterService.DeleteHeldJobsAfter =
                        feature.DeleteHeldJobsAfterValue ;
                    bPrinterDefaultSupported = true;
                }

                // The display option integer is cast to DriverInstallShowLink. The custom link
                // text below is staged separately on the same service.
                if ( feature.DisplayOptionsEnabled )
                {
                    if (!printerDefaultService.FeaturesService.DriverInstallShowLinkIsReadOnly || bConfigset)
                        printerDefaultService.FeaturesService.DriverInstallShowLink =
                        ( DriverInstallShowLink ) feature.DisplayOptionsValue ;
                    bPrinterDefaultSupported = true;
                }

                // The custom software link is the raw SoftwareLinksCustomValue, guarded by
                // DriverCustomLinkIsReadOnly.
                if ( feature.SoftwareLinksEnabled )
                {
                    if (!printerDefaultService.FeaturesService.DriverCustomLinkIsReadOnly || bConfigset)
                        printerDefaultService.FeaturesService.DriverCustomLink =
                        feature.SoftwareLinksCustomValue ;
                    bPrinterDefaultSupported = true;
                }
            
                if ( feature.DisplayNetworkInformationEnabled )
                {
                    // The field is marked as scored by default. The branches below can clear that
                    // flag when the printer cannot accept a non-enabled value.
                    secSrv.SystemTimeOutService.DisplayNetworkInformationIsScored = true;

                    // The score is looked up only when skipping is requested and the requested
                    // value is anything other than Enabled.
                    if (skipNonCompliantSettings && (feature.DisplayNetworkInformationValue != (int)DisplayNetworkInformation.Enabled))
                    {
                        //Getting printer properties Score
                        int printerScore = DCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.FRONT_PANEL_INFO_FIELD, string.Empty);

                        // An internationalized printer gets an explicit FAILED result and the
                        // setting is excluded from scoring. The value is still assigned below.
                        if (printerScore == (int)DCPropertyScore.INTERNATIONALIZED)
                        {
                            // Only the property, result and communication fields are set. OldValue
                            // and NewValue stay at whatever the constructor leaves.
                            ConfigSetResult configSetResult = new ConfigSetResult(DeviceProperty.FRONT_PANEL_INFO_FIELD);
                            configSetResult.ConfigurationResult = ConfigurationResult.FAILED;
                            configSetResult.CommunicationResponse = CommunicationResponse.INTERNATIONALIZED_PRINTER;
                            finalResults.Add(configSetResult);
                            secSrv.SystemTimeOutService.DisplayNetworkInformationIsScored = false;

                        }
                        else if (printerScore == (int)DCPropertyScore.COMMUNICATION_ERROR)
                        { 
                            // A score retrieval failure is reported the same way but with
                            // COULD_NOT_RETRIEVE_SCORE. Any other score leaves the scored flag
                            // true and adds no result here.
                            ConfigSetResult configSetResult = new ConfigSetResult(DeviceProperty.FRONT_PANEL_INFO_FIELD);
                            configSetResult.ConfigurationResult = ConfigurationResult.FAILED;
                            configSetResult.CommunicationResponse = CommunicationResponse.COULD_NOT_RETRIEVE_SCORE;
                            finalResults.Add(configSetResult);
                            secSrv.SystemTimeOutService.DisplayNetworkInformationIsScored = false;
                        }
                    }

                    // This setting lives on the security service, so it sets bSecSrvSupported
                    // rather than bPrinterDefaultSupported.
                    if (!secSrv.SystemTimeOutService.DisplayNetworkInformationIsReadOnly || bConfigset)
                        secSrv.SystemTimeOutService.DisplayNetworkInformation =
                        (DisplayNetworkInformation)feature.DisplayNetworkInformationValue;
                    // Set even when the score check above produced a FAILED result, so the
                    // security service is still applied or checked.
                    bSecSrvSupported = true;
                }

                // Orientation goes to InterpreterTableService, cast to OrientationType.
                if ( feature.OrientationEnabled )
                {
                    if (!printerDefaultService.InterpreterTableService.InterpreterOrientationDefaultIsReadOnly || bConfigset)
                        printerDefaultService.InterpreterTableService.InterpreterOrientationDefault = (OrientationType)feature.OrientationValue;
                    bPrinterDefaultSupported = true;
                }

                // The sides value is cast to the PrinterDefaults MediaPathType enum through the
                // alias at the top of the namespace.
                if ( feature.SidesEnabled )
                {
                    if (!printerDefaultService.MediaPathService.CurrentMediaPathTypeDefaultIsReadOnly || bConfigset)
                        printerDefaultService.MediaPathService.CurrentMediaPathTypeDefault = (PrinterDefaults.MediaPathType)feature.SidesValue;
                    bPrinterDefaultSupported = true;
                }

                if ( feature.ConfigDefaultCollateEnabled  )
                {
                    if (!printerDefaultService.ConfigDefaultCollateService.ConfigDefaultCollateIsReadOnly || bConfigset)
                        printerDefaultService.ConfigDefaultCollateService.ConfigDefaultCollate = feature.ConfigDefaultCollateValue ;
                    bPrinterDefaultSupported = true;
                }

                // Copies are staged as the raw integer, with no range check here.
                if ( feature.CopiesEnabled  )
                {
                    if (!printerDefaultService.ConfigCopiesService.ConfigCopiesIsReadOnly || bConfigset)
                        printerDefaultService.ConfigCopiesService.ConfigCopies = feature.CopiesValue ;
                    bPrinterDefaultSupported = true;
                }

                // The staples value is cast to StapleOption on its own service.
                if ( feature.StaplesEnabled  )
                {
                    if (!printerDefaultService.ConfigStaplesService.ConfigStaplesIsReadOnly || bConfigset)
                        printerDefaultService.ConfigStaplesService.ConfigStaples = (StapleOption)feature.StaplesValue ;
                    bPrinterDefaultSupported = true;
                }

                if ( feature.FinisherHolePunchModeEnabled )
                {
                    if (!printerDefaultService.ConfigFinisherHolePunchService.ConfigFinisherHolePunchIsReadOnly || bConfigset)
                        printerDefaultService.ConfigFinisherHolePunchService.ConfigFinisherHolePunchMode =
                        (FinisherHolePunchMode)feature.FinisherHolePunchModeValue ;
                    bPrinterDefaultSupported = true;
                }

                // Two-sided copy uses the PrinterDefaults TwosidedCopy enum on
                // TwoSidedCopyService.
                if ( feature.TwoSidedCopyEnabled )
                {
                    if (!printerDefaultService.TwoSidedCopyService.TwoSideCopyIsReadOnly || bConfigset)
                        printerDefaultService.TwoSidedCopyService.TwoSideCopy =
                        (PrinterDefaults.TwosidedCopy)feature.TwoSidedCopyValue ;
                    bPrinterDefaultSupported = true;
                }

            #region input / output bin features
                // Tray and bin defaults are indexes passed straight through. Nothing here checks
                // them against the device's tray or bin list.
                if ( feature.InputTrayEnabled )
                {
                    if (!printerDefaultService.InputEntryService.CurrentInputDefaultIndexIsReadOnly || bConfigset)
                        printerDefaultService.InputEntryService.CurrentInputDefaultIndex =
                        feature.InputTrayValue; 
                    bPrinterDefaultSupported = true;
                }

                if ( feature.OutputBinEnabled )
                {
                    if (!printerDefaultService.OutputEntryService.CurrentOutputDefaultIndexIsReadOnly || bConfigset)
                        printerDefaultService.OutputEntryService.CurrentOutputDefaultIndex =
                        feature.OutputBinValue ;
                    bPrinterDefaultSupported = true;
                }
            #endregion input / output bin features

                if ( feature.WalkUpPathwayServiceEnabled )
                {
                    // Config sets and compliance checks always assign the value. A plain apply
                    // assigns it only when it differs, ignoring case, from what the service
                    // already holds.
                    if (bConfigset == true || bCompCheck)
                    {
                        // Assigned without any comparison, even when it equals the current value.
                        printerDefaultService.EntryDefaultScreenService.PathwayServices.DefaultServiceName = feature.WalkUpPathwayServiceValue;
                    }
                    else
                     {
                            // This assumes DefaultServiceName is not null; a null value would
                            // throw here.
                            if (!(printerDefaultService.EntryDefaultScreenService.PathwayServices.DefaultServiceName).Equals(feature.WalkUpPathwayServiceValue, StringComparison.CurrentCultureIgnoreCase))
                            printerDefaultService.EntryDefaultScreenService.PathwayServices.DefaultServiceName = feature.WalkUpPathwayServiceValue;
                      }
                    // Flagged in every mode, including a plain apply where the names matched and
                    // nothing was assigned.
                    bPrinterDefaultSupported = true;
                }
                    // Speed optimisation and interrupt printing follow the
                    // read-only-unless-config-set rule, each on its own service.
                    if ( feature.OutputSpeedOptimizeForEnabled )
                    {
                        if (!printerDefaultService.OutputSpeedOptimizeForService.OutputSpeedOptimizeForIsReadOnly || bConfigset)
                            printerDefaultService.OutputSpeedOptimizeForService.outputSpeedOptimizeFor = feature.OutputSpeedOptimizeForValue;
                        bPrinterDefaultSupported = true;
                    }

                    if (feature.InterruptPrintingEnabled)
                    {
                        if (!printerDefaultService.InterruptPrintingService.InterruptPrintingIsReadOnly || bConfigset)
                            printerDefaultService.InterruptPrintingService.interruptPrinting = feature.InterruptPrintingValue;
                        bPrinterDefaultSupported = true;
                    }

                    // The allow-print-around values are integers cast to TRiState. Primary and
                    // alternate have separate read-only flags.
                    if (feature.AllowPrintAroundEnabled)
                    {
                        if (!printerDefaultService.HeldJobPolicyService.AllowPrintAroundIsReadOnly || bConfigset)
                            printerDefaultService.HeldJobPolicyService.AllowPrintAround = (TRiState)feature.AllowPrintAroundValue;
                        bPrinterDefaultSupported = true;
                    }

                    if (feature.AllowPrintAroundAlternateEnabled)
                    {
                        if (!printerDefaultService.HeldJobPolicyService.AllowPrintAroundAlternateIsReadOnly || bConfigset)
                            printerDefaultService.HeldJobPolicyService.AllowPrintAroundAlternate = (TRiState)feature.AllowPrintAroundAlternateValue;
                        bPrinterDefaultSupported = true;
                    }

              if (feature.WalkUpPathwayApplicationEnabled)
              {
                    // Outside config set and compliance check, the application name is only pushed
                    // when the pathway service is literally "Services", compared case-sensitively.
                    if (bConfigset == true || bCompCheck)
                    {
                        printerDefaultService.EntryDefaultScreenService.PathwayServices.DefaultApplicationName = feature.WalkUpPathwayApplicationValue;
                    }
                    else if (feature.WalkUpPathwayServiceValue == "Services")
                    {
                        // The comparison ignores case, so "copy" against a stored "Copy" counts as
                        // equal and leaves the service value untouched.
                        if (!printerDefaultService.EntryDefaultScreenService.PathwayServices.DefaultApplicationName.Equals(feature.WalkUpPathwayApplicationValue, StringComparison.CurrentCultureIgnoreCase))
                            printerDefaultService.EntryDefaultScreenService.PathwayServices.DefaultApplicationName = feature.WalkUpPathwayApplicationValue;
                    }
                     // Flagged even when the pathway service is not "Services" and nothing was
                     // staged.
                     bPrinterDefaultSupported = true;
              }


                // This and the next several secure-print and copy settings have no read-only
                // guard, so they are always assigned when enabled.
                if (feature.ConcealJobNamesEnabled)
                { 
                    printerDefaultService.SecurePrintService.ConcealJobNamesMode = (ConcealJobNamesMode)feature.ConcealJobNamesValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.ConcealJobNameNetworkAccountEnabled)
                {
                    printerDefaultService.SecurePrintService.ConcealJobNameNetworkAccount = (TRiState)feature.ConcealJobNameNetworkAccountValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.ConcealJobNameAuditLogEnabled)
                {
                    printerDefaultService.SecurePrintService.ConcealJobNameAuditLog = (TRiState)feature.ConcealJobNameAuditLogValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.ReleasePolicySecurePrintJobsEnabled)
                {
                    // Staged on SecurePrintEIPService, but only bPrinterDefaultSupported is set,
                    // so no separate call is made for this sub-service here.
                    printerDefaultService.SecurePrintEIPService.PasscodePromptWhenLoggedInMode = (PasscodePromptWhenLoggedInMode)feature.ReleasePolicySecurePrintJobsValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.CopyPresetScreenEnabled)
                {
                    // The copy preset screen and output color go on CopySetupColorService, cast to
                    // TRiState4 and CopyOutputColorMode.
                    printerDefaultService.CopySetupColorService.CopyPresetsScreen = (TRiState4)feature.CopyPresetScreenValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.CopyOutputColorEnabled)
                {
                    printerDefaultService.CopySetupColorService.DefaultOutputColor = (CopyOutputColorMode)feature.CopyOutputColorValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.MethodReleasingSecurePrintJobsEnabled)
                {
                    printerDefaultService.SecurePrintService.ReleaseJobMethod = (SecurePrintReleaseJobMethod)feature.MethodReleasingSecurePrintJobsValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.PasscodeLengthEnabled)
                {
                    // The passcode length is passed unconverted and unchecked here.
                    printerDefaultService.SecurePrintService.PasscodeLength = feature.PasscodeLengthValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.ScalePostScriptPCLEnabled)
                {
                    printerDefaultService.ScalePostScriptPCLService.ScalePostScriptPCL = (TRiState4)feature.ScalePostScriptPCLValue;
                    bPrinterDefaultSupported = true;
                }

                // Units of measure follow the read-only-guarded pattern again.
                if (feature.UnitsOfMeasureEnabled)
                {
                    if (!printerDefaultService.UnitsOfMeasureService.UnitsOfMeasureIsReadOnly || bConfigset)
                        printerDefaultService.UnitsOfMeasureService.UnitsOfMeasure = (UnitsOfMeasureEnum)feature.UnitsOfMeasureValue;
                    bPrinterDefaultSupported = true;
                }

                // The offset catch tray mode follows the same guarded rule on its own service.
                if (feature.OffsetCatchTrayOffsetModeEnabledEnabled)
                {
                    if (!printerDefaultService.OffsetCatchTrayOffsetModeEnabledService.OffsetCatchTrayOffsetModeEnabledReadOnly || bConfigset)
                        printerDefaultService.OffsetCatchTrayOffsetModeEnabledService.OffsetCatchTrayOffsetModeEnabled = feature.OffsetCatchTrayOffsetModeEnabledValue;
                    bPrinterDefaultSupported = true;
                }

                if (feature.WhenOriginalsAreDetectedEnabled)
                {
                    if (!printerDefaultService.WhenOriginalsAreDetectedService.WhenOriginalsAreDetectedIsReadOnly || bConfigset)
                    {
                        //Harmonizing the logic we used for savedValue and RealValue. Check PrinterDefaultCommand.CheckCompliance().
                        if (feature.WhenOriginalsAreDetectedValue != -1)
                        {
                            // A value of -1 skips the conversion, so the name already on feature
                            // is sent unchanged. Any other value first overwrites that name on the
                            // caller's Feature object.
                            feature.WhenOriginalsAreDetectedName = feature.ConvertWhenOriginalsAreDetectedValueToName(feature.WhenOriginalsAreDetectedValue);
                        }
                        printerDefaultService.WhenOriginalsAreDetectedService.WhenOriginalsAreDetectedName = feature.WhenOriginalsAreDetectedName;
                    }

                    // This setting gets its own immediate result, in addition to the grouped flush
                    // at the end.
                    if (bCompCheck)
                    {
                        finalResults.Add(printerDefaultService.WhenOriginalsAreDetectedService.CheckCompliance());
                    }
                    else
                    {
                        finalResults.Add(printerDefaultService.WhenOriginalsAreDetectedService.Apply());
                    }
                }

                if (feature.EnablementEnabled)
                {
                    if (!printerDefaultService.DefaultsFeatureHoldAllJobsService.IsHoldAllJobsIsReadOnly || bConfigset)
                    {
                        // Hold-all-jobs is flushed through its own service via coOnOffUpdate.
                        // Nothing is flagged when the property is read-only and this is not a
                        // config set.
                        printerDefaultService.DefaultsFeatureHoldAllJobsService.DeafultsFeatureHoldAllJobsEnablement =
                        (Obrefen.CWW.Discovery.ConfigSet.HoldAllJobs)feature.Enablementvalue;
                        coOnOffUpdate = true;
                    }
                }

                if (feature.DisplayLoginNameEnabled)
                {
                    // The login-name value is cast to ShowOrHide and is applied or checked right
                    // away rather than at the end.
                    if (!printerDefaultService.LoginUserPIIService.IsReadOnly || bConfigset)
                    {
                        printerDefaultService.LoginUserPIIService.LoginUserPIIInCompletedJobsEnablement = (Obrefen.CWW.Discovery.ConfigSet.ShowOrHide)feature.DisplayLoginNameValue;
                    }

                    // Unlike hold-all-jobs, a result is produced even when the read-only guard
                    // skipped the assignment.
                    if (bCompCheck)
                        finalResults.Add(printerDefaultService.LoginUserPIIService.CheckCompliance());                    
                    else
                        finalResults.Add(printerDefaultService.LoginUserPIIService.Apply());
                }
                
                if (feature.DisplayJobOwnerEnabled)
                {
                    if (!printerDefaultService.DefaultsFeaturePIIService.IsJobOwnerInCompletedJobsIsReadOnly || bConfigset)
                    {
                        // The job-owner value is cast to JobOwnerInCompletedJobs on
                        // DefaultsFeaturePIIService.
                        printerDefaultService.DefaultsFeaturePIIService.DeafultsFeatureJobOwnerInCompletedJobsEnablement = (Obrefen.CWW.Discovery.ConfigSet.JobOwnerInCompletedJobs)feature.DisplayJobOwnerValue;
                    }

                    // As with the login name, a result is added even if the read-only guard
                    // skipped the assignment.
                    if (bCompCheck)
                        finalResults.Add(printerDefaultService.DefaultsFeaturePIIService.CheckCompliance());
                    else
                        finalResults.Add(printerDefaultService.DefaultsFeaturePIIService.Apply());
                }

            // Each flagged service contributes exactly one result, so unflagged services are never
            // contacted.
            if (bCompCheck)
            {
                // Grouped results come after any immediate ones, in a fixed order: printer
                // defaults, the security timeout service, then hold-all-jobs.
                if (bPrinterDefaultSupported)
                    finalResults.Add(printerDefaultService.CheckCompliance());

                if (bSecSrvSupported)
                    finalResults.Add(secSrv.SystemTimeOutService.CheckCompliance());

                if (coOnOffUpdate)
                    finalResults.Add(printerDefaultService.DefaultsFeatureHoldAllJobsService.CheckCompliance());
            }
            else
            {
                if (bPrinterDefaultSupported)
                    finalResults.Add(printerDefaultService.Apply());

                if (bSecSrvSupported)
                    finalResults.Add(secSrv.SystemTimeOutService.Apply());

                if (coOnOffUpdate)
                    finalResults.Add(printerDefaultService.DefaultsFeatureHoldAllJobsService.Apply());
            }

            // Empty only when no setting was enabled.
            return finalResults;
        }

        #endregion
        #region frontPanel
        /// <summary>
        /// Pushes or checks front-panel console message, service show/hide, info fields and custom
        /// texts. A console message with an expiry is not sent to the device directly. It is
        /// scheduled through FrontPanelApply.
        /// </summary>
        public static ConfigSetResults FrontPanelUpdateDevice(FrontPanel frontPanel , int printerID, ref PrinterDefaultService printerDefaultService, bool bConfigset, bool bCompCheck)
        {
            // On the compliance path, this list may be replaced by the full compliance results,
            // and later results are appended to whichever list is current.
            ConfigSetResults finalResults                       = new ConfigSetResults();

            // FrontPanelApply reads PrinterID from this object, so it must be set before that
            // call.
            frontPanel.PrinterID = printerID;
            // bDefSrv triggers one ConsoleMessageInfoService call at the end, and bCcnlSrv
            // triggers FrontPanelApply for the scheduled console task.
            bool bDefSrv = false, bCcnlSrv = false;

            // The manufacturer lookup and the console message handling run only when
            // FrontPanelEnabled is set. The other front-panel settings below do not depend on it.
            if ( frontPanel.FrontPanelEnabled )
            {
                // Opened with the Dsn from the class-level GS settings.
                DeviceDB deviceDB = new DeviceDB(GS.Dsn);

                int mfrID = deviceDB.getManufacturerIDByPrinterID(printerID);

                // we need to check for the manufacturer.
                if (!(mfrID == (int)CwwManufacturerType.OBREFEN) && bConfigset && !bCompCheck)
                {

                    // Only a non-OBREFEN manufacturer on a config-set apply takes this branch.
                    // Compliance checks and plain applies fall through to the console message
                    // handling whatever the manufacturer.
                    ConfigSetResult configSetResult = new ConfigSetResult(DeviceProperty.PRN_CONFIGSET_CONSOLE_MESSAGE);
                    configSetResult.ConfigurationResult = ConfigurationResult.FAILED;
                    configSetResult.CommunicationResponse = CommunicationResponse.NON_PARTNER_PRINTER;
                    // The property is switched to XDM_EXPRESS_SCHEDULENG, the same property that
                    // FrontPanelApply reports under and that the compliance branch scans for.
                    configSetResult.DeviceProperty = DeviceProperty.XDM_EXPRESS_SCHEDULENG;

                    

                    // On this branch no console message is staged and no schedule is touched.
                    finalResults.Add(configSetResult);

                }
                else
                {
                    // When the console message is read-only and this is not a config set, the
                    // whole console-message step is skipped, including scheduling.
                    if ( !printerDefaultService.ConsoleMessageInfoService.ConsoleMessageIsReadOnly  || bConfigset )
                    {
                        // An unsupported console message skips only the override assignment;
                        // bDefSrv is still set below.
                        if ( printerDefaultService.ConsoleMessageInfoService.ConsoleMessageIsSupported )
                        {
                            if ( frontPanel.FrontPanelOverrideEnabled )
                            {
                                if ( !printerDefaultService.ConsoleMessageInfoService.ConsoleMessageOverrideIsReadOnly || bConfigset )
                                    printerDefaultService.ConsoleMessageInfoService.ConsoleMessageOverride = frontPanel.FrontPanelOverride;
                            }

                        }

                        bDefSrv = true;

                        if ( bCompCheck )
                        {
                            // This replaces finalResults with the full compliance result of
                            // printerDefaultService.
                            finalResults = printerDefaultService.CheckCompliance();

                            if ( frontPanel.FrontPanelEnabled )
                            {
                                // Records whether the compliance results already hold a schedule
                                // entry.
                                bool bFPBlockFlag = false;
                                // check if any file is expired or matching with expire message set in database or not
                                if ( finalResults != null )
                                {
                                    // Any result with the XDM_EXPRESS_SCHEDULENG property ID sets
                                    // the flag, and several matches count the same as one.
                                    foreach ( ConfigSetResult configSetResultItem in finalResults )
                                    {
                                        if ( configSetResultItem.DevicePropertyID == (int)DeviceProperty.XDM_EXPRESS_SCHEDULENG )
                                            bFPBlockFlag = true;
                                    }
                                }
                                else
                                    finalResults = new ConfigSetResults();

                                // if no expired then printing message for front panel
                                if ( !bFPBlockFlag )
                                {
                                    // When no schedule entry was found, a FAILED result shaped
                                    // like the non-partner one is added, whatever the
                                    // manufacturer.
                                    ConfigSetResult configSetResult = new ConfigSetResult(DeviceProperty.PRN_CONFIGSET_CONSOLE_MESSAGE);
                                    configSetResult.ConfigurationResult = ConfigurationResult.FAILED;
                                    configSetResult.CommunicationResponse = CommunicationResponse.NON_PARTNER_PRINTER;

                                    configSetResult.DeviceProperty = DeviceProperty.XDM_EXPRESS_SCHEDULENG;

                                    finalResults.Add(configSetResult);
                                }
                            }
                        }
                        else
                        {
                            // On apply, the message goes through the scheduled-task table instead
                            // of the device service.
                            bCcnlSrv = true;
                        }
                    }
                } // else
            }

            // Show/hide is applied or checked immediately in its own call, not through bDefSrv.
            if ( frontPanel.ShowHideEnabled )
            {
                // Here the test is whether the feature is supported, not whether it is writable.
                if ( printerDefaultService.DisplayServicesManagerService.ShowHideServiceSupported || bConfigset )
                {
                    // The service list is cleared before it is replaced, so the staged list is
                    // only what the caller supplied.
                    printerDefaultService.DisplayServicesManagerService.ShowHideServiceList.Clear();
                    printerDefaultService.DisplayServicesManagerService.ShowHideServiceList = frontPanel.ShowHideList;

                    // On compliance, this result is appended to the list that CheckCompliance may
                    // have returned above.
                    if ( bCompCheck )
                        finalResults.Add ( 
                            printerDefaultService.DisplayServicesManagerService.CheckCompliance());
                    else
                        finalResults.Add ( 
                            printerDefaultService.DisplayServicesManagerService.Apply());

                }
            }

            if ( frontPanel.InfoFieldEnabled )
            {
                // Info fields use "IsSupported" instead of a read-only flag. bDefSrv is set even
                // when the value was not assigned.
                if ( printerDefaultService.ConsoleMessageInfoService.DisplayInfoIsSupported
                    || bConfigset )
                    printerDefaultService.ConsoleMessageInfoService.NetworkInfoField =
                    ( DisplayInformationField ) frontPanel.InfoFieldValue;
                bDefSrv = true;
            }

            // Contact name, security message, keyboard button and the text fields below follow the
            // same supported-or-config-set rule, and each one sets bDefSrv.
            if ( frontPanel.ContactNameEnabled )
            {
                if ( printerDefaultService.ConsoleMessageInfoService.DisplayInfoContactNameIsSupported
                    || bConfigset )
                    printerDefaultService.ConsoleMessageInfoService.DisplayInfoContactName =
                    frontPanel.ContactNameValue;
                bDefSrv = true;
            }

            if ( frontPanel.SecurityMsgEnabled )
            {
                if ( printerDefaultService.ConsoleMessageInfoService.DisplayInfoSecurityMsgIsSupported
                    || bConfigset )
                    printerDefaultService.ConsoleMessageInfoService.DisplayInfoSecurityMsg =
                    frontPanel.SecurityMsgValue; 
                bDefSrv = true;
            }

            if ( frontPanel.CustomKeyBoardButtonEnabled )
            {
                if ( printerDefaultService.ConsoleMessageInfoService.CustomKeyBoardButtonIsSupported
                    || bConfigset )
                    printerDefaultService.ConsoleMessageInfoService.CustomKeyBoardButton =
                    frontPanel.CustomKeyBoardButtonValue; 
                bDefSrv = true;
            }

            // Display text fields are cast from integers to DisplayFieldSedona. The custom texts
            // further down are assigned as given.
            if ( frontPanel.DisplayText1Enabled )
            {
                if ( printerDefaultService.ConsoleMessageInfoService.DisplayText1IsSupported               
                    || bConfigset )
                    printerDefaultService.ConsoleMessageInfoService.DisplayText1Field =
                    (DisplayFieldSedona) frontPanel.DisplayText1Value;
                bDefSrv = true;
            }

            if ( frontPanel.DisplayText2Enabled )
            {
                if ( printerDefaultService.ConsoleMessageInfoService.DisplayText2IsSupported
                    || bConfigset)
                    printerDefaultService.ConsoleMessageInfoService.DisplayText2Field =
                    (DisplayFieldSedona) frontPanel.DisplayText2Value;
                bDefSrv = true;
            }

            if ( frontPanel.CustomText1Enabled )
            {
                if ( printerDefaultService.ConsoleMessageInfoService.CustomText1IsSupported               
                    || bConfigset )
                    printerDefaultService.ConsoleMessageInfoService.CustomText1Field =
                    frontPanel.CustomText1Value;
                bDefSrv = true;
            }

            if ( frontPanel.CustomText2Enabled )
            {                
                if ( printerDefaultService.ConsoleMessageInfoService.CustomText2IsSupported 
                    || bConfigset )
                    printerDefaultService.ConsoleMessageInfoService.CustomText2Field =
                    frontPanel.CustomText2Value;
                bDefSrv = true;
            }

            // One grouped result for the console-message service covers every field staged above.
            if ( bDefSrv )
            {
                /** Return the check compliance results here */
                if ( bCompCheck )
                {
                    // Adds one ConsoleMessageInfoService result on top of whatever the compliance
                    // branch already placed in the list.
                    finalResults.Add (printerDefaultService.ConsoleMessageInfoService.CheckCompliance());
                }
                else
                {
                    finalResults.Add(printerDefaultService.ConsoleMessageInfoService.Apply ( ));

                }

            }

            // Reached only on the apply path when the console-message step ran. The scheduled-task
            // result comes last.
            if ( bCcnlSrv )
                finalResults.Add(FrontPanelApply(frontPanel, printerDefaultService));

            return finalResults;
        }

        /// <summary>
        /// Always touches both enablement and address, with no per-setting enabled flag. Each value
        /// is assigned only if the device supports it or bConfigset forces it.
        /// </summary>
        public static ConfigSetResults RemoteManagementServerSetup(Feature feature, int printerID, ref PrinterDefaultService printerDefaultService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults finalResults = new ConfigSetResults();
            // Writes printerID into the caller's Feature object.
            feature.PrinterID = printerID;
            
            // The enablement integer is cast to TRiState; the address is passed as given.
            if (printerDefaultService.RemoteManagementServerSetupService.RemoteManagementServerEnablementIsSupported || bConfigset)
            {
                printerDefaultService.RemoteManagementServerSetupService.RemoteManagementServerEnablement = (TRiState)feature.RemoteManagementEnablement;
            }

            if(printerDefaultService.RemoteManagementServerSetupService.RemoteManagementServerAddressIsSupported || bConfigset)
            { 
                printerDefaultService.RemoteManagementServerSetupService.RemoteManagementServerAddress = feature.RemoteManagementServerAddress;
            }

            // A result is produced even if neither value was assigned, because there is no
            // per-setting enabled flag.
            if (bCompCheck)
                finalResults.Add(printerDefaultService.RemoteManagementServerSetupService.CheckCompliance());
            else
                finalResults.Add(printerDefaultService.RemoteManagementServerSetupService.Apply());


            return finalResults;
        }

        /// <summary>
        /// Keeps one scheduled console-reset task per printer. It creates the task if none exists,
        /// reschedules it when expiry is enabled, or deletes it when expiry is disabled. Each path
        /// returns a single success result holding the old and new expiry.
        /// </summary>
        private static ConfigSetResults FrontPanelApply ( FrontPanel frontPanel, PrinterDefaultService printerDefaultService )
        {
            // If a caught exception occurs, this stays empty, because every branch adds its result
            // only as its last step.
            ConfigSetResults results = new ConfigSetResults ();
            GlobalSettings GS = GlobalSettings.getInstance ();

            try
            {
                // check if the record if already there for the table
                ScheduledTasksResetConsole ScheduledTaskEngineConsole = new ScheduledTasksResetConsole ( GS );

                // get tasks by printer id
                ScheduledPrinterTask ScheduledTask = ScheduledTaskEngineConsole.GetTask ( ( int ) frontPanel.PrinterID );
                // A new task is created from ExpiresDate even when ExpiresEnabled is false.
                if ( ScheduledTask == null )
                {
                    // Built from scratch: EventID from the engine, PrinterID from frontPanel, and
                    // status WaitToSet so the scheduler picks it up as pending.
                    ScheduledTask = new ScheduledPrinterTask ();
                    ScheduledTask.EventID = ScheduledTaskEngineConsole.EventID;
                    ScheduledTask.PrinterID = ( int ) frontPanel.PrinterID;
                    ScheduledTask.ScheduledDateTime = frontPanel.ExpiresDate;
                    ScheduledTask.Status = ( int ) FP_ScheduleStatusEnum.WaitToSet;
                    ScheduledTaskEngineConsole.SaveTask ( ScheduledTask );
                    // The old value is null because no task existed before.
                    results.Add ( DevicePropertyHistoryHelper.CreateSuccessResult ( DeviceProperty.XDM_EXPRESS_SCHEDULENG, null, frontPanel.ExpiresDate));
                }
                else
                {
                    // With an existing task, ExpiresEnabled decides between rescheduling and
                    // deleting.
                    if ( frontPanel.ExpiresEnabled )
                    {
                        // Captured before the overwrite so the result can show the previous
                        // schedule.
                        DateTime oldValue = ScheduledTask.ScheduledDateTime;

                        ScheduledTask.ScheduledDateTime = frontPanel.ExpiresDate;
                        // Clearing start and end, and resetting to WaitToSet, makes the scheduler
                        // treat the task as not yet run.
                        ScheduledTask.StartDateTime = DateTime.MinValue;
                        ScheduledTask.EndDateTime = DateTime.MinValue;
                        ScheduledTask.Status = ( int ) FP_ScheduleStatusEnum.WaitToSet;
                        ScheduledTaskEngineConsole.SaveTask ( ScheduledTask );

                        results.Add ( DevicePropertyHistoryHelper.CreateSuccessResult ( DeviceProperty.XDM_EXPRESS_SCHEDULENG, oldValue, frontPanel.ExpiresDate ) );
                    }
                    else
                        // remove the schedule task, if not there then ignore for other property
                    {
                        // Deletes by printer ID, matching the one-task-per-printer lookup above.
                        ScheduledTaskEngineConsole.DeleteTask ( ( int ) frontPanel.PrinterID );
                        // The old value recorded here is frontPanel.ExpiresDate rather than the
                        // deleted task's stored time, and the new value is null.
                        results.Add ( DevicePropertyHistoryHelper.CreateSuccessResult ( DeviceProperty.XDM_EXPRESS_SCHEDULENG, frontPanel.ExpiresDate, null ) );
                    }
                }
            }
            catch ( ArgumentException error )
            {   
                // Every handler passes only the message to logInfo, so the stack trace is not
                // logged.
                ErrorLog.getInstance().logInfo ( error.Message ); 
            }
            catch (System.Data.SqlClient.SqlException error)
            {
                ErrorLog.getInstance().logInfo(error.Message);
            }
            catch (TypeLoadException error)
            {
                ErrorLog.getInstance().logInfo(error.Message);
            }
            catch (NotSupportedException error)
            {
                ErrorLog.getInstance().logInfo(error.Message);
            }
            catch (MethodAccessException error)
            {
                ErrorLog.getInstance().logInfo(error.Message);
            }
            catch (MissingMethodException error)
            {
                ErrorLog.getInstance().logInfo(error.Message);
            }
            catch (MemberAccessException error)
            {
                ErrorLog.getInstance().logInfo(error.Message);
            }
            catch (System.Reflection.TargetInvocationException error)
            {
                ErrorLog.getInstance().logInfo(error.Message);
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException error)
            {
                ErrorLog.getInstance().logInfo(error.Message);
            }
            catch (System.Runtime.InteropServices.COMException error)
            {
                ErrorLog.getInstance().logInfo(error.Message);
            }
                return results;
            }
        #endregion


        #region Energy Saver / Sleep mode

        /// <summary>
        /// Update the energy saver values in device.
        /// </summary>
        /// <param name="energySaver"></param>
        /// <param name="printerDefaultService"></param>
        /// <param name="bConfigSet"></param>
        /// <param name="bCompCheck"></param>
        /// <returns></returns>
	    public static ConfigSetResults EnergySaverUpdateDevice( EnergySaver energySaver,  ref PrinterDefaultService printerDefaultService, bool bConfigSet, bool bCompCheck )
        {
            // Three services are tracked separately, so each is applied or checked only if one of
            // its settings was enabled.
            ConfigSetResults finalResults   = new ConfigSetResults();
            // Set by the energy saver settings and by a non-empty schedule list. It leads to one
            // EnergySaverService call at the end.
            bool bPrinterDefaultSupported   = false;
            // Set by the four network-controller sleep settings on PowerManagementService.
            bool bPowerManagementSupported  = false;
            // Set by the three proximity sensor settings.
            bool bProximitySensorSupported  = false;

            //EnergySaverMode
                if (energySaver.EnergySaverModeEnabled)
                {
                    // The mode integer is cast to the PrinterDefaults EnergySaverModeType through
                    // the alias. The schedule block below casts the same value again to test for
                    // Auto1.
                    if (!printerDefaultService.EnergySaverService.EnergySaverModeIsReadOnly || bConfigSet)
                        printerDefaultService.EnergySaverService.EnergySaverMode = (EnergySaverModeType)energySaver.EnergySaverModeValue;
                    bPrinterDefaultSupported = true;
                }

                if (energySaver.StandbyToLowPowerEnabled)
                {
                    // The timer values are assigned unconverted, each with its own read-only flag.
                    if (!printerDefaultService.EnergySaverService.StandbyToLowIsReadOnly || bConfigSet)
                        printerDefaultService.EnergySaverService.StandbyToLow = energySaver.StandbyToLowPowerValue;
                    bPrinterDefaultSupported = true;
                }

                if (energySaver.LowPowerToSleepEnabled)
                {
                    if (!printerDefaultService.EnergySaverService.LowToSleepIsReadOnly || bConfigSet)
                        printerDefaultService.EnergySaverService.LowToSleep = energySaver.LowPowerToSleepValue;
                    bPrinterDefaultSupported = true;
                }

                if (energySaver.PowerSaverModeEnabled)
                {
                    if (!printerDefaultService.EnergySaverService.PowerSaverModeIsReadOnly || bConfigSet)
                        printerDefaultService.EnergySaverService.PowerSaverMode = energySaver.PowerSaverModeValue;
                    bPrinterDefaultSupported = true;
                }

                if (energySaver.FastResumeEnabled)
                {
                    if (!printerDefaultService.EnergySaverService.FastResumeIsReadOnly || bConfigSet)
                        printerDefaultService.EnergySaverService.FastResume = energySaver.FastResumeValue;
                    bPrinterDefaultSupported = true;
                }

            if (energySaver.ResumeNetworkControllerEnabled)
            {
                // These settings go to PowerManagementService, so they set
                // bPowerManagementSupported rather than the energy saver flag.
                if (!printerDefaultService.PowerManagementService.SleepModeSettingForNovellPrintQueueIsReadOnly || bConfigSet)
                    printerDefaultService.PowerManagementService.SleepModeSettingForNovellPrintQueue =
                energySaver.ResumeNetworkControllerValue;

                bPowerManagementSupported = true;
            }


            


            if (energySaver.PollIntervalSleepModeEnabled)
            {
                if (!printerDefaultService.PowerManagementService.PollIntervalDuringSleepModeIsReadOnly || bConfigSet)
                    printerDefaultService.PowerManagementService.PollIntervalDuringSleepMode =
                energySaver.PollIntervalSleepModeValue;

                bPowerManagementSupported = true;
            }

            if (energySaver.ResumeNCBroadcastSapEnabled)
            {
                if (!printerDefaultService.PowerManagementService.SleepModeSettingForSAPIsReadOnly || bConfigSet)
                    printerDefaultService.PowerManagementService.SleepModeSettingForSAP =
                energySaver.ResumeNCBroadcastSapValue;
                bPowerManagementSupported = true;
            }

            if (energySaver.SapIntervalSleepModeEnabled)
            {
                if (!printerDefaultService.PowerManagementService.SAPIntervalDuringSleepModeIsReadOnly || bConfigSet)
                    printerDefaultService.PowerManagementService.SAPIntervalDuringSleepMode =
                energySaver.SapIntervalSleepModeValue;
                bPowerManagementSupported = true;
            }

            //Auto Off Time (Minutes) Enabled
                if (energySaver.AutoOffTimeEnableEnabled)
                {
                    // Auto-off enablement is cast to TRiState; the minutes value below is assigned
                    // as given.
                    if (!printerDefaultService.EnergySaverService.AutoOffTimeEnableIsReadOnly || bConfigSet)
                        printerDefaultService.EnergySaverService.AutoOffTimeEnable = (TRiState)energySaver.AutoOffTimeEnableValue;
                    bPrinterDefaultSupported = true;
                }


                if (energySaver.AutoOffTimeValueEnabled)
                {
                    if (!printerDefaultService.EnergySaverService.AutoOffTimeValueIsReadOnly || bConfigSet)
                        printerDefaultService.EnergySaverService.AutoOffTimeValue = energySaver.AutoOffTimeValue;
                    bPrinterDefaultSupported = true;
                }

            #region ProximitySensor

                // Sensor settings are staged on ProximitySensorService and flushed by that
                // service's own call.
                if (energySaver.SensorWakeArrivalEnabled)
                {
                    if (!printerDefaultService.ProximitySensorService.IsSensorWakeArrivalReadOnly || bConfigSet)
                        printerDefaultService.ProximitySensorService.SensorWakeArrivalEnabledValue = energySaver.SensorWakeArrivalValue;
                    bProximitySensorSupported = true;
                }

                if (energySaver.SensorSleepDepartureEnabled)
                {
                    if (!printerDefaultService.ProximitySensorService.IsSensorSleepDepartureReadOnly || bConfigSet)
                        printerDefaultService.ProximitySensorService.SensorSleepDepartureEnabledValue = energySaver.SensorSleepDepartureValue;
                    bProximitySensorSupported = true;
                }

                if (energySaver.SensorMaxDetectionEnabled)
                {
                    if (!printerDefaultService.ProximitySensorService.IsSensorMaxDetectionReadOnly || bConfigSet)
                        printerDefaultService.ProximitySensorService.SensorMaxDetectionEnabledValue = energySaver.SensorMaxDetectionValue;
                    bProximitySensorSupported = true;
                }
            #endregion ProximitySensor

            //Schedule Tasks

            if (energySaver.EnergySaverModeEnabled &&
                ((PrinterDefaults.EnergySaverModeType)(energySaver.EnergySaverModeValue) == PrinterDefaults.EnergySaverModeType.Auto1) &&
                !bCompCheck)
            {
                // A null or empty list adds no schedule and sets no flag here.
                if (energySaver.ScheduleList != null)
                {
                    if (energySaver.ScheduleList.Count > 0)
                    {
                        // Entries are appended to the service list, so calling this twice on the
                        // same service object duplicates schedules.
                        foreach (EnergySaverSchedule es in energySaver.ScheduleList)
                        {
                            // Each entry gets a fresh schedule service from
                            // CreateEnergySaverScheduleService before its fields are set.
                            EnergySaverScheduleService _ess = printerDefaultService.EnergySaverService.CreateEnergySaverScheduleService();
                            _ess.Day = (EnergySaverScheduleDay)es.Day;
                            _ess.ScheduleType = (EnergySaverScheduleType)es.SchedBasedOn;
                            // WarmUpTime becomes StartHour and EnergySaveTime becomes EndHour.
                            _ess.StartHour = es.WarmUpTime;
                            _ess.EndHour = es.EnergySaveTime;

                            printerDefaultService.EnergySaverService.EnergySaverScheduleServiceList.Add(_ess);
                        }
                        // The schedule block is skipped when bCompCheck is true, so schedules are
                        // only applied and are not compliance-checked.
                        bPrinterDefaultSupported = true;
                    }
                }
            }

            // Results follow service order: energy saver, power management, proximity sensor.
            if (bCompCheck)
            {
                if (bPrinterDefaultSupported)
                    finalResults.Add(printerDefaultService.EnergySaverService.CheckCompliance());

                if (bPowerManagementSupported)
                    finalResults.Add(printerDefaultService.PowerManagementService.CheckCompliance());

                if (bProximitySensorSupported)
                    finalResults.Add(printerDefaultService.ProximitySensorService.CheckCompliance());
            }
            else
            {
                if (bPrinterDefaultSupported)
                    finalResults.Add(printerDefaultService.EnergySaverService.Apply());

                if (bPowerManagementSupported)
                    finalResults.Add(printerDefaultService.PowerManagementService.Apply());

                if (bProximitySensorSupported)
                    finalResults.Add(printerDefaultService.ProximitySensorService.Apply());
            }
            return finalResults;
        }
        #endregion Energy Saver / Sleep mode

        #region FeatureInstallation

        /// <summary>
        /// Feature-installation setting. The value goes both to the device and to the printer row,
        /// and nothing happens unless AllowPrintFileUpdateEnabled is true.
        /// </summary>
        public static ConfigSetResults FeatureInstallationUpdateDevice(FeatureInstallation featureInstallation,
                                                                       int printerID, ref PrinterDefaultService printerDefaultService, bool bConfigset, bool bCompCheck)
        {
            // Returned empty when AllowPrintFileUpdateEnabled is false. Otherwise it is replaced
            // by the service's own result set.
            ConfigSetResults finalResults = new ConfigSetResults();

            Printer printer = new Printer(printerID);

                if (featureInstallation.AllowPrintFileUpdateEnabled)
                {
                    // The row value is converted with Convert.ToInt32 outside the try, so a
                    // conversion failure here reaches the caller. The service gets the value
                    // unconverted.
                    printer.p_prtAllowFeatureInstallationFile = Convert.ToInt32(featureInstallation.AllowPrintFileUpdateValue);
                    printerDefaultService.FeatureInstallationService.AllowPrinteFileUpdate = featureInstallation.AllowPrintFileUpdateValue;

                    try
                    {
                        // The service's own result set is returned, replacing the empty list.
                        if (bCompCheck)
                            finalResults = printerDefaultService.FeatureInstallationService.CheckCompliance();
                        else
                        {
                            finalResults = printerDefaultService.FeatureInstallationService.Apply();
                            // The database copy is saved only on apply and only when the device
                            // supports the feature, so unsupported devices keep their stored
                            // value.
                            if (printerDefaultService.FeatureInstallationService.IsSupported)
                                printer.Save();
                        }
                    }
                    catch (InvalidCastException error)
                    {
                        // Each handler logs the exception. finalResults is then the service result
                        // if it was assigned before the throw, and otherwise the empty list.
                        ErrorLog.getInstance().logError("PrinterDefaultManager.FeatureInstallationUpdateDevice", error);
                    }
                    catch (System.Data.SqlClient.SqlException error)
                    {
                        ErrorLog.getInstance().logError("PrinterDefaultManager.FeatureInstallationUpdateDevice", error);
                    }
                    catch (InvalidOperationException error)
                    {
                        ErrorLog.getInstance().logError("PrinterDefaultManager.FeatureInstallationUpdateDevice", error);
                    }
                    catch (System.IO.IOException error)
                    {
                        ErrorLog.getInstance().logError("PrinterDefaultManager.FeatureInstallationUpdateDevice", error);
                    }
                    catch (OverflowException error)
                    {
                        ErrorLog.getInstance().logError("PrinterDefaultManager.FeatureInstallationUpdateDevice", error);
                    }
                    catch (ArgumentNullException error)
                    {
                        ErrorLog.getInstance().logError("PrinterDefaultManager.FeatureInstallationUpdateDevice", error);
                    }
                    catch (FormatException error)
                    {
                        ErrorLog.getInstance().logError("PrinterDefaultManager.FeatureInstallationUpdateDevice", error);
                    }
                }
            return finalResults;
        }

        #endregion FeatureInstallation

        #region PaperManagement

        /// <summary>
        /// All paper settings are staged on one service with a single Apply or CheckCompliance. The
        /// popup-required setting uses its own service. Trays are fixed at slots 1 to 6, and there
        /// is no read-only guard here.
        /// </summary>
        public static ConfigSetResults PaperManagementUpdateDevice(PaperManagement paperManagement, int printerID, ref PrinterDefaultService printerDefaultService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults finalResults = new ConfigSetResults();
            Printer printer = new Printer(printerID);

            // Flags the PaperManagementService call for all paper, tray and bypass settings.
            bool bPaperMgmtSupported = false;
            // Flags the separate DisplayPopupRequiredService call.
            bool bDPRSupported = false;

                if (paperManagement.PaperTypeEnabled)
                {
                    // The global paper type uses PaperType, while the per-tray types further down
                    // use TrayPaperType.
                    printerDefaultService.PaperManagementService.PaperTypeValue = (PrinterDefaults.PaperType)paperManagement.PaperTypeValue;
                    bPaperMgmtSupported = true;
                }
                if (paperManagement.PaperColorEnabled)
                {
                    printerDefaultService.PaperManagementService.PaperColorValue = (PrinterDefaults.PaperColor)paperManagement.PaperColorValue;
                    bPaperMgmtSupported = true;
                }
                if (paperManagement.EnableNearestMatchEnabled)
                {
                    printerDefaultService.PaperManagementService.EnableNearestValue = (PrinterDefaults.EnableNearest)paperManagement.EnableNearestMatchValue;
                    bPaperMgmtSupported = true;
                }
                if (paperManagement.EnableReplaceEnabled)
                {
                    printerDefaultService.PaperManagementService.EnableReplaceValue = (PrinterDefaults.EnableReplace)paperManagement.EnableReplaceValue;
                    bPaperMgmtSupported = true;
                }
                // The inches-or-metric value maps onto PaperSizePreferences.
                if (paperManagement.InchesorMetricEnabled)
                {
                    printerDefaultService.PaperManagementService.PaperSizePreferences = (PrinterDefaults.PaperSizePreferences)paperManagement.InchesorMetricValue;
                    bPaperMgmtSupported = true;
                }
                if (paperManagement.GlobalPaperPreferencesEnabled)
                {
                    printerDefaultService.PaperManagementService.GlobalPaperPreferences = (PrinterDefaults.GlobalSizePreferences)paperManagement.GlobalPaperPreferencesValue;
                    bPaperMgmtSupported = true;
                }
               
                    // Tray settings come as fixed numbered properties 1 to 6; there is no slot
                    // here for a seventh tray.
                    if (paperManagement.TrayTypeEnabled1)
                    {
                        printerDefaultService.PaperManagementService.TrayTypeValue1 = (PrinterDefaults.TrayType)paperManagement.TrayType1;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.TrayTypeEnabled2)
                    {
                        printerDefaultService.PaperManagementService.TrayTypeValue2 = (PrinterDefaults.TrayType)paperManagement.TrayType2;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.TrayTypeEnabled3)
                    {
                        printerDefaultService.PaperManagementService.TrayTypeValue3 = (PrinterDefaults.TrayType)paperManagement.TrayType3;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.TrayTypeEnabled4)
                    {
                        printerDefaultService.PaperManagementService.TrayTypeValue4 = (PrinterDefaults.TrayType)paperManagement.TrayType4;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.TrayTypeEnabled5)
                    {
                        printerDefaultService.PaperManagementService.TrayTypeValue5 = (PrinterDefaults.TrayType)paperManagement.TrayType5;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.TrayTypeEnabled6)
                    {
                        printerDefaultService.PaperManagementService.TrayTypeValue6 = (PrinterDefaults.TrayType)paperManagement.TrayType6;
                        bPaperMgmtSupported = true;
                    }
                    // Auto-selection values are cast to EnableAutoSelection.
                    if (paperManagement.EnableAutoSelectionEnabled1)
                    {
                        printerDefaultService.PaperManagementService.EnableAutoSelectionValue1 = (PrinterDefaults.EnableAutoSelection)paperManagement.EnableAutoSelection1;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.EnableAutoSelectionEnabled2)
                    {
                        printerDefaultService.PaperManagementService.EnableAutoSelectionValue2 = (PrinterDefaults.EnableAutoSelection)paperManagement.EnableAutoSelection2;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.EnableAutoSelectionEnabled3)
                    {
                        printerDefaultService.PaperManagementService.EnableAutoSelectionValue3 = (PrinterDefaults.EnableAutoSelection)paperManagement.EnableAutoSelection3;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.EnableAutoSelectionEnabled4)
                    {
                        printerDefaultService.PaperManagementService.EnableAutoSelectionValue4 = (PrinterDefaults.EnableAutoSelection)paperManagement.EnableAutoSelection4;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.EnableAutoSelectionEnabled5)
                    {
                        printerDefaultService.PaperManagementService.EnableAutoSelectionValue5 = (PrinterDefaults.EnableAutoSelection)paperManagement.EnableAutoSelection5;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.EnableAutoSelectionEnabled6)
                    {
                        printerDefaultService.PaperManagementService.EnableAutoSelectionValue6 = (PrinterDefaults.EnableAutoSelection)paperManagement.EnableAutoSelection6;
                        bPaperMgmtSupported = true;
                    }
                    // Priorities are passed as integers without casting.
                    if (paperManagement.PriorityEnabled1)
                    {
                        printerDefaultService.PaperManagementService.PriorityValue1 = paperManagement.Priority1;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PriorityEnabled2)
                    {
                        printerDefaultService.PaperManagementService.PriorityValue2 = paperManagement.Priority2;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PriorityEnabled3)
                    {
                        printerDefaultService.PaperManagementService.PriorityValue3 = paperManagement.Priority3;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PriorityEnabled4)
                    {
                        printerDefaultService.PaperManagementService.PriorityValue4 = paperManagement.Priority4;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PriorityEnabled5)
                    {
                        printerDefaultService.PaperManagementService.PriorityValue5 = paperManagement.Priority5;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PriorityEnabled6)
                    {
                        printerDefaultService.PaperManagementService.PriorityValue6 = paperManagement.Priority6;
                        bPaperMgmtSupported = true;
                    }
                    // Per-tray sizes are cast to PaperSize.
                    if (paperManagement.PaperSizeEnabled1)
                    {
                        printerDefaultService.PaperManagementService.PaperSizeValue1 = (PrinterDefaults.PaperSize)paperManagement.PaperSize1;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperSizeEnabled2)
                    {
                        printerDefaultService.PaperManagementService.PaperSizeValue2 = (PrinterDefaults.PaperSize)paperManagement.PaperSize2;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperSizeEnabled3)
                    {
                        printerDefaultService.PaperManagementService.PaperSizeValue3 = (PrinterDefaults.PaperSize)paperManagement.PaperSize3;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperSizeEnabled4)
                    {
                        printerDefaultService.PaperManagementService.PaperSizeValue4 = (PrinterDefaults.PaperSize)paperManagement.PaperSize4;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperSizeEnabled5)
                    {
                        printerDefaultService.PaperManagementService.PaperSizeValue5 = (PrinterDefaults.PaperSize)paperManagement.PaperSize5;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperSizeEnabled6)
                    {
                        printerDefaultService.PaperManagementService.PaperSizeValue6 = (PrinterDefaults.PaperSize)paperManagement.PaperSize6;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperTypeEnabled1)
                    {
                        printerDefaultService.PaperManagementService.PaperTypeValue1 = (PrinterDefaults.TrayPaperType)paperManagement.PaperType1;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperTypeEnabled2)
                    {
                        printerDefaultService.PaperManagementService.PaperTypeValue2 = (PrinterDefaults.TrayPaperType)paperManagement.PaperType2;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperTypeEnabled3)
                    {
                        printerDefaultService.PaperManagementService.PaperTypeValue3 = (PrinterDefaults.TrayPaperType)paperManagement.PaperType3;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperTypeEnabled4)
                    {
                        printerDefaultService.PaperManagementService.PaperTypeValue4 = (PrinterDefaults.TrayPaperType)paperManagement.PaperType4;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperTypeEnabled5)
                    {
                        printerDefaultService.PaperManagementService.PaperTypeValue5 = (PrinterDefaults.TrayPaperType)paperManagement.PaperType5;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperTypeEnabled6)
                    {
                        printerDefaultService.PaperManagementService.PaperTypeValue6 = (PrinterDefaults.TrayPaperType)paperManagement.PaperType6;
                        bPaperMgmtSupported = true;
                    }
                    // Per-tray colors share the PaperColor enum with the global color above.
                    if (paperManagement.PaperColorEnabled1)
                    {
                        printerDefaultService.PaperManagementService.PaperColorValue1 = (PrinterDefaults.PaperColor)paperManagement.PaperColor1;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperColorEnabled2)
                    {
                        printerDefaultService.PaperManagementService.PaperColorValue2 = (PrinterDefaults.PaperColor)paperManagement.PaperColor2;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperColorEnabled3)
                    {
                        printerDefaultService.PaperManagementService.PaperColorValue3 = (PrinterDefaults.PaperColor)paperManagement.PaperColor3;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperColorEnabled4)
                    {
                        printerDefaultService.PaperManagementService.PaperColorValue4 = (PrinterDefaults.PaperColor)paperManagement.PaperColor4;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperColorEnabled5)
                    {
                        printerDefaultService.PaperManagementService.PaperColorValue5 = (PrinterDefaults.PaperColor)paperManagement.PaperColor5;
                        bPaperMgmtSupported = true;
                    }
                    if (paperManagement.PaperColorEnabled6)
                    {
                        printerDefaultService.PaperManagementService.PaperColorValue6 = (PrinterDefaults.PaperColor)paperManagement.PaperColor6;
                        bPaperMgmtSupported = true;
                    }
              

                // The bypass prompt setting is cast to BypassTrayConfirmationPrompt; its
                // close-after delay is passed as given.
                if (paperManagement.BypassTrayConfirmationPromptEnabled)
                {
                    printerDefaultService.PaperManagementService.BypassTrayConfirmationPromptValue = (PrinterDefaults.BypassTrayConfirmationPrompt)paperManagement.BypassTrayConfirmationPromptValue;
                    bPaperMgmtSupported = true;
                }
                if (paperManagement.ByPassTrayPromptCloseAfterEnabled)
                {
                    printerDefaultService.PaperManagementService.BypassTrayPromptCloseAfterValue = paperManagement.BypassTrayPromptCloseAfterValue;
                    bPaperMgmtSupported = true;
                }
                



                // The other-adjustable tray settings mirror the bypass pair.
                if (paperManagement.OtherAdjustableEnabled)
                {
                    printerDefaultService.PaperManagementService.OtherAdjustableValue = (PrinterDefaults.OtherAdjustable)paperManagement.OtherAdjustableValue;
                    bPaperMgmtSupported = true;
                }

                if (paperManagement.OtherTrayPromptCloseAfterEnabled)
                {
                    printerDefaultService.PaperManagementService.OtherTrayPromptCloseAfterValue = paperManagement.OtherTrayPromptCloseAfterValue;
                    bPaperMgmtSupported = true;
                }

                // Staged on DisplayPopupRequiredService and flushed by that service's own call,
                // not by the paper service.
                if (paperManagement.DisplayPopupRequiredEnabled)
                {
                    printerDefaultService.DisplayPopupRequiredService.DisplayPopupRequiredEnabledValue =
                    (DisplayPopupRequired)paperManagement.DisplayPopupRequiredValue;
                    bDPRSupported = true;
                }

            // Paper results come before the popup result in the list.
            if (bCompCheck)
            {
                if (bPaperMgmtSupported)
                    finalResults.Add(printerDefaultService.PaperManagementService.CheckCompliance());

                if (bDPRSupported)
                    finalResults.Add(printerDefaultService.DisplayPopupRequiredService.CheckCompliance());
            }
            else
            {
                if (bPaperMgmtSupported)
                    finalResults.Add(printerDefaultService.PaperManagementService.Apply());

                if (bDPRSupported)
                    finalResults.Add(printerDefaultService.DisplayPopupRequiredService.Apply());
            }
            return finalResults;
        }
        #endregion PaperManagement

        #region AlertNotification

        /// <summary>
        /// All alert settings go to one service, which is contacted only if at least one setting is
        /// enabled. No read-only guard is applied.
        /// </summary>
        public static ConfigSetResults AlertNotificationUpdateDevice(AlertNotification alertNotification, int printerID, ref PrinterDefaultService printerDefaultService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults finalResults = new ConfigSetResults();
            Printer printer = new Printer(printerID);

            // One flag covers every alert setting, so any enabled setting sends the whole staged
            // service once.
            bool bPrinterDefaultSupported = false;

            // Consumable threshold values are passed from the request unconverted.
            if (alertNotification.TonerEnabled)
            {
                printerDefaultService.AlertNotificationService.TonerValue = alertNotification.TonerValue;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.DrumCartridgesEnabled)
            {
                printerDefaultService.AlertNotificationService.DrumCartridgesValue = alertNotification.DrumCartridgesValue;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.SecondBiasTransferRollEnabled)
            {
                printerDefaultService.AlertNotificationService.SecondBiasTransferRollValue = alertNotification.SecondBiasTransferRollValue;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.TransferBeltCleanerEnabled)
            {
                printerDefaultService.AlertNotificationService.TransferBeltCleanerValue = alertNotification.TransferBeltCleanerValue;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.LowSupplyWarningAlertEnabled)
            {
                // LowSupplyWarningAlert maps onto DisplayLowTonerWarningsMsg.
                printerDefaultService.AlertNotificationService.DisplayLowTonerWarningsMsg = alertNotification.LowSupplyWarningAlert;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.ScanDiskMemoryWarningEnabled)
            {
                printerDefaultService.AlertNotificationService.ScanDiskMemoryWarningPages = alertNotification.ScanDiskMemoryWarningPages;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.ReplyToEmailEnabled)
            {
                // The reply-to address is passed as given; no format check happens here.
                printerDefaultService.AlertNotificationService.ReplyToEmailAddressValue = alertNotification.ReplyToEmailAddress;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.DisplayStatusLEDEnabled)
            {
                // LED and sound enablement are integers cast to TRiState. The individual sound
                // values below are assigned as given.
                printerDefaultService.AlertNotificationService.DisplayStatusLED = (TRiState)alertNotification.DisplayStatusLED;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.EnableSoundsEnabled)
            {
                printerDefaultService.AlertNotificationService.EnableSounds = (TRiState)alertNotification.EnableSounds;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.SoundTouchEnabled)
            {
                printerDefaultService.AlertNotificationService.SoundTouch = alertNotification.SoundTouch;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.SoundJobCompletionEnabled)
            {
                printerDefaultService.AlertNotificationService.SoundJobCompletion = alertNotification.SoundJobCompletion;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.SoundLoginEnabled)
            {
                printerDefaultService.AlertNotificationService.SoundLogin = alertNotification.SoundLogin;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.SoundFaultAlertEnabled)
            {
                printerDefaultService.AlertNotificationService.SoundFaultAlert = alertNotification.SoundFaultAlert;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.SoundPowerEnabled)
            {
                printerDefaultService.AlertNotificationService.SoundPower = alertNotification.SoundPower;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.SoundEnergySaverEnabled)
            {
                printerDefaultService.AlertNotificationService.SoundEnergySaver = alertNotification.SoundEnergySaver;
                bPrinterDefaultSupported = true;
            }

            // The three software-update addresses are independent, each with its own enabled flag.
            if (alertNotification.SoftwareUpdateEmailAddress1Enabled)
            {
                printerDefaultService.AlertNotificationService.SoftwareUpdateEmailAddress1Value = alertNotification.SoftwareUpdateEmailAddress1Value;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.SoftwareUpdateEmailAddress2Enabled)
            {
                printerDefaultService.AlertNotificationService.SoftwareUpdateEmailAddress2Value = alertNotification.SoftwareUpdateEmailAddress2Value;
                bPrinterDefaultSupported = true;
            }

            if (alertNotification.SoftwareUpdateEmailAddress3Enabled)
            {
                printerDefaultService.AlertNotificationService.SoftwareUpdateEmailAddress3Value = alertNotification.SoftwareUpdateEmailAddress3Value;
                bPrinterDefaultSupported = true;
            }

            // At most one AlertNotificationService result is added.
            if (bPrinterDefaultSupported)
            {
                if (bCompCheck)
                    finalResults.Add(printerDefaultService.AlertNotificationService.CheckCompliance());
                else
                    finalResults.Add(printerDefaultService.AlertNotificationService.Apply());
            }
            return finalResults;
        }

        #endregion AlertNotification

        #region SmartESolution

        /// <summary>
        /// Each bool maps to the service's TRiState1: true gives On (what SmartESolutions reads back) and false Off.
        /// </summary>
        public static ConfigSetResults SmartESolutionUpdateDevice(SmartESolutions smartESolutions, int printerID, ref PrinterDefaultService printerDefaultService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults finalResults = new ConfigSetResults();

            // Set by any enabled setting, leading to one SmartESolutionService call.
            bool bPrinterDefaultSupported = false;

            if (smartESolutions.EnrolledEnabled)
            {
                // Enrollment and the remote permissions below follow the
                // read-only-unless-config-set rule.
                if (!printerDefaultService.SmartESolutionService.ESolutionsEnrollmentIsReadOnly || bConfigset)
                    printerDefaultService.SmartESolutionService.ESolutionsEnrollment =
                    smartESolutions.EnrolledValue == true ? TRiState1.On : TRiState1.Off;
                bPrinterDefaultSupported = true;
            }

            if (smartESolutions.RemoteSoftwareDownloadEnabled)
            {
                if (!printerDefaultService.SmartESolutionService.RemoteSoftwareDownloadIsReadOnly || bConfigset)
                    printerDefaultService.SmartESolutionService.RemoteSoftwareDownloadEnabled =
                    smartESolutions.RemoteSoftwareDownloadValue == true ? TRiState1.On : TRiState1.Off;
                bPrinterDefaultSupported = true;
            }

            if (smartESolutions.RemoteNVMWriteEnabled)
            {
                if (!printerDefaultService.SmartESolutionService.RemoteNVMWriteIsReadOnly || bConfigset)
                    printerDefaultService.SmartESolutionService.RemoteNVMWrite =
                    smartESolutions.RemoteNVMWriteValue == true ? TRiState1.On : TRiState1.Off;
                bPrinterDefaultSupported = true;
            }

            if (smartESolutions.RemoteFeatureActivationEnabled)
            {
                if (!printerDefaultService.SmartESolutionService.RemoteFeatureActivationIsReadOnly || bConfigset)
                    printerDefaultService.SmartESolutionService.RemoteFeatureActivation =
                    smartESolutions.RemoteFeatureActivationValue == true ? TRiState1.On : TRiState1.Off;
                bPrinterDefaultSupported = true;
            }

            if (smartESolutions.AutoSendDiagnosticInfoEnabled)
            {
                if (!printerDefaultService.SmartESolutionService.AutoSendDiagnosticInfoIsReadOnly || bConfigset)
                    printerDefaultService.SmartESolutionService.AutoSendDiagnosticInfo =
                    smartESolutions.AutoSendDiagnosticInfoValue == true ? TRiState1.On : TRiState1.Off;
                bPrinterDefaultSupported = true;
            }

            // The daily transmission time is assigned unconverted.
            if (smartESolutions.DailyTransmissionTimeEnabled)
            {
                if (!printerDefaultService.SmartESolutionService.DailyTransmissionTimeIsReadOnly || bConfigset)
                    printerDefaultService.SmartESolutionService.DailyTransmissionTime =
                    smartESolutions.DailyTransmissionTimeValue;
                bPrinterDefaultSupported = true;
            }

            if (smartESolutions.InstallScheduleEnabled)
            {
                // A single read-only flag governs frequency, time of day and day of week together.
                if (!printerDefaultService.SmartESolutionService.InstallScheduleIsReadOnly || bConfigset)
                {
                    printerDefaultService.SmartESolutionService.InstallScheduleFrequency =
                    smartESolutions.InstallScheduleFrequency;
                    printerDefaultService.SmartESolutionService.InstallScheduleTimeOfDay =
                    smartESolutions.InstallScheduleTimeOfDay;

                    // Day of week is sent only for weekly schedules. Other frequencies leave the
                    // device's day untouched.
                    if (smartESolutions.InstallScheduleFrequency == (int)InstallScheduleFrequency.Weekly)
                    {
                        printerDefaultService.SmartESolutionService.InstallScheduleDayOfWeek =
                        smartESolutions.InstallScheduleDayOfWeek;
                    }
                }
                // Flagged even if the read-only guard skipped all three assignments.
                bPrinterDefaultSupported = true;
            }

            if (bPrinterDefaultSupported)
            {
                if (bCompCheck)
                {
                    finalResults.Add(printerDefaultService.SmartESolutionService.CheckCompliance());
                }
                else
                {
                    finalResults.Add(printerDefaultService.SmartESolutionService.Apply());
                }
            }
            // Empty when no setting was enabled.
            return finalResults;
        }

        #endregion SmartESolution
    }
}
