/* Stand-in for the Windows HTML Help viewer (hhctrl.ocx): reports whether the help file exists.
 * Build: gcc -shared -fPIC -o libhhctrl.ocx.so stubs/hhctrl/hhctrl.c
 * Place the library beside the calling assembly; Mono maps DllImport("hhctrl.ocx") to it. */
#include <stdint.h>
#include <stdlib.h>
#include <unistd.h>

/* Opens a help topic: returns non-zero when the file named before "::/" in the UTF-16 path
 * exists, else 0. No window is shown. */
intptr_t HtmlHelpW(intptr_t caller, const uint16_t *file, unsigned int command, uintptr_t data)
{
    size_t length = 0, used = 0, i;
    char *path;
    int exists;

    (void)caller;
    (void)command;
    (void)data;
    if (file == NULL) {
        return 0;
    }

    while (file[length] != 0 && !(file[length] == ':' && file[length + 1] == ':' && file[length + 2] == '/')) {
        length++;
    }

    path = malloc(length * 3 + 1);
    if (path == NULL) {
        return 0;
    }

    /* UTF-16 to UTF-8; a surrogate pair becomes one four-byte sequence. */
    for (i = 0; i < length; i++) {
        uint32_t c = file[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < length && file[i + 1] >= 0xDC00 && file[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (file[++i] - 0xDC00);
        }

        if (c < 0x80) {
            path[used++] = (char)c;
        } else if (c < 0x800) {
            path[used++] = (char)(0xC0 | (c >> 6));
            path[used++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            path[used++] = (char)(0xE0 | (c >> 12));
            path[used++] = (char)(0x80 | ((c >> 6) & 0x3F));
            path[used++] = (char)(0x80 | (c & 0x3F));
        } else {
            path[used++] = (char)(0xF0 | (c >> 18));
            path[used++] = (char)(0x80 | ((c >> 12) & 0x3F));
            path[used++] = (char)(0x80 | ((c >> 6) & 0x3F));
            path[used++] = (char)(0x80 | (c & 0x3F));
        }
    }

    path[used] = '\0';
    exists = used > 0 && access(path, F_OK) == 0;
    free(path);
    return exists ? 1 : 0;
}
