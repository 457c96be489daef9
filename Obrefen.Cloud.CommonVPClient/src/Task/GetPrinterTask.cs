using System.Diagnostics;
using System.Threading;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
  public class GetPrinterTask : VirtualPrintTask
  {
    private GetPrintHtmlFile _htmlFile;
    private readonly string _taskPath;
    private readonly string _getPrinterUrl;
    private readonly string _htmlFileContent;

    public GetPrinterTask(string getPrinterUrl, string taskPath, string htmlFileContent)
    {
      _getPrinterUrl = getPrinterUrl;
      _taskPath = taskPath;
      _htmlFileContent = htmlFileContent;
    }

    /// <summary>
    /// Earlier event results are reset so that each run reports only its own outcome.
    /// </summary>
    protected override void OnStart(string authenticationToken)
    {
      _lastChangedEventArgs = null;
      _lastCompletedEventArgs = null;
      _authenticationToken = authenticationToken;

      if (IsTokenValid())
      {
        // Get HTML page.
        _htmlFile = new GetPrintHtmlFile(_getPrinterUrl, _authenticationToken, _taskPath, null);
        string file = _htmlFile.Generate(_htmlFileContent);

        // Copy progress image.
        CopyProgressImageToTaskPath(_taskPath);

        // Shell execute opens the generated local HTML file in the default browser. Disposing the
        // Process object does not close the browser.
        using (Process process = new Process())
        {
          process.StartInfo.UseShellExecute = true;
          process.StartInfo.FileName = string.Format("file://{0}", file);
          process.Start();
        }

        // Delay for process to properly open Get Print HTML page before we close this task.
        Thread.Sleep(5000);

        RaiseCompletedEvent(new TaskEventArgs
        {
          Succeed = true,
          IsAuthenticationError = false,
        });
      }
      else
      {
        RaiseCompletedEvent(new TaskEventArgs
        {
          Succeed = false,
          IsAuthenticationError = true,
          StatusMessage = Properties.Strings.SDE_OBREFEN_MOBILE_PRINT,
        });
      }

      // The task always ends in Completed, whether or not the token was valid.
      State = VirtualPrintTaskState.Completed;
    }

    public override void Dispose()
    {
      if (null != _htmlFile)
      {
        // The generated HTML file is removed when the task is disposed after it leaves the queue.
        _htmlFile.Delete();
      }
    }
  }
}
