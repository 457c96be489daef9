namespace Obrefen.CWW.Discovery
{
    public enum hpMediaSize
    {
        Executive = 1,
        /// <summary>
        /// Letter and Legal implicitly take 2 and 3, so inserting a member above them would shift
        /// their codes.
        /// </summary>
        Letter,
        Legal,

        Ledger = 11,

        Roc16k = 17,
        JisExecutive = 18,
        Roc8k = 19,

        A5 = 25,
        A4 = 26,
        /// <summary>
        /// A3 is implicitly 27, following A4.
        /// </summary>
        A3,

        JisB5 = 45,
        JisB4 = 46,

        IsoB5 = 65,

        JapanesePostCardDouble = 72,
        Monarch = 80,
        Commercial = 81,
        IntDL = 90,
        IntC5 = 91,
        IntB5 = 100,
        Custom = 101,
        USLetterR = 258,

        A4R = 282,

        UnknownPageSize = 32767,

        /// <summary>
        /// These codes are declared out of numeric order; only their explicit values matter when
        /// matching reported sizes.
        /// </summary>
        Unknown1 = 10,
        Unknown2 = 15,
        Unknown3 = 24,
        Unknown4 = 39,
        Unknown5 = 44,
        Unknown6 = 120,
    }
}
