using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Templates;

namespace Obrefen.Installer.Platform.Core.UI
{
    /// <summary>
    /// This dialog has a fixed width and shows a caption, an optional picture and one to three
    /// buttons, returning the result of the button used. Everything is set in the constructors, and
    /// the static ShowMessageBox overloads build and show it modally.
    /// </summary>
    public class ObrefenMessageBox : CoreForm
    {
        /// <summary>
        /// MessageBoxButtons Class where you can specify the text you want the to appear on 1 of 3 buttons on
        /// ObrefenMessageBox.
        /// This class also allows you to specify what the buttons DialogResult is so when it is clicked, it can close ObrefenMessageBox.
        /// This class has a Default Enum value of "Ok", but can be specified by ObrefenMessageBoxButtons.Ok or ObrefenMessageBoxButtons.OkCancel
        /// public ObrefenMessageBoxButtons(string button1Text, DialogResult button1Result)
        /// public ObrefenMessageBoxButtons(string button1Text, DialogResult button1Result, string button2Text, DialogResult button2Result)
        /// public ObrefenMessageBoxButtons(string button1Text, DialogResult button1Result, string button2Text, DialogResult button2Result, string button3Text, DialogResult button3Result)
        /// </summary>
        public class ObrefenMessageBoxButtons
        {
            #region Default buttons
            /// <summary>
            /// These are properties rather than fields, so the static presets below can read them
            /// during static initialization wherever they sit in the class.
            /// </summary>
            private static string YesStringEnum
            {
                get { return "SDE_YES"; }
            }

            private static string NoStringEnum
            {
                get { return "SDE_NO"; }
            }

            private static string OKStringEnum
            {
                get { return "SDE_OK1"; }
            }

            private static string CancelStringEnum
            {
                get { return "SDE_CANCEL"; }
            }

            private static string RetryStringEnum
            {
                get { return "SDE_RETRY"; }
            }
            #endregion

            #region Optional buttons

            protected string _Button1Text;
            protected DialogResult _Button1Result;
            protected string _Button2Text;
            protected DialogResult _Button2Result;
            protected string _Button3Text;
            protected DialogResult _Button3Result;

            #endregion

            /// <summary>
            /// This is the 1-based index of the button focused on Load, and it is checked against
            /// ButtonCount there.
            /// </summary>
            public int DefaultButton = 1;

            /// <summary>
            /// The presets are shared static instances, and SetMessageBoxButtons keeps the
            /// reference it is given. Setting DefaultButton on one, e.g. YesNo.DefaultButton = 2,
            /// changes it for every later dialog built from that preset.
            /// </summary>
            public static ObrefenMessageBoxButtons Ok = new ObrefenMessageBoxButtons(OKStringEnum, DialogResult.OK);

            public static ObrefenMessageBoxButtons OkCancel = new ObrefenMessageBoxButtons(OKStringEnum, DialogResult.OK,
                                                                                       CancelStringEnum,
                                                                                       DialogResult.Cancel);

            public static ObrefenMessageBoxButtons YesNo = new ObrefenMessageBoxButtons(YesStringEnum, DialogResult.Yes,
                                                                                    NoStringEnum, DialogResult.No);

            public static ObrefenMessageBoxButtons YesNoCancel = new ObrefenMessageBoxButtons(YesStringEnum, DialogResult.Yes
                                                                                    , NoStringEnum, DialogResult.No,
                                                                                    CancelStringEnum, DialogResult.Cancel);

            public static ObrefenMessageBoxButtons RetryCancel = new ObrefenMessageBoxButtons(RetryStringEnum, DialogResult.Retry
                                                                                    , CancelStringEnum, DialogResult.Cancel);

            public ObrefenMessageBoxButtons(string button1Text, DialogResult button1Result)
            {
                // Only the text is checked. A DialogResult.None result is accepted, and a button
                // carrying it does not close the dialog.
                if (String.IsNullOrEmpty(button1Text))
                    throw new Exception("Button1Text cannot be null or empty!");

                _Button1Text = button1Text;
                _Button1Result = button1Result;
            }

            public ObrefenMessageBoxButtons(string button1Text, DialogResult button1Result, string button2Text, DialogResult button2Result)
            {
                if (String.IsNullOrEmpty(button1Text))
                    throw new Exception("Button1Text cannot be null or empty!");
                if (String.IsNullOrEmpty(button2Text))
                    throw new Exception("Button2Text cannot be null or empty!");

                _Button1Text = button1Text;
                _Button1Result = button1Result;
                _Button2Text = button2Text;
                _Button2Result = button2Result;
            }

            public ObrefenMessageBoxButtons(string button1Text, DialogResult button1Result, string button2Text, DialogResult button2Result, string button3Text, DialogResult button3Result)
            {
                if (String.IsNullOrEmpty(button1Text))
                    throw new Exception("Button1Text cannot be null or empty!");
                if (String.IsNullOrEmpty(button2Text))
                    throw new Exception("Button2Text cannot be null or empty!");
                if (String.IsNullOrEmpty(button3Text))
                    throw new Exception("Button3Text cannot be null or empty!");

                _Button1Text = button1Text;
                _Button1Result = button1Result;
                _Button2Text = button2Text;
                _Button2Result = button2Result;
                _Button3Text = button3Text;
                _Button3Result = button3Result;
            }

            public string Button1Text
            {
                get { return _Button1Text; }
            }

            public DialogResult Button1Result
            {
                get { return _Button1Result; }
            }

            public string Button2Text
            {
                get { return _Button2Text; }
            }

            public DialogResult Button2Result
            {
                get { return _Button2Result; }
            }

            public string Button3Text
            {
                get { return _Button3Text; }
            }

            public DialogResult Button3Result
            {
                get { return _Button3Result; }
            }

            public int ButtonCount
            {
                get
                {
                    // Only non-whitespace texts are counted, while the constructors reject only
                    // null or empty ones. A text of " " therefore passes construction but is not
                    // counted here.
                    int count = 0;
                    if (!string.IsNullOrWhiteSpace(_Button1Text))
                        count++;
                    if (!string.IsNullOrWhiteSpace(_Button2Text))
                        count++;
                    if (!string.IsNullOrWhiteSpace(_Button3Text))
                        count++;
                    return count;
                }
            }

            /// <summary>
            /// Returns true if at least one button has DialogResult.Cancel
            /// </summary>
            /// <returns></returns>
            public bool ContainsCancel()
            {
                // Slots not passed to a constructor keep DialogResult.None, so they never count as
                // Cancel.
                if (_Button1Result == DialogResult.Cancel || _Button2Result == DialogResult.Cancel || _Button3Result == DialogResult.Cancel)
                    return true;
                else
                    return false;
            }
        }
        
        /// <summary>
        /// This is the button set in use. It is assigned in SetMessageBoxButtons and read on Load
        /// and when closing.
        /// </summary>
        ObrefenMessageBoxButtons MessageBoxButtons;

        #region Dialog Initialization

        /// <summary>
        /// ObrefenMessageBox class with no caption or title. Default right button text is "Ok".
        /// There also is no middle of right buttons.
        /// </summary>
        public ObrefenMessageBox()
            : base()
        {
            // The controls must exist before Initialize sets button texts and runs the load
            // checks.
            InitializeComponent();
            Initialize(ObrefenMessageBoxButtons.Ok);
        }

        /// <summary>
        /// ObrefenMessageBox class with a caption. Default right button text is "Ok".
        /// There also is no middle of right buttons.
        /// </summary>
        public ObrefenMessageBox(string caption)
            : base()
        {
            InitializeComponent();
            
            this.messageBoxText.Text = caption;

            Initialize(ObrefenMessageBoxButtons.Ok);
        }

        /// <summary>
        /// ObrefenMessageBox class with a caption and a title. Default right button text is "Ok".
        /// There also is no middle of right buttons.
        /// </summary>
        public ObrefenMessageBox(string caption, string title)
            : base()
        {
            InitializeComponent();
            this.messageBoxText.Text = caption;
            this.Text = title;

            Initialize(ObrefenMessageBoxButtons.Ok);
        }

        /// <summary>
        /// ObrefenMessageBox class with a caption, title, and buttons
        /// </summary>
        public ObrefenMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons)
            : base()
        {
            InitializeComponent();
            this.messageBoxText.Text = caption;
            this.Text = title;

            Initialize(buttons);
        }

        /// <summary>
        /// ObrefenMessageBox class with a caption, title, image, and buttons
        /// </summary>
        public ObrefenMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Image image)
            : base()
        {
            InitializeComponent();
            this.messageBoxText.Text = caption;
            this.Text = title;
            this.messageBoxPicture.Image = image;

            Initialize(buttons);
        }

        /// <summary>
        /// ObrefenMessageBox class with caption, title, image, icon, starting position of form, and buttons
        /// </summary>
        public ObrefenMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Image image, Icon icon, FormStartPosition startPosition)
            : base()
        {
            InitializeComponent();
            this.messageBoxText.Text = caption;
            this.Text = title;
            this.messageBoxPicture.Image = image;
            this.Icon = icon;
            this.StartPosition = startPosition;

            Initialize(buttons);
        }

        /// <summary>
        /// ObrefenMessageBox class with a caption, title, icon and buttons
        /// </summary>
        public ObrefenMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Icon icon)
            : base()
        {
            InitializeComponent();
            this.messageBoxText.Text = caption;
            this.Text = title;
            
            // The icon is drawn at 32x32 inside a 40x40 bitmap, leaving 4 pixels clear on each
            // side. The 32x32 Zoom picture box then scales the whole bitmap down, so the icon
            // shows at about 25.6 pixels (32 × 32 / 40) with about 3.2 pixels around it. A null
            // icon throws NullReferenceException at ToBitmap.
            Image bitmap = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(icon.ToBitmap(), new Rectangle(4, 4, 32, 32));
            }
            this.messageBoxPicture.Image = bitmap;

            Initialize(buttons);
        }

        /// <summary>
        /// ObrefenMessageBox class with caption, title, buttons, and starting position of form
        /// </summary>
        public ObrefenMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, FormStartPosition startPosition)
            : base()
        {
            InitializeComponent();
            this.messageBoxText.Text = caption;
            this.Text = title;
            this.StartPosition = startPosition;

            Initialize(buttons);
        }

        /// <summary>
        /// ObrefenMessageBox class with caption, title, image, buttons, and starting position of form
        /// </summary>
        public ObrefenMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Image image, FormStartPosition startPosition)
            : base()
        {
            InitializeComponent();
            this.messageBoxText.Text = caption;
            this.Text = title;
            this.messageBoxPicture.Image = image;
            this.StartPosition = startPosition;

            Initialize(buttons);
        }

        /// <summary>
        /// ObrefenMessageBox class with caption, title, icon, buttons, and starting position of form
        /// </summary>
        public ObrefenMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Icon icon, FormStartPosition startPosition)
            : base()
        {
            InitializeComponent();
            this.messageBoxText.Text = caption;
            this.Text = title;

            // This uses the same 40x40 framing as the icon-only constructor, so both give the icon
            // the same margin.
            Image bitmap = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(icon.ToBitmap(), new Rectangle(4, 4, 32, 32));
            }
            this.messageBoxPicture.Image = bitmap;
            this.StartPosition = startPosition;

            Initialize(buttons);
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption and OK button with no image or title.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption)
        {
            // Each ShowMessageBox overload builds a new dialog and shows it modally. The Parent
            // overloads pass the parent to ShowDialog as the owner window.
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, OK button, and sets the parent IWin32Window to override the default. With no image or title.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, IWin32Window Parent)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption);
            return messageBox.ShowDialog(Parent);
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, and OK button with no image.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, OK button, and sets the parent IWin32Window to override the default. With no image.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, IWin32Window Parent)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title);
            return messageBox.ShowDialog(Parent);
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, and customizable buttons with no image.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, and sets the parent IWin32Window to override the default. With no image.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, IWin32Window Parent)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons);
            return messageBox.ShowDialog(Parent);
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, and window position of form to override the default with no image.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, FormStartPosition startPosition)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, startPosition);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, and a customizable image.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Image image)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, image);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, and a customizable Icon.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Icon icon)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, icon);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, a customizable image, and sets the parent IWin32Window to override the default.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Image image, IWin32Window Parent)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, image);
            return messageBox.ShowDialog(Parent);
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, a customizable Icon, and sets the parent IWin32Window to override the default.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Icon icon, IWin32Window Parent)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, icon);
            return messageBox.ShowDialog(Parent);
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, a customizable image, and window position of form to override the default.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Image image, FormStartPosition startPosition)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, image, startPosition);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, a customizable Icon, and window position of form to override the default.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Icon icon, FormStartPosition startPosition)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, icon, startPosition);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, window position of form to override the default, and sets the parent IWin32Window to override the default with no image.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, FormStartPosition startPosition, IWin32Window Parent)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, startPosition);
            return messageBox.ShowDialog(Parent);
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, a customizable image, window position of form to override the default, and sets the parent IWin32Window to override the default.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Image image, FormStartPosition startPosition, IWin32Window Parent)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, image, startPosition);
            return messageBox.ShowDialog(Parent);
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box only contains a caption, title, customizable buttons, a customizable Icon, window position of form to override the default, and sets the parent IWin32Window to override the default.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Icon icon, FormStartPosition startPosition, IWin32Window Parent)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, icon, startPosition);
            return messageBox.ShowDialog(Parent);
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box contains a caption, title, customizable buttons, a customizable image, a customizable Icon, and window position of form to override the default.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Image image, Icon icon, FormStartPosition startPosition)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, image, icon, startPosition);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Easy static method to show ObrefenMessageBox .ShowDialog() like MessageBox.Show.
        /// This message box contains a caption, title, customizable buttons, a customizable image, a customizable Icon, window position of form to override the default, and sets the parent IWin32Window to override the default.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string title, ObrefenMessageBoxButtons buttons, Image image, Icon icon, FormStartPosition startPosition, IWin32Window Parent)
        {
            ObrefenMessageBox messageBox = new ObrefenMessageBox(caption, title, buttons, image, icon, startPosition);
            return messageBox.ShowDialog(Parent);
        }

        /// <summary>
        /// ObrefenMessageBox Load event
        /// </summary>
        void ObrefenMessageBox_Load(object sender, EventArgs e)
        {
            // The owner's icon is copied only when the form has an owner, and it replaces any icon
            // passed to a constructor.
            if (Owner != null)
                this.Icon = Owner.Icon;

            if (messageBoxPicture.Image == null)
            {
                messageBoxPicture.Visible = false;
                messageBoxPicture.Enabled = false;
                // With the picture hidden, its auto-sized column takes no width, and the text gets
                // a little more room on both sides. On one run the designer padding 6, 8, 9, 12
                // becomes 11, 8, 11, 12.
                messageBoxText.Padding = new Padding(messageBoxText.Padding.Left + 5, messageBoxText.Padding.Top, messageBoxText.Padding.Right + 2, messageBoxText.Padding.Bottom);
            }

            if (string.IsNullOrEmpty(button1.Text))
                throw new Exception("Trying to load ObrefenMessageBox without at least one button");

            // Buttons with empty text are hidden, and the flow panel lays out only visible
            // controls, so the remaining buttons close up.
            if (string.IsNullOrEmpty(button2.Text))
            {
                button2.Enabled = false;
                button2.Visible = false;
            }
            // A third button is allowed only together with a second one. The else branch runs only
            // when button3 has text.
            if (string.IsNullOrEmpty(button3.Text))
            {
                button3.Enabled = false;
                button3.Visible = false;
            }
            else if (string.IsNullOrEmpty(button2.Text))
                throw new Exception("Trying to load ObrefenMessageBox with a left button but not a middle button");

            // DefaultButton is 1-based and must lie between 1 and ButtonCount. Any other value,
            // including 0, selects no button here. ButtonCount skips whitespace-only texts, so a
            // button with such text cannot be chosen as default.
            if (MessageBoxButtons.DefaultButton > 0 && MessageBoxButtons.DefaultButton <= MessageBoxButtons.ButtonCount)
            {
                if (MessageBoxButtons.DefaultButton == 1)
                    button1.Select();
                else if (MessageBoxButtons.DefaultButton == 2)
                    button2.Select();
                else if (MessageBoxButtons.DefaultButton == 3)
                    button3.Select();
            }
        }

        /// <summary>
        /// ObrefenMessageBox FormClosing event
        /// </summary>
        void ObrefenMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With one button the close box is shown, and closing through it would otherwise
            // report Cancel. Every way of closing returns Button1Result instead, e.g. OK for the
            // Ok preset.
            if (MessageBoxButtons.ButtonCount == 1)
                this.DialogResult = MessageBoxButtons.Button1Result;
        }

        void Initialize(ObrefenMessageBoxButtons buttons)
        {
            // The form is mirrored when the UI culture's script runs right to left, and child
            // controls inherit RightToLeft.
            if (UICultureInfo.TextInfo.IsRightToLeft)
                RightToLeft = System.Windows.Forms.RightToLeft.Yes;

            // This must come before the handler call below. The handler reads the button texts and
            // MessageBoxButtons, which stays null until this assigns it.
            SetMessageBoxButtons(buttons);
            Load += ObrefenMessageBox_Load;
            this.FormClosing += ObrefenMessageBox_FormClosing;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;

            // This runs the load checks during construction as well as on Load, so a bad button
            // set throws from the constructor rather than from ShowDialog. Owner is still null on
            // this early run, so the owner's icon can only be copied on the later Load run.
            ObrefenMessageBox_Load(null, null);
        }

        void SetMessageBoxButtons(ObrefenMessageBoxButtons buttons)
        {
            MessageBoxButtons = buttons;

            // buttons must not be null, or reading Button1Text throws NullReferenceException after
            // MessageBoxButtons has already been set to null.
            if (string.IsNullOrEmpty(buttons.Button1Text))
                throw new Exception("Trying to set buttons without at least one button");

            if (!string.IsNullOrEmpty(button3.Text))
            {
                if (string.IsNullOrEmpty(button2.Text))
                    throw new Exception("Trying to set buttons with a left button but not a middle button");
            }
            
            // Each button closes the modal dialog with its own DialogResult. A slot no constructor
            // filled has empty text and DialogResult.None, and Load hides it.
            button1.Text = buttons.Button1Text;
            button1.DialogResult = buttons.Button1Result;

            button2.Text = buttons.Button2Text;
            button2.DialogResult = buttons.Button2Result;


            button3.Text = buttons.Button3Text;
            button3.DialogResult = buttons.Button3Result;

            // The close box is shown only when the result it gives is one a button already offers.
            // Closing a modal form through it yields Cancel, which either matches a Cancel button
            // or, with a single button, is replaced in FormClosing by Button1Result. YesNo
            // therefore gets no close box.
            if (buttons.ContainsCancel() || buttons.ButtonCount == 1)
                SetControlBox(true);
            else
                SetControlBox(false);
        }

        /// <summary>
        /// set ControlBox here because it causes flickering during the load statement, so we're going to default it in SetMessageBoxButtons()
        /// </summary>
        void SetControlBox(bool isControlBox)
        {
            if (isControlBox)
            {
                // Turning the close box on also turns off minimize, maximize, the title-bar icon
                // and the taskbar entry. Turning it off changes only ControlBox, so the others
                // keep their current values.
                ControlBox = true;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowIcon = false;
                ShowInTaskbar = false;
            }
            else
                ControlBox = false;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table is held at 366 pixels wide by equal minimum and maximum sizes and grows only
        /// in height with the text. The label's minimum size of 290x81 sets the smallest text area.
        /// Row two is a fixed 46 pixels for the button panel. The flow panel places the buttons, so
        /// the designer locations set here are replaced on layout. The text starts at x = 50, which
        /// is the picture's left margin of 18 plus its width of 32.
        /// </summary>
        private void InitializeComponent()
        {
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.messageBoxText = new System.Windows.Forms.Label();
            this.messageBoxPicture = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.messageBoxPicture)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.buttonFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(244, 11);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 23);
            this.button3.TabIndex = 2;
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(128, 11);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 23);
            this.button2.TabIndex = 1;
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(12, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 23);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // messageBoxText
            // 
            this.messageBoxText.AutoSize = true;
            this.messageBoxText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageBoxText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageBoxText.Location = new System.Drawing.Point(50, 0);
            this.messageBoxText.Margin = new System.Windows.Forms.Padding(0);
            this.messageBoxText.MinimumSize = new System.Drawing.Size(290, 81);
            this.messageBoxText.Name = "messageBoxText";
            this.messageBoxText.Padding = new System.Windows.Forms.Padding(6, 8, 9, 12);
            this.messageBoxText.Size = new System.Drawing.Size(316, 81);
            this.messageBoxText.TabIndex = 0;
            this.messageBoxText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // messageBoxPicture
            // 
            this.messageBoxPicture.Location = new System.Drawing.Point(18, 22);
            this.messageBoxPicture.Margin = new System.Windows.Forms.Padding(18, 22, 0, 3);
            this.messageBoxPicture.Name = "messageBoxPicture";
            this.messageBoxPicture.Size = new System.Drawing.Size(32, 32);
            this.messageBoxPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.messageBoxPicture.TabIndex = 4;
            this.messageBoxPicture.TabStop = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.messageBoxPicture, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.messageBoxText, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonFlowLayoutPanel, 0, 1);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.MaximumSize = new System.Drawing.Size(366, 0);
            this.tableLayoutPanel.MinimumSize = new System.Drawing.Size(366, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(366, 127);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // buttonFlowLayoutPanel
            // 
            this.buttonFlowLayoutPanel.AutoSize = true;
            this.buttonFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel.SetColumnSpan(this.buttonFlowLayoutPanel, 2);
            this.buttonFlowLayoutPanel.Controls.Add(this.button3);
            this.buttonFlowLayoutPanel.Controls.Add(this.button2);
            this.buttonFlowLayoutPanel.Controls.Add(this.button1);
            this.buttonFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonFlowLayoutPanel.Location = new System.Drawing.Point(0, 81);
            this.buttonFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
            this.buttonFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(9, 8, 0, 8);
            this.buttonFlowLayoutPanel.Size = new System.Drawing.Size(366, 46);
            this.buttonFlowLayoutPanel.TabIndex = 1;
            // 
            // ObrefenMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(366, 127);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ObrefenMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            ((System.ComponentModel.ISupportInitialize)(this.messageBoxPicture)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.buttonFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.PictureBox messageBoxPicture;
        protected System.Windows.Forms.Button button3;
        protected System.Windows.Forms.Button button2;
        protected System.Windows.Forms.Button button1;
        protected System.Windows.Forms.Label messageBoxText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel buttonFlowLayoutPanel;
    }
}
