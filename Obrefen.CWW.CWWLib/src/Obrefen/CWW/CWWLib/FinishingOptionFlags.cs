namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Reflection;
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// <Description>
    /// HP Finishing Options. It is bitmask.
    /// Please use real name
    /// </Description>
    /// </summary>
    [Flags]
    public enum FinishingOptionFlags
    {
        /// <summary>Contains other type of option.</summary>
        [CwwEnumField("SDE_OTHER")]
        Other = 0x0001,

        /// <summary>Staple not supported on this device.</summary>
        [CwwEnumField("SDE_STAPLE")]
        Unknown = 0x0002,

        /// <summary>Staples pages automatically together.</summary>
        [CwwEnumField("SDE_STAPLE")]
        Stitcher = 0x0004,

        /// <summary>Folds pages automatically.</summary>
        [CwwEnumField("SDE_FOLD")]
        Folder = 0x0008,

        /// <summary>Binds pages automatically.</summary>
        [CwwEnumField("SDE_BIND")]
        Binder = 0x0010,

        /// <summary>Trims edges of pages automatically.</summary>
        [CwwEnumField("SDE_TRIM")]
        Trimmer = 0x0020,

        /// <summary>Cuts pages into pre-specified regions.</summary>
        [CwwEnumField("SDE_DIE_CUTTER")]
        DieCutter = 0x0040,

        /// <summary>Holes are punched on finisher.</summary>
        [CwwEnumField("SDE_PUNCH")]
        Puncher = 0x0080,

        /// <summary>Perforate sheet of paper.</summary>
        [CwwEnumField("SDE_PERFORATE")]
        Perforater = 0x0100,

        /// <summary>Sheets are split into portions.</summary>
        [CwwEnumField("SDE_SLIT")]
        Slitter = 0x0200,

        /// <summary>Separates cut sheet of paper.</summary>
        [CwwEnumField("SDE_SEPARATION_CUT")]
        SeparationCutter = 0x0400,

        /// <summary>Imprint on sheets.</summary>
        [CwwEnumField("SDE_IMPRINT")]
        Imprinter = 0x0800,

        /// <summary>Finisher can wrap.</summary>
        [CwwEnumField("SDE_WRAP")]
        Wrapper = 0x1000,

        /// <summary>Finisher can band.</summary>
        [CwwEnumField("SDE_BANDER")]
        Bander = 0x2000,

        /// <summary>Finisher can create envelopes.</summary>
        [CwwEnumField("SDE_ENVELOPE")]
        MakeEnvelope = 0x4000,

        /// <summary>Finisher can stack.</summary>
        [CwwEnumField("SDE_STACK")]
        Stacker = 0x8000,

        /// <summary>Finisher can rotate pages.</summary>
        [CwwEnumField("SDE_SHEET_ROTATE")]
        SheetRotator = 0x10000,

        /// <summary>Finisher can insert pages.</summary>
        [CwwEnumField("SDE_INSERT")]
        Inserter = 0x20000,
    }
}
