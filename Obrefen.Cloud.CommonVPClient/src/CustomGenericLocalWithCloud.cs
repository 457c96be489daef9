/*
 * Submits a job to the cloud while keeping its content for local printing. The constructor saves
 * the specification's local file name and clears it, so the cloud submission in Submit runs with
 * no local file and with LocalOnly set. Submit then restores the name and, on success, points it
 * into the job's retained folder. UploadDocument does nothing until JobSession has been set, so it
 * only acts after a successful Submit.
 */
using System.IO;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Task;

namespace Obrefen.Cloud.CommonVPClient
{
  /// <summary>
  /// Submit job to cloud, and print locally.
  /// </summary>
  public class CustomGenericLocalWithCloud : CustomGeneric
  {
    private const string LogCategory = "JobSubmission";

    /// <summary>
    /// Local file path captured before the constructor clears it from the shared specification;
    /// Submit puts it back.
    /// </summary>
    private readonly string _localFileName;

    /// <summary>
    /// Initializes a new instance of the <see cref="CustomGenericLocalWithCloud"/> class.
    /// </summary>
    /// <param name="convertedJobSpecification">print job specification object.</param>
    public CustomGenericLocalWithCloud(ConvertedJobSpecification convertedJobSpecification)
      : base(convertedJobSpecification)
    {
      _localFileName = convertedJobSpecification.LocalFileName;

      _convertedJobSpecification.LocalFileName = null;
      _convertedJobSpecification.LocalPrintOptimization = LocalPrintOptimizationSetting.LocalOnly;
    }

    /// <summary>
    /// Submit job to cloud. Move local file to retained job folder, if submit job succeeded.
    /// </summary>
    /// <param name="submitterParameter">job submitter parameter setting.</param>
    /// <returns>JobSession instance.</returns>
    public override JobSession Submit(JobSubmitterParameter submitterParameter)
    {
      // SendToCloud runs while LocalFileName is null and the setting is LocalOnly, as the
      // constructor left them.
      var job = SendToCloud(submitterParameter);

      // The name is restored even when submission fails, so the specification again refers to the
      // original local file.
      _convertedJobSpecification.LocalFileName = _localFileName;
      if (job != null && job.Job != null)
      {
        _convertedJobSpecification.JobSession = job;
        // Only the path is recomputed; the file itself is not touched here. For job id 42 and
        // local file C:\tmp\a.prn, the new value is the retained folder for "42" combined with
        // a.prn.
        _convertedJobSpecification.LocalFileName = Path.Combine(
          JobReleaseTask.GetRetainedJobFolderPath(job.Job.JobId.ToString()),
          Path.GetFileName(_convertedJobSpecification.LocalFileName));
      }

      return job;
    }

    /// <summary>
    /// Upload the local file to the cloud.
    /// </summary>
    /// <param name="submitterParameter">job submitter parameter setting.</param>
    public override void UploadDocument(JobSubmitterParameter submitterParameter)
    {
      if (_convertedJobSpecification.JobSession != null)
      {
        try
        {
          // A missing file is logged, and the method returns normally without uploading.
          if (!File.Exists(_convertedJobSpecification.LocalFileName))
          {
            ClientLogger.Log(
              $"Local file doesn't exist:{_convertedJobSpecification.LocalFileName}", LogCategory, ClientLogLevel.Error, null);
            return;
          }

          // The setting is changed before the request is built from the specification, so the
          // upload request carries BothLocalAndCloud.
          _convertedJobSpecification.LocalPrintOptimization = LocalPrintOptimizationSetting.BothLocalAndCloud;
          ClientLogger.Log($"Start UploadDocument:{_convertedJobSpecification.LocalFileName}", LogCategory, ClientLogLevel.Information, null);
          var uploadRequest = new UploadCustomGenericRequest(_convertedJobSpecification) 
          { 
            AuthenticationToken = submitterParameter.AuthenticationToken
          };

          var fileUploadServiceProvider = new FileUploadServiceProvider(submitterParameter.CapiUrl, submitterParameter.DeviceId);
          fileUploadServiceProvider.Execute(uploadRequest);
          ClientLogger.Log($"Finish UploadDocument:{_convertedJobSpecification.LocalFileName}", LogCategory, ClientLogLevel.Information, null);
        }
        catch (System.Exception ex)
        {
          ClientLogger.Log(
            $"UploadDocument error: {_convertedJobSpecification.LocalFileName}:{ex.Message}", LogCategory, ClientLogLevel.Error, null);
          // Any failure during the upload is logged with the file name and then rethrown to the
          // caller.
          throw ex;
        }
      }
    }
  }
}
