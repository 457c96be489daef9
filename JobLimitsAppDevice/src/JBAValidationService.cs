using System;
using System.Diagnostics;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Objects;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using JobLimitsAppDevice;


/// <summary>
/// Obrefen Validation web service implementation for job based accounting.
/// </summary>
[SoapDocumentService(System.Web.Services.Description.SoapBindingUse.Literal, SoapParameterStyle.Bare,
                     RoutingStyle = SoapServiceRoutingStyle.RequestElement)]
public class JBAValidationService : XrxValidationService
{
    /// <summary>
    /// Written into Authorization only when both field responses validated; any other outcome
    /// leaves the default AUTHORIZATION_DENIED.
    /// </summary>
    private const long AUTHORIZATION_ALLOWED = 0xffffffff;
    private const long AUTHORIZATION_DENIED = 0x00000000;

    /// <summary>
    /// Requests match parameters against these names with case-sensitive ==, and the responses echo
    /// them back as the field names.
    /// </summary>
    private static string USERID_FIELD_NAME = "XRX_USERID";
    private static string ACCOUNT_FIELD_NAME = "XRX_ACCTID";

    /// <summary>
    /// Shared by every instance and created lazily by the first constructor; the null check is not
    /// locked, so concurrent first requests may each build one.
    /// </summary>
    private static GlobalSettings GS = null;

    /// <summary>
    /// constructor
    /// </summary>
    public JBAValidationService()
    {
        if( GS == null )
        {
            GS = new GlobalSettings(true);
        }
    }

    [WebMethod]
    [SoapDocumentMethod("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("InterfaceVersion", Namespace = "http://www.obrefen.com/webservices/office/validation/1/")]
    public override InterfaceVersion GetInterfaceVersion([XmlElement(Namespace = "http://www.obrefen.com/webservices/office/validation/1/")] GetInterfaceVersionRequest GetInterfaceVersionRequest)
    {
        InterfaceVersion iv = new InterfaceVersion();

        iv.MajorVersion = 1;
        iv.MinorVersion = 1;
        iv.Revision = 1;

        return (iv);
    }

    [WebMethod]
    [SoapDocumentMethod("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("SetupResponse", Namespace = "http://www.obrefen.com/webservices/office/validation/1/")]
    public override SetupResponse Setup([XmlElement(Namespace = "http://www.obrefen.com/webservices/office/validation/1/")] SetupRequest SetupRequest)
    {
        SetupResponse sr = new SetupResponse();

        return (sr);
    }

    [WebMethod]
    [SoapDocumentMethod("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("XrxValidationResponse", Namespace = "http://www.obrefen.com/webservices/office/validation/1/")]
    public override XrxValidationResponse XrxValidation([XmlElement(Namespace = "http://www.obrefen.com/webservices/office/validation/1/")] XrxValidationRequest XrxValidationRequest)
    {
        TraceSwitch tswitch = new TraceSwitch("CwwTraceSwitch", "Controls trace logging levels for all CWW classes");
        StringBuilder traceBuilder = new StringBuilder();
        XrxValidationResponse xrxValidationResponse = new XrxValidationResponse();
        // Starts denied with both fields unvalidated, so any early exit or caught exception still
        // returns a refusal.
        xrxValidationResponse.Authorization = AUTHORIZATION_DENIED;
        xrxValidationResponse.ValidationFieldResponses = new ValidationFieldResponse[2];
        xrxValidationResponse.ValidationFieldResponses[0] = new ValidationFieldResponse();
        xrxValidationResponse.ValidationFieldResponses[0].name = USERID_FIELD_NAME;
        xrxValidationResponse.ValidationFieldResponses[0].validated = false;
        xrxValidationResponse.ValidationFieldResponses[1] = new ValidationFieldResponse();
        xrxValidationResponse.ValidationFieldResponses[1].name = ACCOUNT_FIELD_NAME;
        xrxValidationResponse.ValidationFieldResponses[1].validated = false;

        // Default for protection
        bool UserProtected = false;
        bool ChargecodeProtected = false;
        User user = null;

        try
        {
            string UserID = null;
            string AccountID = null;

            // When a name repeats, the last value wins; unknown names are ignored. A null
            // parameters array throws NullReferenceException, which none of the catches handle.
            foreach(ValidationField field in XrxValidationRequest.parameters)
            {
                if (field.name == USERID_FIELD_NAME)
                {
                    UserID = field.value;
                }
                else if (field.name == ACCOUNT_FIELD_NAME)
                {
                    AccountID = field.value;
                }
            }

            traceBuilder.AppendLine("JBA Validation ");
            traceBuilder.AppendLine(string.Format("UserID: {0}, ", UserID != null ? UserID : "NOT PROVIDED"));
            traceBuilder.AppendLine(string.Format("AccountID: {0}, ", AccountID != null ? AccountID : "NOT PROVIDED"));

            // Null and empty values count the same, and a field that is absent stays unvalidated,
            // so the job is refused.
            UserProtected = !string.IsNullOrEmpty(UserID);
            ChargecodeProtected = !string.IsNullOrEmpty(AccountID);

            // See whether the values match anything on our end.
            // Start with the user ID.
            if (UserProtected)
            {
                // the UserName is set when getting the user.
                UserBusiness ub = new UserBusiness(GS);
                // Validated only when a user is found and its AccountingUserName is non-empty.
                ub.GetByAccountingUserName(UserID, out user);
                xrxValidationResponse.ValidationFieldResponses[0].validated = (user != null && !string.IsNullOrEmpty(user.AccountingUserName));
            }

            // then the chargcodes
            if (ChargecodeProtected)
            {
                // A code that is not found leaves the account field unvalidated.
                CustomerChargebackCode chargecode = CustomerChargebackCodeManager.getInstance().Get(AccountID);
                if (chargecode != null)
                {
                    // if chargecodes are restricted for the user,
                    // then check whether the code is assigned to the user
                    if (UserProtected && user != null)
                    {
                        // Users without chargeback restriction may use any existing code;
                        // restricted users need the code assigned to them.
                        if (user.IsChargebackEntryRestricted == false || chargecode.IsAssignedToCustomer(user))
                        {
                            xrxValidationResponse.ValidationFieldResponses[1].validated = true;
                        }
                    }
                    // if no user protection is desired but the chargcodes are and the codes is
                    // in the database, then return it's ok.
                    else
                    {
                        // Reached only without a user ID, and the request is refused anyway
                        // because the user field stays unvalidated.
                        xrxValidationResponse.ValidationFieldResponses[1].validated = true;
                    }
                }
            }
        }
        catch( ArgumentOutOfRangeException aorEx )
        {
            // Only these exception types are caught and logged; each falls through to the decision
            // below with whatever was validated before the throw.
            ErrorLog.getInstance().logError(aorEx);
        }
        catch( ArgumentException aEx )
        {
            ErrorLog.getInstance().logError(aEx);
        }
        catch( FormatException fEx )
        {
            ErrorLog.getInstance().logError(fEx);
        }
        catch( IndexOutOfRangeException ioorEx )
        {
            ErrorLog.getInstance().logError(ioorEx);
        }
        catch( NotSupportedException nsEx )
        {
            ErrorLog.getInstance().logError(nsEx);
        }
        catch( NotImplementedException niEx )
        {
            ErrorLog.getInstance().logError(niEx);
        }

        // check all the resons we should have to see whether we allow authorization is allowed to not.
        if( xrxValidationResponse.ValidationFieldResponses[0].validated && 
            xrxValidationResponse.ValidationFieldResponses[1].validated )
        {
            // Both must hold: an existing user and a code that the user may use.
            xrxValidationResponse.Authorization = AUTHORIZATION_ALLOWED;
        }
        else
        {
            // From Specification: PJL Error Code 14
            xrxValidationResponse.ErrorDescription = "Error(14)";
        }

        try
        {
            // The request values logged at the start are written out only together with this
            // verbose summary.
            if( tswitch.TraceVerbose )
            {
                traceBuilder.AppendLine(string.Format("Authorized: {0}, ",
                                                      (xrxValidationResponse.Authorization == AUTHORIZATION_ALLOWED)));
                traceBuilder.AppendLine(string.Format("UserID Validated: {0}, ",
                                                      xrxValidationResponse.ValidationFieldResponses[0].validated));
                traceBuilder.AppendLine(string.Format("AccountID Validated: {0}",
                                                      xrxValidationResponse.ValidationFieldResponses[1].validated));

                ErrorLog.getInstance().logInfo(traceBuilder.ToString());
            }
        }
        catch( ArgumentOutOfRangeException aoorEx )
        {
            ErrorLog.getInstance().logInfo(aoorEx.Message);
        }
        catch( ArgumentNullException anEx )
        {
            ErrorLog.getInstance().logInfo(anEx.Message);
        }
        catch( IndexOutOfRangeException ioorEx )
        {
            ErrorLog.getInstance().logInfo(ioorEx.Message);
        }
        catch( FormatException fEx )
        {
            ErrorLog.getInstance().logInfo(fEx.Message);
        }

        return (xrxValidationResponse);
    }
}
