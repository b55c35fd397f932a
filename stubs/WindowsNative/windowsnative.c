/* Stand-in for the Windows system libraries Gdi32.dll and user32.dll, which the client's windows
 * call through DllImport and which Mono doesn't have. The exe's config maps both names to this
 * library (libwindowsnative.so, built beside the program).
 * CreateRoundRectRgn returns a rectangular region made by libgdiplus, whose region handle is what
 * Mono's Region.FromHrgn takes (and copies); DeleteObject deletes such a region. The title-bar drag
 * calls (ReleaseCapture, SendMessage) and SetForegroundWindow do nothing. */
#include <dlfcn.h>

typedef struct { float X, Y, Width, Height; } RectF;
typedef int (*CreateRegionRect)(const RectF *rect, void **region);
typedef int (*DeleteRegion)(void *region);

static void *Gdiplus(const char *name)
{
    static void *gdiplus;
    if (!gdiplus)
        gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
    if (!gdiplus)
        gdiplus = dlopen("libgdiplus.so", RTLD_LAZY);
    return gdiplus ? dlsym(gdiplus, name) : 0;
}

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
{
    static CreateRegionRect createRegionRect;
    void *region = 0;
    RectF rect = { (float)left, (float)top, (float)(right - left), (float)(bottom - top) };
    if (!createRegionRect)
        createRegionRect = (CreateRegionRect)Gdiplus("GdipCreateRegionRect");
    if (!createRegionRect)
        return 0;
    createRegionRect(&rect, &region);
    return region;
}

int DeleteObject(void *region)
{
    static DeleteRegion deleteRegion;
    if (!deleteRegion)
        deleteRegion = (DeleteRegion)Gdiplus("GdipDeleteRegion");
    return deleteRegion && region && deleteRegion(region) == 0;
}

int ReleaseCapture(void) { return 1; }

int SendMessage(void *hWnd, int msg, int wParam, int lParam) { return 0; }

int SetForegroundWindow(void *hWnd) { return 1; }
