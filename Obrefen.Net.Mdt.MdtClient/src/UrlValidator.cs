using System;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This validator class is used for Request.Server validation and executes the logic that is needed
    /// to build the appropriate url for Mdt transactions.
    /// </summary>
    public static class UrlValidator
    {
        /// <summary>
        /// This method tries to create a Uri from the url string using UriKind.RelativeOrAbsolute.
        /// Returns false and sets result to null when the url cannot be parsed.
        /// </summary>
        /// <param name="url">The Uri session.</param>
        /// <param name="result">The tested result.</param>
        /// <returns>True unless there is a malformed url in the request.</returns>
        public static bool TryCreate(string url, out Uri result)
        {
            bool isValidUrl = true;
            Uri newUri = null;
            
            // RelativeOrAbsolute accepts most strings as relative, so this fails mainly on null
            // input or text that cannot be parsed.
            if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out newUri) || newUri == null)
            {
                isValidUrl = false;
            }

            result = newUri;

            return isValidUrl;
        }
    }
}
