using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.GARDETRA.XDM.Utils;
using System.Net.Configuration;
using System.Drawing;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Print agent settings. Each field keeps the default set here until a caller overwrites it.
    /// </summary>
    public class PrintAgentConfigurationData
    {
        /// <summary>
        /// Only 0 and 1 are real choices. NUM_CONFIRMATION_BEHAVIORS is a count and UNDEFINED marks
        /// an unset value. DEFAULT is an alias of RELEASE_JOB, so the two compare equal.
        /// </summary>
        public enum PrintAgentConfirmationBehavior
        {
            UNDEFINED_CONFIRMATION_BEHAVIOR = -1,
            RELEASE_JOB = 0,
            REJECT_JOB = 1,
            NUM_CONFIRMATION_BEHAVIORS = 2,

            DEFAULT_CONFIRMATION_BEHAVIOR = RELEASE_JOB,
        }

        /// <summary>
        /// These are enforced by the TitleBarText and IconPath setters. They are static and not
        /// readonly, so changing one at run time moves the limit for every instance.
        /// </summary>
        public static int MAX_TITLE_BAR_TEXT_LENGTH = 255;
        public static int MAX_TITLE_BAR_ICON_URL_LENGTH = 255;

        /// <summary>
        /// This is the background colour returned while no colour has been specified: RGB 186, 207,
        /// 238.
        /// </summary>
        public static int DEFAULT_BACKGROUND_RED_LEVEL = 186;
        public static int DEFAULT_BACKGROUND_GREEN_LEVEL = 207;
        public static int DEFAULT_BACKGROUND_BLUE_LEVEL = 238;

        /// <summary>
        /// This is the text colour returned while none has been specified: RGB 217, 34, 49.
        /// </summary>
        public static int DEFAULT_TEXT_RED_LEVEL = 217;
        public static int DEFAULT_TEXT_GREEN_LEVEL = 34;
        public static int DEFAULT_TEXT_BLUE_LEVEL = 49;

        /// <summary>
        /// -1 means no title bar option has been chosen.
        /// </summary>
        private int mTitleBarOption = -1;

        public int TitleBarOption
        {
            get
            {
                return mTitleBarOption;
            }

            set
            {
                mTitleBarOption = value;
            }
        }

        private string m_titleBarText = "";

        public string IconPath
        {
            get
            {
                return m_iconPath;
            }
            set
            {
                // A null value throws here before the length is checked. A length of exactly 255
                // is accepted and 256 throws.
                if (value.Length > MAX_TITLE_BAR_ICON_URL_LENGTH)
                {
                    throw new Exception("Icon path exceeds the maximum length of " + MAX_TITLE_BAR_ICON_URL_LENGTH + " characters.");
                }
                m_iconPath = value;
            }
        }

        private string m_iconPath = "";
        

        public string TitleBarText
        {
            get
            {
                return m_titleBarText;
            }
            set
            {
                // A null value throws here. A length of exactly 255 is accepted and 256 throws.
                if (value.Length > MAX_TITLE_BAR_TEXT_LENGTH)
                {
                    throw new Exception("Title bar text exceeds the maximum length of " + MAX_TITLE_BAR_TEXT_LENGTH + " characters.");
                }
                m_titleBarText = value;
            }
        }

		private bool m_backGroundColorSpecified = false;
		/// <summary>
		/// Setting this true without calling SetBackGroundColor makes BackGroundColor return the
		/// uninitialised default Color.
		/// </summary>
		public bool BackGroundColorSpecified
		{
			get
            {
                return m_backGroundColorSpecified;
            }
			set
			{
				m_backGroundColorSpecified = value;
			}

		}

		private Color m_backGroundColor;
        public Color BackGroundColor
        {
            get
            {
                // Clearing only resets the flag and keeps the stored colour, so setting the flag
                // true again brings back the last colour set.
                if (this.m_backGroundColorSpecified)
                {
                    return m_backGroundColor;
                }
                return Color.FromArgb(DEFAULT_BACKGROUND_RED_LEVEL, DEFAULT_BACKGROUND_GREEN_LEVEL, DEFAULT_BACKGROUND_BLUE_LEVEL);
            }
        }

        public void ClearBackGroundColor()
        {
			this.m_backGroundColorSpecified = false;
        }

        /// <summary>
        /// The byte parameters keep each channel within 0..255. Alpha is always opaque.
        /// </summary>
        public void SetBackGroundColor(byte redValue, byte greenValue, byte blueValue)
        {
            this.m_backGroundColorSpecified = true;
            this.m_backGroundColor = Color.FromArgb(redValue, greenValue, blueValue);
        }

		private bool m_textColorSpecified = false;

		/// <summary>
		/// Setting this true without calling SetTextColor makes TextColor return the uninitialised
		/// default Color.
		/// </summary>
		public bool TextColorSpecified
        {
            get
            {
                return m_textColorSpecified;
            }
			set
			{
				m_textColorSpecified = value;
			}

		}

		private Color m_textColor;
        public Color TextColor
        {
            get
            {
				// Clearing keeps the stored colour, as with the background colour.
				if (this.m_textColorSpecified)
                {
                    return m_textColor;
                }
                return Color.FromArgb(DEFAULT_TEXT_RED_LEVEL, DEFAULT_TEXT_GREEN_LEVEL, DEFAULT_TEXT_BLUE_LEVEL);
            }
        }

        public void ClearTextColor()
        {
			this.m_textColorSpecified = false;
        }

        public void SetTextColor(byte redValue, byte greenValue, byte blueValue)
        {
            this.m_textColorSpecified = true;
            this.m_textColor = Color.FromArgb(redValue, greenValue, blueValue);
        }

        public bool UseIcon
        {
            get
            {
                return m_useIcon;
            }
            set
            {
                m_useIcon = value;
            }
        }

        private bool m_useIcon = false;


        public int Port1
        {
            get { return this.m_port1; }
            set { this.m_port1 = value; }
        }
        /// <summary>
        /// The default ports are 23700 and 23900 until configured.
        /// </summary>
        private int m_port1 = 23700;

        public int Port2
        {
            get { return this.m_port2; }
            set { this.m_port2 = value; }
        }
        private int m_port2 = 23900;

        /// <summary>
        /// This is never initialised, so it starts at 0, which is RELEASE_JOB, the default
        /// behaviour.
        /// </summary>
        private PrintAgentConfirmationBehavior m_messengerCommunicationFailureBehavior;
        public PrintAgentConfirmationBehavior MessengerCommunicationFailureBehavior
        {
            get
            {
                return m_messengerCommunicationFailureBehavior;
            }

            set
            {
                this.m_messengerCommunicationFailureBehavior = value;
            }
        }

        private PrintAgentConfirmationBehavior m_confirmationResponseTimeoutBehavior;
        public PrintAgentConfirmationBehavior ConfirmationResponseTimeoutBehavior
        {
            get
            {
                return m_confirmationResponseTimeoutBehavior;
            }

            set
            {
                this.m_confirmationResponseTimeoutBehavior = value;
            }
        }

        private bool mToolTrayIcon;
        public bool ToolTrayIcon
        {
            get
            {
                return mToolTrayIcon;
            }

            set
            {
                this.mToolTrayIcon = value;
            }
        }

        private bool mLinkToPortal;
        public bool LinkToPortal
        {
            get
            {
                return mLinkToPortal;
            }

            set
            {
                this.mLinkToPortal = value;
            }
        }

        private string mLinkName;
        public string LinkName
        {
            get
            {
                return mLinkName;
            }

            set
            {
                this.mLinkName = value;
            }
        }

        private bool mLinkDefault;
        public bool LinkDefault
        {
            get
            {
                return mLinkDefault;
            }

            set
            {
                this.mLinkDefault = value;
            }
        }

        private string mLinkURL;
        public string LinkURL
        {
            get
            {
                return mLinkURL;
            }

            set
            {
                this.mLinkURL = value;
            }
        }

        /// <summary>
        /// Auto-properties start at 0 or null. The nullable ones below use null to mean not set.
        /// </summary>
        public int DirectPrinterStatusRetrievalPeriod { get; set; }

        public string DirectPrinterStatusRetrievalPeriodUnit { get; set; }

        public int ConfirmationResponseTimeout { get; set; }
        public string ConfirmationResponseTimeoutUnit { get; set; }

        public bool? DocumentPriceDisplay { get; set; }
        public bool? EnableLowConsumablesAlert { get; set; }
        public int? LowConsumablesPercentage { get; set; }

        public int? PageCountTolerance { get; set; }
    }
}
