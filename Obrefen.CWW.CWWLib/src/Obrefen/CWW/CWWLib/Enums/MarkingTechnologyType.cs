namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Marker technology a device reports (prtMarkerMarkTech of the Printer MIB, RFC 3805),
	/// as Common.getMarkingTechString switches on it.
	/// </summary>
	public class MarkingTechnologyType
	{
		public const int OTHER = 1;
		public const int UNKNOWN = 2;
		public const int ELECTROPHOTOGRAPHICLED = 3;
		public const int ELECTROPHOTOGRAPHICLASER = 4;
		public const int ELECTROPHOTOGRAPHICOTHER = 5;
		public const int DOTMATRIX9 = 6;
		public const int DOTMATRIX24 = 7;
		public const int DOTMATRIXOTHER = 8;
		public const int FULLYFORMED = 9;
		public const int IMPACTBAND = 10;
		public const int IMPACTOTHER = 11;
		public const int INKJETAQUEOUS = 12;
		public const int INKJETSOLID = 13;
		public const int INKJETOTHER = 14;
		public const int PEN = 15;
		public const int THERMALTRANSFER = 16;
		public const int THERMALSENSITIVE = 17;
		public const int THERMALDIFFUSION = 18;
		public const int THERMALOTHER = 19;
		public const int ELECTROERSION = 20;
		public const int ELECTROSTATIC = 21;
		public const int PHOTOGRAPHICMICROFICHE = 22;
		public const int PHOTOGRAPHICIMAGESETTER = 23;
		public const int PHOTOGRAPHICOTHER = 24;
		public const int IONDEPOSITION = 25;
		public const int ENERGYBEAM = 26;
		public const int TYPESETTER = 27;
	}
}
