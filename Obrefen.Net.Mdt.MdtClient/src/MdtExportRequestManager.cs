using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Obrefen.Net.Mdt.MdtServiceProxyInterfaces;
using Obrefen.Net.Mdt.MdtClientInterfaces;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This is the core of the our web service based upon the 4-call model.
    /// </summary>
    internal class MdtExportRequestManager
    {
        /// <summary>
        /// Holds the per-run state of one export: it is created by Initialize and read by every
        /// step, so Initialize must run before Execute.
        /// </summary>
        private MdtResponseLogger _responseLogger;
        /// <summary>
        /// Shared by the begin-session and upload retries. Each retry path reads 0 as "one retry
        /// left" and sets it to 1 before its single retry, so it must be reset before every unit of
        /// work that should get its own retry.
        /// </summary>
        private int _retryCount;
        /// <summary>
        /// Set by Step3_BeginSession from the server's answer. It chooses between the list upload
        /// and the chunked one-by-one upload in Step4_Upload.
        /// </summary>
        private bool _multipartUploadSupported;
        private IMdtServiceProxy _serviceProxy;
        private X509Certificate2 _certificate;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MdtExportRequestManager()
        {
        }

        /// <summary>
        /// This provides a way of mocking the service proxy for unit tests.
        /// </summary>
        /// <param name="serviceProxy"></param>
        public MdtExportRequestManager(IMdtServiceProxy serviceProxy)
        {
            _serviceProxy = serviceProxy;
        }

        /// <summary>
        /// This provides a way of mocking the service proxy and authentication for unit tests.
        /// We don't test authentication much, because it is really provided by Microsoft's WCF stack.
        /// But the choice is us.
        /// </summary>
        /// <param name="serviceProxy"></param>
        public MdtExportRequestManager(IMdtServiceProxy serviceProxy, X509Certificate2 certificate)
        {
            _serviceProxy = serviceProxy;
            _certificate = certificate;
        }

        /// <summary>
        /// This is the internal property for each container being sent
        /// </summary
        private ContainerCollection ContainersToSend { get; set; }

        /// <summary>
        /// The time spent getting the bytes and manifest of the containers.
        /// </summary>
        private TimeSpan DurationGetBytesAndManifest { get; set; }

        /// <summary>
        /// The time spent uploading chunks.
        /// </summary>
        private TimeSpan DurationUploadChunk { get; set; }


        /// <summary>
        /// This is the request to be executed
        /// </summary
        private IMdtExportRequest Request { get; set; }
        /// <summary>
        /// This is the result of the execution.
        /// </summary
        private IMdtResponse Response { get; set; }
        /// <summary>
        /// This is the session id returned in step 2.
        /// </summary>
        private string SessionId { get; set; }
        /// <summary>
        /// This is a temporary session server for each file upload.
        /// </summary>
        private Uri SessionServerUri { get; set; }
        /// <summary>
        /// Clear and restart when starting a new step.
        /// </summary>
        private Stopwatch Stopwatch { get; set; }





        /// <summary>
        /// This method will validate the request and the populate the response.
        /// Use GetResponseData to return the result of the query.
        /// </summary>
        public void Initialize(IMdtExportRequest request)
        {
            // Only a null request is rejected here. The remaining members of the request are read
            // later, during Execute.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Every collection, duration and response is rebuilt here, so calling Initialize again
            // starts a fresh run on the same manager.
            ContainersToSend = new ContainerCollection();
            DurationGetBytesAndManifest = TimeSpan.Zero;
            DurationUploadChunk = TimeSpan.Zero;
            Request = request;
            Response = new MdtResponse();
            Stopwatch = new Stopwatch();

            // The logger wraps this Response object, so it is created after Response and writes
            // its entries into this run's result.
            Response.Initialize();
            _responseLogger = new MdtResponseLogger(Response);
        }
        /// <summary>
        /// This is the key entry point of this class. 
        /// </summary>
        /// <returns></returns>
        public IMdtResponse Execute()
        {
            //This is the basic sequence we use to execute a query request.
            Response.Status = MdtClientStatus.Running;
            // Every exit below sets StopDateUtc, so each returned response carries both timestamps
            // whatever step fails.
            Response.StartDateUtc = DateTime.UtcNow;

            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                //this is the first entry to the log.
                _responseLogger.LogBegin("Execute", "Endpoint Name = {0}; Proxy Uri = {1}; Chunk Size = {2} bytes", 
                    Request.MdtEndpointName,
                    Request.Proxy == null ? string.Empty : Request.Proxy.Address.ToString(),
                    Request.ChunkSizeBytes);
            }

            //add time
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();


            // Container creation has no failure check. An empty result still goes on to open a
            // session.
            Step1_CreateContainers();
            Step3_BeginSession();
            // A failed begin-session returns without Step6_CloseSession, because no session id was
            // obtained to close.
            if (Response.Status != MdtClientStatus.Running)
            {
                Response.StopDateUtc = DateTime.UtcNow;
                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogEnd("Execute");
                }
                return Response;
            }

            // This gives the upload step a fresh retry, since the begin-session retry may have
            // left the counter at 1.
            _retryCount = 0;
            Step4_Upload();
            if (Response.Status != MdtClientStatus.Running)
            {
                // After a session has been opened, every failure path still closes it. The close
                // result can overwrite Status if the close also fails.
                Step6_CloseSession();
                Response.StopDateUtc = DateTime.UtcNow;
                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogEnd("Execute");
                }
                return Response;
            }

            // The checksum check runs only after every upload succeeded.
            Step5_GetSessionStatus();
            if (Response.Status != MdtClientStatus.Running)
            {
                Step6_CloseSession();
                Response.StopDateUtc = DateTime.UtcNow;
                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogEnd("Execute");
                }
                return Response;
            }

            Step6_CloseSession();
            if (Response.Status != MdtClientStatus.Running)
            {
                Response.StopDateUtc = DateTime.UtcNow;
                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogEnd("Execute");
                }
                return Response;
            }

            Response.StopDateUtc = DateTime.UtcNow;
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                // Only the successful path logs the overall duration. The early exits log the end
                // without a duration.
                _responseLogger.LogEnd("Execute", "Duration = {0}", stopwatch.Elapsed);
            }
            return Response;
        }
        /// Based on the the Data To Send list, create container instances
        /// with metadata.

        private void Step1_CreateContainers()
        {

            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogBegin("Create Containers");
            }

            Stopwatch.Reset();
            Stopwatch.Start();

            // Each data item expands into the containers that DataToContainerTopicMap gives for
            // its Id. Items are then sorted into those containers by topic.
            foreach (var dataToSend in Request.DataToSend)
            {
                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogBegin("Create Containers", "Creation of containers for Id = {0}", dataToSend.Id);
                }

                IEnumerable<Container> containers = DataToContainerTopicMap.CreateContainers(dataToSend.Id);
                // GetDataBytes is called for every item here, so all payload bytes are in memory
                // before any upload begins.
                List<ContainerItem> containerItems = dataToSend.Items.Select(dataToSendItem =>
                    new ContainerItem(Request.ServiceKeys, dataToSendItem.Topic, dataToSendItem.DataFormat,
                                      dataToSendItem.DataFormatVersion, dataToSendItem.GetDataBytes(),
                                      dataToSendItem.Name)).ToList();
               

                // The sequence is materialised once, so the containers that are filled below are
                // the same objects that get filtered and sent.
                IList<Container> containerItemsList = containers as IList<Container> ?? containers.ToList();
                AddContainersToCorrectContainer("Create Containers", containerItems, containerItemsList);

                //throw away empty containers
                containers = containerItemsList.Where(container => container.Items.Any());

                ContainersToSend.AddRange(containers);

                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogEnd("Create Containers", "Creation of containers for Id = {0}.", dataToSend.Id);
                }
            }
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogEnd("Create Containers", "Duration = {0}", Stopwatch.Elapsed);
            }
        }


        /// <summary>
        /// Adds each item to the first container whose Topic matches the mapped topic. An item
        /// whose topic has no mapping is logged and skipped, not treated as an error.
        /// </summary>
        private void AddContainersToCorrectContainer(string logPrefix, List<ContainerItem> containerItems, IEnumerable<Container> containers)
        {
            foreach (ContainerItem containerItem in containerItems)
            {
                ContainerTopic containerTopic;

                if (DataToContainerTopicMap.Map.TryGetValue(containerItem.Topic, out containerTopic))
                {
                    // First throws InvalidOperationException when nothing matches, so the null
                    // branch below never runs. That exception escapes Step1_CreateContainers and
                    // Execute.
                    Container container =
                        ((containers as IList<Container>) ?? containers.ToList()).First(c => c.Topic == containerTopic);

                    if (container != null)
                    {
                        container.Items.Add(containerItem);
                    }
                    else
                    {
                        _responseLogger.LogMessage(logPrefix, "Cannot find the container for container topic = {0}",
                                                   containerTopic);

                    }
                }
                else
                {
                    _responseLogger.LogMessage(logPrefix, "Cannot map data topic to a container. Data topic = {0}",
                                               containerItem.Topic);

                }
            }
        }
        /// <summary>
        /// Opens the session on the default endpoint, because no session server is known yet. One
        /// exception is retried after 5 seconds through recursion; a non-100 status code is not
        /// retried.
        /// </summary>
        private void Step3_BeginSession()
        {
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogBegin("Begin Session");
            }

            Stopwatch.Reset();
            Stopwatch.Start();

            try
            {
                IBeginSessionResponse beginSessionResponse =
                    GetServiceProxy.Get(Request.MdtEndpointName, null, Request.MdtUserName,  _serviceProxy, _certificate).BeginSession(Request.PublisherId,  Request.PlatformId);
                
                _multipartUploadSupported = beginSessionResponse.MultipartUploadSupported;

                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogResponseStatus("Begin Session", beginSessionResponse.ResponseStatus);
                    _responseLogger.LogMessage("Begin Session", "MultipartUploadSupported = {0}",
                                               beginSessionResponse.MultipartUploadSupported);
                    _responseLogger.LogMessage("Begin Session", "SessionServer = {0}", beginSessionResponse.SessionServer);
                }
                // 100 is the only response code treated as success, here and in every later step.
                if (beginSessionResponse.ResponseStatus.Code != 100)
                {
                    SetResultErrorData(MdtClientStatus.BeginSessionFailed, beginSessionResponse.ResponseStatus);
                }
                else
                {
                    Uri beginSessionUri;
                    // An unparsable session server leaves SessionServerUri null. The later calls
                    // then pass null to GetServiceProxy.Get, as the begin-session call itself
                    // does.
                    if (UrlValidator.TryCreate(beginSessionResponse.SessionServer, out beginSessionUri))
                    {
                        SessionServerUri = beginSessionUri;
                        if (_responseLogger.TraceSwitch.TraceInfo)
                        {
                            _responseLogger.LogMessage("Begin Session", "Create SessionServer Uri: Succeeded");
                        }

                    }
                    else
                    {
                        SessionServerUri = null;
                        if (_responseLogger.TraceSwitch.TraceInfo)
                        {
                            _responseLogger.LogMessage("Begin Session", "Create SessionServer Uri: Failed");
                        }
                    }

                    SessionId = beginSessionResponse.SessionId;
                    Response.SessionId = beginSessionResponse.SessionId;

                    Response.Status = MdtClientStatus.Running;
                    if (_responseLogger.TraceSwitch.TraceInfo)
                    {
                        _responseLogger.LogMessage("Begin Session", "Session Id = {0}", SessionId);
                    }

                }
            }
            catch (Exception ex)
            {
                if (_responseLogger.TraceSwitch.TraceError)
                {
                    _responseLogger.LogMessage("Begin Session", "Exception = {0}", ex.Message);
                }
                // The retry recurses, so the inner call logs its own begin and end. This outer
                // frame then logs a second end with the same stopwatch.
                if (_retryCount == 0)
                {
                    _retryCount++;
                    Thread.Sleep(5000);  //5 seconds just to give the error timeout a chance to self-resolve.
                    Step3_BeginSession();
                }
                else
                {
                    //We failed.
                    Response.Exception = ex;
                    Response.Status = MdtClientStatus.BeginSessionFailed;
                }
            }
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogEnd("Begin Session", "Duration = {0}", Stopwatch.Elapsed);
            }
        }

        private void Step4_Upload()
        {
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogBegin("Upload");
            }

            Stopwatch.Reset();
            Stopwatch.Start();


            // The choice depends on the server's begin-session answer, so this step must run after
            // Step3_BeginSession.
            if (_multipartUploadSupported)
            {
                Step4a_UploadContainerArrayList();
            }
            else
            {
                Step4a_UploadContainerOneByOne();
            }


            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogEnd("Upload", "Duration = {0}", Stopwatch.Elapsed);
            }

        }

        /// <summary>
        /// Sends each group built by UploadContainerFactory in one UploadList call. Processing
        /// stops at the first group that fails, and the later groups are never sent.
        /// </summary>
        private void Step4a_UploadContainerArrayList()
        {
            //one container type per call
            Stopwatch watch = new Stopwatch();
            if(_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogBegin("UploadList Process");
            }

            // Chunking by ChunkSizeBytes happens inside the factory on this path, not in this
            // class.
            List<UploadContainer[]> uploadContainers = UploadContainerFactory.CreateUploadContainerArrayCollection(
                ContainersToSend, 
                SessionId, 
                Request.ChunkSizeBytes,
                _responseLogger);

            watch.Start();
            foreach (var uploadContainerArray in uploadContainers)
            {
                // Each group gets its own single retry.
                _retryCount = 0;
                try
                {
                    if (!Step4a_UploadContainerArray(uploadContainerArray))
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Response.Exception = ex;
                    Response.Status = MdtClientStatus.UploadFailed;
                    break;
                }
            }

            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogEnd("UploadList Process", "Duration: {0}",  watch.Elapsed);
            }
        }

        /// <summary>
        /// Returns false on a non-100 status or after the retry also throws. Status and error
        /// fields are already set on the response when it does.
        /// </summary>
        private bool Step4a_UploadContainerArray(IUploadContainer[] uploadContainers)
        {
            bool success = true;
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogBegin("UploadList");
            }


            try
            {


                Stopwatch chunkStopwatch = new Stopwatch();
                chunkStopwatch.Start();
                IResponseStatus uploadResult;

                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogMessage("UploadList", "Uploading the following containers:");
                    foreach (IUploadContainer uploadContainer in uploadContainers)
                    {
                        _responseLogger.LogMessage("UploadList", "Container Name:{0}", uploadContainer.TransactionInfo.ContainerName);
                    }

                }
                uploadResult = GetServiceProxy.Get(Request.MdtEndpointName, SessionServerUri, Request.MdtUserName,  _serviceProxy, _certificate).UploadList(
                    uploadContainers);

                // This path adds only the call time to DurationUploadChunk, because container
                // bytes are prepared by the factory beforehand.
                chunkStopwatch.Stop();
                DurationUploadChunk = DurationUploadChunk.Add(chunkStopwatch.Elapsed);

                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogResponseStatus("UploadList", uploadResult);
                    _responseLogger.LogMessage("UploadList", "Chunk Duration = {0}", chunkStopwatch.Elapsed);
                }

                if (uploadResult.Code != 100)
                {
                    success = false;
                    SetResultErrorData(MdtClientStatus.UploadFailed, uploadResult);
                }
            }

            catch (Exception ex)
            {
                if (_responseLogger.TraceSwitch.TraceError)
                {
                    _responseLogger.LogMessage("UploadList", "Failed to upload containers. Exception = {0}", ex.Message);
                }
                if (_retryCount == 0)
                {
                    _retryCount++;
                    Thread.Sleep(5000);  //5 seconds just to give the error timeout a chance to self-resolve.
                    // The whole group is sent again, because the list call has no partial progress
                    // to resume from.
                    success = Step4a_UploadContainerArray(uploadContainers);
                }
                else
                {
                    success = false;
                    Response.Exception = ex;
                    Response.Status = MdtClientStatus.UploadFailed;
                }
            }

            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogEnd("UploadList");
            }
            return success;
        }

        /// <summary>
        /// Uploads containers in order and stops at the first one that fails. The containers after
        /// it stay unsent, and Status tells the caller.
        /// </summary>
        private void Step4a_UploadContainerOneByOne()
        {


            foreach (Container container in ContainersToSend)
            {
                _retryCount = 0;
                try
                {
                    if (!Step4a_UploadContainer(container))
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Response.Exception = ex;
                    Response.Status = MdtClientStatus.UploadFailed;
                    break;
                }


            }

        }

        /// <summary>
        /// Splits the container's bytes into chunks of at most ChunkSizeBytes and uploads them in
        /// order. With 2500 bytes and a chunk size of 1000, it sends 1000, 1000 and 500 bytes, with
        /// remaining counts of 1500, 500 and 0.
        /// </summary>
        private bool Step4a_UploadContainer(Container container)
        {
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogBegin("Upload Container", "Name = {0}", container.Name);
            }


            //Get container Bytes and Manifest:  

            Stopwatch chunkStopwatch = new Stopwatch();
            chunkStopwatch.Start();
            // Serialisation time is measured on its own, in DurationGetBytesAndManifest, so it is
            // not counted as upload time.
            byte[] data = container.GetBytes();
            IManifest manifest = container.GetManifest();

            chunkStopwatch.Stop();
            DurationGetBytesAndManifest = DurationGetBytesAndManifest.Add(chunkStopwatch.Elapsed);

            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogMessage("Upload Container", "Get Bytes and Manifest: Size = {0} bytes; Duration = {1}", data.Length, chunkStopwatch.Elapsed);

            }

            //Ok - here is the chunking.

            int dataOfffset = 0;
            bool success = true;
            using (MemoryStream ms = new MemoryStream(data))
            {
                // The byte count is cast to int, so a container must stay under int.MaxValue
                // bytes. An empty container sends no chunk and counts as a success.
                int s = (int) ms.Length;
                int chunkNumber = 1;
                while (s > 0)
                {
                    // ChunkSizeBytes must be positive. If it were 0, s would never fall and the
                    // loop would not end.
                    int c = s > Request.ChunkSizeBytes ? Request.ChunkSizeBytes : s;
                    byte[] chunk = new byte[c];
                    ms.Read(chunk, 0, c);
                    // s is reduced before the transaction info is built, so that info gets the
                    // bytes still remaining after this chunk. It reaches 0 on the last chunk.
                    s = s - c;

                    // The offset passed here is the start of this chunk, because dataOfffset is
                    // only advanced at the bottom of the loop.
                    TransactionInfo transactionInfo = UploadContainerFactory.CreateTransactionInfo(SessionId, container,
                                                                                          dataOfffset, s, data, c);

                    try
                    {

                        IResponseStatus uploadResult = null;

                        IMdtServiceProxy mdtServiceProxy = GetServiceProxy.Get(Request.MdtEndpointName, SessionServerUri,
                                                                                         Request.MdtUserName, _serviceProxy,
                                                                                         _certificate);
                        if (_responseLogger.TraceSwitch.TraceInfo)
                        {
                            _responseLogger.LogMessage("Upload Chunk", "Chunk Number = {0}; Size = {1} bytes", chunkNumber,c);
                            
                        }

                        chunkStopwatch = new Stopwatch();
                        chunkStopwatch.Start();
                        //Upload the data to the uploadServer.  
                        uploadResult = mdtServiceProxy.Upload(transactionInfo, manifest,
                                                                       chunk);

                        chunkStopwatch.Stop();
                        DurationUploadChunk = DurationUploadChunk.Add(chunkStopwatch.Elapsed);

                        if (_responseLogger.TraceSwitch.TraceInfo)
                        {
                            _responseLogger.LogResponseStatus("Upload Chunk", uploadResult);
                            _responseLogger.LogMessage("Upload Chunk", "Duration = {0}", chunkStopwatch.Elapsed);
                        }

                        // A non-100 code is not retried. The rest of this container's chunks are
                        // abandoned.
                        if (uploadResult.Code != 100)
                        {
                            success = false;
                            SetResultErrorData(MdtClientStatus.UploadFailed, uploadResult);

                            //One of the chunks failed, so we assume everything else will fail.
                            //The server will close the upload, so we should not assume otherwise
                            break;

                        }
                    }

                    catch (Exception ex)
                    {
                        if (_responseLogger.TraceSwitch.TraceError)
                        {
                            _responseLogger.LogMessage("Upload Container", "Failed to upload container. Name = {0}; Exception = {1}", container.Name, ex.Message);
                        }

                        if (_retryCount == 0)
                        {
                            _retryCount++;
                            Thread.Sleep(5000);  //5 seconds just to give the error timeout a chance to self-resolve.
                            // The retry restarts the whole container from chunk 1. This frame
                            // then stops, because the retry has already handled every chunk.
                            success = Step4a_UploadContainer(container);
                            break;
                        }
                        else
                        {
                            success = false;

                            Response.Exception = ex;

                            Response.Status = MdtClientStatus.UploadFailed;
                            break;

                        }
                    }
                    // The offset advances only after a chunk upload that did not throw, because
                    // the catch always breaks.
                    dataOfffset = dataOfffset + c; //add this amount to the data point...
                    chunkNumber++;
                   
                }
            }
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogEnd("Upload Container", "Name = {0}", container.Name);
            }


            return success;
        }

        /// <summary>
        /// Checks the server's per-container checksums once all uploads are done. Any container
        /// whose status is not Passed marks the whole response as failed.
        /// </summary>
        private void Step5_GetSessionStatus()
        {
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogBegin("Get Session Status");
            }

            Stopwatch.Reset();
            Stopwatch.Start();

            try
            {
                IGetSessionStatusResponse sessionStatusResponse =
                    GetServiceProxy.Get(Request.MdtEndpointName, SessionServerUri, Request.MdtUserName,  _serviceProxy, _certificate).GetSessionStatus(SessionId);

                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogResponseStatus("Get Session Status", sessionStatusResponse.ResponseStatus);
                }


                if (sessionStatusResponse.ResponseStatus.Code != 100)
                {
                    SetResultErrorData(MdtClientStatus.GetSessionStatusFailed, sessionStatusResponse.ResponseStatus);
                }
                else
                {
                    // A missing list is only logged, so the run still counts as successful.
                    if (sessionStatusResponse.ContainerStatusList == null)
                    {
                        _responseLogger.LogMessage("Get Session Status", "The response's container status list is null");
                    }
                    else
                    {
                        foreach (IContainerStatus containerStatus in sessionStatusResponse.ContainerStatusList)
                        {
                            if (_responseLogger.TraceSwitch.TraceInfo)
                            {
                                _responseLogger.LogMessage("Get Session Status",
                                                           "Container Name = {0}; Checksum Status = {1}; Bytes Received = {2}",
                                                           containerStatus.ContainerName,
                                                           containerStatus.CheckSumStatus,
                                                           containerStatus.BytesReceived);
                            }

                            if (containerStatus.CheckSumStatus != CheckSumStatus.ok)
                            {
                                // Each failing container overwrites the error fields, so only the
                                // last failure is reported.
                                SetResultErrorData(MdtClientStatus.CheckSumValidationFailed, containerStatus);
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                Response.Exception = ex;
                Response.Status = MdtClientStatus.GetSessionStatusFailed;
            }

            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogEnd("Get Session Status", "Duration = {0}", Stopwatch.Elapsed);
            }

        }

        /// <summary>
        /// Runs on both the success and failure paths once a session id exists. When an upload has
        /// failed, a failed close replaces the upload status.
        /// </summary>
        private void Step6_CloseSession()
        {
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogBegin("Close Session");
            }


            Stopwatch.Reset();
            Stopwatch.Start();

            try
            {
                IResponseStatus closeSessionResponse =
                    GetServiceProxy.Get(Request.MdtEndpointName, SessionServerUri,
                        Request.MdtUserName, _serviceProxy, _certificate).CloseSession(SessionId);

                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogResponseStatus("Close Session", closeSessionResponse);
                }

                if (closeSessionResponse.Code != 100)
                {
                    SetResultErrorData(MdtClientStatus.CloseSessionFailed, closeSessionResponse);
                }
            }
            catch (Exception ex)
            {
                Response.Exception = ex;
                Response.Status = MdtClientStatus.CloseSessionFailed;
            }

            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogEnd("Close Session", "Duration = {0}", Stopwatch.Elapsed);
            }
        }



        private void SetResultErrorData(MdtClientStatus sendDataStatus, IResponseStatus responseStatus)
        {
            Response.Status = sendDataStatus;
            Response.ErrorCode = responseStatus.Code;
            Response.ErrorDetail = responseStatus.Detail;
            Response.ErrorReason = responseStatus.Reason;
        }

        private void SetResultErrorData(MdtClientStatus sendDataStatus, IContainerStatus containerStatus)
        {
            Response.Status = sendDataStatus;
            // A checksum failure has no server response code, so 0 is recorded.
            Response.ErrorCode = 0; //unknown
            Response.ErrorDetail = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Container Name = {0}; Bytes Received = {1}",
                containerStatus.ContainerName, containerStatus.BytesReceived);
            // Server fields go into the detail and reason with invariant formatting, so the text
            // does not depend on the client's culture settings.
            Response.ErrorReason = "Checksum Status = " + containerStatus.CheckSumStatus;
        }

    }
}
