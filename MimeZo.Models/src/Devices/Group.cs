using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MimeZo.Models.Devices
{
    /// <summary>
    /// Group
    /// </summary>
    public class Group
    {
        /// <summary>
        /// Gets or sets GroupID.
        /// </summary>
        public int GroupID { get; set; }

        /// <summary>
        /// Gets or sets GroupName.
        /// </summary>
        public string GroupName { get; set; }
    }

    /// <summary>
    /// Full settings of one device group. Statistics, polling, location sync and export choices are
    /// stored as raw ints, and the parent is iParentID.
    /// </summary>
    public class GroupDetails : Group
    {
        /// <summary>
        /// Gets or sets a value indicating whether blAdd.
        /// </summary>
        public bool blAdd { get; set; }

        /// <summary>
        /// Gets or sets OwnerName.
        /// </summary>
        public string OwnerName { get; set; }

        /// <summary>
        /// Gets or sets OwnerEmail.
        /// </summary>
        public string OwnerEmail { get; set; }

        /// <summary>
        /// Gets or sets OwnerPhone.
        /// </summary>
        public string OwnerPhone { get; set; }

        /// <summary>
        /// Gets or sets OwnerURL.
        /// </summary>
        public string OwnerURL { get; set; }

        /// <summary>
        /// Gets or sets Location.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets Comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets iStatisticsSel.
        /// </summary>
        public int iStatisticsSel { get; set; }

        /// <summary>
        /// Gets or sets iStatisticsSettings.
        /// </summary>
        public int iStatisticsSettings { get; set; }

        /// <summary>
        /// Gets or sets iLocSyncSel.
        /// </summary>
        public int iLocSyncSel { get; set; }

        /// <summary>
        /// Gets or sets iAssetMgrExportSched.
        /// </summary>
        public int iAssetMgrExportSched { get; set; }

        /// <summary>
        /// Gets or sets iAsssetMgrExportEvent.
        /// </summary>
        public int iAsssetMgrExportEvent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether bInheritFromParent.
        /// </summary>
        public bool bInheritFromParent { get; set; }

        /// <summary>
        /// Gets or sets iPollingSettings.
        /// </summary>
        public int iPollingSettings { get; set; }

        /// <summary>
        /// Gets or sets iPollingSelection.
        /// </summary>
        public int iPollingSelection { get; set; }

        /// <summary>
        /// Gets or sets iOrderIndex.
        /// </summary>
        public int iOrderIndex { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether isCustomerViewable.
        /// </summary>
        public bool isCustomerViewable { get; set; }

        /// <summary>
        /// Gets or sets iParentID.
        /// </summary>
        public int iParentID { get; set; }

        /// <summary>
        /// Gets or sets FilterExpression.
        /// </summary>
        public string FilterExpression { get; set; }
    }

    /// <summary>
    /// FilterValidate
    /// </summary>
    public class FilterValidate
    {
        /// <summary>
        /// Gets or sets Variable.
        /// </summary>
        public string Variable { get; set; }

        /// <summary>
        /// Gets or sets Value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets ConditionControlSelected.
        /// </summary>
        public string ConditionControlSelected { get; set; }
    }

    /// <summary>
    /// GroupFilter
    /// </summary>
    public class GroupFilter : Group
    {
        /// <summary>
        /// Gets or sets PrimID.
        /// </summary>
        public int PrimID { get; set; }

        /// <summary>
        /// Gets or sets iRowID.
        /// </summary>
        public int iRowID { get; set; }

        /// <summary>
        /// Gets or sets RowOperator.
        /// </summary>
        [UIHint("Operator")]
        public DataSource RowOperator { get; set; }

        /// <summary>
        /// Gets or sets LeftParens.
        /// </summary>
        [UIHint("LeftParen")]
        public DataSource LeftParens { get; set; }

        /// <summary>
        /// Gets or sets Variable.
        /// </summary>
        [UIHint("Variable")]
        public DataSource Variable { get; set; }

        /// <summary>
        /// Gets or sets ConditionControlIndex.
        /// </summary>
        public string ConditionControlIndex { get; set; }

        /// <summary>
        /// Gets or sets ConditionControlSelected.
        /// </summary>
        [UIHint("Condition")]
        public DataSource ConditionControlSelected { get; set; }

        /// <summary>
        /// Gets or sets Value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets RightParens.
        /// </summary>
        [UIHint("RightParen")]
        public DataSource RightParens { get; set; }
    }

    /// <summary>
    /// DataSource
    /// </summary>
    public class DataSource
    {
        /// <summary>
        /// Gets or sets Text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets Value.
        /// </summary>
        public string Value { get; set; }
    }
}
