using System.Runtime.CompilerServices;

// The providers fill in the responses, whose setters are internal.
[assembly: InternalsVisibleTo("MimeZo.CertManagement.Provider.VenafiUUM")]
