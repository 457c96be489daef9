using System;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.Drawing;
using System.Collections;
using System.IO;
using Microsoft.Win32;

namespace Obrefen.GARDETRA.WinFormsControls
{
    /// <summary>
    /// Base Studio SDI application environment information like helpfile, shutdown delegate
    /// Apps shouldadd delegate for shutting down threads when cancel is pressed.
    /// </summary>
    public abstract class BaseAppContext
    {
    
        // static supported languages... does not really belong here.    
        private static string[] supportedLangs = new string[]{"en","de","es","fr","it","pt"};
    
        // language info
        static private string m_langID = null;
        static private ILangData m_iLangData = null;
        
        static protected ILangData ILangData
        {
            get
            {
                return m_iLangData;
            }
            set
            {
                m_iLangData = value;
            }
        }

        static public string LangID
        {
            get
            {
                // Detected lazily on first read. Setting LangID to null makes the next read detect
                // it again.
                if(m_langID == null)
                {
                    m_langID = InitLang();
                }
                return m_langID;
            }
            set
            {
                m_langID = value;
            }
        }
        
        static private string InitLang()
        {
            // Only the two-letter part of the UI culture is used, so "de-AT" gives "de". A code
            // not in supportedLangs, e.g. "ja", falls back to "en".
            string langCode = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            bool isSupported = false;
            // replace default language if not en
            foreach(string supportedLang in supportedLangs)
            {
                if(supportedLang.Equals(langCode))
                {
                    isSupported = true;
                }
            }
            if(!isSupported)
            {
                langCode = "en";
            }
            return langCode;
        }

        static public string GetString(string enumName)
        {
            // ILangData must be assigned by a derived context before any lookup. A null or empty
            // name returns "" without consulting it.
            if(m_iLangData == null) throw new Exception("ILangData must be set before calling GetString");
            if(enumName == null || enumName.Length == 0) return "";
            return m_iLangData.GetString(LangID, enumName);
        }

        static public int GetStringID(string enumName)
        {
            if(m_iLangData == null) throw new Exception("ILangData must be set before calling GetStringID");
            // -1 stands for "no name given" here, and the lookup is skipped.
            if(enumName == null || enumName.Length == 0) return -1;
            return m_iLangData.GetStringID(LangID, enumName);
        }
        
        static public string GetString(int stringID)
        {
            if(m_iLangData == null) throw new Exception("ILangData must be set before calling GetString");
            return m_iLangData.GetString(LangID, stringID);
        }

        // product name
        static private string m_productName;
        static public string ProductName
        {
            get
            {
                return m_productName;
            }
            set
            {
                m_productName = value;
            }
        }

        // exceptions
        static public void HandleException(Exception ex, params bool [] flags)
        {
            // Aborted or interrupted threads end here: nothing is logged or shown. Only the
            // exception itself and its direct InnerException are checked.
            if((ex is ThreadAbortException) || (ex.InnerException is ThreadAbortException))
            {
                // don't log this one
                return;
            }
            if((ex is ThreadInterruptedException) || (ex.InnerException is ThreadInterruptedException))
            {
                // don't log this one
                return;
            }
            
            // For this single native error code the exception is wrapped in a read-only message,
            // with the original kept as InnerException. Errors[0] is read, so the exception must
            // carry at least one error.
            if((ex is System.Data.OleDb.OleDbException) && ((ex as System.Data.OleDb.OleDbException).Errors[0].NativeError == -198839259))
            {
                ex = new Exception(".mdb file is read-only", ex);
            }
            // log error to event log
            try
            {
                EventLog eventLog = new EventLog();
                StackTrace trace = new StackTrace(true);
                string source = "Obrefen Configuration Utility";
                string log = "Application";
                // Create an EventLog instance and assign its source.
                if (!EventLog.SourceExists(source)) 
                {
                    // Creating an event source needs administrative rights. Any failure in this
                    // block is swallowed, so the message below is still shown.
                    EventLog.CreateEventSource(source, log);
                }
                EventLog.WriteEntry(source,"caller stack:"+ex.ToString()+trace.ToString(),EventLogEntryType.Error,0);
                eventLog.Close();
            }
            catch
            {
            }
            // determine whether or not to display....
            bool displayError = true;
            // now show the error
            if(flags != null && flags.Length > 0)
            {
                // provided a flags argument, only show message if we are allows
                displayError = flags[0];
            }
            if(displayError)
            {
                string message = String.Format("{0} caught an error: {1}", ProductName, ex.ToString());
                MessageBox.ShowError(message);
            }
        }

        // help
        static public void ShowHelp()
        {
        
            // use the process class to start the file
            ProcessStartInfo sInfo = new ProcessStartInfo(HelpFile);
            // Shell execute opens the file with its associated program. ErrorDialog lets Windows
            // show its own message if that fails; any exception still thrown is swallowed.
            sInfo.UseShellExecute = true;
            sInfo.ErrorDialog = true;
            try
            {
                Process.Start(sInfo);
            }
            catch
            {
            }
        }

        static private string m_helpFile;
        static public string HelpFile
        {
            get
            {
                if(m_helpFile != null)
                {
                    // "{0}" in the help path becomes the language code, e.g. "help_{0}.chm" ->
                    // "help_de.chm". A path without "{0}" is returned unchanged.
                    return m_helpFile.Replace("{0}", LangID);
                }
                else
                {
                    return m_helpFile;
                }
            }
            set
            {
                m_helpFile = value;
            }
        }

        static public string UserAddress
        {
             get
            {
                return SystemInformation.ComputerName;
            }
        }

        static public string UserName
        {
            get
            {
                return SystemInformation.UserName;
            }
        }

        // shutdown delegates
        static ThreadStart m_shutdown = null;
        static public ThreadStart ShutdownDelegate
        {
            get
            {
                return m_shutdown;
            }
            set
            {
                m_shutdown = value;
            }
        }
    }

    /// <summary>
    /// So that the event that needs to be raised can be set for the caller of the UI
    /// </summary>
    /// 
    public abstract class BaseControl : UserControl
    {
        // title (localized name) of containing window
        private string m_titleEnum;
        
        protected ErrorProvider errorProvider1;
        protected ToolTip toolTip1;

        private ActivateApplyDelegate m_activateApplyDelegate;
        protected OnSuccessDelegate m_onSuccess;

        private bool onLoadError = false;
        private bool m_modified = false;
        
        public delegate void ShowErrorDelegate(string message);
        
        private bool m_messageBoxOnValidation = false;
        
        /// <summary>
        /// Event that will be raised when something in the control changes
        /// </summary>
        private EventHandler m_activateApplyEvent = null;
        public event EventHandler ActivateApplyEvent
        {
            add
            {
                EventHandler l2;
                EventHandler l1 = m_activateApplyEvent;
                // Lock-free subscribe: combine onto a snapshot of the list, then swap it in only
                // if the field still holds that snapshot. If another thread changed the field in
                // between, CompareExchange returns the newer list and the loop retries with it.
                do {
                    l2 = l1;
                    EventHandler l3 = (EventHandler) Delegate.Combine(l2, value);
                    l1 = System.Threading.Interlocked.CompareExchange(ref m_activateApplyEvent, l3, l2);
                } while(l1 != l2);
            }
            remove
            {
                EventHandler l2;
                EventHandler l1 = m_activateApplyEvent;
                // Unsubscribing uses the same retry loop as subscribing. Removing a handler that
                // was never added leaves the list unchanged.
                do {
                    l2 = l1;
                    EventHandler l3 = (EventHandler) Delegate.Remove(l2, value);
                    l1 = System.Threading.Interlocked.CompareExchange(ref m_activateApplyEvent, l3, l2);
                } while(l1 != l2);
            }
        }
        
        protected ArrayList m_childControls = new ArrayList();

        // Constructors
        public BaseControl() : base()
        {
            InitializeComponent();
        }

        public BaseControl(string titleEnum):this()
        {
            this.m_titleEnum = titleEnum;
        }

        public virtual bool IsValid()
        {
            bool valid = true;
            // Every child is checked even after a failure, so each one can flag its own errors.
            // BaseForm.IsValid instead stops at the first invalid child.
            foreach(BaseControl baseControl in m_childControls)
            {
                if(!baseControl.IsValid())
                {
                    valid = false;
                }
            }
            return valid;
        }
        
        /// Our onLoad method calls the new "onLoad" for us
        public virtual void onLoad(object sender, EventArgs e)
        {
            try
            {
                foreach(BaseControl baseControl in m_childControls)
                {
                    baseControl.onLoad(sender, e);
                }
                onLoad();
            }
            catch(Exception ex)
            {
                // Only the first failure is logged and shown. The flag is never cleared, so later
                // failures of this control stay silent.
                if(!onLoadError)
                {  // onLoad may be fired many times, but only log the first time an error occurs.
                    onLoadError = true;
                    BaseAppContext.HandleException(ex);
                }
            }
        }

        public virtual bool Modified
        {
            get {return m_modified;}
        }
        
        /// should we messagebox error messages when they are raised...
        public bool MessageBoxOnValidation
        {
            get {return m_messageBoxOnValidation;}
            set 
            {
                m_messageBoxOnValidation = value;
                // Only children already added receive the flag. AddChild does not copy it.
                foreach(BaseControl baseControl in m_childControls)
                {
                    baseControl.MessageBoxOnValidation =  m_messageBoxOnValidation;
                }
            }
        }
        
        /// Apps should override these methods if anything needs to be done on these events...
        public virtual void onLoad()
        {
        }
        
        
        protected virtual void AddChild(BaseControl child)
        {
            m_childControls.Add(child);
            // The child shares this control's error provider and tooltip. The setters ignore null,
            // so a child keeps its own when this control has none.
            child.ErrorProvider = errorProvider1;
            child.ToolTip = toolTip1;
        }

        protected void RemoveChildControl(BaseControl child)
        {
            m_childControls.Remove(child);
        }

        protected void OnActivateApply(object sender, EventArgs e)
        {
            // Both this and ActivateApply mark the control modified. This one raises
            // ActivateApplyEvent, while ActivateApply calls the delegate.
            m_modified = true;
            if(m_activateApplyEvent != null)
            {
                m_activateApplyEvent(sender, e);
            }
        }
        
        protected void ActivateApply(object sender, EventArgs e)
        {
            m_modified = true;
            if(m_activateApplyDelegate != null)
            {
                m_activateApplyDelegate();
            }
        }
        
        protected void ActivateApply()
        {
            m_modified = true;
            if(m_activateApplyDelegate != null)
            {
                m_activateApplyDelegate();
            }
        }
       
       public ActivateApplyDelegate ActivateApplyDelegate
        {
            get {return m_activateApplyDelegate;}
            set 
            {
                // Null is ignored, so a delegate once set cannot be cleared through this property.
                // The new value also reaches only children present now.
                if(value != null)
                {
                    m_activateApplyDelegate = value;
                    foreach(BaseControl baseControl in m_childControls)
                    {
                        baseControl.ActivateApplyDelegate = m_activateApplyDelegate;
                    }
                }
            }
        }
        
        public OnSuccessDelegate OnSuccessDelegate
        {
            set 
            {
                // Null is ignored here too, so an existing callback stays in place.
                if(value != null){
                    m_onSuccess = value;
                }
            }
        }

        protected void OnSuccess()
        {
            // -- baseControl class
            // -- this call back goes to --> baseForm.OnSuccess()
            
            if(m_onSuccess != null)
            {
                m_onSuccess();
            }
        }

        /// The title of the tab... not sure if it should be made public
        public string TitleEnum
        {
            get {return m_titleEnum;}
            set
            { // propagate title to child controls
                m_titleEnum = value;
                foreach(BaseControl baseControl in m_childControls)
                {
                    baseControl.TitleEnum = m_titleEnum;
                }
            }
        }
        
        public virtual void onApply()
        {
        }

        public virtual void onActivate()
        {
        }

        public virtual void onOK()
        {
        }
    
        public virtual void onCancel()
        {
        }        
        
        public ErrorProvider ErrorProvider
        {
            get
            {
                return errorProvider1;
            }
            set
            {
                if(value != null)
                {
                    this.errorProvider1 = value;
                    foreach(BaseControl baseControl in m_childControls)
                    {
                        baseControl.ErrorProvider = errorProvider1;
                    }
                }
            }
        }

        public ToolTip ToolTip
        {
            get
            {
                return toolTip1;
            }
            set
            {
                if(value != null)
                {
                    this.toolTip1 = value;
                    foreach(BaseControl baseControl in m_childControls)
                    {
                        baseControl.ToolTip = toolTip1;
                    }
                }
            }
        }
        
        /// Show an error message in a message box
        protected void ShowError(string message)
        {
            
            string title = "";
            
            if(m_titleEnum != null && m_titleEnum.Length > 0)
            {
                title = BaseAppContext.GetString(m_titleEnum);
            }
            MessageBox.ShowError(message);
            
        }
        
        protected void SpawnError(string message)
        {
            ShowErrorDelegate d = new ShowErrorDelegate(ShowError);
            // The delegate runs on a thread-pool thread, so the caller returns before the message
            // box is shown.
            d.BeginInvoke(message, null, null);
        }
       
       /// Overloaded implementation of SetError to take an Enum Name instead of a raw message
        public virtual void SetError(string messageEnum)
        {
            this.SetErrorMessage(this, BaseAppContext.GetString(messageEnum));
        }

        /// Overloaded implementation of SetError to take an Enum Name instead of a raw message
        public virtual void SetError(Control control, string messageEnum)
        {
            this.SetErrorMessage(control, BaseAppContext.GetString(messageEnum));
        }

        /// Set and ErrorProvider error and brint forward if implemented.
        public virtual void SetErrorMessage(Control control, string message)
        {
            // The error icon is set first and the optional message box comes next. Select and
            // Focus come last, so focus lands on the field once the modal box has closed.
            errorProvider1.SetError(control, message);
            if(m_messageBoxOnValidation)
            {
                this.ShowError(message);
            }
            if(control.CanSelect)
            {
                control.Select();
            }
            if(control.CanFocus)
            {
                control.Focus();
            }
        }
        
        /// Clear ErrorProvider Error on this window
        public virtual void ClearError()
        {
            ClearError(this);
        }
        
        /// Clear ErrorProvider Error on contained window, and recursively
        public virtual void ClearError(Control control)
        {
            // Clears every descendant but not the control passed in. A null error provider leaves
            // the tree untouched.
            foreach(Control c in control.Controls)
            {
                // Mono's ErrorProvider adds an error window beside each control: those are not cleared.
                if(c.GetType().DeclaringType == typeof(ErrorProvider)) continue;
                if(errorProvider1 != null)
                {
                    errorProvider1.SetError(c, "");
                }
                ClearError(c);
            }
        }

        /// Select
        public virtual void Select()
        {
            base.Select();
        }

        #region Designer Generated Code
        /// Required designer variable.
        private System.ComponentModel.Container components = null;

        /// Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if(components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }
        
        private void InitializeComponent()
        {
            // 
            // BaseControl
            // 
            this.Name = "BaseControl";
        }
        #endregion
    }

    /// <summary>
    /// BaseForm provides common behavior for dialog box.
    /// </summary>
    public class BaseForm : Form
    {
        // title (localized name) of containing window
        private string m_title;
        
        private const int WM_QUERYENDSESSION = 0x0011;
        
        /// Required designer variable.
        private System.ComponentModel.Container components = null;
        private ErrorProvider errorProvider1;
        OnSuccessDelegate m_onSuccess;
        ActivateApplyDelegate m_activateApplyDelegate = null;
        
        private ArrayList m_childControls = new ArrayList();
        
        private bool m_messageBoxOnValidation = true;

        // Constructors
        public BaseForm()
        {
            InitializeComponent();
        }
        
        public BaseForm(string title) : this()
        {
            m_title = title;
            Text = title;
        }
        
        public BaseForm(string titleEnum, OnSuccessDelegate onSuccess):this(titleEnum)
        {
            this.m_onSuccess = onSuccess;
        }
     
        protected void AddChild(BaseControl child)
        {
            // The child's onLoad is attached to the form's Load event, so it runs when the form
            // first loads. If the form has no delegate yet, null is ignored and the child keeps
            // its own. A delegate set on the form later is pushed down.
            m_childControls.Add(child);
            child.ErrorProvider = errorProvider1;
            this.Load += new System.EventHandler(child.onLoad);
            child.ActivateApplyDelegate = m_activateApplyDelegate;
        }
        
        protected string Title
        {
            get {return m_title;}
        }
        
        protected void OnSuccess()
        {
            if(m_onSuccess != null)
            {
                m_onSuccess();
            }
        }

        public virtual bool IsValid()
        {
            foreach(BaseControl baseControl in m_childControls)
            {
                if(!baseControl.IsValid())
                {
                    return false;
                }
            }
            return true;
        }

        public virtual void onApply(){}
        public virtual void onOK(){}
        public virtual void onCancel(){}
        
        public virtual void onApply(object sender, EventArgs e)
        {
            // The form's own onApply runs before the children's. OnSuccess runs only after all of
            // them return without throwing.
            onApply();
            
            foreach(BaseControl baseControl in m_childControls)
            {
                baseControl.onApply();
            }
            OnSuccess();
        }

        public virtual void onCancel(object sender, EventArgs e)
        {
            foreach(BaseControl baseControl in m_childControls)
            {
                baseControl.onCancel();
            }

            // With CausesValidation off, focus moves while closing do not raise Validating, so an
            // invalid field cannot hold the dialog open. Only direct children are changed here.
            foreach(Control control in this.Controls)
            {
                control.CausesValidation = false;
            }
            this.CausesValidation = false;
            ClearError();
        }

        public virtual void onOK(object sender, EventArgs e)
        {
            foreach(BaseControl baseControl in m_childControls)
            {
                baseControl.onOK();
            }
        }
        
        protected void ShowError(string message)
        {
            MessageBox.ShowError(message);
        }
        
        public ActivateApplyDelegate ActivateApplyDelegate
        {
            get {return m_activateApplyDelegate;}
            set 
            {
                if(value != null)
                {
                    m_activateApplyDelegate = value;
                    foreach(BaseControl baseControl in m_childControls)
                    {
                        baseControl.ActivateApplyDelegate = m_activateApplyDelegate;
                    }
                }
            }
        }

        /// Set and ErrorProvider error and bring forward if implemented.
        public virtual void SetErrorMessage(Control control, string message)
        {
            errorProvider1.SetError(control, message);
            if(m_messageBoxOnValidation)
            {
                this.ShowError(message);
            }
            if(control.CanSelect)
            {
                control.Select();
            }
            if(control.CanFocus)
            {
                control.Focus();
            }
        }
        
        /// Overloaded implementation of SetError to take an Enum Name instead of a raw message
        public virtual void SetError(Control control, string messageEnum)
        {
            this.SetErrorMessage(control, BaseAppContext.GetString(messageEnum));
        }
        
        /// Clear ErrorProvider Error on this window
        public virtual void ClearError()
        {
            ClearError(this);
        }
        
        /// Clear ErrorProvider Error on contained window, and recursively
        public virtual void ClearError(Control control)
        {
            foreach(Control c in control.Controls)
            {
                // Mono's ErrorProvider adds an error window beside each control: those are not cleared.
                if(c.GetType().DeclaringType == typeof(ErrorProvider)) continue;
                errorProvider1.SetError(c, "");
                ClearError(c);
            }
        }
        
        
        #region Designer Created Code
        /// Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if(components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BaseForm));
            this.errorProvider1 = new ErrorProvider();
            this.errorProvider1.ContainerControl = this;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BaseForm";   
            
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(BaseForm_HelpRequested);
        }
        #endregion
        
        private void BaseForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Marking the request handled stops it from bubbling up to parent controls.
            hlpevent.Handled = true;
            BaseAppContext.ShowHelp();
        }
   
        //overrides for message handling.
        protected override void WndProc(ref Message m) 
        {
            // Listen for operating system messages.
            base.WndProc(ref m);
            // The default processing runs first. Closing the form here lets FormClosing handlers
            // run before the session ends.
            switch(m.Msg)
            {    // The user is trying to shutdown him self down.
                case WM_QUERYENDSESSION:    
                    Close();
                    break;
            }
        }
        
        #endregion
    }
    
    /// <summary>
    /// Summary description for BasePage.
    /// </summary>
    public class BasePage : BaseControl
    {
        private bool onLoadError = false;

        private System.Windows.Forms.Button m_btnApply;
        private PropertyControl m_propertyControl;
        private bool m_loaded = false;
        private bool m_activateApply = true;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        // Constructors
        public BasePage() : this(null, true)
        {
        }
        
        public BasePage(string titleEnum, bool activateApply) : base(titleEnum)
        {
            // InitializeComponent sets the light background first. Init must come after it so the
            // unthemed colour can replace it.
            InitializeComponent();
            m_activateApply = activateApply;
            Init();
        }

        private void Init()
        {
            // onLoad runs each time the page is shown, not once. Anything it does must therefore
            // tolerate repeats.
            this.VisibleChanged += new System.EventHandler(this.onLoad);
            if(!XPThemeHelper.IsAppXPThemed)
            {
                this.BackColor = System.Drawing.SystemColors.Control;
            }
        }
        
        public BasePage(string titleEnum, bool activateApply, OnSuccessDelegate onSuccess) : this(titleEnum, activateApply)
        {
            m_onSuccess = onSuccess;
        }
        
        
        public System.Windows.Forms.Button ButtonApply
        {
            get {return m_btnApply;}
            set {m_btnApply = value;}
        }
        
        public bool Loaded{
            get {return m_loaded;}
        }
         
        public override void onLoad(object sender, System.EventArgs e)
        {
            // Calling onLoad("onLoad") requires form visibility... we don't exactly need that when constructed.
            // This should only be done on the first one...
            if(this.Visible)
            {
                try
                {
                    if(m_activateApply)
                    {
                        // Handlers are detached before loading so that values filled in by onLoad
                        // do not mark the page modified. Detaching first also keeps handlers from
                        // stacking up, since this runs on every visibility change.
                        AddOrRemoveActivateApplyEvents(this, false);
                    }
                    foreach(BaseControl baseControl in m_childControls)
                    {
                        baseControl.onLoad(sender, e);
                    }
                    onLoad();
                    // Loaded becomes true only after a load that did not throw. It is never reset,
                    // so onApply works from the first good load onward.
                    m_loaded = true;
                    if(m_activateApply)
                    {
                        AddOrRemoveActivateApplyEvents(this, true);
                    }
                }
                catch(Exception ex)
                {
                    if(!onLoadError)
                    {  // onLoad may be fired many times, but only log the first time an error occurs.
                        onLoadError = true;
                        BaseAppContext.HandleException(ex);
                    }
                }
            }
        }
        
        public virtual void onApply(object sender, EventArgs e)
        {
            // Without this guard, a page that was never shown would write back values it never
            // loaded.
            if(!m_loaded)// don't onApply if we have't been loaded... for obvious reasons.
            {
                return;
            }
            onApply();
            foreach(BaseControl baseControl in m_childControls)
            {
                baseControl.onApply();
            }
            OnSuccess();
        }

        public virtual void onCancel(object sender, EventArgs e)
        {
            foreach(BaseControl baseControl in m_childControls)
            {
                baseControl.onCancel();
            }

            foreach(Control control in this.Controls)
            {
                control.CausesValidation = false;
            }
            this.CausesValidation = false;
        }

        public virtual void onOK(object sender, EventArgs e)
        {
            // Children confirm first, then the page's own onOK runs.
            foreach(BaseControl baseControl in m_childControls)
            {
                baseControl.onOK();
            }
            onOK();
        }

        #region Designer Generated Code
        /// Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if(components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            // 
            // BasePage
            // 
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "BasePage";
        }
        #endregion
        
        protected void AddOrRemoveActivateApplyEvents(Control control, bool add)
        {
            // A new delegate for the same target and method compares equal to one added earlier,
            // so "-=" with this fresh instance removes the earlier subscription.
            EventHandler activateApply = new EventHandler(ActivateApply);
            foreach(Control c in control.Controls)
            {
                if(add)
                {
                    // Add ActivateApply event handlers to controls that can change
                    if(c is System.Windows.Forms.TextBox)
                    {
                        (c as System.Windows.Forms.TextBox).TextChanged += activateApply;
                    }
                    else if(c is ButtonBase)
                    {
                        (c as ButtonBase).Click += activateApply;
                    }
                    else if(c is ComboBox)
                    {
                        (c as ComboBox).SelectedIndexChanged += activateApply;
                    }
                    else if(c is ListBox)
                    {
                        (c as ListBox).SelectedIndexChanged += activateApply;
                    }
                    else if(c is DateTimePicker)
                    {
                        (c as DateTimePicker).ValueChanged += activateApply;
                    }
                }else
                {
                    // Remove ActivateApply event handlers if any
                    if(c is System.Windows.Forms.TextBox)
                    {
                        (c as System.Windows.Forms.TextBox).TextChanged -= activateApply;
                    }
                    else if(c is ButtonBase)
                    {
                        (c as ButtonBase).Click -= activateApply;
                    }
                    else if(c is ComboBox)
                    {
                        (c as ComboBox).SelectedIndexChanged -= activateApply;
                    }
                    else if(c is ListBox)
                    {
                        (c as ListBox).SelectedIndexChanged -= activateApply;
                    }
                    else if(c is DateTimePicker)
                    {
                        (c as DateTimePicker).ValueChanged -= activateApply;
                    }
                }
                // Recurses into every container, so nested controls are hooked or unhooked as
                // well. Controls of other types are skipped but their children are still visited.
                AddOrRemoveActivateApplyEvents(c, add);
            }
        }
        
        public virtual void RefreshData(){} 
        
        public PropertyControl PropertyControl
        {
            get {return m_propertyControl;}
            set { m_propertyControl = value;}
        }
    }
    
    /// <summary>
    /// A typed list of images whose indexer casts each entry back to Image.
    /// </summary>
    public class ImageCollection : CollectionBase
    {
        public ImageCollection()
        {
        }
        
        public void Add(Image image)
        {
            this.List.Add(image);
        }
        
        public Image this[int index]
        {
            get
            {
                return (Image)this.List[index];
            }
        }
    }
    

    /// <summary>
    /// Summary description for ImageHelper.
    /// </summary>
    public class ImageHelper
    {
        // assembly class helpers

	    public static object GetImageFromAssembly( string strImageName )
	    {
		    try
		    {
                System.IO.Stream imageStream = Assembly.GetExecutingAssembly().GetManifestResourceStream( strImageName );
			    if( imageStream != null )
			    {
				    string strExtension = Path.GetExtension( strImageName );
				    // Extensions are compared without regard to case. Icons are returned as Icon,
				    // which is not an Image, so the return type is object.
				    if( String.Compare( strExtension, ".ico", true	) == 0 )
				    {
					    return new Icon( imageStream );// icons are loaded this way
				    }
				    if( String.Compare( strExtension, ".bmp", true	) == 0 )
				    {
					    return new Bitmap( imageStream );// bitmaps are loaded this way
				    }
				    return Image.FromStream( imageStream );
			    }
			    else
			    {
				    // A missing resource name ends in HandleException, which shows the error and
				    // returns null. The name must be the full manifest resource name.
				    throw new ApplicationException ("Error: image named: "+strImageName+" was not found in the assembly.") ;
			    }
		    }
		    catch(Exception ex)
    		{
                BaseAppContext.HandleException(ex);
                return null;
		    }
	    }
    }
    
    /// <summary>
    /// Summary description for MessageBox.
    /// </summary>
    public class MessageBox : BaseForm
    {
        /// <summary>
        /// The order Error, Warning, Info, Question must match the image list, because the
        /// constructor indexes it with the value minus one.
        /// </summary>
        public enum Icon
        {
            None = 0,
            Error = 1,
            Warning = 2,
            Info = 3,
            Question = 4
        }

        public enum Buttons
        {
            Ok = 0,
            YesNo = 1
        }

    
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblIconMessage;

        private System.ComponentModel.IContainer components;

        public MessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The product name becomes the title, and Title is reapplied to Text after layout. Button
        /// texts come from GetString, so ILangData must already be set.
        /// </summary>
        public MessageBox(MessageBox.Buttons buttons, MessageBox.Icon icon, string message):base(BaseAppContext.ProductName)
        {
            InitializeComponent();
            // The designer hides every button, and only the requested set is shown. The designer
            // also makes Ok the accept button and No the cancel button.
            switch(buttons)
            {
                case MessageBox.Buttons.Ok:
                {
                    btnOk.Visible = true;
                    break;
                }
                case MessageBox.Buttons.YesNo:
                {
                    btnYes.Visible = true;
                    btnNo.Visible = true;
                    break;
                }
            }
            switch(icon)
            {
                case MessageBox.Icon.None:
                {
                    lblMessage.Text = message;
                    ResizeLabelAndForm(lblMessage);
                    break;
                }
                default:
                {
                    lblMessage.Visible = false;
                    lblIconMessage.Visible = true;
                    pictureBox1.Visible = true;
                    lblIconMessage.Text = message;
                    // Icon.None is handled above, so the enum value minus one indexes the image
                    // list: Error 1 -> image 0, Warning 2 -> image 1, Question 4 -> image 3. The
                    // images in the resource stream must stay in the enum's order.
                    pictureBox1.Image = this.imageList1.Images[(int)icon - 1];
                    ResizeLabelAndForm(lblIconMessage);
                    break;
                }
            }
            
            Text = Title;
            this.btnYes.Text = BaseAppContext.GetString("SDE_YES");
            this.btnNo.Text = BaseAppContext.GetString("SDE_NO");
            this.btnOk.Text = BaseAppContext.GetString("SDE_OK");
        }

        private void ResizeLabelAndForm(Label label)
        {
            // The height is measured at the label's current width, so the text wraps to that
            // width.
            int preferedHeight = GetPreferredHeight(label.Text, label.Width, label.Font);

            // Resize the form only if the size is greater.
            // the label could already be allocated enough space
            if(preferedHeight > label.Height)
            {
                // The form grows by the shortfall, e.g. preferred 110 against a label height of 63
                // adds 47. The labels are anchored on all sides, so they stretch with the form,
                // and the bottom-anchored buttons move down.
                this.Height += preferedHeight - label.Height;
            }
        }

        private int GetPreferredHeight(string text, int width, Font font)
        {
            // The 1x1 bitmap exists only to obtain a Graphics object for MeasureString. Nothing is
            // drawn on it.
            Bitmap bmp = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage((Image)bmp);
            // start with a standard-sized button
            int height = 50;
            try
            {
                int charsFitted,linesFilled;
                // Measuring is capped at 2000 pixels high, and 30 pixels of padding are added. For
                // example, a measured 47.6 rounds to 48, giving 78. If measuring throws, the
                // starting value of 50 is returned.
                height = Convert.ToInt32(g.MeasureString(text, font, new SizeF(width,2000.0F), new StringFormat(), out charsFitted, out linesFilled).Height) + 30;
            }
            catch{}
            return height;
        }
        
        public static bool IsUserSure(string question)
        {
            MessageBox message = new MessageBox(MessageBox.Buttons.YesNo, MessageBox.Icon.Question, question);
            message.HelpButton = false;
            // Only Yes returns true. No, Esc through the cancel button, or closing the window all
            // return false.
            if( message.ShowDialog() == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }
   
        public static void ShowError(string message)
        {
            MessageBox messageBox = new MessageBox(MessageBox.Buttons.Ok, MessageBox.Icon.Error, message);
            messageBox.HelpButton = false;
            messageBox.ShowDialog();
        }

        public static void ShowWarning(string message)
        {
            MessageBox messageBox = new MessageBox(MessageBox.Buttons.Ok, MessageBox.Icon.Warning, message);
            messageBox.HelpButton = false;
            messageBox.ShowDialog();
        }

        public static void ShowNote(string message)
        {
            MessageBox messageBox = new MessageBox(MessageBox.Buttons.Ok, MessageBox.Icon.Info, message);
            messageBox.HelpButton = false;
            messageBox.ShowDialog();
        }
   
		#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageBox));
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblIconMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnYes.Location = new System.Drawing.Point(111, 75);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(72, 24);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Yes";
            this.btnYes.Visible = false;
            // 
            // btnNo
            // 
            this.btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNo.Location = new System.Drawing.Point(231, 75);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(72, 24);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(171, 75);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(72, 24);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.lblMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(8, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(400, 63);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "label1";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(48, 48);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // lblIconMessage
            // 
            this.lblIconMessage.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.lblIconMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblIconMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblIconMessage.Location = new System.Drawing.Point(60, 24);
            this.lblIconMessage.Name = "lblIconMessage";
            this.lblIconMessage.Size = new System.Drawing.Size(348, 48);
            this.lblIconMessage.TabIndex = 6;
            this.lblIconMessage.Text = "Error";
            this.lblIconMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIconMessage.Visible = false;
            // 
            // MessageBox
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(414, 108);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblIconMessage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuestionForm";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
		#endregion
    }

}
