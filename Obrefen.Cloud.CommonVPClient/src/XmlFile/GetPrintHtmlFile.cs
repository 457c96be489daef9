using System;
using System.IO;
using System.Text;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// A local HTML page, written into a task folder, that opens a web portal page for the signed-in
    /// user. The page template names the portal address as {0} and the access token as {1}.
    /// </summary>
    public class GetPrintHtmlFile
    {
        public const string DefaultFileName = "GetPrint.html";

        private readonly string _url;
        private readonly string _authenticationToken;
        private readonly string _filePath;

        public GetPrintHtmlFile(string url, string authenticationToken, string folder, string fileName)
        {
            _url = url;
            _authenticationToken = authenticationToken;
            _filePath = Path.Combine(folder, string.IsNullOrEmpty(fileName) ? DefaultFileName : fileName);
        }

        /// <summary>
        /// Writes the page from the template and returns its path.
        /// </summary>
        public string Generate(string htmlTemplate)
        {
            string html = (htmlTemplate ?? string.Empty)
                .Replace("{0}", _url ?? string.Empty)
                .Replace("{1}", Uri.EscapeDataString(_authenticationToken ?? string.Empty));

            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            File.WriteAllText(_filePath, html, new UTF8Encoding(false));
            return _filePath;
        }

        public void Delete()
        {
            if (File.Exists(_filePath))
            {
                File.Delete(_filePath);
            }
        }
    }
}
