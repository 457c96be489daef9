using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Rich text box that turns &lt;link URL=target&gt;caption&lt;/link&gt; tags into links whose
/// hidden text carries the target.
/// </summary>
public class ExtendedRichTextBox : System.Windows.Forms.RichTextBox
{
    #region Enum
    private const int WM_USER = 0x400;
    /// <summary>
    /// 0x400 + 68 = 0x444.
    /// </summary>
    private const int EM_SETCHARFORMAT = WM_USER + 68;
    #endregion
    #region Struct
    private struct CHARFORMAT2
    {
        public int cbSize;
        public uint dwMask;
        public uint dwEffects;
        public int yHeight;
        public int yOffset;
        public int crTextColor;
        public byte bCharSet;
        public byte bPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] szFaceName;
        public short wWeight;
        public short sSpacing;
        public int crBackColor; // Color.ToArgb() -> int
        public int LCID;        //System.Globalization.CultureInfo.CurrentCulture.LCID
        public uint dwReserved;
        public short sStyle;
        public short wKerning;
        public byte bUnderlineType;
        public byte bAnimation;
        public byte bRevAuthor;
    }

    #endregion

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    static extern int SendMessage(IntPtr handle, int message, IntPtr wParam, IntPtr lParam);

    private void SelectionLinkStyle(bool createLink)
    {
        CHARFORMAT2 cf = new CHARFORMAT2();
        // cbSize tells the control which structure size it is receiving.
        cf.cbSize = Marshal.SizeOf(cf);
        // Mask 0x20 (CFM_LINK) limits the change to the link effect and leaves other formatting
        // alone. Effect 0x20 (CFE_LINK) sets the link; 0 clears it.
        cf.dwMask = 0x00000020;
        cf.dwEffects = (uint)(createLink ? 0x20 : 0);

        // wParam 1 (SCF_SELECTION) applies the format to the current selection only.
        IntPtr wpar = new IntPtr(1);
        IntPtr lpar = Marshal.AllocCoTaskMem(Marshal.SizeOf(cf));
        Marshal.StructureToPtr(cf, lpar, false);

        SendMessage(Handle, EM_SETCHARFORMAT, wpar, lpar);

        // SendMessage is synchronous, so the buffer can be freed as soon as it returns.
        Marshal.FreeCoTaskMem(lpar);
    }
    #region Tokens
    /// <summary>
    /// "\v" starts hidden text and "\v0" ends it, so "#" and the target are stored in the text but
    /// not shown.
    /// </summary>
    private const string Token_Control_Word_Ansi = @"{\rtf1\ansi ";
    private const string Token_EscapeSequence_V = @"\v #";
    private const string Token_EscapeSequence_V_End = @"\v0}";
    #endregion
    private void CreateHyperLink(int pos, string currentText, string linkText)
    {

        // A position outside the text inserts nothing.
        if (pos >= 0 && pos <= Text.Length)
        {
            SelectionStart = pos;
            SelectedRtf = String.Concat(Token_Control_Word_Ansi,//RTF token
                                     currentText,
                                     Token_EscapeSequence_V, //Token
                                     linkText,
                                     Token_EscapeSequence_V_End); //Token

            // The link covers caption, "#" and target. For "help" with "a.htm" that is
            // "help#a.htm", 4 + 5 + 1 = 10 characters, of which only "help" is visible.
            Select(pos, (currentText.Length + linkText.Length + 1));
            SelectionLinkStyle(true);
            // The caret is left after the link with nothing selected, so later inserts do not
            // start inside it.
            Select(pos + currentText.Length + linkText.Length + 1, 0);
        }

    }
    private void AppendCurrentText(string currentText, int pos)
    {
        if (pos >= 0 && pos <= Text.Length)
        {
            SelectionStart = pos;
            SelectedText = currentText;
            Select(pos, currentText.Length);
            // This clears link style that plain text may pick up when inserted straight after a
            // link.
            SelectionLinkStyle(false);
            Select(pos + currentText.Length, 0);
        }


    }
    public void SetData(string[] lines)
    {
        this.Text = String.Empty;
        // firstpass keeps a newline from being placed before the first plain line. Later plain
        // lines each begin with one.
        bool firstpass = true;

        string startTag = "<link";
        string endTag = "</link>";
        string Link = "URL=";
        string CloseTag = ">";
        string EndTag = "</";
        // URL detection is turned off so it does not add links of its own.
        if (DetectUrls) DetectUrls = false;
        try
        {
            foreach (string str in lines)
            {
                string currentLine = str;

                if ((currentLine.IndexOf(startTag, StringComparison.OrdinalIgnoreCase) >= 0) &&
                    (currentLine.IndexOf(Link, StringComparison.OrdinalIgnoreCase) > 0) &&
                    ((currentLine.IndexOf(endTag, StringComparison.OrdinalIgnoreCase) > 0)))
                {
                    #region Check for Start, Link and End
                    // Tags match case-insensitively. "See <link URL=a.htm>help</link> now" gives
                    // "See ", a link "help" with target a.htm, then " now".
                    while ((currentLine.IndexOf(startTag, StringComparison.OrdinalIgnoreCase) >= 0) &&
                        ((currentLine.IndexOf(Link, StringComparison.OrdinalIgnoreCase) > 0) &&
                        ((currentLine.IndexOf(endTag, StringComparison.OrdinalIgnoreCase) > 0))))
                    {
                        //split string
                        string workingLine = currentLine.Substring(0, currentLine.IndexOf(endTag, StringComparison.OrdinalIgnoreCase) + endTag.Length);
                        currentLine = currentLine.Substring(currentLine.IndexOf(endTag, StringComparison.OrdinalIgnoreCase) + endTag.Length);

                        string currentText = workingLine.Substring(0, workingLine.IndexOf(startTag, StringComparison.OrdinalIgnoreCase));

                        workingLine = workingLine.Substring(workingLine.IndexOf(Link, StringComparison.OrdinalIgnoreCase) + Link.Length);
                        string linkText = workingLine.Substring(0, workingLine.IndexOf(CloseTag, StringComparison.OrdinalIgnoreCase));
                        workingLine = workingLine.Substring(workingLine.IndexOf(CloseTag, StringComparison.OrdinalIgnoreCase) + CloseTag.Length);
                        string createLink = workingLine.Substring(0, workingLine.IndexOf(EndTag, StringComparison.OrdinalIgnoreCase));

                        //Append text
                        AppendCurrentText(currentText, Text.Length);
                        CreateHyperLink(Text.Length, createLink, linkText);

                    }
                    if (currentLine.Length > 0)
                    {
                        AppendCurrentText(currentLine, Text.Length);
                        firstpass = false;
                    }
                    #endregion

                }
                else if (firstpass)
                {
                    this.AppendText(currentLine);
                    firstpass = false;
                }
                else
                {
                    if (currentLine == string.Empty) this.AppendText(Environment.NewLine + currentLine);
                    this.AppendText(Environment.NewLine + currentLine);
                }
            }
        }
        catch
        {
            // If any step fails, such as a Substring on a tag missing its ">", all content is
            // replaced by the raw lines, tags included.
            this.Lines = lines;
        }
        this.Update();
    }
}
