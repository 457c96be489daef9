using Aspose.Pdf;
using Aspose.Pdf.Text;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Obrefen.MobilePrint.DCEPlugins;
using Obrefen.Parsers.Ghostscript;
using Obrefen.Parsers.CBPE;

namespace Obrefen.Parsers.Content
{
	/// <summary>
	/// Extracts text from a document (pdf, ps, pcl)
	/// and searches for a collection of strings.
	/// <para>For PCL and Postscript documents, enables Ghostscript to process the input file and extract
	/// the text.  Text is extracted from each page of the document.  Ghostscript emmits a file notification to a
	/// specified output directory when a page is extracted.  For each extracted page, this class will evaluate the
	/// extracted text and search for the target strings.</para>
	/// 
	/// <para>For PDF documents, directly extracts the text from the document.    This
	/// class will evaluate each page of the document, searching for the target strings.</para>
	/// 
	/// The parser will continue to evaluate the input document until one of the following conditions are met:
	/// <see cref="ContentParseStopCondition.FirstMatch"/>, <see cref="ContentParseStopCondition.FoundAllStrings"/>, or 
	/// <see cref="ContentParseStopCondition.EndOfDocument"/>.
	/// By default, the parser will stop evaluating the document as soon as the first match is found.
	/// </summary>
	public class ContentParser
	{
		/// <summary>
		/// The parser keeps per-call state in fields, including a match flag and a completion flag
		/// that are never reset, so an instance is only suited to one Parse call.
		/// </summary>
		private ILoggingInterface _logger = null;
		private ContentParseParams _parseParams = null;
		private ContentParseResult _parseResult = null;
		private GSWrapper _gs;
		private GSPclWrapper _gspcl;
		private DirectoryInfo _ocrOutputDir;
		private const string LicenseFile = "Obrefen.Parsers.Content.Aspose.Total.lic";
		private const string MimeTypePdf = "application/pdf";
		private const string MimeTypePostscript = "application/postscript";
		private const string MimeTypePcl = "application/pcl6";

		private bool _isMatchFound = false;
		private bool _gsCompleted = false;
		/// <summary>
		/// Signalled by page events, process exit and cancellation to wake the Ghostscript wait
		/// loops ahead of their one-second poll.
		/// </summary>
		AutoResetEvent _extractionEvent = new AutoResetEvent(false);
		/// <summary>
		/// Ghostscript page notifications can arrive concurrently; this lock serialises page
		/// evaluation and result updates.
		/// </summary>
		private object _pageExtractedLock = new object();

		/// <summary>
		/// Constructs an instance.  Requires the ILoggingInterface in order to wire into CTM logging.
		/// </summary>
		/// <param name="logger"></param>
		public ContentParser(ILoggingInterface logger)
		{
			if (logger == null)
			{
				throw new ArgumentNullException(nameof(logger));
			}

			_logger = logger;
		}

		/// <summary>
		/// Parses the input document and evaluates it for the presence of a target string or strings.
		/// </summary>
		/// <param name="parseParams"></param>
		/// <returns></returns>
		public ContentParseResult Parse(ContentParseParams parseParams)
		{
			if (parseParams == null)
			{
				throw new ArgumentNullException(nameof(parseParams));
			}

			if (string.IsNullOrWhiteSpace(parseParams.FileToParse))
			{
				throw new ArgumentOutOfRangeException(nameof(ContentParseParams.FileToParse));
			}

			_parseParams = parseParams;
			_parseResult = new ContentParseResult();

			_logger.LogInfo($"{nameof(ContentParseParams)}: {Environment.NewLine}{_parseParams}");
			try
			{
				// Extracted page text, converted PDFs and Ghostscript logs are all written here.
				_ocrOutputDir = Directory.CreateDirectory(Path.Combine(_parseParams.WorkingDirectory, "ocrOutput"));

				// The first check uses the content sniffer; non-PDF input is re-typed by scanning
				// its lines for a PostScript or PCL XL header.
				string mimeType = MimeTyper.GetMimeFromFile(_parseParams.FileToParse);
				bool isPdf = (mimeType == MimeTypePdf);
				_logger.LogInfo($"isPDF={isPdf}.  mimeType={mimeType}");
				if (isPdf)
				{
					// Directly evaluate PDF files
					ParseWithAspose();
				}
				else
				{
					// An input that is neither PostScript nor PCL XL is not parsed, yet the result
					// still reports success with no matches.
					MimeType mt = MimeType.Create(_parseParams.FileToParse);
					mimeType = mt.mimeTypeVal;
					if (mimeType == MimeTypePostscript)
					{
						_logger.LogInfo($"isPostscript={mimeType == MimeTypePostscript}.  mimeType={mimeType}");

						// Convert the postscript file to text, outputting to a directory
						ParseWithGs();

						// Evaluate the converted PDF output
						_parseParams.FileToParse = Path.Combine(_ocrOutputDir.FullName, Path.GetFileName(_parseParams.FileToParse) + ".pdf");
						ParseWithAspose();
					}
					else if (mimeType == MimeTypePcl)
					{
						_logger.LogInfo($"isPcl={mimeType == MimeTypePcl}.  mimeType={mimeType}");
						
						// Convert the pcl file to text, outputting to a directory
						ParseWithGsPcl();

						// Evaluate the converted PDF output
						_parseParams.FileToParse = Path.Combine(_ocrOutputDir.FullName, Path.GetFileName(_parseParams.FileToParse) + ".pdf");
						ParseWithAspose();
					}
				}

				// A page that failed inside the loop sets Success to false, but this line
				// overwrites it, so per-page failures show only through Exception.
				_parseResult.Success = true;
			}
			catch (Exception e)
			{
				_logger.LogError($"Exception parsing document: {e}");
				_parseResult.Exception = e;
				_parseResult.Success = false;
			}
			finally
			{
				// Runs even after a failure so Ghostscript logs end up in the working directory.
				CollectLogFiles();
			}

			return _parseResult;
		}

		private void CollectLogFiles()
		{
			try
			{
				if (_ocrOutputDir != null)
				{
					var fileInfos = _ocrOutputDir.GetFiles("*.log");
					foreach (var fileInfo in fileInfos)
					{
						// MoveTo throws if a file of the same name already exists there; the error
						// is logged and the remaining logs stay put.
						fileInfo.MoveTo(Path.Combine(_parseParams.WorkingDirectory, fileInfo.Name));
					}
				}
			}
			catch (Exception e)
			{
				_logger.LogError($"Failed to move 'OCR' log files.  Exception: {Environment.NewLine}{e}");
			}
		}

		private void ParseWithAspose()
		{
			var license = new Aspose.Pdf.License();
			// The licence is loaded by that name; it is set before every Aspose run.
			license.SetLicense(LicenseFile);

			ParseTaskWithTimeout(ct => ParseWithAsposeTask(ct));
		}

		private void ParseWithAsposeTask(CancellationToken timeoutCancellationToken)
		{
			using (var pdfDoc = new Aspose.Pdf.Document(_parseParams.FileToParse))
			{
				int totalPages = pdfDoc.Pages.Count;
				string fileBaseName = Path.GetFileNameWithoutExtension(_parseParams.FileToParse);

				// Aspose page indices are 1-based, so i is also the reported page number.
				for (int i = 1; i <= totalPages; i++)
				{
					if (timeoutCancellationToken.IsCancellationRequested)
					{
						_logger.LogInfo("Stopping further processing due to timeout cancellation request");
						break;
					}

					if ((_parseParams.ParentCancellationToken != null) && 
						(_parseParams.ParentCancellationToken.IsCancellationRequested))
					{
						_logger.LogInfo("Stopping further processing due to parent cancellation request");
						break;
					}

					string newFilename = $"{fileBaseName}_page{i}.txt";
					string newFile = Path.Combine(_ocrOutputDir.FullName, newFilename);
					_logger.LogInfo($"Analyzing exctracted page {i}: {newFile}");
					try
					{
						TextAbsorber textAbsorber = new TextAbsorber();
						pdfDoc.Pages[i].Accept(textAbsorber);
						string extractedPageText = textAbsorber.Text;

						// The page text is kept on disk beside the other outputs before
						// evaluation.
						File.WriteAllText(newFile, extractedPageText);

						if (EvaluatePage(extractedPageText, i))
						{
							if (IsStopConditionMet)
							{
								_logger.LogInfo($"Stopping further processing due to stop condition: {_parseParams.StopCondition}");
								break;
							}
						}
					}
					catch (Exception e)
					{
						_logger.LogError("Failed to process extracted page: " + newFile);
						_logger.LogError(e.ToString());

						_parseResult.Exception = e;
						_parseResult.Success = false;
					}
					finally
					{
						// Counted even when the page failed, so the count reflects pages
						// attempted.
						_parseResult.NumberOfPagesEvaluated++;
					}
				}
			}
		}

		private void ParseWithGs()
		{
			ParseTaskWithTimeout(ct => ParseWithGsTask(ct));
		}

		private void ParseWithGsPcl()
		{
			ParseTaskWithTimeout(ct => ParseWithGsPCLTask(ct));
		}

		private void ParseWithGsTask(CancellationToken timeoutCancellationToken)
		{
			using (_gs = new GSWrapper(_logger))
			{
				_gs.PageExtracted += GS_PageExtracted;
				_gs.ProcessExited += GS_ProcessExited;

				var extractTextConfig = new GSExtractTextConfig
				{
					FileToProcess = _parseParams.FileToParse,
					OutputDirectory = _ocrOutputDir.FullName,
					FileToOutput = Path.GetFileName(_parseParams.FileToParse) + ".pdf",
					WorkingDirectory = _parseParams.WorkingDirectory,
					RunAsync = false,
					OriginalDocumentMimeType = _parseParams.OriginalDocumentMimeType,
				};

				// The timeout token fires this; stopping Ghostscript and setting the event lets
				// the wait loop below notice promptly.
				Action childAction = () =>
				{
					_gs.StopProcessing();
					_extractionEvent.Set();
					_logger.LogInfo("Content Parsing cancelled by child.");
				};
				timeoutCancellationToken.Register(childAction);

				Action parentAction = () =>
				{
					_gs.StopProcessing();
					_extractionEvent.Set();
					_logger.LogInfo("Content Parsing cancelled by parent.");
				};
				if (_parseParams.ParentCancellationToken != null)
					_parseParams.ParentCancellationToken.Register(parentAction);

				// RunAsync is false in the config; completion is still detected through
				// ProcessExited and page counts, not the call's return.
				_gs.ExtractText(extractTextConfig);

				while (true)
				{
					if (timeoutCancellationToken.IsCancellationRequested)
					{
						_logger.LogInfo("Stopping further processing due to timeout cancellation request");
						break;
					}

					if ((_parseParams.ParentCancellationToken != null) && 
						(_parseParams.ParentCancellationToken.IsCancellationRequested))
					{
						_logger.LogInfo("Stopping further processing due to parent cancellation request");
						break;
					}
					
					if (IsStopConditionMet)
						break;

					// Ends only after the process exits and every extracted page has been
					// evaluated, so late notifications are not lost.
					if (_gsCompleted && (_gs.TotalExtracted == _parseResult.NumberOfPagesEvaluated))
					{
						break;
					}

					// Waits at most one second so cancellation and stop checks run even if no
					// event is signalled.
					_extractionEvent.WaitOne(1000);
					_logger.LogDebug($"Waiting to evaluate all extracted pages.  Extraction complete: {_gsCompleted}.  " +
						$"Evaluated {_parseResult.NumberOfPagesEvaluated} of {_gs.TotalExtracted}.  " +
						$"Match found: {_isMatchFound}.  Stop condition met: {IsStopConditionMet}");
				}
			}
		}

		private void ParseWithGsPCLTask(CancellationToken timeoutCancellationToken)
		{
			using (_gspcl = new GSPclWrapper(_logger))
			{
				_gspcl.PageExtracted += GS_PageExtracted;
				_gspcl.ProcessExited += GS_ProcessExited;

				var extractTextConfig = new GSPCLExtractTextConfig
				{
					FileToProcess = _parseParams.FileToParse,
					OutputDirectory = _ocrOutputDir.FullName,
					FileToOutput = Path.GetFileName(_parseParams.FileToParse) + ".pdf",
					WorkingDirectory = _parseParams.WorkingDirectory,
					RunAsync = false,
					OriginalDocumentMimeType = _parseParams.OriginalDocumentMimeType,
				};

				Action childAction = () =>
				{
					_gspcl.StopProcessing();
					_extractionEvent.Set();
					_logger.LogInfo("Content Parsing cancelled by child.");
				};
				timeoutCancellationToken.Register(childAction);

				Action parentAction = () =>
				{
					_gspcl.StopProcessing();
					_extractionEvent.Set();
					_logger.LogInfo("Content Parsing cancelled by parent.");
				};
				if (_parseParams.ParentCancellationToken != null)
					_parseParams.ParentCancellationToken.Register(parentAction);

				_gspcl.ExtractText(extractTextConfig);

				while (true)
				{
					if (timeoutCancellationToken.IsCancellationRequested)
					{
						_logger.LogInfo("Stopping further processing due to timeout cancellation request");
						break;
					}

					if ((_parseParams.ParentCancellationToken != null) && 
						(_parseParams.ParentCancellationToken.IsCancellationRequested))
					{
						_logger.LogInfo("Stopping further processing due to parent cancellation request");
						break;
					}
					
					if (IsStopConditionMet)
						break;

					if (_gsCompleted && (_gspcl.TotalExtracted == _parseResult.NumberOfPagesEvaluated))
					{
						break;
					}

					_extractionEvent.WaitOne(1000);
					_logger.LogDebug($"Waiting to evaluate all extracted pages.  Extraction complete: {_gsCompleted}.  " +
						$"Evaluated {_parseResult.NumberOfPagesEvaluated} of {_gspcl.TotalExtracted}.  " +
						$"Match found: {_isMatchFound}.  Stop condition met: {IsStopConditionMet}");
				}
			}
		}

		/// <summary>
		/// Runs the action on a worker task and waits with the timeout token; if the timer fires
		/// first, the wait throws and a TimeoutException replaces it.
		/// </summary>
		private void ParseTaskWithTimeout(Action<CancellationToken> action)
		{
			using (var cancelSource = new CancellationTokenSource())
			{
				var cancelToken = cancelSource.Token;
				var gsTask = Task.Run(() => action(cancelToken), cancelToken);
				try
				{
					// The timer is started after the task is queued, so queueing time does not
					// count toward the timeout.
					cancelSource.CancelAfter(_parseParams.Timeout);
					// When this wait is cancelled the worker keeps running until it sees the token
					// itself.
					gsTask.Wait(cancelToken);
				}
				catch (OperationCanceledException)
				{
					_logger.LogInfo($"Cancelling further processing to do timeout of {_parseParams.Timeout}");
					throw new TimeoutException($"Content parsing exceeded the configured timeout of {_parseParams.Timeout}");
				}
				// By catching the AggregateException and re-throwing the inner exception, 
				// the AggregateException is no longer observable.  This is important because
				// AggregateException.Flatten() merely flattens the heirarchy of AggregateException within
				// AggregateException but doesn't get to the underlying inner exception!
				catch (AggregateException aggEx)
				{
					var innerEx = aggEx.InnerExceptions.FirstOrDefault();
					if (innerEx != null)
					{
						var capturedEx = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(innerEx);
						// Rethrows the first inner exception with its original stack trace; any
						// further inner exceptions are dropped.
						capturedEx.Throw();
					}

					// Throwing aggEx would just throw more exceptions because of the flattening, never getting 
					// to the original root exception.
					throw;
				}
			}
		}

		/// <summary>
		/// EndOfDocument never satisfies this, and it is false until at least one string has
		/// matched.
		/// </summary>
		private bool IsStopConditionMet
		{
			get
			{
				return _isMatchFound && (
						(_parseParams.StopCondition == ContentParseStopCondition.FirstMatch) ||
						((_parseParams.StopCondition == ContentParseStopCondition.FoundAllStrings) && FoundAllStrings)
					);
			}
		}

		/// <summary>
		/// Only marks completion; the wait loop still waits for every extracted page to be counted.
		/// </summary>
		private void GS_ProcessExited(object sender, ProcessExitedEventArgs e)
		{
			_gsCompleted = true;
			_extractionEvent.Set();
		}

		private void GS_PageExtracted(object sender, FileSystemEventArgs evt)
		{
			lock(_pageExtractedLock)
			{
				ProcessGsExtractedPage(evt.FullPath);
			}
		}

		/// <summary>
		/// Every notification is counted as evaluated, even skipped or unreadable pages, so the
		/// loop's page-count comparison can reach the extracted total.
		/// </summary>
		private void ProcessGsExtractedPage(string pageXmlFile)
		{
			if (IsStopConditionMet)
			{
				_logger.LogInfo("Stop condition already met, skip analyzing page: " + pageXmlFile);
				return;
			}

			_logger.LogInfo($"Analyzing extracted page {_parseResult.NumberOfPagesEvaluated + 1}: {pageXmlFile}");
			try
			{
				bool shouldProcessPage = true;

				var extractedDoc = new XmlDocument();
				try
				{
					extractedDoc.Load(pageXmlFile);
				}
				catch (XmlException)
				{
					// Ghostscript can report some non-valid XML.  We see characters like "\x1a" being reported in the OCR output.
					// Since we only care about the text, we'll scrub out any non-valid XML characters and move on with life.
					var tempXml = StripNonValidXMLCharacters(File.ReadAllText(pageXmlFile));
					try
					{
						extractedDoc.LoadXml(tempXml);
					}
					catch (XmlException e)
					{
						// If we still can't parse the XML, we'll log it and move on.  We've tried everything.
						shouldProcessPage = false;
						_logger.LogError("Failed to load extracted page: " + pageXmlFile);
						_logger.LogError(e.ToString());
					}
				}

				if (shouldProcessPage)
				{
					IEnumerable<XmlNode> glyphRunContentNodes = extractedDoc
						.SelectNodes("/cbpe-ocred-page/font/glyph-run/glyph-run-contents/word/text()")
						.Cast<XmlNode>();

					// Whitespace inside each word is removed and words are joined by single
					// spaces.
					string wordValues = string.Join(" ", glyphRunContentNodes.Select(n => Regex.Replace(n.InnerText, @"\s+", string.Empty)));
					// A missing or non-numeric page-number attribute gives -1, which is then
					// recorded as the match page.
					int pageNum = GetIntAttribute(extractedDoc.SelectSingleNode("/cbpe-ocred-page"), "page-number");

					EvaluatePage(wordValues, pageNum);
				}
			}
			catch (Exception e)
			{
				_logger.LogError("Failed to process extracted page: " + pageXmlFile);
				_logger.LogError(e.ToString());

				_parseResult.Exception = e;
				_parseResult.Success = false;
			}
			finally
			{
				RecordGsPageEvaluated();
			}
		}

		private void RecordGsPageEvaluated()
		{
			_parseResult.NumberOfPagesEvaluated += 1;

			if (IsStopConditionMet)
			{
				_logger.LogInfo($"Stopping further processing due to stop condition: {_parseParams.StopCondition}");
				_gs?.StopProcessing();
				_gspcl?.StopProcessing();
			}

			_extractionEvent.Set();
		}

		private int GetIntAttribute(XmlNode node, string attributeName)
		{
			XmlAttribute attribute = null;
			if ((node != null) && (node.Attributes != null) && (node.Attributes.Count > 0))
			{
				attribute = node.Attributes[attributeName];
			}
			string attributeText = attribute == null ? string.Empty : attribute.Value;

			int attributeValue;
			if (!int.TryParse(attributeText, out attributeValue))
			{
				attributeValue = -1;
			}

			return attributeValue;
		}

		private string StripNonValidXMLCharacters(string s)
		{
			// Capacity and maximum are both the input length; output can only shrink. A null input
			// throws here before the null check below.
			var output = new StringBuilder(s.Length, s.Length);
			if (string.IsNullOrEmpty(s)) return string.Empty;

			char c;
			foreach (char c0 in s.ToCharArray())
			{
				c = c0;
				// Allowed : TAB, LF, CR, [0x20 - 0xD7FF], [0xE000 - 0xFFFD], [0x10000 - 0x10FFFF]
				if ((c == 0x9) || (c == 0xA) || (c == 0xD)
					|| ((c >= 0x20) && (c <= 0xD7FF))
					|| ((c >= 0xE000) && (c <= 0xFFFD))
					|| ((c >= 0x10000) && (c <= 0x10FFFF)))
				{
					output.Append(c);
				}
			}

			return output.ToString();
		}

		private bool EvaluatePage(string extractedText, int pageNum)
		{
			bool isMatchFound = false;
			if (string.IsNullOrWhiteSpace(extractedText))
			{
				_logger.LogInfo($"No text found on page {pageNum}");
				return false;
			}

			// Collapses runs of whitespace, so "Foo  \n Bar" becomes "Foo Bar" and matches the
			// search string "foo bar".
			string match = Regex.Replace(extractedText, @"\s+", " "); // Reduce all white space down to a single space character
			foreach (var s in _parseParams.StringsToFind)
			{
				if (match.IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					isMatchFound = true;
					RecordMatch(s, pageNum);
				}

				// Under FirstMatch the loop stops after the first hit, leaving later strings
				// unchecked on this page.
				if (IsStopConditionMet)
					break;
			}

			return isMatchFound;
		}

		private void RecordMatch(string matchedString, int pageNumber)
		{
			_logger.LogInfo($"Found match on page {pageNumber}: {matchedString}");

			_isMatchFound = true;

			// Record the match and which page it was found on.
			var match = _parseResult.Matches.FirstOrDefault(m => m.StringFound.Equals(matchedString, StringComparison.OrdinalIgnoreCase));
			if (match != null)
			{
				match.FoundOnPages.Add(pageNumber);
			}
			else
			{
				var newMatch = new ContentMatch
				{
					StringFound = matchedString,
					FoundOnPages = new List<int>() { pageNumber }
				};
				_parseResult.Matches.Add(newMatch);
			}
		}

		private bool FoundAllStrings
		{
			get
			{
				var stringsFound = _parseResult.Matches.Select(m => m.StringFound);
				// Except compares case-sensitively and ignores duplicates; with an empty search
				// list this is true, but the stop check also needs a match.
				bool allMatchesFound = !_parseParams.StringsToFind.Except(stringsFound).Any(); // No leftover extra strings remain to be found
				return allMatchesFound;
			}
		}

		private string CharMapReplace(string content, Dictionary<char, char> mapper)
		{
			if (mapper == null)
			{
				return content;
			}

			string pristine = string.Join(
				String.Empty,
				content.Select(c => (mapper.TryGetValue(c, out char ret)) ? ret : c)
			);

			return pristine;
		}
	}
}
