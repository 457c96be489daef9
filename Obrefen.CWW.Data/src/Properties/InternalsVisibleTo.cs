// The services layer decrypts with this assembly's Crypt.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Obrefen.CWW.DiscoveryDb.Services")]
