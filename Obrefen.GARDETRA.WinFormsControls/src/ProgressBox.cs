using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace Obrefen.GARDETRA.WinFormsControls {
	/// <summary>
	/// Dialog that runs the work delegate on one background thread while a second thread animates
	/// the bar. The result callback fires only when the work finishes or fails, never on Cancel.
	/// </summary>
	public class ProgressBox : System.Windows.Forms.Form {
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblAction;
		private Thread progressThread;

		private Thread workerThread;
		private ProgressWorkerDelegate m_workMethod;
		private object[] m_workArguments;
		private ProgressResultDelegate m_onFinished;

		private static int msToWait = 500;

		private System.ComponentModel.Container components = null;
		private bool runThread = true;

		public  ProgressBox() {
			InitializeComponent();
		}

		public ProgressBox(String title, String actionText, ProgressResultDelegate onFinished, ProgressWorkerDelegate workMethod, params object[] workArguments) {
			m_workMethod = workMethod;
			m_workArguments = workArguments;
			m_onFinished = onFinished;
			InitializeComponent();
			Text = BaseAppContext.ProductName;
			lblAction.Text = actionText;
			btnCancel.Text = "Cancel";
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (m_workMethod != null) {
				StartProgressThread();
				StartWorkerThread();
			}
		}

		public String Action {
			get {
				return lblAction.Text;
			}
			set {
				lblAction.Text = value;
			}
		}

		public void ProgressProc() {
			try {
				msToWait = 500;
				while (runThread) {
					// The bar wraps to 0 at 100 and keeps cycling. The delay is not reset on wrap,
					// so it keeps growing.
					Invoke(new MethodInvoker(StepProgress));
					Thread.Sleep(msToWait);
					if (progressBar1.Value >= 40) {
						// From value 40 on, each step waits 1.2 times longer than the last: 500,
						// 600, 720, 864 ms.
						msToWait = Convert.ToInt32(msToWait * 1.2);
					}
				}
			} catch (ThreadInterruptedException) {
			} catch (Exception ex) {
				BaseAppContext.HandleException(ex);
			}
		}

		private void StepProgress() {
			if (progressBar1.Value >= 100) {
				progressBar1.Value = 0;
			} else {
				progressBar1.PerformStep();
			}
		}

		private void StopProgressThread() {
			if (progressThread != null) {
				// The flag is cleared before Interrupt, so a thread woken from Sleep exits the
				// loop instead of stepping again.
				runThread = false;
				progressThread.Interrupt();
			}
		}

		private void StartProgressThread() {
			StopProgressThread();
			progressThread = new Thread(new ThreadStart(ProgressProc));
			progressThread.IsBackground = true;
			progressThread.Start();
		}

		private void StopWorkerThread() {
			if (workerThread != null) {
				workerThread.Abort();
				workerThread = null;
			}
		}

		private void StartWorkerThread() {
			StopWorkerThread();
			workerThread = new Thread(new ThreadStart(WorkerProc));
			// Gives the work method the caller's culture for resource lookups.
			workerThread.CurrentUICulture = CultureInfo.CurrentCulture;
			workerThread.IsBackground = true;
			workerThread.Start();
		}

		public void WorkerProc() {
			object result = null;
			try {
				result = m_workMethod(m_workArguments);
				FinishWorker(result);
			} catch (ThreadInterruptedException) {
			} catch (ThreadAbortException) {
			} catch (Exception ex) {
				BaseAppContext.HandleException(ex);
				// On failure the callback still runs, with a null result.
				FinishWorker(result);
			}
		}

		private void FinishWorker(object result) {
			StopProgressThread();
			// Unhooked first so Close does not run StopWorkerThread, which would abort this very
			// thread.
			Closing -= new CancelEventHandler(ProgressBox_Closing);
			Invoke(new MethodInvoker(Close));
			// Runs on the worker thread, after the dialog has closed.
			m_onFinished(result);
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

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressBox));
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblAction = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(21, 64);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(352, 20);
			this.progressBar1.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(296, 116);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblAction
			// 
			this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblAction.Location = new System.Drawing.Point(21, 28);
			this.lblAction.Name = "lblAction";
			this.lblAction.Size = new System.Drawing.Size(352, 32);
			this.lblAction.TabIndex = 2;
			this.lblAction.Text = "Doing something....";
			// 
			// ProgressBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(394, 156);
			this.Controls.Add(this.lblAction);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ProgressBox";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ProgressBox_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The aborted worker ends in the silent ThreadAbortException catch, so onFinished is not
		/// called.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e) {
			StopWorkerThread();
			StopProgressThread();
			Close();
		}

		private void ProgressBox_Closing(object sender, CancelEventArgs e) {
			StopWorkerThread();
			StopProgressThread();
		}
	}
}
