/*
 * Stand-in for the webcam (avicap32.dll capCreateCaptureWindowA / capGetDriverDescriptionA and the user32.dll
 * SendMessageA / SetWindowPos / DestroyWindow calls of CCMUI.Device) and for the other user32 call, FlashWindowEx
 * (CCMUI.FlashWindow), mapped by <dllmap> in CCMUI.exe.config.
 * There is no camera here: one driver is described and its capture window connects and previews nothing (a blank
 * picture). WM_CAP_EDIT_COPY answers 0: Mono's X11 clipboard carries no bitmaps, so no frame can be handed over there.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define WM_CAP_DRIVER_CONNECT 0x40a
#define WM_CAP_DRIVER_DISCONNECT 0x40b
#define WM_CAP_EDIT_COPY 0x41e

typedef struct {
    int32_t width, height, connected;
} capture_window;

#define MAX_WINDOWS 64
static capture_window windows[MAX_WINDOWS + 1];
static int next_window = 1;

static capture_window *window_of(int32_t hwnd)
{
    return hwnd > 0 && hwnd <= MAX_WINDOWS ? &windows[hwnd] : NULL;
}

/* VBByRefStr strings arrive as ANSI buffers of the caller's padded string (cbName / cbVer long): text, then spaces. */
static void put_padded(char *buf, int32_t size, const char *text)
{
    size_t n = strlen(text);
    if (size <= 0)
        return;
    memset(buf, ' ', size);
    memcpy(buf, text, n < (size_t)size ? n : (size_t)size);
}

int32_t capGetDriverDescriptionA(int16_t index, char *name, int32_t cbName, char *ver, int32_t cbVer)
{
    if (index != 0)
        return 0;
    put_padded(name, cbName, "Stand-in camera (blank picture)");
    put_padded(ver, cbVer, "1.0");
    return 1;
}

int32_t capCreateCaptureWindowA(char *title, int32_t style, int32_t x, int32_t y, int32_t width, int32_t height,
                                int32_t parent, int32_t id)
{
    capture_window *w;
    if (next_window > MAX_WINDOWS)
        next_window = 1;
    w = &windows[next_window];
    w->width = width > 0 ? width : 320;
    w->height = height > 0 ? height : 240;
    w->connected = 0;
    return next_window++;
}

int32_t SendMessageA(int32_t hwnd, int32_t msg, int32_t wparam, void *lparam)
{
    capture_window *w = window_of(hwnd);
    if (!w)
        return 0;
    switch (msg) {
    case WM_CAP_DRIVER_CONNECT:
        w->connected = wparam == 0;
        return w->connected;
    case WM_CAP_DRIVER_DISCONNECT:
        w->connected = 0;
        return 1;
    case WM_CAP_EDIT_COPY:
        return 0;
    default:
        return w->connected;
    }
}

int32_t SetWindowPos(int32_t hwnd, int32_t after, int32_t x, int32_t y, int32_t cx, int32_t cy, int32_t flags)
{
    capture_window *w = window_of(hwnd);
    if (!w)
        return 0;
    w->width = cx;
    w->height = cy;
    return 1;
}

int32_t DestroyWindow(int32_t hwnd)
{
    capture_window *w = window_of(hwnd);
    if (!w)
        return 0;
    memset(w, 0, sizeof *w);
    return 1;
}

/* There is no Windows task bar to flash here. Returns that the caption was not active before the call. */
typedef struct {
    uint32_t cbSize;
    void *hwnd;
    uint32_t dwFlags, uCount, dwTimeout;
} FLASHWINFO;

int32_t FlashWindowEx(FLASHWINFO *info)
{
    return 0;
}
