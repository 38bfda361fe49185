/*
 * Stand-in for the system's file associations, which Mono 6.8 does not reach: its Process.Start of
 * a document checks access(path, X_OK) and then execs the file itself. Built as libopen.so and
 * loaded with LD_PRELOAD, this lets that check pass for a readable, non-executable .mp4, .m4v or
 * .pdf file and, where such a file is then exec'd, runs the opener open.sh, which lies beside this
 * library, with the file's path as its one argument.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

static int real_access(const char *path, int mode)
{
    static int (*real)(const char *, int);
    if (!real)
        real = (int (*)(const char *, int))dlsym(RTLD_NEXT, "access");
    return real(path, mode);
}

static int is_document(const char *path)
{
    const char *ext = strrchr(path, '.');
    return ext && (!strcasecmp(ext, ".mp4") || !strcasecmp(ext, ".m4v") || !strcasecmp(ext, ".pdf"))
        && real_access(path, R_OK) == 0 && real_access(path, X_OK) != 0;
}

int access(const char *path, int mode)
{
    return real_access(path, (mode & X_OK) && is_document(path) ? R_OK : mode);
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    int (*real)(const char *, char *const[], char *const[]) =
        (int (*)(const char *, char *const[], char *const[]))dlsym(RTLD_NEXT, "execve");
    if (is_document(path)) {
        Dl_info self;
        char library[PATH_MAX], opener[PATH_MAX + 16];
        dladdr((void *)is_document, &self);
        snprintf(library, sizeof library, "%s", self.dli_fname);
        snprintf(opener, sizeof opener, "%s/open.sh", dirname(library));
        char *const args[] = { "/bin/sh", opener, (char *)path, NULL };
        return real("/bin/sh", args, envp);
    }
    return real(path, argv, envp);
}
