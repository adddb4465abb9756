/*
 * Stand-in for the Windows CE device's coredll.dll: not the device, only the calls that
 * ViewSettings makes, plus GetWindowRect so that a caller can read the taskbar's place back.
 * The device has one top-level window, the taskbar of class HHTaskBar, on a 240x320 screen.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define SPI_GETPLATFORMTYPE 0x0101

typedef struct { int32_t left, top, right, bottom; } RECT;

/* The taskbar's rectangle; its address is the taskbar's window handle. */
static RECT taskbar = { 0, 294, 240, 320 };

/* Writes the platform type named by PLATFORM_TYPE into pvParam as UTF-16 (ASCII text). */
int SystemParametersInfoW(unsigned uiAction, unsigned uiParam, uint16_t *pvParam, unsigned fWinIni)
{
    const char *type = getenv("PLATFORM_TYPE");
    size_t i, length;
    if (uiAction != SPI_GETPLATFORMTYPE || type == NULL)
        return 0;
    length = strlen(type);
    if ((length + 1) * sizeof(uint16_t) > uiParam)
        return 0;
    for (i = 0; i <= length; i++)
        pvParam[i] = (unsigned char)type[i];
    return 1;
}

/* Strings arrive as UTF-8, since the import sets no CharSet; the class name is matched without case. */
void *FindWindowW(const char *lpClass, const char *lpWindow)
{
    return lpClass != NULL && strcasecmp(lpClass, "HHTaskBar") == 0 ? &taskbar : NULL;
}

int MoveWindow(void *hwnd, int x, int y, int w, int h, int repaint)
{
    if (hwnd != &taskbar)
        return 0;
    taskbar = (RECT){ x, y, x + w, y + h };
    fprintf(stderr, "coredll stand-in: HHTaskBar moved to (%d,%d)-(%d,%d)\n", x, y, x + w, y + h);
    return 1;
}

int GetWindowRect(void *hwnd, RECT *rect)
{
    if (hwnd != &taskbar)
        return 0;
    *rect = taskbar;
    return 1;
}
