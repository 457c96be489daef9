using System.Collections.Generic;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Live printer state reported to clients, with the reason strings and marker level codes used
    /// in status values.
    /// </summary>
    public class PrinterStatus
    {
        #region Constructor
        public PrinterStatus()
        {     
            SetupMarkerLevels();
        }
        #endregion Constructor

        #region Printer State
        /// <summary>
        /// These are the IPP printer-state enum values: 3 idle, 4 processing, 5 stopped.
        /// </summary>
        public static int PrinterStateIdle = 3;
        public static int PrinterStateProcessing = 4;
        public static int PrinterStateStopped = 5;

        public int PrinterState
        {
            get { return m_PrinterState; }
            set { m_PrinterState = value; }
        }


        /// <summary>
        /// These statics are not readonly, so any code can reassign them and change what every
        /// later status reports.
        /// </summary>
        public static string PrinterStateReasonOther = "other";
        public static string PrinterStateReasonNone = "none";
        public static string PrinterStateReasonMediaNeeded = "media-needed";
        public static string PrinterStateReasonMediaJam = "media-jam";
        public static string PrinterStateReasonMovingToPaused = "moving-to-paused";
        public static string PrinterStateReasonPaused = "paused";
        public static string PrinterStateReasonShutdown = "shutdown";
        public static string PrinterStateReasonConnectingToDevice = "connecting-to-device";
        public static string PrinterStateReasonTimedOut = "timed-out";
        public static string PrinterStateReasonStopped = "stopped";
        public static string PrinterStateReasonStoppedPartly = "stopped-partly";
        public static string PrinterStateReasonTonerLow = "toner-low";
        public static string PrinterStateReasonTonerEmpty = "toner-empty";
        public static string PrinterStateReasonSpoolAreaFull = "spool-area-full";
        public static string PrinterStateReasonCoverOpen = "cover-open";
        public static string PrinterStateReasonInterlockOpen = "interlock-open";
        public static string PrinterStateReasonDoorOpen = "door-open";
        public static string PrinterStateReasonInputTrayMissing = "input-tray-missing";
        public static string PrinterStateReasonMediaLow = "media-low";
        public static string PrinterStateReasonMediaEmpty = "media-empty";
        public static string PrinterStateReasonOutputTrayMissing = "output-tray-missing";
        public static string PrinterStateReasonOutputAreaAlmostFull = "output-area-almost-full";
        public static string PrinterStateReasonOutputAreaFull = "output-area-full";
        public static string PrinterStateReasonMarkerSupplyLow = "marker-supply-low";
        public static string PrinterStateReasonMarkerSupplyEmpty = "marker-supply-empty";
        public static string PrinterStateReasonMarkerWasteAlmostFull = "marker-waste-almost-full";
        public static string PrinterStateReasonMarkerWasteFull = "marker-waste-full";
        public static string PrinterStateReasonFuserOverTemp = "fuser-over-temp";
        public static string PrinterStateReasonFuserUnderTemp = "fuser-under-temp";
        public static string PrinterStateReasonOPCNearEOL = "opc-near-eol";
        public static string PrinterStateReasonOPCLifeOver = "opc-life-over";
        public static string PrinterStateReasonDeveloperLow = "developer-low";
        public static string PrinterStateReasonDeveloperEmpty = "developer-empty";
        public static string PrinterStateReasonInterpreterResourceUnavailable = "interpreter-resource-unavailable";



        /// <summary>
        /// Holds a single keyword, not a list, so only one reason is reported at a time.
        /// </summary>
        public string PrinterStateReason
        {
            get { return m_PrinterStateReason; }
            set { m_PrinterStateReason = value; }
        }
        public string PrinterStateMessage
        {
            get { return m_PrinterStateMessage; }
            set { m_PrinterStateMessage = value; }
        }

        public bool PrinterAcceptingJobs
        {
            get { return m_PrinterAcceptingJobs; }
            set { m_PrinterAcceptingJobs = value; }
        }
        /// <summary>
        /// Negative values are special codes rather than levels; 0 to 100 are percent levels, with
        /// 10 marking low.
        /// </summary>
        public static int MarkerStatusUnavailable = -1;
        public static int MarkerStatusUnknown = -2;
        public static int MarkerStatusUnknownButNotAtCapacity = -3;
        public static int MarkerStatusUndefined = -4;
        public static int MarkerStatusFull = 100;
        public static int MarkerStatusLow = 10;
        public static int MarkerStatusEmpty = 0;

        private void SetupMarkerLevels()
        {
            m_MarkerLevels = new List<int>();
        }

        public List<int> MarkerLevels => m_MarkerLevels;

        public int StatusAllMarkerLevels
        {
            get { return m_StatusAllMarkerLevels;}
            set { m_StatusAllMarkerLevels = value; }
        }

        private int m_PrinterState = PrinterStateIdle;
        /// <summary>
        /// Starts as the reason keyword "none", so a client sees "none" as the message until one is
        /// set.
        /// </summary>
        private string m_PrinterStateMessage = PrinterStateReasonNone;
        private string m_PrinterStateReason = PrinterStateReasonNone;
        private bool m_PrinterAcceptingJobs = true;
        /// <summary>
        /// A new status reports all markers full and the printer idle and accepting jobs.
        /// </summary>
        private int m_StatusAllMarkerLevels = MarkerStatusFull;


        List<int> m_MarkerLevels;

        int m_QueuedJobCount = 0;

        public int QueuedJobCount
        {
            get { return m_QueuedJobCount; }
            set { m_QueuedJobCount = value; }
        }
        #endregion Printer State
    }
}
