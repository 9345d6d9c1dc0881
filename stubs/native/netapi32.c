/*
 * Stand-in for Netapi32.dll's NetServerEnum / NetApiBufferFree (CCMBusiness.NetworkBrowserBO), mapped by <dllmap> in
 * CCMUI.exe.config. There is no Windows network browser here: the list holds this machine alone.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef struct {
    int32_t sv100_platform_id;
    uint16_t *sv100_name; /* LPWStr */
} SERVER_INFO_100;

#define PLATFORM_ID_NT 500

int32_t NetServerEnum(const void *server, int32_t level, void **buf, int32_t prefmaxlen, int32_t *read, int32_t *total,
                      int32_t type, const void *domain, int32_t *resume)
{
    char host[256] = "";
    size_t i, n;
    SERVER_INFO_100 *info;
    if (level != 100)
        return 124; /* ERROR_INVALID_LEVEL */
    gethostname(host, sizeof host - 1);
    n = strlen(host);
    /* One block, freed by NetApiBufferFree: the record, then its UTF-16 name. */
    info = calloc(1, sizeof *info + (n + 1) * 2);
    info->sv100_platform_id = PLATFORM_ID_NT;
    info->sv100_name = (uint16_t *)(info + 1);
    for (i = 0; i < n; i++)
        info->sv100_name[i] = (unsigned char)host[i];
    *buf = info;
    *read = *total = 1;
    if (resume)
        *resume = 0;
    return 0;
}

int32_t NetApiBufferFree(void *buf)
{
    free(buf);
    return 0;
}
