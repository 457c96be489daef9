/*
 * Exposes two GET endpoints that each build a fresh CWWActiveDirectory42, copy the caller's
 * credential query values onto it, make one call and send back its results bundled in a Tuple.
 * Success gives 200 with the tuple whatever its values are. Any exception gives 400 with the full
 * exception text.
 */
using System;
using System.Collections;

using Microsoft.AspNetCore.Mvc;
using Obrefen.DotNetServiced;

namespace MimeZo.Services.WebAPI.Controllers.Shared.DotNetServiced
{
  [Route("[controller]")]
  public class CWWActiveDirectory42Controller : Controller
  {
    /// <summary>
    /// Each action replaces this with a new instance before using it, so nothing carries over from
    /// one call to the next.
    /// </summary>
    private CWWActiveDirectory42 _cWWActiveDirectory;

    [HttpGet]
    [Route("CanContactActiveDirectory")]
    public IActionResult CanContactActiveDirectory([FromQuery] string strADName, [FromQuery] bool useComCredentials,
      [FromQuery] string userCodeword, [FromQuery] string userName)
    {
      int canContactActiveDirectoryOutput = 0;
      string strFQDN = "";
      string strWindowsName = "";
      string error = "";

      _cWWActiveDirectory = new CWWActiveDirectory42();

      _cWWActiveDirectory.UseComCredentials = useComCredentials;
      // UserName is set only when a value was supplied, so for null or empty input the object
      // keeps its own value. UserCodeword below is always assigned, even when it is null.
      if (!String.IsNullOrEmpty(userName))
      {
        _cWWActiveDirectory.UserName = userName;
      }
      _cWWActiveDirectory.UserCodeword = userCodeword;
      try
      {
        canContactActiveDirectoryOutput = _cWWActiveDirectory.canContactActiveDirectory(strADName, out strFQDN, out strWindowsName, out error);

        // The client receives this tuple as Item1 to Item4: the int result, the FQDN, the Windows
        // name and the error text.
        Tuple<int, string, string, string> output = new Tuple<int, string, string, string>(canContactActiveDirectoryOutput, strFQDN, strWindowsName, error);
        return this.Ok(output);
      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("GetQueueUNCNames")]
    public IActionResult GetQueueUNCNames([FromQuery] string strADName,
      [FromQuery] bool useComCredentials, [FromQuery] string userCodeword, [FromQuery] string userName)
    {
      bool getQueueUNCNamesOutput = false;
      ArrayList arrListQueueUNCs = new ArrayList();

      _cWWActiveDirectory = new CWWActiveDirectory42();
      _cWWActiveDirectory.UseComCredentials = useComCredentials;
      if (!String.IsNullOrEmpty(userName))
      {
        _cWWActiveDirectory.UserName = userName;
      }
      _cWWActiveDirectory.UserCodeword = userCodeword;
      try
      {
        getQueueUNCNamesOutput = _cWWActiveDirectory.getQueueUNCNames(strADName, out arrListQueueUNCs);

        // The response holds Item1 (the bool) and Item2 (the list) with status 200, even when the
        // bool is false.
        Tuple<bool, ArrayList> output = new Tuple<bool, ArrayList>(getQueueUNCNamesOutput, arrListQueueUNCs);
        return this.Ok(output);
      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

  }
}
