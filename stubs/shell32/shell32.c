/* Stand-in for shell32's SHGetFileInfo as src/Class/SystemIconsImageList.cs calls it (SHGFI_ICON,
 * small or large), absent under Mono. There is no shell here to give file-type icons, so it hands
 * back a blank (transparent) icon of the asked size, 16x16 for SHGFI_SMALLICON, else 32x32, as a
 * libgdiplus icon handle, which Mono's Icon.FromHandle takes. Built with gcc into libshell32.so by
 * stubs/Management/IxlaZo.Management.csproj; the dllmap in src/app.config sends
 * [DllImport("shell32.dll")] here. */
#include <stdint.h>

#define SHGFI_SMALLICON 0x1
#define PixelFormat32bppARGB 0x26200A
#define GdiplusNotInitialized 18

/* SHFILEINFO as the C# struct is marshalled under Mono (CharSet.Auto is Ansi there). */
typedef struct {
    void *hIcon;
    intptr_t iIcon;
    uint32_t dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

/* From libgdiplus; started here when Mono's System.Drawing has not started it yet. */
typedef struct {
    uint32_t GdiplusVersion;
    void *DebugEventCallback;
    int SuppressBackgroundThread, SuppressExternalCodecs;
} GdiplusStartupInput;
int GdiplusStartup(uintptr_t *token, const GdiplusStartupInput *input, void *output[2]);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, uint8_t *scan0,
                              void **bitmap);
int GdipCreateHICONFromBitmap(void *bitmap, void **hicon);
int GdipDisposeImage(void *image);

static uint8_t blank[32 * 32 * 4];

void *SHGetFileInfo(const char *pszPath, uint32_t dwFileAttributes, SHFILEINFO *psfi,
                    uint32_t cbSizeFileInfo, uint32_t uFlags)
{
    int size = (uFlags & SHGFI_SMALLICON) ? 16 : 32;
    void *bitmap = 0, *output[2];
    uintptr_t token;
    GdiplusStartupInput input = { 1, 0, 0, 0 };
    int status = GdipCreateBitmapFromScan0(size, size, size * 4, PixelFormat32bppARGB, blank, &bitmap);
    if (status == GdiplusNotInitialized && GdiplusStartup(&token, &input, output) == 0)
        status = GdipCreateBitmapFromScan0(size, size, size * 4, PixelFormat32bppARGB, blank, &bitmap);
    psfi->hIcon = 0;
    psfi->iIcon = 0;
    if (status != 0)
        return 0;
    GdipCreateHICONFromBitmap(bitmap, &psfi->hIcon);
    GdipDisposeImage(bitmap);
    return psfi->hIcon ? (void *)1 : 0;
}
