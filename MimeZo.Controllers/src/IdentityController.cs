using System;
using System.Web;
using System.Web.Mvc;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.SecurityProvider;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Shows the identity page behind the license filter and configuration-set policy base. There
    /// is no extra logic here.
    /// </summary>
    [LicenseRequiredFilter]
    public class IdentityController : ConfigSetPolicyController
    {
        public IdentityController() : base()
        {

        }

        public ActionResult Index()
        {
          
            return View();
        }
       

    }
}
