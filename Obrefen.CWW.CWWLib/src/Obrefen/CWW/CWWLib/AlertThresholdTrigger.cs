using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Turns device status and supply-mask changes into threshold alert rows, one per printer and
    /// group notification profile. Alert filter tables are cached per instance, so a long-lived
    /// instance keeps the filters it first loaded.
    /// </summary>
    public class AlertThresholdTrigger : Base
    {
        /// <summary>
        /// Holds alert filter tables keyed by filter GUID. It is filled by GetAlertFilters and
        /// never cleared.
        /// </summary>
        Dictionary<string, DataTable> dictAlertFilters = new Dictionary<string, DataTable>();

        [Obsolete( "Don't use AlertThresholdTrigger(); use AlertThresholdTrigger( GlobalSettings GS ) instead" )]
        public AlertThresholdTrigger()
            : base()
        {
        }

        public AlertThresholdTrigger( IGlobalSettings GS )
            : base( GS )
        {
        }

        /// <summary>
        /// Compares the old and new status and supply masks for one printer against every group
        /// notification profile. Profiles without alert filter rows are handled in the first pass
        /// and profiles with filter rows in the second. Rows queued for new matches are inserted
        /// last. The method always returns true.
        /// </summary>
        public bool insertAlertTriggerForDevice( int intPrinterID, bool? managedPrinter, long intOldPrinterStatus, long intNewPrinterStatus, bool bUpdateAlerts, long oldSuppliesMask, long newSuppliesMask )
        {
            //Determine cleared alerts
            long lngCancelledBits = 0;
            // Keeps only the bits that differ between the old and new status.
            long lngChangedBits1 = intOldPrinterStatus ^ intNewPrinterStatus;
            // Keeps the changed bits that are set in the new status, so these are newly raised
            // bits despite the name. Example: old 6 (110), new 3 (011), changed 5 (101), result 1
            // (001).
            lngCancelledBits = lngChangedBits1 & intNewPrinterStatus;

            long lngCancelledSuppliesBits = 0;
            // Same XOR and AND scheme as the status mask, applied to the supplies mask.
            long lngChangedSuppliesBits = oldSuppliesMask ^ newSuppliesMask;
            lngCancelledSuppliesBits = lngChangedSuppliesBits & newSuppliesMask;

            long newStatusChanged;
            long newAlertStatusChanged;
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB( Dsn );

            //Check if new alert status
            if ( lngChangedBits1 > 0 || bUpdateAlerts || lngChangedSuppliesBits > 0 )
            {
                List<DataRow> listMatchedGroupNotifyProfiles = new List<DataRow>();
                NotifyProfilesDB notifyProfilesDB = new NotifyProfilesDB( Dsn );
                // Only the first table of the profile set is read. It is expected to hold every
                // group notification profile.
                DataSet dataSet = notifyProfilesDB.GetAllProfiles();
                DataTable groupNotifyProfiles = dataSet.Tables[ 0 ];

                foreach ( DataRow rowProfile in groupNotifyProfiles.Rows )
                {
                    // Unmanaged printers are excluded per profile, and the same test is repeated
                    // in the second pass.
                    if ( SkipAlertProcessingBasedOnManagedDeviceAndProfile( managedPrinter, rowProfile ) )
                    {
                        continue;
                    }

                    // (Bug #40463) Group profile alerts fixed if/else if made them mutually exclusive, but they should continue to be evaluated together
                    DataTable dtAlertFilters = null;
                    // A DBNull filter GUID means the profile has no alert filter. A GUID whose
                    // table has no rows is treated the same way in the next condition.
                    if ( !Convert.IsDBNull( rowProfile[ "gnp_alertFilterGuid" ] ) )
                        dtAlertFilters = GetAlertFilters( ( string )rowProfile[ "gnp_alertFilterGuid" ] );

                    // This pass handles only profiles that have no alert filter rows.
                    if ( Convert.IsDBNull( rowProfile[ "gnp_alertFilterGuid" ] ) || dtAlertFilters == null || dtAlertFilters.Rows.Count == 0 )
                    {
                        bool bIncidentExists;
                        // Both lookups write to the same out flag, so the incident flag reflects
                        // the supplies lookup.
                        long oldAlertThresholdItemStatusBits = alertThresholdDB.GetTriggeredAlertStatusBits( intPrinterID, ( int )rowProfile[ "gnp_profileID" ], out bIncidentExists );
                        long oldAlertThresholdItemSuppliesBits = alertThresholdDB.GetTriggeredAlertSuppliesStatusBits( intPrinterID, ( int )rowProfile[ "gnp_profileID" ], out bIncidentExists );

                        long oldStatusMaskBits;
                        long oldSuppliesStatusMaskBits;
                        bool alertThresholdItemExists = alertThresholdDB.GetAlertThresholdItemSuppliesAndStatusBits( intPrinterID, ( int )rowProfile[ "gnp_profileID" ], out oldStatusMaskBits, out oldSuppliesStatusMaskBits );

                        // Brings an existing incident or threshold row up to date with the new
                        // status before deciding whether to delete or insert.
                        if ( bIncidentExists || alertThresholdItemExists )
                        {
                            UpdateAlertThresholdIncidentAndAlertThresholdRow( intPrinterID, rowProfile, alertThresholdDB, bIncidentExists, oldStatusMaskBits, oldSuppliesStatusMaskBits, alertThresholdItemExists, oldAlertThresholdItemStatusBits, intNewPrinterStatus, oldAlertThresholdItemSuppliesBits, newSuppliesMask, false );
                        }

                        // Candidate for deletion: a threshold row exists without an incident, and
                        // the profile's masks no longer match the new status. The third test
                        // requires one specific bit in the profile's status mask.
                        if ( !bIncidentExists && alertThresholdItemExists &&
                                   ( ( ( long )rowProfile[ "gnp_statusMask" ] & intNewPrinterStatus ) == 0 &&
                                     ( ( long )rowProfile[ "gnp_suppliesStatusMask" ] & newSuppliesMask ) == 0 &&
                                     ( ( long )rowProfile[ "gnp_statusMask" ] & 67108864L ) == 67108864L ) )
                        {
                            // need to clear any trailing edge rows
                            using ( IDataReader db = alertThresholdDB.GetByItemIdAndProfileId( intPrinterID, ( int )rowProfile[ "gnp_profileID" ] ) )
                            {
                                // Deletes only rows that neither the email nor the help-desk side
                                // has started or finished processing. Rows already picked up are
                                // left in place.
                                while ( db.Read() )
                                {
                                    bool bEmailProcessed = Common.getDBBit( db, "at_emailProcessed" );
                                    bool bHelpDeskProcessed = Common.getDBBit( db, "at_helpDeskProcessed" );
                                    bool bHelpDeskProcessing = Common.getDBBit( db, "at_helpDeskProcessing" );
                                    long alertThresholdID = Common.getDBInt64( db, "at_alertThresholdID" );
                                    if ( !bEmailProcessed && !bHelpDeskProcessed && !bHelpDeskProcessing )
                                    {
                                        if ( m_traceLevel.TraceVerbose )
                                        {
                                            LogAlertThresholdInfo( "insertAlertTriggerForDevice deleting AlertThreshold items", intPrinterID, intOldPrinterStatus, intNewPrinterStatus, oldSuppliesMask, newSuppliesMask, rowProfile, db );
                                        }
                                        LogAlertThresholdInfo( "insertAlertTriggerForDevice deleting AlertThreshold items", intPrinterID, intOldPrinterStatus, intNewPrinterStatus, oldSuppliesMask, newSuppliesMask, rowProfile, db );
                                        alertThresholdDB.Delete( alertThresholdID );
                                    }
                                }
                            }
                        }

                        if ( !bIncidentExists && !alertThresholdItemExists &&
                                  ( ( lngCancelledBits & ( long )rowProfile[ "gnp_statusMask" ] ) > 0 ||
                                    ( lngCancelledSuppliesBits & ( long )rowProfile[ "gnp_suppliesStatusMask" ] ) > 0 )
                                )
                        {
                            // Queued rather than inserted here. Inserts happen after the second
                            // pass, which skips profiles in this list.
                            listMatchedGroupNotifyProfiles.Add( rowProfile );
                        }
                    }
                }

                // Second pass. It handles only profiles that have alert filter rows.
                foreach ( DataRow rowProfile in groupNotifyProfiles.Rows )
                {
                    if ( SkipAlertProcessingBasedOnManagedDeviceAndProfile( managedPrinter, rowProfile ) )
                    {
                        continue;
                    }
                    // A profile already queued for insertion is not evaluated again.
                    if ( listMatchedGroupNotifyProfiles.Contains( rowProfile ) )
                    {
                        continue;
                    }

                    // (Bug #40463) Group profile alerts fixed if/else if made them mutually exclusive, but they should continue to be evaluated together
                    DataTable dtAlertFilters = null;
                    if ( !Convert.IsDBNull( rowProfile[ "gnp_alertFilterGuid" ] ) )
                        dtAlertFilters = GetAlertFilters( ( string )rowProfile[ "gnp_alertFilterGuid" ] );

                    if ( !Convert.IsDBNull( rowProfile[ "gnp_alertFilterGuid" ] ) && dtAlertFilters != null && dtAlertFilters.Rows.Count != 0 )
                    {
                        bool alertThresholdItemExists;
                        // Sets the existence flag from the incident lookup. The same flag is
                        // reassigned by the supplies lookup a few lines below.
                        long oldAlertThresholdItemStatusBits = alertThresholdDB.GetTriggeredAlertStatusBits( intPrinterID, ( int )rowProfile[ "gnp_profileID" ], out alertThresholdItemExists );

                        // Determine if threshold status changed
                        bool bUpdateStatusIfUpdateBool1 = !( ( ( long )rowProfile[ "gnp_statusMask" ] & intNewPrinterStatus ) == ( ( long )rowProfile[ "gnp_statusMask" ] & oldAlertThresholdItemStatusBits ) );

                        // True when any bit in the profile's status mask is set in the new status.
                        long gnp_statusMask = ( long )rowProfile[ "gnp_statusMask" ]; 
                        bool bAlertStatusMatch1Bool2 = ( gnp_statusMask & intNewPrinterStatus ) > 0;

                        // Uses the newly raised supply bits computed at the start, not the full
                        // new supplies mask.
                        bool bAlertSuppliesMatchBool3 = ( ( ( long )rowProfile[ "gnp_suppliesStatusMask" ] & lngCancelledSuppliesBits ) > 0 );

                        long gnp_suppliesStatusMask = ( long )rowProfile[ "gnp_suppliesStatusMask" ];
                        bool bAlertSuppliesStatusMatch2Bool4 = ( gnp_suppliesStatusMask & newSuppliesMask ) > 0;

                        bool bAlertChanged = false;
                        bool bAlertNew = false;
                        bool bAlertUpdated = false;
                        bool bAlertClear = false;

                        // Bits that were set on the stored item but are clear in the new status.
                        // Example: stored 6 (110), new 3 (011), result 4 (100).
                        long oldStatusClearedBits = ( oldAlertThresholdItemStatusBits ^ intNewPrinterStatus ) & oldAlertThresholdItemStatusBits;
                        // Bits in this mask are removed from several comparisons below.
                        long PrepaidMask = 17592186109952L;
                        // (x ^ mask) & x equals x & ~mask. The result is true when a cleared bit
                        // exists outside PrepaidMask.
                        bool bStatusClearedBool = ( ( oldStatusClearedBits ^ PrepaidMask ) & oldStatusClearedBits ) > 0;
                        long oldSuppliesctus = alertThresholdDB.GetTriggeredAlertSuppliesStatusBits( intPrinterID, ( int )rowProfile[ "gnp_profileID" ], out alertThresholdItemExists );
                        bool bUpdateSuppliesStatusIfUpdateBool3 = ( ( oldSuppliesctus ^ newSuppliesMask ) & oldSuppliesctus ) > 0;

                        AlertFilterBusiness.AlertFilterOperator alertFilterOperator = ( AlertFilterBusiness.AlertFilterOperator )rowProfile[ "gnp_alertFilterOperator" ];
                        // True when the profile's status mask contains any bit outside
                        // PrepaidMask.
                        Boolean AlertNewStatusPrepaid2Bool5 = ( ( (long) rowProfile["gnp_statusMask"] ^ PrepaidMask ) & (long) rowProfile["gnp_statusMask"] ) > 0;

                        // AND filter case where neither the status part nor the supplies part of
                        // the profile currently matches. Only a help-desk note can follow here,
                        // never an insert.
                        if ( alertFilterOperator == AlertFilterBusiness.AlertFilterOperator.AND && !bAlertStatusMatch1Bool2 && AlertNewStatusPrepaid2Bool5 && !bAlertSuppliesStatusMatch2Bool4 && gnp_suppliesStatusMask > 0 )
                        {
                            newStatusChanged = intNewPrinterStatus;
                            newAlertStatusChanged = lngCancelledBits;

                            // Filters are re-evaluated only when the stored item already carries
                            // this marker bit. New filter matches then set the same bit on the
                            // outgoing status.
                            if ( ( oldAlertThresholdItemStatusBits & 17592186044416L ) > 0 )
                            {
                                EvaluateAlertTriggersForDevice( rowProfile, intPrinterID, out bAlertNew, out bAlertChanged, out bAlertUpdated, out bAlertClear );
                                if ( bAlertNew )
                                {
                                    newStatusChanged |= 17592186044416L;
                                    if ( bAlertChanged )
                                        newAlertStatusChanged |= 17592186044416L;
                                }
                            }

                            // A note is added when a stored bit cleared, a filter result changed,
                            // or a stored supply bit cleared.
                            if ( bStatusClearedBool || bAlertUpdated || bUpdateSuppliesStatusIfUpdateBool3 )
                            {
                                alertThresholdDB.UpdateHelpDeskIncidentToAddNote( intPrinterID, ( int )rowProfile[ "gnp_profileID" ], newStatusChanged, newSuppliesMask );
                            }
                        }
                        else
                        {
                            // Sets the new, changed, updated and cleared flags by comparing the
                            // current and previous filter evaluations.
                            EvaluateAlertTriggersForDevice( rowProfile, intPrinterID, out bAlertNew, out bAlertChanged, out bAlertUpdated, out bAlertClear );

                            bool bUpdateAlertThreshold = false;
                            // With AND, the status or supply match and a true complete filter are
                            // both required, together with some change.
                            if ( alertFilterOperator == AlertFilterBusiness.AlertFilterOperator.AND && ( AlertNewStatusPrepaid2Bool5 || gnp_suppliesStatusMask > 0 ) )
                            {
                                if ( ( bAlertStatusMatch1Bool2 || bAlertSuppliesStatusMatch2Bool4 ) && bAlertNew && ( bUpdateStatusIfUpdateBool1 || bAlertSuppliesMatchBool3 || bAlertChanged ) )
                                {
                                    bUpdateAlertThreshold = true;
                                }
                            }
                            else
                            {
                                // Without AND, a status or supply match with a change is enough,
                                // and so is a filter that has just turned true.
                                if ( ( ( bAlertStatusMatch1Bool2 && bUpdateStatusIfUpdateBool1 && AlertNewStatusPrepaid2Bool5 ) || ( bAlertSuppliesStatusMatch2Bool4 && bAlertSuppliesMatchBool3 && gnp_suppliesStatusMask > 0 ) ) || ( bAlertNew && bAlertChanged ) )
                                {
                                    bUpdateAlertThreshold = true;
                                }
                            }

                            newStatusChanged = intNewPrinterStatus;
                            newAlertStatusChanged = lngCancelledBits;

                            // A true complete filter is carried on the stored status through the
                            // marker bit. The bit goes into the alert bits only when the filter
                            // has just turned true.
                            if ( bAlertNew )
                            {
                                newStatusChanged |= 17592186044416L;
                                if ( bAlertChanged )
                                    newAlertStatusChanged |= 17592186044416L;
                            }

                            long oldStatusMaskBits;
                            long oldSuppliesStatusMaskBits;
                            bool bAlertThresholdItemExists = alertThresholdDB.GetAlertThresholdItemSuppliesAndStatusBits( intPrinterID, ( int )rowProfile[ "gnp_profileID" ], out oldStatusMaskBits, out oldSuppliesStatusMaskBits );

                            // A new row is inserted only when none exists. Otherwise the existing
                            // row and incident are updated, including when no insert was wanted.
                            if ( !bAlertThresholdItemExists && bUpdateAlertThreshold )
                            {
                                alertThresholdDB.InsertForDevice( System.DateTime.Now, intPrinterID, newStatusChanged, newSuppliesMask, ( int )rowProfile[ "gnp_profileID" ] );
                            }
                            else
                            {
                                bool bUpdateTrailingEdge = false;
                                // Only AND profiles pass a filter that turned false through as a
                                // clear, which zeroes the stored filter bits.
                                if ( alertFilterOperator == AlertFilterBusiness.AlertFilterOperator.AND && bAlertClear )
                                {
                                    bUpdateTrailingEdge = true;
                                }
                                UpdateAlertThresholdIncidentAndAlertThresholdRow( intPrinterID, rowProfile, alertThresholdDB, alertThresholdItemExists, oldStatusMaskBits, oldSuppliesStatusMaskBits, bAlertThresholdItemExists, oldAlertThresholdItemStatusBits, newStatusChanged, oldSuppliesctus, newSuppliesMask, bUpdateTrailingEdge );
                            }
                        }                 
                    }
                }

                // Deferred inserts from the first pass use the newly raised bits, not the full new
                // status.
                foreach ( DataRow r in listMatchedGroupNotifyProfiles )
                {
                    alertThresholdDB.InsertForDevice( System.DateTime.Now, intPrinterID, lngCancelledBits, lngCancelledSuppliesBits, ( int )r[ "gnp_profileID" ] );
                    if ( m_traceLevel.TraceVerbose )
                    {
                        LogAlertThresholdInfo( "insertAlertTriggerForDevice inserted row", intPrinterID, lngCancelledBits, lngCancelledSuppliesBits, r );
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when a profile must not alert for this printer. A null managedPrinter never
        /// causes a skip.
        /// </summary>
        public bool SkipAlertProcessingBasedOnManagedDeviceAndProfile( bool? managedPrinter, DataRow rowProfile )
        {
            bool emailEnabled = false;
            // A DBNull or non-bool value counts as email disabled.
            if ( rowProfile[ "gnp_emailEnabled" ] is bool )
            {
                emailEnabled = (bool)rowProfile[ "gnp_emailEnabled" ];
            }

            // if printer is marked UNMANAGED AND (EmailEnabled NULL OR FALSE)
            if ( managedPrinter.HasValue && !( bool )managedPrinter && !( bool )emailEnabled )
            {
                return true;
            }

            object groupID = rowProfile[ "gnp_groupID" ];
            // Profiles in group 15 never alert for printers marked unmanaged, whatever the email
            // setting is.
            if ( groupID is int && 15 == ( int )groupID && managedPrinter.HasValue && (!( bool )managedPrinter) )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates the open incident and the threshold row for one printer and profile. A write
        /// happens only when the masked bits differ between the old and new values. When
        /// alertCleared is true, zero bits are written but the raw new status is kept.
        /// </summary>
        public void UpdateAlertThresholdIncidentAndAlertThresholdRow( int printerID, DataRow rowProfile, AlertThresholdDB alertThresholdDB, bool bIncidentExists, long oldAlertThresholdItemStatusBits, long oldAlertThresholdItemSuppliesBits, bool alertThresholdItemExists, long oldStatusChangedBits, long newPrinterStatus, long oldSuppliesStatusChangedBits, long newSuppliesStatus, bool alertCleared )
        {
            if ( bIncidentExists )
            {
                // Only if filter status matches
                long oldStatusChangedFilterBits = oldStatusChangedBits & ( long )rowProfile[ "gnp_statusMask" ];
                long newStatusChangedFilterBits = newPrinterStatus & ( long )rowProfile[ "gnp_statusMask" ];

                long oldSuppliesStatusChangedFilterBits = oldSuppliesStatusChangedBits & ( long )rowProfile[ "gnp_suppliesStatusMask" ];
                long newSuppliesStatusChangedFilterBits = newSuppliesStatus & ( long )rowProfile[ "gnp_suppliesStatusMask" ];

                if ( oldStatusChangedFilterBits != newStatusChangedFilterBits || oldSuppliesStatusChangedFilterBits != newSuppliesStatusChangedFilterBits )
                {
                    long alertThresholdIncidentID = alertThresholdDB.GetAlertThresholdIncidentIdByPrinterIdAndProfileId( printerID, ( int )rowProfile[ "gnp_profileID" ] );
                    if ( alertCleared )
                    {
                        newStatusChangedFilterBits = 0;
                        newSuppliesStatusChangedFilterBits = 0;
                    }
                    alertThresholdDB.UpdateAlertThresholdIncident( alertThresholdIncidentID, newStatusChangedFilterBits, newSuppliesStatusChangedFilterBits, newPrinterStatus, newSuppliesStatus, true );
                }
            }

            if ( alertThresholdItemExists )
            {
                // compare old and new status changed bits to see if status has changed
                long oldStatusChangedFilterBits = oldAlertThresholdItemStatusBits & ( long )rowProfile[ "gnp_statusMask" ];
                long newStatusChangedFilterBits = newPrinterStatus & ( long )rowProfile[ "gnp_statusMask" ];

                long oldSuppliesStatusChangedFilterBits = oldAlertThresholdItemSuppliesBits & ( long )rowProfile[ "gnp_suppliesStatusMask" ];
                long newSuppliesStatusChangedFilterBits = newSuppliesStatus & ( long )rowProfile[ "gnp_suppliesStatusMask" ];

                // Threshold and trailing-edge values are read as minutes.
                int thresholdValue = ( int )rowProfile[ "gnp_thresholdValue" ];

                if ( oldStatusChangedFilterBits != newStatusChangedFilterBits || oldSuppliesStatusChangedFilterBits != newSuppliesStatusChangedFilterBits )
                {
                    long alertThresholdID = alertThresholdDB.GetAlertThresholdIdByPrinterIdAndProfileId( printerID, ( int )rowProfile[ "gnp_profileID" ] );

                    bool bEmailEnabled = rowProfile[ "gnp_emailEnabled" ] is bool && ( bool )rowProfile[ "gnp_emailEnabled" ];

                    // Equals DateTime.MinValue when no row is found, which makes the delay below
                    // always elapsed.
                    DateTime originalStatusDate = GetAlertThresholdOriginalStatusDate( alertThresholdDB, printerID, ( int )rowProfile[ "gnp_profileID" ] );

                    // Don't send email notification if the time limit for the alert hasn't been exceeded
                    if ( DateTime.Now < originalStatusDate + TimeSpan.FromMinutes( thresholdValue ) )
                    {
                        bEmailEnabled = false;
                    }

                    if ( alertCleared )
                    {
                        newStatusChangedFilterBits = 0;
                        newSuppliesStatusChangedFilterBits = 0;
                    }

                    alertThresholdDB.UpdateAlertThreshold( alertThresholdID, newStatusChangedFilterBits, newSuppliesStatusChangedFilterBits, false, bEmailEnabled );

                    int trailingEdgeThresholdValue = ( int )rowProfile[ "gnp_trailingEdgeThresholdValue" ];
                    // Trailing-edge dates are kept only for profiles with a positive trailing-edge
                    // value.
                    if ( trailingEdgeThresholdValue > 0 )
                    {
                        if ( newStatusChangedFilterBits == 0 && newSuppliesStatusChangedFilterBits == 0 )
                        {
                            // If the is updating to clear give it a chance to reset
                            // before updating the status date
                            if ( originalStatusDate + TimeSpan.FromMinutes( ( double )thresholdValue ) < DateTime.Now )
                            {
                                alertThresholdDB.UpdateAlertThresholdTrailingEdgeStatusDate( alertThresholdID, DateTime.Now );
                            }
                        }
                        else
                        {
                            // Set the date to null, we've got an active alert condition that
                            // may be cleared in the future
                            alertThresholdDB.UpdateAlertThresholdTrailingEdgeStatusDate( alertThresholdID, null );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the original status date of the first row found for the printer and profile, or
        /// DateTime.MinValue when there is none.
        /// </summary>
        public DateTime GetAlertThresholdOriginalStatusDate( AlertThresholdDB alertThresholdDB, int printerID, int profileID )
        {
            using ( IDataReader db = alertThresholdDB.GetByItemIdAndProfileId( printerID, profileID ) )
            {
                while ( db.Read() )
                {
                    return Common.getDBDateTime( db, "at_originalStatusDate" );
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Seeds threshold rows for every printer in a group that already matches a newly created
        /// profile. Missing profile data returns without any effect.
        /// </summary>
        public void notifyEmailsForNewGroupProfile( int profileID, int groupID )
        {
            GroupDB groupDB = new GroupDB( Dsn );
            DeviceDB deviceDB = new DeviceDB( Dsn );
            AlertFilterDB alertFilterDB = new AlertFilterDB( Dsn );
            NotifyProfilesDB notifyProfilesDB = new NotifyProfilesDB( Dsn );
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB( Dsn );

            DataSet dataSet = notifyProfilesDB.GetProfile( profileID );
            if ( dataSet == null || dataSet.Tables.Count == 0 )
                return;
            if ( dataSet.Tables[ 0 ].Rows.Count == 0 )
                return;
            DataRow rowProfile = dataSet.Tables[ 0 ].Rows[ 0 ];
            long statusMask = (long)rowProfile[ "gnp_statusMask" ];
            long suppliesStatusMask = (long)rowProfile[ "gnp_suppliesStatusMask" ];

            // (Bug #40463) Group profile alerts fixed if/else if made them mutually exclusive, but they should continue to be evaluated together
            DataTable dtAlertFilters = null;
            if ( !Convert.IsDBNull( rowProfile[ "gnp_alertFilterGuid" ] ) )
                dtAlertFilters = GetAlertFilters( ( string )rowProfile[ "gnp_alertFilterGuid" ] );

            bool bAlertFilterIsNull = false;
            // bAlertFilterIsNull ends up true only when filter rows exist. The branch below tests
            // its negation.
            if ( Convert.IsDBNull( rowProfile[ "gnp_alertFilterGuid" ] ) || dtAlertFilters == null || dtAlertFilters.Rows.Count == 0 )
                bAlertFilterIsNull = false;
            else
                bAlertFilterIsNull = true;

            using ( IDataReader devices = groupDB.getPrintersByGroupID( groupID ) )
            {
                while ( devices.Read() )
                {
                    int printerid = devices.GetInt32( 0 );
                    using ( IDataReader dr = deviceDB.getDeviceByPrinterIDNoLock( printerid ) )
                    {
                        if ( dr.Read() )
                        {
                            long currentStatus = getDBInt64( dr, "p_statusID" );
                            long currentSuppliesStatus = getDBInt64( dr, "p2_suppliesStatusMask" );

                            if ( !bAlertFilterIsNull )
                            {
                                // Profile without filter rows: inserts the masked current bits
                                // when any bit in either mask matches.
                                if ( ( ( currentStatus & statusMask ) > 0 || ( currentSuppliesStatus & suppliesStatusMask ) > 0 ) )
                                {
                                    alertThresholdDB.InsertForDevice( System.DateTime.Now, printerid, ( currentStatus & statusMask ), ( currentSuppliesStatus & suppliesStatusMask ), profileID );
                                }
                            }
                            else
                            {
                                long PrepaidMask = 17592186109952L;
                                // Same removal of PrepaidMask as in insertAlertTriggerForDevice:
                                // it keeps status-mask bits outside that mask.
                                bool notifyOnPrepaid = ( ( statusMask ^ PrepaidMask ) & statusMask ) > 0;
                                bool matchOnPrepaid = notifyOnPrepaid && ( ( statusMask & currentStatus ) > 0 );

                                bool suppliesPrepaidMatch = suppliesStatusMask != 0 &&( ( suppliesStatusMask & currentSuppliesStatus ) > 0 );
                                AlertFilterBusiness.AlertFilterOperator alertFilterOperator = ( AlertFilterBusiness.AlertFilterOperator )rowProfile[ "gnp_alertFilterOperator" ];
                                // AND case with no current status or supply match: the printer is
                                // skipped, as in the first branch of the second pass.
                                if ( alertFilterOperator == AlertFilterBusiness.AlertFilterOperator.AND && !matchOnPrepaid && notifyOnPrepaid && !suppliesPrepaidMatch && suppliesStatusMask != 0)
                                {
                                    //We aren't filterinng on ready-to-print as byitself, and this device is currently ready to print. Don't display it.
                                    continue;
                                }

                                bool bIncludeDeviceInAlert = false;
                                // AlertFilterDB::IsCompleteAlertFilterTrue() needs to validate the device because it evaluates NULL/NotEvaluated, unlike EvaluateCurrent()
                                bool bIsCompleteFilterTrue = alertFilterDB.IsCompleteAlertFilterTrue( printerid, profileID );

                                // requires matched AND evaluated to be true
                                if ( alertFilterOperator == AlertFilterBusiness.AlertFilterOperator.AND && ( notifyOnPrepaid || suppliesStatusMask != 0 ) )
                                {
                                    if ( ( matchOnPrepaid || suppliesPrepaidMatch ) & bIsCompleteFilterTrue )
                                        bIncludeDeviceInAlert = true;
                                }
                                else
                                {
                                    if ( ( ( matchOnPrepaid && notifyOnPrepaid ) || ( suppliesPrepaidMatch && suppliesStatusMask > 0 ) ) || bIsCompleteFilterTrue )
                                    {
                                        bIncludeDeviceInAlert = true;
                                    }
                                }

                                if ( bIncludeDeviceInAlert )
                                {
                                    long statusChanged = currentStatus;
                                    long alertStatusChanged = ( statusMask & currentStatus );
                                    long suppliesMaskChanged = ( suppliesStatusMask & currentSuppliesStatus );
                                    // A true complete filter sets the marker bit, so later
                                    // evaluation in insertAlertTriggerForDevice treats the item as
                                    // filter-matched.
                                    if ( bIsCompleteFilterTrue )
                                    {
                                        statusChanged |= 17592186044416L;
                                        alertStatusChanged |= 17592186044416L;
                                    }
                                    alertThresholdDB.InsertForDevice( System.DateTime.Now, printerid, alertStatusChanged, suppliesMaskChanged, profileID );
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares the complete filter result and each filter result with their previous
        /// evaluations. Every out flag is false when the profile has no filter rows.
        /// </summary>
        private void EvaluateAlertTriggersForDevice( DataRow rowProfile, int PrinterID, out bool bAlert, out bool bAlertChanged, out bool bAlertUpdated, out bool bAlertClose )
        {
            bAlert = false;
            bAlertChanged = false;
            bAlertUpdated = false;
            bAlertClose = false;

            // Throws an invalid cast on a DBNull GUID. Callers only reach this for profiles with a
            // GUID.
            DataTable dtAlertFilters = GetAlertFilters( ( string )rowProfile[ "gnp_alertFilterGuid" ] );

            if ( dtAlertFilters == null || dtAlertFilters.Rows.Count == 0 )
                return;

            PrinterAlertsPreviousDB printerAlertsPreviousDB = new PrinterAlertsPreviousDB( Dsn );

            Dictionary<int, bool> dictPreviousAlertFilters = GetPreviousAlertFilterEvaluations( ( int )rowProfile[ "gnp_profileID" ], PrinterID, dtAlertFilters );
            Dictionary<int, bool> dictCurrentAlertFilters = GetCurrentAlertFilterEvaluations( ( int )rowProfile[ "gnp_profileID" ], PrinterID );

            AlertFilterDB alertFilterDB = new AlertFilterDB( Dsn );

            bAlert = alertFilterDB.IsCompleteAlertFilterTrue( PrinterID, ( int )rowProfile[ "gnp_profileID" ] );
            bool bAlertPrevious = printerAlertsPreviousDB.IsPreviousCompleteAlertFilterTrue( PrinterID, ( int )rowProfile[ "gnp_profileID" ] );
            if ( bAlert && !bAlertPrevious )
            {
                bAlertChanged = true;
            }
            else if ( !bAlert && bAlertPrevious )
            {
                bAlertClose = true;
            }

            foreach ( KeyValuePair<int, bool> kvp in dictCurrentAlertFilters )
            {
                // Every current filter ID must have a previous entry, otherwise the indexer throws
                // KeyNotFoundException.
                if ( kvp.Value != dictPreviousAlertFilters[ kvp.Key ] )
                {
                    bAlertUpdated = true;
                }
            }
        }

        private Dictionary<int, bool> GetPreviousAlertFilterEvaluations( int ProfileID, int PrinterID, DataTable dtAlertFilters )
        {
            Dictionary<int, bool> dictAlertFilters = new Dictionary<int, bool>();
            AlertFilterDB alertFilterDB = new AlertFilterDB( Dsn );

            using ( IDataReader db = alertFilterDB.GetPreviousAlertFilterEvaluations( ProfileID, PrinterID ) )
            {
                while ( db.Read() )
                {
                    // Duplicate filter IDs from the reader would throw on Add.
                    dictAlertFilters.Add( Common.getDBInt32( db, "AlertFilterID" ), Common.getDBBit( db, "EvaluatedTo" ) );
                }
            }

            // Filters without a stored previous evaluation are evaluated now, so the result holds
            // every filter in the table.
            foreach ( DataRow r in dtAlertFilters.Rows )
            {
                if ( !dictAlertFilters.ContainsKey( ( int )r[ "AlertFilterID" ] ) )
                {
                    bool bEvaluate = alertFilterDB.EvaluatePrevious( ( int )r[ "AlertFilterID" ], PrinterID );
                    dictAlertFilters.Add( ( int )r[ "AlertFilterID" ], bEvaluate );
                }
            }

            return dictAlertFilters;
        }

        private Dictionary<int, bool> GetCurrentAlertFilterEvaluations( int ProfileID, int PrinterID )
        {
            Dictionary<int, bool> dictAlertFilters = new Dictionary<int, bool>();
            AlertFilterDB alertFilterDB = new AlertFilterDB( Dsn );

            using ( IDataReader db = alertFilterDB.GetCurrentAlertFilterEvaluations( ProfileID, PrinterID ) )
            {
                while ( db.Read() )
                {
                    dictAlertFilters.Add( Common.getDBInt32( db, "AlertFilterID" ), Common.getDBBit( db, "EvaluatedTo" ) );
                }
            }

            return dictAlertFilters;
        }

        private DataTable GetAlertFilters( string alertFilterGuid )
        {
            AlertFilterDB alertFilterDB = new AlertFilterDB( Dsn );
            // A null GUID would throw from the dictionary. Each GUID is queried only once per
            // instance.
            if ( !dictAlertFilters.ContainsKey( alertFilterGuid ) )
            {
                dictAlertFilters[ alertFilterGuid ] = alertFilterDB.GetDataSetByProfileID( alertFilterGuid ).Tables[ 0 ];
            }
            return dictAlertFilters[ alertFilterGuid ];
        }

        public void LogAlertThresholdInfo( string msg, int printerID, long lngChangedStatusBits, long lngChangedSuppliesStatusBits, DataRow groupNotifyProfile )
        {
            try
            {
                // Reuses the shared hx builder, so concurrent calls on one instance would mix
                // their output.
                hx.Length = 0;
                hx.AppendLine( msg );
                hx.AppendLine( "printerID=" + printerID );
                hx.AppendLine( "lngChangedStatusBits=" + (PrinterStatusIDType)lngChangedStatusBits );
                hx.AppendLine( "lngChangedSuppliesStatusBits=" + (ExtendedSuppliesStatus)lngChangedSuppliesStatusBits );
                hx.AppendLine( "gnp_profileID=" + groupNotifyProfile[ "gnp_profileID" ] );
                hx.AppendLine( "gnp_displayName=" + groupNotifyProfile[ "gnp_displayName" ] );
                DeviceDB deviceDB = new DeviceDB( Dsn );
                using ( IDataReader dReaderDevice = deviceDB.getDeviceByPrinterIDNoLock( printerID ) )
                {
                    if ( dReaderDevice.Read() )
                    {
                        hx.AppendLine( "p_ipAddress=" + Common.getDBString( dReaderDevice, "p_ipAddress" ) );
                        hx.AppendLine( "p_model=" + Common.getDBString( dReaderDevice, "p_model" ) );
                    }
                }
                // The listed exceptions are swallowed so that a logging failure never stops alert
                // processing. Other exceptions still propagate.
                ErrorLog.getInstance().logInfo( hx.ToString() );
            }
            catch ( System.Data.SqlClient.SqlException )
            {
            }
            catch ( System.ArgumentNullException )
            {
            }
            catch ( System.ArgumentOutOfRangeException )
            {
            }
            catch ( System.ArgumentException )
            {
            }
            catch ( System.NotSupportedException )
            {
            }
            catch ( System.Reflection.TargetInvocationException )
            {
            }
            catch ( System.MethodAccessException )
            {
            }
            catch ( System.Runtime.InteropServices.InvalidComObjectException )
            {
            }
            catch ( System.MissingMethodException )
            {
            }
            catch ( System.Runtime.InteropServices.COMException )
            {
            }
            catch ( System.TypeLoadException )
            {
            }
        }

        public void LogAlertThresholdInfo( string msg, int printerID, long oldPrinterStatus, long newPrinterStatus, long oldSuppliesMask, long newSuppliesMask, DataRow groupNotifyProfile, IDataReader dReaderAlertThreshold )
        {
            try
            {
                hx.Length = 0;
                hx.AppendLine( msg );
                hx.AppendLine( "printerID=" + printerID );
                hx.AppendLine( "oldPrinterStatus=" + ( PrinterStatusIDType )oldPrinterStatus );
                hx.AppendLine( "newPrinterStatus=" + ( PrinterStatusIDType )newPrinterStatus );
                hx.AppendLine( "oldSuppliesMask=" + ( ExtendedSuppliesStatus )oldSuppliesMask );
                hx.AppendLine( "newSuppliesMask=" + ( ExtendedSuppliesStatus )newSuppliesMask );
                hx.AppendLine( "gnp_profileID=" + groupNotifyProfile[ "gnp_profileID" ] );
                hx.AppendLine( "gnp_displayName=" + groupNotifyProfile[ "gnp_displayName" ] );
                // Reads the current row of the caller's reader, so the reader must be positioned
                // on a row.
                hx.AppendLine( "at_originalStatusDate=" + dReaderAlertThreshold[ "at_originalStatusDate" ] );
                DeviceDB deviceDB = new DeviceDB( Dsn );
                using ( IDataReader dReaderDevice = deviceDB.getDeviceByPrinterIDNoLock( printerID ) )
                {
                    if ( dReaderDevice.Read() )
                    {
                        hx.AppendLine( "p_ipAddress=" + Common.getDBString( dReaderDevice, "p_ipAddress" ) );
                        hx.AppendLine( "p_model=" + Common.getDBString( dReaderDevice, "p_model" ) );
                    }
                }
                ErrorLog.getInstance().logInfo( hx.ToString() );
            }
            catch ( System.Data.SqlClient.SqlException )
            {
            }
            catch ( System.ArgumentNullException )
            {
            }
            catch ( System.ArgumentOutOfRangeException )
            {
            }
            catch ( System.ArgumentException )
            {
            }
            catch ( System.NotSupportedException )
            {
            }
            catch ( System.Reflection.TargetInvocationException )
            {
            }
            catch ( System.MethodAccessException )
            {
            }
            catch ( System.Runtime.InteropServices.InvalidComObjectException )
            {
            }
            catch ( System.MissingMethodException )
            {
            }
            catch ( System.Runtime.InteropServices.COMException )
            {
            }
            catch ( System.TypeLoadException )
            {
            }
        }

    }
}
