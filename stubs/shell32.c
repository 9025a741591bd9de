/* Stand-in for the Windows SHELL32.dll ShellExecuteA: the web browser's place. The document goes
   to xdg-open where there is one, started through sh in the background so that, as on Windows, the
   call returns at once and leaves no child of ours behind; else "open <file>" is reported on
   stderr. Returns a value above 32 on success and 2 (file not found) when a local file does not
   exist. */
#include <spawn.h>
#include <stdio.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#else
#define WINAPI
#endif

extern char **environ;

void *WINAPI ShellExecuteA(void *hwnd, const char *verb, const char *file, const char *params,
                           const char *dir, int show)
{
    pid_t pid;
    int status;
    char *argv[] = { "sh", "-c", "command -v xdg-open >/dev/null || exit 127; xdg-open \"$1\" &",
                     "sh", (char *)file, NULL };
    (void)hwnd; (void)verb; (void)params; (void)dir; (void)show;
    if (!file || (!strstr(file, "://") && access(file, F_OK) != 0))
        return (void *)2;
    if (posix_spawn(&pid, "/bin/sh", NULL, NULL, argv, environ) == 0
        && waitpid(pid, &status, 0) == pid && WIFEXITED(status) && WEXITSTATUS(status) == 0)
        return (void *)42;
    fprintf(stderr, "open %s\n", file);
    return (void *)42;
}
