using System.Collections.Generic;
using System.Reflection;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>The directory import control's included containers, kept between requests in its hidden field.</summary>
    public class ActiveDirectoryCtrlTests
    {
        [Fact]
        public void IncludedContainersComeBackFromTheHiddenFieldOnTheNextRequest()
        {
            var ctrl = new Controls_ActiveDirectoryCtrl();
            var hidden = new HiddenField();
            Set(ctrl, "_HidIncluded", hidden);
            Set(ctrl, "_LstIncluded", new ListBox());
            var included = new List<CustomerImportLdapContainer>
            {
                new CustomerImportLdapContainer { ContainerName = "dc1.example.com/Sales", ContainerPath = "OU=Sales,DC=example,DC=com" }
            };
            typeof(Controls_ActiveDirectoryCtrl).GetMethod("loadSelectedLdapContainers", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctrl, new object[] { included });

            // The next request's control reads what the page posted back.
            var next = new Controls_ActiveDirectoryCtrl();
            Set(next, "_HidIncluded", new HiddenField { Value = hidden.Value });
            Set(next, "_LstIncluded", new ListBox());
            var containers = (IList<CustomerImportLdapContainer>)typeof(Controls_ActiveDirectoryCtrl).GetMethod("getSelectedLdapContainers", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(next, null);

            Assert.Equal("OU=Sales,DC=example,DC=com", Assert.Single(containers).ContainerPath);
            Assert.Equal("dc1.example.com", Assert.Single(next.LdapServers).LdapServerName);
        }

        private static void Set(object ctrl, string field, object value)
        {
            typeof(Controls_ActiveDirectoryCtrl).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ctrl, value);
        }
    }
}
