/*
 * Stand-in for the kernel32.dll calls the program P/Invokes (mapped by <dllmap> in CCMUI.exe.config):
 * - GetPrivateProfileString / WritePrivateProfileString (CCMBusiness.IniFile.IniFileBO): read and write a real
 *   INI file, as Windows does ([Section] lines, Key=Value lines, names compared without case).
 * - VerifyVersionInfo / VerSetConditionMask (GaldaRio.ZalrodexConstants): this machine is no terminal server.
 * - WaitForSingleObject: waits on a handle made by the other stand-ins (the spooler's change notification).
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "win32.h"

/* Windows paths (backslashes) as the code writes them. */
static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n;
    char *buf;
    if (!f)
        return strdup("");
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    n = (long)fread(buf, 1, n, f);
    buf[n] = 0;
    fclose(f);
    return buf;
}

static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int name_is(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Line kinds: 1 = [section] (name in *ns..*ne), 2 = key=value (key in *ns..*ne, value in *vs..*ve), 0 = other. */
static int parse_line(const char *l, const char *end, const char **ns, const char **ne, const char **vs, const char **ve)
{
    const char *s = l, *e = end, *eq;
    trim(&s, &e);
    if (s < e && *s == '[') {
        const char *close = memchr(s, ']', e - s);
        if (!close)
            return 0;
        *ns = s + 1;
        *ne = close;
        trim(ns, ne);
        return 1;
    }
    if (s == e || *s == ';')
        return 0;
    eq = memchr(s, '=', e - s);
    if (!eq)
        return 0;
    *ns = s;
    *ne = eq;
    trim(ns, ne);
    *vs = eq + 1;
    *ve = e;
    trim(vs, ve);
    return 2;
}

static void copy_out(char *out, uint32_t size, const char *s, size_t n)
{
    if (size == 0)
        return;
    if (n > size - 1)
        n = size - 1;
    memcpy(out, s, n);
    out[n] = 0;
}

int32_t GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int32_t size, const char *file)
{
    char *path = unix_path(file), *text = read_all(path), *line = text;
    int in_section = 0, found = 0;
    size_t n = 0;
    while (*line && !found) {
        char *nl = strchr(line, '\n');
        const char *end = nl ? nl : line + strlen(line), *ns, *ne, *vs, *ve;
        int kind = parse_line(line, end, &ns, &ne, &vs, &ve);
        if (kind == 1)
            in_section = section && name_is(ns, ne, section);
        else if (kind == 2 && in_section && key && name_is(ns, ne, key)) {
            if (ve - vs >= 2 && (*vs == '"' || *vs == '\'') && ve[-1] == *vs) {
                vs++;
                ve--;
            }
            n = ve - vs;
            copy_out(ret, size, vs, n);
            found = 1;
        }
        line = nl ? nl + 1 : (char *)end;
    }
    if (!found) {
        n = def ? strlen(def) : 0;
        copy_out(ret, size, def ? def : "", n);
    }
    free(text);
    free(path);
    return size > 0 && n > (size_t)size - 1 ? size - 1 : (int32_t)n;
}

/* A null key deletes the section, a null value deletes the key, as on Windows. */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char *path = unix_path(file), *text = read_all(path), *line = text;
    int in_section = 0, section_seen = 0, done = 0;
    FILE *f;
    if (!section) {
        free(text);
        free(path);
        return 0;
    }
    f = fopen(path, "wb");
    if (!f) {
        free(text);
        free(path);
        return 0;
    }
    while (*line) {
        char *nl = strchr(line, '\n');
        const char *end = nl ? nl : line + strlen(line), *ns, *ne, *vs, *ve;
        int kind = parse_line(line, end, &ns, &ne, &vs, &ve), skip = 0;
        if (kind == 1) {
            if (in_section && !done && key && val) {
                fprintf(f, "%s=%s\n", key, val);
                done = 1;
            }
            in_section = name_is(ns, ne, section);
            section_seen |= in_section;
            skip = in_section && !key;
        } else if (in_section && !key)
            skip = 1;
        else if (kind == 2 && in_section && !done && key && name_is(ns, ne, key)) {
            if (val)
                fprintf(f, "%s=%s\n", key, val);
            done = skip = 1;
        }
        if (!skip) {
            fwrite(line, 1, end - line, f);
            fputc('\n', f);
        }
        line = nl ? nl + 1 : (char *)end;
    }
    if (!done && key && val) {
        if (!section_seen)
            fprintf(f, "[%s]\n", section);
        if (!done)
            fprintf(f, "%s=%s\n", key, val);
    }
    fclose(f);
    free(text);
    free(path);
    return 1;
}

/* OSVERSIONINFOEX as ZalrodexConstants marshals it (ANSI, 128-character service pack string). */
typedef struct {
    int32_t dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId;
    char szCSDVersion[128];
    uint16_t wServicePackMajor, wServicePackMinor, wSuiteMask;
    uint8_t wProductType, wReserved;
} OSVERSIONINFOEX;

#define VER_SUITENAME 0x40
#define VER_AND 6
#define VER_OR 7

/* This machine: a plain server with no suite (no terminal services). */
static const uint16_t machine_suite = 0;

uint64_t VerSetConditionMask(uint64_t mask, uint32_t type, uint8_t condition)
{
    int i;
    for (i = 0; i < 8; i++)
        if (type & (1u << i))
            mask |= (uint64_t)(condition & 7) << (3 * i);
    return mask;
}

int32_t VerifyVersionInfo(OSVERSIONINFOEX *info, uint32_t type, uint64_t mask)
{
    if (type & VER_SUITENAME) {
        int condition = (int)((mask >> (3 * 6)) & 7);
        if (condition == VER_OR)
            return (info->wSuiteMask & machine_suite) != 0;
        return (info->wSuiteMask & machine_suite) == info->wSuiteMask;
    }
    return 1;
}

uint32_t WaitForSingleObject(win32_handle *handle, uint32_t milliseconds)
{
    if (handle && handle->magic == WIN32_HANDLE_MAGIC && handle->wait)
        return handle->wait(handle, milliseconds);
    return 0xFFFFFFFF; /* WAIT_FAILED */
}
