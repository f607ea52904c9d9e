/* Plain stand-in for Windows' user32 (Mono has none): the window-style calls the programs declare.
   A window's long values are kept per (window, index); Set returns the previous value as user32 does.
   Built by user32.targets with gcc into libuser32.so and mapped by a <dllmap> in the program's config. */
#include <stdint.h>

#define SLOTS 256
static struct { intptr_t hwnd; int index; int value; } slots[SLOTS];

static int find(intptr_t hwnd, int index, int create)
{
    for (int i = 0; i < SLOTS; i++)
        if (slots[i].hwnd == hwnd && slots[i].index == index) return i;
    if (!create) return -1;
    for (int i = 0; i < SLOTS; i++)
        if (slots[i].hwnd == 0) { slots[i].hwnd = hwnd; slots[i].index = index; slots[i].value = 0; return i; }
    return -1;
}

int GetWindowLong(intptr_t hwnd, int index)
{
    int i = find(hwnd, index, 0);
    return i < 0 ? 0 : slots[i].value;
}

int SetWindowLong(intptr_t hwnd, int index, int value)
{
    int i = find(hwnd, index, 1);
    if (i < 0) return 0;
    int old = slots[i].value;
    slots[i].value = value;
    return old;
}

/* The grid filter pop-up (002) asks which window is in front and its class name; this stand-in knows no
   windows, so there is none in front and no class name. */
intptr_t GetForegroundWindow(void)
{
    return 0;
}

int GetClassName(intptr_t hwnd, void *className, int maxCount)
{
    return 0;
}

/* The non-working-days calendar (003) turns a mouse position from client to screen coordinates; this
   stand-in knows no window positions, so the point stays as given (a window at the screen's origin). */
typedef struct { int x; int y; } POINT;

int ClientToScreen(intptr_t hwnd, POINT *point)
{
    return point != 0;
}
