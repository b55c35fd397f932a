/* Stand-in for the Windows system libraries Gdi32.dll and user32.dll, which the client's windows
 * call through DllImport and which Mono doesn't have. The exe's config maps both names to this
 * library (libwindowsnative.so, built beside the program).
 * CreateRoundRectRgn returns a rectangular region made by libgdiplus, whose region handle is what
 * Mono's Region.FromHrgn takes; the title-bar drag calls (ReleaseCapture, SendMessage) and
 * SetForegroundWindow do nothing. */
#include <dlfcn.h>

typedef struct { float X, Y, Width, Height; } RectF;
typedef int (*CreateRegionRect)(const RectF *rect, void **region);

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
{
    static CreateRegionRect createRegionRect;
    void *region = 0;
    RectF rect = { (float)left, (float)top, (float)(right - left), (float)(bottom - top) };
    if (!createRegionRect)
    {
        void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
        if (!gdiplus)
            gdiplus = dlopen("libgdiplus.so", RTLD_LAZY);
        if (!gdiplus)
            return 0;
        createRegionRect = (CreateRegionRect)dlsym(gdiplus, "GdipCreateRegionRect");
    }
    createRegionRect(&rect, &region);
    return region;
}

int ReleaseCapture(void) { return 1; }

int SendMessage(void *hWnd, int msg, int wParam, int lParam) { return 0; }

int SetForegroundWindow(void *hWnd) { return 1; }
