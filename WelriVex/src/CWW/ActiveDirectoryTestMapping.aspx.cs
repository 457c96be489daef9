#region Using Directives
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using System.Text;
using System.DirectoryServices;
using Obrefen.DeviceManagement.Entities.UserAccounts;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SqlClient;
#endregion

namespace Obrefen.CWW
{
public class Administration_UserMngt_ActiveDirectoryTestMapping : CWWBasePage
{
    #region GLOBAL VARIABLES AND ACCESSORS
    protected MasterPageAdmin MasterPage;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mStyledLabelCount;
    protected FieldMapping fieldMappings;
    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton backButton;
    /// <summary>
    /// Upper limit on users gathered across all containers for the preview.
    /// </summary>
    private const int NumberOfUsersToRetrieve = 100;

    #endregion

    protected void Page_Load(object sender, System.EventArgs e)
    {
        SetupPage();
    }

    protected void BackButtonClick(object sender, System.EventArgs e)
    {
        MasterPage.cancel_button_Click(sender, e);
    }
    void SetupPage()
    {
        fieldMappings.PreviousButtonJavascript = "PreviousCustomer()";
        fieldMappings.NextButtonJavascript = "NextCustomer()";
    }

    protected string GetCustomerDataJson()
    {
        int numberOfUsersToRetrieve = NumberOfUsersToRetrieve;
        List<string> errors = null;

        // retrieve user settings from db table
        var cc = new Customers(GS);
        CustomerImportLdapSettings ldapSettings = cc.GetCustomerImportLdapSettings();
        List<CustomerImportMapping> mappings = cc.GetCustomerImportMappings();
        Dictionary<Guid, string> cbcFields = cc.GetCustomerChargebackCodeFields(LangID);
        List<UserEquatable> users = new List<UserEquatable>();

        // get users from LDAP
        foreach (var ldapContainer in ldapSettings.LdapContainers)
        {
            // Stops querying further containers once the limit is reached.
            if (users.Count >= numberOfUsersToRetrieve)
            {
                break;
            }

            LdapProvider ldapProvider = new LdapProvider(ldapContainer.ContainerPath.Replace("LDAP://", string.Empty), GS);

            // get the users from ldp into existing user list
            users.AddRange(ldapProvider.GetUsers(mappings, numberOfUsersToRetrieve - users.Count, LangID, Customers.GetImportDestination(GS), ldapSettings, null, NumberOfUsersToRetrieve, ref errors));
        }

        // log any errors retrieved while getting the users
        cc.LogImportErrors(errors);

        return FormatUsersAsJson(cbcFields, users);
    }

    /// <summary>
    /// Builds a JSON array with one object per user from User's public properties; returns an empty
    /// string, not "[]", when there are no users.
    /// </summary>
    string FormatUsersAsJson(Dictionary<Guid, string> cbcFields, List<UserEquatable> users)
    {
        if (null == users || users.Count == 0)
        {
            return string.Empty;
        }

        StringBuilder json = new StringBuilder("[");

        PropertyInfo[] properties = typeof(User).GetProperties(BindingFlags.Public | BindingFlags.Instance);

        foreach (var user in users)
        {

            StringBuilder userProps = new StringBuilder();
            foreach (var property in properties)
            {
                try
                {
                    // Chargeback entries are expanded into one key per mapped field, using the
                    // decorated field name; unknown field IDs are skipped.
                    if (property.Name == "DefaultChargebackEntry")
                    {
                        // special handling for chargeback entries
                        if (null == cbcFields || cbcFields.Count == 0)
                        {
                            continue;
                        }

                        var chargeback = (CustomerChargebackEntry)property.GetValue(user, null);
                        if (null == chargeback)
                        {
                            continue;
                        }


                        var mappings = chargeback.LdapChargebackFieldMapping;
                        if (null == mappings)
                        {
                            continue;
                        }

                        foreach (var mapping in mappings)
                        {
                            // Throws FormatException if the ID is not a valid GUID; the catch
                            // below logs it and skips the rest of this property.
                            Guid cbcFieldId = new Guid(mapping.ChargebackCodeFieldID);
                            if (cbcFields.ContainsKey(cbcFieldId))
                            {
                                userProps.AppendFormat("\"{0}\":\"{1}\",", fieldMappings.CbcFieldNameDecorated(cbcFields[cbcFieldId]), JsonUtil.JsonEncode(mapping.LdapField));
                            }
                        }
                    }
                    else
                    {
                        userProps.AppendFormat("\"{0}\":\"{1}\",", property.Name, JsonUtil.JsonEncode(property.GetValue(user,null)));
                    }
                }
                catch (Exception e) when (e is ArgumentException
                                          || e is TargetException
                                          || e is TargetParameterCountException
                                          || e is TargetInvocationException
                                          || e is FormatException
                                          || e is ObjectDisposedException
                                          || e is MethodAccessException)
                {
                    ErrorLog.getInstance().logError(
                        string.Format("FormatUsersAsJson error on user.uid='{0}', property='{1}': ", user.UID.ToString(), property.Name), e);
                }
            }
            json.Append("{");
            // Trailing commas are trimmed at both object and array level because every entry is
            // written with a comma after it.
            json.Append(userProps.ToString().TrimEnd(','));
            json.Append("},");
        }

        return json.ToString().TrimEnd(',') + "]";
    }
}
}
