namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The stored e-mail attachment option (gs_attachmentOption), as the e-mail server page sets it
	/// and ReportSendType reads it: 0 attach, 1 attach unless over the size limit (2 stores on the
	/// server and sends a link).
	/// </summary>
	public enum AttachmentOptions
	{
		Attach = 0,
		AttachSize = 1
	}
}
