// Stand-in for Aspose.Pdf's Document, Page and PageCollection: opening a document extracts the
// text of every page with Ghostscript's txtwrite device (Debian's ghostscript, "gs" on the PATH),
// one text file per page in a temporary folder removed on Dispose.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Aspose.Pdf
{
    public sealed class Document : IDisposable
    {
        private readonly string _pagesFolder;

        public PageCollection Pages { get; }

        public Document(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("File not found.", filename);
            }

            _pagesFolder = Path.Combine(Path.GetTempPath(), "aspose-pdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_pagesFolder);

            var startInfo = new ProcessStartInfo("gs",
                "-q -dNOPAUSE -dBATCH -dSAFER -sDEVICE=txtwrite -sOutputFile=\"" +
                Path.Combine(_pagesFolder, "page-%d.txt") + "\" \"" + filename + "\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(startInfo))
            {
                process.StandardOutput.ReadToEnd();
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    Directory.Delete(_pagesFolder, true);
                    throw new InvalidDataException("Incorrect file format: " + errors.Trim());
                }
            }

            var pageFiles = Directory.GetFiles(_pagesFolder, "page-*.txt")
                .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f).Substring(5)))
                .Select(f => new Page(File.ReadAllText(f)))
                .ToList();
            Pages = new PageCollection(pageFiles);
        }

        public void Dispose()
        {
            if (Directory.Exists(_pagesFolder))
            {
                Directory.Delete(_pagesFolder, true);
            }
        }
    }

    /// <summary>
    /// Pages are numbered from 1.
    /// </summary>
    public sealed class PageCollection
    {
        private readonly List<Page> _pages;

        internal PageCollection(List<Page> pages)
        {
            _pages = pages;
        }

        public int Count { get { return _pages.Count; } }

        public Page this[int index]
        {
            get
            {
                if (index < 1 || index > _pages.Count)
                {
                    throw new IndexOutOfRangeException("Page index is out of range: pages are numbered from 1.");
                }
                return _pages[index - 1];
            }
        }
    }

    public sealed class Page
    {
        internal string Text { get; }

        internal Page(string text)
        {
            Text = text;
        }

        public void Accept(Text.TextAbsorber visitor)
        {
            visitor.Visit(this);
        }
    }
}
