/// <summary>
/// Exists so ToolboxBitmap can locate the toolbox icon resources embedded in this assembly.
/// </summary>
internal class IconFinder {
	public IconFinder() {
	}
}
