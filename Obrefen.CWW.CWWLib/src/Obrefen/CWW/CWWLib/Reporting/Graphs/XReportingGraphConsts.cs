namespace Obrefen.CWW.CWWLib.Reporting.Graphs
{
    /// <summary>
    /// Numbering starts at 1, so 0 is no chart type.
    /// </summary>
    public enum GraphType
    {
        Pie = 1,
        Bar,
        Line,
        // the names the graph renderer (GraphReporting's MsChartRender) draws them under
        ColumnChart = Bar,
        LineChart = Line
    }

    /// <summary>
    /// Numbering starts at 0, so Saturated is the default value.
    /// </summary>
    public enum PaletteType
    {
        Saturated,
        Pastel,
        GrayScale,
        // the names the graph renderer picks the chart palette by
        Brite = Saturated,
        Grayscale = GrayScale
    }

    public enum ReportCategoryType
    {
        Predefined = 1,
        Named,
        // The graph settings page's name for a user-named graph, the one that has a name and a comment.
        Graphic = Named,
        // The graph display page's default: a predefined (XML-defined bar chart) graph.
        BarChartXmlGraph = Predefined,
        // The delete report page's name for a user-named graph.
        Graphical = Named,
        // The new report page's other category, the one beside Graphical.
        Tabular = Predefined,
        // The graph e-mail page's names for the predefined and the user-named graphs.
        Preset = Predefined,
        Custom = Named
    }

    public enum ReportDataType
    {
        DeviceUsage = 1,
        DeviceCount
    }

    /// <summary>
    /// Year is 0 and Second is 5, so an unset value reads as Year.
    /// </summary>
    public enum DateUnit : int
    {
        Year = 0,
        Month,
        Day,
        Hour,
        Minute,
        Second,
        // The names Interval.cs steps a graph's time axis by; a week has no unit of its own above.
        Yearly = Year,
        Monthly = Month,
        Daily = Day,
        Hourly = Hour,
        Minutes = Minute,
        Weekly
    }

    /// <summary>
    /// None is 0; PrinterType is 5.
    /// </summary>
    public enum XAxisDisplayType
    {
        None = 0,
        TimeSpan,
        Individual,
        Model,
        Manufacturer,
        PrinterType,
        // The graph renderer's names: Day is the time axis, Device one point per device, Type the
        // printer type; Total groups all devices into one.
        Total,
        Day = TimeSpan,
        Device = Individual,
        Type = PrinterType,
        // the graph options control's names
        TimeInterval = TimeSpan, Models = Model, Manufacturers = Manufacturer, PrintTypes = PrinterType, GraphTotal = Total,
        // the most-used models only (name from the web pages; number not among the files)
        TopModels = 7
    }

    /// <summary>
    /// allRecords is 0 and the default; specificRange is 7. Stored values depend on this order.
    /// </summary>
    public enum TimeSpanType
    {
        allRecords = 0,
        latestRecordOnly,
        previousHours,
        previousDays,
        previousWeeks,
        previousMonths,
        previousYears,
        specificRange,
        // the names the graph report parameter control uses
        AllData = allRecords, Latest = latestRecordOnly, Hours = previousHours, Days = previousDays, Weeks = previousWeeks,
        Months = previousMonths, Years = previousYears, FixedDates = specificRange
    }

    /// <summary>
    /// Implicit numbering from 1. DeviceCountSummaryCondition is 12, and reordering changes stored
    /// numbers.
    /// </summary>
    public enum GraphReportType
    {
        ColorFunction = 1,
        ColorUsage,
        FunctionUsage,
        ImageSent,
        LargeImpressionUsage,
        TwoSideUsage,
        DeviceCountError,
        DeviceCountManufacturer,
        DeviceCountModel,
        DeviceCountPrinterStatus,
        DeviceCountPrinterType,
        DeviceCountSummaryCondition,
        // the device usage graphs, over a date range (the graph renderer heads them with it)
        DeviceUsageYear,
        DevicesUsageMonth,
        DevicesUsageWeek,
        DevicesUsageDay,
        DevicesUsageHour,
        DevicesTotalUsage,
        // graph types the graph options control names (first six: column graphs with stacked or
        // clustered bars, last six: single-column graphs); numbers not among the files
        AvailabilityReport,
        InkLevelsReport,
        MeterReport,
        DeviceCountByColor,
        DeviceCountByFirmware,
        UsageReport,
        MediaLevelsReport,
        PercentagePaperUsageByColor,
        PercentagePaperUsageBySize,
        DeviceCountByDuplex,
        DeviceCountByPaperSize,
        TotalPaperUsage
    }
}
