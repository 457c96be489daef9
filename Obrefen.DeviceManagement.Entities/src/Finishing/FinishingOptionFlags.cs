using System;

namespace Obrefen.DeviceManagement.Entities.Finishing
{
	/// <summary>
	/// Each bit is 2 raised to one less than the matching FinishingDeviceType value. For example,
	/// Folder 4 maps to 8 and Inserter 18 maps to 131072.
	/// </summary>
	[Flags()]
	public enum FinishingOptionFlags
	{
		Other = 1,
		Unknown = 2,
		Stitcher = 4,
		Folder = 8,
		Binder = 16,
		Trimmer = 32,
		DieCutter = 64,
		Puncher = 128,
		Perforater = 256,
		Slitter = 512,
		SeparationCutter = 1024,
		Imprinter = 2048,
		Wrapper = 4096,
		Bander = 8192,
		MakeEnvelope = 16384,
		Stacker = 32768,
		SheetRotator = 65536,
		Inserter = 131072
	}
}
