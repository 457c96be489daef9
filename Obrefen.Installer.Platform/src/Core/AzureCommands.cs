/*
 * Holds the AzureRM PowerShell command templates that AzureDatabase fills with string.Format and
 * sends to a powershell process. Most placeholders sit inside double quotes in the template, so
 * callers escape their values for a double-quoted PowerShell string before formatting. Credentials
 * are built inline as a PSCredential from a user name and a password passed through
 * ConvertTo-SecureString.
 */
namespace Obrefen.Installer.Platform.Core
{
    public class AzureCommands
    {
        /// <summary>
        /// Placeholders: {0} user name, {1} password.
        /// </summary>
        public static string LoginNoTenantid = @"Login-AzureRmAccount  -Credential $(New-Object -TypeName System.Management.Automation.PSCredential -ArgumentList ""{0}"", $(ConvertTo-SecureString -String ""{1}"" -AsPlainText -Force))";
        /// <summary>
        /// Placeholders: {0} tenant id, {1} user name, {2} password.
        /// </summary>
        public static string LoginWithTenantId = @"Login-AzureRmAccount -TenantId ""{0}"" -Credential $(New-Object -TypeName System.Management.Automation.PSCredential -ArgumentList ""{1}"", $(ConvertTo-SecureString -String ""{2}"" -AsPlainText -Force))";
        /// <summary>
        /// Placeholders: {0} subscription, {1} user name, {2} password. signIn uses this template.
        /// </summary>
        public static string LoginWithSubscription = @"Login-AzureRmAccount -Subscription ""{0}"" -Credential $(New-Object -TypeName System.Management.Automation.PSCredential -ArgumentList ""{1}"", $(ConvertTo-SecureString -String ""{2}"" -AsPlainText -Force))";
        /// <summary>
        /// Placeholders: {0} resource group, {1} server, {2} location, {3} admin login, {4} admin
        /// password. It has the same text as NewSqlServerService, which is the one createServer
        /// uses.
        /// </summary>
        public static string NewSqlService = @"New-AzureRmSqlServer -ResourceGroupName ""{0}"" -ServerName ""{1}"" -Location ""{2}"" -SqlAdministratorCredentials $(New-Object -TypeName System.Management.Automation.PSCredential -ArgumentList ""{3}"", $(ConvertTo-SecureString -String ""{4}"" -AsPlainText -Force))";        
        // Resource Group Names
        public static string NewResourceGroup = @"New-AzureRmResourceGroup -Name ""{0}"" -Location ""{1}""";
        //SqlService Server Name
        public static string NewSqlServerService = @"New-AzureRmSqlServer -ResourceGroupName ""{0}"" -ServerName ""{1}"" -Location ""{2}"" -SqlAdministratorCredentials $(New-Object -TypeName System.Management.Automation.PSCredential -ArgumentList ""{3}"", $(ConvertTo-SecureString -String ""{4}"" -AsPlainText -Force))";
        //Firewall
        public static string FirewallRule = @"New-AzureRmSqlServerFirewallRule -ResourceGroupName ""{0}"" -ServerName ""{1}"" -FirewallRuleName ""{2}"" -StartIpAddress ""{3}"" -EndIpAddress ""{4}""";
        /// <summary>
        /// Placeholder {3} is the service objective name. Create passes "S0" here without escaping
        /// it.
        /// </summary>
        public static string NewSqlDatabase = @"New-AzureRmSqlDatabase  -ResourceGroupName ""{0}"" -ServerName ""{1}"" -DatabaseName ""{2}"" -RequestedServiceObjectiveName ""{3}""";
        //Getters
        public static string AzureSubs = @"Get-AzureRmSubscription";
        /// <summary>
        /// The server name comes first and the resource group second, the reverse of the order in
        /// SQLServer below.
        /// </summary>
        public static string SQLDatabases = @"Get-AzureRmSqlDatabase -Servername ""{0}"" -ResourceGroupName ""{1}""";
        public static string SQLServer = @"Get-AzureRmSqlServer -ResourceGroupName ""{0}""";
        public static string SQLServers = @"Get-AzureRmSqlServer";
        public static string ResourceGroups = "Get-AzureRmResourceGroup";
        /// <summary>
        /// Output is parsed by GetLocationByResourceGroup, which reads its Location entry.
        /// </summary>
        public static string GetResourceGroup = @"get-azurermresourcegroup -Name ""{0}""";

        public static string SetExecutionPolicy = @"Set-ExecutionPolicy RemoteSigned -Force";

        /// <summary>
        /// {0} is the width and {1} the height of the console buffer. ExecutePowerShellCommand
        /// writes this line before every command, using 600 and 3000.
        /// </summary>
        public static string setBufferSize = @"$host.UI.RawUI.BufferSize = New-Object System.Management.Automation.Host.Size(""{0}"",""{1}"")";
    }
}
