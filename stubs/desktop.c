/* The stand-in desktop of Windows: the folder $HOME/.standin-desktop, where
 * both wallpaper methods leave a copy of the image (wallpaper.bmp) and, from
 * ActiveDesktop, its style (style: the WPSTYLE number). Method 1's style
 * stays in the registry key Control Panel\Desktop, as on Windows. */
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>

int standin_desktop_set(const char *image, const char *style)
{
    char dir[4096], path[4200], dest[4200], buf[65536];
    snprintf(dir, sizeof dir, "%s/.standin-desktop", getenv("HOME"));
    mkdir(dir, 0755);

    /* the style whole at once too, so that it is never seen missing */
    snprintf(path, sizeof path, "%s/style.part", dir);
    snprintf(dest, sizeof dest, "%s/style", dir);
    if (style) {
        FILE *f = fopen(path, "w");
        if (!f)
            return 0;
        fputs(style, f);
        fclose(f);
        if (rename(path, dest))
            return 0;
    } else
        remove(dest);

    /* the image last, and whole at once */
    FILE *in = fopen(image, "rb");
    if (!in)
        return 0;
    snprintf(path, sizeof path, "%s/wallpaper.part", dir);
    FILE *out = fopen(path, "wb");
    if (!out) {
        fclose(in);
        return 0;
    }
    size_t n;
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    snprintf(dest, sizeof dest, "%s/wallpaper.bmp", dir);
    if (rename(path, dest))
        return 0;
    return 1;
}
