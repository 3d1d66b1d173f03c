/* Stand-in for user32.dll under Mono on Linux, where it doesn't exist: the six calls FormMain.showDeliveryOrderNew makes
 * to bring the main window to the front before it shows a receipt's order (GetForegroundWindow, GetWindowThreadProcessId,
 * AttachThreadInput, GetFocus, BringWindowToTop, ShowWindow), and the two with which some dialogs' caption handlers
 * start a drag (ReleaseCapture, SendMessage). Every window handle is one of this process's; the window last brought to
 * the top or shown is the foreground window and has the focus. No window is moved: under X11 the form itself is shown
 * by Mono, and no message starts a move here.
 * Built as libuser32.so next to the program, where Mono finds it for DllImport("user32.dll"). */
#define _GNU_SOURCE
#include <unistd.h>
#include <sys/syscall.h>

static void *foreground_window;

void *GetForegroundWindow(void)
{
    return foreground_window;
}

/* the id of the thread that created the window: here the calling (UI) thread; 0 for no window */
void *GetWindowThreadProcessId(void *hwnd, unsigned int *process_id)
{
    if (!hwnd)
        return 0;
    if (process_id)
        *process_id = (unsigned int)getpid();
    return (void *)(long)syscall(SYS_gettid);
}

/* fails, as on Windows, for a missing thread or a thread attached to itself */
void *AttachThreadInput(void *id_attach, void *id_attach_to, int attach)
{
    (void)attach;
    return (void *)(long)(id_attach && id_attach_to && id_attach != id_attach_to);
}

void *GetFocus(void)
{
    return foreground_window;
}

int BringWindowToTop(void *hwnd)
{
    if (!hwnd)
        return 0;
    foreground_window = hwnd;
    return 1;
}

/* nonzero when the window was visible before: the foreground window is */
int ShowWindow(void *hwnd, int cmd_show)
{
    int was_foreground = hwnd && hwnd == foreground_window;
    if (hwnd && cmd_show != 0)   /* SW_HIDE */
        foreground_window = hwnd;
    return was_foreground;
}

/* succeeds, as on Windows when the mouse is captured or not */
int ReleaseCapture(void)
{
    return 1;
}

/* WM_NCLBUTTONDOWN with HT_CAPTION would start Windows' move loop; here no message moves a window: 0, as a window
 * procedure answers a message it handled */
int SendMessage(void *hwnd, int msg, int w_param, int l_param)
{
    (void)hwnd; (void)msg; (void)w_param; (void)l_param;
    return 0;
}
