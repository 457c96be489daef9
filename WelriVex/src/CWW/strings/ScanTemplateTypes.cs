namespace Obrefen.CWW.strings
{
	/// <summary>
	/// When a scan template's job confirmation sheet is produced (BasicSettingsCtrl's drop-down; the item
	/// values are these numbers).
	/// </summary>
	public enum ConfirmationSheetType
	{
		None = 0,
		Email = 1,
		Fax = 2,
		Print = 3,
		All = 4,
		Any = 5,
	}

	/// <summary>
	/// The attachment file format of a scan template (BasicSettingsCtrl.AttachmentTypeValue holds the number):
	/// TIFF_Single is one multi-page TIFF, TIFF one file per page.
	/// </summary>
	public enum FileType
	{
		PDF = 0,
		PDF_PDFA = 1,
		TIFF_Single = 2,
		TIFF = 3,
		JPEG = 4,
		XPS = 5,
	}
}
