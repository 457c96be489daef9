using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obrefen.GARDETRA.WinFormsControls {
	/// <summary>
	/// Tab host for property pages. Index i of m_alPages and of tabControl.TabPages refer to the
	/// same page, because AddPage appends to both.
	/// </summary>
	public class PropertyControl : BaseControl {
		private System.Windows.Forms.TabControl tabControl;
		private System.ComponentModel.IContainer components = null;
		private ActivateApplyDelegate m_deactivateApplyDelegate;
		private Font tabFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
		private PropertyPageCollection m_alPages = new PropertyPageCollection();

		public PropertyControl() {
			InitializeComponent();
			tabControl.SelectedIndexChanged += new EventHandler(tabControl_SelectedIndexChanged);
			Load += new EventHandler(PropertyControl_Load);
		}

		/// <summary>
		/// Applied to the tab control only in the Load handler, so set it before the control loads.
		/// </summary>
		public override Font Font {
			get {
				return tabFont;
			}
			set {
				tabFont = value;
			}
		}
		public ActivateApplyDelegate DeactivateApplyDelegate {
			get {
				return m_deactivateApplyDelegate;
			}
			set {
				m_deactivateApplyDelegate = value;
			}
		}
		public virtual string SelectedTab {
			get {
				// The page's ToString with the namespace prefix removed.
				return m_alPages[tabControl.SelectedIndex].ToString().Replace("Obrefen.SDI.WinFormsControls.", "");
			}
			set {
				for (int i=0;i<m_alPages.Count;i++) {
					// Suffix match. If several pages match, the last one wins. No match leaves the
					// selection unchanged.
					if (m_alPages[i].ToString().EndsWith(value)) {
						tabControl.SelectedIndex = i;
					}
				}
			}
		}

		public void AddPage(BasePage newPage) {
			try {
				m_alPages.Add(newPage);
				AddChild(newPage);
				newPage.PropertyControl = this;
				if (ActivateApplyDelegate != null) {
					newPage.ActivateApplyDelegate = ActivateApplyDelegate;
                }
				TabPage tp = new TabPage();
				if (XPThemeHelper.IsAppXPThemed) {
					tp.BackColor = System.Drawing.SystemColors.ControlLightLight;
				} else {
					tp.BackColor = System.Drawing.SystemColors.Control;
				}
				tp.Text = BaseAppContext.GetString(newPage.TitleEnum);
				newPage.Location = new System.Drawing.Point(0,0);
				tp.Controls.Add(newPage);
				newPage.TabIndex = 0;
				tabControl.TabPages.Add(tp);
				newPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				// Sized after the tab page is added so tp has the tab control's layout size, inset
				// by 4 px.
				newPage.Size = new Size(tp.Width - 4, tp.Height - 4);
			} catch (System.Exception ex) {
				BaseAppContext.HandleException(ex);
			}
		}

		/// <summary>
		/// Validates the current page, then applies every loaded page. It stops at the first
		/// invalid one and selects it, leaving earlier pages applied and Apply still enabled.
		/// </summary>
		public override void onApply() {
			BasePage page = m_alPages[tabControl.SelectedIndex];
			if (page.IsValid()) {
				for(int i=0;i<m_alPages.Count;i++) {
					BasePage p = m_alPages[i];
					if (p.Loaded) {
						if (p.IsValid()) {
							p.onApply(null, null);
						} else {
							tabControl.SelectedIndex = i;
							return;
						}
					}
				}
				if (m_deactivateApplyDelegate != null) {
					m_deactivateApplyDelegate();
				}
			}
		}

		/// <summary>
		/// Applies only modified pages. onOK reaches every page, and OnSuccess is called, only
		/// after all modified pages are valid and applied.
		/// </summary>
		public override void onOK() {
			BasePage page = m_alPages[tabControl.SelectedIndex];
			if (page.IsValid()) {
				for(int i=0;i<m_alPages.Count;i++) {
					BasePage p = m_alPages[i];
					if (p.Modified) {
						if (p.IsValid()) {
							p.onApply(null, null);
						} else {
							tabControl.SelectedIndex = i;
							return;
						}
					}
				}
				foreach( BasePage p in m_alPages) {
					p.onOK(null, null);
				}
				OnSuccess();
			}
		}

		/// <summary>
		/// Cancel never validates and always ends in OnSuccess.
		/// </summary>
		public override void onCancel() {
			foreach( BasePage p in m_alPages) {
				p.onCancel();
			}
			OnSuccess();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.tabControl = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(464, 352);
			this.tabControl.TabIndex = 1;
			// 
			// PropertyControl
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.tabControl);
			this.Name = "PropertyControl";
			this.Size = new System.Drawing.Size(464, 352);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each tab switch reloads the newly selected page.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
			m_alPages[tabControl.SelectedIndex].RefreshData();
		}

		public void RefreshData() {
			m_alPages[tabControl.SelectedIndex].RefreshData();
		}

		private void PropertyControl_Load(object sender, EventArgs e) {
			tabControl.Font = tabFont;
		}

	}
}
