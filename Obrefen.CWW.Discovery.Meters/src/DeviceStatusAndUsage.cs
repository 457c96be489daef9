using System.Collections;
using System;
using System.Linq;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.Infra.Snmp;

namespace Obrefen.CWW.Discovery
{
    #region Structure
    /// <summary>
    /// Detail usage rows plus a flag telling whether the table was filled for UI display.
    /// </summary>
    public struct DetailedVolumeAndUsageTable
    {
        public ArrayList dvtEntries;
        public bool UsedForUIDisplay;
    }
    /// <summary>
    /// Raw integer values of the basic device and printer status fields, kept as read.
    /// </summary>
    public struct BasicStatus
    {
        public int hrDeviceStatus;
        public int hrPrinterStatus;
        public ushort hrPrinterDetectedErrorState;
        public int prtGeneralReset;
    }

    public struct FaxAndScannerStatus
    {
        public hrDeviceStatus scannerStatus;
        public hrDeviceStatus faxStatus;
    }
    public struct FaxAndScannerDescriptionAndPhoneNUmber
    {
        public string scannerDesciption;
        public string faxDescription;
        public string faxPhoneNumber;
        public string faxPhoneNumber2;
    }
    /// <summary>
    /// One detail counter: its key, its count and the unit of that count.
    /// </summary>
    public struct DetailedUsagecounterEntry
    {
        public string key;
        public Int64 val;
        public eDevDetailUnit unit;

    }

    #endregion // Structure

    #region DetailedVolumeAndUsage

    #region Enumerations
    /// <summary>
    /// Which output the counter covers; -2 marks an unspecified source.
    /// </summary>
    public enum efiOutputCounterSource
    {
        unspecified = -2,
        Printed = 1,
        Copied = 2,
        Fax = 3,
        Printed_and_Copied = 4,
        Copied_and_Fax = 5,
        Printed_and_Fax = 6,
        Total_Volume = 7
    }

    /// <summary>
    /// Unit codes as the counter table reports them; they differ from eDevDetailUnit, which uses
    /// its own values for the same units.
    /// </summary>
    enum efiOutputCounterUnits
    {
        Unspecified = -2,
        Ten_Thousandths_Of_Inches = 3,
        Micrometers = 4,
        Characters = 5,
        Lines = 6,
        Impressions = 7,
        Sheets = 8,
        Dot_Row = 9,
        Hours = 11,
        Feet = 16,
        Meters = 17
    }
    public enum efiOutputCounterColor
    {
        unspecified = -2,
        Black_White = 1,
        Color = 2,
        Mono = 3,
        Cyan = 4,
        Magenta = 5,
        Yellow = 6,
        Red = 7,
        Green = 8,
        Blue = 9,
        Brown = 10
    }

    /// <summary>Not Redundant from the SDI or AXP-Obrefen Base</summary>
    public enum eDevDetailUnit
    {
        Unknown = 0,
        /// <summary>1/10000 inch</summary>
        TenThousandsOfInches = 23,
        /// <summary>10-6 m</summary>
        Micrometers = 24,
        Characters = 25,
        Images = 26,
        Impressions = 27,
        Sheets = 28,
        DotRow = 29,
        Hours = 31,
        /// <summary>0.3048 m</summary>
        Feet = 36,
        Meters = 37,
        Documents = 68,
        Lines = 69,
        /// <summary>SNMP's other(1).</summary>
        Other = 1,
        // Units the meter code names that have no number in the device tables here.
        FdrFitMeters = 70,
        ColorPageMeters = 71,
        MonoPageMeters = 72,
        None = Unknown,
        impressions = Impressions,
        sheets = Sheets,
        kMul_1 = 73,
        kHuge = 74
    }

    public enum eMarkerCounterUnit
    {
        Unknown = 0,
        /// <summary>2.54E-6 m</summary>
        TenThousandsOfInches = 3,
        Micrometers = 4,
        Characters = 5,
        Lines = 6,
        Impressions = 7,
        Sheets = 8,
        DotRow = 9,
        Hours = 11,
        ThousandthsOfOunces = 12,
        TenthsofGrams = 13,
        /// <summary>1/100 oz</summary>
        HundredthsOfFuildOunces = 14,
        TenthsOfMilliLiters = 15,
        /// <summary>0.30480 m</summary>
        Feet = 16,
        Meters = 17,

        Items = 18,
        Percent = 19,
        InkSticks = 100,
        impressions = Impressions,
        sheets = Sheets,
        kHuge = 101
    }

    /// <summary>
    /// Log entries parse state names by name; timeouts cast the reported integer straight to this
    /// enum, so any number outside these values is kept as is. No member is 0, so
    /// default(PowerState) marks an entry whose state did not parse.
    /// </summary>
    public enum PowerState
    {
        Idle = 20,
        Scan = 21,
        Mark = 22,
        ScanAndMark = 23,
        LowPower = 30,
        Sleep = 40,
        Hibernate = 70
    }



    /// <summary>
    /// -2 marks an unspecified size and 200 a custom size; the values in between follow the table
    /// order and have gaps where rotated or extra forms were given their own number.
    /// </summary>
    public enum efiOutputCounterMediaSize
    {
        /// <summary>
        /// Unspeciﬁed Media Size
        /// </summary>
        Unspecified = -2,

        /// <summary>
        /// Large Size Media (NA defined)
        /// </summary>
        Large = 1,

        /// <summary>
        /// Small Size Media (NA defined)
        /// </summary>
        Small = 2,

        /// <summary>
        /// Letter Size 8.5 x 11 in
        /// </summary>
        Letter_8_5_x_11 = 3,

        /// <summary>
        /// Rotated Letter Size 11 x 8.5 in
        /// </summary>
        Rotated_Letter_11_x_8_5 = 4,

        /// <summary>
        /// US Government Letter Size 8 x 11 in
        /// </summary>
        US_Government_Letter_8_x_11 = 5,

        /// <summary>
        /// Letter Plus Size 8.5 x 12.69 in
        /// </summary>
        Letter_Plus_8_5_x_12_69 = 6,

        /// <summary>
        /// Letter Short Edge Feed Extra 8dot5 x 11in
        /// </summary>
        Letter_Short_Edge_Feed_Extra = 7,

        /// <summary>
        /// Legal Size 8.5 x 14 in
        /// </summary>
        Legal_8_5_x_14 = 8,

        /// <summary>
        /// Legal 13 F Folio Size 8.5 x 13 in
        /// </summary>
        Legal_13_F_Folio_8_5_x_13 = 9,

        /// <summary>
        /// Legal Extra Size 9.275 x 12 in
        /// </summary>
        Legal_Extra_9_275_x_12 = 10,

        /// <summary>
        /// Rotated Legal Size 14 x 8.5 in
        /// </summary>
        Rotated_Legal_14_x_8_5 = 11,

        /// <summary>
        /// Tabloid F Ledger Size 11 x 17 in
        /// </summary>
        Tabloid_F_Ledger_11_x_17 = 12,

        /// <summary>
        /// Tabloid Extra Size 11.69 x 18 in
        /// </summary>
        Tabloid_Extra_11_69_x_18 = 13,

        /// <summary>
        /// Tabloid W 3 ft
        /// </summary>
        Tabloid_W = 14,

        /// <summary>
        /// Traditional Size 3 x 5 in 
        /// </summary>
        Traditional_3_x_5 = 15,

        /// <summary>
        /// Traditional Size 4 x 6 in
        /// </summary>
        Traditional_4_x_6 = 16,

        /// <summary>
        /// Traditional Size 5 x 7 in
        /// </summary>
        Traditional_5_x_7 = 17,

        /// <summary>
        /// Traditional Size 5 x 8 in
        /// </summary>
        Traditional_5_x_8 = 18,

        /// <summary>
        /// Traditional Size 8 x 10 in
        /// </summary>
        Traditional_8_x_10 = 19,

        /// <summary>
        /// Traditional Size 9 x 11 in
        /// </summary>
        Traditional_9_x_11 = 20,

        /// <summary>
        /// Traditional Size 9 x 12 in
        /// </summary>
        Traditional_9_x_12 = 21,

        /// <summary>
        /// Traditional Size 9 x 14 in
        /// </summary>
        Traditional_9_x_14 = 22,

        /// <summary>
        /// Traditional Size 11 x 14 in
        /// </summary>
        Traditional_11_x_14 = 23,

        /// <summary>
        /// Traditional Size 12 x 18 in
        /// </summary>
        Traditional_12_x_18 = 24,

        /// <summary>
        /// Traditional 12 H Point 6 Size 12.6 x 18 in
        /// </summary>
        Traditional_12_H_Point_6_12dot6_x_18 = 25,

        /// <summary>
        /// Traditional Size 13 x 19 in
        /// </summary>
        Traditional_13_x_19 = 26,

        /// <summary>
        /// Traditional Size 13 x 18 in
        /// </summary>
        Traditional_13_x_18 = 27,

        /// <summary>
        /// Traditional Size 17 x 22 in
        /// </summary>
        Traditional_17_x_22 = 28,

        /// <summary>
        /// Traditional Size 18 x 24 in
        /// </summary>
        Traditional_18_x_24 = 29,

        /// <summary>
        /// Traditional Size 22 x 34 in
        /// </summary>
        Traditional_22_x_34 = 30,

        /// <summary>
        /// Traditional Size 24 x 36 in
        /// </summary>
        Traditional_24_x_36 = 31,

        /// <summary>
        /// Traditional Size 30 x 24 in
        /// </summary>
        Traditional_30_x_24 = 32,

        /// <summary>
        /// Traditional Size 30 x 42 in
        /// </summary>
        Traditional_30_x_42 = 33,

        /// <summary>
        /// Traditional Size 34 x 44 in
        /// </summary>
        Traditional_34_x_44 = 34,

        /// <summary>
        /// Traditional Size 36 x 48 in 
        /// </summary>
        Traditional_36_x_48 = 35,

        /// <summary>
        /// Traditional Size 40 x 56 in
        /// </summary>
        Traditional_40_x_56 = 36,

        /// <summary>
        /// Traditional Size 42 x 54 in
        /// </summary>
        Traditional_42_x_54 = 37,

        /// <summary>
        /// Traditional Size 44 x 36 in
        /// </summary>
        Traditional_44_x_36 = 38,

        /// <summary>
        /// Traditional Size 44 x 62 in
        /// </summary>
        Traditional_44_x_62 = 39,

        /// <summary>
        /// Traditional 47x67 in
        /// </summary>
        Traditional_47_x_67 = 40,

        /// <summary>
        /// Traditional Size 52 x 73 in
        /// </summary>
        Traditional_52_x_73 = 41,

        /// <summary>
        /// Traditional Size 54 x 76 in
        /// </summary>
        Traditional_54_x_76 = 42,

        /// <summary>
        /// Australian Foolscap Size 8.25 x 13 in
        /// </summary>
        Australian_Foolscap_8_25_x_13 = 43,

        /// <summary>
        /// Statement Size 5.5 x 8.5 in
        /// </summary>
        Statement_5_5_x_8_5 = 44,

        /// <summary>
        /// Folio Size 8.5 x 13 in
        /// </summary>
        Folio_8_5_x_13 = 45,

        /// <summary>
        /// Executive Size 7.25 x 10.5 in
        /// </summary>
        Executive_7_25_x_10_5 = 46,

        /// <summary>
        /// Rotated Executive Size 10.5 x 7.25 in
        /// </summary>
        Rotated_Executive_10_5_x_7_25 = 47,

        /// <summary>
        /// A0 841 mm  1189 mm
        /// </summary>
        A0_841mm_x_1189mm = 48,

        /// <summary>
        /// A1 594 mm  841 mm
        /// </summary>
        A1_594mm_x_841mm = 49,

        /// <summary>
        /// Rotated A1 Size 841 x 594 mm
        /// </summary>
        A1_Rotated_841mm_x_594mm = 50,

        /// <summary>
        /// A1 Short Edge Feed Extra Size 620 x 891 mm
        /// </summary>
        A1_Short_Edge_Feed_620mm_x_891mm = 51,

        /// <summary>
        /// A2 420 mm  594 mm
        /// </summary>
        A2_420mm_x_594mm = 52,

        /// <summary>
        /// Rotated A2 Size 594 x 420 mm
        /// </summary>
        A2_Rotated_594mm_x_420mm = 53,

        /// <summary>
        /// A2 Short Edge Feed Extra Size 446 x 620 mm
        /// </summary>
        A2_Short_Edge_Feed_446mm_x_620mm = 54,

        /// <summary>
        /// A2 W 446 x 624 mm
        /// </summary>
        A2_W_446mm_x_624mm = 55,

        /// <summary>
        /// A3 297 mm  420 mm
        /// </summary>
        A3_297mm_X_420mm = 56,

        /// <summary>
        /// A3 Plus 330 x 483 mm
        /// </summary>
        A3_Plus = 57,

        /// <summary>
        /// Rotated A3 Size 420 x 297 mm
        /// </summary>
        A3_Rotated_420_mm_X_297mm = 58,

        /// <summary>
        /// A3 Short Edge Feed Extra Size 322 x 445 mm
        /// </summary>
        A3_Short_Edge_Feed_Extra_322mm_x_445mm = 59,

        /// <summary>
        /// A3 W 310 x 435 mm
        /// </summary>
        A3_W = 60,

        /// <summary>
        /// A4 210 mm  297 mm
        /// </summary>
        A4_210mm_X_297mm = 61,

        /// <summary>
        /// A4 Plus 210 x 330 mm
        /// </summary>
        A4_Plus_210mm_x_330mm = 62,

        /// <summary>
        /// Rotated A4 Size 297 x 210 mm
        /// </summary>
        A4_Rotated_297mm_x_210mm = 63,
        /// <summary>
        /// A4 Short Edge Feed Extra Size 236 x 322 mm
        /// </summary>
        A4_Short_Edge_Feed_Extra_236_X_322 = 64,

        /// <summary>
        /// A4 Tab 210 mm  297 mm Tab
        /// </summary>
        A4_Tab = 65,

        /// <summary>
        /// A5 148 mm  210 mm
        /// </summary>
        A5_148mm_x_210mm = 66,

        /// <summary>
        /// A6 105 mm  148 mm
        /// </summary>
        A6_105mm_x_148mm = 67,

        /// <summary>
        /// B0 Size 1030 x 1456 mm
        /// </summary>
        B0 = 68,

        /// <summary>
        /// B1 Size 728 x 1030 mm
        /// </summary>
        B1 = 69,

        /// <summary>
        /// B1 Board Size 707 x 1000 mm
        /// </summary>
        B1_Board = 70,

        /// <summary>
        /// Rotated B1 Board Size 1000 x 707 mm
        /// </summary>
        B1_Board_Rotated = 71,

        /// <summary>
        /// Rotated B1 Size 1030 x 728 mm 
        /// </summary>
        B1_Rotated = 72,

        /// <summary>
        /// B2 Size 515 x 728 mm
        /// </summary>
        B2 = 73,

        /// <summary>
        /// Rotated B2 Size 728 x 515 mm
        /// </summary>
        B2_Rotated = 74,

        /// <summary>
        /// B3 Size 364 x 515 mm 
        /// </summary>
        B3 = 75,

        /// <summary>
        /// Rotated B3 Size 515 x 364 mm
        /// </summary>
        B3_Rotated = 76,

        /// <summary>
        /// B4 257 mm  364 mm
        /// </summary>
        B4 = 77,

        /// <summary>
        /// Rotated B4 Size 364 x 257 mm
        /// </summary>
        B4_Rotated = 78,

        /// <summary>
        /// B5 Size 182 x 257 mm 
        /// </summary>
        B5 = 79,

        /// <summary>
        /// Rotated B5 Size 257 x 182 mm
        /// </summary>
        B5_Rotated = 80,

        /// <summary>
        /// B6 128 mm  182 mm
        /// </summary>
        B6 = 81,

        /// <summary>
        /// DocuPac Presentation Folder 327 x 273 mm
        /// </summary>
        DocuPac_Presentation_Folder = 82,

        /// <summary>
        /// Double Postcard 200 mm  148 mm
        /// </summary>
        Double_Postcard_200mm_x_148mm = 83,

        /// <summary>
        /// Rotated Double Postcard 148 mm  200 mm
        /// </summary>
        Double_Postcard_Rotated_148mm_x_200mm = 84,

        /// <summary>
        /// No 10 Envelope 4.125 x 9.5 in
        /// </summary>
        No_10_Envelope_4_125_x_9_5 = 85,

        /// <summary>
        /// C0 Envelope 917 mm x 1297 mm
        /// </summary>
        C0_Envelope_917mm_x_1297mm = 86,

        /// <summary>
        /// C1 Envelope 648 mm x 917 mm
        /// </summary>
        C1_Envelope_648mm_x_917mm = 87,

        /// <summary>
        /// C2 Envelope 458 mm x 648 mm
        /// </summary>
        C2_Envelope_458mm_x_648mm = 88,

        /// <summary>
        /// C3 Envelope 324 mm x 458 mm
        /// </summary>
        C3_Envelope_324mm_x_458mm = 89,

        /// <summary>
        /// C4 Envelope 229 mm x 324 mm
        /// </summary>
        C4_Envelope_229mm_x_324mm = 90,

        /// <summary>
        /// C5 229 mm x 162 mm
        /// </summary>
        C5_Envelope_162mm_x_229mm = 91,

        /// <summary>
        /// C6 Envelope 114 mm x 162 mm
        /// </summary>
        C6_Envelope_114mm_x_162mm = 92,

        /// <summary>
        /// Choukei 3 Envelope 120 mm x 235 mm
        /// </summary>
        Choukei_3_Envelope_120mm_x_235mm = 93,

        /// <summary>
        /// DL Envelope 110 mm x 220 mm
        /// </summary>
        DL_Envelope_110mm_x_220mm = 94,

        /// <summary>
        /// Monarch Envelope 3.875 x 7.5 in
        /// </summary>
        Monarch_Envelope_3_875_x_7_5 = 95,

        /// <summary>
        /// F4 Size 210 x 330 mm
        /// </summary>
        F4_210mm_x_330mm = 96,

        /// <summary>
        /// ISO B0 1000 mm x 1414 mm
        /// </summary>
        ISO_B0_1000mm_x_1414mm = 97,

        /// <summary>
        /// ISO B1 Media 707 mm x 1000 mm
        /// </summary>
        ISO_B1_707mm_x_1000mm = 98,

        /// <summary>
        /// ISO B2 Media 500 mm x 707 mm
        /// </summary>
        ISO_B2_500mm_x_707mm = 99,

        /// <summary>
        /// ISO B3 Media 353 mm x 500 mm
        /// </summary>
        ISO_B3_353mm_x_500mm = 100,

        /// <summary>
        /// ISO B4 Media 250 mm x 353 mm
        /// </summary>
        ISO_B4_250mm_x_353mm = 101,

        /// <summary>
        /// ISO B5 Media 176 mm x 250 mm
        /// </summary>
        ISO_B5_176mm_x_250mm = 102,

        /// <summary>
        /// Kakugata 2 Japanese Postcard
        /// </summary>
        Kakugata_2_Japanese_Postcard = 103,

        /// <summary>
        /// Postcard 100 x 150 mm
        /// </summary>
        Postcard = 104,

        /// <summary>
        /// Japanese Postcard 100 mm x 148 mm
        /// </summary>
        Japanese_Postcard_100mm_x_148mm = 105,

        /// <summary>
        /// Quad Postcard 567 mm x 839 mm
        /// </summary>
        Quad_Postcard_567mm_x_839mm = 106,

        /// <summary>
        /// Youkei 1 Envelope 173 mm x 118 mm
        /// </summary>
        Youkei_1_Envelope_173mm_x_118mm = 107,

        /// <summary>
        /// Youkei 3 Envelope 148 mm x 98 mm
        /// </summary>
        Youkei_3_Envelope_148mm_x_98mm = 108,

        /// <summary>
        /// Youkei 4 Envelope 235 mm x 105 mm
        /// </summary>
        Youkei_4_Envelope_235mm_x_105mm = 109,

        /// <summary>
        /// Unspeciﬁed Custom Paper Size
        /// </summary>
        Unspecified_Custom_Paper_Size = 200
    }
    #endregion // Enumerations

    #region Base Interface Class
    /// <summary>
    /// Basic status and page volume for a device; MapPageCountUnits converts detail units into
    /// marker counter units.
    /// </summary>
    public interface IBasicStatusAndVolume
    {
        void Get_BasicStatus();
        void Get_BasicVolumeAndUsage();

        eMarkerCounterUnit MapPageCountUnits(eDevDetailUnit detailUnit);
    }
    #endregion // Base Interface Class

    /// <summary>
    /// Selects whether a counter covers the time since power-on or the device's lifetime.
    /// </summary>
    public enum efiOutputCounterPowerOnLifeTime
    {
        powerOn = 1,
        lifeTime = 2
    }
    /// <summary>
    /// Detail, priority and UI-oriented volume and usage reads, on top of the shared device status
    /// members.
    /// </summary>
    public interface IDetailedStatusAndUsage : IDeviceStatusBase
    {
        void Get_DetailedVolumeAndUsage();
        void Get_PriorityVolumeAndUsage();
        void Get_DetailedVolumeAndUsageForUI();
    }
    #endregion // DetailedVolumeAndUsage

    /// <summary>
    /// Power usage read, implemented by PowerUsage.
    /// </summary>
    public interface IPowerUsage
    {
        /// <summary>
        /// Fills each polled device's result list with a PowerUsageDetails entry.
        /// </summary>
        void Get_PowerUsage();
    }
}
