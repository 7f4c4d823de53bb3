/*
 * Stand-in for the Windows shell's icon calls that ExtractIcon and User32 import: Shell32.dll's
 * SHGetFileInfo and User32.dll's DestroyIcon. This machine has no Windows shell, so every file
 * and folder gets a blank icon, 16 px for a small icon and 32 px otherwise. The icon handle is a
 * libgdiplus bitmap, which is what Mono's Icon.FromHandle takes as an HICON. The build compiles
 * this file into libShell32.dll.so and libUser32.dll.so beside the program.
 */
#include <stdint.h>
#include <stddef.h>

typedef struct {
	void *hIcon;
	int iIcon;
	uint32_t dwAttributes;
	char szDisplayName[260];
	char szTypeName[80];
} SHFILEINFO;

#define SHGFI_ICON      0x100
#define SHGFI_SMALLICON 0x001
#define PIXEL_FORMAT_32BPP_ARGB 0x0026200A

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);
extern int GdipDisposeImage(void *image);

void *SHGetFileInfo(const char *path, uint32_t attributes, SHFILEINFO *info, uint32_t size, uint32_t flags)
{
	int pixels = (flags & SHGFI_SMALLICON) ? 16 : 32;
	info->hIcon = NULL;
	info->iIcon = 0;
	info->dwAttributes = 0;
	info->szDisplayName[0] = 0;
	info->szTypeName[0] = 0;
	if (!(flags & SHGFI_ICON))
		return (void *)1;
	if (GdipCreateBitmapFromScan0(pixels, pixels, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &info->hIcon) != 0)
		return NULL;
	return (void *)1;
}

int DestroyIcon(void *icon)
{
	return GdipDisposeImage(icon) == 0;
}
