/* Stand-in for FlexNet Embedded's client library (FlxCore.dll): only the functions this library
   calls. Licensing and error objects work; the trusted storage holds no licence, so every
   feature collection it gives is empty. Not Flexera's code. All return nonzero on success. */
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

struct flcError { int code; };
struct flcLicensing { int trustedStorage; };
struct flcFeature { const char *name; const char *vendor; int expiration[9]; };
struct flcFeatureCollection { uint32_t count; struct flcFeature *items; };

enum { FLC_ERR_INVALID_PARAMETER = 1, FLC_ERR_NO_MEMORY = 2, FLC_ERR_NO_LICENSE_SOURCE = 3 };

static int fail(struct flcError *e, int code)
{
    if (e)
        e->code = code;
    return 0;
}

int FlcErrorCreate(struct flcError **e)
{
    if (!e)
        return 0;
    *e = calloc(1, sizeof **e);
    return *e != NULL;
}

int FlcErrorDelete(struct flcError **e)
{
    if (!e)
        return 0;
    free(*e);
    *e = NULL;
    return 1;
}

int FlcLicensingCreate(struct flcLicensing **l, const uint8_t *identity, uint32_t identitySize,
                       const char *storagePath, const char *hostId, struct flcError *e)
{
    (void)identity; (void)identitySize; (void)storagePath; (void)hostId;
    if (!l)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    *l = calloc(1, sizeof **l);
    return *l ? 1 : fail(e, FLC_ERR_NO_MEMORY);
}

int FlcLicensingDelete(struct flcLicensing **l, struct flcError *e)
{
    if (!l || !*l)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    free(*l);
    *l = NULL;
    return 1;
}

int FlcAddTrustedStorageLicenseSource(struct flcLicensing *l, struct flcError *e)
{
    if (!l)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    l->trustedStorage = 1;
    return 1;
}

int FlcGetTrustedStorageFeatureCollection(struct flcLicensing *l, struct flcFeatureCollection **c,
                                          int validOnly, struct flcError *e)
{
    (void)validOnly;
    if (!l || !c)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    if (!l->trustedStorage)
        return fail(e, FLC_ERR_NO_LICENSE_SOURCE);
    *c = calloc(1, sizeof **c);
    return *c ? 1 : fail(e, FLC_ERR_NO_MEMORY);
}

int FlcFeatureCollectionSize(struct flcFeatureCollection *c, uint32_t *size, struct flcError *e)
{
    if (!c || !size)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    *size = c->count;
    return 1;
}

int FlcFeatureCollectionGet(struct flcFeatureCollection *c, struct flcFeature **f, uint32_t index,
                            struct flcError *e)
{
    if (!c || !f || index >= c->count)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    *f = &c->items[index];
    return 1;
}

int FlcFeatureCollectionDelete(struct flcFeatureCollection **c, struct flcError *e)
{
    if (!c || !*c)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    free((*c)->items);
    free(*c);
    *c = NULL;
    return 1;
}

int FlcFeatureGetName(struct flcFeature *f, const char **name, struct flcError *e)
{
    if (!f || !name)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    *name = f->name;
    return 1;
}

int FlcFeatureGetVendorString(struct flcFeature *f, const char **vendor, struct flcError *e)
{
    if (!f || !vendor)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    *vendor = f->vendor;
    return 1;
}

int FlcFeatureGetExpiration(struct flcFeature *f, int **expiration, struct flcError *e)
{
    if (!f || !expiration)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    *expiration = f->expiration;
    return 1;
}

/* A date whose year field is 0 stands for "never expires". */
int FlcDateIsPerpetual(int *date, int *perpetual, struct flcError *e)
{
    if (!date || !perpetual)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    *perpetual = date[5] == 0;
    return 1;
}

int FlcDateIsExpired(int *date, int *expired, struct flcError *e)
{
    struct tm t = { 0 };
    if (!date || !expired)
        return fail(e, FLC_ERR_INVALID_PARAMETER);
    if (date[5] == 0) {
        *expired = 0;
        return 1;
    }
    t.tm_mday = date[3]; t.tm_mon = date[4]; t.tm_year = date[5];
    t.tm_hour = 23; t.tm_min = 59; t.tm_sec = 59; t.tm_isdst = -1;
    *expired = mktime(&t) < time(NULL);
    return 1;
}
