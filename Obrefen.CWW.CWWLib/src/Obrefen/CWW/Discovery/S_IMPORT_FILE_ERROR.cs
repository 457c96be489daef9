// S_IMPORT_FILE_ERROR: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
namespace Obrefen.CWW.Discovery
{
    /// <summary>A line of an imported discovery settings file that was refused, and why.</summary>
    public struct S_IMPORT_FILE_ERROR
    {
        public int LineNumber;
        public E_IMPORT_DISC_SETTINGS_ERROR Error;
    }
}
