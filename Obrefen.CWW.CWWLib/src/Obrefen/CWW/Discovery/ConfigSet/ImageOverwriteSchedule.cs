// The schedule kinds of the device's image overwrite (disk overwrite) as the device configuration library
// (Obrefen.CWW.Discovery.ConfigSet) numbers them; the web pages' disk overwrite control (DiskOverwriteCtrl,
// EnabledTimeCtrl) reads and writes DiskOverwrite.FrequencyTypeValue/DayOfWeekValue as these numbers.
namespace Obrefen.CWW.Discovery.ConfigSet
{
    /// <summary>How often the image overwrite runs; the short names are the ones the schedule control uses.</summary>
    public enum ImageOverwriteFrequency
    {
        FREQ_NONE = 0,
        FREQ_DAILY = 1,
        FREQ_WEEKLY = 2,
        FREQ_MONTHLY = 3,
        NONE = FREQ_NONE,
        DAILY = FREQ_DAILY,
        WEEKLY = FREQ_WEEKLY,
        MONTHLY = FREQ_MONTHLY,
    }

    /// <summary>The day of a weekly image overwrite: Monday is 1 and Sunday 7.</summary>
    public enum ImageOverwriteDaysOfWeek
    {
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
        Sunday = 7,
    }
}
