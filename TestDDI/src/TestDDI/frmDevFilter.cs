using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TestDDI
{
	/// <summary>
	/// Dialog that turns the user's choices into a DevFilter. The caller reads m_Filter after the
	/// dialog returns OK.
	/// </summary>
	public class frmDevFilter : System.Windows.Forms.Form
	{
		internal DevFilter			m_Filter;
		internal System.Collections.ArrayList devices;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.CheckBox chkFirmware;
		internal System.Windows.Forms.CheckBox chkDesc;
		internal System.Windows.Forms.ListBox lstTypes;
		internal System.Windows.Forms.ListBox lstIPSubnets;
		internal System.Windows.Forms.ListBox lstIPXNetworks;
		internal System.Windows.Forms.CheckBox chkTypes;
		internal System.Windows.Forms.CheckBox chkIPSubnets;
		internal System.Windows.Forms.CheckBox chkIPXNetworks;
		internal System.Windows.Forms.TextBox txtDesc;
		internal System.Windows.Forms.TextBox txtFirmware;
		internal ProgramConfig myConfig;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each input starts enabled or disabled by a checkbox. Later changes go through the
		/// CheckedChanged handlers.
		/// </summary>
		public frmDevFilter()
		{
			InitializeComponent();
			lstTypes.Enabled =			chkTypes.Checked;
			lstIPSubnets.Enabled =			chkTypes.Checked;
			lstIPXNetworks.Enabled =		chkTypes.Checked;
			txtFirmware.Enabled =	chkFirmware.Checked;
			txtDesc.Enabled =		chkFirmware.Checked;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.chkTypes = new System.Windows.Forms.CheckBox();
			this.chkIPSubnets = new System.Windows.Forms.CheckBox();
			this.chkIPXNetworks = new System.Windows.Forms.CheckBox();
			this.chkFirmware = new System.Windows.Forms.CheckBox();
			this.chkDesc = new System.Windows.Forms.CheckBox();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.txtFirmware = new System.Windows.Forms.TextBox();
			this.lstTypes = new System.Windows.Forms.ListBox();
			this.lstIPSubnets = new System.Windows.Forms.ListBox();
			this.lstIPXNetworks = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(408, 312);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(88, 32);
			this.cmdCancel.TabIndex = 9;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(312, 312);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(88, 32);
			this.cmdOK.TabIndex = 8;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// chkTypes
			// 
			this.chkTypes.Location = new System.Drawing.Point(72, 8);
			this.chkTypes.Name = "chkTypes";
			this.chkTypes.Size = new System.Drawing.Size(184, 56);
			this.chkTypes.TabIndex = 15;
			this.chkTypes.Text = "Display only the following device types: ";
			this.chkTypes.CheckedChanged += new System.EventHandler(this.chkTypes_CheckedChanged);
			// 
			// chkIPSubnets
			// 
			this.chkIPSubnets.Location = new System.Drawing.Point(72, 72);
			this.chkIPSubnets.Name = "chkIPSubnets";
			this.chkIPSubnets.Size = new System.Drawing.Size(184, 56);
			this.chkIPSubnets.TabIndex = 16;
			this.chkIPSubnets.Text = "Display only devices located in the following IP subnets:";
			this.chkIPSubnets.CheckedChanged += new System.EventHandler(this.chkIPSubnets_CheckedChanged);
			// 
			// chkIPXNetworks
			// 
			this.chkIPXNetworks.Location = new System.Drawing.Point(72, 136);
			this.chkIPXNetworks.Name = "chkIPXNetworks";
			this.chkIPXNetworks.Size = new System.Drawing.Size(184, 56);
			this.chkIPXNetworks.TabIndex = 17;
			this.chkIPXNetworks.Text = "Display only devices located in the following IPX networks:";
			this.chkIPXNetworks.CheckedChanged += new System.EventHandler(this.chkIPXNetworks_CheckedChanged);
			// 
			// chkFirmware
			// 
			this.chkFirmware.Location = new System.Drawing.Point(72, 200);
			this.chkFirmware.Name = "chkFirmware";
			this.chkFirmware.Size = new System.Drawing.Size(184, 40);
			this.chkFirmware.TabIndex = 18;
			this.chkFirmware.Text = "Display only devices which contain the following within the firmware field:";
			this.chkFirmware.CheckedChanged += new System.EventHandler(this.chkFirmware_CheckedChanged);
			// 
			// chkDesc
			// 
			this.chkDesc.Location = new System.Drawing.Point(72, 248);
			this.chkDesc.Name = "chkDesc";
			this.chkDesc.Size = new System.Drawing.Size(184, 40);
			this.chkDesc.TabIndex = 19;
			this.chkDesc.Text = "Display only devices which contain the following within the description field:";
			this.chkDesc.CheckedChanged += new System.EventHandler(this.chkDesc_CheckedChanged);
			// 
			// txtDesc
			// 
			this.txtDesc.HideSelection = false;
			this.txtDesc.Location = new System.Drawing.Point(264, 248);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(168, 20);
			this.txtDesc.TabIndex = 20;
			this.txtDesc.Text = "";
			// 
			// txtFirmware
			// 
			this.txtFirmware.HideSelection = false;
			this.txtFirmware.Location = new System.Drawing.Point(264, 200);
			this.txtFirmware.Name = "txtFirmware";
			this.txtFirmware.Size = new System.Drawing.Size(168, 20);
			this.txtFirmware.TabIndex = 21;
			this.txtFirmware.Text = "";
			// 
			// lstTypes
			// 
			this.lstTypes.Location = new System.Drawing.Point(264, 8);
			this.lstTypes.Name = "lstTypes";
			this.lstTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstTypes.Size = new System.Drawing.Size(168, 56);
			this.lstTypes.TabIndex = 22;
			// 
			// lstIPSubnets
			// 
			this.lstIPSubnets.Location = new System.Drawing.Point(264, 72);
			this.lstIPSubnets.Name = "lstIPSubnets";
			this.lstIPSubnets.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstIPSubnets.Size = new System.Drawing.Size(168, 56);
			this.lstIPSubnets.TabIndex = 23;
			// 
			// lstIPXNetworks
			// 
			this.lstIPXNetworks.Location = new System.Drawing.Point(264, 136);
			this.lstIPXNetworks.Name = "lstIPXNetworks";
			this.lstIPXNetworks.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstIPXNetworks.Size = new System.Drawing.Size(168, 56);
			this.lstIPXNetworks.TabIndex = 24;
			// 
			// frmDevFilter
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(506, 352);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																this.lstIPXNetworks,
																																this.lstIPSubnets,
																																this.lstTypes,
																																this.txtFirmware,
																																this.txtDesc,
																																this.chkDesc,
																																this.chkFirmware,
																																this.chkIPXNetworks,
																																this.chkIPSubnets,
																																this.chkTypes,
																																this.cmdCancel,
																																this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmDevFilter";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DeviceList Filter Options";
			this.Load += new System.EventHandler(this.frmDevFilter_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// This always accepts, so OK always builds a filter and closes the dialog.
		/// </summary>
		private bool MyValidate()
		{
			return true;
		}

		/// <summary>
		/// cmdOK has no DialogResult of its own, so the dialog closes only when this handler sets
		/// OK.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			if (MyValidate())
			{
				// A fresh filter is built on every OK. A category whose checkbox is clear keeps an
				// empty list.
				m_Filter = new DevFilter();
				if (chkTypes.Checked)
					m_Filter.DeviceTypes.InsertRange(0, lstTypes.SelectedItems);
				if (chkIPSubnets.Checked)
					m_Filter.IPSubnets.InsertRange(0, lstIPSubnets.SelectedItems);
				if (chkIPXNetworks.Checked)
					m_Filter.IPXNetworks.InsertRange(0, lstIPXNetworks.SelectedItems);
				// Firmware and description text are copied whether or not their checkboxes are
				// checked.
				m_Filter.FirmwareString = txtFirmware.Text;
				m_Filter.DescriptionString = txtDesc.Text;
				// The filter holds the same ArrayList reference as this form.
				m_Filter.DeviceData = devices;
				DialogResult = DialogResult.OK;
			}
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void chkTypes_CheckedChanged(object sender, System.EventArgs e)
		{
			lstTypes.Enabled = chkTypes.Checked;
		}

		private void chkIPSubnets_CheckedChanged(object sender, System.EventArgs e)
		{
			lstIPSubnets.Enabled = chkIPSubnets.Checked;
		}

		private void chkIPXNetworks_CheckedChanged(object sender, System.EventArgs e)
		{
			lstIPXNetworks.Enabled = chkIPXNetworks.Checked;
		}

		private void chkFirmware_CheckedChanged(object sender, System.EventArgs e)
		{
			txtFirmware.Enabled = chkFirmware.Checked;
		}

		private void chkDesc_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDesc.Enabled = chkDesc.Checked;
		}

		/// <summary>
		/// myConfig must be set before the form is shown. Stored selections are indexes into each
		/// list box, and an index at or past the item count makes SetSelected throw.
		/// </summary>
		private void frmDevFilter_Load(object sender, System.EventArgs e)
		{
			// Initialize custom filter
			if (lstTypes.Items.Count > 0)
				lstTypes.SetSelected(0, false);
			// Assigning Checked raises CheckedChanged only when the value changes, and that
			// handler then enables or disables the list.
			chkTypes.Checked = myConfig.filterTypes;
			for (int i=0; i<myConfig.selectedTypes.Count; i++)
				lstTypes.SetSelected((int)myConfig.selectedTypes[i], true);
			if (lstIPSubnets.Items.Count > 0)
				lstIPSubnets.SetSelected(0, false);
			chkIPSubnets.Checked = myConfig.filterIPSubnets;
			for (int i=0; i<myConfig.selectedIPSubnets.Count; i++)
				lstIPSubnets.SetSelected((int)myConfig.selectedIPSubnets[i], true);
			if (lstIPXNetworks.Items.Count > 0)
				lstIPXNetworks.SetSelected(0, false);
			chkIPXNetworks.Checked = myConfig.filterIPXSubnets;
			for (int i=0; i<myConfig.selectedIPXNetworks.Count; i++)
				lstIPXNetworks.SetSelected((int)myConfig.selectedIPXNetworks[i], true);
			chkFirmware.Checked = myConfig.filterFirmware;
			// A null or empty stored string leaves the text box as it is.
			if ((myConfig.firmware!=null) && (myConfig.firmware!=""))
				txtFirmware.Text = myConfig.firmware;			
			chkDesc.Checked = myConfig.filterDesc;
			if ((myConfig.desc!=null) && (myConfig.desc!=""))
				txtDesc.Text = myConfig.desc;			
		}
	}
}
