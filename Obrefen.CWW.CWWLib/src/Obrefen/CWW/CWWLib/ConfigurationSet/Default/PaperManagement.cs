/*
 * Holds the paper-handling defaults of one printer as int values with matching Enabled flags, and
 * builds localized choice lists that map enum values to display text. Each list is made by a
 * private Get method that casts every listed enum member to int and asks GetEnumString for its
 * label. A public property builds that list on first read and keeps it. LoadFromDevice copies
 * support flags and values from a PrinterDefaultService into the inherited settings, and
 * SaveToDevice passes the whole object with the printer ID to PrinterDefaultManager. Both use the
 * same service field, so the service picked at load is the one the save goes through, and Copy
 * gives the object a fresh GUID before the base copy runs.
 */
using System;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    using PrinterDefaults = Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;

    /// <summary>
    /// Marked [Serializable] and XmlInclude'd on itself so XML serialization can handle this type
    /// where a PaperManagementBase is expected. Localized choice lists are built lazily and cached.
    /// Device values are read in LoadFromDevice and written in SaveToDevice.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(PaperManagement))]
    public class PaperManagement : PaperManagementBase
    {

        /// <summary>
        /// Filled by the printer constructor, or on first load from the inherited
        /// PrinterDefaultService. SaveToDevice passes it by ref, so the manager may replace it.
        /// </summary>
        private PrinterDefaultService _PrinterDefaultService;

        /// <summary>
        /// Each cache below stays null until its property getter first runs. Setting one back to
        /// null makes the next read rebuild it.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _paperColorCollection = null;
        /// <summary>
        /// Cache for the single paper type choice, which holds exactly three entries once built:
        /// STANDARD, ADVANCED and INKJET. It is kept apart from _traypaperTypeCollection because
        /// that list comes from the TrayPaperType enum, whose int keys must not be mixed with
        /// PaperType keys.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _paperTypeCollection = null;
        /// <summary>
        /// Two-entry cache, INCHES and METRIC, filled through PaperSizePreferencesCollection from
        /// GetPaperSizePreferences.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _paperSizePreferenceCollection = null;
        /// <summary>
        /// Two-entry cache drawn from the GlobalSizePreferences enum, PAPER_TYPE and PAPER_TRAY,
        /// filled through GlobalPaperPreferencesCollection.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _GlobalPaperPreferenceCollection = null;
        /// <summary>
        /// Largest cache, with forty-one paper sizes once GetPaperSize has run. One dictionary
        /// serves the whole instance, not one per size slot.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _paperSizeCollection = null;
        /// <summary>
        /// Two entries, BYPASS and TRAY, filled through TrayTypeCollection. One copy serves every
        /// tray type slot of this instance.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _trayTypeCollection = null;
        /// <summary>
        /// Second largest cache, with thirty-seven TrayPaperType entries, filled through
        /// TrayPapertypeCollection, whose lower-case t differs from this field's spelling.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _traypaperTypeCollection = null;

        /// <summary>
        /// Does not touch the device. No printer default service is attached, so LoadFromDevice
        /// reads only the inherited PrinterDefaultService.
        /// </summary>
        public PaperManagement(CommunicationSystem comm)
        {
            // Only stores the communication object in the inherited field. The parameterless base
            // constructor runs first, as C# requires when no base call is written. PrinterID and
            // the service field are not set, and none of the lazy caches is built.
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// The only constructor that reads the device. The ID and service must be assigned before
        /// LoadFromDevice, because that load reads the service field.
        /// </summary>
        public PaperManagement(long printerID, PrinterDefaultService printerDefaultService, CommunicationSystem comm)
        {
            // Stored before the ID and service, matching the other three constructors, each of
            // which sets this field and nothing else of its own.
            mCommunicationSystem = comm;
            // PrinterID is a long here, but SaveToDevice narrows it to int, so an ID outside the
            // Int32 range is accepted at construction and only fails when saving.
            PrinterID = printerID;
            // A null service is allowed. LoadFromDevice then tries the inherited
            // PrinterDefaultService, and if that is null too, only _Changed is reset and every
            // setting keeps its default.
            this._PrinterDefaultService = printerDefaultService;
            // Loading here leaves _Changed false, so a freshly read object does not count as
            // edited.
            LoadFromDevice();
        }

        /// <summary>
        /// Passes the ID to the base and does not read the device.
        /// </summary>
        public PaperManagement(Guid paperManagementID, CommunicationSystem comm)
            : base(paperManagementID)
        {
            // Nothing here sets PrinterID or _PrinterDefaultService. The first LoadFromDevice call
            // fills the service field from the inherited property, and after that the field is
            // never refilled from it while it stays non-null.
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Passes the policy ID to the base and does not read the device.
        /// </summary>
        public PaperManagement(int policyId, CommunicationSystem comm)
            : base(policyId)
        {
            // Same as the GUID constructor except that an int policy ID goes to the base. No
            // device read and no list building happen here.
            mCommunicationSystem = comm;
        }

      

        /// <summary>
        /// Keys are the PaperColor enum values as ints, and values are their localized names.
        /// Dictionary.Add throws ArgumentException if two listed members share a value. That
        /// exception is raised outside GetEnumString's catches, so it reaches the caller.
        /// </summary>
        private Dictionary<int, string> GetPaperColors()
        {
            // A fresh dictionary is made on each call. Only the PaperColorCollection getter keeps
            // one, so calling this method directly never changes the cache.
            Dictionary<int, string> paperColors = new Dictionary<int, string>();

            // Key and label come from the same cast, so each entry pairs a member's int value with
            // that member's own text. For example, if the attribute lookup for WHITE fails, its
            // entry maps WHITE's value to that same value written as digits.
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.NONE, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.NONE));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.WHITE, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.WHITE));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.BLUE, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.BLUE));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.GOLD, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.GOLD));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.GREEN, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.GREEN));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.IVORY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.IVORY));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.LIME, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.LIME));

            // The list continues with the remaining colors. After CLEAR the dictionary holds
            // twenty entries, one per line, unless an Add throws first, in which case nothing is
            // returned.
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.ORANGE, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.ORANGE));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.PINK, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.PINK));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.RED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.RED));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.SILVER, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.SILVER));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.YELLOW, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.YELLOW));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.GRAY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.GRAY));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.DARKGRAY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.DARKGRAY));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.LIGHTGRAY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.LIGHTGRAY));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.MAGENTA, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.MAGENTA));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.STONEBROWN, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.STONEBROWN));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.TEAL, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.TEAL));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.MULTI_COLOR, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.MULTI_COLOR));
            paperColors.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.CLEAR, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor.CLEAR));

            // Returned without caching. The PaperColorCollection getter is the only caller here
            // that stores it.
            return paperColors;
        }
        /// <summary>
        /// Lists only STANDARD, ADVANCED and INKJET for the single paper type setting. The per-tray
        /// types use the larger TrayPaperType list.
        /// </summary>
        private Dictionary<int, string> GetPaperTypes()
        {
            // Only three PaperType members are listed. A PaperTypeValue loaded from the device
            // whose number is none of these three keys has no label in this dictionary, and
            // indexing with it throws KeyNotFoundException.
            Dictionary<int, string> Types = new Dictionary<int, string>();

            Types.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType.STANDARD, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType.STANDARD));
            Types.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType.ADVANCED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType.ADVANCED));
            Types.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType.INKJET, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType.INKJET));

            return Types;
        }

        /// <summary>
        /// Choices for the size unit setting, held in InchesorMetricValue.
        /// </summary>
        private Dictionary<int, string> GetPaperSizePreferences()
        {
            // Two entries only, one per unit choice. LoadFromDevice fills InchesorMetricValue from
            // the service's PaperSizePreferences member, cast to int.
            Dictionary<int, string> PaperSizePrefs = new Dictionary<int, string>();

            PaperSizePrefs.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSizePreferences.INCHES, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSizePreferences>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSizePreferences.INCHES));
            PaperSizePrefs.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSizePreferences.METRIC, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSizePreferences>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSizePreferences.METRIC));
            return PaperSizePrefs;
        }

        /// <summary>
        /// Both entries come from the GlobalSizePreferences enum, although the property is named
        /// for paper preferences.
        /// </summary>
        private Dictionary<int, string> GetGlobalPaperPreferences()
        {
            Dictionary<int, string> GPPrefs = new Dictionary<int, string>();
            // The GlobalPaperPreferencesValue that LoadFromDevice copies from the service's
            // GlobalPaperPreferences member can be checked against these two keys. Any other
            // number has no entry.
            GPPrefs.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.GlobalSizePreferences.PAPER_TYPE, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.GlobalSizePreferences>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.GlobalSizePreferences.PAPER_TYPE));
            GPPrefs.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.GlobalSizePreferences.PAPER_TRAY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.GlobalSizePreferences>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.GlobalSizePreferences.PAPER_TRAY));
            return GPPrefs;
        }
        /// <summary>
        /// Keys are PaperSize enum values cast to int. They are the values stored in PaperSize1
        /// through PaperSize6.
        /// </summary>
        private Dictionary<int, string> GetPaperSize()
        {
            // Built in three runs separated by blank lines. ANSI and ARCH come first, then ISO
            // with several named sizes, then JIS with the rest. The blank lines only group the
            // code.
            Dictionary<int, string> PaperSize = new Dictionary<int, string>();

            // Ten entries: ANSI_A to ANSI_E, then ARCH_B, ARCH_C, ARCH_D, ARCH_E and ARCH_E1.
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_A, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_A));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_B, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_B));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_C, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_C));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_D, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_D));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_E, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ANSI_E));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_B, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_B));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_C, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_C));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_D, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_D));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_E, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_E));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_E1, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ARCH_E1));

            // Thirteen entries: ISO_A0 to ISO_A6, ISO_B4 and ISO_B5, then EXECUTIVE, INDEX_CARD
            // and the two LEGAL sizes, for twenty-three so far.
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A0, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A0));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A1, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A1));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A2, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A2));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A3, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A3));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A4, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A4));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A5, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A5));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A6, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_A6));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_B4, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_B4));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_B5, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ISO_B5));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.EXECUTIVE, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.EXECUTIVE));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.INDEX_CARD, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.INDEX_CARD));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LEGAL_13, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LEGAL_13));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LEGAL_135, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LEGAL_135));

            // Eighteen entries: JIS_B0 to JIS_B5 and twelve named sizes, bringing the total to
            // forty-one.
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B0, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B0));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B1, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B1));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B2, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B2));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B3, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B3));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B4, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B4));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B5, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.JIS_B5));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LEDGER, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LEDGER));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LEDGER_EXTD, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LEDGER_EXTD));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LETTER, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LETTER));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LETTER_EXTD, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LETTER_EXTD));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LETTER_SEF, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LETTER_SEF));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LETTER_SSEF, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.LETTER_SSEF));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.OFICIO, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.OFICIO));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ROC_16K, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.ROC_16K));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.SRA3, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.SRA3));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.STATEMENT, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.STATEMENT));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.TABLOID, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.TABLOID));
            PaperSize.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.TABLOID_EXTD, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize.TABLOID_EXTD));
            // Example: if PaperSize1 was loaded as the int value of LETTER, indexing this
            // dictionary with PaperSize1 yields LETTER's label. A loaded number that matches none
            // of the forty-one keys makes the indexer throw KeyNotFoundException, while
            // TryGetValue just returns false.
            return PaperSize;
        }

        /// <summary>
        /// Choices for TrayType1 through TrayType6.
        /// </summary>
        private Dictionary<int, string> GetTrayTypes()
        { 
            // New two-entry dictionary on each call. The TrayTypeCollection getter keeps the first
            // one it gets.
            Dictionary<int, string> Type = new Dictionary<int, string>();

            // BYPASS and TRAY are the only tray kinds offered, so a TrayType slot value has a
            // label here only when it equals one of these two ints.
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType.BYPASS, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType.BYPASS));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType.TRAY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType.TRAY));
            
            return Type;
        }
        /// <summary>
        /// Choices for PaperType1 through PaperType6, which are per-tray settings, unlike
        /// PaperTypeValue.
        /// </summary>
        private Dictionary<int, string> GetTrayPaperType()
        {
            // Keys here are TrayPaperType values. They must not be compared with or looked up in
            // the PaperType keys built by GetPaperTypes, even when the names match, as with
            // STANDARD in both enums.
            Dictionary<int, string> Type = new Dictionary<int, string>();

            // The first ten lines cover STANDARD, PHOTO, the HEAVY and HEAVIER grades, BOND and
            // three cardstocks.
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.STANDARD, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.STANDARD));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.PHOTO, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.PHOTO));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVIER, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVIER));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVIER2, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVIER2));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVIER3, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVIER3));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.BOND, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.BOND));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.CARDSTOCK, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.CARDSTOCK));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY_CARDSTOCK, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY_CARDSTOCK));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LIGHT_CARDSTOCK, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LIGHT_CARDSTOCK));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.COATED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.COATED));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY_COATED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY_COATED));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.COLORED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.COLORED));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.ENVELOPE, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.ENVELOPE));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.GLOSSY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.GLOSSY));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY_GLOSSY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY_GLOSSY));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY2, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.HEAVY2));
            // LABEL through TABS continue the media names. UNSPECIFIED and USERDEFINED near the
            // end are ordinary entries and get no special handling in this class.
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LABEL, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LABEL));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LEGAL, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LEGAL));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LETTERHEAD, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LETTERHEAD));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LIGHT, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.LIGHT));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.PLAIN, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.PLAIN));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.PRE_PRINTED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.PRE_PRINTED));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.PREPUNCHED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.PREPUNCHED));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.RECYCLED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.RECYCLED));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.ROUGH, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.ROUGH));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.SPECIAL, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.SPECIAL));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.SPECIAL2, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.SPECIAL2));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.SPECIAL3, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.SPECIAL3));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.TABS, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.TABS));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.THICK_PAPER, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.THICK_PAPER));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.THIN_PAPER, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.THIN_PAPER));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.TRANSPARENCY, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.TRANSPARENCY));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.UNSPECIFIED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.UNSPECIFIED));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.USERDEFINED, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.USERDEFINED));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.VELLUM, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.VELLUM));
            Type.Add((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.VELOUR, GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType>((int)Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType.VELOUR));
            // Thirty-seven Add lines give thirty-seven entries, since each Add either adds exactly
            // one entry or throws and ends the method.
            return Type;
        }
        /// <summary>
        /// The cache is built on first read and shared by later reads, so callers that change the
        /// returned dictionary change it for this whole instance.
        /// </summary>
        public Dictionary<int, string> PaperTypeCollection
        {
            // Builds on first access, then returns the same instance each time until the setter
            // replaces it.
            get
            {
                // A cache emptied with Clear is not null, so it stays empty. Only assigning null
                // brings the three entries back.
                if (_paperTypeCollection == null)
                {
                    // The three GetEnumString lookups happen here on the first read, not in any
                    // constructor, so building an object costs no attribute lookups.
                    _paperTypeCollection = GetPaperTypes();
                }
                return _paperTypeCollection;
            }
            set
            {
                // Accepts any dictionary, including one with different keys. Later reads return it
                // as it is, with no check against the PaperType enum.
                _paperTypeCollection = value;
            }
        }

        /// <summary>
        /// Built lazily like the other collections. Assigning null forces a rebuild on the next
        /// read.
        /// </summary>
        public Dictionary<int, string> PaperColorCollection
        {
            get
            {
                // The first read pays for twenty attribute lookups through GetEnumString. Later
                // reads cost only this null check.
                if (_paperColorCollection == null)
                {
                    _paperColorCollection = GetPaperColors();
                }
                return _paperColorCollection;
            }

            set
            {
                _paperColorCollection = value;
            }
        }

        /// <summary>
        /// Lazy two-entry list of unit choices. Each PaperManagement object builds and keeps its
        /// own copy, so two objects never share this dictionary unless the setter assigns the same
        /// one to both.
        /// </summary>
        public Dictionary<int, string> PaperSizePreferencesCollection
        {
            get
            {
                // Example: a new instance reads this once and gets two entries. Assigning an empty
                // dictionary afterwards makes each later read return zero entries, because empty
                // is not null.
                if (_paperSizePreferenceCollection == null)
                {
                    _paperSizePreferenceCollection = GetPaperSizePreferences();
                }
                return _paperSizePreferenceCollection;
            }
            set
            {
                _paperSizePreferenceCollection = value;
            }
        }

        /// <summary>
        /// Lazy list of GlobalSizePreferences choices. The first read builds two entries.
        /// </summary>
        public Dictionary<int, string> GlobalPaperPreferencesCollection
        {
            get
            {
                // If GetGlobalPaperPreferences throws, the exception leaves this getter before the
                // assignment. The field then stays null, and the next read tries the build again.
                if (_GlobalPaperPreferenceCollection == null)
                {
                    _GlobalPaperPreferenceCollection = GetGlobalPaperPreferences();
                }
                return _GlobalPaperPreferenceCollection;
            }
            set
            {
                _GlobalPaperPreferenceCollection = value;
            }
        }
        /// <summary>
        /// Holds TrayPaperType choices, not PaperType. The two enums are separate.
        /// </summary>
        public Dictionary<int, string> TrayPapertypeCollection
        {
            // Labels for the six per-tray paper types come from this list, not from
            // PaperTypeCollection, whose keys belong to another enum.
            get
            {
                // Each first read after null is assigned repeats thirty-seven lookups, the second
                // highest rebuild cost of these caches.
                if (_traypaperTypeCollection == null)
                {
                    _traypaperTypeCollection = GetTrayPaperType();
                }
                return _traypaperTypeCollection;
            }
            set
            {
                _traypaperTypeCollection = value;
            }
        }
        /// <summary>
        /// Lazy two-entry list, built on first read and kept until replaced.
        /// </summary>
        public Dictionary<int, string> TrayTypeCollection
        {
            get
            {
                // Built from GetTrayTypes. The one-line setter below stores the given reference
                // just as the longer setters above do.
                if (_trayTypeCollection == null)
                {
                    _trayTypeCollection = GetTrayTypes();
                }
                return _trayTypeCollection;
            }
            set { _trayTypeCollection = value; }
        }
        /// <summary>
        /// Lazy list of paper sizes. Later reads return the stored reference.
        /// </summary>
        public Dictionary<int, string> PaperSizeCollection
        {
            get
            {
                // The first read runs forty-one lookups, the most of any list here.
                if (_paperSizeCollection == null)
                {
                    _paperSizeCollection = GetPaperSize();
                }
                return _paperSizeCollection;
            }
            set { _paperSizeCollection = value; }
        }

        /// <summary>
        /// Returns the localized name from the enum's Cww attribute. On any of the listed
        /// exceptions it falls back to the number as text, so a member with no attribute shows as,
        /// for example, "5". Any other exception type is not caught.
        /// </summary>
        private string GetEnumString<T>(int enumValue)
        {
            // Only the attribute lookup and the read of LocalizationEnum sit inside the try, so
            // the listed catches cover both.
            try
            {
                 
                // typeof(T) picks the enum and enumValue picks the member. T has no constraint, so
                // this method never checks that T is an enum. Each caller here passes the same
                // enum it cast the value from.
                return  CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(T), enumValue).LocalizationEnum;
            }
            catch(ArgumentNullException)
            {
                // ArgumentNullException derives from ArgumentException, and C# requires the more
                // derived catch to come first. Both return the same digits, so 7 becomes "7".
                return enumValue.ToString();
            }
            catch (ArgumentException)
            {
                return enumValue.ToString();
            }
            catch (InvalidOperationException)
            {
                // InvalidOperationException, NotSupportedException, TypeLoadException and
                // OverflowException all fall back the same way. The returned string never shows
                // which of them occurred.
                return enumValue.ToString();
            }
            catch (NotSupportedException)
            {
                return enumValue.ToString();
            }
            catch (TypeLoadException)
            {
                return enumValue.ToString();
            }
            catch (OverflowException)
            {
                return enumValue.ToString();
            }
        }


        /// <summary>
        /// The long PrinterID is narrowed with Convert.ToInt32, which throws OverflowException for
        /// IDs above Int32.MaxValue. The apply result replaces ConfigSetApplyResult.
        /// </summary>
        protected override void SaveToDevice()
        {
            // The service field goes by ref, so afterward this instance holds whatever service the
            // manager leaves there, and the next LoadFromDevice reads that one. The two trailing
            // arguments are always false from here. Example: PrinterID 1024 is sent as 1024, while
            // 3000000000 or any value below Int32.MinValue throws before the manager is called. In
            // that case, or if the manager throws, ConfigSetApplyResult keeps its previous value.
            ConfigSetApplyResult = PrinterDefaultManager.PaperManagementUpdateDevice(this, Convert.ToInt32(this.PrinterID), ref _PrinterDefaultService,false,false);
        }

        /// <summary>
        /// For each setting, the Enabled flag is always copied from the device's Supported flag.
        /// The value is copied only when it is supported, so an unsupported setting keeps whatever
        /// value it already held.
        /// </summary>
        protected override void LoadFromDevice()
        {

            // Falls back to the inherited service when no service was passed in.
            if (_PrinterDefaultService == null)
                _PrinterDefaultService = this.PrinterDefaultService;
            // When no service is available, nothing is read, but _Changed is still reset below.
            if (_PrinterDefaultService != null)
            {


                // The Supported flag is read twice in each pair. A service whose flags can change
                // between reads could set Enabled and the value inconsistently.
                PaperTypeEnabled = _PrinterDefaultService.PaperManagementService.PapeTypeSupported;
                // Example: if PapeTypeSupported is false, PaperTypeEnabled becomes false and
                // PaperTypeValue keeps its old number. If it is true, the service's value is cast
                // to int and stored.
                if (_PrinterDefaultService.PaperManagementService.PapeTypeSupported)
                    PaperTypeValue = (int)_PrinterDefaultService.PaperManagementService.PaperTypeValue;

                // PaperColorValue receives an int, the same key type that PaperColorCollection
                // uses.
                PaperColorEnabled = _PrinterDefaultService.PaperManagementService.PapeColorSupported;
                if (_PrinterDefaultService.PaperManagementService.PapeColorSupported)
                    PaperColorValue = (int)_PrinterDefaultService.PaperManagementService.PaperColorValue;

                // The nearest-match and replace settings have no choice list in this class. Their
                // values are stored as the service reports them after the cast.
                EnableNearestMatchEnabled = _PrinterDefaultService.PaperManagementService.EnableNearestSupported;
                if (_PrinterDefaultService.PaperManagementService.EnableNearestSupported)
                    EnableNearestMatchValue = (int)_PrinterDefaultService.PaperManagementService.EnableNearestValue;

                // EnableReplace checks its own support flag, apart from EnableNearest, so either
                // can end up enabled without the other.
                EnableReplaceEnabled = _PrinterDefaultService.PaperManagementService.EnableReplaceSupported;
                if (_PrinterDefaultService.PaperManagementService.EnableReplaceSupported)
                    EnableReplaceValue = (int)_PrinterDefaultService.PaperManagementService.EnableReplaceValue;

                // The unit setting lands in InchesorMetricValue, although the service member is
                // named PaperSizePreferences.
                InchesorMetricEnabled = _PrinterDefaultService.PaperManagementService.PaperSizePreferencesSupported;
                if (_PrinterDefaultService.PaperManagementService.PaperSizePreferencesSupported)
                    InchesorMetricValue = (int)_PrinterDefaultService.PaperManagementService.PaperSizePreferences;
                // GlobalPaperPreferencesValue holds the int form of the service's
                // GlobalPaperPreferences member.
                GlobalPaperPreferencesEnabled = _PrinterDefaultService.PaperManagementService.GlobalPaperPreferencesSupported;
                if (_PrinterDefaultService.PaperManagementService.GlobalPaperPreferencesSupported)
                    GlobalPaperPreferencesValue = (int)_PrinterDefaultService.PaperManagementService.GlobalPaperPreferences;
                // Six tray slots follow, each with its own flag. Example: a device that supports
                // only slots 1 and 2 leaves TrayTypeEnabled3 to TrayTypeEnabled6 false and
                // TrayType3 to TrayType6 unchanged.
                TrayTypeEnabled1 = _PrinterDefaultService.PaperManagementService.TrayType1Supported;
                if (_PrinterDefaultService.PaperManagementService.TrayType1Supported)
                    TrayType1 = (int)_PrinterDefaultService.PaperManagementService.TrayTypeValue1;

                TrayTypeEnabled2 = _PrinterDefaultService.PaperManagementService.TrayType2Supported;
                if (_PrinterDefaultService.PaperManagementService.TrayType2Supported)
                    TrayType2 = (int)_PrinterDefaultService.PaperManagementService.TrayTypeValue2;

                TrayTypeEnabled3 = _PrinterDefaultService.PaperManagementService.TrayType3Supported;
                if (_PrinterDefaultService.PaperManagementService.TrayType3Supported)
                    TrayType3 = (int)_PrinterDefaultService.PaperManagementService.TrayTypeValue3;

                TrayTypeEnabled4 = _PrinterDefaultService.PaperManagementService.TrayType4Supported;
                if (_PrinterDefaultService.PaperManagementService.TrayType4Supported)
                    TrayType4 = (int)_PrinterDefaultService.PaperManagementService.TrayTypeValue4;

                TrayTypeEnabled5 = _PrinterDefaultService.PaperManagementService.TrayType5Supported;
                if (_PrinterDefaultService.PaperManagementService.TrayType5Supported)
                    TrayType5 = (int)_PrinterDefaultService.PaperManagementService.TrayTypeValue5;

                TrayTypeEnabled6 = _PrinterDefaultService.PaperManagementService.TrayType6Supported;
                if (_PrinterDefaultService.PaperManagementService.TrayType6Supported)
                    TrayType6 = (int)_PrinterDefaultService.PaperManagementService.TrayTypeValue6;

                // Auto selection uses the same per-slot rule as tray types. Slot N's flag and
                // value come only from the service's slot N members.
                EnableAutoSelectionEnabled1 = _PrinterDefaultService.PaperManagementService.EnableAutoSelection1Supported;
                if (_PrinterDefaultService.PaperManagementService.EnableAutoSelection1Supported)
                    EnableAutoSelection1 = (int)_PrinterDefaultService.PaperManagementService.EnableAutoSelectionValue1;

                EnableAutoSelectionEnabled2 = _PrinterDefaultService.PaperManagementService.EnableAutoSelection2Supported;
                if (_PrinterDefaultService.PaperManagementService.EnableAutoSelection2Supported)
                    EnableAutoSelection2 = (int)_PrinterDefaultService.PaperManagementService.EnableAutoSelectionValue2;

                EnableAutoSelectionEnabled3 = _PrinterDefaultService.PaperManagementService.EnableAutoSelection3Supported;
                if (_PrinterDefaultService.PaperManagementService.EnableAutoSelection3Supported)
                    EnableAutoSelection3 = (int)_PrinterDefaultService.PaperManagementService.EnableAutoSelectionValue3;

                EnableAutoSelectionEnabled4 = _PrinterDefaultService.PaperManagementService.EnableAutoSelection4Supported;
                if (_PrinterDefaultService.PaperManagementService.EnableAutoSelection4Supported)
                    EnableAutoSelection4 = (int)_PrinterDefaultService.PaperManagementService.EnableAutoSelectionValue4;

                EnableAutoSelectionEnabled5 = _PrinterDefaultService.PaperManagementService.EnableAutoSelection5Supported;
                if (_PrinterDefaultService.PaperManagementService.EnableAutoSelection5Supported)
                    EnableAutoSelection5 = (int)_PrinterDefaultService.PaperManagementService.EnableAutoSelectionValue5;

                EnableAutoSelectionEnabled6 = _PrinterDefaultService.PaperManagementService.EnableAutoSelection6Supported;
                if (_PrinterDefaultService.PaperManagementService.EnableAutoSelection6Supported)
                    EnableAutoSelection6 = (int)_PrinterDefaultService.PaperManagementService.EnableAutoSelectionValue6;

                // Priority values are assigned without a cast, unlike the enum-backed settings
                // around them.
                PriorityEnabled1 = _PrinterDefaultService.PaperManagementService.Priority1Supported;
                // Each priority slot is copied only when its own flag is set. No range check
                // happens here, so the stored priority is whatever the service reports.
                if (_PrinterDefaultService.PaperManagementService.Priority1Supported)
                    Priority1 = _PrinterDefaultService.PaperManagementService.PriorityValue1;

                PriorityEnabled2 = _PrinterDefaultService.PaperManagementService.Priority2Supported;
                if (_PrinterDefaultService.PaperManagementService.Priority2Supported)
                    Priority2 = _PrinterDefaultService.PaperManagementService.PriorityValue2;

                PriorityEnabled3 = _PrinterDefaultService.PaperManagementService.Priority3Supported;
                if (_PrinterDefaultService.PaperManagementService.Priority3Supported)
                    Priority3 = _PrinterDefaultService.PaperManagementService.PriorityValue3;

                PriorityEnabled4 = _PrinterDefaultService.PaperManagementService.Priority4Supported;
                if (_PrinterDefaultService.PaperManagementService.Priority4Supported)
                    Priority4 = _PrinterDefaultService.PaperManagementService.PriorityValue4;

                PriorityEnabled5 = _PrinterDefaultService.PaperManagementService.Priority5Supported;
                if (_PrinterDefaultService.PaperManagementService.Priority5Supported)
                    Priority5 = _PrinterDefaultService.PaperManagementService.PriorityValue5;

                PriorityEnabled6 = _PrinterDefaultService.PaperManagementService.Priority6Supported;
                if (_PrinterDefaultService.PaperManagementService.Priority6Supported)
                    Priority6 = _PrinterDefaultService.PaperManagementService.PriorityValue6;

                // Paper size slots store int values comparable with PaperSizeCollection keys. A
                // slot whose flag is false keeps its previous size.
                PaperSizeEnabled1 = _PrinterDefaultService.PaperManagementService.PaperSize1Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperSize1Supported)
                    PaperSize1 = (int)_PrinterDefaultService.PaperManagementService.PaperSizeValue1;

                PaperSizeEnabled2 = _PrinterDefaultService.PaperManagementService.PaperSize2Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperSize2Supported)
                    PaperSize2 = (int)_PrinterDefaultService.PaperManagementService.PaperSizeValue2;

                PaperSizeEnabled3 = _PrinterDefaultService.PaperManagementService.PaperSize3Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperSize3Supported)
                    PaperSize3 = (int)_PrinterDefaultService.PaperManagementService.PaperSizeValue3;

                PaperSizeEnabled4 = _PrinterDefaultService.PaperManagementService.PaperSize4Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperSize4Supported)
                    PaperSize4 = (int)_PrinterDefaultService.PaperManagementService.PaperSizeValue4;
                PaperSizeEnabled5 = _PrinterDefaultService.PaperManagementService.PaperSize5Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperSize5Supported)
                    PaperSize5 = (int)_PrinterDefaultService.PaperManagementService.PaperSizeValue5;

                PaperSizeEnabled6 = _PrinterDefaultService.PaperManagementService.PaperSize6Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperSize6Supported)
                    PaperSize6 = (int)_PrinterDefaultService.PaperManagementService.PaperSizeValue6;

                // The six per-slot paper types load separately from PaperTypeValue and have six
                // support flags of their own.
                PaperTypeEnabled1 = _PrinterDefaultService.PaperManagementService.PaperType1Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperType1Supported)
                    PaperType1 = (int)_PrinterDefaultService.PaperManagementService.PaperTypeValue1;

                PaperTypeEnabled2 = _PrinterDefaultService.PaperManagementService.PaperType2Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperType2Supported)
                    PaperType2 = (int)_PrinterDefaultService.PaperManagementService.PaperTypeValue2;

                PaperTypeEnabled3 = _PrinterDefaultService.PaperManagementService.PaperType3Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperType3Supported)
                    PaperType3 = (int)_PrinterDefaultService.PaperManagementService.PaperTypeValue3;

                PaperTypeEnabled4 = _PrinterDefaultService.PaperManagementService.PaperType4Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperType4Supported)
                    PaperType4 = (int)_PrinterDefaultService.PaperManagementService.PaperTypeValue4;

                PaperTypeEnabled5 = _PrinterDefaultService.PaperManagementService.PaperType5Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperType5Supported)
                    PaperType5 = (int)_PrinterDefaultService.PaperManagementService.PaperTypeValue5;

                PaperTypeEnabled6 = _PrinterDefaultService.PaperManagementService.PaperType6Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperType6Supported)
                    PaperType6 = (int)_PrinterDefaultService.PaperManagementService.PaperTypeValue6;

                // Per-slot colors follow the same pattern. The six slots and PaperColorValue are
                // read from separate service members and do not depend on each other.
                PaperColorEnabled1 = _PrinterDefaultService.PaperManagementService.PaperColor1Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperColor1Supported)
                    PaperColor1 = (int)_PrinterDefaultService.PaperManagementService.PaperColorValue1;

                PaperColorEnabled2 = _PrinterDefaultService.PaperManagementService.PaperColor2Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperColor2Supported)
                    PaperColor2 = (int)_PrinterDefaultService.PaperManagementService.PaperColorValue2;

                PaperColorEnabled3 = _PrinterDefaultService.PaperManagementService.PaperColor3Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperColor3Supported)
                    PaperColor3 = (int)_PrinterDefaultService.PaperManagementService.PaperColorValue3;

                PaperColorEnabled4 = _PrinterDefaultService.PaperManagementService.PaperColor4Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperColor4Supported)
                    PaperColor4 = (int)_PrinterDefaultService.PaperManagementService.PaperColorValue4;

                PaperColorEnabled5 = _PrinterDefaultService.PaperManagementService.PaperColor5Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperColor5Supported)
                    PaperColor5 = (int)_PrinterDefaultService.PaperManagementService.PaperColorValue5;

                PaperColorEnabled6 = _PrinterDefaultService.PaperManagementService.PaperColor6Supported;
                if (_PrinterDefaultService.PaperManagementService.PaperColor6Supported)
                    PaperColor6 = (int)_PrinterDefaultService.PaperManagementService.PaperColorValue6;

                // This pair reads DisplayPopupRequiredService, not PaperManagementService, so that
                // service must also be present.
                DisplayPopupRequiredEnabled = _PrinterDefaultService.DisplayPopupRequiredService.DisplayPopupRequiredSupported;
                // The service member is named DisplayPopupRequiredEnabledValue, but it is the
                // value, not the flag, that is stored in DisplayPopupRequiredValue.
                if (_PrinterDefaultService.DisplayPopupRequiredService.DisplayPopupRequiredSupported)
                    DisplayPopupRequiredValue = (int)_PrinterDefaultService.DisplayPopupRequiredService.DisplayPopupRequiredEnabledValue;

                // The bypass tray prompt settings come from PaperManagementService again, so only
                // the popup pair above needs the second service.
                BypassTrayConfirmationPromptEnabled = _PrinterDefaultService.PaperManagementService.BypassTrayConfirmationPromptSupported;
                if (_PrinterDefaultService.PaperManagementService.BypassTrayConfirmationPromptSupported)
                    BypassTrayConfirmationPromptValue = (int)_PrinterDefaultService.PaperManagementService.BypassTrayConfirmationPromptValue;

                // The flag property is spelled ByPassTrayPromptCloseAfterEnabled while the value
                // property is BypassTrayPromptCloseAfterValue, so a search for one spelling misses
                // the other.
                ByPassTrayPromptCloseAfterEnabled = _PrinterDefaultService.PaperManagementService.BypassTrayPromptCloseAfterSupported;
                // Copied without a cast, like the priorities.
                if (_PrinterDefaultService.PaperManagementService.BypassTrayPromptCloseAfterSupported)
                    BypassTrayPromptCloseAfterValue = _PrinterDefaultService.PaperManagementService.BypassTrayPromptCloseAfterValue;

                // OtherAdjustableValue is cast to int like the other enum-backed settings.
                OtherAdjustableEnabled = _PrinterDefaultService.PaperManagementService.OtherAdjustableSupported;
                if (_PrinterDefaultService.PaperManagementService.OtherAdjustableSupported)
                    OtherAdjustableValue = (int)_PrinterDefaultService.PaperManagementService.OtherAdjustableValue;

                // The flag comes from OtherAdjustableCloseAfterSupported while the value comes
                // from OtherTrayPromptCloseAfterValue. The value is copied without a cast.
                OtherTrayPromptCloseAfterEnabled = _PrinterDefaultService.PaperManagementService.OtherAdjustableCloseAfterSupported;
                if (_PrinterDefaultService.PaperManagementService.OtherAdjustableCloseAfterSupported)
                    OtherTrayPromptCloseAfterValue = _PrinterDefaultService.PaperManagementService.OtherTrayPromptCloseAfterValue;
            }
            // Clears the change flag last, so the values just loaded are not treated as user edits
            // to save.
            _Changed = false;
        }
        /// <summary>
        /// Each call replaces PaperManagementID with a new random GUID, so two calls in a row leave
        /// two different IDs behind.
        /// </summary>
        public override void Copy()
        {
            // The new ID is assigned before base.Copy runs, so the base copy sees the fresh ID
            // rather than the source's.
            this.PaperManagementID = Guid.NewGuid();
            // Runs after the new ID is in place. This method does not change PrinterID, the
            // service field or the cached lists.
            base.Copy();
        }
    }
}
