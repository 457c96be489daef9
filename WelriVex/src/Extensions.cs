/// <summary>
/// Display helpers for grid values.
/// </summary>
public static class Extensions
{
    /// <summary>
    /// Null or empty shows as "-", so grid cells never render blank.
    /// </summary>
    public static string ReplaceEmpty(this string s)
    {
        if (string.IsNullOrEmpty(s))
            return "-";

        return s;
    }
}
