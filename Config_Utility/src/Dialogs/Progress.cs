using System;
using Config_Utility;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;

namespace Config_Utility.Dialogs
{
	/// <summary>
	/// Window shown during long-running work. Worker threads update it through the methods below,
	/// which pass each call to the UI thread.
	/// </summary>
	public class Progress : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ProgressBar progressBar1;
		public System.Windows.Forms.Label lbl_Progress;
		private System.Windows.Forms.Button btn_OK;

		public Progress(string message)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		    ShowIcon = false;
		    lbl_Progress.Text = message;
		    btn_OK.Text = BaseAppContext.GetString("SDE_OK");
		    // OK stays hidden while work runs. Since ControlBox is false, the window has no close
		    // box until finished() shows OK.
		    btn_OK.Visible = false;
		    Text = BaseAppContext.GetString("SDE_PROGRESS");

		    // In Marquee style, Value is ignored. finished() switches to Blocks and sets Value to
		    // this maximum of 100.
		    progressBar1.Maximum = 100;
		}

		public void finished()
		{
		    // When called off the UI thread, the method runs itself again through Invoke, which
		    // blocks until the UI call returns.
		    if (progressBar1.InvokeRequired && btn_OK.InvokeRequired && lbl_Progress.InvokeRequired)
		    {
		        Invoke(new SetFinishedCallback(finished));
		        return;
		    }

		    progressBar1.Style = ProgressBarStyle.Blocks;
		    progressBar1.Value = 100;
		    btn_OK.Visible = true;
		    AcceptButton = btn_OK;
		    lbl_Progress.Text = BaseAppContext.GetString("SDE_FINISHED");
		}
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		public void onError()
		{
		    if (InvokeRequired)
		    {
		        // Reuses the parameterless delegate type, because only its signature matters.
		        Invoke(new SetFinishedCallback(onError));
		        return;
		    }
		    setMessage(BaseAppContext.GetString("SDE_ERROR"));
		}

		public void setMessage(string text)
	    {
		    if (lbl_Progress.InvokeRequired)
		    {
		        Invoke(new SetMessageCallback(setMessage), new object [] { text });
		        return;
		    }
		    lbl_Progress.Text = text;
		}

		/// <summary>
		/// Shows the dialog modally and calls start once it is visible, so ShowDialog cannot reset
		/// a DialogResult that the started worker sets.
		/// </summary>
		public DialogResult ShowDialogAndStart(Action start)
		{
		    EventHandler startWhenShown = null;
		    startWhenShown = (s, e) =>
		    {
		        if (!Visible) return;
		        VisibleChanged -= startWhenShown;
		        start();
		    };
		    VisibleChanged += startWhenShown;
		    return ShowDialog();
		}

		private delegate void SetFinishedCallback();
		private delegate void SetMessageCallback(string text);

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lbl_Progress = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(16, 35);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(606, 23);
			this.progressBar1.TabIndex = 0;
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			// 
			// lbl_Progress
			// 
			this.lbl_Progress.AutoSize = true;
			this.lbl_Progress.Location = new System.Drawing.Point(13, 10);
			this.lbl_Progress.Name = "lbl_Progress";
			this.lbl_Progress.Size = new System.Drawing.Size(64, 13);
			this.lbl_Progress.TabIndex = 1;
			this.lbl_Progress.Text = "lbl_Progress";
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(282, 78);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "btn_OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// Progress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 149);
			this.ControlBox = false;
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.lbl_Progress);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Progress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Progress";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
