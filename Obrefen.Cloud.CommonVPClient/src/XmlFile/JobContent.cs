using System;
using System.Linq;
using System.Text;
using System.IO;
using Obrefen.Workplace.JobContentModifier;
using System.Diagnostics;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Wraps the spooled job file in the job folder and the sibling files derived from it: the
    /// _Original backup, the _Modified copy, the gzip copy and the copy without XCPT.
    /// </summary>
    public class JobContent : JobFile
    {
        public const string _jobContentFileName = "JobContent.out";
        const string _jobContentOriginalFileName = "JobContent_Original.out";
        const string _jobContentModifiedFileName = "JobContent_Modified.out";
        const string _jobContentZippedFileName = "JobContent.gz";
        const int IterationSize = 1024 * 1024;
        /// <summary>
        /// Values are explicit because callers may store or compare them as numbers; None means
        /// detection has not run and Unknown means no known marker was found.
        /// </summary>
        public enum DriverType
        {
            Unknown = 4,
            BasicModePS = 3,
            BasicModePCL6 = 2,
            CustomDriver = 1,
            None = 0,
        }

        public const string _jobContentWithoutXCPTFileName = "JobContent_WithoutXCPT.out";

        public JobContent(string jobFolder) : base(jobFolder)
        {
        }

        /// <summary>
        /// Stamps the owner email and then gzips the result. A job folder that already holds
        /// JobContent.gz is left alone, so calling Parse twice never stamps or compresses the same
        /// job again.
        /// </summary>
        public override void Parse()
        {
            //this function applies job owner email address to job content printable file for mail.delivery and outmail.delivery features
            
            //check for compressed file if exists then dont apply while sending the job through the file
            if (!IsJobContentZipped)
            {
             // The stamping method always returns true, so compression runs even when stamping
             // failed and only the backup copy was made.
             if(ApplyJobOwnerEmailAddressToJobContentFile())
                CompressJobContentFile();
            }
        }

       
        public override string JobFilePath
        {
            get
            {
                return Path.Combine(_jobFolder, _jobContentFileName);
            }
        }

        /// <summary>
        /// True once a backup under the _Original name exists, which both stamping paths create
        /// whether the email was applied or not.
        /// </summary>
        public bool IsJobContentUpdatedWithLoggedInUserName
        {
            get
            {
                string sourceJobFilePath = Path.Combine(_jobFolder, _jobContentOriginalFileName);
                return File.Exists(sourceJobFilePath);
            }
        }

        public bool IsJobContentUpdatedWithPrintRule
        {
            get
            {
                string sourceJobFilePath = Path.Combine(_jobFolder, _jobContentModifiedFileName);
               return File.Exists(sourceJobFilePath);
            }
        }

        public string JobContentZippedFilePath
        {
            get
            {
                return Path.Combine(_jobFolder, _jobContentZippedFileName);
            }
        }

        public bool IsJobContentZipped
        {
            get
            {
                return File.Exists(JobContentZippedFilePath);
            }
        }


        /// <summary>
        /// return job file path with XCPT removed
        /// </summary>
        public string JobFileWithoutXCPTPath
        {
            get
            {
                return Path.Combine(_jobFolder, _jobContentWithoutXCPTFileName);
            }
        }

        //get job size in bytes
        public long FileSize
        {
            // A missing file or a failing FileInfo gives 0, so callers cannot tell an empty job
            // from an unreadable one.
            get
            {
                long jobSize = 0;

                try
                {
                    FileInfo file = new FileInfo(JobFilePath);
                    if (file.Exists)
                        jobSize = file.Length;                    
                }
                catch (Exception _ex)
                {
                    ClientLogger.Log(String.Format("cannot get file size:{0}-{1}-{2}",JobFilePath,_ex.Message,_ex.StackTrace), "TaskDispatcher", ClientLogLevel.Error);
                    jobSize = 0;
                }

                return jobSize;
            }
        }

        /// <summary>
        /// This function modifies the JobContent file and sets the job owner with the email address 
        /// of the logged in user. If email address of the user is not available or if any exception occurs while updating the file 
        /// this function creates an original backup file.
        /// </summary>
        /// <returns>always true</returns>
        private bool ApplyJobOwnerEmailAddressToJobContentFile()
        {
            // Throws if the user settings or token cannot be read, because this lookup sits
            // outside the try block below.
            VPUserSettings _vpUserSettings = LocalUser.GetUserSettings();
            AuthenticationToken _authToken = new AuthenticationToken(_vpUserSettings.AuthenticationToken);
            string _jobOwner = _authToken.GetEmailAddress();
            if (string.IsNullOrEmpty(_jobOwner))
            {
                ClientLogger.Log(string.Format("No user information override without email address: {0}", JobFilePath), "TaskDispatcher", ClientLogLevel.Warning);

                //create original backup file with different name without modification
                CreateOriginalJobContentFile();
                return true;
            }
            // Each timing entry below is measured from this same start, so the logged steps add up
            // over time and are not separate durations.
            var tasktimeStart = DateTime.Now;
         
            string iteration = string.Empty;
            bool renamedToOriginal = false;
            try
            {
                ClientLogger.Log("Applying Job Owner Email Address to file: " + JobFilePath, "JobContentProcessor", ClientLogLevel.Information);
       
                // The job is deserialized into a stream first, so the file on disk can be renamed
                // while the data is still held open in memory.
                using (Stream deserializedJobContentDataStream = JobContentModifierBaseStream.DeserializeJobContentToStream(JobFilePath, 10240000))
                {
                    iteration = string.Format("ApplyJobOwnerStream.DeserializeJobContentToStream execution time: {0}{1}",
                       DateTime.Now - tasktimeStart, Environment.NewLine);

                    using (ApplyJobOwnerStream CopyStream = ApplyJobOwnerStream.Create(deserializedJobContentDataStream, _jobOwner, new JobContentProcessorLog(string.Empty)))
                    {
                        iteration += string.Format("ApplyJobOwnerStream.Create execution time: {0}{1}",
                       DateTime.Now - tasktimeStart, Environment.NewLine);

                        // The rename must come after the stream is built and before serializing,
                        // because the new file is written under the original JobContent name that
                        // this rename frees.
                        RenameJobContentFileToOriginal();
                        renamedToOriginal = true;
                        iteration += string.Format("RenameJobContentFileToOriginal execution time: {0}{1}",
                       DateTime.Now - tasktimeStart, Environment.NewLine);

                        JobContentModifierBaseStream.SerializeJobContentStreamToFile(JobFilePath, CopyStream, 10240000);
                        iteration += string.Format("ApplyJobOwnerStream.SerializeJobContentStreamToFile execution time: {0}{1}",
                       DateTime.Now - tasktimeStart, Environment.NewLine);
                    }
                }              
            }
            catch (Exception ex)
            {
                ClientLogger.Log("Error Applying Job Owner Email Address to file: " + JobFilePath + Environment.NewLine +
                                         "Exception: " + ex.Message + Environment.NewLine + "StackTrace: " + ex.StackTrace, "JobContentProcessor", ClientLogLevel.Information);
                // If the rename already happened before the failure, the job file is restored
                // from the _Original backup, which is kept.
                if (renamedToOriginal)
                {
                    try { File.Copy(Path.Combine(_jobFolder, _jobContentOriginalFileName), JobFilePath, true); } catch { }
                }
                else
                    CreateOriginalJobContentFile();
            }
            ClientLogger.Log(String.Format("Applied Job Owner Email Address to file: '{0}' in total of '{1}' seconds, bifurcation: {2}{3}", 
                JobFilePath, DateTime.Now - tasktimeStart,
                Environment.NewLine, iteration), "JobContentProcessor", ClientLogLevel.Information);

            return true;
        }

        private void RenameJobContentFileToOriginal()
        {
            //rename current job content file present to original file name
            Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(JobFilePath, _jobContentOriginalFileName);
        }
        public void RenameJobContentFileToModified()
        {
            //rename current job content file present to modified file name
            Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(JobFilePath, _jobContentModifiedFileName);
        }
        /// <summary>
        /// Replaces the job file with the _Modified copy. The delete comes first because RenameFile
        /// does not overwrite an existing target.
        /// </summary>
        public void RenameJobContentModifiedFileToJobContent()
        {
            //rename current modified file  to job content file name first delete original file if exists
            Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(JobFilePath);
            string srcModifiedPath = Path.Combine(_jobFolder, _jobContentModifiedFileName);
            Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(srcModifiedPath, _jobContentFileName);
        }

        /// <summary>
        /// Always replaces an older backup. Every error is swallowed, so a missing job file just
        /// leaves no backup behind.
        /// </summary>
        private void CreateOriginalJobContentFile()
        {
            try
            {
                string sourceJobFilePath = Path.Combine(_jobFolder, _jobContentOriginalFileName);
                if (File.Exists(sourceJobFilePath))
                {
                    File.Delete(sourceJobFilePath);
                }
                File.Copy(JobFilePath, sourceJobFilePath);
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the original backup: any older _Modified copy is replaced, and failures
        /// are silent.
        /// </summary>
        public void CreateModifiedJobContentFile()
        {
            try
            {
                string modifiedJobFilePath = Path.Combine(_jobFolder, _jobContentModifiedFileName);
                if (File.Exists(modifiedJobFilePath))
                {
                    File.Delete(modifiedJobFilePath);
                }
                File.Copy(JobFilePath, modifiedJobFilePath);
            }
            catch { }
        }

        /// <summary>
        /// this function gzips the job content collection file to improve performance while transferring the file over network
        /// </summary>
        private void CompressJobContentFile()
        {
            // A failed compression is only logged, and it can leave a partial JobContent.gz;
            // IsJobContentZipped would then count that file as zipped.
            try
            {
                GzipCompression gzipper = new GzipCompression();

                using (FileStream compressedFileStream = File.Create(JobContentZippedFilePath))
                {
                    using (FileStream inputFileStream = File.OpenRead(JobFilePath))
                    {
                        gzipper.TryToCompress(inputFileStream, compressedFileStream);                       
                    }
                }
            }
            catch(Exception _ex)
            {
                Logger.LogException(_ex, "Failed to gzip file:[file=" + JobFilePath + "] to [zipped=" + JobContentZippedFilePath+ "]");
            }
        }


        /// <summary>
        /// This function modifies the JobContent file and sets the user name fields with the email address 
        /// of the logged in user. If email address of the user is not available or if any exception occurs while updating the file 
        /// this function creates an original backup file.
        /// </summary>
        /// <returns>always true</returns>
        public bool UpdateUserInformationInJobContentOutFile()
        {
            var tasktimeStart = DateTime.Now;
            ClientLogger.Log("Applying Job Owner Email Address to file: " + JobFilePath, "JobContentProcessor", ClientLogLevel.Information);

            VPUserSettings _vpUserSettings = LocalUser.GetUserSettings();
            AuthenticationToken _authToken = new AuthenticationToken(_vpUserSettings.AuthenticationToken);
            string _jobOwner = _authToken.GetEmailAddress();

            if (String.IsNullOrEmpty(_jobOwner))
            {
                ClientLogger.Log(String.Format("No user information override without email address:{0}", JobFilePath), "TaskDispatcher", ClientLogLevel.Warning);
                //create original backup file with different name without modification
                CreateOriginalJobContentFile();

                return true;
            }

            // Only the first 1 MB is searched for driver markers, so a marker that starts after
            // 1,048,576 bytes is not found and the job counts as Unknown.
            const int IterationSize = 1024 * 1024;
            string tempFilePath = Path.Combine(_jobFolder, "JobContent_Temp.out");
            try
            {
                // Each flag means that the tag still has to be replaced. Each detection branch
                // clears the flags that do not apply to that driver.
                bool jobOriginatingUserDomainToken = true;
                bool jobOriginatingUserNameToken = true;
                bool requestingUserNameToken = true;
                bool XJAUserNameToken = true;
                bool XJANickNameToken = true;
                long bytesToReplace = 0;
                DriverType driver = DriverType.None;

                using (FileStream originalJobContentStream = new FileStream(JobFilePath, FileMode.Open, FileAccess.Read))
                {
                    //checking the type of print driver
                    long originalStreamLength = originalJobContentStream.Length;

                    byte[] jobData = new byte[ originalStreamLength > IterationSize ? IterationSize : originalStreamLength];
                    originalJobContentStream.Seek(0, SeekOrigin.Begin);
                    int bytesRead1 = originalJobContentStream.Read(jobData, 0, jobData.Length);
                    // The text is lowercased only for detection; the replacements below search the
                    // original-case text. Indexes measured here are character positions; the XPIF
                    // branch converts its cut to bytes, the others match bytes only for plain ASCII.
                    String content = Encoding.UTF8.GetString(jobData).ToLower();


                    // A match at index 0 counts as absent (> 0), so a file that begins directly
                    // with the marker is not detected.
                    if ((content.IndexOf("</xpif>") > 0))
                    {
                        // The first block read is cut exactly after the marker. For example, if
                        // "</xpif>" starts at 500, bytesToReplace is 507, and only those 507 bytes
                        // go through the tag replacement.
                        bytesToReplace = Encoding.UTF8.GetByteCount(Encoding.UTF8.GetString(jobData).Substring(0, content.IndexOf("</xpif>") + "</xpif>".Length));
                        jobOriginatingUserDomainToken = (content.Contains("<job-originating-user-domain syntax=\"name\" xml:space=\"preserve\">")) ? true : false;
                        jobOriginatingUserNameToken = (content.Contains("<job-originating-user-name syntax=\"name\" xml:space=\"preserve\">")) ? true : false;
                        requestingUserNameToken = (content.Contains("<requesting-user-name syntax=\"name\" xml:space=\"preserve\">")) ? true : false;
                        XJAUserNameToken = XJANickNameToken = false;
                        driver = DriverType.CustomDriver;
                    }
                    else if ((content.IndexOf("@PJL XJAUSERNAME = ".ToLower()) > 0))
                    {
                        int position = content.IndexOf("@PJL XJAUSERNAME = ".ToLower());
                        // bytesToReplace ends just after the newline that closes the username
                        // line, so the whole line sits inside the first block.
                        int endIndx = content.IndexOf("\n", position);
                        endIndx = endIndx + "\n".Length;
                        bytesToReplace = endIndx;
                        XJANickNameToken = jobOriginatingUserNameToken = jobOriginatingUserDomainToken = requestingUserNameToken = false;
                        XJAUserNameToken = true;
                        driver = DriverType.BasicModePCL6;
                    }
                    else if ((content.IndexOf("%%For: ".ToLower()) > 0))
                    {
                        int position = content.IndexOf("%%For: ".ToLower());
                        int endIndx = content.IndexOf("\n", position);
                        endIndx = endIndx + "\n".Length;
                        bytesToReplace = endIndx;
                        jobOriginatingUserDomainToken = jobOriginatingUserNameToken = requestingUserNameToken = XJAUserNameToken = false;
                        XJANickNameToken = true;
                        driver = DriverType.BasicModePS;
                    }
                    else
                    {
                        driver = DriverType.Unknown;
                    }

                    originalJobContentStream.Close();
                }

                if (driver != DriverType.None && driver != DriverType.Unknown)
                {
                    using (System.IO.BinaryWriter targetUpdatedJobContentStream = new System.IO.BinaryWriter(System.IO.File.Open(tempFilePath, System.IO.FileMode.OpenOrCreate)))
                    {
                        using (FileStream originalJobContentStream = new FileStream(JobFilePath, FileMode.Open, FileAccess.Read))
                        {
                            long streamLength = originalJobContentStream.Length;

                            // The first read uses the header length found above. Later reads use
                            // blocks of up to 1 MB, resized at the end of the loop.
                            byte[] jobData = new byte[bytesToReplace];
                            originalJobContentStream.Seek(0, SeekOrigin.Begin);
                            int bytesToRead = 0;

                            // The stamp flags are cleared during the first pass, so text
                            // replacement only ever happens on the header block. Later blocks are
                            // written byte for byte.
                            while ((bytesToRead = originalJobContentStream.Read(jobData, 0, jobData.Length)) > 0)
                            {
                                //to avoid index out off bound index exception
                                jobData = ((streamLength > jobData.Length) ? jobData : jobData.Take((int)streamLength).ToArray());
                                streamLength -= jobData.Length;

                                if (jobOriginatingUserDomainToken | jobOriginatingUserNameToken | requestingUserNameToken | XJAUserNameToken | XJANickNameToken)
                                {
                                    String content = Encoding.UTF8.GetString(jobData);

                                    if (jobOriginatingUserDomainToken)
                                    {
                                        int domainStartIndx = content.IndexOf("<job-originating-user-domain syntax=\"name\" xml:space=\"preserve\">");
                                        int domainEndIndx = content.IndexOf("</job-originating-user-domain>") + "</job-originating-user-domain>".Length;
                                        string replaceWithDomain = content.Substring(domainStartIndx, domainEndIndx - domainStartIndx);
                                        // The domain value is emptied rather than set to the
                                        // owner, because only the user-name tags receive the
                                        // email.
                                        string toDomain = "<job-originating-user-domain syntax=\"name\" xml:space=\"preserve\">" + "</job-originating-user-domain>";
                                        content = content.Replace(replaceWithDomain, toDomain);
                                        jobOriginatingUserDomainToken = false;
                                    }
                                    if (jobOriginatingUserNameToken)
                                    {
                                        int jobOriginatingNameStartIndx = content.IndexOf("<job-originating-user-name syntax=\"name\" xml:space=\"preserve\">");
                                        int jobOriginatingNameEndIndx = content.IndexOf("</job-originating-user-name>") + "</job-originating-user-name>".Length;
                                        string replaceWithjobOriginatingName = content.Substring(jobOriginatingNameStartIndx, (jobOriginatingNameEndIndx - jobOriginatingNameStartIndx));
                                        string tojobOriginatingName = "<job-originating-user-name syntax=\"name\" xml:space=\"preserve\">" + _jobOwner + "</job-originating-user-name>";                                       
                                        content = content.Replace(replaceWithjobOriginatingName, tojobOriginatingName);
                                        jobOriginatingUserNameToken = false;
                                    }
                                    if (requestingUserNameToken)
                                    {
                                        int reqNameStartIndx = content.IndexOf("<requesting-user-name syntax=\"name\" xml:space=\"preserve\">");
                                        int reqNameEndIndx = content.IndexOf("</requesting-user-name>") + "</requesting-user-name>".Length;
                                        string replaceWithReqName = content.Substring(reqNameStartIndx, reqNameEndIndx - reqNameStartIndx);
                                        string toReqName = "<requesting-user-name syntax=\"name\" xml:space=\"preserve\">" + _jobOwner + "</requesting-user-name>";

                                        content = content.Replace(replaceWithReqName, toReqName);
                                        requestingUserNameToken = false;
                                    }
                                    if (XJAUserNameToken)
                                    {
                                        // This search is case-sensitive against the original text,
                                        // so a header written in a different case than the marker
                                        // would make IndexOf return -1.
                                        int startIndex = content.IndexOf("@PJL XJAUSERNAME = ");
                                        int endIndex = content.IndexOf("\n", startIndex);
                                        string tempContent = content.Substring(startIndex, endIndex - startIndex);
                                        // The PJL value is wrapped in double quotes; the
                                        // PostScript %%For value below is not.
                                        string newContent = "@PJL XJAUSERNAME = " + '"' + _jobOwner + '"';

                                        content = content.Replace(tempContent, newContent);
                                        XJAUserNameToken = false;
                                    }
                                    if (XJANickNameToken)
                                    {
                                        int startIndex = content.IndexOf("%%For: ");
                                        int endIndex = content.IndexOf("\n", startIndex);
                                        string tempContent = content.Substring(startIndex, endIndex - startIndex);
                                        string newContent = "%%For: " + _jobOwner;
                                        content = content.Replace(tempContent, newContent);
                                        XJANickNameToken = false;
                                    }
                                    jobData = Encoding.UTF8.GetBytes(content);
                                }

                                targetUpdatedJobContentStream.Write(jobData);
                                // The next buffer is sized to what is left of the file. For
                                // example, 300 bytes remaining gives a 300-byte buffer, and 0
                                // remaining ends the loop on a zero-length read.
                                jobData = new byte[(streamLength > IterationSize ? IterationSize : streamLength)];                                
                            }
                        }
                    }

                    //rename original file to original
                    string originalFilePath = JobFilePath.Replace(".out", "_Original.out");
                    File.Move(JobFilePath, originalFilePath);

                    //rename modified file to updated file
                    File.Move(tempFilePath, JobFilePath);
                }
            }
            catch (System.Exception ex)
            {
                ClientLogger.Log("Exception: " + ex.Message + Environment.NewLine + "StackTrace: " + ex.StackTrace, "TaskDispatcher", ClientLogLevel.Error);
                //error while applying the email address of the user into the file, so save the original copy without any modification.
                try
                {
                    var originalFilePath = Path.Combine(_jobFolder, _jobContentOriginalFileName);
                    // Overwrites any existing backup. If the job file was already moved away, this
                    // copy fails silently.
                    File.Copy(JobFilePath, originalFilePath, true);
                }
                catch
                {
                }
            }
            finally
            {
                // Removes the temp file on every path. After a successful move it no longer
                // exists, so nothing is deleted.
                try
                {
                    //delete the temporary file
                    if (File.Exists(tempFilePath))
                    {
                        File.Delete(tempFilePath);
                    }
                }
                catch
                {
                }
            }

            ClientLogger.Log($"Applied Job Owner Email Address to file: '{JobFilePath}' in '{DateTime.Now - tasktimeStart}' seconds", "JobContentProcessor", ClientLogLevel.Information);
            return true;
        }

        /// <summary>
        /// This function returns the driver type of this job based on the context of this job file
        /// </summary>
        /// <returns></returns>
        public DriverType GetJobDriverType()
        {
            // Driver detection here looks only at the first 20 KB; the 1 MB content read below
            // does not affect the result.
            const int IterationSize = 1024 * 1024;

            //getting the first 20 kb data from the content file.
            byte[] jobData = new byte[20480];
            DriverType driver = DriverType.None;

            using (FileStream originalJobContentStream = new FileStream(JobFilePath, FileMode.Open, FileAccess.Read))
            {
                //checking the type of print driver
                int bytesRead = originalJobContentStream.Read(jobData, 0, 20480);
                // The buffer is trimmed so that unused zero bytes are not decoded into the header
                // text.
                if (bytesRead < 20480)
                {
                    jobData = jobData.Take(bytesRead).ToArray();
                }
                String header_Content = Encoding.UTF8.GetString(jobData).ToLower();

                long originalStreamLength = originalJobContentStream.Length;

                byte[] data = new byte[originalStreamLength > IterationSize ? IterationSize : originalStreamLength];
                originalJobContentStream.Seek(0, SeekOrigin.Begin);
                int bytesRead1 = originalJobContentStream.Read(data, 0, data.Length);
                String content = Encoding.UTF8.GetString(data).ToLower();

                // Same marker order and "> 0" rule as in UpdateUserInformationInJobContentOutFile,
                // but with a smaller window, so the two methods can disagree for markers that lie
                // between 20 KB and 1 MB.
                if ((header_Content.IndexOf("</xpif>") > 0))
                {
                    driver = DriverType.CustomDriver;
                }
                else if ((header_Content.IndexOf("@PJL XJAUSERNAME = ".ToLower()) > 0))
                {
                    driver = DriverType.BasicModePCL6;
                }
                else if ((header_Content.IndexOf("%%For: ".ToLower()) > 0))
                {
                    driver = DriverType.BasicModePS;
                }
                else
                {
                    driver = DriverType.Unknown;
                }

                originalJobContentStream.Close();
            }

            return driver;
        }

    }
}
