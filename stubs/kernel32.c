/* Stand-in for the Windows KERNEL32.dll functions this library calls: critical sections over a
   recursive pthread mutex (it fits the 24 bytes of a CRITICAL_SECTION), and CopyFileA. */
#define _FILE_OFFSET_BITS 64
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <sys/stat.h>
#include <unistd.h>

#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#else
#define WINAPI
#endif

typedef char critical_section_fits[sizeof(pthread_mutex_t) <= 24 ? 1 : -1];

int WINAPI InitializeCriticalSectionAndSpinCount(pthread_mutex_t *cs, uint32_t spin)
{
    pthread_mutexattr_t a;
    (void)spin;
    pthread_mutexattr_init(&a);
    pthread_mutexattr_settype(&a, PTHREAD_MUTEX_RECURSIVE);
    int r = pthread_mutex_init(cs, &a);
    pthread_mutexattr_destroy(&a);
    return r == 0;
}

void WINAPI EnterCriticalSection(pthread_mutex_t *cs) { pthread_mutex_lock(cs); }
void WINAPI LeaveCriticalSection(pthread_mutex_t *cs) { pthread_mutex_unlock(cs); }
void WINAPI DeleteCriticalSection(pthread_mutex_t *cs) { pthread_mutex_destroy(cs); }

/* Nonzero on success; with failIfExists an existing target is left alone and 0 returned. A
   source that is not a readable regular file, or is the target itself, leaves the target as it was. */
int WINAPI CopyFileA(const char *from, const char *to, int failIfExists)
{
    char buf[65536];
    ssize_t n = 0;
    struct stat s, t;
    int in = open(from, O_RDONLY);
    if (in < 0)
        return 0;
    if (fstat(in, &s) != 0 || !S_ISREG(s.st_mode)
        || (stat(to, &t) == 0 && t.st_dev == s.st_dev && t.st_ino == s.st_ino)) {
        close(in);
        return 0;
    }
    int out = open(to, O_WRONLY | O_CREAT | O_TRUNC | (failIfExists ? O_EXCL : 0), 0644);
    if (out < 0) {
        close(in);
        return 0;
    }
    while ((n = read(in, buf, sizeof buf)) > 0)
        if (write(out, buf, (size_t)n) != n) {
            n = -1;
            break;
        }
    close(in);
    return close(out) == 0 && n == 0;
}
