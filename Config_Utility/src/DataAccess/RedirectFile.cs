using System;
using System.IO;

using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.GARDETRA.WinFormsControls;
using MimeZo.SecurityProvider;

namespace Config_Utility.DataAccess
{
	/// <summary>
	/// This class is used to create a redirect file to be executed 
	/// if the Configuration Utility was moved.
	/// </summary>
	public sealed class RedirectFile
	{
		#region attributes
		private string locationPath;
		private string directory;
		private const string REDIRECT = @"redirect";
		
		private const string FILE_NAME = @"default.aspx";

		private FileInfo HTMLfile;
		/// <summary>
		/// Local Internet Explorer error page that the not-found redirect sends the browser to.
		/// </summary>
		private const string NO_PAGE = "res://C:\\WINDOWS\\system32\\shdoclc.dll/dnserror.htm";

		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="location">New path to Configuration Utility</param>
		public RedirectFile(string location) 
		{
			locationPath = location;
			// InstallPath is joined with no separator, so it must end with a backslash.
			directory = AppContext.InstallPath + REDIRECT;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public RedirectFile() 
		{

			directory =AppContext.InstallPath + REDIRECT;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Creates a redirect file and directory if necessary
		/// in the CWW directory.
		/// </summary>
		/// <param name="redirect">When true the redirect file is for a successful
		/// redirect to the new Configuration Utility location.  When false the
		/// redirect file is when the Utility is not found in the specified 
		/// location.</param>
		public void create(bool redirect) 
		{
			try
			{
                // Refuses to write outside a valid directory; a rejected path is only logged, not
                // thrown to the caller.
                if (!SecurityCommon.ValidatePath(directory, SecurityCommon.PathValidatorDirectories.AmbiguousAny, true))
                {
                    throw new DMException("RedirectFile.create: Attempt to reference invalid path: " + SecurityCommon.Escape(directory));
                }

				DirectoryInfo d = new DirectoryInfo(directory);
			
				if (!d.Exists) 
				{
					d.Create();
				}
			
				// Overwrites any existing default.aspx in the redirect folder.
				HTMLfile = new FileInfo(directory + "\\" + FILE_NAME); 
				// The writer is closed only on success; an IO exception escapes this method with
				// the file left open.
				StreamWriter writer = HTMLfile.CreateText();
				writer.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\n");
				writer.WriteLine("<html>\n");
				writer.WriteLine("<head>\n");
				writer.WriteLine("<title></title>\n");

				if (!redirect) 
				{

					// Refreshes at once to the error page used when the utility cannot be found.
					writer.WriteLine("<META HTTP-EQUIV=\"Refresh\" CONTENT=\"0; URL=res://C:\\WINDOWS\\system32\\shdoclc.dll/dnserror.htm\">");
					writer.WriteLine("</head>\n");
					writer.WriteLine("<body>\n");
				}
				else
				{
					// Paths are relative, two levels up from the redirect folder, to the new site
					// location.
					writer.WriteLine("<link href=\"../../"+locationPath + "/assets/skin_obrefen1/stylesheets/sdi_style.css\" type=\"text/css\" rel=\"stylesheet\"/>");
					writer.WriteLine("</head>\n");
					// Waits 500 milliseconds before moving to the new location's default page.
					writer.WriteLine("<body onload=window.setTimeout(\"window.location.href='../../"+locationPath +"/default.aspx'\",500)>\n");
					writer.WriteLine("<div class=\"bodyBold\">"+BaseAppContext.GetString("SDE_SITE_MOVED")+
                        "<br><br>"+BaseAppContext.GetString("SDE_BEING_REDIRECTED_PCTLOCATIONPCT")+
						"</a><br><br>"+BaseAppContext.GetString("SDE_PLEASE_WAIT_WHILE2")+
						"<br><br><a href=\"../../"+locationPath+"\">"+BaseAppContext.GetString("SDE_NEW_LOCATION")+"</div>");
				}
				writer.WriteLine("</body>\n");
				writer.WriteLine("</html>");
				writer.Close();
			}
			catch(DMException errormsg)
			{
				TalriraEventLog.WriteEntry("Obrefen Configuration Utility", errormsg.Message);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the directory that the redirect file is located in.
		/// </summary>
		public string Path { get { return AppContext.InstallPath + REDIRECT; } }
		#endregion
		 
	}
}
