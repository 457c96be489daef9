using System;
using System.Data;

namespace WelriVex
{
    /// <summary>
    /// Typed data set holding one group's polling (status) and history schedule, filled and returned
    /// by the CWWDevices web service (GetGroupSchedule) as its "groupSchedule" table.
    /// </summary>
    public class CWWGroupSchedule : DataSet
    {
        private readonly groupScheduleDataTable tableGroupSchedule;

        public CWWGroupSchedule()
        {
            DataSetName = "CWWGroupSchedule";
            tableGroupSchedule = new groupScheduleDataTable();
            Tables.Add(tableGroupSchedule);
        }

        public groupScheduleDataTable groupSchedule
        {
            get { return tableGroupSchedule; }
        }

        /// <summary>The groupSchedule table: one row per group.</summary>
        public class groupScheduleDataTable : DataTable
        {
            public groupScheduleDataTable() : base("groupSchedule")
            {
                Columns.Add("g_groupID", typeof(int));
                Columns.Add("g_pollingSelection", typeof(int));
                Columns.Add("g_pollingSelectionDesc", typeof(string));
                Columns.Add("g_pollingDetailedObrefenCounters", typeof(bool));
                Columns.Add("g_pollingAlerts", typeof(bool));
                Columns.Add("g_pollingIntervalMinutes", typeof(int));
                Columns.Add("g_pollingNextScheduled", typeof(DateTime));
                Columns.Add("g_historySelection", typeof(int));
                Columns.Add("g_historySelectionDesc", typeof(string));
                Columns.Add("g_historyDetailedObrefenCounters", typeof(bool));
                Columns.Add("g_historyAlerts", typeof(bool));
                Columns.Add("g_historyIntervalQuantity", typeof(int));
                Columns.Add("g_historyIntervalUnit", typeof(string));
                Columns.Add("g_historyNextScheduled", typeof(DateTime));
            }

            public groupScheduleRow NewgroupScheduleRow()
            {
                return (groupScheduleRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new groupScheduleRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(groupScheduleRow);
            }
        }

        /// <summary>A row of the groupSchedule table.</summary>
        public class groupScheduleRow : DataRow
        {
            internal groupScheduleRow(DataRowBuilder builder) : base(builder) { }

            public int g_groupID { get { return (int)this["g_groupID"]; } set { this["g_groupID"] = value; } }
            public int g_pollingSelection { get { return (int)this["g_pollingSelection"]; } set { this["g_pollingSelection"] = value; } }
            public string g_pollingSelectionDesc { get { return (string)this["g_pollingSelectionDesc"]; } set { this["g_pollingSelectionDesc"] = value; } }
            public bool g_pollingDetailedObrefenCounters { get { return (bool)this["g_pollingDetailedObrefenCounters"]; } set { this["g_pollingDetailedObrefenCounters"] = value; } }
            public bool g_pollingAlerts { get { return (bool)this["g_pollingAlerts"]; } set { this["g_pollingAlerts"] = value; } }
            public int g_pollingIntervalMinutes { get { return (int)this["g_pollingIntervalMinutes"]; } set { this["g_pollingIntervalMinutes"] = value; } }
            public DateTime g_pollingNextScheduled { get { return (DateTime)this["g_pollingNextScheduled"]; } set { this["g_pollingNextScheduled"] = value; } }
            public int g_historySelection { get { return (int)this["g_historySelection"]; } set { this["g_historySelection"] = value; } }
            public string g_historySelectionDesc { get { return (string)this["g_historySelectionDesc"]; } set { this["g_historySelectionDesc"] = value; } }
            public bool g_historyDetailedObrefenCounters { get { return (bool)this["g_historyDetailedObrefenCounters"]; } set { this["g_historyDetailedObrefenCounters"] = value; } }
            public bool g_historyAlerts { get { return (bool)this["g_historyAlerts"]; } set { this["g_historyAlerts"] = value; } }
            public int g_historyIntervalQuantity { get { return (int)this["g_historyIntervalQuantity"]; } set { this["g_historyIntervalQuantity"] = value; } }
            public string g_historyIntervalUnit { get { return (string)this["g_historyIntervalUnit"]; } set { this["g_historyIntervalUnit"] = value; } }
            public DateTime g_historyNextScheduled { get { return (DateTime)this["g_historyNextScheduled"]; } set { this["g_historyNextScheduled"] = value; } }
        }
    }
}
