using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Obrefen.Net.Mdt.MdtServiceProxyInterfaces;
using Obrefen.Net.Mdt.MdtUtilities;
using ContentServiceUploadContainer = Obrefen.Net.Mdt.MdtServiceProxyInterfaces.UploadContainer;
using ContentServiceTransactionInfo = Obrefen.Net.Mdt.MdtServiceProxyInterfaces.TransactionInfo;


namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This factory method class is used to create a chunked upload container array suitable for sending via the Mdt service.
    /// </summary>
    internal static class UploadContainerFactory
    {
        /// <summary>
        /// The stopwatch is shared across all calls, so concurrent calls reset each other's timing.
        /// </summary>
        private static Stopwatch StopWatch = new Stopwatch();

        #region Factory methods

        /// <summary>
        /// This factory method gets a filtered array of servicable containers that can be sent to Mdt associated with the XML-Binder.
        /// </summary>
        /// <param name="containerCollection">The container collection.</param>
        /// <param name="sessionId">The session id handle.</param>
        /// <param name="chunkSizeBytes">The size of each chunk in bytes.</param>
        /// <param name="logger">The log writer.</param>
        /// <returns>Servicable array of UploadContainers.</returns>
        public static List<ContentServiceUploadContainer[]> CreateUploadContainerArrayCollection(ContainerCollection containerCollection, string sessionId, int chunkSizeBytes, MdtResponseLogger logger)
        {
            if (logger.TraceSwitch.TraceInfo)
            {
                logger.LogBegin("Create Upload Array Containers");
            }

            // Reset and restart so the logged duration covers only this call.
            StopWatch.Stop();
            StopWatch.Reset();
            StopWatch.Start();

            var uploadContainersCollection = new List<ContentServiceUploadContainer[]>();
            var individualizedContainers = GetUploadContainerArrayChunkedInSequence(containerCollection, sessionId, chunkSizeBytes, logger);

            var byteCount = 0;
            List<ContentServiceUploadContainer> dataList = null;

            var listsContainerTotal = 0;
            var totalItemsBytes = 0;
            // Chunks are packed into batches in order; a batch is closed once its running byte
            // total reaches chunkSizeBytes, so the chunk that crosses the limit goes into that
            // batch. With a limit of 100 and chunks of 60 and 60, both go in one batch of 120.
            foreach (var uploadContainer in individualizedContainers)
            {
                listsContainerTotal += 1;

                if (dataList == null)
                {
                    dataList = new List<ContentServiceUploadContainer>();
                }

                //Grow list of containers while size less than max
                byteCount += uploadContainer.Attachment.Length; //byte counter
                totalItemsBytes += uploadContainer.Attachment.Length;

                //We are over the limit, convert list to array and add it to the Container array collection.
                if (byteCount >= chunkSizeBytes)
                {
                    dataList.Add(uploadContainer);
                    CopyListToCollection(uploadContainersCollection, dataList, logger);

                    //Reset counters. Start fresh.
                    dataList = null;
                    byteCount = 0;
                }
                else if (byteCount < chunkSizeBytes) //Keep adding to the list
                {
                    dataList.Add(uploadContainer);
                    // The last chunk flushes a partly filled batch; if the last chunk instead
                    // closes a batch in the branch above, nothing is left over. No chunks at all
                    // gives an empty collection.
                    if (listsContainerTotal == individualizedContainers.Length)
                    {
                        CopyListToCollection(uploadContainersCollection, dataList, logger);
                    }
                }
            }

            if (logger.TraceSwitch.TraceInfo)
            {
                // The format items are numbered out of order on purpose, so the duration, placed
                // third in the args, prints first.
                logger.LogEnd("Create Upload Array Containers", "Duration = {2}; Number of items = {0}; Total size of all items = {1} bytes", uploadContainersCollection.Count, totalItemsBytes, StopWatch.Elapsed);
            }

            return uploadContainersCollection;
        }

        /// <summary>
        /// Copies the list to the collection.
        /// </summary>
        /// <param name="uploadContainersCollection">The upload containers collection.</param>
        /// <param name="containers">The containers.</param>
        /// <param name="logger">The logger.</param>
        private static void CopyListToCollection(List<ContentServiceUploadContainer[]> uploadContainersCollection, List<ContentServiceUploadContainer> containers, MdtResponseLogger logger)
        {
            // The size is measured before copying because the caller drops its list after this
            // call.
            var byteCount = GetArrayByteSize(containers);

            //copies list, we will be reseting it.
            var uploadContainerList = new List<ContentServiceUploadContainer>(containers);
            uploadContainersCollection.Add(uploadContainerList.ToArray());

            if (logger.TraceSwitch.TraceInfo)
            {
                logger.LogMessage("Add Array to Collection", "Collection Index = {0}; Array length = {1}; Array Size = {2};",
                    uploadContainersCollection.Count - 1, //zero based
                    containers.Count,
                    byteCount);
            }
        }

        /// <summary>
        /// In certain circumstances we need to know the byte size of arrays.
        /// This method returns the byte count of all arrays containers attachment byte[].
        /// </summary>
        /// <param name="list">IEnumerable to be processed.</param>
        /// <returns>The byte size.</returns>
        private static int GetArrayByteSize(IEnumerable<ContentServiceUploadContainer> list)
        {
            return
                list.Sum(item => item.Attachment.Length);
        }

        /// <summary>
        /// This function filters, transforms, chunks and sequences all containers into an array for upload that can be serviced by the Mdt service.
        /// </summary>
        /// <param name="containerCollection">Container collection to work with.</param>
        /// <param name="sessionId">The session ID given by the Mdt service.</param>
        /// <param name="chunkSizeBytes">The chunk size in bytes.</param>
        /// <param name="logger">The Mdt client logger.</param>
        /// <returns></returns>
        private static ContentServiceUploadContainer[] GetUploadContainerArrayChunkedInSequence(ContainerCollection containerCollection, string sessionId, int chunkSizeBytes, MdtResponseLogger logger)
        {
            var containerList = new List<ContentServiceUploadContainer>();
            if (logger.TraceSwitch.TraceInfo)
            {
                logger.LogBegin("Create Sequenced UploadContainer Array");
            }

            // remainderSize carries across containers: if the previous container's last chunk was
            // short, the next container's first chunk is sized to fill out the rest of that chunk.
            var remainderSize = chunkSizeBytes;
            var isRemainder = false;

            foreach (var cnt in containerCollection)
            {
                var offset = 0;

                var oneContainerBytes = cnt.GetBytes();

                if (logger.TraceSwitch.TraceInfo)
                {
                    logger.LogMessage("Create Sequenced UploadContainer Array", "Container Size = {0}", oneContainerBytes.Length);
                }


                //Add completely chunked container.
                using (var ms = new MemoryStream(oneContainerBytes))
                {
                    // notice counts the bytes of this container still unread; the loop ends at
                    // zero, so an empty container produces no chunks.
                    var notice = (int)ms.Length;
                    var width = 1;

                    //setup for the bytes after we need our ms.Length counter
                    if (remainderSize != chunkSizeBytes)
                    {
                        isRemainder = true;
                    }

                    while (notice > 0)
                    {
                        if (isRemainder)
                        {
                            // For example, with a chunk size of 100 and a previous tail of 30, the
                            // first chunk here is 70 bytes, or less if the container is smaller.
                            var expectedRemainder = chunkSizeBytes - remainderSize;
                            if (notice < expectedRemainder)
                            {
                                remainderSize = notice;
                            }
                            else
                            {
                                remainderSize = expectedRemainder;
                            }

                            isRemainder = false;
                        }
                        else
                        {
                            //Take the lesser of the two as to not overfill the array
                            remainderSize = notice > chunkSizeBytes ? chunkSizeBytes : notice;
                        }

                        //Read only up to the chunk size at a time
                        var raw = new byte[remainderSize];
                        // The return value of Read is not checked; on a MemoryStream over a full
                        // array it fills the requested count.
                        ms.Read(raw, 0, remainderSize);

                        //update position
                        notice -= remainderSize;

                        //Include data specific to this chunk.
                        var chunkInfo = CreateTransactionInfo(sessionId, cnt, offset, notice, oneContainerBytes, remainderSize);

                        //Create the actual upload container we add to the list.
                        var uploadContainer = CreateUploadContainer(cnt, chunkInfo, raw);

                        if (logger.TraceSwitch.TraceInfo)
                        {
                            logger.LogMessage("Create Sequenced UploadContainer Array", "UploadContainer Information Name: {3}; Chunk Number = {0}; Size = {1} bytes; LastChunk= {2}", width, remainderSize, chunkInfo.LastChunk, cnt.Name);
                        }

                        //Add container
                        containerList.Add(uploadContainer);

                        //Offset for each chunk in the container.
                        offset += remainderSize;
                        width += 1;
                    }
                }
            }

            if (logger.TraceSwitch.TraceInfo)
            {
                logger.LogEnd("Create Sequenced UploadContainer Array", "UploadContainers Count = {0}", containerList.Count);
            }

            return containerList.ToArray();
        }


        /// <summary>
        /// Creates the upload container.
        /// </summary>
        /// <param name="container">The container to use.</param>
        /// <param name="transactionInfo">The transaction info to use.</param>
        /// <param name="attachmentBytes">The attachment bytes.</param>
        /// <returns>The upload container.</returns>
        public static ContentServiceUploadContainer CreateUploadContainer(Container container, ContentServiceTransactionInfo transactionInfo, byte[] attachmentBytes)
        {
            var manifest = container.GetManifest();
            var retVal = new ContentServiceUploadContainer
           {
               Manifest = manifest,
               Attachment = attachmentBytes,
               TransactionInfo = transactionInfo
           };

            return retVal;
        }

        /// <summary>
        /// Creates the transaction info.
        /// </summary>
        /// <param name="sessionId">The session.</param>
        /// <param name="container">The container to use.</param>
        /// <param name="byteOffset">The byte offset.</param>
        /// <param name="bytesRemaining">The bytes remaining.</param>
        /// <param name="containerBytes">The container bytes.</param>
        /// <param name="currentChunkSize">Size of the current chunk.</param>
        /// <returns>The transactions info.</returns>
        public static ContentServiceTransactionInfo CreateTransactionInfo(string sessionId, Container container, int byteOffset, int bytesRemaining, byte[] containerBytes, int currentChunkSize)
        {
            // The checksum covers the whole container, not just this chunk, so every chunk of a
            // container carries the same value.
            var transactionInfo = new ContentServiceTransactionInfo
            {
                ByteOffset = byteOffset,
                CheckSum = MdtChecksum.Compute(containerBytes),
                ChunkSize = currentChunkSize,
                ContainerName = container.Name,
                Encoding = "application/zip",
                LastChunk = bytesRemaining > 0 ? false : true,
                SessionId = sessionId
            };
            return transactionInfo;
        }

        #endregion Factory methods
    }
}
