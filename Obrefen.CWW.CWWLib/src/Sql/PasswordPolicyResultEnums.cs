namespace Obrefen.CWW.CWWLib.Sql
{
    // The stored status of a password policy applied to a device (PasswordPolicyResult.resultStatus) and the
    // response status ID stored beside it, as PasswordPolicyResultDB works them out. 0 is no status yet.

    public enum PasswordPolicyApplyResult
    {
        Success = 1,
        Error = 2,
        Skip = 3,
        DefaultValue = 4,
        PreviousValue = 5
    }

    public enum ApplyTypeResponseStatusIds
    {
        CommunicationFailure = 1,
        SetApplyTypeError = 2,
        SnmpCannotModifyResponse = 3,
        SnmpIncorrectPasswordResponse = 4,
        SnmpInvalidValuesResponse = 5,
        SnmpInDevModeAccessDeniedResponse = 6,
        SnmpAuthenticationCodeUpdateNotFoundResponse = 7,
        SkippedDefaultValue_FactorySet = 8
    }
}
