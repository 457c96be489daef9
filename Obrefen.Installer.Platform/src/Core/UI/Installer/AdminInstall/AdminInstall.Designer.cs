using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.UI.Installer.AdminInstall
{
  partial class AdminInstall
  {
    private System.ComponentModel.IContainer components;
    public TableLayoutPanel layoutRoot;
    public Label lbl_Title;
    public Label lbl_AppName;
    public Label lbl_DescriptionText;
    public Label lbl_ExtractTo;
    public TextBox tb_ExtractToLocation;
    public Button btn_Browse;
    public TableLayoutPanel tbl_ActionButtons;
    public Button btn_Extract;
    public Button btn_Cancel;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            this.layoutRoot = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_AppName = new System.Windows.Forms.Label();
            this.lbl_DescriptionText = new System.Windows.Forms.Label();
            this.lbl_ExtractTo = new System.Windows.Forms.Label();
            this.tb_ExtractToLocation = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.tbl_ActionButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Extract = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.layoutRoot.SuspendLayout();
            this.tbl_ActionButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutRoot
            // 
            this.layoutRoot.ColumnCount = 2;
            this.layoutRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutRoot.Controls.Add(this.lbl_Title, 0, 0);
            this.layoutRoot.Controls.Add(this.lbl_AppName, 0, 1);
            this.layoutRoot.Controls.Add(this.lbl_DescriptionText, 0, 2);
            this.layoutRoot.Controls.Add(this.lbl_ExtractTo, 0, 3);
            this.layoutRoot.Controls.Add(this.tb_ExtractToLocation, 0, 4);
            this.layoutRoot.Controls.Add(this.btn_Browse, 1, 4);
            this.layoutRoot.Controls.Add(this.tbl_ActionButtons, 0, 5);
            this.layoutRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.RowCount = 6;
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.layoutRoot.Size = new System.Drawing.Size(534, 261);
            this.layoutRoot.TabIndex = 0;
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Title.Location = new System.Drawing.Point(1, 5);
            this.lbl_Title.Margin = new System.Windows.Forms.Padding(1, 5, 5, 5);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(242, 31);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "Extract Setup Files";
            // 
            // lbl_AppName
            // 
            this.lbl_AppName.AutoSize = true;
            this.lbl_AppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AppName.Location = new System.Drawing.Point(5, 46);
            this.lbl_AppName.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_AppName.Name = "lbl_AppName";
            this.lbl_AppName.Size = new System.Drawing.Size(84, 20);
            this.lbl_AppName.TabIndex = 1;
            this.lbl_AppName.Text = "App Name";
            this.lbl_AppName.Visible = false;
            // 
            // lbl_DescriptionText
            // 
            this.lbl_DescriptionText.AutoSize = true;
            this.lbl_DescriptionText.Location = new System.Drawing.Point(5, 86);
            this.lbl_DescriptionText.Margin = new System.Windows.Forms.Padding(5, 15, 5, 30);
            this.lbl_DescriptionText.Name = "lbl_DescriptionText";
            this.lbl_DescriptionText.Size = new System.Drawing.Size(60, 13);
            this.lbl_DescriptionText.TabIndex = 2;
            this.lbl_DescriptionText.Text = "Description";
            // 
            // lbl_ExtractTo
            // 
            this.lbl_ExtractTo.AutoSize = true;
            this.lbl_ExtractTo.Location = new System.Drawing.Point(5, 134);
            this.lbl_ExtractTo.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_ExtractTo.Name = "lbl_ExtractTo";
            this.lbl_ExtractTo.Size = new System.Drawing.Size(110, 13);
            this.lbl_ExtractTo.TabIndex = 3;
            this.lbl_ExtractTo.Text = "Extract Setup Files to:";
            // 
            // tb_ExtractToLocation
            // 
            this.tb_ExtractToLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ExtractToLocation.Location = new System.Drawing.Point(8, 159);
            this.tb_ExtractToLocation.Margin = new System.Windows.Forms.Padding(8, 7, 5, 5);
            this.tb_ExtractToLocation.Name = "tb_ExtractToLocation";
            this.tb_ExtractToLocation.Size = new System.Drawing.Size(411, 20);
            this.tb_ExtractToLocation.TabIndex = 1;
            this.tb_ExtractToLocation.WordWrap = false;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Browse.Location = new System.Drawing.Point(429, 157);
            this.btn_Browse.Margin = new System.Windows.Forms.Padding(5, 5, 30, 5);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(75, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.UseVisualStyleBackColor = true;
            // 
            // tbl_ActionButtons
            // 
            this.tbl_ActionButtons.AutoSize = true;
            this.tbl_ActionButtons.ColumnCount = 2;
            this.layoutRoot.SetColumnSpan(this.tbl_ActionButtons, 2);
            this.tbl_ActionButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_ActionButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_ActionButtons.Controls.Add(this.btn_Extract, 0, 0);
            this.tbl_ActionButtons.Controls.Add(this.btn_Cancel, 1, 0);
            this.tbl_ActionButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_ActionButtons.Location = new System.Drawing.Point(5, 200);
            this.tbl_ActionButtons.Margin = new System.Windows.Forms.Padding(5, 15, 5, 15);
            this.tbl_ActionButtons.Name = "tbl_ActionButtons";
            this.tbl_ActionButtons.RowCount = 1;
            this.tbl_ActionButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_ActionButtons.Size = new System.Drawing.Size(524, 46);
            this.tbl_ActionButtons.TabIndex = 7;
            // 
            // btn_Extract
            // 
            this.btn_Extract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Extract.Location = new System.Drawing.Point(177, 5);
            this.btn_Extract.Margin = new System.Windows.Forms.Padding(5, 5, 10, 5);
            this.btn_Extract.Name = "btn_Extract";
            this.btn_Extract.Size = new System.Drawing.Size(75, 23);
            this.btn_Extract.TabIndex = 3;
            this.btn_Extract.Text = "Extract";
            this.btn_Extract.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(272, 5);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // AdminInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(534, 261);
            this.Controls.Add(this.layoutRoot);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "AdminInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AdminInstall";
            this.layoutRoot.ResumeLayout(false);
            this.layoutRoot.PerformLayout();
            this.tbl_ActionButtons.ResumeLayout(false);
            this.ResumeLayout(false);

    }
  }
}
