/*
 * Stand-in for the Microsoft C++ runtime (msvcp140.dll): only the
 * basic_streambuf, codecvt, ios and ostream members this library's code
 * reaches, over MSVC's 32-bit layouts. Not Microsoft's code.
 *
 * Each export is named after the C# P/Invoke declaration in src/Module1.NativeImports.cs
 * and does what the C++ standard says the corresponding member does.
 * Virtual calls the real runtime would make (overflow, underflow, sync) are
 * answered as the base basic_streambuf would answer them: EOF, or nothing.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stddef.h>

#if defined(__i386__)
#define THISCALL __attribute__((thiscall))
#define CDECL
#else
#define THISCALL
#define CDECL
#endif

#define EOF_INT (-1)
enum { GOODBIT = 0, EOFBIT = 1, FAILBIT = 2, BADBIT = 4 };

/* std::locale: 8 bytes, the implementation pointer at 4. */
typedef struct { void *pad; void *ptr; } msvc_locale;

/* basic_streambuf<char>, 56 bytes. */
typedef struct {
    const void *vptr;
    char *gfirst, *pfirst;
    char **igfirst, **ipfirst;
    char *gnext, *pnext;
    char **ignext, **ipnext;
    int gcount, pcount;
    int *igcount, *ipcount;
    msvc_locale *plocale;
} msvc_streambuf;

/* ios_base, 56 bytes. */
typedef struct {
    const void *vptr;
    int stdstr;
    int mystate;
    int except;
    int fmtfl;
    int pad20;
    int64_t prec;
    int64_t wide;
    void *arr;
    void *calls;
    msvc_locale *ploc;
    int pad52;
} msvc_ios_base;

/* basic_ios<char>, 72 bytes. */
typedef struct {
    msvc_ios_base base;
    msvc_streambuf *mystrbuf;
    void *tiestr;               /* basic_ostream* */
    char fillch;
    char pad65[7];
} msvc_basic_ios;

/* codecvt<char,char,_Mbstatet>: facet vptr and reference count. */
typedef struct { const void *vptr; int refs; } msvc_facet;

#define CHECK_SIZE(name, type, n) typedef char name[sizeof(type) == (n) ? 1 : -1]
CHECK_SIZE(check_streambuf, msvc_streambuf, 56);
CHECK_SIZE(check_ios_base, msvc_ios_base, 56);
CHECK_SIZE(check_basic_ios, msvc_basic_ios, 72);
CHECK_SIZE(check_prec_at_24, char[offsetof(msvc_ios_base, prec)], 24);
CHECK_SIZE(check_strbuf_at_56, char[offsetof(msvc_basic_ios, mystrbuf)], 56);

/* Our own virtual tables (streambuf, ios, facet): nobody but this file looks
   at them. Every slot answers as the base overflow/underflow would: EOF. */
typedef int (*vslot)(void);
static int slot_eof(void) { return EOF_INT; }
#define EOF8 slot_eof, slot_eof, slot_eof, slot_eof, slot_eof, slot_eof, slot_eof, slot_eof
static const vslot streambuf_vtbl[16] = { EOF8, EOF8 };
static const vslot ios_vtbl[8] = { EOF8 };
static const vslot codecvt_vtbl[16] = { EOF8, EOF8 };

/* Virtual base tables: {0, offset of basic_ios from the vbptr}. */
static const int vbtable_ostream[2] = { 0, 8 };

static unsigned char locale_impl[40];     /* a dummy _Locimp */
static msvc_facet codecvt_char = { codecvt_vtbl, 1 };

static msvc_locale *new_locale(void)
{
    msvc_locale *loc = malloc(sizeof *loc);
    if (loc)
        loc->pad = NULL, loc->ptr = locale_impl;
    return loc;
}

/* The basic_ios of an ostream/istream/iostream, found through its vbptr. */
static msvc_basic_ios *ios_of(void *stream)
{
    const int *vbtable = *(const int **)stream;
    return (msvc_basic_ios *)((char *)stream + vbtable[1]);
}

/* ---- basic_streambuf<char> ---- */

THISCALL void StreamBufferInit(msvc_streambuf *sb)
{
    sb->igfirst = &sb->gfirst;
    sb->ipfirst = &sb->pfirst;
    sb->ignext = &sb->gnext;
    sb->ipnext = &sb->pnext;
    sb->igcount = &sb->gcount;
    sb->ipcount = &sb->pcount;
    sb->gfirst = sb->pfirst = sb->gnext = sb->pnext = NULL;
    sb->gcount = sb->pcount = 0;
}

THISCALL msvc_streambuf *StreamBufferCreate(msvc_streambuf *sb)
{
    sb->vptr = streambuf_vtbl;
    StreamBufferInit(sb);
    sb->plocale = new_locale();
    return sb;
}

THISCALL void StreamBufferDestroy(msvc_streambuf *sb) { free(sb->plocale); sb->plocale = NULL; }

THISCALL char *GetBufferBegin(msvc_streambuf *sb) { return *sb->igfirst; }
THISCALL char *GetBufferCurrent(msvc_streambuf *sb) { return *sb->ignext; }
THISCALL char *GetBufferEnd(msvc_streambuf *sb) { return *sb->ignext + *sb->igcount; }
THISCALL char *PutBufferCurrent(msvc_streambuf *sb) { return *sb->ipnext; }

THISCALL void SetGetBuffer(msvc_streambuf *sb, char *first, char *next, char *last)
{
    *sb->igfirst = first;
    *sb->ignext = next;
    *sb->igcount = (int)(last - next);
}

THISCALL void SetPutBuffer(msvc_streambuf *sb, char *first, char *next, char *last)
{
    *sb->ipfirst = first;
    *sb->ipnext = next;
    *sb->ipcount = (int)(last - next);
}

/* gbump, pbump */
THISCALL void AdvanceGetPointer(msvc_streambuf *sb, int n) { *sb->igcount -= n; *sb->ignext += n; }
THISCALL void AdvancePutPointer(msvc_streambuf *sb, int n) { *sb->ipcount -= n; *sb->ipnext += n; }

/* _Gndec, _Pninc */
THISCALL char *GetBufferCurrentAndRetreat(msvc_streambuf *sb) { ++*sb->igcount; return --*sb->ignext; }
THISCALL char *PutBufferCurrentAndAdvance(msvc_streambuf *sb) { --*sb->ipcount; return (*sb->ipnext)++; }

/* _Gnavail, _Pnavail */
THISCALL int64_t StreamBufferInAvail(msvc_streambuf *sb) { return *sb->ignext ? *sb->igcount : 0; }
THISCALL int64_t StreamBufferAvailable(msvc_streambuf *sb) { return *sb->ipnext ? *sb->ipcount : 0; }

/* xsgetn: the get area, then uflow(), which is EOF for the base class. */
THISCALL int64_t StreamBufferDefaultRead(msvc_streambuf *sb, char *dst, int64_t n)
{
    int64_t k = StreamBufferInAvail(sb);
    if (k > n)
        k = n;
    if (k <= 0)
        return 0;
    memcpy(dst, *sb->ignext, (size_t)k);
    AdvanceGetPointer(sb, (int)k);
    return k;
}

/* xsputn: the put area, then overflow(), which is EOF for the base class. */
THISCALL int64_t StreamBufferDefaultWrite(msvc_streambuf *sb, const char *src, int64_t n)
{
    int64_t k = StreamBufferAvailable(sb);
    if (k > n)
        k = n;
    if (k <= 0)
        return 0;
    memcpy(*sb->ipnext, src, (size_t)k);
    AdvancePutPointer(sb, (int)k);
    return k;
}

THISCALL int StreamBufferPutChar(msvc_streambuf *sb, char c)
{
    if (StreamBufferAvailable(sb) > 0) {
        *PutBufferCurrentAndAdvance(sb) = c;
        return (unsigned char)c;
    }
    return EOF_INT;                     /* overflow() == EOF */
}

THISCALL int64_t StreamBufferPutChars(msvc_streambuf *sb, const char *src, int64_t n)
{
    return StreamBufferDefaultWrite(sb, src, n);
}

/* ---- codecvt<char, char, _Mbstatet> ---- */

CDECL unsigned int FacetGetCategory(msvc_facet **pp, msvc_locale *loc)
{
    (void)loc;
    if (pp && !*pp)
        *pp = &codecvt_char;
    return 2;                           /* _X_CTYPE */
}

THISCALL unsigned char CodecvtAlwaysNoConversion(msvc_facet *cvt) { (void)cvt; return 1; }

THISCALL int CodecvtUnshift(msvc_facet *cvt, void *state, char *first, char *last, char **next)
{
    (void)cvt; (void)state; (void)last;
    *next = first;
    return 3;                           /* codecvt_base::noconv */
}

/* ---- ios_base / basic_ios<char> ---- */

THISCALL msvc_basic_ios *StreamStateCreate(msvc_basic_ios *ios)
{
    memset(ios, 0, sizeof *ios);
    ios->base.vptr = ios_vtbl;
    return ios;
}

THISCALL void StreamStateDestroy(msvc_basic_ios *ios) { free(ios->base.ploc); ios->base.ploc = NULL; }

THISCALL int StreamSetFlags(msvc_ios_base *ib, int flags, int mask)
{
    int old = ib->fmtfl;
    ib->fmtfl = (old & ~mask) | (flags & mask);
    return old;
}

THISCALL int StreamGetFlags(msvc_ios_base *ib) { return ib->fmtfl; }

THISCALL int64_t StreamSetWidth(msvc_ios_base *ib, int64_t w)
{
    int64_t old = ib->wide;
    ib->wide = w;
    return old;
}

THISCALL unsigned char StreamCheckState(msvc_ios_base *ib) { return ib->mystate == GOODBIT; }
THISCALL char StreamGetFill(msvc_basic_ios *ios) { return ios->fillch; }
THISCALL msvc_streambuf *StreamGetBuffer(msvc_basic_ios *ios) { return ios->mystrbuf; }
THISCALL void *StreamGetTie(msvc_basic_ios *ios) { return ios->tiestr; }

/* setstate(state, reraise) == clear(rdstate() | state); exceptions are never thrown. */
THISCALL void StreamSetState(msvc_basic_ios *ios, int state, unsigned char reraise)
{
    (void)reraise;
    state |= ios->base.mystate;
    if (!ios->mystrbuf)
        state |= BADBIT;
    ios->base.mystate = state;
}

/* basic_ios::init(sb, isstd) */
static void ios_init(msvc_basic_ios *ios, msvc_streambuf *sb, int isstd)
{
    ios->base.stdstr = isstd;
    ios->base.mystate = sb ? GOODBIT : BADBIT;
    ios->base.except = GOODBIT;
    ios->base.fmtfl = 0x201;            /* skipws | dec */
    ios->base.prec = 6;
    ios->base.wide = 0;
    ios->base.arr = ios->base.calls = NULL;
    ios->base.ploc = new_locale();
    ios->mystrbuf = sb;
    ios->tiestr = NULL;
    ios->fillch = ' ';
}

/* ---- basic_ostream / basic_istream / basic_iostream<char> ---- */

THISCALL void *OutputStreamCreate(void *os, msvc_streambuf *sb, unsigned char isstd, int isMostDerived)
{
    if (isMostDerived) {
        *(const int **)os = vbtable_ostream;
        StreamStateCreate((msvc_basic_ios *)((char *)os + 8));
    }
    ios_init(ios_of(os), sb, isstd != 0);
    return os;
}

THISCALL void OutputStreamDestroy(void *os) { (void)os; }

/* flush(): rdbuf()->pubsync(); the base streambuf's sync() does nothing. */
THISCALL void *OutputStreamFlush(void *os) { return os; }

/* operator<<(basic_streambuf *src): copy src's get area into rdbuf(). */
THISCALL void *OutputStreamWrite(void *os, msvc_streambuf *src)
{
    msvc_basic_ios *ios = ios_of(os);
    int state = GOODBIT;
    int copied = 0;

    if (!src) {
        state |= BADBIT;
    } else if (ios->base.mystate == GOODBIT && ios->mystrbuf) {
        while (StreamBufferInAvail(src) > 0) {       /* then underflow() == EOF */
            if (StreamBufferPutChar(ios->mystrbuf, **src->ignext) == EOF_INT)
                break;
            AdvanceGetPointer(src, 1);
            copied = 1;
        }
    }
    if (!copied)
        state |= FAILBIT;
    StreamSetState(ios, state, 0);
    return os;
}

THISCALL void InputStreamDestroy(void *is) { (void)is; }

THISCALL void IoStreamDestroy(void *ios) { (void)ios; }
