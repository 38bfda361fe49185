/*
 * Stand-in for the Windows shell's SHFileOperation (Shell32.dll), which Mono lacks. Built as
 * libShell32.so; with this folder on LD_LIBRARY_PATH, Mono binds [DllImport("Shell32.dll")] to it.
 * It does the work itself, with no dialog: FO_COPY and FO_MOVE put each file of pFrom into the
 * folder pTo under its own name, FO_DELETE removes each file of pFrom. pFrom holds NUL-ended paths,
 * ended by an empty one; a path may use '\' as its separator. Returns 0 on success, 1 on a failure.
 */
#include <errno.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

enum { FO_MOVE = 1, FO_COPY = 2, FO_DELETE = 3 };

/* Laid out as clsFileOperation.SHFILEOPSTRUCT. */
typedef struct {
    void *hWnd;
    int wFunc;
    const char *pFrom;
    const char *pTo;
    int fFlags;
    int fAnyOperationsAborted;
    void *hNameMappings;
    const char *lpszProgressTitle;
} SHFILEOPSTRUCT;

static void unix_path(char *path)
{
    for (; *path; path++)
        if (*path == '\\')
            *path = '/';
}

static int copy_file(const char *from, const char *to)
{
    char buf[65536];
    size_t n;
    int failed = 0;
    FILE *in = fopen(from, "rb"), *out;
    if (!in)
        return 1;
    out = fopen(to, "wb");
    if (!out) {
        fclose(in);
        return 1;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n)
            failed = 1;
    failed |= ferror(in);
    fclose(in);
    failed |= fclose(out) != 0;
    return failed;
}

int SHFileOperation(SHFILEOPSTRUCT *op)
{
    int failed = 0;
    for (const char *item = op->pFrom; *item; item += strlen(item) + 1) {
        char from[4096], to[8192];
        snprintf(from, sizeof from, "%s", item);
        unix_path(from);
        const char *name = strrchr(from, '/');
        snprintf(to, sizeof to, "%s/%s", op->pTo, name ? name + 1 : from);
        unix_path(to);
        switch (op->wFunc) {
        case FO_COPY:
            failed |= copy_file(from, to);
            break;
        case FO_MOVE:
            if (rename(from, to) != 0)
                failed |= errno != EXDEV || copy_file(from, to) || unlink(from) != 0;
            break;
        case FO_DELETE:
            failed |= unlink(from) != 0;
            break;
        default:
            failed = 1;
        }
    }
    return failed;
}
