using System;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.Properties;

namespace Obrefen.Installer.Platform.Core.UI.Installer.AdminInstall
{
  public partial class AdminInstall : Form
  {
    public string TitleText
    {
      get { return Text; }
      set { Text = value; }
    }
    public string HeaderText
    {
      get { return lbl_Title.Text; }
      set { lbl_Title.Text = value; }
    }
    public string AppName
    {
      get
      {
        // The designer leaves placeholder text in this hidden label, so a hidden label reads as no
        // name instead of that text.
        if (!lbl_AppName.Visible)
        {
          return String.Empty;
        }

        return lbl_AppName.Text;
      }
      set
      {
        // A name that is only whitespace hides the label rather than showing a blank row.
        if (!String.IsNullOrWhiteSpace(value))
        {
          lbl_AppName.Visible = true;
          lbl_AppName.Text = value;
        }
        else
        {
          lbl_AppName.Text = String.Empty;
          lbl_AppName.Visible = false;
        }
      }
    }
    public string DescriptionText
    {
      get { return lbl_DescriptionText.Text; }
      set { lbl_DescriptionText.Text = value; }
    }
    public string SelectedLocation { get; set; }

    public AdminInstall()
    {
      InitializeComponent();

      btn_Extract.Click += BtnExtractOnClick;
      btn_Browse.Click += BtnBrowseOnClick;
      // This runs after InitializeComponent, so its texts replace the designer's.
      SetDefaults();
    }
    private void SetDefaults()
    {
	    Icon = Resources.Icon;
      TitleText = "Obrefen® Setup Wizard";
      HeaderText = "Extract Setup Files";
      AppName = String.Empty;
      DescriptionText = "This setup will extract the files installed by this software to the location specified below. The software will not be installed on this computer.";
      SelectedLocation = String.Empty;
    }
    public void SetAppNameAndVersion(string appName, string version)
    {
      if (String.IsNullOrWhiteSpace(appName))
      {
        AppName = String.Empty;
        return;
      }

      if (String.IsNullOrWhiteSpace(version))
      {
        AppName = appName;
        return;
      }

      // For example, "Tool" and "2.1" give "Tool v2.1". A blank name drops the version too.
      AppName = String.Format("{0} v{1}", appName, version);
    }
    private void BtnExtractOnClick(object sender, EventArgs eventArgs)
    {
      if (String.IsNullOrWhiteSpace(tb_ExtractToLocation.Text))
      {
        MessageBox.Show("Please choose a location.", "Obrefen® Setup Wizard - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // SelectedLocation is set only on this path. Closing through Cancel leaves it empty. Only a
      // blank entry is rejected.
      SelectedLocation = tb_ExtractToLocation.Text;
      DialogResult = DialogResult.OK;
      Close();
    }
    private void BtnBrowseOnClick(object sender, EventArgs eventArgs)
    {
      using (FolderBrowserDialog folderBrowser = new FolderBrowserDialog())
      {
        folderBrowser.ShowNewFolderButton = true;
        folderBrowser.Description = "Choose the folder to which the setup files will be extracted.";
        folderBrowser.RootFolder = Environment.SpecialFolder.MyComputer;
        // A cancelled browse keeps whatever path was already typed.
        if (folderBrowser.ShowDialog(this) == DialogResult.OK)
        {
          tb_ExtractToLocation.Text = folderBrowser.SelectedPath;
        }
      }
    }
  }
}
