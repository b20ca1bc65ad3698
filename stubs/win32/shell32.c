/* Stand-in for the shell32.dll functions IXLETOR P/Invokes (DALFactory/MMsLibrary.cs), mapped by
   <dllmap> in App.config. The system icons they hand out are missing art here: each is a blank
   (transparent) icon, made through libgdiplus, whose icon handles Mono's Icon.FromHandle takes. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>

static void *gdiplus(void)
{
    static void *gdip;
    if (!gdip)
        gdip = dlopen("libgdiplus.so.0", RTLD_LAZY);
    return gdip;
}

static void *blank_icon(int size)
{
    void *gdip = gdiplus();
    if (!gdip)
        return 0;
    int (*create)(int, int, int, int, void *, void **) = dlsym(gdip, "GdipCreateBitmapFromScan0");
    int (*to_icon)(void *, void **) = dlsym(gdip, "GdipCreateHICONFromBitmap");
    int (*dispose)(void *) = dlsym(gdip, "GdipDisposeImage");
    int (*startup)(uintptr_t *, const void *, void *) = dlsym(gdip, "GdiplusStartup");
    if (!create || !to_icon || !dispose || !startup)
        return 0;
    void *bitmap = 0, *icon = 0;
    int status = create(size, size, 0, 0x26200A /* PixelFormat32bppARGB */, 0, &bitmap);
    if (status == 18) {   /* GdiplusNotInitialized: System.Drawing has not started it yet */
        struct { uint32_t version; void *callback; int no_thread, no_codecs; } input = { 1, 0, 0, 0 };
        uintptr_t token;
        startup(&token, &input, 0);
        status = create(size, size, 0, 0x26200A, 0, &bitmap);
    }
    if (status != 0)
        return 0;
    to_icon(bitmap, &icon);
    dispose(bitmap);
    return icon;
}

/* Index iIcon of the icons in file strx (MMsLibrary asks shell32.dll for its folder icons). */
intptr_t ExtractIcon(void *hInst, const char *strx, int iIcon)
{
    return (intptr_t)blank_icon(32);
}

/* Only what the program's SHFILEINFO holds in full: hIcon, iIcon, dwAttributes. */
typedef struct { void *hIcon; int iIcon; unsigned dwAttributes; } SHFILEINFO_HEAD;

enum { SHGFI_SMALLICON = 0x1, SHGFI_USEFILEATTRIBUTES = 0x10, SHGFI_ICON = 0x100 };

int SHGetFileInfo(const char *path, unsigned attrs, SHFILEINFO_HEAD *info, unsigned cb, unsigned flags)
{
    char upath[4096];
    size_t n = path ? strlen(path) : 0;
    if (!path || n >= sizeof upath || !info)
        return 0;
    for (size_t i = 0; i <= n; i++)
        upath[i] = path[i] == '\\' ? '/' : path[i];
    if (!(flags & SHGFI_USEFILEATTRIBUTES) && access(upath, F_OK) != 0)
        return 0;
    info->iIcon = 0;
    info->dwAttributes = 0;
    info->hIcon = 0;
    if (flags & SHGFI_ICON && !(info->hIcon = blank_icon(flags & SHGFI_SMALLICON ? 16 : 32)))
        return 0;
    return 1;
}

/* user32.dll's DestroyIcon for the icons above: frees the libgdiplus image behind the handle. */
int DestroyIcon(void *hIcon)
{
    void *gdip = gdiplus();
    int (*dispose)(void *) = gdip ? dlsym(gdip, "GdipDisposeImage") : 0;
    return hIcon && dispose && dispose(hIcon) == 0;
}
