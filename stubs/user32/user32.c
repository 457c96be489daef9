/* Stand-in for the few Windows user32 window-manager calls the installer's forms and the cloud
 * client's sign-in form make that Mono's WinForms does not carry (system menu, foreground window,
 * show state, scroll range, messages sent to a window).
 * There is no Windows window manager here: the stand-in keeps its own small table of each
 * window's system-menu item states, foreground window and show command, and answers from it. */
#include <stdint.h>
#include <string.h>

#define MAX_ITEMS 64
typedef struct { intptr_t menu; unsigned int item; unsigned int state; } MenuItemState;
static MenuItemState items[MAX_ITEMS];
static int item_count = 0;
static intptr_t foreground = 0;

/* The system menu of a window is identified here by the window itself. */
intptr_t GetSystemMenu(intptr_t hWnd, int bRevert)
{
    if (bRevert) {
        for (int i = 0; i < item_count; i++)
            if (items[i].menu == hWnd) items[i].state = 0;
        return 0;
    }
    return hWnd;
}

/* Returns the item's previous state (0 = enabled, 1 = grayed, 2 = disabled), or -1 for no menu. */
int EnableMenuItem(intptr_t hMenu, unsigned int uIDEnableItem, unsigned int uEnable)
{
    if (hMenu == 0) return -1;
    for (int i = 0; i < item_count; i++) {
        if (items[i].menu == hMenu && items[i].item == uIDEnableItem) {
            int previous = (int)items[i].state;
            items[i].state = uEnable & 3;
            return previous;
        }
    }
    if (item_count < MAX_ITEMS) {
        items[item_count].menu = hMenu;
        items[item_count].item = uIDEnableItem;
        items[item_count].state = uEnable & 3;
        item_count++;
    }
    return 0;
}

intptr_t GetForegroundWindow(void) { return foreground; }

int SetForegroundWindow(intptr_t hWnd)
{
    if (hWnd == 0) return 0;
    foreground = hWnd;
    return 1;
}

/* Returns nonzero when the window was previously shown, as ShowWindow does. */
#define MAX_WINDOWS 64
static intptr_t shown[MAX_WINDOWS];
static unsigned int shown_cmd[MAX_WINDOWS];
static int shown_count = 0;
int ShowWindow(intptr_t hWnd, unsigned int nCmdShow)
{
    for (int i = 0; i < shown_count; i++) {
        if (shown[i] == hWnd) {
            int was = shown_cmd[i] != 0;
            shown_cmd[i] = nCmdShow;
            return was;
        }
    }
    if (shown_count < MAX_WINDOWS) { shown[shown_count] = hWnd; shown_cmd[shown_count] = nCmdShow; shown_count++; }
    return 0;
}

/* No native scroll bars here: every range is empty. */
int GetScrollRange(intptr_t hWnd, int nBar, int *lpMinPos, int *lpMaxPos)
{
    if (lpMinPos) *lpMinPos = 0;
    if (lpMaxPos) *lpMaxPos = 0;
    return hWnd != 0;
}

/* No native window procedures here: messages sent to a window are not handled (0), as with
 * Mono's own user32 support. */
intptr_t SendMessage(intptr_t hWnd, int wMsg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)wMsg; (void)wParam; (void)lParam;
    return 0;
}
