using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Templates;
using Obrefen.Installer.Platform.Core.UI.Controls;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;

namespace Obrefen.Installer.Platform.Core.UI.Installer.Wizard
{
    // Designer definitions of the Wizard UI form.
    partial class Wizard : CoreForm
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel wizardTableLayout;
        private Panel navigationPanel;
        private TableLayoutPanel navigationTableLayoutPanel;
        private DoubleBufferedFlowLayoutPanel navigationFlowLayoutPanel;
        private FlowLayoutPanel wizardButtonPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.FlowLayoutPanel wizardReadmeButtonPanel;
        public System.Windows.Forms.Button readmeButton;
        private System.Windows.Forms.TableLayoutPanel wizardPageTableLayoutPanel;
        private WizardPageTitle wizardPageTitle;
        private System.Windows.Forms.Panel wizardPageContent;

        // Initializes all the UI elements that will house the wizard pages and fulfil properties of the wizard.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard));
            this.wizardTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.wizardButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.navigationPanel = new System.Windows.Forms.Panel();
            this.navigationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.navigationFlowLayoutPanel = new Obrefen.Installer.Platform.Core.UI.Controls.DoubleBufferedFlowLayoutPanel();
            this.wizardReadmeButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.readmeButton = new System.Windows.Forms.Button();
            this.wizardPageTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.wizardPageTitle = new WizardPageTitle();
            this.wizardPageContent = new System.Windows.Forms.Panel();
            this.wizardTableLayout.SuspendLayout();
            this.wizardButtonPanel.SuspendLayout();
            this.navigationPanel.SuspendLayout();
            this.navigationTableLayoutPanel.SuspendLayout();
            this.wizardReadmeButtonPanel.SuspendLayout();
            this.wizardPageTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            // 
            // wizardTableLayout
            // 
            this.wizardTableLayout.ColumnCount = 2;
            this.wizardTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.wizardTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wizardTableLayout.Controls.Add(this.wizardButtonPanel, 1, 1);
            this.wizardTableLayout.Controls.Add(this.navigationPanel, 0, 0);
            this.wizardTableLayout.Controls.Add(this.wizardReadmeButtonPanel, 0, 1);
            this.wizardTableLayout.Controls.Add(this.wizardPageTableLayoutPanel, 1, 0);
            this.wizardTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardTableLayout.Location = new System.Drawing.Point(0, 0);
            this.wizardTableLayout.Name = "wizardTableLayout";
            this.wizardTableLayout.RowCount = 2;
            this.wizardTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wizardTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.wizardTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.wizardTableLayout.Size = new System.Drawing.Size(734, 561);
            this.wizardTableLayout.TabIndex = 0;

            // 
            // wizardButtonPanel
            // 
            this.wizardButtonPanel.Controls.Add(this.cancelButton);
            this.wizardButtonPanel.Controls.Add(this.nextButton);
            this.wizardButtonPanel.Controls.Add(this.backButton);
            this.wizardButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardButtonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.wizardButtonPanel.Location = new System.Drawing.Point(200, 513);
            this.wizardButtonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.wizardButtonPanel.Name = "wizardButtonPanel";
            this.wizardButtonPanel.Padding = new System.Windows.Forms.Padding(9, 9, 0, 0);
            this.wizardButtonPanel.Size = new System.Drawing.Size(534, 48);
            this.wizardButtonPanel.TabIndex = 6;

            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(424, 12);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(98, 24);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "SDE_CANCEL1";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nextButton.Location = new System.Drawing.Point(320, 12);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(98, 24);
            this.nextButton.TabIndex = 8;
            this.nextButton.Text = "SDE_NEXT4";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);

            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backButton.Location = new System.Drawing.Point(216, 12);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(98, 24);
            this.backButton.TabIndex = 7;
            this.backButton.Text = "SDE_BACK4";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);

            // 
            // navigationPanel
            // 
            this.navigationPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.navigationPanel.Controls.Add(this.navigationTableLayoutPanel);
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanel.Location = new System.Drawing.Point(0, 0);
            this.navigationPanel.Margin = new System.Windows.Forms.Padding(0);
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new System.Drawing.Size(200, 513);
            this.navigationPanel.TabIndex = 0;

            // 
            // navigationTableLayoutPanel
            // 
            this.navigationTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.navigationTableLayoutPanel.ColumnCount = 1;
            this.navigationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.navigationTableLayoutPanel.Controls.Add(this.navigationFlowLayoutPanel, 0, 0);
            this.navigationTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.navigationTableLayoutPanel.Name = "navigationTableLayoutPanel";
            this.navigationTableLayoutPanel.RowCount = 2;
            this.navigationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.navigationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.navigationTableLayoutPanel.Size = new System.Drawing.Size(200, 513);
            this.navigationTableLayoutPanel.TabIndex = 0;

            // 
            // navigationFlowLayoutPanel
            // 
            this.navigationFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationFlowLayoutPanel.Location = new System.Drawing.Point(0, 15);
            this.navigationFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.navigationFlowLayoutPanel.Name = "navigationFlowLayoutPanel";
            this.navigationFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.navigationFlowLayoutPanel.Size = new System.Drawing.Size(200, 398);
            this.navigationFlowLayoutPanel.TabIndex = 0;

            // 
            // wizardReadmeButtonPanel
            // 
            this.wizardReadmeButtonPanel.Controls.Add(this.readmeButton);
            this.wizardReadmeButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardReadmeButtonPanel.Location = new System.Drawing.Point(0, 513);
            this.wizardReadmeButtonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.wizardReadmeButtonPanel.Name = "wizardReadmeButtonPanel";
            this.wizardReadmeButtonPanel.Padding = new System.Windows.Forms.Padding(9, 9, 0, 0);
            this.wizardReadmeButtonPanel.Size = new System.Drawing.Size(200, 48);
            this.wizardReadmeButtonPanel.TabIndex = 4;

            // 
            // readmeButton
            // 
            this.readmeButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readmeButton.Location = new System.Drawing.Point(12, 12);
            this.readmeButton.Name = "readmeButton";
            this.readmeButton.Size = new System.Drawing.Size(178, 24);
            this.readmeButton.TabIndex = 5;
            this.readmeButton.Text = "SDE_VIEW_README1";
            this.readmeButton.UseVisualStyleBackColor = true;
            this.readmeButton.Click += new System.EventHandler(this.readmeButton_Click);

            // 
            // wizardPageTableLayoutPanel
            // 
            this.wizardPageTableLayoutPanel.ColumnCount = 1;
            this.wizardPageTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wizardPageTableLayoutPanel.Controls.Add(this.wizardPageTitle, 0, 0);
            this.wizardPageTableLayoutPanel.Controls.Add(this.wizardPageContent, 0, 1);
            this.wizardPageTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageTableLayoutPanel.Location = new System.Drawing.Point(200, 0);
            this.wizardPageTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.wizardPageTableLayoutPanel.Name = "wizardPageTableLayoutPanel";
            this.wizardPageTableLayoutPanel.RowCount = 2;
            this.wizardPageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.wizardPageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wizardPageTableLayoutPanel.Size = new System.Drawing.Size(534, 513);
            this.wizardPageTableLayoutPanel.TabIndex = 1;

            // 
            // wizardPageTitle
            // 
            this.wizardPageTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageTitle.Location = new System.Drawing.Point(0, 0);
            this.wizardPageTitle.Margin = new System.Windows.Forms.Padding(0);
            this.wizardPageTitle.Name = "wizardPageTitle";
            this.wizardPageTitle.Size = new System.Drawing.Size(534, 100);
            this.wizardPageTitle.TabIndex = 2;
            this.wizardPageTitle.TabStop = false;
            this.wizardPageTitle.UIColorStyle = Obrefen.Installer.Platform.Core.UI.UIColorStyle.Default;
            this.wizardPageTitle.UICultureInfo = new System.Globalization.CultureInfo("en-US");
            this.wizardPageTitle.UIManager = null;
            this.wizardPageTitle.UIMode = Obrefen.Installer.Platform.Core.UI.UIMode.Default;

            // 
            // wizardPageContent
            // 
            this.wizardPageContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageContent.Location = new System.Drawing.Point(18, 118);
            this.wizardPageContent.Margin = new System.Windows.Forms.Padding(18);
            this.wizardPageContent.Name = "wizardPageContent";
            this.wizardPageContent.Size = new System.Drawing.Size(498, 377);
            this.wizardPageContent.TabIndex = 3;

            // 
            // Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 561);
            this.Controls.Add(this.wizardTableLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Wizard";
            this.Text = "SDE_OBREFEN_SETUP_WIZARD1";
            this.wizardTableLayout.ResumeLayout(false);
            this.wizardButtonPanel.ResumeLayout(false);
            this.navigationPanel.ResumeLayout(false);
            this.navigationTableLayoutPanel.ResumeLayout(false);
            this.wizardReadmeButtonPanel.ResumeLayout(false);
            this.wizardPageTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
