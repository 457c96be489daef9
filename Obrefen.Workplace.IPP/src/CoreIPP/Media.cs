namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Predefined media sizes; dimensions are in hundredths of a millimetre, so US Letter 8.5 x 11
    /// in is 21590 x 27940.
    /// </summary>
    public class Media
    {
        /// <summary>
        /// The last argument, 500, sets all four margins to 5 mm.
        /// </summary>
        public static readonly MediaItem USLetterPaper = new MediaItem("na_letter_8.5x11in",
            "auto", MediaType.Auto, MediaColor.White, 21590, 27940, 500);

        public static readonly MediaItem USLegalPaper = new MediaItem("na_legal_8.5x14in",
            "auto", MediaType.Auto, MediaColor.White, 21590, 35560, 500);

        /// <summary>
        /// The height 43280 does not match 17 in, which would be 43180.
        /// </summary>
        public static readonly MediaItem USTabloidPaper = new MediaItem("na_ledger_11x17in",
            "auto", MediaType.Auto, MediaColor.White, 27940, 43280, 500);

        /// <summary>
        /// 4.125 in is 10477.5 hundredths of a millimetre, stored rounded down to 10477.
        /// </summary>
        public static readonly MediaItem US10Envelope = new MediaItem("na_number-10_4.125x9.5in",
            "auto", MediaType.Auto, MediaColor.White, 10477, 24130, 500);


        /// <summary>
        /// ISO sizes map directly: 841 mm becomes 84100.
        /// </summary>
        public static readonly MediaItem ISOA0Paper = new MediaItem("iso_a0_841x1189mm",
            "auto", MediaType.Auto, MediaColor.White, 84100, 118900, 500);

        public static readonly MediaItem ISOA1Paper = new MediaItem("iso_a1_594x841mm",
            "auto", MediaType.Auto, MediaColor.White, 59400, 84100, 500);

        public static readonly MediaItem ISOA2Paper = new MediaItem("iso_a2_420x594mm",
            "auto", MediaType.Auto, MediaColor.White, 42000, 59400, 500);

        public static readonly MediaItem ISOA3Paper = new MediaItem("iso_a3_297x420mm",
            "auto", MediaType.Auto, MediaColor.White, 29700, 42000, 500);

        public static readonly MediaItem ISOA4Paper = new MediaItem("iso_a4_210x297mm",
            "auto", MediaType.Auto, MediaColor.White, 21000, 29700, 500);

        public static readonly MediaItem ISOA5Paper = new MediaItem("iso_a5_148x210mm",
            "auto", MediaType.Auto, MediaColor.White, 14800, 21000, 500);

        public static readonly MediaItem ISOA6Paper = new MediaItem("iso_a6_105x148mm",
            "auto", MediaType.Auto, MediaColor.White, 10500, 14800, 500);

        public static readonly MediaItem ISOC6Envelope = new MediaItem("iso_c6_114x162mm",
            "auto", MediaType.Auto, MediaColor.White, 11400, 16200, 500);

        public static readonly MediaItem ISODLEnvelope = new MediaItem("iso_dl_110x220mm",
            "auto", MediaType.Auto, MediaColor.White, 11000, 22000, 500);


        public static readonly MediaItem NA5x7 = new MediaItem("na_5x7_5x7in",
            "auto", MediaType.Auto, MediaColor.White, 12700, 17780, 500);

        public static readonly MediaItem NA3x5 = new MediaItem("na_index_3x5_3x5in",
            "auto", MediaType.Auto, MediaColor.White, 7620, 12700, 500);

        public static readonly MediaItem NA4x6 = new MediaItem("na_index_4x6_4x6in",
            "auto", MediaType.Auto, MediaColor.White, 10160, 15240, 500);

        public static readonly MediaItem OE3x5Photo = new MediaItem("oe_photo-l_3.5x5in",
            "auto", MediaType.Auto, MediaColor.White, 8890, 12700, 500);
    }
}
