/* Shared by the stand-ins for the Windows DLLs: a handle one stand-in makes and kernel32's WaitForSingleObject waits on. */
#include <stdint.h>

#define WIN32_HANDLE_MAGIC 0x57494E48u

typedef struct win32_handle {
    uint32_t magic;
    /* Returns 0 (WAIT_OBJECT_0) when signalled, 0x102 (WAIT_TIMEOUT) when the time ran out. */
    uint32_t (*wait)(struct win32_handle *handle, uint32_t milliseconds);
} win32_handle;
