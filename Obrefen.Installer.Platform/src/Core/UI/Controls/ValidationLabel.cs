using System;
using System.Windows.Forms;
using System.Drawing;
using Obrefen.Installer.Platform.Core.Properties;
using System.Resources;

namespace Obrefen.Installer.Platform.Core.UI.Controls
{
    /// <summary>
    /// Control displaying a message and a icon
    /// </summary>
	public partial class ValidationLabel : UserControl
    {
		private Image _ValidationImage = null;
		private string _ValidationString = null;
		public Action<object> UpdateStart = null;
		public Action<object> UpdateComplete = null;
		private Size _ProposedSize;
        public ValidationLabelStatus ValidationStatus = ValidationLabelStatus.Error;
        private Font _ValidationStringFont = new Font("Arial", 9, FontStyle.Regular);
        /// <summary>
        /// Horizontal offset of the text when an icon is shown, leaving room for the icon column.
        /// </summary>
        private int TextStart = 18;

        public ValidationLabel()
        {
			InitializeComponent();

            this.TabStop = false; //Stops label from receiving focus
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
			
			Graphics g = e.Graphics;

			if (_ValidationImage != null) 
			{
				int xLocation = 0;
				if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
				{
					// In right-to-left layout the icon sits against the right edge.
					xLocation = Width - _ValidationImage.Width;
				}
				// Centres a 15-pixel icon in the row: a 16-pixel text height gives (16 - 15) / 2 =
				// 0; a MinimumSize height of 23 gives (23 - 15) / 2 = 4.
				int yLocation = Math.Max((Math.Max(_ProposedSize.Height, MinimumSize.Height) - 15) / 2, 0);
                g.DrawImage(this._ValidationImage, new PointF(xLocation, yLocation));
			}

			if (_ValidationString != null)
			{
                var flags = TextFormatFlags.WordBreak;
				int textStart = (_ValidationImage != null) ? TextStart : 0;
				int xLocation = textStart;
				if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
				{
					// Text starts at 0 here, and its width of Width - textStart leaves the icon
					// column free on the right.
					xLocation = 0;
                    flags = TextFormatFlags.Right | TextFormatFlags.RightToLeft | TextFormatFlags.WordBreak;
				}

				int yLocation = 0;
				if (_ProposedSize.Height < MinimumSize.Height)
				{
					// Short text is centred vertically: MinimumSize height 23 and text height 16
					// give an offset of 3.
					yLocation = (MinimumSize.Height - _ProposedSize.Height) / 2;
				}

                TextRenderer.DrawText(e.Graphics, this._ValidationString, _ValidationStringFont, new Rectangle(xLocation, yLocation, Width - textStart, _ProposedSize.Height), Color.Black, flags);
                // Keeps Text in step with the message last painted.
                Text = _ValidationString;
            }
        }

		public void UpdateSpacialInfo()
		{
			if (UpdateStart != null)
			{
				UpdateStart(this);
			}

			int textStart = (_ValidationImage != null) ? TextStart : 0;
			// Text wraps within the width left beside the icon; the measured height drives the
			// control's height.
			_ProposedSize = new Size(Width - textStart, 16);

            _ProposedSize = TextRenderer.MeasureText(_ValidationString, _ValidationStringFont, _ProposedSize, TextFormatFlags.WordBreak);
			// At least 16 pixels tall, so the icon row always fits even for a short or empty
			// message.
			if (_ProposedSize.Height < 16)
			{
				_ProposedSize.Height = 16;
			}

			// The 1-pixel-wide sizePanel carries the measured height so an auto-sized container
			// grows with the text; its MaximumSize caps this at 1000.
			sizePanel.Height = _ProposedSize.Height;

			if (UpdateComplete != null)
			{
				UpdateComplete(this);
			}
		}

        public int GetValidationLabelTextHeight()
        {
			// Never below 16, matching the floor used when measuring.
			return Math.Max(sizePanel.Height, 16);
        }

        /// <summary>
        /// Sets the message of the control and sets the image based upon the status specified.
        /// </summary>
        /// <param name="message">The message to be displayed to the user</param>
        /// <param name="status">The status of the message which determines the image displayed</param>
        public void SetMessageAndStatus(string message, ValidationLabelStatus status)
        {
			if (InvokeRequired)
			{
				// Runs synchronously on the UI thread; the caller blocks until the label has been
				// updated.
				Invoke(new MethodInvoker(() => SetMessageAndStatus(message, status)));
				return;
			}

			_ValidationString = message;
            // The image must be set before measuring, because an icon narrows the space the text
            // wraps in.
            this.SetImageFromStatus(status);

			UpdateSpacialInfo();

			Refresh();
        }

        /// <summary>
        /// Sets the validation label's text.
        /// </summary>
        /// <param name="message">The message to be displayed.</param>
        public void SetValidationLabelText(string message)
        {
            // Uses the ValidationStatus field, which only SetStatus changes; it starts as Error.
            SetMessageAndStatus(message, ValidationStatus);
        }

        /// <summary>
        /// Sets the validation label's validation image.
        /// </summary>
        /// <param name="status">The status to use when setting the image.</param>
        public void SetStatus(ValidationLabelStatus status)
        {
            this.ValidationStatus = status;
            // Keeps the current message and only swaps the icon.
            this.SetMessageAndStatus(this._ValidationString, status);
        }

        /// <summary>
        /// Sets the image of the control based on the status specified.
        /// </summary>
        /// <param name="status">The status to base the image on</param>
        private void SetImageFromStatus(ValidationLabelStatus status)
        {
            if (status == ValidationLabelStatus.Ok)
            {
                this._ValidationImage = Resources.SuccessX;
            }
            else if (status == ValidationLabelStatus.Warning)
            {
                this._ValidationImage = Resources.YieldX;
            }
            else if (status == ValidationLabelStatus.None)
            {
                // No icon means the text starts at x = 0 instead of TextStart.
                this._ValidationImage = null;
            }
            else
            {
                // Error and any value not listed above get the error icon.
                this._ValidationImage = Resources.ErrorX;
            }
        }

        /// <summary>
        /// The status options for the image of the validation label.
        /// </summary>
        public enum ValidationLabelStatus
        {
            Ok,
            Warning,
            Error,
            None
        }
    }
}
