/* The stand-in desktop of Windows: the folder $HOME/.standin-desktop, where
 * both wallpaper methods leave a copy of the image (wallpaper.bmp) and, from
 * ActiveDesktop, its style (style: the WPSTYLE number). Method 1's style
 * stays in the registry key Control Panel\Desktop, as on Windows. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

/* copies in to dir/name whole at once: into name.part, then renamed over
 * name, so that it is never seen missing or half written */
static int put(const char *dir, const char *name, FILE *in)
{
    char part[4200], dest[4200], buf[65536];
    if (!in)
        return 0;
    snprintf(part, sizeof part, "%s/%s.part", dir, name);
    snprintf(dest, sizeof dest, "%s/%s", dir, name);
    FILE *out = fopen(part, "wb");
    if (!out) {
        fclose(in);
        return 0;
    }
    size_t n;
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    return rename(part, dest) == 0;
}

int standin_desktop_set(const char *image, const char *style)
{
    char dir[4096], path[4200];
    snprintf(dir, sizeof dir, "%s/.standin-desktop", getenv("HOME"));
    mkdir(dir, 0755);

    snprintf(path, sizeof path, "%s/style", dir);
    if (!style)
        remove(path);
    else if (!put(dir, "style", fmemopen((void *)style, strlen(style), "r")))
        return 0;

    /* the image last */
    return put(dir, "wallpaper.bmp", fopen(image, "rb"));
}
