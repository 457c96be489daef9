using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
	/// <summary>
	/// Static helpers that log a message and then show it in a ObrefenMessageBox under the shared
	/// wizard caption. They centre the box on a parent window when one can be found, and on the
	/// screen otherwise.
	/// </summary>
	public class Dialogs : LoggingClass
	{
		/// <summary>
		/// Resolved once, when the class is first used. Every dialog shares this caption.
		/// </summary>
		public static string DialogCaption = Internationalization.Core.GetStringFromEnum("SDE_OBREFEN_SETUP_WIZARD1");

		[DllImport("user32.dll")]
		private static extern IntPtr GetForegroundWindow();

		/// <summary>
		/// Returns the foreground window only if it belongs to this process's Windows Forms
		/// controls. Otherwise it falls back to the process main window. Returns null when neither
		/// maps to a control, and callers then centre on the screen.
		/// </summary>
		public static IWin32Window GetCurrentActiveWindow()
		{
			IWin32Window window;

			// Control.FromHandle gives null for handles not owned by this process, so a foreground
			// window of another application is skipped.
			window = Control.FromHandle(GetForegroundWindow());

			if (window != null)
			{
				return window;
			}

			window = Control.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);

			if (window != null)
			{
				return window;
			}

			return null;
		}

		public static void DialogError(string pvErrorMessage, IWin32Window parent = null)
		{
			logger.Output("DialogError: " + pvErrorMessage);

			// A caller-supplied parent always wins. The active window is looked up only when none
			// is given.
			if (parent == null)
			{
				parent = Dialogs.GetCurrentActiveWindow();
			}

			// Still null after the lookup means there is nothing to centre on, so the box is
			// placed at screen centre.
			if (parent == null)
			{
				ObrefenMessageBox.ShowMessageBox(pvErrorMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Error, FormStartPosition.CenterScreen);
			}
			else
			{
				ObrefenMessageBox.ShowMessageBox(pvErrorMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Error, FormStartPosition.CenterParent, parent);
			}
		}

		/// <summary>
		/// Same as the other error dialog, but also passes an icon to the message box alongside the
		/// error image.
		/// </summary>
		public static void DialogError(string pvErrorMessage, System.Drawing.Icon icon, IWin32Window parent = null)
		{
			logger.Output("DialogError: " + pvErrorMessage);

			if (parent == null)
			{
				parent = Dialogs.GetCurrentActiveWindow();
			}

			if (parent == null)
			{
				ObrefenMessageBox.ShowMessageBox(pvErrorMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Error, icon, FormStartPosition.CenterScreen);
			}
			else
			{
				ObrefenMessageBox.ShowMessageBox(pvErrorMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Error, icon, FormStartPosition.CenterParent, parent);
			}
		}

		public static void DialogWarning(string pvErrorMessage, IWin32Window parent = null)
		{
			logger.Output("DialogWarning: " + pvErrorMessage);

			if (parent == null)
			{
				parent = Dialogs.GetCurrentActiveWindow();
			}

			if (parent == null)
			{
				ObrefenMessageBox.ShowMessageBox(pvErrorMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Warning, FormStartPosition.CenterScreen);
			}
			else
			{
				ObrefenMessageBox.ShowMessageBox(pvErrorMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Warning, FormStartPosition.CenterParent, parent);
			}
		}

		public static void DialogInfo(string pvErrorMessage, IWin32Window parent = null)
		{
			logger.Output("DialogInfo: " + pvErrorMessage);

			if (parent == null)
			{
				parent = Dialogs.GetCurrentActiveWindow();
			}

			if (parent == null)
			{
				ObrefenMessageBox.ShowMessageBox(pvErrorMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Info, FormStartPosition.CenterScreen);
			}
			else
			{
				ObrefenMessageBox.ShowMessageBox(pvErrorMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Info, FormStartPosition.CenterParent, parent);
			}
		}

		/// <summary>
		/// Shows a box with the given buttons and image and returns which button the user chose.
		/// </summary>
		public static DialogResult DialogResponse(string pvMessage, ObrefenMessageBox.ObrefenMessageBoxButtons pvButtons, System.Drawing.Image pvImage, IWin32Window parent = null)
		{
			logger.Output("DialogResponse: " + pvMessage);

			if (parent == null)
			{
				parent = Dialogs.GetCurrentActiveWindow();
			}

			if (parent == null)
			{
				return ObrefenMessageBox.ShowMessageBox(pvMessage, DialogCaption, pvButtons, pvImage, FormStartPosition.CenterScreen);
			}

			return ObrefenMessageBox.ShowMessageBox(pvMessage, DialogCaption, pvButtons, pvImage, FormStartPosition.CenterParent, parent);
		}

		public static DialogResult DialogResponse(string pvMessage, ObrefenMessageBox.ObrefenMessageBoxButtons pvButtons, System.Drawing.Icon pvIcon, IWin32Window parent = null)
		{
			logger.Output("DialogResponse: " + pvMessage);

			if (parent == null)
			{
				parent = Dialogs.GetCurrentActiveWindow();
			}

			if (parent == null)
			{
				return ObrefenMessageBox.ShowMessageBox(pvMessage, DialogCaption, pvButtons, pvIcon, FormStartPosition.CenterScreen);
			}

			return ObrefenMessageBox.ShowMessageBox(pvMessage, DialogCaption, pvButtons, pvIcon, FormStartPosition.CenterParent, parent);
		}

		/// <summary>
		/// Unlike the other overloads, the caller picks the start position. It is used whether or
		/// not a parent is found.
		/// </summary>
		public static DialogResult DialogResponse(string pvMessage, ObrefenMessageBox.ObrefenMessageBoxButtons pvButtons, System.Drawing.Icon pvIcon, System.Drawing.Image passedImage, FormStartPosition thisPosition, IWin32Window parent = null)
		{
			logger.Output("DialogResponse: " + pvMessage);

			if (parent == null)
			{
				parent = Dialogs.GetCurrentActiveWindow();
			}

			if (parent == null)
			{
				return ObrefenMessageBox.ShowMessageBox(pvMessage, DialogCaption, pvButtons, passedImage, pvIcon, thisPosition);
			}

			return ObrefenMessageBox.ShowMessageBox(pvMessage, DialogCaption, pvButtons, passedImage, pvIcon, thisPosition, parent);
		}

		public static void DialogOK(string pvMessage, IWin32Window parent = null)
		{
			logger.Output("DialogOK: " + pvMessage);

			if (parent == null)
			{
				parent = Dialogs.GetCurrentActiveWindow();
			}

			if (parent == null)
			{
				ObrefenMessageBox.ShowMessageBox(pvMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Info, FormStartPosition.CenterScreen);
			}
			else
			{
				ObrefenMessageBox.ShowMessageBox(pvMessage, DialogCaption, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Properties.Resources.MB_Info, FormStartPosition.CenterParent, parent);
			}
		}

		/// <summary>
		/// DialogPreRequisiteError
		/// </summary>
		/// <param name="winFeature">main area Logical name</param>
		/// <param name="subFeature">sub area Logical name</param>
		/// <param name="featureComp">sub area name</param>
		/// <param name="delim">delimiter</param>
		/// <param name="numSpaces">number of spaces before delimiter</param>
		/// <param name="pvParams">list of strings</param>
		public static void DialogPreRequisiteError(string winFeature, string subFeature, string featureComp, string delim, int numSpaces, params string[] pvParams)
		{
			// Defaults to the "Please enable" wording and to centring on the active window.
			DialogPreRequisiteError(winFeature, subFeature, featureComp, delim, numSpaces, true, null, pvParams);
		}

		/// <summary>
		/// DialogPreRequisiteError
		/// </summary>
		/// <param name="winFeature">main area Logical name</param>
		/// <param name="subFeature">sub area Logical name</param>
		/// <param name="featureComp">sub area name</param>
		/// <param name="delim">delimiter</param>
		/// <param name="numSpaces">number of spaces before delimiter</param>
		/// <param name="parent">parent window</param>
		/// <param name="pvParams">list of strings</param>
		public static void DialogPreRequisiteError(string winFeature, string subFeature, string featureComp, string delim, int numSpaces, IWin32Window parent, params string[] pvParams)
		{
			DialogPreRequisiteError(winFeature, subFeature, featureComp, delim, numSpaces, true, parent, pvParams);
		}

		/// <summary>
		/// DialogPreRequisiteError
		/// </summary>
		/// <param name="winFeature">main area Logical name</param>
		/// <param name="subFeature">sub area Logical name</param>
		/// <param name="featureComp">sub area name</param>
		/// <param name="delim">delimiter</param>
		/// <param name="numSpaces">number of spaces before delimiter</param>
		/// <param name="enabled">true=> "Please enable"; false => "Please disable"</param>
		/// <param name="pvParams">list of strings</param>
		public static void DialogPreRequisiteError(string winFeature, string subFeature, string featureComp, string delim, int numSpaces, bool enabled, params string[] pvParams)
		{
			DialogPreRequisiteError(winFeature, subFeature, featureComp, delim, numSpaces, enabled, null, pvParams);
		}

		/// <summary>
		/// DialogPreRequisiteError
		/// </summary>
		/// <param name="winFeature">main area Logical name</param>
		/// <param name="subFeature">sub area Logical name</param>
		/// <param name="featureComp">sub area name</param>
		/// <param name="delim">delimiter</param>
		/// <param name="numSpaces">number of spaces before delimiter</param>
		/// <param name="enabled">true=> "Please enable"; false => "Please disable"</param>
		/// <param name="parent">parent window</param>
		/// <param name="pvParams">list of strings</param>
		public static void DialogPreRequisiteError(string winFeature, string subFeature, string featureComp, string delim, int numSpaces, bool enabled, IWin32Window parent, params string[] pvParams)
		{
			// Builds one sentence from localized pieces, in order: feature, optional section,
			// optional component, enable or disable, then the items. For example, with numSpaces 2
			// and delim ",", items A, B, C become "A  ,  B  ,  C  ".
			var finalMessage = new System.Text.StringBuilder();

			// optionally override # of spaces if an error
			string spaces = " ";

			// Only 1 to 4 spaces are allowed around the delimiter. Zero, negative or larger counts
			// fall back to a single space.
			if ((numSpaces == 0) || (numSpaces > 4) || (0 > numSpaces))
			{
				numSpaces = 1;
			}

			// Starts at 1 because spaces already holds one space, so it ends with exactly
			// numSpaces spaces.
			for (int i = 1; i < numSpaces; i++)
			{
				spaces += " ";
			}

			// dilog to user
			// "Please/Disable <Winodws Feature> <Section/s> <Component> the following components:"

			string translatedString;

			if (enabled)
			{
				translatedString = Internationalization.Core.GetStringFromEnum("SDE_FOLLOWING_FMTSTR_COMPONENTS");
			}
			else
			{
				translatedString = Internationalization.Core.GetStringFromEnum("SDE_FOLLOWING_FMTSTR_COMPONENTS1");
			}

			// Every piece is padded with a space on both sides, so adjacent pieces are separated
			// by two spaces.
			finalMessage.Append(" " + string.Format(translatedString, Internationalization.Core.GetStringFromEnum(winFeature)) + " ");

			// An empty string skips the section part. A null value is not equal to "" and would
			// still be looked up.
			if (subFeature != "")
				finalMessage.Append(" " + string.Format(Internationalization.Core.GetStringFromEnum("SDE_IN_FMTSTR_SECTION"), Internationalization.Core.GetStringFromEnum(subFeature)) + " ");

			if (featureComp != "")
				finalMessage.Append(" " + string.Format(Internationalization.Core.GetStringFromEnum("SDE_UNDER_FMTSTR"), Internationalization.Core.GetStringFromEnum(featureComp)) + " ");

			if (enabled)
			{
				finalMessage.Append(" " + Internationalization.Core.GetStringFromEnum("SDE_PLEASE_ENABLE") + " ");
			}
			else
			{
				finalMessage.Append(" " + Internationalization.Core.GetStringFromEnum("SDE_PLEASE_DISABLE") + " ");
			}

			// The last item gets trailing spaces but no delimiter. With no items, the sentence
			// ends after the enable or disable text.
			int theArrayLength = pvParams.Length;

			for (int i = 0; i < theArrayLength; i++)
			{
				if (i != (theArrayLength - 1))
				{
					// Each item is a resource key and is translated before it is appended.
					finalMessage.Append(Internationalization.Core.GetStringFromEnum(pvParams[i]) + spaces + delim + spaces);
				}
				else
				{
					finalMessage.Append(Internationalization.Core.GetStringFromEnum(pvParams[i]) + spaces);
				}
			}

			// dialog to display the error
			DialogError(finalMessage.ToString(), parent);
		}
	}
}
