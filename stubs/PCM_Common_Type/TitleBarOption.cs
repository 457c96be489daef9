// Stand-in for the print client's PCM_Common_Type COM type library: the title bar option the
// agent reads from its registry settings, with the values the server side stores for it.
namespace PCM_Common_Type
{
    public enum TitleBarOption
    {
        ShowDefaultTitleBar = -1,
        HideTitleBar = 0,
        ShowCustomTitleBar = 1
    }
}
