using System.Diagnostics.CodeAnalysis;

namespace Obrefen.CWW
{
    /// <summary>
    /// Abstract base control that adds nothing to CWWBaseControl. Only derived license controls are
    /// created.
    /// </summary>
    public abstract class license : CWWBaseControl
    {
        protected license()
        {
        }

    }
}
