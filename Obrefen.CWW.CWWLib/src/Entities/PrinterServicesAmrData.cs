namespace Obrefen.CWW.CWWLib.Entities {
	public struct AmrDataElement {
		public long Count;
		public int Unit;
		/// <summary>
		/// Count and Unit are public fields, so a copy of this struct is independent of the element
		/// it came from.
		/// </summary>
		public AmrDataElement(long count, int unit) {
			this.Count = count;
			this.Unit = unit;
		}
	}
	
	/// <summary>
	/// Every meter starts at -1 for both count and unit, which marks a value the device has not
	/// reported; read a -1 count as "absent", not as zero pages.
	/// </summary>
	public class PrinterServicesAmrData {
		/// <summary>
		/// Fields rather than properties: callers can set PageCount.Count in place, which a
		/// struct-typed property would not allow.
		/// </summary>
		public AmrDataElement PageCount = new AmrDataElement(-1, -1);
		public AmrDataElement PageCountMono = new AmrDataElement(-1, -1);
		public AmrDataElement PageCountColor = new AmrDataElement(-1, -1);
		public AmrDataElement TotalImpressions = new AmrDataElement(-1, -1);
		public AmrDataElement LargePageCountMono = new AmrDataElement(-1, -1);
		public AmrDataElement LargePageCountColor = new AmrDataElement(-1, -1);
		public AmrDataElement ThreeTieredBlackPlusColorLevel1Meter = new AmrDataElement(-1, -1);
		public AmrDataElement ThreeTieredColorLevel2Meter = new AmrDataElement(-1, -1);
		public AmrDataElement ThreeTieredColorLevel3Meter = new AmrDataElement(-1, -1);
		public AmrDataElement ThreeTieredLevel1Meter = new AmrDataElement(-1, -1);
		public AmrDataElement ThreeTieredLevel2Meter = new AmrDataElement(-1, -1);
		public AmrDataElement ThreeTieredLevel3Meter = new AmrDataElement(-1, -1);
	}
}
