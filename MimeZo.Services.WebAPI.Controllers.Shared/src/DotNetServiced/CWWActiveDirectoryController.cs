/*
 * Maps GET routes onto methods of a CWWActiveDirectory object that each action creates fresh and
 * sets no credentials on. Most actions use the callee's result as the success test: a positive
 * int, a true bool, a non-empty string, or a list or dictionary with at least one entry gives 200
 * with that value, and anything else gives 400 with a fixed message. Any exception gives 400 with
 * the exception's full text. That includes the NullReferenceException raised when a list result is
 * null and its Count is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Microsoft.AspNetCore.Mvc;
using Obrefen.DotNetServiced;

namespace MimeZo.Services.WebAPI.Controllers.Shared.DotNetServiced
{
  [Route("[controller]")]
  public class CWWActiveDirectoryController : Controller
  {
    /// <summary>
    /// Holds only the instance created by the action now running; every action overwrites it before
    /// use.
    /// </summary>
    private CWWActiveDirectory _cWWActiveDirectory;

    [HttpGet]
    [Route("CanContactActiveDirectory")]
    public IActionResult CanContactActiveDirectory([FromQuery]string strADName, [FromQuery]out string strFQDN, [FromQuery]out string strWindowsName, [FromQuery]out string error)
    {
      int canContactActiveDirectoryOut = 0;
      // Out parameters must be assigned before every return, including the catch path, so they
      // start empty here and the call below overwrites them.
      strFQDN = strWindowsName = error = String.Empty;

      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        canContactActiveDirectoryOut = _cWWActiveDirectory.canContactActiveDirectory(strADName, out strFQDN, out strWindowsName, out error);

        // Only the int goes to the client. A result of 0 or below, for example -1, gives 400 with
        // text naming that number, while the FQDN, Windows name and error stay in the out
        // parameters.
        if (canContactActiveDirectoryOut > 0)
          return this.Ok(canContactActiveDirectoryOut);
        else
          return this.BadRequest($"Cannot parse {canContactActiveDirectoryOut} as integer.");
      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("GetDomainControllers")]
    public IActionResult GetDomainControllers([FromQuery]string strADDistinguishedName)
    {
      string getDomainControllersOut = string.Empty;

      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        getDomainControllersOut = _cWWActiveDirectory.getDomainControllers(strADDistinguishedName);

        // A null or empty result gives 400, with a message whose value part is blank.
        if (!String.IsNullOrEmpty(getDomainControllersOut))
          return this.Ok(getDomainControllersOut);
        else
          return this.BadRequest("Cannot parse " + getDomainControllersOut + " as string.");

      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("GetProperty")]
    public IActionResult GetProperty([FromQuery]string strADName, [FromQuery]string strPropertyName)
    {
      string getPropertyOut = string.Empty;

      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        // The same rule as GetDomainControllers applies: only a non-empty property value counts as
        // success.
        getPropertyOut = _cWWActiveDirectory.getProperty(strADName, strPropertyName);

        if (!String.IsNullOrEmpty(getPropertyOut))
          return this.Ok(getPropertyOut);
        else
          return this.BadRequest("Cannot parse " + getPropertyOut + " as string.");

      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("GetQueueUNCNames")]
    public IActionResult GetQueueUNCNames([FromQuery]string strADName, [FromQuery] out ArrayList arrlistQueueUNCs)
    {
      bool getQueueUNCNamesOut = false;

      _cWWActiveDirectory = new CWWActiveDirectory();
      // This is assigned before the try so the out parameter is also set on the exception path.
      arrlistQueueUNCs = new ArrayList();
      try
      {
        getQueueUNCNamesOut = _cWWActiveDirectory.getQueueUNCNames(strADName, out arrlistQueueUNCs);

        // The response body is only the bool true; the list stays in the out parameter and is not
        // written to the response.
        if (getQueueUNCNamesOut)
          return this.Ok(getQueueUNCNamesOut);
        else
          return this.BadRequest($"Cannot parse {getQueueUNCNamesOut} as bool.");

      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("GetDomainUsersAD")]
    public IActionResult GetDomainUsersAD([FromQuery]string path, [FromQuery]bool subtree)
    {
      List<DomainUser> getDomainUsersADOut = null;

      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        getDomainUsersADOut = _cWWActiveDirectory.GetDomainUsersAD(path, subtree);

        // An empty list gives 400. A null list throws here and is handled by the catch instead.
        if (getDomainUsersADOut.Count > 0)
          return this.Ok(getDomainUsersADOut);
        else
          return this.BadRequest($"Cannot parse {getDomainUsersADOut} as DomainUser list.");

      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }


    [HttpGet]
    [Route("GetDomainGroupUsersAD")]
    public IActionResult GetDomainGroupUsersAD([FromQuery]string path, [FromQuery]bool subtree, [FromQuery]string propertyName)
    {
      List<DomainUser> getDomainGroupUsersADOut = null;

      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        // propertyName is passed straight through, and empty or null results follow the same rule
        // as GetDomainUsersAD.
        getDomainGroupUsersADOut = _cWWActiveDirectory.GetDomainGroupUsersAD(path, subtree, propertyName);

        if (getDomainGroupUsersADOut.Count > 0)
          return this.Ok(getDomainGroupUsersADOut);
        else
          return this.BadRequest($"Cannot parse {getDomainGroupUsersADOut} as DomainUser list.");

      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("GetDomainGroupUsersPropertyAD")]
    public IActionResult GetDomainGroupUsersPropertyAD([FromQuery]string path, [FromQuery]bool subtree)
    {
      IList<IDictionary<string, string>> getDomainGroupUsersPropertyADOut = null;

      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        getDomainGroupUsersPropertyADOut = _cWWActiveDirectory.GetDomainGroupUsersPropertyAD(path, subtree);

        // Each dictionary in the list is serialised as a JSON object of string pairs; an empty
        // list gives 400.
        if (getDomainGroupUsersPropertyADOut.Count > 0)
          return this.Ok(getDomainGroupUsersPropertyADOut);
        else
          return this.BadRequest($"Cannot parse {getDomainGroupUsersPropertyADOut} as DomainUser list.");

      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("GetDomainGroupsAD")]
    public IActionResult GetDomainGroupsAD([FromQuery]string path)
    {
      List<DomainGroup> getDomainGroupsADOut = null;

      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        getDomainGroupsADOut = _cWWActiveDirectory.GetDomainGroupsAD(path);

        if (getDomainGroupsADOut.Count > 0)
          return this.Ok(getDomainGroupsADOut);
        else
          return this.BadRequest($"Cannot parse {getDomainGroupsADOut} as DomainUser list.");

      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("GetActiveDirectoryObjects")]
    public IActionResult GetActiveDirectoryObjects([FromQuery]string path, [FromQuery]string filter)
    {
      List<ActiveDirectoryEntity> getActiveDirectoryObjectsOut = null;

      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        // path and filter reach the callee unchanged, and an empty result list gives 400.
        getActiveDirectoryObjectsOut = _cWWActiveDirectory.GetActiveDirectoryObjects(path, filter);

        if (getActiveDirectoryObjectsOut.Count > 0)
          return this.Ok(getActiveDirectoryObjectsOut);
        else
          return this.BadRequest($"Cannot parse {getActiveDirectoryObjectsOut} as ActiveDirectoryEntity list.");

      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("GetDomainsAD")]
    public IActionResult GetDomainsAD()
    {
      Dictionary<string, string> getDomainsADOut = null;

      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        // Takes no input; a dictionary with no entries gives 400.
        getDomainsADOut = _cWWActiveDirectory.GetDomainsAD();

        if (getDomainsADOut.Count > 0)
          return this.Ok(getDomainsADOut);
        else
          return this.BadRequest($"Cannot parse {getDomainsADOut} as ActiveDirectoryEntity list.");
      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    [HttpGet]
    [Route("Dispose")]
    public IActionResult Dispose()
    {
      // Disposes a CWWActiveDirectory created within this same request, then returns 200 unless
      // Dispose throws.
      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        _cWWActiveDirectory.Dispose();

        return this.Ok();
      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }

    /// <summary>
    /// path has no binding attribute, so it is bound by default from form, route or query values.
    /// </summary>
    [HttpGet]
    [Route("TestCredential")]
    public IActionResult TestCredential(string path)
    {
      _cWWActiveDirectory = new CWWActiveDirectory();
      try
      {
        // Success is shown only by the absence of an exception: 200 with no body, otherwise 400
        // with the exception text.
        _cWWActiveDirectory.TestCredential(path);

        return this.Ok();
      }
      catch (Exception ex)
      {
        string exMessage = ex.ToString();
        return this.BadRequest(exMessage);
      }
    }
  }
}
