/*
 * Streams a file named by the "fileName" query string to the client on the first page load. The
 * name loses everything up to its last "..\" and "../", is mapped to a full physical path, and
 * must lie under the application root, avoid ASP.NET server-only folders and file types, and pass
 * ValidatePath before FileDownload writes it; a missing file gets a 404.
 */
using System;
using System.Web;
using System.IO;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for XDMDownLoader.
	/// </summary>
	public class XDMDownLoader : CWWBasePage
	{
		private void downloadFile()
		{
			string szFilePathD = Request.QueryString["fileName"];

			// Example: "a/..\..\x.txt" keeps "x.txt"; the backslash form is cut first, so
			// "..\a/../b" becomes "a/../b" and then "b".
			if (szFilePathD.IndexOf(@"..\") >= 0)
			{
				int nCut = szFilePathD.LastIndexOf(@"..\");
				nCut += 3;
				szFilePathD = szFilePathD.Substring(nCut);
			}
			if (szFilePathD.IndexOf("../") >= 0)
			{
				int nCut = szFilePathD.LastIndexOf("../");
				nCut += 3;
				szFilePathD = szFilePathD.Substring(nCut);
			}
			szFilePathD = Path.GetFullPath(Server.MapPath(this.Page.ResolveUrl(szFilePathD)));
			string szAppRoot = Path.GetFullPath(Request.PhysicalApplicationPath);
			// The trailing separator makes the prefix test reject sibling folders whose names only
			// begin with the root's name.
			if (!szAppRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				szAppRoot += Path.DirectorySeparatorChar;
			}
			if (!szFilePathD.StartsWith(szAppRoot, StringComparison.OrdinalIgnoreCase))
				throw new Exception("Download: Attempt to use unsafe path: " + szFilePathD);
			if (IsServerOnlyFile(szFilePathD, szAppRoot))
				throw new Exception("Download: Attempt to use unsafe path: " + szFilePathD);
			FileInfo fiFileD = new FileInfo(szFilePathD);
			string szName = fiFileD.Name;

			if (fiFileD.Exists)
			{
				FileDownload FileDL = new FileDownload(GS);
				Server.ScriptTimeout = FileDL.TimeoutSeconds;
				var szFilePath = new Uri(szFilePathD);
				if (!string.IsNullOrEmpty(szFilePath.LocalPath) && !MimeZo.SecurityProvider.SecurityCommon.ValidatePath(szFilePath.LocalPath, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.Absolute, true))
					throw new Exception("Download: Attempt to use unsafe path: " + szFilePath.LocalPath);
				FileDL.DownloadFile(Response, szFilePath, szName);
			}
			else
			{
				Response.StatusCode = 404;
			}
		}

		internal static bool IsServerOnlyFile(string szFullPath, string szAppRoot)
		{
			string[] aszDirs = { "bin", "App_Code", "App_Data", "App_GlobalResources", "App_LocalResources", "App_WebReferences", "App_Browsers" };
			string[] aszExts = { ".config", ".cs", ".vb", ".asax", ".aspx", ".ascx", ".ashx", ".asmx", ".master", ".resx", ".sitemap", ".skin", ".browser", ".cshtml", ".vbhtml", ".csproj", ".vbproj", ".licx" };
			// Only the part below the root is split, so folders above the application never match;
			// any segment, even the file name, equal to a listed folder counts.
			string[] aszParts = szFullPath.Substring(szAppRoot.Length).Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			foreach (string szPart in aszParts)
			{
				if (Array.Exists(aszDirs, d => string.Equals(d, szPart, StringComparison.OrdinalIgnoreCase)))
					return true;
			}
			string szExt = Path.GetExtension(szFullPath);
			return Array.Exists(aszExts, x => string.Equals(x, szExt, StringComparison.OrdinalIgnoreCase));
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				downloadFile();
			}
		}
	}
}
