namespace Obrefen.CWW.CWWLib.ConfigurationSet.Other
{
	/// <summary>
	/// QRGeneration.QRGenAction as the QR codes control stores it: no action or generate the QR codes;
	/// -1 (DO_NOT_SET) is the unset value OtherManager and SmartOtherConfigSet test for.
	/// </summary>
	public enum QRGenAction
	{
		DO_NOT_SET = -1,
		NO_ACTION = 0,
		QR_CODE = 1
	}

	/// <summary>QRGeneration.OutputFileType: the image format of the generated QR code files, in the control's order.</summary>
	public enum FileType
	{
		PNG = 0,
		JPG = 1,
		GIF = 2
	}

	/// <summary>QRGeneration.OutputFileIdentifier: what names each printer's QR code file, in the control's order.</summary>
	public enum FileIdentifier
	{
		IP_ADDRESS = 0,
		MAC_ADDRESS = 1,
		SERIAL_NUMBER = 2
	}

	/// <summary>
	/// The kind of folder a test-connection button checks (TestConnectionCtrl.Type, passed to
	/// TestConnectionManager): a file system folder is type 13, the read/write check of a directory.
	/// </summary>
	public enum SmartFolderType
	{
		SFOLDER_FILESYSTEM = 13
	}
}
