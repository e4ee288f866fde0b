/* Stand-in for Windows' ole32.dll: CoCreateInstance for the two shell COM
 * objects the program creates. ActiveDesktop (IActiveDesktop, as declared in
 * src/system/Windows.Native.cs) puts its wallpaper on the stand-in desktop
 * (desktop.c); WshShell (IWshRuntimeLibrary in stubs/) writes shortcuts as
 * plain text files. */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define S_OK 0
#define E_NOINTERFACE ((int32_t)0x80004002)
#define E_NOTIMPL ((int32_t)0x80004001)
#define E_FAIL ((int32_t)0x80004005)
#define REGDB_E_CLASSNOTREG ((int32_t)0x80040154)

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef int32_t (*method)();

int standin_desktop_set(const char *image, const char *style);

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IDispatch = {0x00020400, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID CLSID_ActiveDesktop = {0x75048700, 0xEF1F, 0x11D0, {0x98, 0x88, 0x00, 0x60, 0x97, 0xDE, 0xAC, 0xF9}};
static const GUID IID_IActiveDesktop = {0xF490EB00, 0x1240, 0x11D1, {0x98, 0x88, 0x00, 0x60, 0x97, 0xDE, 0xAC, 0xF9}};
static const GUID CLSID_WshShell = {0x72C24DD5, 0xD70A, 0x438B, {0x8A, 0x42, 0x98, 0x42, 0x4B, 0x88, 0xAF, 0xB8}};
static const GUID IID_IWshShell3 = {0x41904400, 0xBE18, 0x11D3, {0xA2, 0x8B, 0x00, 0x10, 0x4B, 0xD3, 0x50, 0x90}};
static const GUID IID_IWshShortcut = {0xF935DC23, 0x1CF0, 0x11D0, {0xAD, 0xB9, 0x00, 0xC0, 0x4F, 0xD5, 0x8A, 0x0B}};

/* every object: its vtable, its count, the interface it answers to */
typedef struct { method *vtbl; int refs; const GUID *iid; } Object;

static int32_t QueryInterface(Object *self, const GUID *iid, void **out)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IDispatch, sizeof(GUID))
        && memcmp(iid, self->iid, sizeof(GUID))) {
        *out = NULL;
        return E_NOINTERFACE;
    }
    self->refs++;
    *out = self;
    return S_OK;
}

static int32_t AddRef(Object *self) { return ++self->refs; }

static int32_t Release(Object *self)
{
    int refs = --self->refs;
    if (refs == 0)
        free(self);
    return refs;
}

static int32_t NotImpl() { return E_NOTIMPL; }

static void *New(size_t size, method *vtbl, const GUID *iid)
{
    Object *o = calloc(1, size);
    o->vtbl = vtbl;
    o->refs = 1;
    o->iid = iid;
    return o;
}

/* UTF-16 from the marshaller, as UTF-8 */
static void utf8(const uint16_t *w, char *s, size_t size)
{
    size_t in = 0, out = size - 1;
    while (w && w[in])
        in++;
    in *= sizeof *w;
    char *from = (char *)w, *to = s;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    iconv(cd, &from, &in, &to, &out);
    iconv_close(cd);
    *to = 0;
}

/* ActiveDesktop */
typedef struct { Object base; int style; char wallpaper[4096]; } ActiveDesktop;
typedef struct { uint32_t dwSize, dwStyle; } WALLPAPEROPT;

static int32_t ApplyChanges(ActiveDesktop *self, int flags)
{
    char style[16];
    snprintf(style, sizeof style, "%d", self->style);
    return standin_desktop_set(self->wallpaper, style) ? S_OK : E_FAIL;
}

static int32_t SetWallpaper(ActiveDesktop *self, const uint16_t *path, int reserved)
{
    utf8(path, self->wallpaper, sizeof self->wallpaper);
    return S_OK;
}

static int32_t SetWallpaperOptions(ActiveDesktop *self, WALLPAPEROPT *opt, int reserved)
{
    self->style = opt->dwStyle;
    return S_OK;
}

/* IUnknown, then IActiveDesktop's 19 methods */
static method ActiveDesktopVtbl[22] = {
    (method)QueryInterface, (method)AddRef, (method)Release,
    (method)ApplyChanges, NotImpl, (method)SetWallpaper, NotImpl, (method)SetWallpaperOptions,
    NotImpl, NotImpl, NotImpl, NotImpl, NotImpl, NotImpl, NotImpl, NotImpl, NotImpl, NotImpl,
    NotImpl, NotImpl, NotImpl, NotImpl,
};

/* WshShell's shortcut */
enum { TargetPath, Arguments, WorkingDirectory, Description, IconLocation, Strings };
static const char *names[Strings] = {"TargetPath", "Arguments", "WorkingDirectory", "Description", "IconLocation"};
typedef struct { Object base; char path[4096]; char strings[Strings][4096]; int windowStyle; } Shortcut;

#define SETTER(name) \
    static int32_t Set##name(Shortcut *self, const uint16_t *value) \
    { utf8(value, self->strings[name], sizeof self->strings[name]); return S_OK; }
SETTER(TargetPath) SETTER(Arguments) SETTER(WorkingDirectory) SETTER(Description) SETTER(IconLocation)

static int32_t SetWindowStyle(Shortcut *self, int32_t value)
{
    self->windowStyle = value;
    return S_OK;
}

static int32_t Save(Shortcut *self)
{
    FILE *f = fopen(self->path, "w");
    if (!f)
        return E_FAIL;
    for (int i = 0; i < Strings; i++)
        fprintf(f, "%s=%s\n", names[i], self->strings[i]);
    fprintf(f, "WindowStyle=%d\n", self->windowStyle);
    fclose(f);
    return S_OK;
}

/* IUnknown, IDispatch, then IWshShortcut as stubs/IWshRuntimeLibrary.cs declares it */
static method ShortcutVtbl[] = {
    (method)QueryInterface, (method)AddRef, (method)Release, NotImpl, NotImpl, NotImpl, NotImpl,
    (method)SetTargetPath, (method)SetArguments, (method)SetWorkingDirectory, (method)SetWindowStyle,
    (method)SetDescription, (method)SetIconLocation, (method)Save,
};

/* WshShell */
static int32_t CreateShortcut(Object *self, const uint16_t *path, void **out)
{
    Shortcut *s = New(sizeof(Shortcut), ShortcutVtbl, &IID_IWshShortcut);
    utf8(path, s->path, sizeof s->path);
    *out = s;
    return S_OK;
}

static method WshShellVtbl[] = {
    (method)QueryInterface, (method)AddRef, (method)Release, NotImpl, NotImpl, NotImpl, NotImpl,
    (method)CreateShortcut,
};

int32_t CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    Object *o;
    if (!memcmp(clsid, &CLSID_ActiveDesktop, sizeof(GUID)))
        o = New(sizeof(ActiveDesktop), ActiveDesktopVtbl, &IID_IActiveDesktop);
    else if (!memcmp(clsid, &CLSID_WshShell, sizeof(GUID)))
        o = New(sizeof(Object), WshShellVtbl, &IID_IWshShell3);
    else {
        *out = NULL;
        return REGDB_E_CLASSNOTREG;
    }
    int32_t hr = QueryInterface(o, iid, out);
    Release(o);
    return hr;
}
