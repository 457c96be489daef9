using System;

namespace Obrefen.CWW.CWWLib.Entities {
	public class PrinterAlerts {

		#region Public Properties

		public int PrinterID {get; set;}
		public long Time {get;set;}
		public int Index {get;set;}
		public int SeverityLevel {get;set;}
		public int Code {get;set;}
		public int SubUnit {get;set;}
		public int SubUnitIndex {get;set;}
		public int SubUnitLocation {get;set;}
		public int TrainingLevel {get;set;}
		public string Description {get;set;}
		public DateTime AlertDate {get;set;}
		public DateTime PollDate {get;set;}

		#endregion Public Properties
	}
}
