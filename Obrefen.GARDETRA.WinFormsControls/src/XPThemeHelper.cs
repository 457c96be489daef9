using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Obrefen.GARDETRA.WinFormsControls {
	/// <summary>
	/// Static-only helper, so the constructor is private.
	/// </summary>
	public sealed class XPThemeHelper {
		private const int STAP_ALLOW_NONCLIENT = 1;
		private const int STAP_ALLOW_CONTROLS = 2;
		private const int STAP_ALLOW_WEBCONTENT = 4;

		[DllImport("uxtheme.dll", EntryPoint="IsAppThemed")]
		private extern static bool IsAppThemed();

		[DllImport("uxtheme.dll", EntryPoint="IsThemeActive")]
		private extern static bool IsThemeActive();

		[DllImport("uxtheme.dll", EntryPoint="OpenThemeData")]
		private extern static IntPtr OpenThemeData(IntPtr hwnd, [In, MarshalAs(UnmanagedType.LPWStr)] string pszClassList);

		[DllImport("uxtheme.dll", EntryPoint="GetThemeColor")]
		private extern static int GetThemeColor(IntPtr hTheme, int Part, int State, int iColorID, out int ColorRef);

		[DllImport("uxtheme.dll", EntryPoint="GetThemeAppProperties")]
		private extern static int GetThemeAppProperties();

		private XPThemeHelper() {
		}

		/// <summary>
		/// Provides the color of the back of a tab page. Works on Windows XP or later only
		/// </summary>
		/// <param name="defaultColor">The color returned if Windows version is older than XP or the application is not themed</param>
		/// <returns>Color of tab back page</returns>
		public static Color GetTabPageColor(Color defaultColor) {
			// Checked first so uxtheme.dll entry points, resolved at first call, are never called
			// before XP.
			if (!IsWindowsXP) {
				return defaultColor;
			}
			if (!IsAppThemed()) {
				return defaultColor;
			}

			// No window is passed; theme data is opened by class name alone.
			IntPtr hwnd = IntPtr.Zero;

			IntPtr hTheme = OpenThemeData(hwnd, "TAB");
			// A zero handle means no theme data for "TAB", so fall back.
			if (hTheme == IntPtr.Zero) {
				return defaultColor;
			}

			int color = 0;
			GetThemeColor(hTheme, 5, 3, 3802, out color);

			// COLORREF stores 0x00BBGGRR, so 0x00336699 gives R=0x99, G=0x66, B=0x33.
			int R = (color & 0x000000FF);
			int G = (color & 0x0000FF00) >> 0x8;
			int B = (color & 0x00FF0000) >> 0x10;

			return Color.FromArgb(R, G, B);
		}
		
		/// <summary>
		/// Determies if the application supports XP theme. Uses the app.manifest file to accomplish this task
		/// </summary>
		/// <value>True if application xp themed</value>
		public static bool IsAppXPThemed {
			get {
				if (!IsWindowsXP) {
					return false;
				}
				if (!IsAppThemed()) {
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// True only on Win32NT version 5.1 or later: 5.1 and 6.0 pass, 5.0 and non-NT platforms do
		/// not.
		/// </summary>
		public static bool IsWindowsXP {
			get {
				// (XP)    OSVersion.Version = {5.1.2600.131072}
				// (Vista) Environment.OSVersion, Platform = Win32NT; Version = 6.0.5270.262144
				OperatingSystem osv = System.Environment.OSVersion;
				bool windowsXPOrLater = false;

				if (osv.Platform == PlatformID.Win32NT) {
					if (osv.Version.Major > 5 || (osv.Version.Major == 5 && osv.Version.Minor > 0)) {
						windowsXPOrLater = true;
					}
				}
				return windowsXPOrLater;
			}
		}
	}
}
