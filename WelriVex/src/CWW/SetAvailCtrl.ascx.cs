namespace Obrefen.CWW
{
    using System.Web.UI.HtmlControls;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.Controls;
    using Obrefen.DeviceManagement.Business.MobilePrinting;
    using Obrefen.DeviceManagement.Entities.Users;

    /// <summary>
    ///	Summary description for Administration_UserMngt_Controls_SetAvailCtrl.
    /// </summary>
    public class Administration_UserMngt_Controls_SetAvailCtrl : CWWUserBaseCtrl
    {
        #region Controls
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected ConfigSetItemCtrl _DdUserEnabled;
        protected HtmlTableRow ChallengeDirectPrintRow;
        protected ConfigSetItemCtrl _DdChallengeNonEIP;
        #endregion

        /// <summary>
        /// The Availability getter always refreshes from the controls first, so a value assigned
        /// through the setter is overwritten by the current form state on the next read.
        /// </summary>
        private Availability _Availability;
        public Availability Availability
        {
            get
            {
                this.GetValues();
                return _Availability;
            }
            set
            {
                _Availability = value;
            }
        }

        #region Methods
        #region Overriden Base Methods
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            // The mobile print challenge row is shown only when CWWPro is on and mobile printing
            // is enabled in the admin settings.
            if(GS.CWWPro == false || MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled == false) {
                ChallengeDirectPrintRow.Visible = false;
            }

            // Reloads enabled state and mobile print settings from storage on every init,
            // including postbacks, so the dropdowns start from stored values. Posted values are
            // applied later in the page cycle.
            var user = Obrefen.DeviceManagement.Data.Users.User.GetByUserID(User.UserID);
            User.IsEnabled = user.IsEnabled;
            var _user = new MobilePrintUser(User.UserID);
            User.MobilePrintUser.Enabled = _user.Enabled;
            User.MobilePrintUser.ChallengeNonEip = _user.ChallengeNonEip;

            _DdUserEnabled.CheckBoxChecked = true;
            _DdUserEnabled.BoolValue = User.IsEnabled;

            _DdChallengeNonEIP.CheckBoxChecked = true;
            _DdChallengeNonEIP.BoolValue = User.MobilePrintUser.ChallengeNonEip;
        }
        #endregion

        #region ReWrite Methods


        public override void GetValues()
        {
            base.GetValues();

            if(_Availability == null) {
                _Availability = new Availability();
            }

            // The Enabled flags record whether each setting's check box is ticked, which says
            // whether the value should be applied. The Value fields hold the chosen setting.
            _Availability.UserEnableEnabled = _DdUserEnabled.IsEnabled;
            _Availability.UserEnableValue = _DdUserEnabled.BoolValue;

            _Availability.MobilePrintUserChallengeNonEipEnabled = _DdChallengeNonEIP.IsEnabled;
            _Availability.MobilePrintUserChallengeNonEipValue = _DdChallengeNonEIP.BoolValue;
        }

        #endregion
        #endregion
    }
}
