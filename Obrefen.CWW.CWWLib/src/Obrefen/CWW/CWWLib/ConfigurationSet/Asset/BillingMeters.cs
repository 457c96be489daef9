/*
 * Reads a printer's billing meters from the first row of a recordset into a flat list of usage
 * counters, and writes edited values back to two device records. Each counter carries a value, a
 * unit, a total level, a category, the name of its source column and an editable flag. The
 * constructor that takes a printer ID sets the ID and loads at once: one pass appends every
 * counter to UsageCounters, then a filter copies the editable ones into EditableUsageCounters.
 * When IsPrinter is true, Save calls SaveToDevice, which reads only that second list and routes
 * each counter to a Printer or Printer2 property by an exact match on its source name, then saves
 * both records in turn. Several columns are read more than once and two totals are summed at load,
 * but each source column has only one editable entry.
 */
using System;
using System.Data;
using Obrefen.CWW.CWWLib;
using Printer2 = Obrefen.DeviceManagement.Data.Devices.Printer2;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Meter set for one printer, read from its stored records and grouped by category and total
    /// level. Only counters flagged editable are written back on save.
    /// </summary>
    public class BillingMeters : ConfigSetBase
    {
        /// <summary>
        /// Leaves both counter lists empty, because nothing is loaded without a printer ID.
        /// </summary>
        public BillingMeters(Discovery.ConfigSet.CommunicationSystem comm)
        {
            // No load runs here, so EditableUsageCounters stays empty unless a caller assigns it.
            // A device save on such an instance would set no counter column before saving both
            // records.
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// PrinterID is assigned before loading because LoadFromDevice reads the records for that
        /// ID.
        /// </summary>
        public BillingMeters(long printerID, Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            // Loading happens inside the constructor, so an exception from reading the recordset
            // propagates out of the constructor and the caller gets no instance.
            LoadFromDevice();
        }

        /// <summary>
        /// Holds every counter in load order. A column can appear here more than once, for example
        /// p_copyCountMono under both TotalImpressions and CopiedImpressions.
        /// </summary>
        private System.Collections.Generic.List<UsageCounter> _UsageCounters = new System.Collections.Generic.List<UsageCounter>();
        /// <summary>
        /// The getter hands out the list object itself, so adding, removing or reordering entries
        /// through it changes this instance's list directly.
        /// </summary>
        public System.Collections.Generic.List<UsageCounter> UsageCounters
        {
            get { return _UsageCounters; }
            // A list assigned here is not filtered again. For its entries to be saved,
            // EditableUsageCounters must also be set, because SaveToDevice walks only that list.
            set { _UsageCounters = value; }
        }

        /// <summary>
        /// Filled once at load from the counters flagged editable. Replacing UsageCounters
        /// afterwards does not refresh this list, so SaveToDevice still writes these entries.
        /// </summary>
        private System.Collections.Generic.List<UsageCounter> _EditableUsageCounters = new System.Collections.Generic.List<UsageCounter>();

        /// <summary>
        /// The UsageCount values held by this list's entries are what SaveToDevice writes.
        /// Assigning a different list changes which counters the next device save covers.
        /// </summary>
        public System.Collections.Generic.List<UsageCounter> EditableUsageCounters
        {
            get { return _EditableUsageCounters; }
            set { _EditableUsageCounters = value; }
        }


        /// <summary>
        /// Writes to the device records only when IsPrinter is true. Otherwise SaveToDB handles the
        /// save.
        /// </summary>
        public override void Save()
        {
            // IsPrinter is read when Save is called rather than at load, so the branch follows its
            // value at that moment and not the value it had when the counters were read.
            if (IsPrinter)
                SaveToDevice();
            else
                SaveToDB();
        }

        public override void Copy()
        {
            // This override only forwards to the base implementation. Nothing here touches
            // UsageCounters or EditableUsageCounters.
            base.Copy();
        }

        private void SaveToDB()
        {
        }

        /// <summary>
        /// Reads only the first row of the printer recordset. If there is no row, both lists stay
        /// empty and a later save writes no counter values.
        /// </summary>
        private void LoadFromDevice()
        {
            // Both lists are appended to without being cleared first, so running this twice on one
            // instance would double every entry. The shown code calls it once, from the
            // constructor that takes a printer ID. The reader is disposed when the using block
            // ends, after the editable filter has run.
            using (IDataReader rs = GetPrinterRecordset())
            {
                // Within each category, a Total entry comes before its SubTotal entries and their
                // SubSubTotal entries, so the list order mirrors the total hierarchy.
                if (rs.Read())
                {
                    // The power-on count below reuses p_pageCountUnit rather than a unit column of
                    // its own.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PageCount, Common.getDBInt64(rs, "p_pageCount"),
                        Common.getDBInt32(rs, "p_pageCountUnit"), UsageCounter.TotalType.Total, "p_pageCount", true, UsageCounter.CategoryType.PageCounts));
                    // PageCounts holds two Total entries side by side, page count and power-on
                    // count. Only the first is editable, so a loaded instance never hands this one
                    // to SaveToDevice.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PowerOnCount, Common.getDBInt64(rs, "p_powerOnCount"),
                        Common.getDBInt32(rs, "p_pageCountUnit"), UsageCounter.TotalType.Total, "p_powerOnCount", false, UsageCounter.CategoryType.PageCounts));
                    // Heads the TotalImpressions category. The eight entries after it form a mono
                    // branch and a colour branch, each a SubTotal page count followed by three
                    // SubSubTotals for copy, print and fax.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.TotalImpressionsCount, Common.getDBInt64(rs, "p_totalImpressionsCount"),
                        Common.getDBInt32(rs, "p_totalImpressionsCountUnit"), UsageCounter.TotalType.Total, "p_totalImpressionsCount", true, UsageCounter.CategoryType.TotalImpressions));
                    // This mono and colour breakdown is the editable copy of these columns. The
                    // same columns appear again later under their own categories with editing off,
                    // so each column reaches the editable list only once.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PageCountMono, Common.getDBInt64(rs, "p_pageCountMono"),
                        Common.getDBInt32(rs, "p_pageCountMonoUnit"), UsageCounter.TotalType.SubTotal, "p_pageCountMono", true, UsageCounter.CategoryType.TotalImpressions));
                    // p_copyCountMono is read again from the same row further down, in a separate
                    // constructor call, and this editable entry is the one whose value is saved.
                    // For example, if the row holds 500, both entries load 500. Editing this one
                    // to 520 and saving writes 520, whatever the CopiedImpressions entry holds.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.CopyCountMono, Common.getDBInt64(rs, "p_copyCountMono"),
                        Common.getDBInt32(rs, "p_copyCountMonoUnit"), UsageCounter.TotalType.SubSubTotal, "p_copyCountMono", true, UsageCounter.CategoryType.TotalImpressions));
                    // Editable here, while the p_printCountMono entry under PrintedImpressions is
                    // read-only, so a change meant for this column must be made on this entry.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PrintCountMono, Common.getDBInt64(rs, "p_printCountMono"),
                        Common.getDBInt32(rs, "p_printCountMonoUnit"), UsageCounter.TotalType.SubSubTotal, "p_printCountMono", true, UsageCounter.CategoryType.TotalImpressions));
                    // The black fax count sits in the mono branch beside copy and print, and this
                    // is the only editable entry for p2_BlackFaxImpressions.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.BlackFaxImpressions, Common.getDBInt64(rs, "p2_BlackFaxImpressions"),
                        Common.getDBInt32(rs, "p2_BlackFaxImpressionsUnit"), UsageCounter.TotalType.SubSubTotal, "p2_BlackFaxImpressions", true, UsageCounter.CategoryType.TotalImpressions));
                    // Starts the colour branch, which mirrors the mono branch above: one SubTotal
                    // page count and three SubSubTotals, all four editable.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PageCountColor, Common.getDBInt64(rs, "p_pageCountColor"),
                        Common.getDBInt32(rs, "p_pageCountColorUnit"), UsageCounter.TotalType.SubTotal, "p_pageCountColor", true, UsageCounter.CategoryType.TotalImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.CopyCountColor, Common.getDBInt64(rs, "p_copyCountColor"),
                        Common.getDBInt32(rs, "p_copyCountColorUnit"), UsageCounter.TotalType.SubSubTotal, "p_copyCountColor", true, UsageCounter.CategoryType.TotalImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PrintCountColor, Common.getDBInt64(rs, "p_printCountColor"),
                        Common.getDBInt32(rs, "p_printCountColorUnit"), UsageCounter.TotalType.SubSubTotal, "p_printCountColor", true, UsageCounter.CategoryType.TotalImpressions));
                    // This is the editable colour fax entry. The later entry for
                    // p2_ColorFaxImpressions under FaxImpressions is read-only.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ColorFaxImpressions, Common.getDBInt64(rs, "p2_ColorFaxImpressions"),
                        Common.getDBInt32(rs, "p2_ColorFaxImpressionsUnit"), UsageCounter.TotalType.SubSubTotal, "p2_ColorFaxImpressions", true, UsageCounter.CategoryType.TotalImpressions));
                    // LargeImpressions holds three read-only entries, a SubTotal and its mono and
                    // colour SubSubTotals, so no p2_largePage column is written back from a loaded
                    // instance.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.LargePageCount, Common.getDBInt64(rs, "p2_largePageCount"),
                        Common.getDBInt32(rs, "p2_largePageCountUnit"), UsageCounter.TotalType.SubTotal, "p2_largePageCount", false, UsageCounter.CategoryType.LargeImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.LargePageCountMono, Common.getDBInt64(rs, "p2_largePageCountMono"),
                        Common.getDBInt32(rs, "p2_largePageCountMonoUnit"), UsageCounter.TotalType.SubSubTotal, "p2_largePageCountMono", false, UsageCounter.CategoryType.LargeImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.LargePageCountColor, Common.getDBInt64(rs, "p2_largePageCountColor"),
                        Common.getDBInt32(rs, "p2_largePageCountColorUnit"), UsageCounter.TotalType.SubSubTotal, "p2_largePageCountColor", false, UsageCounter.CategoryType.LargeImpressions));
                    // The sheet count is read-only. Its neighbour in the Sheets category, the
                    // duplex page count, is the editable one.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.SheetCount, Common.getDBInt64(rs, "p2_SheetCount"),
                        Common.getDBInt32(rs, "p2_SheetCountUnit"), UsageCounter.TotalType.NotApplicable, "p2_SheetCount", false, UsageCounter.CategoryType.Sheets));
                    // This is the only editable entry whose total level is NotApplicable. Every
                    // other editable entry is a Total, SubTotal or SubSubTotal. Saving it writes
                    // p_pageCountDuplex on the Printer record.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PageCountDuplex, Common.getDBInt64(rs, "p_pageCountDuplex"),
                        Common.getDBInt32(rs, "p_pageCountDuplexUnit"), UsageCounter.TotalType.NotApplicable, "p_pageCountDuplex", true, UsageCounter.CategoryType.Sheets));
                    // ExtraLongImpressions takes the next eleven entries, all read-only. They fall
                    // into three groups, each opening with a Total: extra-long impressions,
                    // extra-long sheets and 3xA4-long impressions.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ExtraLongImpressions, Common.getDBInt64(rs, "p2_ExtraLongImpressionsCount"),
                        Common.getDBInt32(rs, "p2_ExtraLongImpressionsUnit"), UsageCounter.TotalType.Total, "p2_ExtraLongImpressionsCount", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    // Black and colour extra-long impressions are SubTotals of the Total above,
                    // with no SubSubTotal level under them.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.BlackExtraLongImpressions, Common.getDBInt64(rs, "p2_BlackExtraLongImpressionsCount"),
                        Common.getDBInt32(rs, "p2_BlackExtraLongImpressionsUnit"), UsageCounter.TotalType.SubTotal, "p2_BlackExtraLongImpressionsCount", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ColorExtraLongImpressions, Common.getDBInt64(rs, "p2_ColorExtraLongImpressionsCount"),
                        Common.getDBInt32(rs, "p2_ColorExtraLongImpressionsUnit"), UsageCounter.TotalType.SubTotal, "p2_ColorExtraLongImpressionsCount", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    // This is the second Total in the category. Under it, each of the black and
                    // colour SubTotals has one SubSubTotal for printed sheets, so the group has
                    // five entries.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ExtraLongSheets, Common.getDBInt64(rs, "p2_ExtraLongSheets"),
                        Common.getDBInt32(rs, "p2_ExtraLongSheetsUnit"), UsageCounter.TotalType.Total, "p2_ExtraLongSheets", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.BlackExtraLongSheets, Common.getDBInt64(rs, "p2_BlackExtraLongSheets"),
                        Common.getDBInt32(rs, "p2_BlackExtraLongSheetsUnit"), UsageCounter.TotalType.SubTotal, "p2_BlackExtraLongSheets", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.BlackPrintedExtraLongSheets, Common.getDBInt64(rs, "p2_BlackPrintedExtraLongSheets"),
                        Common.getDBInt32(rs, "p2_BlackPrintedExtraLongSheetsUnit"), UsageCounter.TotalType.SubSubTotal, "p2_BlackPrintedExtraLongSheets", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ColorExtraLongSheets, Common.getDBInt64(rs, "p2_ColorExtraLongSheets"),
                        Common.getDBInt32(rs, "p2_ColorExtraLongSheetsUnit"), UsageCounter.TotalType.SubTotal, "p2_ColorExtraLongSheets", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ColorPrintedExtraLongSheets, Common.getDBInt64(rs, "p2_ColorPrintedExtraLongSheets"),
                        Common.getDBInt32(rs, "p2_ColorPrintedExtraLongSheetsUnit"), UsageCounter.TotalType.SubSubTotal, "p2_ColorPrintedExtraLongSheets", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    // This is the third Total in the category, followed only by black and colour
                    // SubTotals.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.T3xA4LongImpressions, Common.getDBInt64(rs, "p2_3xA4LongImpressions"),
                        Common.getDBInt32(rs, "p2_3xA4LongImpressionsUnit"), UsageCounter.TotalType.Total, "p2_3xA4LongImpressions", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.Black3xA4LongImpressions, Common.getDBInt64(rs, "p2_Black3xA4LongImpressions"),
                        Common.getDBInt32(rs, "p2_Black3xA4LongImpressionsUnit"), UsageCounter.TotalType.SubTotal, "p2_Black3xA4LongImpressions", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.Color3xA4LongImpressions, Common.getDBInt64(rs, "p2_Color3xA4LongImpressions"),
                        Common.getDBInt32(rs, "p2_Color3xA4LongImpressionsUnit"), UsageCounter.TotalType.SubTotal, "p2_Color3xA4LongImpressions", false, UsageCounter.CategoryType.ExtraLongImpressions));
                    // Opens CopiedImpressions with the editable copy total. The mono and colour
                    // subtotals that follow reuse columns whose editable entries sit under
                    // TotalImpressions.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.CopyCount, Common.getDBInt64(rs, "p_copyCount"),
                        Common.getDBInt32(rs, "p_copyCountUnit"), UsageCounter.TotalType.Total, "p_copyCount", true, UsageCounter.CategoryType.CopiedImpressions));
                    // Read-only duplicate of p_copyCountMono. It loads the same value, but an edit
                    // made on this entry is not written back.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.CopyCountMono, Common.getDBInt64(rs, "p_copyCountMono"),
                        Common.getDBInt32(rs, "p_copyCountMonoUnit"), UsageCounter.TotalType.SubTotal, "p_copyCountMono", false, UsageCounter.CategoryType.CopiedImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.CopyCountColor, Common.getDBInt64(rs, "p_copyCountColor"),
                        Common.getDBInt32(rs, "p_copyCountColorUnit"), UsageCounter.TotalType.SubTotal, "p_copyCountColor", false, UsageCounter.CategoryType.CopiedImpressions));
                    // Combined large-copy total: mono plus colour, with colour counted only when
                    // it is above zero. For example, mono 120 and colour 30 give 150, while mono
                    // 120 and colour -1 give 120. Its source names the mono column, but it is not
                    // editable, so it is never written back.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.CopiedLargeSheets,
                        Common.getDBInt64(rs, "p2_largeCopyCountMono") + (Common.getDBInt64(rs, "p2_largeCopyCountColor") > 0 ? Common.getDBInt64(rs, "p2_largeCopyCountColor") : 0),
                        Common.getDBInt32(rs, "p2_largeCopyCountMonoUnit"), UsageCounter.TotalType.Total, "p2_largeCopyCountMono", false, UsageCounter.CategoryType.CopiedImpressions));
                    // These are the editable entries for the large-copy columns. The combined
                    // total above is display only.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.LargeCopyCountMono, Common.getDBInt64(rs, "p2_largeCopyCountMono"),
                        Common.getDBInt32(rs, "p2_largeCopyCountMonoUnit"), UsageCounter.TotalType.SubTotal, "p2_largeCopyCountMono", true, UsageCounter.CategoryType.CopiedImpressions));
                    // The combined large-copy total above was summed from the loaded values and is
                    // not recalculated. Editing this entry or the mono one changes what is saved,
                    // but not the combined entry's value.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.LargeCopyCountColor, Common.getDBInt64(rs, "p2_largeCopyCountColor"),
                        Common.getDBInt32(rs, "p2_largeCopyCountColorUnit"), UsageCounter.TotalType.SubTotal, "p2_largeCopyCountColor", true, UsageCounter.CategoryType.CopiedImpressions));
                    // Second Total in CopiedImpressions, for duplex copies. It is read-only, and
                    // so are its mono and colour duplex SubTotals.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.CopyCountDuplex, Common.getDBInt64(rs, "p_copyCountDuplex"),
                        Common.getDBInt32(rs, "p_copyCountDuplexUnit"), UsageCounter.TotalType.Total, "p_copyCountDuplex", false, UsageCounter.CategoryType.CopiedImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.CopiesMonoDuplexCount, Common.getDBInt64(rs, "p2_CopiesMonoDuplexCount"),
                        Common.getDBInt32(rs, "p2_CopiesMonoDuplexCountUnit"), UsageCounter.TotalType.SubTotal, "p2_CopiesMonoDuplexCount", false, UsageCounter.CategoryType.CopiedImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.CopiesColorDuplexCount, Common.getDBInt64(rs, "p2_CopiesColorDuplexCount"),
                        Common.getDBInt32(rs, "p2_CopiesColorDuplexCountUnit"), UsageCounter.TotalType.SubTotal, "p2_CopiesColorDuplexCount", false, UsageCounter.CategoryType.CopiedImpressions));
                    // Opens PrintedImpressions with the editable print total. Every other entry in
                    // this category is read-only.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PrintCount, Common.getDBInt64(rs, "p_printCount"),
                        Common.getDBInt32(rs, "p_printCountUnit"), UsageCounter.TotalType.Total, "p_printCount", true, UsageCounter.CategoryType.PrintedImpressions));
                    // These are read-only duplicates of the mono and colour print columns. Their
                    // editable entries are the SubSubTotals under TotalImpressions.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PrintCountMono, Common.getDBInt64(rs, "p_printCountMono"),
                        Common.getDBInt32(rs, "p_printCountMonoUnit"), UsageCounter.TotalType.SubTotal, "p_printCountMono", false, UsageCounter.CategoryType.PrintedImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PrintCountColor, Common.getDBInt64(rs, "p_printCountColor"),
                        Common.getDBInt32(rs, "p_printCountColorUnit"), UsageCounter.TotalType.SubTotal, "p_printCountColor", false, UsageCounter.CategoryType.PrintedImpressions));
                    // Same rule as the large-copy total: mono plus colour, with colour counted
                    // only when it is above zero. For example, mono 40 and colour 0 give 40.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PrintedLargeSheets,
                        Common.getDBInt64(rs, "p2_largePrintCountMono") + (Common.getDBInt64(rs, "p2_largePrintCountColor") > 0 ? Common.getDBInt64(rs, "p2_largePrintCountColor") : 0),
                        Common.getDBInt32(rs, "p2_largePrintCountMonoUnit"), UsageCounter.TotalType.Total, "p2_largePrintCountMono", false, UsageCounter.CategoryType.PrintedImpressions));
                    // Unlike the large-copy subtotals, both large-print subtotals are read-only,
                    // so no p2_largePrint column is written back from a loaded instance. The
                    // combined total above is summed from these same two loaded columns.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.LargePrintCountMono, Common.getDBInt64(rs, "p2_largePrintCountMono"),
                        Common.getDBInt32(rs, "p2_largePrintCountMonoUnit"), UsageCounter.TotalType.SubTotal, "p2_largePrintCountMono", false, UsageCounter.CategoryType.PrintedImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.LargePrintCountColor, Common.getDBInt64(rs, "p2_largePrintCountColor"),
                        Common.getDBInt32(rs, "p2_largePrintCountColorUnit"), UsageCounter.TotalType.SubTotal, "p2_largePrintCountColor", false, UsageCounter.CategoryType.PrintedImpressions));
                    // A duplex print Total with mono and colour duplex SubTotals, all three
                    // read-only, laid out like the duplex group in CopiedImpressions.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PrintCountDuplex, Common.getDBInt64(rs, "p_printCountDuplex"),
                        Common.getDBInt32(rs, "p_printCountDuplexUnit"), UsageCounter.TotalType.Total, "p_printCountDuplex", false, UsageCounter.CategoryType.PrintedImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PrintsMonoDuplexCount, Common.getDBInt64(rs, "p2_PrintsMonoDuplexCount"),
                        Common.getDBInt32(rs, "p2_PrintsMonoDuplexCountUnit"), UsageCounter.TotalType.SubTotal, "p2_PrintsMonoDuplexCount", false, UsageCounter.CategoryType.PrintedImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.PrintsColorDuplexCount, Common.getDBInt64(rs, "p2_PrintsColorDuplexCount"),
                        Common.getDBInt32(rs, "p2_PrintsColorDuplexCountUnit"), UsageCounter.TotalType.SubTotal, "p2_PrintsColorDuplexCount", false, UsageCounter.CategoryType.PrintedImpressions));
                    // FaxImpressions opens with its editable Total. The five SubTotals after it
                    // (embedded, internet, server, black and colour) are read-only.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.FaxImpressions, Common.getDBInt64(rs, "p2_FaxImpressions"),
                        Common.getDBInt32(rs, "p2_FaxImpressionsUnit"), UsageCounter.TotalType.Total, "p2_FaxImpressions", true, UsageCounter.CategoryType.FaxImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.EmbeddedFaxImpressions, Common.getDBInt64(rs, "p2_EmbeddedFaxImpressions"),
                        Common.getDBInt32(rs, "p2_EmbeddedFaxImpressionsUnit"), UsageCounter.TotalType.SubTotal, "p2_EmbeddedFaxImpressions", false, UsageCounter.CategoryType.FaxImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.InternetFaxImpressions, Common.getDBInt64(rs, "p2_InternetFaxImpressions"),
                        Common.getDBInt32(rs, "p2_InternetFaxImpressionsUnit"), UsageCounter.TotalType.SubTotal, "p2_InternetFaxImpressions", false, UsageCounter.CategoryType.FaxImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ServerFaxImpressions, Common.getDBInt64(rs, "p2_ServerFaxImpressions"),
                        Common.getDBInt32(rs, "p2_ServerFaxImpressionsUnit"), UsageCounter.TotalType.SubTotal, "p2_ServerFaxImpressions", false, UsageCounter.CategoryType.FaxImpressions));
                    // This fax entry is not editable, so it is never saved. The editable black-fax
                    // entry is the one under TotalImpressions.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.BlackFaxImpressions, Common.getDBInt64(rs, "p2_BlackFaxImpressions"),
                        Common.getDBInt32(rs, "p2_BlackFaxImpressionsUnit"), UsageCounter.TotalType.SubTotal, "p2_BlackFaxImpressionsUnit", false, UsageCounter.CategoryType.FaxImpressions));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ColorFaxImpressions, Common.getDBInt64(rs, "p2_ColorFaxImpressions"),
                        Common.getDBInt32(rs, "p2_ColorFaxImpressionsUnit"), UsageCounter.TotalType.SubTotal, "p2_ColorFaxImpressions", false, UsageCounter.CategoryType.FaxImpressions));
                    // FaxImagesReceived follows the same pattern: an editable Total and five
                    // read-only SubTotals.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.FaxImagesReceived, Common.getDBInt64(rs, "p2_FaxImagesReceived"),
                        Common.getDBInt32(rs, "p2_FaxImagesReceivedUnit"), UsageCounter.TotalType.Total, "p2_FaxImagesReceived", true, UsageCounter.CategoryType.FaxImagesReceived));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.EmbeddedFaxImagesReceived, Common.getDBInt64(rs, "p2_EmbeddedFaxImagesReceived"),
                        Common.getDBInt32(rs, "p2_EmbeddedFaxImagesReceivedUnit"), UsageCounter.TotalType.SubTotal, "p2_EmbeddedFaxImagesReceived", false, UsageCounter.CategoryType.FaxImagesReceived));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.InternetFaxImagesReceived, Common.getDBInt64(rs, "p2_InternetFaxImagesReceived"),
                        Common.getDBInt32(rs, "p2_InternetFaxImagesReceivedUnit"), UsageCounter.TotalType.SubTotal, "p2_InternetFaxImagesReceived", false, UsageCounter.CategoryType.FaxImagesReceived));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ServerFaxImagesReceived, Common.getDBInt64(rs, "p2_ServerFaxImagesReceived"),
                        Common.getDBInt32(rs, "p2_ServerFaxImagesReceivedUnit"), UsageCounter.TotalType.SubTotal, "p2_ServerFaxImagesReceived", false, UsageCounter.CategoryType.FaxImagesReceived));
                    // The large analog fax count and embedded two-sided sheets sit as SubTotals of
                    // the received-images Total, beside the embedded, internet and server counts.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.LargeAnalogFaxCount, Common.getDBInt64(rs, "p2_largeAnalogFaxCount"),
                        Common.getDBInt32(rs, "p2_largeAnalogFaxCountUnit"), UsageCounter.TotalType.SubTotal, "p2_largeAnalogFaxCount", false, UsageCounter.CategoryType.FaxImagesReceived));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.EmbeddedFax2SidedSheets, Common.getDBInt64(rs, "p2_EmbeddedFax2SidedSheets"),
                        Common.getDBInt32(rs, "p2_EmbeddedFax2SidedSheetsUnit"), UsageCounter.TotalType.SubTotal, "p2_EmbeddedFax2SidedSheets", false, UsageCounter.CategoryType.FaxImagesReceived));
                    // ImagesSent is a read-only Total for the scan count followed by six read-only
                    // SubTotals, ending with scanned images stored. No p_scan or p_fax column is
                    // written back from a loaded instance.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ScanCount, Common.getDBInt64(rs, "p_scanCount"),
                        Common.getDBInt32(rs, "p_scanCountUnit"), UsageCounter.TotalType.Total, "p_scanCount", false, UsageCounter.CategoryType.ImagesSent));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.FaxSentCount, Common.getDBInt64(rs, "p_faxSentCount"),
                        Common.getDBInt32(rs, "p_faxSentCountUnit"), UsageCounter.TotalType.SubTotal, "p_faxSentCount", false, UsageCounter.CategoryType.ImagesSent));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ScanToIFaxCount, Common.getDBInt64(rs, "p_scanToIFaxCount"),
                        Common.getDBInt32(rs, "p_scanToIFaxCountUnit"), UsageCounter.TotalType.SubTotal, "p_scanToIFaxCount", false, UsageCounter.CategoryType.ImagesSent));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ScanToFaxCount, Common.getDBInt64(rs, "p_scanToFaxCount"),
                        Common.getDBInt32(rs, "p_scanToFaxCountUnit"), UsageCounter.TotalType.SubTotal, "p_scanToFaxCount", false, UsageCounter.CategoryType.ImagesSent));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ScanToEmailCount, Common.getDBInt64(rs, "p_scanToEmailCount"),
                        Common.getDBInt32(rs, "p_scanToEmailCountUnit"), UsageCounter.TotalType.SubTotal, "p_scanToEmailCount", false, UsageCounter.CategoryType.ImagesSent));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ScanToFileCount, Common.getDBInt64(rs, "p_scanToFileCount"),
                        Common.getDBInt32(rs, "p_scanToFileCountUnit"), UsageCounter.TotalType.SubTotal, "p_scanToFileCount", false, UsageCounter.CategoryType.ImagesSent));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ScannedImagesStored, Common.getDBInt64(rs, "p2_ScannedImagesStored"),
                        Common.getDBInt32(rs, "p2_ScannedImagesStoredUnit"), UsageCounter.TotalType.SubTotal, "p2_ScannedImagesStored", false, UsageCounter.CategoryType.ImagesSent));
                    // These meters use NotApplicable as their total level, so they sit flat in
                    // their category with no total or subtotal structure.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.FxMeter1, Common.getDBInt64(rs, "p2_Meter1"),
                        Common.getDBInt32(rs, "p2_Meter1Unit"), UsageCounter.TotalType.NotApplicable, "p2_Meter1", false, UsageCounter.CategoryType.FxMeter));
                    // All the FxMeter entries are read-only, so their values are loaded but never
                    // passed to SaveToDevice from a loaded instance.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.FxMeter2, Common.getDBInt64(rs, "p2_Meter2"),
                        Common.getDBInt32(rs, "p2_Meter2Unit"), UsageCounter.TotalType.NotApplicable, "p2_Meter2", false, UsageCounter.CategoryType.FxMeter));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.FxMeter3, Common.getDBInt64(rs, "p2_Meter3"),
                        Common.getDBInt32(rs, "p2_Meter3Unit"), UsageCounter.TotalType.NotApplicable, "p2_Meter3", false, UsageCounter.CategoryType.FxMeter));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.FxMeter4, Common.getDBInt64(rs, "p2_Meter4"),
                        Common.getDBInt32(rs, "p2_Meter4Unit"), UsageCounter.TotalType.NotApplicable, "p2_Meter4", false, UsageCounter.CategoryType.FxMeter));
                    // Six three-tier meters follow, flat and read-only like the FxMeter group:
                    // levels 1 to 3, then a black-plus-colour level 1 and colour levels 2 and 3.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ThreeTieredLevel1Meter, Common.getDBInt64(rs, "p2_ThreeTieredLevel1Meter"),
                        Common.getDBInt32(rs, "p2_ThreeTieredLevel1MeterUnit"), UsageCounter.TotalType.NotApplicable, "p2_ThreeTieredLevel1Meter", false, UsageCounter.CategoryType.ThreeTieredBilling));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ThreeTieredLevel2Meter, Common.getDBInt64(rs, "p2_ThreeTieredLevel2Meter"),
                        Common.getDBInt32(rs, "p2_ThreeTieredLevel2MeterUnit"), UsageCounter.TotalType.NotApplicable, "p2_ThreeTieredLevel2Meter", false, UsageCounter.CategoryType.ThreeTieredBilling));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ThreeTieredLevel3Meter, Common.getDBInt64(rs, "p2_ThreeTieredLevel3Meter"),
                        Common.getDBInt32(rs, "p2_ThreeTieredLevel3MeterUnit"), UsageCounter.TotalType.NotApplicable, "p2_ThreeTieredLevel3Meter", false, UsageCounter.CategoryType.ThreeTieredBilling));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ThreeTieredBlackPlusColorLevel1Meter, Common.getDBInt64(rs, "p2_ThreeTieredBlackPlusColorLevel1Meter"),
                        Common.getDBInt32(rs, "p2_ThreeTieredBlackPlusColorLevel1MeterUnit"), UsageCounter.TotalType.NotApplicable, "p2_ThreeTieredBlackPlusColorLevel1Meter", false, UsageCounter.CategoryType.ThreeTieredBilling));
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ThreeTieredColorLevel2Meter, Common.getDBInt64(rs, "p2_ThreeTieredColorLevel2Meter"),
                        Common.getDBInt32(rs, "p2_ThreeTieredColorLevel2MeterUnit"), UsageCounter.TotalType.NotApplicable, "p2_ThreeTieredColorLevel2Meter", false, UsageCounter.CategoryType.ThreeTieredBilling));
                    // This is the last entry appended. The list then holds category blocks in this
                    // order: PageCounts, TotalImpressions, LargeImpressions, Sheets,
                    // ExtraLongImpressions, CopiedImpressions, PrintedImpressions, FaxImpressions,
                    // FaxImagesReceived, ImagesSent, FxMeter and ThreeTieredBilling.
                    _UsageCounters.Add(new UsageCounter(UsageCounterType.ThreeTieredColorLevel3Meter, Common.getDBInt64(rs, "p2_ThreeTieredColorLevel3Meter"),
                        Common.getDBInt32(rs, "p2_ThreeTieredColorLevel3MeterUnit"), UsageCounter.TotalType.NotApplicable, "p2_ThreeTieredColorLevel3Meter", false, UsageCounter.CategoryType.ThreeTieredBilling));
                }

                // The filter keeps list order. Each editable source column occurs once here
                // because the duplicate entries are added with editing off.
                foreach (UsageCounter u in _UsageCounters)
                {
                    // When a row was read, 17 of the 74 entries pass this test: 11 whose sources
                    // start with p_ and 6 whose sources start with p2_.
                    if (u.Editable)
                        _EditableUsageCounters.Add(u);
                }
            }
        }

        /// <summary>
        /// Loads a Printer and a Printer2 record for the same ID, sets only the columns that have
        /// an editable counter, then saves both records. PrinterID must fit in an int for the cast
        /// to keep the ID.
        /// </summary>
        private void SaveToDevice()
        {
            // Both record objects are built before any column is set, so if either constructor
            // throws, neither record is saved.
            Printer cwwPrinter = new Printer((int) PrinterID);
            // Printer2 here is the alias declared among the using directives, which points into
            // the device-management data namespace. Printer has no alias.
            Printer2 cwwPrinter2 = new Printer2((int)PrinterID);

            // A source matches at most one assignment, so each editable counter sets exactly one
            // column.
            foreach (UsageCounter item in _EditableUsageCounters)
            {
                // The prefix check only narrows the search. The exact string comparisons below
                // decide which property is set, so a source that matches no name changes nothing.
                if(item.Source.Contains("p_"))
                {
                    // Each test is an exact equality, so p_pageCount does not also catch
                    // p_pageCountMono, p_pageCountColor or p_pageCountDuplex, even though they
                    // share its leading characters.
                    if (item.Source == "p_pageCount") cwwPrinter.p_pageCount = (long)item.UsageCount;
                    if (item.Source == "p_powerOnCount") cwwPrinter.p_powerOnCount = (long)item.UsageCount;
                    // Written from the editable Total that heads TotalImpressions.
                    if (item.Source == "p_totalImpressionsCount") cwwPrinter.p_totalImpressionsCount = (long)item.UsageCount;
                    if (item.Source == "p_pageCountMono") cwwPrinter.p_pageCountMono = (long)item.UsageCount;
                    // The value comes from the editable SubSubTotal under TotalImpressions, not
                    // from the read-only copy of this column under CopiedImpressions.
                    if (item.Source == "p_copyCountMono") cwwPrinter.p_copyCountMono = (long)item.UsageCount;
                    if (item.Source == "p_printCountMono") cwwPrinter.p_printCountMono = (long)item.UsageCount;
                    if (item.Source == "p_pageCountColor") cwwPrinter.p_pageCountColor = (long)item.UsageCount;
                    if (item.Source == "p_copyCountColor") cwwPrinter.p_copyCountColor = (long)item.UsageCount;
                    if (item.Source == "p_printCountColor") cwwPrinter.p_printCountColor = (long)item.UsageCount;
                    // Fed by the duplex page entry in the Sheets category.
                    if (item.Source == "p_pageCountDuplex") cwwPrinter.p_pageCountDuplex = (long)item.UsageCount;
                    // p_copyCount is a leading part of p_copyCountMono, p_copyCountColor and
                    // p_copyCountDuplex, so only the exact comparison keeps those four names on
                    // their own properties.
                    if (item.Source == "p_copyCount") cwwPrinter.p_copyCount = (long)item.UsageCount;
                    if (item.Source == "p_copyCountDuplex") cwwPrinter.p_copyCountDuplex = (long)item.UsageCount;
                    // Same exact-match rule as p_copyCount: p_printCount must not catch the mono,
                    // colour or duplex print names.
                    if (item.Source == "p_printCount") cwwPrinter.p_printCount = (long)item.UsageCount;
                    if (item.Source == "p_printCountDuplex") cwwPrinter.p_printCountDuplex = (long)item.UsageCount;
                    if (item.Source == "p_scanCount") cwwPrinter.p_scanCount = (long)item.UsageCount;
                    if (item.Source == "p_faxSentCount") cwwPrinter.p_faxSentCount = (long)item.UsageCount;
                    if (item.Source == "p_scanToIFaxCount") cwwPrinter.p_scanToIFaxCount = (long)item.UsageCount;
                    if (item.Source == "p_scanToFaxCount") cwwPrinter.p_scanToFaxCount = (long)item.UsageCount;
                    if (item.Source == "p_scanToEmailCount") cwwPrinter.p_scanToEmailCount = (long)item.UsageCount;
                    if (item.Source == "p_scanToFileCount") cwwPrinter.p_scanToFileCount = (long)item.UsageCount;
                }

                // Sources named p2_ belong to the Printer2 record. They are not written to the
                // Printer record.
                if(item.Source.Contains("p2_"))
                {
                    // The p2_ names in this block have 2 right after their p, so none contains p_,
                    // and these sources never enter the Printer block above. p2_largePageCount is
                    // a leading part of its mono and colour names, so exact equality matters here
                    // too.
                    if (item.Source == "p2_largePageCount") cwwPrinter2.p2_largePageCount = (long)item.UsageCount;
                    if (item.Source == "p2_largePageCountMono") cwwPrinter2.p2_largePageCountMono = (long)item.UsageCount;
                    if (item.Source == "p2_largePageCountColor") cwwPrinter2.p2_largePageCountColor = (long)item.UsageCount;
                    if (item.Source == "p2_SheetCount") cwwPrinter2.p2_SheetCount = (long)item.UsageCount;
                    // The combined large-copy total also names p2_largeCopyCountMono as its source
                    // but is read-only. After a load, this column is written only from the
                    // LargeCopyCountMono subtotal.
                    if (item.Source == "p2_largeCopyCountMono") cwwPrinter2.p2_largeCopyCountMono = (long)item.UsageCount;
                    // The colour value is saved as it stands, with no above-zero check, because
                    // that check applies only when the combined total is summed at load. For
                    // example, a colour value of -1 is saved as -1, while the combined total
                    // counted it as 0.
                    if (item.Source == "p2_largeCopyCountColor") cwwPrinter2.p2_largeCopyCountColor = (long)item.UsageCount;
                    if (item.Source == "p2_largePrintCountMono") cwwPrinter2.p2_largePrintCountMono = (long)item.UsageCount;
                    if (item.Source == "p2_largePrintCountColor") cwwPrinter2.p2_largePrintCountColor = (long)item.UsageCount;
                    // Fed by the editable Total that heads the FaxImpressions category.
                    if (item.Source == "p2_FaxImpressions") cwwPrinter2.p2_FaxImpressions = (long)item.UsageCount;
                    if (item.Source == "p2_EmbeddedFaxImpressions") cwwPrinter2.p2_EmbeddedFaxImpressions = (long)item.UsageCount;
                    if (item.Source == "p2_InternetFaxImpressions") cwwPrinter2.p2_InternetFaxImpressions = (long)item.UsageCount;
                    if (item.Source == "p2_ServerFaxImpressions") cwwPrinter2.p2_ServerFaxImpressions = (long)item.UsageCount;
                    // Both fax colour lines are fed by the editable SubSubTotals under
                    // TotalImpressions, because the fax-category entries for these columns are
                    // read-only.
                    if (item.Source == "p2_ColorFaxImpressions") cwwPrinter2.p2_ColorFaxImpressions = (long)item.UsageCount;
                    if (item.Source == "p2_BlackFaxImpressions") cwwPrinter2.p2_BlackFaxImpressions = (long)item.UsageCount;
                    // Fed by the editable Total that heads FaxImagesReceived.
                    if (item.Source == "p2_FaxImagesReceived") cwwPrinter2.p2_FaxImagesReceived = (long)item.UsageCount;
                    if (item.Source == "p2_EmbeddedFaxImagesReceived") cwwPrinter2.p2_EmbeddedFaxImagesReceived = (long)item.UsageCount;
                    if (item.Source == "p2_InternetFaxImagesReceived") cwwPrinter2.p2_InternetFaxImagesReceived = (long)item.UsageCount;
                    if (item.Source == "p2_ServerFaxImagesReceived") cwwPrinter2.p2_ServerFaxImagesReceived = (long)item.UsageCount;
                    if (item.Source == "p2_largeAnalogFaxCount") cwwPrinter2.p2_largeAnalogFaxCount = (long)item.UsageCount;
                    if (item.Source == "p2_EmbeddedFax2SidedSheets") cwwPrinter2.p2_EmbeddedFax2SidedSheets = (long)item.UsageCount;
                    if (item.Source == "p2_ScannedImagesStored") cwwPrinter2.p2_ScannedImagesStored = (long)item.UsageCount;
                    if (item.Source == "p2_Meter1") cwwPrinter2.p2_Meter1 = (long)item.UsageCount;
                    if (item.Source == "p2_Meter2") cwwPrinter2.p2_Meter2 = (long)item.UsageCount;
                    if (item.Source == "p2_Meter3") cwwPrinter2.p2_Meter3 = (long)item.UsageCount;
                    if (item.Source == "p2_ThreeTieredLevel1Meter") cwwPrinter2.p2_ThreeTieredLevel1Meter = (long)item.UsageCount;
                    if (item.Source == "p2_ThreeTieredLevel2Meter") cwwPrinter2.p2_ThreeTieredLevel2Meter = (long)item.UsageCount;
                    if (item.Source == "p2_ThreeTieredLevel3Meter") cwwPrinter2.p2_ThreeTieredLevel3Meter = (long)item.UsageCount;
                    if (item.Source == "p2_ThreeTieredBlackPlusColorLevel1Meter") cwwPrinter2.p2_ThreeTieredBlackPlusColorLevel1Meter = (long)item.UsageCount;
                    if (item.Source == "p2_ThreeTieredColorLevel2Meter") cwwPrinter2.p2_ThreeTieredColorLevel2Meter = (long)item.UsageCount;
                    // There is no early exit once a match is found, so every comparison in both
                    // blocks runs for every editable counter before the loop moves on.
                    if (item.Source == "p2_ThreeTieredColorLevel3Meter") cwwPrinter2.p2_ThreeTieredColorLevel3Meter = (long)item.UsageCount;
                }
            }

            // The two records are saved one after the other. If the first save throws, the second
            // is not attempted.
            cwwPrinter.Save();
            // Both record objects are local to this call, so each device save rebuilds them from
            // PrinterID and nothing from an earlier save carries over.
            cwwPrinter2.Save();
        }
    }
}
