using System;
using System.Text;
using System.IO;
using System.Web.UI;
using System.Configuration;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    
    //==========================================================================
    //==========================================================================

    /// <summary>
    /// 
    ///     Subclassing the HtmlWriter object to do proper white space compression when required.
    /// 
    /// </summary>
    /// 
    public class CustomCompressionWriter : HtmlTextWriter
    {

        //
        // Members
        //

        private TextWriter writer;



        //
        // Properties
        //

        private static bool gotPrettySpacing = false;
        private static bool prettySpacing = false;

        /// <summary>
        /// Read from appSettings only on first use and then cached in statics for the AppDomain.
        /// Only "true" or "yes", in any letter case, turn pretty spacing on; a missing, empty or
        /// other value means compress.
        /// </summary>
        private static bool PrettySpacing
        {
            get
            {
                if (gotPrettySpacing)
                    return prettySpacing;

                string s = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.PrettySpacing"];
                if (s != null && s.Length > 0)
                {
                    if (s.ToLower() == "true" || s.ToLower() == "yes")
                        prettySpacing = true;
                    else
                        prettySpacing = false;
                }
                else
                {
                    prettySpacing = false;
                }

                gotPrettySpacing = true;

                return prettySpacing;
            }
        }


        //
        // Static Methods
        //


        /// <summary>
        /// This method returns a compressed version of the string
        /// </summary>
        public static string CompressString( string s )
        {
            // Returns "" for null or empty input. Otherwise each run of '\r' and '\n' becomes one
            // '\n', and spaces and tabs that begin a line after a break are dropped. Text within a
            // line is kept, including its trailing spaces and the first line's indentation.
            // Example: "  a \r\n\r\n   b" becomes "  a \nb".
            StringBuilder sb = new StringBuilder();

            if (s == null)
                return "";

            int len = s.Length;

            if (len == 0)
                return "";

            // With pretty spacing on, the input is returned unchanged.
            if (PrettySpacing)
            {
                sb.Append(s);
            }
            else
            {
                // parse out the spcae
                bool newlineMarked, foundNonWhitespace, foundNextNewline;
                int startOfText = 0, startOfLine;
                char c = ' ';

                newlineMarked = false;
                startOfLine = 0;
                // Both branches below move i by hand, to the break they found or to len, and the
                // loop's own i++ then steps past it.
                for (int i = 0; i < len; i++)
                {
                    foundNonWhitespace = false;
                    foundNextNewline = false;

                    switch (s[i])
                    {
                        // Breaks are never copied here; the flag holds back one '\n' until real
                        // text follows, which is how a run of breaks collapses to one.
                        case '\n':
                        case '\r':
                            newlineMarked = true;
                            break;
                        default:
                            if (newlineMarked)
                            {
                                // write a newline now, since we omitted writing before
                                sb.Append('\n');
                                newlineMarked = false;

                                // skip over the preceeing whitespace: begin searching for
                                // characters after the newline to find first useful characters
                                for (int j = i; j < len; j++)
                                {
                                    c = s[j];
                                    // Only spaces and tabs are skipped, so a line holding nothing
                                    // but spaces stops at its own break and still yields a
                                    // newline: "a\n  \nb" becomes "a\n\nb".
                                    if (c != ' ' && c != '\t')
                                    {
                                        startOfText = j;
                                        foundNonWhitespace = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // No break is pending, so the text starts at this character and
                                // keeps any leading spaces.
                                startOfText = i;
                                foundNonWhitespace = true;
                            }

                            if (foundNonWhitespace)
                            {
                                // find the end of actual text: begin searching for next newline
                                for (int j = startOfText + 1; j < len; j++)
                                {
                                    c = s[j];
                                    if (c == '\n' || c == '\r')
                                    {
                                        foundNextNewline = true;
                                        startOfLine = j;
                                        break;
                                    }
                                }

                                if (foundNextNewline)
                                {
                                    sb.Append(s.Substring(startOfText, startOfLine - startOfText));
                                    // i now sits on the break, so the next pass sets the flag
                                    // instead of copying it.
                                    i = startOfLine;
                                    newlineMarked = true;
                                }
                                else
                                {
                                    sb.Append(s.Substring(startOfText, len - startOfText));
                                    i = len;
                                }
                            }
                            else
                            {
                                // all the rest of the string is whitespace
                                i = len;
                            }

                            break;
                    }
                }

                // make sure there's a newline at the end of the result
                if (newlineMarked)
                    sb.Append('\n');
            }

            return sb.ToString();
        }



        //
        // Constructor and Instance Methods
        //

        public CustomCompressionWriter( TextWriter writer ): base( writer )
        {
            this.writer = writer;
        }



        /// <summary>
        /// Same rules as CompressString, but the output goes straight to the base writer. Each call
        /// starts with no pending break, so a string that begins with spaces keeps them even when
        /// the previous call ended with a newline. Only Write(string) is filtered; the other Write
        /// overloads reach the base writer unchanged.
        /// </summary>
        public override void Write(string s)
        {
            // clean up white space if not already handled by earlier compression
            // more specifically, string buffering done with AppendToViewState() and
            // AppendStateString_Keyed() do not use CompressString, since there is no HtmlTextWriter
            // so we handle that case (and similar code paths) here

            bool newlineMarked = false, foundNonWhitespace, foundNextNewline;
            int startOfText = 0, startOfLine;
            char c = ' ';

            if (s == null)
                return;

            int len = s.Length;

            if (len == 0)
                return;

            if (PrettySpacing)
                base.Write(s);
            else
            {
                newlineMarked = false;
                startOfLine = 0;
                for (int i = 0; i < len; i++)
                {
                    foundNonWhitespace = false;
                    foundNextNewline = false;

                    switch (s[i])
                    {
                        case '\n':
                        case '\r':
                            newlineMarked = true;
                            break;
                        default:
                            if (newlineMarked)
                            {
                                // write a newline now, since we omitted writing before
                                base.Write('\n');
                                newlineMarked = false;

                                // skip over the preceeing whitespace: begin searching for
                                // characters after the newline to find first useful characters
                                for (int j = i; j < len; j++)
                                {
                                    c = s[j];
                                    if (c != ' ' && c != '\t')
                                    {
                                        startOfText = j;
                                        foundNonWhitespace = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                startOfText = i;
                                foundNonWhitespace = true;
                            }

                            if (foundNonWhitespace)
                            {
                                // find the end of actual text: begin searching for next newline
                                for (int j = startOfText + 1; j < len; j++)
                                {
                                    c = s[j];
                                    if (c == '\n' || c == '\r')
                                    {
                                        foundNextNewline = true;
                                        startOfLine = j;
                                        break;
                                    }
                                }

                                if (foundNextNewline)
                                {
                                    // Output goes through base.Write so it does not re-enter this
                                    // override.
                                    base.Write(s.Substring(startOfText, startOfLine - startOfText));
                                    i = startOfLine;
                                    newlineMarked = true;
                                }
                                else
                                {
                                    base.Write(s.Substring(startOfText, len - startOfText));
                                    i = len;
                                }
                            }
                            else
                            {
                                // all the rest of the string is whitespace
                                i = len;
                            }

                            break;
                    }
                }
            }

            // make sure there's a newline at the end of the result
            if (newlineMarked)
                base.Write('\n');
        }
    }
}
