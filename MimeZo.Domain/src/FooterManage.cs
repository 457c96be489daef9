using System;
using System.IO;
using System.Reflection;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Models;
using GlobalSettings = Obrefen.CWW.CWWLib.GlobalSettings;

namespace MimeZo.Domain
{
    public class FooterManage : IFooter
    {      
        public FooterManage()
        {
                   
        }

        public Footer GetFooter()
        {
            Footer footer = new Footer();
            footer.AppVersion = GlobalSettings.Instance.gs_AppVersion;
                        
            if (GlobalSettings.Instance.CWWPro)
                footer.CopyrightYear = string.Format(StringLocalizer.getString("SDE_COPYRIGHT_OBREFEN"), DateTime.Now.Year.ToString());
            else
                footer.CopyrightYear = string.Format(StringLocalizer.getString("SDE_COPYRIGHT_FMTSTR_OBREFEN"), "2001-" + GetCreationYear());

            return footer;

        }

        private String GetCreationYear()
        {
            FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            return fileInfo.CreationTime.Year.ToString();           
        }
    }
}
