namespace Obrefen.Gardetra.WidgetsServerControls {
/// <summary>
/// Exists so ToolboxBitmap can locate the toolbox icon resources embedded in this assembly.
/// </summary>
internal class IconFinder {
	internal const string RootPath = "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.";
	public IconFinder() {
	}
}
}
