using System;
using System.Reflection;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Holds one reading of a device's usage counters. Each Int64 counter is paired with a unit
    /// field and is bound to an external meter name through MeterNameAttribute. A value of -1 means
    /// the device did not report that counter, so 0 remains a real reading.
    /// </summary>
    public class DetailedVolumeAndUsage
    {
		[MeterNameAttribute("PowerOnImpressions")]
        public Int64 PowerOnPageCount = -1;
		[MeterNameAttribute("PowerOnImpressionsUnit")]
        public eDevDetailUnit PowerOnPageCountUnit;
		[MeterNameAttribute("CopiedImpressions")]
        public Int64 ComputedTotalCopies = -1;
		[MeterNameAttribute("CopiedImpressionsUnit")]
		public eDevDetailUnit ComputedTotalCopiesUnit;
		[MeterNameAttribute("Copied2SidedSheets")]
        public Int64 ComputedTotalDuplexCopies = -1;
		[MeterNameAttribute("Copied2SidedSheetsUnit")]
		public eDevDetailUnit ComputedTotalDuplexCopiesUnit;
		[MeterNameAttribute("PrintCount")]
        public Int64 ComputedTotalPrints = -1;
		[MeterNameAttribute("PrintCountUnit")]
		public eDevDetailUnit ComputedTotalPrintsUnit;
		[MeterNameAttribute("2SidedSheets")]
        public Int64 ComputedTotalDuplexPrints = -1;
		[MeterNameAttribute("2SidedSheetsUnit")]
		public eDevDetailUnit ComputedTotalDuplexPrintsUnit;
		[MeterNameAttribute("ImagesSent")]
        public Int64 ImagesSent = -1;
		[MeterNameAttribute("ImagesSentUnit")]
		public eDevDetailUnit ImagesSentUnit;
		/// <summary>
		/// The meter name and the field name follow different wording here. The binding is set only
		/// by the attribute string, which must match the incoming name exactly, so do not change
		/// its spelling.
		/// </summary>
		[MeterNameAttribute("NetworkScanningImgagesSent")]
        public Int64 ComputedTotalFaxes = -1;
		[MeterNameAttribute("NetworkScanningImgagesSentUnit")]
		public eDevDetailUnit ComputedTotalFaxesUnit;
		[MeterNameAttribute("TotalImpressions")]
        public Int64 TotalImpressions = -1;
		[MeterNameAttribute("TotalImpressionsUnit")]
		public eDevDetailUnit TotalImpressionsUnit;
		[MeterNameAttribute("BlackPrintedImpressions")]
        public Int64 TotalMarkedPrints_Mono = -1;
		[MeterNameAttribute("BlackPrintedImpressionsUnit")]
		public eDevDetailUnit TotalMarkedPrints_MonoUnit;
		[MeterNameAttribute("ColorPrintedImpressions")]
        public Int64 TotalMarkedPrints_Color = -1;
		[MeterNameAttribute("ColorPrintedImpressionsUnit")]
		public eDevDetailUnit TotalMarkedPrints_ColorUnit;
		[MeterNameAttribute("BlackLargeImpressions")]
        public Int64 TotalMarkedLargePrints_Mono = -1;
		[MeterNameAttribute("BlackLargeImpressionsUnit")]
		public eDevDetailUnit TotalMarkedLargePrints_MonoUnit;
		[MeterNameAttribute("ColorLargeImpressions")]
        public Int64 TotalMarkedLargePrints_Color = -1;
		[MeterNameAttribute("ColorLargeImpressionsUnit")]
		public eDevDetailUnit TotalMarkedLargePrints_ColorUnit;
		[MeterNameAttribute("BlackCopiedImpressions")]
        public Int64 TotalMarkedCopies_Mono = -1;
		[MeterNameAttribute("BlackCopiedImpressionsUnit")]
		public eDevDetailUnit TotalMarkedCopies_MonoUnit;
		[MeterNameAttribute("ColorCopiedImpressions")]
        public Int64 TotalMarkedCopies_Color = -1;
		[MeterNameAttribute("ColorCopiedImpressionsUnit")]
		public eDevDetailUnit TotalMarkedCopies_ColorUnit;
		[MeterNameAttribute("BlackCopiedLargeSheets")]
        public Int64 TotalMarkedLargeCopies_Mono = -1;
		[MeterNameAttribute("BlackCopiedLargeSheetsUnit")]
		public eDevDetailUnit TotalMarkedLargeCopies_MonoUnit;
		[MeterNameAttribute("ColorCopiedLargeSheets")]
        public Int64 TotalMarkedLargeCopies_Color = -1;
		[MeterNameAttribute("ColorCopiedLargeSheetsUnit")]
		public eDevDetailUnit TotalMarkedLargeCopies_ColorUnit;
		[MeterNameAttribute("ColorImpressions")]
        public Int64 TotalMarkedColorImages = -1;
		[MeterNameAttribute("ColorImpressionsUnit")]
		public eDevDetailUnit TotalMarkedColorImagesUnit;
		[MeterNameAttribute("BlackImpressions")]
        public Int64 TotalMarkedMonoImages = -1;
		[MeterNameAttribute("BlackImpressionsUnit")]
		public eDevDetailUnit TotalMarkedMonoImagesUnit;
		[MeterNameAttribute("ColorPrintedLargeSheets")]
        public Int64 TotalMarkedLargeColorImages = -1;
		[MeterNameAttribute("ColorPrintedLargeSheetsUnit")]
		public eDevDetailUnit TotalMarkedLargeColorImagesUnit;
		[MeterNameAttribute("BlackPrintedLargeSheets")]
        public Int64 TotalMarkedLargeMonoImages = -1;
		[MeterNameAttribute("BlackPrintedLargeSheetsUnit")]
		public eDevDetailUnit TotalMarkedLargeMonoImagesUnit;
		[MeterNameAttribute("Printed2SidedSheets")]
        public Int64 TotalMarkedDuplexImages = -1;
		[MeterNameAttribute("Printed2SidedSheetsUnit")]
		public eDevDetailUnit TotalMarkedDuplexImagesUnit;
		[MeterNameAttribute("PrintedLargeSheets")]
        public Int64 TotalMarkedLargeTotalImages = -1;
		[MeterNameAttribute("PrintedLargeSheetsUnit")]
		public eDevDetailUnit TotalMarkedLargeTotalImagesUnit;
		/// <summary>
		/// This name differs from the one on ComputedTotalFaxes by a single letter. Each string
		/// binds to a different field, so neither can be changed without moving that binding.
		/// </summary>
		[MeterNameAttribute("NetworkScanningImagesSent")]
        public Int64 ScansToFile = -1;
		[MeterNameAttribute("NetworkScanningImagesSentUnit")]
		public eDevDetailUnit ScansToFileUnit;
		[MeterNameAttribute("E-MailImagesSent")]
        public Int64 ScansToEmail = -1;
		[MeterNameAttribute("E-MailImagesSentUnit")]
		public eDevDetailUnit ScansToEmailUnit;
		[MeterNameAttribute("ServerFaxImagesSent")]
        public Int64 AnalogFaxPagesSent = -1;
		[MeterNameAttribute("ServerFaxImagesSentUnit")]
		public eDevDetailUnit AnalogFaxPagesSentUnit;
        /// <summary>
        /// This counter and its unit carry no MeterNameAttribute, so no meter name is bound to them
        /// here. They still take part in the any-meter check, since the counter is a public Int64.
        /// </summary>
        public Int64 AnalogFaxPagesRecv = -1;
		public eDevDetailUnit AnalogFaxPagesRecvUnit;
		[MeterNameAttribute("InternetFaxSheets")]
        public Int64 FaxImageXferToNet = -1;
		[MeterNameAttribute("InternetFaxSheetsUnit")]
		public eDevDetailUnit FaxImageXferToNetUnit;
		[MeterNameAttribute("InternetFaxImagesSent")]
        public Int64 TotalInternetFaxImageXferToNet = -1;
		[MeterNameAttribute("InternetFaxImagesSentUnit")]
		public eDevDetailUnit TotalInternetFaxImageXferToNetUnit;
        /// <summary>
        /// This counter and its unit have no MeterNameAttribute either, so no meter name is bound
        /// to them in this class.
        /// </summary>
        public Int64 TotalMarkerFaxImages = -1;
		public eDevDetailUnit TotalMarkerFaxImagesUnit;
		[MeterNameAttribute("InternetFaxLargeSheets")]
        public Int64 TotalLargeAnalogFaxSheets = -1;
		[MeterNameAttribute("InternetFaxLargeSheetsUnit")]
		public eDevDetailUnit TotalLargeAnalogFaxSheetsUnit;
		[MeterNameAttribute("ServerFaxSheets")]
        public Int64 Sheets = -1;
		[MeterNameAttribute("ServerFaxSheetsUnit")]
		public eDevDetailUnit SheetsUnit;
		[MeterNameAttribute("EmbeddedFaxImagesReceived")]
        public Int64 EmbeddedFaxImagesReceived = -1;
		[MeterNameAttribute("EmbeddedFaxImagesReceivedUnit")]
		public eDevDetailUnit EmbeddedFaxImagesReceivedUnit;
		[MeterNameAttribute("FaxImpressions")]
        public Int64 FaxImpressions = -1;
		[MeterNameAttribute("FaxImpressionsUnit")]
		public eDevDetailUnit FaxImpressionsUnit;
		[MeterNameAttribute("EmbeddedFaxImpressions")]
        public Int64 EmbeddedFaxImpressions = -1;
		[MeterNameAttribute("EmbeddedFaxImpressionsUnit")]
		public eDevDetailUnit EmbeddedFaxImpressionsUnit;
		[MeterNameAttribute("EmbeddedFaxSheets")]
        public Int64 EmbeddedFaxSheets = -1;
		[MeterNameAttribute("EmbeddedFaxSheetsUnit")]
		public eDevDetailUnit EmbeddedFaxSheetsUnit;
		[MeterNameAttribute("EmbeddedFaxLargeSheets")]
        public Int64 EmbeddedFaxLargeSheets = -1;
		[MeterNameAttribute("EmbeddedFaxLargeSheetsUnit")]
		public eDevDetailUnit EmbeddedFaxLargeSheetsUnit;
		[MeterNameAttribute("EmbeddedFax2SidedSheets")]
        public Int64 EmbeddedFax2SidedSheets = -1;
		[MeterNameAttribute("EmbeddedFax2SidedSheetsUnit")]
		public eDevDetailUnit EmbeddedFax2SidedSheetsUnit;
		[MeterNameAttribute("ScannedImagesStored")]
        public Int64 ScannedImagesStored = -1;
		[MeterNameAttribute("ScannedImagesStoredUnit")]
		public eDevDetailUnit ScannedImagesStoredUnit;
		[MeterNameAttribute("FaxImagesReceived")]
        public Int64 FaxImagesReceived = -1;
		[MeterNameAttribute("FaxImagesReceivedUnit")]
		public eDevDetailUnit FaxImagesReceivedUnit;
		[MeterNameAttribute("ServerFaxImagesReceived")]
        public Int64 ServerFaxImagesReceived = -1;
		[MeterNameAttribute("ServerFaxImagesReceivedUnit")]
		public eDevDetailUnit ServerFaxImagesReceivedUnit;
		[MeterNameAttribute("ServerFaxImpressions")]
        public Int64 ServerFaxImpressions = -1;
		[MeterNameAttribute("ServerFaxImpressionsUnit")]
		public eDevDetailUnit ServerFaxImpressionsUnit;
		[MeterNameAttribute("InternetFaxImagesReceived")]
        public Int64 InternetFaxImagesReceived = -1;
		[MeterNameAttribute("InternetFaxImagesReceivedUnit")]
		public eDevDetailUnit InternetFaxImagesReceivedUnit;
		[MeterNameAttribute("InternetFaxImpressions")]
        public Int64 InternetFaxImpressions = -1;
		[MeterNameAttribute("InternetFaxImpressionsUnit")]
		public eDevDetailUnit InternetFaxImpressionsUnit;
		[MeterNameAttribute("ScannedImpressions")]
        public Int64 ScannedImpressions = -1;
		[MeterNameAttribute("ScannedImpressionsUnit")]
		public eDevDetailUnit ScannedImpressionsUnit;
		[MeterNameAttribute("ReceivePrintBlackLargeImpressions")]
        public Int64 ReceivePrintBlackLargeImpressions = -1;
		[MeterNameAttribute("ReceivePrintBlackLargeImpressionsUnit")]
		public eDevDetailUnit ReceivePrintBlackLargeImpressionsUnit;
		[MeterNameAttribute("ReceivePrintBlackSmallImpressions")]
        public Int64 ReceivePrintBlackSmallImpressions = -1;
		[MeterNameAttribute("ReceivePrintBlackSmallImpressionsUnit")]
		public eDevDetailUnit ReceivePrintBlackSmallImpressionsUnit;
		[MeterNameAttribute("ReceiveColorPrintedLargeImpressions")]
        public Int64 ReceiveColorPrintedLargeImpressions = -1;
		[MeterNameAttribute("ReceiveColorPrintedLargeImpressionsUnit")]
		public eDevDetailUnit ReceiveColorPrintedLargeImpressionsUnit;
		[MeterNameAttribute("ReceiveColorPrintedSmallImpressions")]
        public Int64 ReceiveColorPrintedSmallImpressions = -1;
		[MeterNameAttribute("ReceiveColorPrintedSmallImpressionsUnit")]
		public eDevDetailUnit ReceiveColorPrintedSmallImpressionsUnit;
		[MeterNameAttribute("ColorCopyedLargeImpressions")]
        public Int64 ColorCopyedLargeImpressions = -1;
		[MeterNameAttribute("ColorCopyedLargeImpressionsUnit")]
		public eDevDetailUnit ColorCopyedLargeImpressionsUnit;
		[MeterNameAttribute("ColorCopyedSmallImpressions")]
        public Int64 ColorCopyedSmallImpressions = -1;
		[MeterNameAttribute("ColorCopyedSmallImpressionsUnit")]
		public eDevDetailUnit ColorCopyedSmallImpressionsUnit;
		[MeterNameAttribute("ColorPrintedSmallImpressions")]
        public Int64 ColorPrintedSmallImpressions = -1;
		[MeterNameAttribute("ColorPrintedSmallImpressionsUnit")]
		public eDevDetailUnit ColorPrintedSmallImpressionsUnit;
		[MeterNameAttribute("ColorPrintedlargeImpressions")]
        public Int64 ColorPrintedlargeImpressions = -1;
		[MeterNameAttribute("ColorPrintedlargeImpressionsUnit")]
		public eDevDetailUnit ColorPrintedlargeImpressionsUnit;
		[MeterNameAttribute("BlackSmallImpressions")]
        public Int64 BlackSmallImpressions = -1;
		/// <summary>
		/// From this field on, many unit fields are pre-set to Impressions. Those units are in
		/// place before any value is read.
		/// </summary>
		[MeterNameAttribute("BlackSmallImpressionsUnit")]
		public eDevDetailUnit BlackSmallImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("ColorSmallImpressions")]
        public Int64 ColorSmallImpressions = -1;
		[MeterNameAttribute("ColorSmallImpressionsUnit")]
		public eDevDetailUnit ColorSmallImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("SmallImpressions")]
        public Int64 SmallImpressions = -1;
		[MeterNameAttribute("SmallImpressionsUnit")]
		public eDevDetailUnit SmallImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("BlackImpressions2")]
        public Int64 BlackImpressions2 = -1;
		[MeterNameAttribute("BlackImpressions2Unit")]
		public eDevDetailUnit BlackImpressions2Unit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("ColorImpressions2")]
        public Int64 ColorImpressions2 = -1;
		[MeterNameAttribute("ColorImpressions2Unit")]
		public eDevDetailUnit ColorImpressions2Unit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("TotalImpressions2")]
        public Int64 TotalImpressions2 = -1;
		[MeterNameAttribute("TotalImpressions2Unit")]
		public eDevDetailUnit TotalImpressions2Unit = eDevDetailUnit.Impressions;
		/// <summary>
		/// The field names Meter1 to Meter4 differ from their meter names. Lookups must use the
		/// attribute string, not the field name.
		/// </summary>
		[MeterNameAttribute("TalviTecMeter1")]
        public Int64 Meter1 = -1;
		[MeterNameAttribute("TalviTecMeter1Unit")]
		public eDevDetailUnit Meter1Unit;
		[MeterNameAttribute("TalviTecMeter2")]
        public Int64 Meter2 = -1;
		[MeterNameAttribute("TalviTecMeter2Unit")]
		public eDevDetailUnit Meter2Unit;
		[MeterNameAttribute("TalviTecMeter3")]  
        public Int64 Meter3 = -1;
		[MeterNameAttribute("TalviTecMeter3Unit")]
		public eDevDetailUnit Meter3Unit;
		[MeterNameAttribute("TalviTecMeter4")]
        public Int64 Meter4 = -1;
		[MeterNameAttribute("TalviTecMeter4Unit")]
		public eDevDetailUnit Meter4Unit;
		[MeterNameAttribute("A4EquivalentImpressions")]
        public Int64 A4EquivalentImpressions = -1;
		[MeterNameAttribute("A4EquivalentImpressionsUnit")]
		public eDevDetailUnit A4EquivalentImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("A4EquivalentImpressionsMono")]
        public Int64 A4EquivalentImpressionsMono = -1;
		[MeterNameAttribute("A4EquivalentImpressionsMonoUnit")]
		public eDevDetailUnit A4EquivalentImpressionsMonoUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("A4EquivalentImpressionsColor")]
        public Int64 A4EquivalentImpressionsColor = -1;
		[MeterNameAttribute("A4EquivalentImpressionsColorUnit")]
		public eDevDetailUnit A4EquivalentImpressionsColorUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("SingleImpressions")]
        public Int64 SingleImpressions = -1;
		[MeterNameAttribute("SingleImpressionsUnit")]
		public eDevDetailUnit SingleImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("SingleImpressionsMono")]
        public Int64 SingleImpressionsMono = -1;
		[MeterNameAttribute("SingleImpressionsMonoUnit")]
		public eDevDetailUnit SingleImpressionsMonoUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("SingleImpressionsColor")]
        public Int64 SingleImpressionsColor = -1;
		[MeterNameAttribute("SingleImpressionsColorUnit")]
		public eDevDetailUnit SingleImpressionsColorUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("ExtraLongImpressions")]
        public Int64 ExtraLongImpressions = -1;
		[MeterNameAttribute("ExtraLongImpressionsUnit")]
		public eDevDetailUnit ExtraLongImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("ColorExtraLongImpressions")]
        public Int64 ColorExtraLongImpressions = -1;
		[MeterNameAttribute("ColorExtraLongImpressionsUnit")]
		public eDevDetailUnit ColorExtraLongImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("BlackExtraLongImpressions")]
        public Int64 BlackExtraLongImpressions = -1;
		[MeterNameAttribute("BlackExtraLongImpressionsUnit")]
		public eDevDetailUnit BlackExtraLongImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("ExtraLongSheets")]
        public Int64 ExtraLongSheets = -1;
		/// <summary>
		/// The extra-long sheet counters default their units to Sheets rather than Impressions.
		/// Keep each pair consistent when adding entries.
		/// </summary>
		[MeterNameAttribute("ExtraLongSheetsUnit")]
		public eDevDetailUnit ExtraLongSheetsUnit = eDevDetailUnit.Sheets;
		[MeterNameAttribute("BlackExtraLongSheets")]
        public Int64 BlackExtraLongSheets = -1;
		[MeterNameAttribute("BlackExtraLongSheetsUnit")]
		public eDevDetailUnit BlackExtraLongSheetsUnit = eDevDetailUnit.Sheets;
		[MeterNameAttribute("ColorExtraLongSheets")]
        public Int64 ColorExtraLongSheets = -1;
		[MeterNameAttribute("ColorExtraLongSheetsUnit")]
		public eDevDetailUnit ColorExtraLongSheetsUnit = eDevDetailUnit.Sheets;
		[MeterNameAttribute("BlackPrintedExtraLongSheets")]
        public Int64 BlackPrintedExtraLongSheets = -1;
		[MeterNameAttribute("BlackPrintedExtraLongSheetsUnit")]
		public eDevDetailUnit BlackPrintedExtraLongSheetsUnit = eDevDetailUnit.Sheets;
		[MeterNameAttribute("ColorPrintedExtraLongSheets")]
        public Int64 ColorPrintedExtraLongSheets = -1;
		[MeterNameAttribute("ColorPrintedExtraLongSheetsUnit")]
		public eDevDetailUnit ColorPrintedExtraLongSheetsUnit = eDevDetailUnit.Sheets;
		[MeterNameAttribute("T3xA4LongImpressions")]
        public Int64 T3xA4LongImpressions = -1;
		[MeterNameAttribute("T3xA4LongImpressionsUnit")]
		public eDevDetailUnit T3xA4LongImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("Black3xA4LongImpressions")]
        public Int64 Black3xA4LongImpressions = -1;
		[MeterNameAttribute("Black3xA4LongImpressionsUnit")]
		public eDevDetailUnit Black3xA4LongImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("Color3xA4LongImpressions")]
        public Int64 Color3xA4LongImpressions = -1;
		[MeterNameAttribute("Color3xA4LongImpressionsUnit")]
		public eDevDetailUnit Color3xA4LongImpressionsUnit = eDevDetailUnit.Impressions;
		/// <summary>
		/// DisplayLowTonerWarningsMsg, ServicePlanMode and LowSupplyWarning are plain Int64 values
		/// with no unit field. Because they are Int64 and default to -1, setting any one of them
		/// alone makes DateRetrieved return the read time.
		/// </summary>
		[MeterNameAttribute("DisplayLowTonerWarningsMsg")]
        public Int64 DisplayLowTonerWarningsMsg = -1;
		[MeterNameAttribute("ServicePlanMode")]
		public Int64 ServicePlanMode = -1;
		[MeterNameAttribute("LowSupplyWarning")]
		public Int64 LowSupplyWarning = -1;
		[MeterNameAttribute("ColorLevel2Impressions")]
        public Int64 ThreeTieredColorLevel2Impressions = -1;
		[MeterNameAttribute("ColorLevel2ImpressionsUnit")]
		public eDevDetailUnit ThreeTieredColorLevel2ImpressionsUnit;
		[MeterNameAttribute("ColorLevel3Impressions")]
        public Int64 ThreeTieredColorLevel3Impressions = -1;
		[MeterNameAttribute("ColorLevel3ImpressionsUnit")]
		public eDevDetailUnit ThreeTieredColorLevel3ImpressionsUnit;
		[MeterNameAttribute("Level1Impressions")]
        public Int64 ThreeTieredLevel1Impression = -1;
		[MeterNameAttribute("Level1ImpressionsUnit")]
		public eDevDetailUnit ThreeTieredLevel1ImpressionUnit;
		[MeterNameAttribute("Level2Impressions")]
        public Int64 ThreeTieredLevel2Impression = -1;
		[MeterNameAttribute("Level2ImpressionsUnit")]
		public eDevDetailUnit ThreeTieredLevel2ImpressionUnit;
		[MeterNameAttribute("Level3Impressions")]
        public Int64 ThreeTieredLevel3Impression = -1;
		[MeterNameAttribute("Level3ImpressionsUnit")]
		public eDevDetailUnit ThreeTieredLevel3ImpressionUnit;
		[MeterNameAttribute("BlackPlusColorLevel1Impressions")]
        public Int64 ThreeTieredBlackPlusColorLevel1Impressions = -1;
		[MeterNameAttribute("BlackPlusColorLevel1ImpressionsUnit")]
		public eDevDetailUnit ThreeTieredBlackPlusColorLevel1ImpressionsUnit;
		[MeterNameAttribute("CopiesMonoDuplexCount")]
        public Int64 CopiesMonoDuplexCount = -1;
		[MeterNameAttribute("CopiesMonoDuplexCountUnit")]
		public eDevDetailUnit CopiesMonoDuplexCountUnit;
		[MeterNameAttribute("CopiesColorDuplexCount")]
        public Int64 CopiesColorDuplexCount = -1;
		[MeterNameAttribute("CopiesColorDuplexCountUnit")]
		public eDevDetailUnit CopiesColorDuplexCountUnit;
		[MeterNameAttribute("PrintsMonoDuplexCount")]
        public Int64 PrintsMonoDuplexCount = -1;
		[MeterNameAttribute("PrintsMonoDuplexCountUnit")]
		public eDevDetailUnit PrintsMonoDuplexCountUnit;
		[MeterNameAttribute("PrintsColorDuplexCount")]
        public Int64 PrintsColorDuplexCount = -1;
		[MeterNameAttribute("PrintsColorDuplexCountUnit")]
		public eDevDetailUnit PrintsColorDuplexCountUnit;
		[MeterNameAttribute("TotalOtherImpressions")]
		public Int64 TotalOtherImpressions = -1;
		[MeterNameAttribute("TotalOtherImpressionsUnit")]
		public eDevDetailUnit TotalOtherImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("ColorFaxImpressions")]
		public Int64 ColorFaxImpressions = -1;
		[MeterNameAttribute("ColorFaxImpressionsUnit")]
		public eDevDetailUnit ColorFaxImpressionsUnit = eDevDetailUnit.Impressions;
		[MeterNameAttribute("BlackFaxImpressions")]
		public Int64 BlackFaxImpressions = -1;
		[MeterNameAttribute("BlackFaxImpressionsUnit")]
		public eDevDetailUnit BlackFaxImpressionsUnit = eDevDetailUnit.Impressions;

		// other stuff not reported by Meters file
		public bool UsedForUIDisplay;

		/// <summary>
		/// This is captured with DateTime.Now, in local time, when the instance is created, not
		/// when the counters are filled in. Nothing here updates it later, so it reflects object
		/// creation even if the counters are assigned much later.
		/// </summary>
		private DateTime _dateRetreived = DateTime.Now;

        public DateTime DateRetrieved
        {
            get
            {
                // The read time is given only when at least one Int64 field holds something other
                // than -1. A freshly built instance, with every counter still at -1, reports
                // DateTime.MinValue instead of its construction time.
                if (anyMeterValid())
                {
                    return _dateRetreived;
                }
                else
                    return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Uses reflection rather than a fixed list, so any Int64 field added later takes part in
        /// this check automatically. That includes fields that are not counters.
        /// </summary>
        private bool anyMeterValid()
        {
			bool bRet = false;
			// GetFields() with no binding flags returns only public fields. The private timestamp
			// field is therefore never examined.
			FieldInfo[] fields = this.GetType().GetFields();
			foreach(FieldInfo field in fields)
            {
				// Only fields whose type is exactly Int64 are tested. The unit enums and the bool
				// are skipped, so a unit that holds a non-default value never counts as a reading.
				if (field.FieldType == typeof(Int64))
                {
					// The unboxing cast works only because the type check above has already
					// matched Int64 exactly.
					long val = (Int64)field.GetValue(this);
					// Only the -1 sentinel counts as "not reported". Any other number, including 0
					// or a negative value other than -1, makes the meters count as valid.
					if (val != -1)
                    {
						bRet = true;
						// One reported counter is enough, so the scan stops at the first match.
						break;
                    }
                }
            }
			return bRet;
        }
    }
}
