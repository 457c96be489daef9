using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.DeviceManagement.Data.Users;

namespace Obrefen.CWW
{
    /// <summary>
    /// Chargeback options for several users at once; the selected user IDs are read from session as
    /// one comma-separated string.
    /// </summary>
    public class Administration_UserMngt_Controls_BulkChargeBackCtrl : CWWUserBaseCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected Panel chargebackUsageOptions;
        protected RadioButton chargebackUsageAll;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected RadioButton chargebackUsageRestrict;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox ChargebackEditBox;
        protected Panel _PnlChargebackEdit;
        protected TableControl chargebackList;

        private bool _ApplyFilterForGrid;
        private GlobalSettings _GSettings;

        public bool IsChargeBackEntryRestricted
        {
            get
            {
                return chargebackUsageRestrict.Checked;
            }
        }

        public string ChargeBackSelectedItems
        {
            get
            {
                return chargebackList.SelectedItems;
            }
        }

        public bool ApplyFilterForGrid
        {
            set
            {
                _ApplyFilterForGrid = value;
            }
        }

        public GlobalSettings GSettings
        {
            set
            {
                _GSettings = value;
            }
        }

        protected override void OnInit(EventArgs e)
        {
        }

        /// <summary>
        /// In filter mode the options box is hidden and only the code list is narrowed. Otherwise,
        /// when restrict is not checked, the edit box is disabled and "allow all" is forced on,
        /// both on the server and through the startup script.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (_ApplyFilterForGrid)
            {
                SetTableFilter();
                BoundBox1.Visible = false;
            }
            else
            {
                BoundBox1.Visible = true;
                if (!chargebackUsageRestrict.Checked)
                {
                    ChargebackEditBox.Enabled = false;
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "Javascript", "javascript:SetChargebackUsageMode(true); ", true);
                    chargebackUsageAll.Checked = true;
                }
                else
                {
                    ChargebackEditBox.Enabled = true;
                }
            }

            base.OnLoad(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The handlers are attached on every render, so the radio buttons call the client
            // function even after a postback.
            chargebackUsageAll.Attributes.Add("onclick", "SetChargebackUsageMode(true)");
            chargebackUsageRestrict.Attributes.Add("onclick", "SetChargebackUsageMode(false)");
        }

        protected override void SetValues()
        {
            base.SetValues();
        }

        public override void GetValues()
        {
            base.GetValues();
        }

        private void SetTableFilter()
        {
            // Without a user selection no filter is set, and the table keeps whatever
            // AdditionalSql it already had.
            if (SecurityCommon.GetFromSessionContainer<string>(Session["SelectedUsersForBulkChargeback"]).Length > 0)
            {
                List<string> list = GetDistinctChargebackCode();
                StringBuilder sb = new StringBuilder("");
                if (list.Count > 0)
                {
                    sb.Append(" ( CustomerChargebackEntryID in (");

                    foreach (string chargebackCode in list)
                    {
                        // Quotes inside a code are doubled and null becomes an empty string, so
                        // each code stays one SQL string literal.
                        sb.Append("'" + (chargebackCode ?? "").Replace("'", "''") + "',");
                    }

                    // Drops the trailing comma left by the loop.
                    sb.Length = sb.Length - 1;
                    sb.Append(" ) ) ");
                }
                else
                {
                    sb.Length = 0;
                    // An always-false condition makes the list show no rows when the selected
                    // users share no codes, instead of showing every code.
                    sb.Append(" ( 1 = 0 ) ");
                }

                chargebackList.AdditionalSql = sb.ToString();
            }
        }

        /// <summary>
        /// Queries the codes in batches of user IDs and merges them without duplicates; the list
        /// keeps the order in which codes are first seen.
        /// </summary>
        private List<string> GetDistinctChargebackCode()
        {
            List<string> chargebackCodeSet = new List<string>();
            string users = SecurityCommon.GetFromSessionContainer<string>(Session["SelectedUsersForBulkChargeback"]);
            StringBuilder sb = new StringBuilder("");
            int chunkCount = 0;

            // A string of length 1 or less is treated as an empty selection and yields no codes.
            if (users.Length > 1)
            {
                string[] splittedUsers = users.Split(',');

                for (int i = 0; i < splittedUsers.Count(); i++)
                {
                    chunkCount++;
                    if (chunkCount <= 30)
                    {
                        sb.Append(splittedUsers[i] + ",");
                    }
                    else
                    {
                        // The counter resets to 0 even though the current ID was just added, so
                        // the first batch holds 31 IDs and each later batch 32. For example, 70
                        // IDs give batches of 31, 32 and 7.
                        chunkCount = 0;

                        sb.Append(splittedUsers[i] + ",");
                        // Removes the trailing comma before the batch is sent.
                        sb.Length = sb.Length - 1;

                        GetChargebackCodeFromDB(sb.ToString(), chargebackCodeSet);

                        sb.Length = 0;
                    }
                }

                // last chunk;
                if (sb.Length > 1)
                {
                    sb.Length = sb.Length - 1;

                    GetChargebackCodeFromDB(sb.ToString(), chargebackCodeSet);
                }
            }

            return chargebackCodeSet;
        }

        /// <summary>
        /// Adds to the result list passed in and returns that same list; a code already present is
        /// skipped.
        /// </summary>
        private List<string> GetChargebackCodeFromDB(string customerList, List<string> result)
        {
            CustomerChargebackCodeDB db;
            List<string> chargebackCodeList;

            db = new CustomerChargebackCodeDB(_GSettings.Dsn);
            chargebackCodeList = db.GetChargebackCodesByCustomerList(customerList);

            foreach (string chargebackCode in chargebackCodeList)
            {
                if (!result.Contains(chargebackCode))
                {
                    result.Add(chargebackCode);
                }
            }

            return result;
        }
    }
}
