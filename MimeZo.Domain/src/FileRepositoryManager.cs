using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using MimeZo.Domain.Interfaces;
using MimeZo.Logging;
using MimeZo.Repository;
using MimeZo.Models;
using MimeZo.Internationalization;

namespace MimeZo.Domain
{
    /// <summary>
    /// Thin wrapper over FileRepositoryDB. Only Save, UpdateQualifiedStatus and Delete catch
    /// exceptions, while the lookup methods pass results and exceptions straight through.
    /// </summary>
    public class FileRepositoryManager : IFileRepository
    {
        private FileRepositoryDB _fileRepository;
        public FileRepositoryManager()
        {
            _fileRepository = new FileRepositoryDB();
        }

        public ErrorLog Logger
        {
            get
            {
                return ErrorLog.getInstance();
            }
        }
        
        /// <summary>
        /// Returns 0 when the save completes or when file is null (nothing is saved), and 2 when
        /// one of the listed exceptions is caught and logged. Any other exception type propagates
        /// to the caller.
        /// </summary>
        public int Save(FileRepository file)
        {
            int iReturnVal = 0;
            try
            {
                if (file != null)
                {
                    _fileRepository.Save(file);
                }
            }
            catch (ArgumentException aex)
            {
                iReturnVal = 2;
                // Only the stack trace is logged, not the exception message, so the log entry
                // carries no text describing the failure.
                Logger.logError(aex.StackTrace);
            }
            catch (System.InvalidCastException castEx)
            {
                iReturnVal = 2;
                Logger.logError(castEx.StackTrace);
            }
            catch (System.ObjectDisposedException ex)
            {
                iReturnVal = 2;
                Logger.logError(ex.StackTrace);
            }
            catch (System.Configuration.ConfigurationException cex)
            {
                iReturnVal = 2;
                Logger.logError(cex.StackTrace);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                iReturnVal = 2;
                Logger.logError(sqlEx.StackTrace);
            }
            catch (System.InvalidOperationException ioe)
            {
                iReturnVal = 2;
                Logger.logError(ioe.StackTrace);
            }
            catch (IndexOutOfRangeException rangeEx)
            {
                iReturnVal = 2;
                Logger.logError(rangeEx.StackTrace);
            }
            catch (System.IO.IOException ioEx)
            {
                iReturnVal = 2;
                Logger.logError(ioEx.StackTrace);
            }
            return iReturnVal;
        }

        public string GetManufacturerDownloadURL(string manufacturerId)
        {
            return _fileRepository.GetManufacturerDownloadURL(manufacturerId);
        }

        public List<string> GetSelectedPrinterModels(int manufacturerID)
        {
            return _fileRepository.GetSelectedPrinterModels(manufacturerID);
        }

        public string GetPathById(int fileId)
        {
            return _fileRepository.GetPathById(fileId);
        }

        public List<FileRepository> GetAllFiles()
        {
            return _fileRepository.GetAllFiles();
        }

        /// <summary>
        /// Marks each id in order, one call per id. If one call throws, ids already processed stay
        /// updated and the rest are skipped. A null list throws, which is logged and rethrown.
        /// </summary>
        public void UpdateQualifiedStatus(List<int> fileIds)
        {
            try
            {
                foreach (int inMemoryFileId in fileIds)
                {
                    _fileRepository.UpdateQualifiedStatus(inMemoryFileId);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_OCCURRED_WHILE5"), ex);
                // Rethrowing with "throw ex" resets the exception's stack trace to this method, so
                // callers see this line as the origin.
                throw ex;
            }
        }

        /// <summary>
        /// To delete the file from Database.
        /// </summary>
        /// <param name="fileIds">fileIds ids</param>
        public void Delete(List<int> fileIds)
        {
            try
            {
                foreach (int fileId in fileIds)
                {
                    _fileRepository.DeleteFile(fileId);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(ex);
                throw ex;
            }
        }

        public StringCollection GetTaskNamesByFileId(int fileId)
        {
            return _fileRepository.GetTaskNamesByFileId(fileId);
        }

        public string GetFileNameById(int fileId)
        {
            return _fileRepository.GetFileNameById(fileId);
        }

        public List<FileRepository> GetFilesByPolicyId(int policyId)
        {
            return _fileRepository.GetFilesByPolicyId(policyId);
        }

        public FileRepository GetFileByPolicyIdAndFileName(int policyId, string fileName)
        {
            return _fileRepository.GetFileByPolicyIdAndFileName(policyId, fileName);
        }

        /// <summary>
        /// Explicit interface implementation, so this is reachable only through an IFileRepository
        /// reference.
        /// </summary>
        IList<ListItem> IFileRepository.GetManufacturersForUpgrade()
        {
            return _fileRepository.GetManufacturersForUpgrade();
        }
    }
}
