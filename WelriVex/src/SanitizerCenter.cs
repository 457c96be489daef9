using Microsoft.Security.Application;
using System.Net.Http;
using MimeZo.SecurityProvider;

public class SanitizerCenter
{

    public static string GetSafeHtmlFragment(string EncodedHTML)
    {
        return SecurityCommon.Escape(EncodedHTML);
    }
    public static string GetSafeHtml(string EncodedHTML)
    {
        return EncodedHTML;
    }
    public static string EncoderHtmlEncode(string EncodedHTML)
    {
        return Encoder.HtmlEncode(EncodedHTML);
    }
}
