namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Value type of a group-filter attribute (the "expression_type" of groupFilterUtil's
	/// catalogue). The numbers are those the policy editor's copy of the catalogue stores
	/// (MimeZo PolicyManager); 20 is groupFilterUtil.ciMAXEXPRESSIONS.
	/// </summary>
	public enum CWWSearchExprEnum
	{
		ciBOOLEAN = 0,
		ciSTRING = 1,
		ciMACADDRESS = 2,
		ciIPADDRESS = 3,
		ciBIGINT = 4,
		ciTIMETICKS = 5,
		ciINTEGER = 6,
		ciDATETIME = 7,
		ciCONFIGURABLE = 8,
		ciQUEUESTATUS = 21,
		ciICON = 23,
		ciFINISHINGCAPABILITY = 24,
		ciPRINTERPORTTYPE = 25,
		ciDISCMETHOD = 26,
		ciLANGUAGES = 27,
		ciMARKTECH = 28,
		ciTYPES = 29,
		ciOSTYPEEX = 30,
		ciADRSTATISTICSts = 31,
		ciFAXSTATUS = 32,
		ciENABLED = 33,
		ciINTEGERTYPES = 34,
		ciSTRINGUPDATABLE = 35,
		ciPROTOCOLASYMBOL = 36,
		ciIPADDRESSSOURCE = 37,
		ciDEVICEACCOUNTINGSTATE = 38,
		ciSERVICEMESSAGES = 39
	}
}
