using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Plain settings holder for one print policy plan; the database classes read and write it, and
    /// it does no validation itself.
    /// </summary>
    public class PrintPolicyPlanData
    {
        public PrintPolicyPlanData() { }

        /// <summary>
        /// The attribute marks the enum type; enums are serializable on their own, so it changes
        /// nothing about how values are written.
        /// </summary>
        [Serializable]
        public enum DialogSkinType
        {
            UNDEFINED_SKIN_TYPE = 0,
            STANDARD_SKIN,
            GO_GREEN_SKIN,
            /// <summary>
            /// NUM_SKIN_TYPES counts the real skins (2 here) only while it stays after the last of
            /// them; add new skins above it.
            /// </summary>
            NUM_SKIN_TYPES,
            /// <summary>
            /// This alias shares the value of STANDARD_SKIN (1), so a switch cannot list both of
            /// them as separate cases.
            /// </summary>
            DEFAULT_SKIN_TYPE = PrintPolicyPlanData.DialogSkinType.STANDARD_SKIN,
            // the rules engine's names for the two skins (IxteLor's RulesEngineConstants.DialogSkinType: PRINT = Standard, CONS = Go_Green)
            PRINT_CONFIRMATION = STANDARD_SKIN,
            CONFIRMATION = GO_GREEN_SKIN
        }

        /// <summary>
        /// The values RequestChargebackCode holds: 0 asks for no chargeback code; 2 requires one (IxteLor's RulesEngine.StartPolicy
        /// marks only 2 as required); 1, between them, makes it optional.
        /// </summary>
        public enum ChargebackCodeRequestType
        {
            OPTIONAL = 1,
            REQUIRED = 2
        }

        /// <summary>
        /// Nullable, yet a new instance starts at -1 rather than null, so callers cannot treat null
        /// alone as meaning "not saved yet".
        /// </summary>
        public int? ID
        {
            get { return this.mID; }
            set { this.mID = value; }
        }

        public string Name
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }

        public bool Enabled
        {
            get { return this.m_Enabled; }
            set { this.m_Enabled = value; }
        }

        public bool RecommendAlternativePrinters
        {
            get { return this.m_RecommendAlternativePrinters; }
            set { this.m_RecommendAlternativePrinters = value; }
        }

        public int TargetLocation
        {
            get { return this.mTargetLocation; }
            set { this.mTargetLocation = value; }
        }

        public bool AllowModificationOneSided
        {
            get { return this.mAllowModificationOneSided; }
            set { this.mAllowModificationOneSided = value; }
        }

        public bool AllowModificationColor
        {
            get { return this.mAllowModificationColor; }
            set { this.mAllowModificationColor = value; }
        }

        public bool TrackingQuotas
        {
            get { return this.mTrackingQuotas; }
            set { this.mTrackingQuotas = value; }
        }

        public bool SkipConfirmMsg
        {
            get { return this.skipMsg; }
            set { this.skipMsg = value; }
        }

        public int SkipConfirmMsgCount
        {
            get { return this.SkipCount; }
            set { this.SkipCount = value; }
        }

        public bool SkipConfirmMsgDownGrade
        {
            get { return this.msgDownGrade; }
            set { this.msgDownGrade = value; }
        }

        public int RequestChargebackCode
        {
            get { return this.m_RequestChargebackCode; }
            set { this.m_RequestChargebackCode = value; }
        }

        public string Description
        {
            get { return this.m_Description; }
            set { this.m_Description = value; }
        }

        public string LastEditedBy
        {
            get { return this.m_LastEditedBy; }
            set { this.m_LastEditedBy = value; }
        }

        public DateTime DateLastEdited
        {
            get { return this.m_DateLastEdited; }
            set { this.m_DateLastEdited = value; }
        }

        public DialogSkinType SkinType
        {
            get { return this.m_SkinType; }
            set { this.m_SkinType = value; }
        }

        /// <summary>
        /// Uses local time, not UTC, so stored edit times follow the server's time zone and
        /// daylight-saving shifts.
        /// </summary>
        internal void UpdateLastEditedDateTime()
        {
            this.m_DateLastEdited = DateTime.Now;
        }

        string m_Name = "";
        string m_Description = "";
        bool m_Enabled = true;
        string m_LastEditedBy = "";
        /// <summary>
        /// Left at DateTime.MinValue until set or stamped by UpdateLastEditedDateTime.
        /// </summary>
        DateTime m_DateLastEdited;
        bool m_RecommendAlternativePrinters = true;
        int m_RequestChargebackCode;
        int mTargetLocation = 0;
        bool mAllowModificationOneSided = false;
        bool mAllowModificationColor = false;
        bool mTrackingQuotas = false;
        bool skipMsg = false;
        int SkipCount = 0;
        bool msgDownGrade = false;
        DialogSkinType m_SkinType = PrintPolicyPlanData.DialogSkinType.STANDARD_SKIN;
        /// <summary>
        /// -1 is the starting value for a plan with no stored row.
        /// </summary>
        int? mID = -1;
    }
}
