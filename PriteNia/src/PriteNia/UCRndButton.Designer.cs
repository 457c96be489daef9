namespace PriteNia{
    partial class UCRndButton : System.Windows.Forms.UserControl, System.Windows.Forms.IButtonControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOKLeft = new System.Windows.Forms.PictureBox();
            this.buttonOKRight = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOK = new PriteNia.ButtonCustFocus();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOKLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOKRight)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOKLeft
            // 
            this.buttonOKLeft.BackgroundImage = global::PriteNia.Properties.Resources.Blue_Left;
            this.buttonOKLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOKLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOKLeft.Location = new System.Drawing.Point(0, 0);
            this.buttonOKLeft.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOKLeft.Name = "buttonOKLeft";
            this.buttonOKLeft.Size = new System.Drawing.Size(5, 21);
            this.buttonOKLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonOKLeft.TabIndex = 49;
            this.buttonOKLeft.TabStop = false;
            this.buttonOKLeft.MouseLeave += new System.EventHandler(this.UCRndButton_MouseLeave);
            this.buttonOKLeft.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOKLeft.MouseEnter += new System.EventHandler(this.UCRndButton_MouseEnter);
            // 
            // buttonOKRight
            // 
            this.buttonOKRight.BackgroundImage = global::PriteNia.Properties.Resources.Blue_Right;
            this.buttonOKRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOKRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOKRight.Location = new System.Drawing.Point(80, 0);
            this.buttonOKRight.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOKRight.Name = "buttonOKRight";
            this.buttonOKRight.Size = new System.Drawing.Size(5, 21);
            this.buttonOKRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonOKRight.TabIndex = 50;
            this.buttonOKRight.TabStop = false;
            this.buttonOKRight.MouseLeave += new System.EventHandler(this.UCRndButton_MouseLeave);
            this.buttonOKRight.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOKRight.MouseEnter += new System.EventHandler(this.UCRndButton_MouseEnter);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Controls.Add(this.buttonOKLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOKRight, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(85, 21);
            this.tableLayoutPanel1.TabIndex = 51;
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.White;
            this.buttonOK.BackgroundImage = global::PriteNia.Properties.Resources.Blue_Middle;
            this.buttonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(92, 98, 108);
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.ForeColor = System.Drawing.Color.White;
            this.buttonOK.Location = new System.Drawing.Point(5, 0);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 21);
            this.buttonOK.TabIndex = 48;
            this.buttonOK.Text = "rndButton";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.MouseLeave += new System.EventHandler(this.UCRndButton_MouseLeave);
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.MouseEnter += new System.EventHandler(this.UCRndButton_MouseEnter);
            // 
            // UCRndButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCRndButton";
            this.Size = new System.Drawing.Size(85, 21);
            this.MouseLeave += new System.EventHandler(this.UCRndButton_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.UCRndButton_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.buttonOKLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOKRight)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            
         }

        #endregion
        private System.Windows.Forms.PictureBox buttonOKLeft;
        private System.Windows.Forms.PictureBox buttonOKRight;
        private ButtonCustFocus buttonOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        
    }
}
