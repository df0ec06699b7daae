/*
 * Stand-in for the native code the program reaches by P/Invoke, which Linux lacks:
 *  - the Windows API of gdi32, user32, kernel32, shell32 and winmm that the Win32 class and
 *    ShellFile declare;
 *  - the native exports of QuareTor.dll: the IJL JPEG codec calls (ijlInit, ijlRead, ijlWrite,
 *    ijlFree), its GDI calls, the I2E auto fix engine, the red-eye region list and the allocator
 *    and string helpers.
 * Mono maps those DLL names to this library by the <dllmap> entries of App.config beside it;
 * native.targets builds it with gcc into the output directory.
 *
 * Bitmaps, DCs and brushes live in a table, and their handles are small numbers (the program
 * narrows handles to int). A DIB's pixels are real memory that the caller reads and writes. JPEG
 * goes through libjpeg. What is drawn to a window, or shown, goes to managed callbacks that
 * NativeStandIn.Gdi registers, which do it through System.Drawing and Windows Forms; a printer's
 * settings are shown by the callback NativeStandIn.Printers registers. Sound, other shell and
 * system calls are plain.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <math.h>
#include <mntent.h>
#include <pthread.h>
#include <setjmp.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>
#include <jpeglib.h>

#define EXPORT __attribute__((visibility("default")))

typedef intptr_t HANDLE;
typedef int BOOL;

static __thread uint32_t last_error;

/* ---------------------------------------------------------------------------------------------
 * GDI objects
 * ------------------------------------------------------------------------------------------- */

enum { OBJ_ANY = -1, OBJ_FREE, OBJ_BITMAP, OBJ_DC, OBJ_BRUSH };
enum { DC_MEMORY, DC_WINDOW, DC_SCREEN };

typedef struct {
	int type;
	/* bitmap */
	int width, height, bpp, stride, topdown, stock;
	unsigned char *bits;
	HANDLE dc;		/* the DC the bitmap is selected into, 0 when none */
	/* DC */
	int kind;
	HANDLE hwnd, bitmap;
	/* brush */
	uint32_t color;		/* COLORREF, 0x00BBGGRR */
} GdiObject;

static GdiObject *table;
static int table_size;
static HANDLE stock_bitmap;
static pthread_mutex_t table_lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;

typedef int (*paint_fn)(HANDLE hwnd, int x, int y, int width, int height, HANDLE hbitmap, int sx, int sy);
typedef int (*show_fn)(HANDLE hwnd, int command);
static paint_fn window_paint;
static show_fn window_show;

/* handles are table index + 1, so 0 stays the null handle */
static HANDLE new_object(int type)
{
	int i;
	for (i = 0; i < table_size; i++)
		if (table[i].type == OBJ_FREE)
			break;
	if (i == table_size) {
		int size = table_size ? table_size * 2 : 64;
		GdiObject *grown = realloc(table, size * sizeof(GdiObject));
		if (!grown)
			return 0;
		memset(grown + table_size, 0, (size - table_size) * sizeof(GdiObject));
		table = grown;
		table_size = size;
	}
	memset(&table[i], 0, sizeof(GdiObject));
	table[i].type = type;
	return i + 1;
}

static GdiObject *get_object(HANDLE h, int type)
{
	if (h < 1 || h > table_size || table[h - 1].type == OBJ_FREE)
		return NULL;
	if (type != OBJ_ANY && table[h - 1].type != type)
		return NULL;
	return &table[h - 1];
}

static int stride_of(int width, int bpp)
{
	return ((width * bpp + 31) / 32) * 4;
}

static HANDLE new_bitmap(int width, int height, int bpp, int topdown)
{
	HANDLE h;
	GdiObject *b;
	unsigned char *bits = calloc((size_t)stride_of(width, bpp) * height, 1);
	if (!bits)
		return 0;
	h = new_object(OBJ_BITMAP);
	if (!h) {
		free(bits);
		return 0;
	}
	b = &table[h - 1];
	b->width = width;
	b->height = height;
	b->bpp = bpp;
	b->stride = stride_of(width, bpp);
	b->topdown = topdown;
	b->bits = bits;
	if (bpp == 32) {
		size_t i, count = (size_t)width * height;
		for (i = 0; i < count; i++)
			bits[i * 4 + 3] = 0xff;
	}
	return h;
}

/* a new memory DC holds a 1x1 stock bitmap, as on Windows */
static HANDLE get_stock_bitmap(void)
{
	if (!stock_bitmap) {
		stock_bitmap = new_bitmap(1, 1, 32, 1);
		if (stock_bitmap)
			table[stock_bitmap - 1].stock = 1;
	}
	return stock_bitmap;
}

static unsigned char *row_of(GdiObject *b, int y)
{
	return b->bits + (size_t)(b->topdown ? y : b->height - 1 - y) * b->stride;
}

static HANDLE new_dc(int kind, HANDLE hwnd)
{
	HANDLE stock = kind == DC_MEMORY ? get_stock_bitmap() : 0;
	HANDLE h = new_object(OBJ_DC);
	if (!h)
		return 0;
	table[h - 1].kind = kind;
	table[h - 1].hwnd = hwnd;
	table[h - 1].bitmap = stock;
	return h;
}

static void release_dc(HANDLE hdc)
{
	GdiObject *dc = get_object(hdc, OBJ_DC);
	GdiObject *b;
	if (!dc)
		return;
	b = get_object(dc->bitmap, OBJ_BITMAP);
	if (b && b->dc == hdc)
		b->dc = 0;
	dc->type = OBJ_FREE;
}

EXPORT HANDLE GetDC(HANDLE hwnd)
{
	HANDLE h;
	pthread_mutex_lock(&table_lock);
	h = new_dc(hwnd ? DC_WINDOW : DC_SCREEN, hwnd);
	pthread_mutex_unlock(&table_lock);
	return h;
}

EXPORT int ReleaseDC(HANDLE hwnd, HANDLE hdc)
{
	int done;
	(void)hwnd;
	pthread_mutex_lock(&table_lock);
	done = get_object(hdc, OBJ_DC) != NULL;
	release_dc(hdc);
	pthread_mutex_unlock(&table_lock);
	return done;
}

EXPORT HANDLE CreateCompatibleDC(HANDLE hdc)
{
	HANDLE h;
	(void)hdc;
	pthread_mutex_lock(&table_lock);
	h = new_dc(DC_MEMORY, 0);
	pthread_mutex_unlock(&table_lock);
	return h;
}

EXPORT BOOL DeleteDC(HANDLE hdc)
{
	return ReleaseDC(0, hdc);
}

/*
 * Compatible bitmaps are 32-bit, top-down and black. The fourth byte of a 32-bit pixel is kept at
 * 255 here, since System.Drawing draws it as the pixel's alpha.
 */
EXPORT HANDLE CreateCompatibleBitmap(HANDLE hdc, int width, int height)
{
	HANDLE h;
	(void)hdc;
	if (width <= 0 || height <= 0)
		return 0;
	pthread_mutex_lock(&table_lock);
	h = new_bitmap(width, height, 32, 1);
	pthread_mutex_unlock(&table_lock);
	return h;
}

typedef struct {
	uint32_t biSize;
	int32_t biWidth;
	int32_t biHeight;
	uint16_t biPlanes;
	uint16_t biBitCount;
	uint32_t biCompression;
	uint32_t biSizeImage;
	int32_t biXPelsPerMeter;
	int32_t biYPelsPerMeter;
	uint32_t biClrUsed;
	uint32_t biClrImportant;
} BITMAPINFOHEADER;

#define BI_RGB 0

/* 24 and 32-bit uncompressed DIBs; a negative height makes a top-down DIB */
EXPORT HANDLE CreateDIBSection(HANDLE hdc, const BITMAPINFOHEADER *bmi, uint32_t usage, void **bits, void *section, uint32_t offset)
{
	HANDLE h;
	(void)hdc; (void)usage; (void)section; (void)offset;
	if (!bmi || bmi->biWidth <= 0 || bmi->biHeight == 0 || bmi->biCompression != BI_RGB ||
	    (bmi->biBitCount != 24 && bmi->biBitCount != 32)) {
		last_error = 87;	/* ERROR_INVALID_PARAMETER */
		return 0;
	}
	pthread_mutex_lock(&table_lock);
	h = new_bitmap(bmi->biWidth, abs(bmi->biHeight), bmi->biBitCount, bmi->biHeight < 0);
	if (h && bits)
		*bits = table[h - 1].bits;
	pthread_mutex_unlock(&table_lock);
	if (!h)
		last_error = 8;		/* ERROR_NOT_ENOUGH_MEMORY */
	return h;
}

/* copies one row of pixels between 24 and 32-bit layouts (B, G, R order in both) */
static void convert_row(unsigned char *dst, int dst_bpp, const unsigned char *src, int src_bpp, int count)
{
	int i, ds = dst_bpp / 8, ss = src_bpp / 8;
	if (ds == ss) {
		memmove(dst, src, (size_t)count * ds);
		return;
	}
	for (i = 0; i < count; i++, dst += ds, src += ss) {
		dst[0] = src[0];
		dst[1] = src[1];
		dst[2] = src[2];
		if (ds == 4)
			dst[3] = 0xff;
	}
}

/*
 * Without bits, fills the header with the bitmap's size and depth. With bits, copies scan lines
 * start .. start + lines into them in the layout the header asks for (24 or 32 bits, a negative
 * height for top-down) and returns the number of lines copied.
 */
EXPORT int GetDIBits(HANDLE hdc, HANDLE hbmp, uint32_t start, uint32_t lines, void *bits, BITMAPINFOHEADER *bmi, uint32_t usage)
{
	GdiObject *b;
	int copied = 0;
	(void)hdc; (void)usage;
	pthread_mutex_lock(&table_lock);
	b = get_object(hbmp, OBJ_BITMAP);
	if (!b || !bmi) {
		pthread_mutex_unlock(&table_lock);
		last_error = 87;
		return 0;
	}
	if (!bits) {
		bmi->biWidth = b->width;
		bmi->biHeight = b->height;
		bmi->biPlanes = 1;
		bmi->biBitCount = b->bpp;
		bmi->biCompression = BI_RGB;
		bmi->biSizeImage = (uint32_t)b->stride * b->height;
		pthread_mutex_unlock(&table_lock);
		return 1;
	}
	if (bmi->biBitCount == 24 || bmi->biBitCount == 32) {
		int dst_stride = stride_of(b->width, bmi->biBitCount);
		int topdown = bmi->biHeight < 0;
		uint32_t i;
		for (i = 0; i < lines && start + i < (uint32_t)b->height; i++) {
			int scan = start + i;
			int y = topdown ? scan : b->height - 1 - scan;
			convert_row((unsigned char *)bits + (size_t)i * dst_stride, bmi->biBitCount, row_of(b, y), b->bpp, b->width);
			copied++;
		}
	}
	pthread_mutex_unlock(&table_lock);
	return copied;
}

/* selects a bitmap into a memory DC and returns the one it held (brushes go to FillRect instead) */
EXPORT HANDLE SelectObject(HANDLE hdc, HANDLE obj)
{
	GdiObject *dc, *b, *old;
	HANDLE previous = 0;
	pthread_mutex_lock(&table_lock);
	dc = get_object(hdc, OBJ_DC);
	b = get_object(obj, OBJ_BITMAP);
	if (dc && b) {
		previous = dc->bitmap;
		old = get_object(previous, OBJ_BITMAP);
		if (old && old->dc == hdc)
			old->dc = 0;
		dc->bitmap = obj;
		if (!b->stock)
			b->dc = hdc;
	}
	pthread_mutex_unlock(&table_lock);
	return previous;
}

/* a bitmap still selected into a DC is not deleted, as on Windows */
EXPORT BOOL DeleteObject(HANDLE obj)
{
	GdiObject *o;
	BOOL done = 0;
	pthread_mutex_lock(&table_lock);
	o = get_object(obj, OBJ_ANY);
	if (o && o->type == OBJ_BITMAP) {
		if (o->stock)
			done = 1;
		else if (!get_object(o->dc, OBJ_DC)) {
			free(o->bits);
			o->type = OBJ_FREE;
			done = 1;
		}
	}
	else if (o && o->type == OBJ_BRUSH) {
		o->type = OBJ_FREE;
		done = 1;
	}
	pthread_mutex_unlock(&table_lock);
	return done;
}

EXPORT BOOL GdiFlush(void)
{
	return 1;
}

#define SRCCOPY 0x00CC0020

/*
 * Copies between the bitmaps selected into two memory DCs, clipped to both. A copy to a window
 * DC goes to the managed painter, which draws it on the window through System.Drawing.
 */
EXPORT BOOL BitBlt(HANDLE hdc_dest, int x, int y, int width, int height, HANDLE hdc_src, int sx, int sy, uint32_t rop)
{
	GdiObject *ddc, *sdc, *src, *dst;
	HANDLE src_bitmap;
	BOOL done = 0;
	int i;

	if (rop != SRCCOPY)
		return 0;
	pthread_mutex_lock(&table_lock);
	ddc = get_object(hdc_dest, OBJ_DC);
	sdc = get_object(hdc_src, OBJ_DC);
	if (!ddc || !sdc || sdc->kind != DC_MEMORY || !(src = get_object(sdc->bitmap, OBJ_BITMAP)))
		goto out;
	src_bitmap = sdc->bitmap;

	/* clip to the source */
	if (sx < 0) { x -= sx; width += sx; sx = 0; }
	if (sy < 0) { y -= sy; height += sy; sy = 0; }
	if (sx + width > src->width) width = src->width - sx;
	if (sy + height > src->height) height = src->height - sy;

	if (ddc->kind == DC_SCREEN) {
		done = 1;
		goto out;
	}
	if (ddc->kind == DC_WINDOW) {
		done = width <= 0 || height <= 0 ||
			(window_paint && window_paint(ddc->hwnd, x, y, width, height, src_bitmap, sx, sy));
		goto out;
	}
	if (!(dst = get_object(ddc->bitmap, OBJ_BITMAP)))
		goto out;

	/* clip to the destination */
	if (x < 0) { sx -= x; width += x; x = 0; }
	if (y < 0) { sy -= y; height += y; y = 0; }
	if (x + width > dst->width) width = dst->width - x;
	if (y + height > dst->height) height = dst->height - y;

	if (width > 0 && height > 0) {
		if (src == dst && y > sy) {
			for (i = height - 1; i >= 0; i--)
				convert_row(row_of(dst, y + i) + x * dst->bpp / 8, dst->bpp, row_of(src, sy + i) + sx * src->bpp / 8, src->bpp, width);
		}
		else {
			for (i = 0; i < height; i++)
				convert_row(row_of(dst, y + i) + x * dst->bpp / 8, dst->bpp, row_of(src, sy + i) + sx * src->bpp / 8, src->bpp, width);
		}
	}
	done = 1;
out:
	pthread_mutex_unlock(&table_lock);
	return done;
}

EXPORT HANDLE CreateSolidBrush(uint32_t color)
{
	HANDLE h;
	pthread_mutex_lock(&table_lock);
	h = new_object(OBJ_BRUSH);
	if (h)
		table[h - 1].color = color;
	pthread_mutex_unlock(&table_lock);
	return h;
}

typedef struct {
	int32_t left, top, right, bottom;
} RECT;

/* fills the rectangle (right and bottom excluded) of a memory DC's bitmap with the brush colour */
EXPORT int FillRect(HANDLE hdc, const RECT *rect, HANDLE hbr)
{
	GdiObject *dc, *b, *brush;
	int x, y, left, top, right, bottom, done = 0;
	pthread_mutex_lock(&table_lock);
	dc = get_object(hdc, OBJ_DC);
	brush = get_object(hbr, OBJ_BRUSH);
	if (dc && brush && rect && dc->kind == DC_MEMORY && (b = get_object(dc->bitmap, OBJ_BITMAP))) {
		unsigned char blue = (brush->color >> 16) & 0xff, green = (brush->color >> 8) & 0xff, red = brush->color & 0xff;
		int step = b->bpp / 8;
		left = rect->left < 0 ? 0 : rect->left;
		top = rect->top < 0 ? 0 : rect->top;
		right = rect->right > b->width ? b->width : rect->right;
		bottom = rect->bottom > b->height ? b->height : rect->bottom;
		for (y = top; y < bottom; y++) {
			unsigned char *p = row_of(b, y) + left * step;
			for (x = left; x < right; x++, p += step) {
				p[0] = blue;
				p[1] = green;
				p[2] = red;
				if (step == 4)
					p[3] = 0xff;
			}
		}
		done = 1;
	}
	pthread_mutex_unlock(&table_lock);
	return done;
}

EXPORT BOOL ShowWindow(HANDLE hwnd, int command)
{
	return window_show ? window_show(hwnd, command) : 0;
}

/* for NativeStandIn.Gdi: the managed painter and show callbacks */
EXPORT void pf_set_window_callbacks(paint_fn paint, show_fn show)
{
	window_paint = paint;
	window_show = show;
}

/* for NativeStandIn.Gdi: the layout of a bitmap's pixels; bits points at the first row in memory */
EXPORT BOOL pf_bitmap_info(HANDLE hbmp, int *width, int *height, int *bpp, int *stride, int *topdown, unsigned char **bits)
{
	GdiObject *b;
	BOOL found = 0;
	pthread_mutex_lock(&table_lock);
	if ((b = get_object(hbmp, OBJ_BITMAP))) {
		*width = b->width;
		*height = b->height;
		*bpp = b->bpp;
		*stride = b->stride;
		*topdown = b->topdown;
		*bits = b->bits;
		found = 1;
	}
	pthread_mutex_unlock(&table_lock);
	return found;
}

/* for NativeStandIn.Gdi: the bitmap selected into a memory DC, 0 for other DCs */
EXPORT HANDLE pf_dc_bitmap(HANDLE hdc)
{
	GdiObject *dc;
	HANDLE h = 0;
	pthread_mutex_lock(&table_lock);
	if ((dc = get_object(hdc, OBJ_DC)) && dc->kind == DC_MEMORY)
		h = dc->bitmap;
	pthread_mutex_unlock(&table_lock);
	return h;
}

/* ---------------------------------------------------------------------------------------------
 * kernel32, shell32, winmm
 * ------------------------------------------------------------------------------------------- */

static uint32_t error_mode;

EXPORT uint32_t SetErrorMode(uint32_t mode)
{
	uint32_t previous = error_mode;
	error_mode = mode;
	return previous;
}

EXPORT uint32_t GetLastError(void)
{
	return last_error;
}

EXPORT uint32_t FormatMessage(uint32_t flags, const void *source, uint32_t id, uint32_t language, char *buffer, uint32_t size, void *args)
{
	int n;
	(void)flags; (void)source; (void)language; (void)args;
	if (!buffer || size == 0)
		return 0;
	if (id == 0)
		n = snprintf(buffer, size, "The operation completed successfully.\r\n");
	else
		n = snprintf(buffer, size, "Error %u.\r\n", id);
	return n < 0 ? 0 : ((uint32_t)n < size ? (uint32_t)n : size - 1);
}

enum { DRIVE_UNKNOWN, DRIVE_NO_ROOT_DIR, DRIVE_REMOVABLE, DRIVE_FIXED, DRIVE_REMOTE, DRIVE_CDROM, DRIVE_RAMDISK };

/* the type of the file system mounted at the root path, read from /proc/mounts */
EXPORT uint32_t GetDriveType(const char *root)
{
	static const char *remote[] = { "nfs", "nfs4", "cifs", "smbfs", "smb3", "sshfs", "fuse.sshfs", "9p", NULL };
	static const char *cdrom[] = { "iso9660", "udf", NULL };
	static const char *ram[] = { "tmpfs", "ramfs", NULL };
	static const char *fixed[] = { "ext2", "ext3", "ext4", "xfs", "btrfs", "zfs", "overlay", "f2fs", "jfs", "reiserfs", "ntfs", "ntfs3", "fuseblk", "vfat", "exfat", NULL };
	char path[4096];
	struct mntent *m;
	FILE *mounts;
	uint32_t type = DRIVE_NO_ROOT_DIR;
	size_t n;
	int i;

	if (!root)
		return DRIVE_NO_ROOT_DIR;
	snprintf(path, sizeof path, "%s", root);
	n = strlen(path);
	while (n > 1 && (path[n - 1] == '/' || path[n - 1] == '\\'))
		path[--n] = 0;
	mounts = setmntent("/proc/mounts", "r");
	if (!mounts)
		return DRIVE_UNKNOWN;
	while ((m = getmntent(mounts))) {
		if (strcmp(m->mnt_dir, path) != 0)
			continue;
		type = DRIVE_UNKNOWN;
		for (i = 0; remote[i]; i++) if (!strcmp(m->mnt_type, remote[i])) type = DRIVE_REMOTE;
		for (i = 0; cdrom[i]; i++) if (!strcmp(m->mnt_type, cdrom[i])) type = DRIVE_CDROM;
		for (i = 0; ram[i]; i++) if (!strcmp(m->mnt_type, ram[i])) type = DRIVE_RAMDISK;
		for (i = 0; fixed[i]; i++) if (!strcmp(m->mnt_type, fixed[i])) type = DRIVE_FIXED;
	}
	endmntent(mounts);
	return type;
}

typedef struct {
	uint16_t wProcessorArchitecture;
	uint16_t wReserved;
	uint32_t dwPageSize;
	void *lpMinimumApplicationAddress;
	void *lpMaximumApplicationAddress;
	uintptr_t dwActiveProcessorMask;
	uint32_t dwNumberOfProcessors;
	uint32_t dwProcessorType;
	uint32_t dwAllocationGranularity;
	uint16_t wProcessorLevel;
	uint16_t wProcessorRevision;
} SYSTEM_INFO;

EXPORT void GetSystemInfo(SYSTEM_INFO *info)
{
	long cpus = sysconf(_SC_NPROCESSORS_ONLN);
	memset(info, 0, sizeof *info);
#if defined(__aarch64__)
	info->wProcessorArchitecture = 12;	/* PROCESSOR_ARCHITECTURE_ARM64 */
#elif defined(__x86_64__)
	info->wProcessorArchitecture = 9;	/* PROCESSOR_ARCHITECTURE_AMD64 */
	info->dwProcessorType = 8664;
#endif
	info->dwPageSize = (uint32_t)sysconf(_SC_PAGESIZE);
	info->lpMinimumApplicationAddress = (void *)(uintptr_t)0x10000;
	info->lpMaximumApplicationAddress = (void *)(uintptr_t)0x7ffffffeffffULL;
	info->dwNumberOfProcessors = cpus > 0 ? (uint32_t)cpus : 1;
	info->dwActiveProcessorMask = info->dwNumberOfProcessors >= sizeof(uintptr_t) * 8 ? ~(uintptr_t)0 : ((uintptr_t)1 << info->dwNumberOfProcessors) - 1;
	info->dwAllocationGranularity = 0x10000;
}

/* no shell here to tell of changes */
EXPORT void SHChangeNotify(int32_t event, uint32_t flags, const void *item1, const void *item2)
{
	(void)event; (void)flags; (void)item1; (void)item2;
}

#define SPI_SETDESKWALLPAPER 0x14

/*
 * No desktop here: the wallpaper set is recorded in the environment variable PF_WALLPAPER and,
 * when PF_WALLPAPER_FILE names a file, written into that file. Other settings are not supported.
 */
EXPORT BOOL SystemParametersInfo(uint32_t action, uint32_t param, void *pv, uint32_t winini)
{
	const char *path = pv, *record;
	FILE *file;
	(void)param; (void)winini;
	if (action != SPI_SETDESKWALLPAPER || !path) {
		last_error = 50;	/* ERROR_NOT_SUPPORTED */
		return 0;
	}
	setenv("PF_WALLPAPER", path, 1);
	record = getenv("PF_WALLPAPER_FILE");
	if (record && *record) {
		file = fopen(record, "w");
		if (!file) {
			last_error = 5;	/* ERROR_ACCESS_DENIED */
			return 0;
		}
		fputs(path, file);
		fclose(file);
	}
	return 1;
}

#define PRINTACTION_DOCUMENTDEFAULTS 6

/* for NativeStandIn.Printers: the managed dialog of a printer's settings */
typedef int (*printer_fn)(HANDLE hwnd, const char *printer);
static printer_fn printer_settings;

EXPORT void pf_set_printer_callback(printer_fn settings)
{
	printer_settings = settings;
}

/*
 * The document defaults of the printer named by buf1 are shown in the Windows Forms page setup
 * dialog (through the managed callback), modal whatever fModal says; an unknown printer fails.
 * Other actions are not supported.
 */
EXPORT BOOL SHInvokePrinterCommand(HANDLE hwnd, uint32_t action, const char *buf1, const char *buf2, BOOL modal)
{
	(void)buf2; (void)modal;
	if (action != PRINTACTION_DOCUMENTDEFAULTS || !buf1 || !printer_settings) {
		last_error = 50;	/* ERROR_NOT_SUPPORTED */
		return 0;
	}
	if (!printer_settings(hwnd, buf1)) {
		last_error = 1801;	/* ERROR_INVALID_PRINTER_NAME */
		return 0;
	}
	return 1;
}

#define SND_FILENAME 0x00020000

/* no sound device: succeeds when a named sound file can be read */
EXPORT BOOL PlaySound(const char *sound, void *module, uint32_t flags)
{
	(void)module;
	if (!sound)
		return 1;
	if (flags & SND_FILENAME)
		return access(sound, R_OK) == 0;
	return 0;
}

#define SHGFI_USEFILEATTRIBUTES 0x10
#define FILE_ATTRIBUTE_DIRECTORY 0x10

/*
 * Display and type names of a file, as Explorer shows them. There are no shell icons here, so
 * hIcon stays 0. The size the caller gives tells whether its names are 1 or 2-byte characters.
 */
EXPORT int SHGetFileInfo(const char *path, uint32_t attributes, void *info, uint32_t size, uint32_t flags)
{
	struct stat st;
	const char *name, *ext;
	char type[80];
	int directory, i, wide, offset = sizeof(void *) + 8;
	unsigned char *p = info;

	if (!path || !info)
		return 0;
	if (flags & SHGFI_USEFILEATTRIBUTES)
		directory = (attributes & FILE_ATTRIBUTE_DIRECTORY) != 0;
	else if (stat(path, &st) == 0)
		directory = S_ISDIR(st.st_mode);
	else {
		last_error = 2;		/* ERROR_FILE_NOT_FOUND */
		return 0;
	}
	name = strrchr(path, '/');
	if (!name || !name[1])
		name = strrchr(path, '\\');
	name = name && name[1] ? name + 1 : path;
	ext = strrchr(name, '.');
	if (directory)
		snprintf(type, sizeof type, "File Folder");
	else if (ext && ext[1]) {
		snprintf(type, sizeof type, "%s File", ext + 1);
		for (i = 0; type[i] != ' '; i++)
			if (type[i] >= 'a' && type[i] <= 'z')
				type[i] -= 32;
	}
	else
		snprintf(type, sizeof type, "File");

	wide = size >= (uint32_t)offset + 2 * (260 + 80);
	memset(p, 0, size);
	*(int32_t *)(p + sizeof(void *) + 4) = directory ? FILE_ATTRIBUTE_DIRECTORY : 0;
	for (i = 0; name[i] && i < 259; i++) {
		if (wide)
			p[offset + 2 * i] = name[i];
		else
			p[offset + i] = name[i];
	}
	offset += wide ? 2 * 260 : 260;
	for (i = 0; type[i] && i < 79; i++) {
		if (wide)
			p[offset + 2 * i] = type[i];
		else
			p[offset + i] = type[i];
	}
	return 1;
}

EXPORT BOOL DestroyIcon(HANDLE icon)
{
	(void)icon;
	return 1;
}

/* ---------------------------------------------------------------------------------------------
 * QuareTor: allocator and string helpers (malloc and free come from libc)
 * ------------------------------------------------------------------------------------------- */

EXPORT void *new(uint32_t size)
{
	return malloc(size ? size : 1);
}

EXPORT void delete(void *memory)
{
	free(memory);
}

EXPORT int strcpy_s(char *dst, uint32_t size, const char *src)
{
	size_t n;
	if (!dst || size == 0)
		return EINVAL;
	if (!src) {
		dst[0] = 0;
		return EINVAL;
	}
	n = strlen(src);
	if (n >= size) {
		dst[0] = 0;
		return ERANGE;
	}
	memcpy(dst, src, n + 1);
	return 0;
}

/* ---------------------------------------------------------------------------------------------
 * QuareTor: IJL JPEG codec calls, through libjpeg
 * ------------------------------------------------------------------------------------------- */

typedef struct {
	unsigned char *DIBBytes;	/* the pixels */
	uint32_t DIBWidth;
	int32_t DIBHeight;		/* negative for top-down, as in a DIB */
	uint32_t DIBPadBytes;		/* bytes after each row of pixels */
	uint32_t DIBChannels;		/* 3 or 4 */
	int32_t DIBColor;		/* IJL_RGB or IJL_BGR */
	unsigned char *JPGBytes;	/* the JPEG data */
	uint32_t JPGSizeBytes;
	uint32_t JPGWidth;
	uint32_t JPGHeight;
	uint32_t jquality;		/* 1 - 100 */
	void *jprops;			/* the buffer ijlWrite made, released by ijlFree */
} JPEG_CORE_PROPERTIES;

enum { IJL_JBUFF_READPARAMS = 1, IJL_JBUFF_READWHOLEIMAGE = 3, IJL_JBUFF_WRITEWHOLEIMAGE = 9 };
enum { IJL_RGB = 1, IJL_BGR = 2 };
enum { IJL_OK = 0, IJL_EXCEPTION_DETECTED = -1, IJL_INVALID_ENCODER = -2, IJL_UNSUPPORTED_BYTES_PER_PIXEL = -4, IJL_INVALID_JPEG_PROPERTIES = -8 };

typedef struct {
	struct jpeg_error_mgr mgr;
	jmp_buf jump;
} jpeg_error;

static void jpeg_error_exit(j_common_ptr cinfo)
{
	longjmp(((jpeg_error *)cinfo->err)->jump, 1);
}

static void jpeg_no_output(j_common_ptr cinfo)
{
	(void)cinfo;
}

static J_COLOR_SPACE dib_color_space(const JPEG_CORE_PROPERTIES *p)
{
	if (p->DIBChannels == 3)
		return p->DIBColor == IJL_RGB ? JCS_EXT_RGB : JCS_EXT_BGR;
	if (p->DIBChannels == 4)
		return p->DIBColor == IJL_RGB ? JCS_EXT_RGBX : JCS_EXT_BGRX;
	return JCS_UNKNOWN;
}

EXPORT int ijlInit(JPEG_CORE_PROPERTIES *p)
{
	memset(p, 0, sizeof *p);
	p->DIBChannels = 3;
	p->DIBColor = IJL_BGR;
	p->jquality = 75;
	return IJL_OK;
}

EXPORT int ijlFree(JPEG_CORE_PROPERTIES *p)
{
	free(p->jprops);
	p->jprops = NULL;
	return IJL_OK;
}

/* reads the JPEG in JPGBytes: its size (READPARAMS) or its pixels into DIBBytes (READWHOLEIMAGE) */
EXPORT int ijlRead(JPEG_CORE_PROPERTIES *p, int iotype)
{
	struct jpeg_decompress_struct cinfo;
	jpeg_error err;
	J_COLOR_SPACE space;

	if ((iotype != IJL_JBUFF_READPARAMS && iotype != IJL_JBUFF_READWHOLEIMAGE) || !p->JPGBytes)
		return IJL_INVALID_JPEG_PROPERTIES;
	cinfo.err = jpeg_std_error(&err.mgr);
	err.mgr.error_exit = jpeg_error_exit;
	err.mgr.output_message = jpeg_no_output;
	if (setjmp(err.jump)) {
		jpeg_destroy_decompress(&cinfo);
		return IJL_EXCEPTION_DETECTED;
	}
	jpeg_create_decompress(&cinfo);
	jpeg_mem_src(&cinfo, p->JPGBytes, p->JPGSizeBytes);
	jpeg_read_header(&cinfo, TRUE);
	p->JPGWidth = cinfo.image_width;
	p->JPGHeight = cinfo.image_height;
	if (iotype == IJL_JBUFF_READWHOLEIMAGE) {
		uint32_t height = (uint32_t)abs(p->DIBHeight);
		size_t stride = (size_t)p->DIBWidth * p->DIBChannels + p->DIBPadBytes;
		space = dib_color_space(p);
		if (space == JCS_UNKNOWN) {
			jpeg_destroy_decompress(&cinfo);
			return IJL_UNSUPPORTED_BYTES_PER_PIXEL;
		}
		if (!p->DIBBytes || p->DIBWidth != cinfo.image_width || height != cinfo.image_height) {
			jpeg_destroy_decompress(&cinfo);
			return IJL_INVALID_JPEG_PROPERTIES;
		}
		cinfo.out_color_space = space;
		jpeg_start_decompress(&cinfo);
		while (cinfo.output_scanline < cinfo.output_height) {
			uint32_t y = cinfo.output_scanline;
			JSAMPROW row = p->DIBBytes + (p->DIBHeight < 0 ? y : height - 1 - y) * stride;
			jpeg_read_scanlines(&cinfo, &row, 1);
		}
		jpeg_finish_decompress(&cinfo);
	}
	jpeg_destroy_decompress(&cinfo);
	return IJL_OK;
}

/* encodes the pixels in DIBBytes at jquality into a buffer it makes (JPGBytes, JPGSizeBytes) */
EXPORT int ijlWrite(JPEG_CORE_PROPERTIES *p, int iotype)
{
	struct jpeg_compress_struct cinfo;
	jpeg_error err;
	unsigned char *volatile out = NULL;
	unsigned long size = 0;
	uint32_t height = (uint32_t)abs(p->DIBHeight);
	size_t stride = (size_t)p->DIBWidth * p->DIBChannels + p->DIBPadBytes;

	if (iotype != IJL_JBUFF_WRITEWHOLEIMAGE)
		return IJL_INVALID_ENCODER;
	if (dib_color_space(p) == JCS_UNKNOWN)
		return IJL_UNSUPPORTED_BYTES_PER_PIXEL;
	if (!p->DIBBytes || p->DIBWidth == 0 || height == 0)
		return IJL_INVALID_JPEG_PROPERTIES;
	cinfo.err = jpeg_std_error(&err.mgr);
	err.mgr.error_exit = jpeg_error_exit;
	err.mgr.output_message = jpeg_no_output;
	if (setjmp(err.jump)) {
		jpeg_destroy_compress(&cinfo);
		free(out);
		return IJL_EXCEPTION_DETECTED;
	}
	jpeg_create_compress(&cinfo);
	jpeg_mem_dest(&cinfo, (unsigned char **)&out, &size);
	cinfo.image_width = p->DIBWidth;
	cinfo.image_height = height;
	cinfo.input_components = p->DIBChannels;
	cinfo.in_color_space = dib_color_space(p);
	jpeg_set_defaults(&cinfo);
	jpeg_set_quality(&cinfo, p->jquality < 1 ? 1 : p->jquality > 100 ? 100 : (int)p->jquality, TRUE);
	jpeg_start_compress(&cinfo, TRUE);
	while (cinfo.next_scanline < cinfo.image_height) {
		uint32_t y = cinfo.next_scanline;
		JSAMPROW row = p->DIBBytes + (p->DIBHeight < 0 ? y : height - 1 - y) * stride;
		jpeg_write_scanlines(&cinfo, &row, 1);
	}
	jpeg_finish_compress(&cinfo);
	jpeg_destroy_compress(&cinfo);
	free(p->jprops);
	p->jprops = out;
	p->JPGBytes = out;
	p->JPGSizeBytes = (uint32_t)size;
	p->JPGWidth = p->DIBWidth;
	p->JPGHeight = height;
	return IJL_OK;
}

/* ---------------------------------------------------------------------------------------------
 * QuareTor: the I2E auto fix engine
 * ------------------------------------------------------------------------------------------- */

typedef struct {
	unsigned char *Bits;
	int32_t Width, Height, Stride;
} I2E_Image;

typedef struct {
	int32_t BytesPerPixel;		/* 3 or 4, B, G, R order; the same for input and output */
} I2E_ImageInfo;

typedef struct {
	int32_t Strength;		/* how much of the correction is applied, 0 - 100 */
} I2E_Parameters;

typedef struct {
	int32_t MeanBefore, MeanAfter;	/* mean luminance, 0 - 255 */
} I2E_Statistics;

typedef struct {
	int ready;
	int autofix, enhance, skin, content, autocrop, fill;
	int strength;
	char error[128];
} I2E_Engine;

EXPORT void *I2E_Create(void)
{
	I2E_Engine *e = calloc(1, sizeof(I2E_Engine));
	if (e) {
		e->autofix = 1;
		e->strength = 100;
	}
	return e;
}

/* the stand-in engine has no licence of its own; it is ready once made */
EXPORT int I2E_Initialize(void *object, const char *name, const char *password)
{
	I2E_Engine *e = object;
	(void)name; (void)password;
	if (!e)
		return 0;
	e->ready = 1;
	return 1;
}

EXPORT void I2E_SetParameters(void *object, const I2E_Parameters *parameters)
{
	I2E_Engine *e = object;
	if (e && parameters)
		e->strength = parameters->Strength < 0 ? 0 : parameters->Strength > 100 ? 100 : parameters->Strength;
}

EXPORT void I2E_SetProcessing(void *object, int autofix, int enhance, int skin, int content, int autocrop, int fill)
{
	I2E_Engine *e = object;
	if (!e)
		return;
	e->autofix = autofix;
	e->enhance = enhance;
	e->skin = skin;
	e->content = content;
	e->autocrop = autocrop;
	e->fill = fill;
}

static int clamp255(double v)
{
	return v < 0 ? 0 : v > 255 ? 255 : (int)(v + 0.5);
}

static int percentile(const uint32_t *hist, uint64_t count, double fraction, int from_top)
{
	uint64_t limit = (uint64_t)(count * fraction), sum = 0;
	int v;
	for (v = 0; v < 256; v++) {
		sum += hist[from_top ? 255 - v : v];
		if (sum > limit)
			return from_top ? 255 - v : v;
	}
	return from_top ? 0 : 255;
}

/*
 * AutoFix: levels stretched per channel (which also takes out a colour cast) and a gamma that
 * brings the mean luminance towards the middle; DigitalFill: shadows lifted; Enhance: colours
 * made a little more saturated. Strength blends the result with the input. Skin colour, content
 * aware and auto crop processing are not in this engine.
 */
EXPORT int I2E_Execute(void *object, I2E_Statistics *stats, const I2E_Image *in, I2E_Image *out, const I2E_ImageInfo *info)
{
	I2E_Engine *e = object;
	uint32_t hist[3][256];
	uint8_t lut[3][256];
	uint64_t count, sum[3] = { 0, 0, 0 }, luma_sum = 0, luma_out = 0;
	int c, v, x, y, bpp;
	double mean_after;

	if (!e || !in || !out || !info) {
		if (e)
			snprintf(e->error, sizeof e->error, "missing image or image information");
		return 0;
	}
	if (!e->ready) {
		snprintf(e->error, sizeof e->error, "the engine is not initialized");
		return 0;
	}
	if (e->skin || e->content || e->autocrop) {
		snprintf(e->error, sizeof e->error, "skin colour, content aware and auto crop processing are not available");
		return 0;
	}
	bpp = info->BytesPerPixel;
	if ((bpp != 3 && bpp != 4) || in->Width != out->Width || in->Height != out->Height || in->Width <= 0 || in->Height <= 0) {
		snprintf(e->error, sizeof e->error, "unsupported image layout");
		return 0;
	}

	memset(hist, 0, sizeof hist);
	for (y = 0; y < in->Height; y++) {
		const unsigned char *p = in->Bits + (size_t)y * in->Stride;
		for (x = 0; x < in->Width; x++, p += bpp) {
			for (c = 0; c < 3; c++)
				hist[c][p[c]]++;
			luma_sum += (114 * p[0] + 587 * p[1] + 299 * p[2]) / 1000;
		}
	}
	count = (uint64_t)in->Width * in->Height;

	for (c = 0; c < 3; c++) {
		int low = 0, high = 255;
		if (e->autofix) {
			low = percentile(hist[c], count, 0.005, 0);
			high = percentile(hist[c], count, 0.005, 1);
			if (high - low < 32) {
				low = 0;
				high = 255;
			}
		}
		for (v = 0; v < 256; v++) {
			lut[c][v] = (uint8_t)clamp255((v - low) * 255.0 / (high - low));
			sum[c] += (uint64_t)hist[c][v] * lut[c][v];
		}
	}

	mean_after = (0.114 * sum[0] + 0.587 * sum[1] + 0.299 * sum[2]) / count;
	if (e->autofix && mean_after > 1 && mean_after < 254) {
		double gamma = log(118.0 / 255.0) / log(mean_after / 255.0);
		gamma = gamma < 0.6 ? 0.6 : gamma > 1.6 ? 1.6 : gamma;
		for (c = 0; c < 3; c++)
			for (v = 0; v < 256; v++)
				lut[c][v] = (uint8_t)clamp255(255.0 * pow(lut[c][v] / 255.0, gamma));
	}
	if (e->fill) {
		for (c = 0; c < 3; c++)
			for (v = 0; v < 256; v++) {
				double t = lut[c][v] / 255.0;
				lut[c][v] = (uint8_t)clamp255(lut[c][v] + 0.25 * lut[c][v] * pow(1.0 - t, 3));
			}
	}

	for (y = 0; y < in->Height; y++) {
		const unsigned char *p = in->Bits + (size_t)y * in->Stride;
		unsigned char *q = out->Bits + (size_t)y * out->Stride;
		for (x = 0; x < in->Width; x++, p += bpp, q += bpp) {
			int b = lut[0][p[0]], g = lut[1][p[1]], r = lut[2][p[2]];
			if (e->enhance) {
				double l = 0.114 * b + 0.587 * g + 0.299 * r;
				b = clamp255(l + (b - l) * 1.15);
				g = clamp255(l + (g - l) * 1.15);
				r = clamp255(l + (r - l) * 1.15);
			}
			b = p[0] + (b - p[0]) * e->strength / 100;
			g = p[1] + (g - p[1]) * e->strength / 100;
			r = p[2] + (r - p[2]) * e->strength / 100;
			luma_out += (114 * b + 587 * g + 299 * r) / 1000;
			q[0] = (unsigned char)b;
			q[1] = (unsigned char)g;
			q[2] = (unsigned char)r;
			if (bpp == 4)
				q[3] = p[3];
		}
	}
	if (stats) {
		stats->MeanBefore = (int32_t)(luma_sum / count);
		stats->MeanAfter = (int32_t)(luma_out / count);
	}
	e->error[0] = 0;
	return 1;
}

/* shuts the engine down and gives the text of its last error */
EXPORT int I2E_Exit(void *object, char *error)
{
	I2E_Engine *e = object;
	if (!e)
		return 0;
	if (error)
		strcpy(error, e->error);
	e->ready = 0;
	return 1;
}

EXPORT void I2E_Destroy(void *object)
{
	free(object);
}

/* ---------------------------------------------------------------------------------------------
 * QuareTor: red-eye detection and the region list
 * ------------------------------------------------------------------------------------------- */

typedef struct RE_REGION {
	int32_t Left, Top, Right, Bottom;	/* right and bottom excluded */
	struct RE_REGION *Next;
} RE_REGION;

typedef struct {
	RE_REGION *First;
	int32_t Count;
} RE_LIST;

/* takes the first region off the list; the caller releases it with delete */
EXPORT RE_REGION *ReListRemoveFirst(RE_LIST *list)
{
	RE_REGION *first;
	if (!list || !list->First)
		return NULL;
	first = list->First;
	list->First = first->Next;
	list->Count--;
	first->Next = NULL;
	return first;
}

/* red when R is above 80 and at least ratio/10 times both G and B */
static int is_red(const unsigned char *p, int ratio)
{
	int other = p[1] > p[0] ? p[1] : p[0];
	return p[2] >= 80 && p[2] * 10 >= ratio * other;
}

/*
 * Finds red pupils: connected patches of strongly red pixels that are small (at most an eighth
 * of the shorter side), roughly round (aspect at most 2, filling at least 45% of their box) and
 * stand alone (few red pixels in the ring around them). Each is added to the list as its box,
 * made with new. detection_factor lowers the redness needed. Returns the number found.
 */
EXPORT int ReDetect(const unsigned char *bits, int width, int height, int stride, int bpp, int detection_factor, RE_LIST *list)
{
	unsigned char *mask;
	int *stack, found = 0, x, y, ratio = 18 - detection_factor;
	int max_side = (width < height ? width : height) / 8;
	size_t capacity = 1024;

	if (!bits || !list || width <= 0 || height <= 0 || (bpp != 3 && bpp != 4))
		return 0;
	if (max_side < 3)
		max_side = 3;
	mask = calloc((size_t)width * height, 1);
	stack = malloc(capacity * sizeof(int));
	if (!mask || !stack) {
		free(mask);
		free(stack);
		return 0;
	}
	for (y = 0; y < height; y++)
		for (x = 0; x < width; x++)
			mask[(size_t)y * width + x] = is_red(bits + (size_t)y * stride + x * bpp, ratio);

	/* mask: 0 not red, 1 red and unvisited, 2 visited */
	for (y = 0; y < height; y++) {
		for (x = 0; x < width; x++) {
			int left = x, right = x, top = y, bottom = y, area = 0, ring = 0, ring_area, bw, bh, i, j;
			size_t sp = 0;
			if (mask[(size_t)y * width + x] != 1)
				continue;
			mask[(size_t)y * width + x] = 2;
			stack[sp++] = y * width + x;
			while (sp) {
				int pos = stack[--sp], px = pos % width, py = pos / width, k;
				static const int dx[4] = { 1, -1, 0, 0 }, dy[4] = { 0, 0, 1, -1 };
				area++;
				if (px < left) left = px;
				if (px > right) right = px;
				if (py < top) top = py;
				if (py > bottom) bottom = py;
				for (k = 0; k < 4; k++) {
					int nx = px + dx[k], ny = py + dy[k];
					if (nx < 0 || ny < 0 || nx >= width || ny >= height || mask[(size_t)ny * width + nx] != 1)
						continue;
					mask[(size_t)ny * width + nx] = 2;
					if (sp == capacity) {
						int *grown = realloc(stack, capacity * 2 * sizeof(int));
						if (!grown)
							goto done;
						stack = grown;
						capacity *= 2;
					}
					stack[sp++] = ny * width + nx;
				}
			}
			bw = right - left + 1;
			bh = bottom - top + 1;
			if (area < 9 || bw > max_side || bh > max_side || bw > 2 * bh || bh > 2 * bw || area * 100 < 45 * bw * bh)
				continue;
			/* the ring half a box wide around the patch */
			ring_area = 0;
			for (j = top - bh / 2; j <= bottom + bh / 2; j++) {
				for (i = left - bw / 2; i <= right + bw / 2; i++) {
					if (i < 0 || j < 0 || i >= width || j >= height || (i >= left && i <= right && j >= top && j <= bottom))
						continue;
					ring_area++;
					if (mask[(size_t)j * width + i])
						ring++;
				}
			}
			if (ring * 5 > ring_area)
				continue;
			{
				RE_REGION *r = new(sizeof(RE_REGION)), **tail = &list->First;
				if (!r)
					goto done;
				r->Left = left > 0 ? left - 1 : 0;
				r->Top = top > 0 ? top - 1 : 0;
				r->Right = right + 2 < width ? right + 2 : width;
				r->Bottom = bottom + 2 < height ? bottom + 2 : height;
				r->Next = NULL;
				while (*tail)
					tail = &(*tail)->Next;
				*tail = r;
				list->Count++;
				found++;
			}
		}
	}
done:
	free(mask);
	free(stack);
	return found;
}

/*
 * Takes the red out of the reddish pixels inside a region: red is brought down to the mean of
 * green and blue. correction_factor widens which pixels count as reddish.
 */
EXPORT int ReCorrect(unsigned char *bits, int width, int height, int stride, int bpp, const RE_REGION *region, int correction_factor)
{
	int x, y, changed = 0, ratio = 13 - correction_factor;
	if (!bits || !region || (bpp != 3 && bpp != 4))
		return 0;
	for (y = region->Top < 0 ? 0 : region->Top; y < region->Bottom && y < height; y++) {
		unsigned char *p = bits + (size_t)y * stride;
		for (x = region->Left < 0 ? 0 : region->Left; x < region->Right && x < width; x++) {
			unsigned char *q = p + x * bpp;
			int other = q[1] > q[0] ? q[1] : q[0];
			if (q[2] * 10 > ratio * other) {
				q[2] = (unsigned char)((q[0] + q[1]) / 2);
				changed++;
			}
		}
	}
	return changed;
}
