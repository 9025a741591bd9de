/* Stand-in for the parts of the Microsoft C runtime (msvcrt.dll) that glibc lacks or means
   otherwise; Security.dll.config sends these names here and the rest of msvcrt.dll to glibc. */
#define _TIME_BITS 64
#define _FILE_OFFSET_BITS 64
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>

/* wcslen over the 16-bit wchar_t of Windows. */
uint32_t msvcrt_wcslen(const uint16_t *s)
{
    const uint16_t *p = s;
    while (*p)
        p++;
    return (uint32_t)(p - s);
}

/* _mktime64 on MSVC's struct tm: the nine ints that glibc's struct tm begins with. Like MSVC's,
   it gives -1 outside 1970-01-01 00:00:00 to 3000-12-31 23:59:59 UTC. */
int64_t _mktime64(int *mstm)
{
    struct tm t = { 0 };
    t.tm_sec = mstm[0]; t.tm_min = mstm[1]; t.tm_hour = mstm[2];
    t.tm_mday = mstm[3]; t.tm_mon = mstm[4]; t.tm_year = mstm[5];
    t.tm_isdst = mstm[8];
    time_t r = mktime(&t);
    if (r < 0 || r > 32535215999LL)
        return -1;
    mstm[0] = t.tm_sec; mstm[1] = t.tm_min; mstm[2] = t.tm_hour;
    mstm[3] = t.tm_mday; mstm[4] = t.tm_mon; mstm[5] = t.tm_year;
    mstm[6] = t.tm_wday; mstm[7] = t.tm_yday; mstm[8] = t.tm_isdst;
    return (int64_t)r;
}

/* setvbuf with MSVC's mode numbers: _IOFBF 0, _IOLBF 64, _IONBF 4. */
int msvcrt_setvbuf(FILE *f, char *buf, int mode, uint32_t size)
{
    int m = mode == 4 ? _IONBF : mode == 64 ? _IOLBF : mode == 0 ? _IOFBF : -1;
    if (m < 0)
        return -1;
    return setvbuf(f, buf, m, size);
}

/* glibc keeps its FILE buffer to itself, so each FILE gets its own empty slots: the stream
   buffer that asks sees no get or put area and reads and writes through fread and fwrite. */
struct slots { FILE *file; char *base; char *next; int count; struct slots *link; };
static struct slots *all;

int _get_stream_buffer_pointers(FILE *f, char ***base, char ***next, int **count)
{
    struct slots *s;
    for (s = all; s && s->file != f; s = s->link)
        ;
    if (!s) {
        s = calloc(1, sizeof *s);
        if (!s)
            return 12;
        s->file = f;
        s->link = all;
        all = s;
    }
    s->base = s->next = NULL;
    s->count = 0;
    if (base) *base = &s->base;
    if (next) *next = &s->next;
    if (count) *count = &s->count;
    return 0;
}
