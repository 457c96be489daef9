/*
 * Serves the firmware file repository screens: a grid of stored files, deletion of selected files,
 * download of a stored file, marking files as qualified, and the localized action menu. Every
 * action goes through the one repository object created in the constructor, and the controller
 * keeps no other state between calls. Deletion first asks the repository which tasks still use
 * each file. Only when no file is in use does it remove the database rows and then the matching
 * files on disk, under paths that SecurityCommon.ValidatePath accepts. Downloads screen the
 * subdirectory, the file name and the extension before mapping them onto the upgrades folder.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using MimeZo.Models;
using MimeZo.Domain;
using System.Text;
using System.Collections.Specialized;
using MimeZo.Internationalization;
using MimeZo.Controllers.Filters;
using System.IO;
using MimeZo.Logging;
using System.Linq.Expressions;
using MimeZo.Domain.Interfaces;
using Obrefen.CWW.CWWLib;
using ErrorLog = MimeZo.Logging.ErrorLog;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Requests need a license, checked by LicenseRequiredFilter, and one of the three listed
    /// roles; the method-level Authorize on GetMenu runs in addition to this one and does not
    /// replace it.
    /// </summary>
    [LicenseRequiredFilter]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users")]
    public class FileRepositoryController : DMBaseController
    {
        /// <summary>
        /// Created once in the constructor and used by every action. MVC builds a new controller
        /// for each request, so it is not shared between requests.
        /// </summary>
        private IFileRepository oIFileRepository;

        public FileRepositoryController()
        {
            this.oIFileRepository = new FileRepositoryManager();
            this.ViewBag.MenuEnum = "SDE_POLICIES";
        }
        //
        // GET: /FileRepository/Index
        public ActionResult Index()
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_SOFTWARE_FILE_REPOSITORY");
            // The path climbs out of the controller's own view folder to reach the shared Firmware
            // views.
            return View("../../Firmware/FileRepository/Index");
        }

        //
        // POST: /FileRepository/GetFileRepository
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetFileRepository([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest)
        {
            // Takes everything GetAllFiles returns and lets Kendo apply the grid's paging,
            // sorting, filtering and grouping to it; Bind limits model binding to those request
            // fields.
            var fileModelList = oIFileRepository.GetAllFiles().ToDataSourceResult(dsRequest);
            return this.Json(fileModelList);

        }

        //
        // POST: /FileRepository/DeleteFile
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteFile(int[] fileIds)
        {
            // Deletion is all-or-nothing: one file still used by a task blocks the whole batch.
            // The reply is {success=true}, {error=[{Id, Response}]} with one entry per blocked
            // file, or {msg} when a caught exception type escapes. A null fileIds makes the List
            // constructor throw ArgumentNullException, which becomes a msg reply.
            try
            {
                // Replaced for each file by GetTaskNamesByFileId; the empty collection created
                // here only survives when fileIds is empty.
                StringCollection errors = new StringCollection();
                StringBuilder errorMessageSuffix = new StringBuilder();
                // Holds disk paths only for files not in use, and is read only after the whole
                // batch has passed.
                StringCollection filePaths = new StringCollection();

                List<int> fileIdList = new List<int>(fileIds);

                // Cleared by any file that a task still references; it chooses between deleting
                // and returning errors.
                bool isValid = true;
                foreach (int fileId in fileIdList)
                {
                    errors = oIFileRepository.GetTaskNamesByFileId(fileId);
                    //if a file falls in use, get all task names
                    //and form error message
                    if (errors.Count > 0)
                    {
                        errorMessageSuffix.Append(StringLocalizer.getString("SDE_FILE_NAME") + ": " + oIFileRepository.GetFileNameById(fileId));
                        errorMessageSuffix.Append("<br>");
                        errorMessageSuffix.Append(StringLocalizer.getString("SDE_FILE_CANNOT_BE"));
                        errorMessageSuffix.Append("<br>");
                        for (int index = 0; index < errors.Count; index++)
                        {
                            // Each task entry has '|' replaced by a space before lookup, so "A|B"
                            // is passed as "A B".
                            errorMessageSuffix.Append(StringLocalizer.getString("SDE_TASK_NAME") + ": " + StringLocalizer.getAllStringsByEnumName(errors[index].ToString().Replace("|", " ")));
                            errorMessageSuffix.Append("<br>");
                        }
                        errorMessageSuffix.Append("<br>");
                        // The key, such as DeleteFile-7, becomes the Id in the JSON error list
                        // built below, which lets the client match each message to its file.
                        this.ModelState.AddModelError("DeleteFile-" + fileId, errorMessageSuffix.ToString());
                        isValid = false;
                    }
                    else
                    {
                        //get file paths for delete
                        string path = oIFileRepository.GetPathById(fileId);
                        filePaths.Add(path);
                    }

                }
                //form response
                if (isValid)
                {
                    //delete from DB
                    oIFileRepository.Delete(fileIdList);
                    // Runs only after the database delete. Each path has its own try block, so a
                    // failure on one path is only logged and the remaining paths are still tried.
                    foreach (string path in filePaths)
                    {
                        try
                        {
                            // The plain Exception thrown here matches none of the handlers below
                            // or in the outer block, so it propagates out of the action after the
                            // database delete has already run.
                            if (!SecurityCommon.ValidatePath(path, SecurityProvider.SecurityCommon.PathValidatorDirectories.Firmware))
                            {
                                throw new Exception("Firmware File Repository DeleteFile: Invalid path: " + path);
                            }
                            DirectoryInfo dirInfo = new DirectoryInfo(path);
                            // An existing directory has every file directly inside it deleted; its
                            // subdirectories and the directory itself stay.
                            if (dirInfo.Exists)
                            {
                                foreach (FileInfo file in dirInfo.GetFiles())
                                {
                                    file.Delete();
                                }
                            }
                            else
                            {
                                dirInfo = new DirectoryInfo(path.Substring(0, path.LastIndexOf("\\")));
                                string fileName = path.Substring(path.LastIndexOf("\\") + 1, path.Length - path.LastIndexOf("\\") - 1);
                                // The pattern "abc*" matches every file whose name starts with the
                                // prefix, such as "abc" and "abc.bin".
                                foreach (FileInfo file in dirInfo.GetFiles(fileName + "*"))
                                {
                                    file.Delete();
                                }
                            }

                        }
                        catch (ArgumentNullException exGeneric)
                        {
                            // Each expected file-system failure is logged at info level and
                            // skipped. The derived types (ArgumentNullException,
                            // ArgumentOutOfRangeException, PathTooLongException,
                            // DirectoryNotFoundException) must stay above their base types
                            // ArgumentException and IOException, or the compiler rejects the later
                            // handler.
                            ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\n" +
                                        "ex=" + exGeneric.ToString());
                        }
                        catch (ArgumentOutOfRangeException exGeneric)
                        {
                            ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\n" +
                                        "ex=" + exGeneric.ToString());
                        }
                        catch (ArgumentException exGeneric)
                        {
                            ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\n" +
                                        "ex=" + exGeneric.ToString());
                        }
                        catch (IndexOutOfRangeException exGeneric)
                        {
                            ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\n" +
                                        "ex=" + exGeneric.ToString());
                        }
                        catch (PathTooLongException exGeneric)
                        {
                            ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\n" +
                                        "ex=" + exGeneric.ToString());
                        }
                        catch (DirectoryNotFoundException exGeneric)
                        {
                            ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\n" +
                                        "ex=" + exGeneric.ToString());
                        }
                        catch (System.Security.SecurityException exGeneric)
                        {
                            ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\n" +
                                        "ex=" + exGeneric.ToString());
                        }
                        catch (IOException exGeneric)
                        {
                            ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\n" +
                                        "ex=" + exGeneric.ToString());
                        }
                        catch (UnauthorizedAccessException exGeneric)
                        {
                            ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\n" +
                                        "ex=" + exGeneric.ToString());
                        }
                    }
                    // Returned even when some files could not be removed from disk; those failures
                    // appear only in the log.
                    return this.Json(new { success = true });
                }
                else
                {
                    // Each ModelState entry that has errors becomes {Id, Response}, taken from its
                    // first error, for example {Id: "DeleteFile-7", Response: message}.
                    var jsonError = this.ModelState.Where(modelStateItem => modelStateItem.Value.Errors.Count > 0).Select(modelStateItem => new { Id = modelStateItem.Key, Response = modelStateItem.Value.Errors[0].ErrorMessage });
                    return this.Json(new { error = jsonError });
                }
            }
            catch (ArgumentNullException exOut)
            {
                // Failures from the repository calls or from building the list become a msg reply:
                // the localized prefix, " - ", then the exception text. Exception types not listed
                // here propagate.
                return this.Json(new { msg = StringLocalizer.getString("SDE_ERROR_DELETING_FIRMWARE") + " - " + exOut.Message.ToString() });
            }
            catch (ArgumentOutOfRangeException exOut)
            {
                return this.Json(new { msg = StringLocalizer.getString("SDE_ERROR_DELETING_FIRMWARE") + " - " + exOut.Message.ToString() });
            }
            catch (IndexOutOfRangeException exOut)
            {
                return this.Json(new { msg = StringLocalizer.getString("SDE_ERROR_DELETING_FIRMWARE") + " - " + exOut.Message.ToString() });
            }
            catch (MethodAccessException exOut)
            {
                return this.Json(new { msg = StringLocalizer.getString("SDE_ERROR_DELETING_FIRMWARE") + " - " + exOut.Message.ToString() });
            }
            catch (NotSupportedException exOut)
            {
                return this.Json(new { msg = StringLocalizer.getString("SDE_ERROR_DELETING_FIRMWARE") + " - " + exOut.Message.ToString() });
            }
            catch (FileNotFoundException exOut)
            {
                return this.Json(new { msg = StringLocalizer.getString("SDE_ERROR_DELETING_FIRMWARE") + " - " + exOut.Message.ToString() });
            }
            catch (DirectoryNotFoundException exOut)
            {
                return this.Json(new { msg = StringLocalizer.getString("SDE_ERROR_DELETING_FIRMWARE") + " - " + exOut.Message.ToString() });
            }
            catch (IOException exOut)
            {
                return this.Json(new { msg = StringLocalizer.getString("SDE_ERROR_DELETING_FIRMWARE") + " - " + exOut.Message.ToString() });
            }
        }

        //
        // GET: /FileRepository/DownloadFile
        public ActionResult DownloadFile(string fileSubDirectory, string fileName)
        { 
            // Only the extension of fileName is checked against the allowed types. The file is
            // stored on disk as fileSubDirectory, an underscore, then fileName.
            string fileType = Path.GetExtension(fileName);
            // Either string is rejected if it holds a character invalid in a file name or a "../",
            // "..\", "~/" or "~\" sequence. The invalid characters include both slash kinds, so
            // neither value can name a nested folder. The extension is compared
            // case-insensitively, so ".BIN" and ".bin" are treated alike. A null argument makes
            // Any throw ArgumentNullException before any check.
            if ( fileSubDirectory.Any(c => Path.GetInvalidFileNameChars().Contains(c)) ||
                fileSubDirectory.Contains("../") ||
                fileSubDirectory.Contains("..\\") ||
                fileSubDirectory.Contains("~/") ||
                fileSubDirectory.Contains("~\\") ||
                fileName.Any(c => Path.GetInvalidFileNameChars().Contains(c)) ||
                fileName.Contains("../") ||
                fileName.Contains("..\\") ||
                fileName.Contains("~/") ||
                fileName.Contains("~\\") ||
                (!GlobalSettings.getInstance().gs_AllowedFirmwareAttachmentTypes.Any(p => p.ToString().ToLower() == fileType.ToLower())))
            {
                // The failure is logged, then thrown, so the request ends in an error instead of a
                // file.
                ErrorLog.getInstance().logError("Vulnerable content found in the request", new InvalidOperationException());
                throw new InvalidOperationException("Vulnerable content found in the request");
            }

            string fileMimeType = "application/octet-stream";
            // MapPath resolves "../upgrades/" against the current request path. For example,
            // subdirectory "12" and file "fw.bin" map to upgrades/12_fw.bin.
            string filePath = Server.MapPath(@"../upgrades/" + fileSubDirectory + "_" + fileName);
            
            // The offered download name is passed through SecurityElement.Escape, so characters
            // such as & or < appear as XML entities, for example &amp;.
            return File(Server.UrlDecode(Server.UrlEncode(filePath)),
                fileMimeType,
                Server.UrlDecode(Server.UrlEncode(System.Security.SecurityElement.Escape(fileName))));
        }

        //
        // POST: /FileRepository/UpdateQualified
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult UpdateQualified(int[] fileIds)
        {
            // A null fileIds throws ArgumentNullException here, and nothing in this action catches
            // it. All ids go to the repository in one call, then the browser is redirected back to
            // the grid.
            List<int> fileIdList = new List<int>(fileIds);
            oIFileRepository.UpdateQualifiedStatus(fileIdList);
            return RedirectToAction("Index");
        }

        //
        // POST: /FileRepository/GetMenu
        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetMenu()
        {
            // Yields one item per FileRepositoryActions member, with the numeric value as Value
            // and the localized attribute text as Text; a member with value 2 gives Value "2".
            var MenuEnumarators = (from int value in Enum.GetValues(typeof(FileRepositoryActions))
                                   select new SelectListItem()
                                   {
                                       Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(FileRepositoryActions), value),
                                       Value = value.ToString()
                                   });
            return this.Json(MenuEnumarators);
        }
    }
}
