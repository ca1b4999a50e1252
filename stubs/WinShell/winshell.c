/*
 * Stand-in for the parts of the Windows shell (shell32) and window manager (user32) that
 * WinLaunch imports and this machine lacks. Mono maps the program's DllImports of user32.dll and
 * shell32.dll here by the <dllmap> entries that WinShell.targets puts in WinLaunch.exe.config.
 *
 * - RegisterWindowMessageW: one number from 0xC000 up per name, the same name the same number.
 * - SHAppBarMessage: ABM_NEW, ABM_REMOVE, ABM_QUERYPOS and ABM_SETPOS. The registered bars are
 *   kept; as there is no shell desktop to reserve, the asked rectangle is left as it is.
 * - PickIconDlg, the shell's icon picker (ordinal 62): answers like a user who accepts the icon
 *   it was opened on: TRUE, the file name and the icon index it was given.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

/* RegisterWindowMessageW; Mono passes the name as UTF-16 (CharSet.Unicode). */

static uint16_t **message_names;
static unsigned message_count;

static size_t wide_length(const uint16_t *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    return n;
}

unsigned RegisterWindowMessageW(const uint16_t *name)
{
    size_t size;
    uint16_t **grown;
    unsigned i;

    if (name == NULL || name[0] == 0)
        return 0;
    size = (wide_length(name) + 1) * sizeof(uint16_t);
    for (i = 0; i < message_count; i++)
        if (memcmp(message_names[i], name, size) == 0)
            return 0xC000 + i;
    if (message_count == 0x4000)
        return 0;
    grown = realloc(message_names, (message_count + 1) * sizeof(*grown));
    if (grown == NULL)
        return 0;
    message_names = grown;
    message_names[message_count] = malloc(size);
    if (message_names[message_count] == NULL)
        return 0;
    memcpy(message_names[message_count], name, size);
    return 0xC000 + message_count++;
}

/* SHAppBarMessage */

#define ABM_NEW 0x00
#define ABM_REMOVE 0x01
#define ABM_QUERYPOS 0x02
#define ABM_SETPOS 0x03

typedef struct
{
    int32_t left, top, right, bottom;
} RECT;

typedef struct
{
    uint32_t cbSize;
    void *hWnd;
    uint32_t uCallbackMessage;
    uint32_t uEdge;
    RECT rc;
    intptr_t lParam;
} APPBARDATA;

typedef struct
{
    void *hWnd;
    uint32_t uCallbackMessage;
    uint32_t uEdge;
    RECT rc;
} APPBAR;

static APPBAR *bars;
static unsigned bar_count;

static APPBAR *find_bar(void *hwnd)
{
    unsigned i;
    for (i = 0; i < bar_count; i++)
        if (bars[i].hWnd == hwnd)
            return &bars[i];
    return NULL;
}

uintptr_t SHAppBarMessage(uint32_t message, APPBARDATA *data)
{
    APPBAR *bar = find_bar(data->hWnd);
    APPBAR *grown;

    switch (message)
    {
    case ABM_NEW:
        /* As the shell does, a window already registered is refused. */
        if (bar != NULL)
            return 0;
        grown = realloc(bars, (bar_count + 1) * sizeof(*grown));
        if (grown == NULL)
            return 0;
        bars = grown;
        memset(&bars[bar_count], 0, sizeof(*bars));
        bars[bar_count].hWnd = data->hWnd;
        bars[bar_count].uCallbackMessage = data->uCallbackMessage;
        bar_count++;
        return 1;
    case ABM_REMOVE:
        if (bar == NULL)
            return 0;
        *bar = bars[--bar_count];
        return 1;
    case ABM_QUERYPOS:
        /* No other bar or taskbar holds a part of the screen: the asked place is free. */
        return bar != NULL;
    case ABM_SETPOS:
        if (bar == NULL)
            return 0;
        bar->uEdge = data->uEdge;
        bar->rc = data->rc;
        return 1;
    }
    return 0;
}

/* PickIconDlg (shell32 ordinal 62); the file name comes as Mono's ANSI string, UTF-8. */

int PickIconDlg(void *owner, char *file_name, int file_name_max, int *icon_index)
{
    (void)owner;
    (void)file_name;
    (void)file_name_max;
    (void)icon_index;
    return 1;
}
