namespace Obrefen.CWW.CWWLib.Entities {
	public class PrinterPolicyComplianceMap {
		public int PrinterID { get; set; }
		public int PolicyID { get; set; }
		public string PolicyName { get; set; }
		public int CompliancePercent { get; set; }
		public string ColorCode { get; set; }
	}
}
