using System.Globalization;
using System.Drawing;
using Obrefen.Installer.Platform.Core.StringResolver;

namespace Obrefen.Installer.Platform.Core.UI
{
    /// <summary>
    /// The UIInterface is the interface implemented by all concrete Obrefen installers
    /// It is designed to be used by the main installer to ensure any instance
    /// of Obrefen is the same as any other regardless of GUI.
    /// </summary>
    public interface IUIInterface
    {
        /// <summary>
        /// The UIManager is used by the UI to build the UI. Since the UIInterface
        /// is the owner of the UIManager, it will pass calls on to the UIManager.
        /// </summary>
        UIManager UIManager { get; set; }

        /// <summary>
        /// Defines the mode to be used by this application. Every class implementing
        /// UIInterface must define when to use what mode.
        /// </summary>
        UIMode UIMode { get; set; }

        /// <summary>
        /// The color scheme to use during the installation.
        /// </summary>
        UIColorStyle UIColorStyle { get; set; }

        /// <summary>
        /// Defines the current locale being used by the installer.
        /// </summary>
        CultureInfo UICultureInfo { get; set; }

        /// <summary>
        /// The string resolver used by the UI.
        /// </summary>
        IStringResolver StringResolver { get; set; }
    }

    /// <summary>
    /// Used to specify a specific uniform color in the installer.
    /// </summary>
    public enum UIColorStyle
    {
        /// <summary>
        /// Default and XSUStyle both stand for the current style; only XSUStyle is marked as the
        /// style in place.
        /// </summary>
        Default,    // XSUStyle
        Blue,       // To be designed
        Green,      // To be designed
        Violet,     // To be designed
        Orange,     // To be designed
        Charcoal,   // To be designed
        XSUStyle,    // The basic style currently in place.
        _undefined = -1,    // not set: inherit from the UIManager
        NotSet = _undefined
    }

    /// <summary>
    /// This struct is set up such that each member will correspond to one area
    /// of the UI, and only one location. This makes it more fit to
    /// bind into the UI 
    /// </summary>
    public struct UIColorStyleInfo
    {
        /// <summary>
        /// Each field binds to exactly one area of the UI, so adding an area means adding a field
        /// rather than reusing one.
        /// </summary>
        public Color DarkGradientColor;
        public Color LightGradientColor;
        public Color IndicatorColor;
        /// <summary>
        /// LogoBitmap is a reference type inside a struct, so copies of this struct share the same
        /// bitmap.
        /// </summary>
        public Bitmap LogoBitmap;
    }
    
    
    public enum UIMode
    {
        /// <summary>
        /// Default is 0, so an unset UIMode field or a zero read from storage means Default rather
        /// than Full.
        /// </summary>
        Default = 0,
        Full = 1,
        Reduced = 2,
        /// <summary>
        /// The explicit values fix each mode's number, so reordering or inserting members must keep
        /// them.
        /// </summary>
        Basic = 3,
        Silent = 4,
        _undefined = -1,    // not set: inherit from the UIManager
        NotSet = _undefined
    }
}
