namespace Obrefen.CWW;

using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using static Obrefen.CWW.Discovery.XrxDiscovery;
using Obrefen.Gardetra.WidgetsServerControls;

/// <summary>
/// Summary description for discoveryIdentity.
/// </summary>
public class discoveryIdentity : CWWBaseControl
{
    protected BoundBox boxIdentity;

    protected TextBox txtName;
    protected CustomValidator validName;
    protected StyledLabel StyledLabel1;
    protected TextBox txtComment;
    protected CustomValidator validComment;
    protected StyledLabel labelType;

    private NamedDiscMethod m_namedMethod;

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Name and comment are loaded only on the first request so user edits survive
            // postbacks.
            this.txtName.Text = this.NamedMethod.Name;
            this.txtComment.Text = this.NamedMethod.Comment;

            // The type label is rebuilt only on the first request; on postback it relies on view
            // state to keep its text.
            this.labelType.Text = Common.getDiscoveryMethodType(
                this.NamedMethod.Type,
                (LanguageDictionary)this.LangObject,
                this.LangID);

            if (this.NamedMethod.IsDiscoveryReadOnly)
            {
                // Read-only methods get an extra suffix on the type label.
                this.labelType.Text += getString("SDE_OBREFEN_SERVICE_MANAGER");
            }
        }
        else
        {
            // An emptied name box on postback is refilled from the stored name, so a blank name is
            // restored before validation sees it.
            if (this.txtName.Text.Length == 0)
            {
                this.txtName.Text = this.NamedMethod.Name;
            }
        }

        bool isBoxVisible = this.boxIdentity.Visible;
        // Read-only methods cannot be renamed; the box is disabled on every request, not just the
        // first, since Enabled is not restored otherwise.
        if (isBoxVisible && (this.NamedMethod != null) && NamedMethod.IsDiscoveryReadOnly)
        {
            this.txtName.Enabled = false;
        }
    }

    /// <summary>
    ///     Gets or sets the named status method.
    /// </summary>
    public NamedDiscMethod NamedMethod
    {
        get
        {
            return this.m_namedMethod;
        }

        set
        {
            this.m_namedMethod = value;
        }
    }

    /// <summary>
    /// Handles the ServerValidate event of the validName control.
    /// </summary>
    /// <param name="source">The source of the event.</param>
    /// <param name="args">The <see cref="ServerValidateEventArgs"/> instance containing the event data.</param>
    public void ValidateName(object source, ServerValidateEventArgs args)
    {
        try
        {
            //Check for the special characters -, ' and " which are not allowed in the name

            if (this.txtName.Text.Contains("-"))
            {
                // The three checks below do not return, so with several bad characters the last
                // matching message wins and validation keeps going.
                validName.ErrorMessage = genErrorText(string.Format(LangObject.getString(LangID, "SDE_DISCOVERY_NAME_INVALID"), "-"));
                validName.IsValid = false;
                args.IsValid = false;

            }

            if (this.txtName.Text.Contains("'"))
            {
                validName.ErrorMessage = genErrorText(string.Format(LangObject.getString(LangID, "SDE_DISCOVERY_NAME_INVALID"), "'"));
                validName.IsValid = false;
                args.IsValid = false;
            }

            if (this.txtName.Text.Contains("\""))
            {
                validName.ErrorMessage = genErrorText(string.Format(LangObject.getString(LangID, "SDE_DISCOVERY_NAME_INVALID"), "\""));
                validName.IsValid = false;
                args.IsValid = false;
            }

            // A blank or whitespace-only name stops validation here; later checks would only
            // overwrite this message.
            if (this.txtName.Text.Trim().Length == 0)
            {
                validName.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DISCOVERY_NAME_CANNOT"));
                validName.IsValid = false;
                args.IsValid = false;
                return;
            }

            // Comments longer than 255 characters fail; exactly 255 passes here. The name
            // validator is hidden so only the comment error shows.
            if (this.txtComment.Text.Length > 255)
            {
                validComment.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_COMMENT_FIELD_LIMITED"));
                validComment.IsValid = false;
                validName.Visible = false;
                args.IsValid = false;
                return;
            }

            // An unchanged name is accepted without the duplicate lookup, so a method never
            // clashes with itself. The special-character scan below is also skipped.
            if (this.txtName.Text == this.NamedMethod.Name)
            {
                return;
            }

            // Duplicate check compares against visible method names only, exact and case-sensitive
            // as List.Contains is.
            System.Collections.Specialized.StringCollection methodNames = Common.getDiscovery().GetAllVisibleDiscoveryMethodNames();

            // only know list of current methods so it is not possible to validate any further.
            if (methodNames.Contains(this.txtName.Text))
            {
                validName.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ANOTHER_DISCOVERY_NAME"));
                validName.IsValid = false;
                args.IsValid = false;
            }
            else if (this.txtName.Text.IndexOf( '\t') >= 0)
            {
                validName.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TAB_NOT_ALLOWED"));
                validName.IsValid = false;
                args.IsValid = false;
            }
            else if (this.txtName.Text.IndexOf('\\') >= 0)
            {
                validName.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CHARACTER_NOT_ALLOWED"));
                validName.IsValid = false;
                args.IsValid = false;
            }

            (bool, string) specialCharValidationresult = HasSpecialChar(this.txtName.Text);
            // Check for special characters like \, |, !, #, $, %, &, /, (, ), =, ?, », «, @, £, §, €, {, }, ., -, ;, ', <, >, ,
            if (specialCharValidationresult.Item1)
            {
                validName.ErrorMessage = genErrorText(string.Format(LangObject.getString(LangID, "SDE_DISCOVERY_NAME_INVALID"), specialCharValidationresult.Item2));
                validName.IsValid = false;
                args.IsValid = false;

            }
        }
        catch
        {
            // Any exception during validation fails the name rather than surfacing an error.
            args.IsValid = false;
        }
    }

    private static (bool, string) HasSpecialChar(string input)
    {
        // Each character is tested in list order; e.g. "a.b#c" reports "#" because '#' precedes
        // '.' in this string.
        string specialChar = @"\|!#$%&/()=?»«@£§€{}.-;'<>,";
        foreach (var item in specialChar)
        {
            if (input.Contains(item.ToString()))
            {
                return (true, item.ToString());
            }
        }

        // Null second item means no offending character was found.
        return (false, null);
    }

    /// <summary>
    /// Determines whether [is name valid].
    /// </summary>
    /// <returns>
    ///   <c>true</c> if [is name valid]; otherwise, <c>false</c>.
    /// </returns>
    public bool IsNameValid()
    {
        try
        {
            // With no NamedMethod, any non-empty name with a comment under 255 characters passes;
            // this limit is strict, unlike ValidateName.
            if (this.NamedMethod == null && this.Name.Length > 0 && this.txtComment.Text.Length < 255)
            {
                return true;
            }

            if (this.txtName.Text.Contains("-") || this.txtName.Text.Contains("'") ||
                this.txtName.Text.Contains("\""))
            {
                return false;
            }

            // Past this point NamedMethod is dereferenced, so a null NamedMethod that failed the
            // first test is rejected here.
            if (this.NamedMethod == null)
            {
                return false;
            }

            if (this.txtName.Text == this.NamedMethod.Name)
            {
                return true;
            }

            if (this.txtName.Text.Trim().Length == 0)
            {
                return false;
            }

            System.Collections.Specialized.StringCollection methodNames = Common.getDiscovery().GetAllVisibleDiscoveryMethodNames();

            // only know list of current methods so it is not possible to validate any futher.
            if (methodNames.Contains(this.txtName.Text))
            {
                return false;
            }
            else if (this.txtName.Text.IndexOf('\t') >= 0)
            {
                return false;
            }
            else if (this.txtName.Text.IndexOf('\\') >= 0)
            {
                return false;
            }
        }
        catch (ArgumentNullException)
        {
            return false;
        }
        catch (ArgumentException)
        {
            return false;
        }
        catch (IndexOutOfRangeException)
        {
            return false;
        }
        catch (MethodAccessException)
        {
            return false;
        }
        catch (NotSupportedException)
        {
            return false;
        }
        catch (ObjectDisposedException)
        {
            return false;
        }
        catch (InvalidOperationException)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Sets the name exception.
    /// </summary>
    public void SetNameException()
    {
        // The message is filled with the number 255 as the limit.
        this.validName.ErrorMessage = this.genErrorText(string.Format(this.LangObject.getString(this.LangID, "SDE_NAME_EXCEEDS_MAXIMUM"), 255));
        this.validName.IsValid = false;
        // The comment error is hidden so only one message is shown; SetCommentFieldException does
        // the reverse.
        this.validComment.Visible = false;
    }

    /// <summary>
    /// Sets the comment field exception.
    /// </summary>
    public void SetCommentFieldException()
    {
        this.validComment.ErrorMessage = this.genErrorText(this.LangObject.getString(this.LangID, "SDE_COMMENT_FIELD_LIMITED"));
        this.validComment.IsValid = false;
        this.validName.Visible = false;
    }

    /// <summary>
    ///     Gets the comment.
    /// </summary>
    public string Comment
    {
        get { return this.txtComment.Text; }
    }

    /// <summary>
    ///     Gets the name.
    /// </summary>
    public string Name
    {
        get { return this.txtName.Text; }
    }

    #region Web Form Designer generated code

    /// <summary>
    ///     Raises Init event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        this.InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }

    #endregion 
}
