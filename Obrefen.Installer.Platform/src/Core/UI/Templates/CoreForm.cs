using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Obrefen.Installer.Platform.Core.StringResolver;
using Obrefen.Installer.Platform.Core.UI;

namespace Obrefen.Installer.Platform.Core.UI.Templates
{
	public class CoreForm : Form, IUIInterface
	{
        [DllImport("user32.dll")]
		private static extern int ShowWindow(IntPtr hWnd, uint Msg);
		/// <summary>
		/// SW_RESTORE brings a minimized owner back to normal size before a child window opens over
		/// it.
		/// </summary>
		private const uint SW_RESTORE = 0x09;

		/// <summary>
		/// Right-to-left is decided once, at construction; assigning a UIManager later does not
		/// change it. Unless a subclass overrides the UIManager property, it is null here and the
		/// application-wide setting applies.
		/// </summary>
		public CoreForm()
		{
			this.Load += new EventHandler(CoreFormLoad);

			if (UIManager != null)
			{
				if (UIManager.IsRightToLeftCulture)
				{
					this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
				}
			}
			else if (UIManager.UseRightToLeftCulture())
			{
				this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			}
		}

		protected virtual void CoreFormLoad(object sender, EventArgs e)
		{
			// Only controls with no CoreControl ancestor are resolved here; text inside a
			// CoreControl is left untouched by the form.
			foreach (Control control in GetAllControls())
			{
				if (WinFormsUtilities.GetCoreControlParent(control) == null)
				{
					control.Text = StringResolver.Resolve(control.Text);
				}
			}

			Text = StringResolver.Resolve(Text);
		}

        public new void Show()
        {
            ShowInTaskbar = true;
			if (IsVisibleUIMode(this.UIMode))
			{
				base.Show();
			}
        }

        public new void Show(IWin32Window owner)
        {
			// An owned window stays out of the taskbar; with a null owner the current
			// ShowInTaskbar value is kept.
			if (owner != null)
			{
				ShowInTaskbar = false;
			}
			if (IsVisibleUIMode(this.UIMode))
			{
	            // Calling the DLL SW_RESTORE to bring the window from Taskbar maximized
				if (owner != null)
				{
					ShowWindow(owner.Handle, SW_RESTORE);
				}
            	base.Show(owner);
			}
        }

		public new DialogResult ShowDialog()
		{
			ShowInTaskbar = true;
			if (IsVisibleUIMode(this.UIMode))
			{
				return base.ShowDialog();
			}
			// In silent mode the dialog never opens, so callers get DialogResult.None rather than
			// a user choice.
			return DialogResult.None;
		}

		public new DialogResult ShowDialog(IWin32Window owner)
		{
			if (owner != null)
			{
				ShowInTaskbar = false;
			}
			if (IsVisibleUIMode(this.UIMode))
			{
	            // Calling the DLL SW_RESTORE to bring the window from Taskbar maximized
				if (owner != null)
				{
					ShowWindow(owner.Handle, SW_RESTORE);
				}
				return base.ShowDialog(owner);
			}
			return DialogResult.None;
		}

		/// <summary>
		/// Only Silent hides windows, and the decision reads this form's resolved UIMode.
		/// </summary>
		public virtual bool IsVisibleUIMode(UIMode uiMode)
		{
			if (this.UIMode == Obrefen.Installer.Platform.Core.UI.UIMode.Silent)
			{
				return false;
			}
			return true;
		}

		public void SetStartingPosition(FormStartPosition position, Point location = default(Point))
		{
			StartPosition = position;
			// Location is honoured only with FormStartPosition.Manual; it defaults to the screen
			// origin (0,0).
			Location = location;
		}

        public IEnumerable<Control> GetAllControls()
        {
            return WinFormsUtilities.GetControlsOfType<Control>(this);
        }

        public IEnumerable<T> GetControlsOfType<T>() where T : Control
        {
            return WinFormsUtilities.GetControlsOfType<T>(this);
        }

		public virtual System.Globalization.CultureInfo UICultureInfo
		{
			get
			{
				// Lookup order: this form's culture, then the UIManager's, then the
				// application-wide culture.
				if (_UICultureInfo == null)
				{
					if (_UIManager != null)
					{
						if (_UIManager.UICultureInfo != null)
						{
							return _UIManager.UICultureInfo;
						}
						return UIManager.ApplicationUICultureInfo;
					}
					return UIManager.ApplicationUICultureInfo;
				}
				return _UICultureInfo;
			}
			set
			{
				_UICultureInfo = value;
			}
		}
		protected System.Globalization.CultureInfo _UICultureInfo = null;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Obrefen.Installer.Platform.InfoLogging.ILogger logger
		{
			get
			{
				// The default logger is returned but not stored, so a later assignment still takes
				// over.
				if (_logger == null)
				{
					return Obrefen.Installer.Platform.InfoLogging.Logging.GetDefaultLogger();
				}
				return _logger;
			}
			set
			{
				_logger = value;
			}
		}
		protected Obrefen.Installer.Platform.InfoLogging.ILogger _logger = null;

		public virtual UIManager UIManager
		{
			get
			{
				return _UIManager;
			}
			set
			{
				_UIManager = value;
			}
		}
		protected UIManager _UIManager = null;

		public virtual UIMode UIMode
		{
			get
			{
				// NotSet means inherit: the UIManager's mode if set, otherwise the
				// application-wide mode.
				if (_UIMode == UIMode.NotSet)
				{
					if (UIManager != null)
					{
						if (UIManager.UIMode != UIMode.NotSet)
						{
							return UIManager.UIMode;
						}
						return UIManager.ApplicationUIMode;
					}
					return UIManager.ApplicationUIMode;
				}
				return _UIMode;
			}
			set
			{
				_UIMode = value;
			}
		}
		protected UIMode _UIMode = UIMode.NotSet;

		public virtual UIColorStyle UIColorStyle
		{
			get
			{
				return GetUIColorStyle();
			}
			set
			{
				_UIColorStyle = value;
			}
		}

		public UIColorStyle GetUIColorStyle()
		{
			// Same inheritance as UIMode: own style, then the UIManager's, then the
			// application-wide style.
			if (_UIColorStyle == UIColorStyle.NotSet)
			{
				if (UIManager != null)
				{
					if (UIManager.UIColorStyle != UIColorStyle.NotSet)
					{
						return UIManager.UIColorStyle;
					}
					return UIManager.ApplicationUIColorStyle;
				}
				return UIManager.ApplicationUIColorStyle;
			}
			return _UIColorStyle;
		}
		protected UIColorStyle _UIColorStyle = UIColorStyle.NotSet;

		public virtual IStringResolver StringResolver
		{
			get
			{
				// A null resolver falls back to the UIManager's, then to the application-wide
				// resolver.
				if (_StringResolver != null)
				{
					return _StringResolver;
				}
				if (UIManager != null && UIManager.StringResolver != null)
				{
					return UIManager.StringResolver;
				}
				return UIManager.ApplicationUIStringResolver;
			}
			set
			{
				_StringResolver = value;
			}
		}
		protected IStringResolver _StringResolver = null;
	}
}
