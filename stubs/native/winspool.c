/*
 * Stand-in for the print spooler (winspool.drv calls of GarriVan.PrintAPI), mapped by <dllmap> in CCMUI.exe.config.
 * There is no Windows spooler here. This one keeps its printers and queues in a folder: CCM_SPOOL_DIR, or "Spool"
 * beside this library. Each sub-folder is a printer ("Stand-in Printer" is made when there is none).
 * Feeding a job: drop any file into a printer's folder. Its first lines may set the job's fields
 * (Document=, Machine=, User=, Pages=, Copies=, Color=1, Duplex=1); otherwise the document is the file name, the
 * machine this one and the pages the form feeds + 1. Once the file is a second old, the spooler takes it in as job file "<id>.<status>.job", the
 * status being the JOB_STATUS bits, so a user pauses a job by renaming "<id>.0.job" to "<id>.1.job", releases it by
 * renaming it back and deletes it by deleting the file. In a printer folder holding a file ".hold", jobs arrive
 * paused (they wait for release). A job that is not paused prints once it is CCM_SPOOL_HOLD_MS (default 3000) ms
 * old; a printed job leaves the queue a minute later. SetJob pauses, resumes (prints at once) and deletes the same way.
 * Change notifications are found by comparing the queue with what the handle last reported, whenever
 * FindNextPrinterChangeNotification, WaitForSingleObject (kernel32 stand-in) or EnumJobs looks at it.
 * Structures are the 64-bit Windows ones; strings are UTF-8 (Mono's ANSI), the notify strings UTF-16 as on Windows.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <libgen.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>
#include "win32.h"

#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_PRINTER_NAME 1801

#define JOB_STATUS_PAUSED 0x1
#define JOB_STATUS_DELETING 0x4
#define JOB_STATUS_PRINTING 0x10
#define JOB_STATUS_PRINTED 0x80
#define JOB_STATUS_DELETED 0x100
#define JOB_STATUS_RESTART 0x800

#define PRINTER_CHANGE_ADD_JOB 0x100
#define PRINTER_CHANGE_SET_JOB 0x200
#define PRINTER_CHANGE_DELETE_JOB 0x400
#define JOB_NOTIFY_TYPE 1
#define PRINTER_NOTIFY_OPTIONS_REFRESH 1

#define MAX_JOBS 256
#define MAX_FIELDS 32

typedef struct {
    int32_t id, status, pages, copies, color, duplex, bytes;
    long submitted, changed;
    char document[256], machine[128], user[128];
} job;

typedef struct {
    win32_handle hdr;
    char name[256], dir[1024];
} printer;

typedef struct {
    win32_handle hdr;
    printer *printer;
    uint32_t flags;
    int nfields;
    uint16_t fields[MAX_FIELDS];
    int njobs;
    job known[MAX_JOBS]; /* the queue as last reported */
} change_handle;

static long now_ms(void)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    return tv.tv_sec * 1000L + tv.tv_usec / 1000;
}

static const char *spool_root(void)
{
    static char root[1024];
    if (!root[0]) {
        const char *env = getenv("CCM_SPOOL_DIR");
        Dl_info info;
        if (env && *env)
            snprintf(root, sizeof root, "%s", env);
        else if (dladdr((void *)spool_root, &info) && info.dli_fname) {
            char lib[1024];
            snprintf(lib, sizeof lib, "%s", info.dli_fname);
            snprintf(root, sizeof root, "%s/Spool", dirname(lib));
        } else
            snprintf(root, sizeof root, "Spool");
    }
    return root;
}

static int lock_root(void)
{
    char path[1100];
    int fd;
    mkdir(spool_root(), 0777);
    snprintf(path, sizeof path, "%s/.lock", spool_root());
    fd = open(path, O_CREAT | O_RDWR, 0666);
    if (fd >= 0)
        flock(fd, LOCK_EX);
    return fd;
}

static void unlock_root(int fd)
{
    if (fd >= 0)
        close(fd);
}

static int next_job_id(void)
{
    char path[1100];
    FILE *f;
    int id = 0;
    snprintf(path, sizeof path, "%s/.lastjob", spool_root());
    if ((f = fopen(path, "r"))) {
        if (fscanf(f, "%d", &id) != 1)
            id = 0;
        fclose(f);
    }
    if ((f = fopen(path, "w"))) {
        fprintf(f, "%d\n", ++id);
        fclose(f);
    }
    return id;
}

/* The printers: the sub-folders of the spool folder. */
static int list_printers(char names[][256], int max)
{
    DIR *d;
    struct dirent *e;
    int n = 0;
    char path[1400];
    mkdir(spool_root(), 0777);
    d = opendir(spool_root());
    while (d && (e = readdir(d)) && n < max) {
        struct stat st;
        if (e->d_name[0] == '.')
            continue;
        snprintf(path, sizeof path, "%s/%s", spool_root(), e->d_name);
        if (stat(path, &st) == 0 && S_ISDIR(st.st_mode))
            snprintf(names[n++], 256, "%s", e->d_name);
    }
    if (d)
        closedir(d);
    if (n == 0 && max > 0) {
        snprintf(path, sizeof path, "%s/Stand-in Printer", spool_root());
        mkdir(path, 0777);
        snprintf(names[n++], 256, "%s", "Stand-in Printer");
    }
    return n;
}

static int is_job_file(const char *name, int *id, int *status)
{
    int used = 0;
    return sscanf(name, "%d.%d.job%n", id, status, &used) == 2 && name[used] == 0;
}

static void job_path(const printer *p, const job *j, char *out, size_t size)
{
    snprintf(out, size, "%s/%d.%d.job", p->dir, j->id, j->status);
}

static void read_fields(FILE *f, job *j, int fed)
{
    char line[512];
    int formfeeds = 0, header = 1;
    while (fgets(line, sizeof line, f)) {
        char *eq = strchr(line, '='), *v, *c;
        if (header && eq) {
            *eq = 0;
            v = eq + 1;
            v[strcspn(v, "\r\n")] = 0;
            if (!strcasecmp(line, "Document"))
                snprintf(j->document, sizeof j->document, "%s", v);
            else if (!strcasecmp(line, "Machine"))
                snprintf(j->machine, sizeof j->machine, "%s", v);
            else if (!strcasecmp(line, "User"))
                snprintf(j->user, sizeof j->user, "%s", v);
            else if (!strcasecmp(line, "Pages"))
                j->pages = atoi(v);
            else if (!strcasecmp(line, "Copies"))
                j->copies = atoi(v);
            else if (!strcasecmp(line, "Color"))
                j->color = atoi(v);
            else if (!strcasecmp(line, "Duplex"))
                j->duplex = atoi(v);
            else if (!strcasecmp(line, "Submitted"))
                j->submitted = atol(v);
            else if (!strcasecmp(line, "Bytes"))
                j->bytes = atoi(v);
            else
                header = 0;
            continue;
        }
        header = 0;
        if (fed)
            for (c = line; *c; c++)
                formfeeds += *c == '\f';
    }
    if (fed && j->pages <= 0)
        j->pages = formfeeds + 1;
}

static void write_job(const printer *p, const job *j)
{
    char path[1400];
    FILE *f;
    job_path(p, j, path, sizeof path);
    if (!(f = fopen(path, "w")))
        return;
    fprintf(f, "Document=%s\nMachine=%s\nUser=%s\nPages=%d\nCopies=%d\nColor=%d\nDuplex=%d\nSubmitted=%ld\nBytes=%d\n",
            j->document, j->machine, j->user, j->pages, j->copies, j->color, j->duplex, j->submitted, j->bytes);
    fclose(f);
}

static void set_status(const printer *p, job *j, int status)
{
    char from[1400], to[1400];
    job_path(p, j, from, sizeof from);
    j->status = status;
    job_path(p, j, to, sizeof to);
    rename(from, to);
    utimes(to, NULL);
}

static long hold_ms(void)
{
    const char *env = getenv("CCM_SPOOL_HOLD_MS");
    return env && *env ? atol(env) : 3000;
}

/* Takes in dropped files, prints held jobs whose time has come, drops printed ones, and lists the queue. */
static int scan_queue(const printer *p, job *jobs, int max)
{
    DIR *d;
    struct dirent *e;
    int n = 0, fd = lock_root();
    long now = now_ms();
    d = opendir(p->dir);
    while (d && (e = readdir(d))) {
        char path[1400], hold[1100];
        struct stat st;
        job j;
        int id, status;
        FILE *f;
        if (e->d_name[0] == '.')
            continue;
        snprintf(path, sizeof path, "%s/%s", p->dir, e->d_name);
        if (stat(path, &st) != 0 || !S_ISREG(st.st_mode))
            continue;
        /* A dropped file still being written (changed in the last second) is taken in at a later look. */
        if (!is_job_file(e->d_name, &id, &status) && now - (st.st_mtim.tv_sec * 1000L + st.st_mtim.tv_nsec / 1000000) < 1000)
            continue;
        if (!(f = fopen(path, "r")))
            continue;
        memset(&j, 0, sizeof j);
        if (is_job_file(e->d_name, &id, &status)) {
            read_fields(f, &j, 0);
            fclose(f);
            j.id = id;
            j.status = status;
            j.changed = st.st_mtime * 1000L;
        } else {
            char host[128] = "";
            gethostname(host, sizeof host - 1);
            snprintf(j.document, sizeof j.document, "%s", e->d_name);
            snprintf(j.machine, sizeof j.machine, "\\\\%s", host);
            snprintf(j.user, sizeof j.user, "%s", getenv("USER") ? getenv("USER") : "user");
            j.copies = 1;
            j.color = 1;
            read_fields(f, &j, 1);
            fclose(f);
            j.id = next_job_id();
            snprintf(hold, sizeof hold, "%s/.hold", p->dir);
            j.status = access(hold, F_OK) == 0 ? JOB_STATUS_PAUSED : 0;
            j.bytes = (int)st.st_size;
            j.submitted = j.changed = now;
            write_job(p, &j);
            unlink(path);
        }
        if (j.status == 0 && now - j.submitted >= hold_ms())
            set_status(p, &j, JOB_STATUS_PRINTED), j.changed = now;
        if ((j.status & JOB_STATUS_PRINTED) && now - j.changed >= 60000) {
            char done[1400];
            job_path(p, &j, done, sizeof done);
            unlink(done);
            continue;
        }
        if (n < max)
            jobs[n++] = j;
    }
    if (d)
        closedir(d);
    unlock_root(fd);
    return n;
}

static job *find_job(job *jobs, int n, int id)
{
    int i;
    for (i = 0; i < n; i++)
        if (jobs[i].id == id)
            return &jobs[i];
    return NULL;
}

/* ---- printers ---- */

typedef struct {
    char *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    char *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    uint32_t Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2;

#define PRINTER_ATTRIBUTE_QUEUED 0x1
#define PRINTER_ATTRIBUTE_LOCAL 0x40

/* Copies s to the end of the buffer (strings go after the records, as on Windows). */
static char *put_string(char **tail, const char *s)
{
    size_t n = strlen(s) + 1;
    *tail -= n;
    memcpy(*tail, s, n);
    return *tail;
}

int32_t EnumPrinters(uint32_t flags, const char *name, uint32_t level, uint8_t *buf, uint32_t cbBuf, uint32_t *needed, uint32_t *returned)
{
    char names[64][256];
    int n = list_printers(names, 64), i;
    size_t size = n * sizeof(PRINTER_INFO_2);
    char *tail;
    if (level != 2) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    for (i = 0; i < n; i++)
        size += 2 * (strlen(names[i]) + 1) + sizeof "Stand-in" + sizeof "FILE:" + sizeof "RAW" + sizeof "WinPrint" + 1;
    *needed = (uint32_t)size;
    *returned = 0;
    if (!buf || cbBuf < size) {
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    memset(buf, 0, size);
    tail = (char *)buf + size;
    for (i = 0; i < n; i++) {
        PRINTER_INFO_2 *info = (PRINTER_INFO_2 *)buf + i;
        printer p;
        job jobs[MAX_JOBS];
        snprintf(p.name, sizeof p.name, "%s", names[i]);
        snprintf(p.dir, sizeof p.dir, "%s/%s", spool_root(), names[i]);
        info->pServerName = put_string(&tail, "");
        info->pPrinterName = put_string(&tail, names[i]);
        info->pShareName = put_string(&tail, names[i]);
        info->pPortName = put_string(&tail, "FILE:");
        info->pDriverName = put_string(&tail, "Stand-in");
        info->pPrintProcessor = put_string(&tail, "WinPrint");
        info->pDatatype = put_string(&tail, "RAW");
        info->Attributes = PRINTER_ATTRIBUTE_QUEUED | PRINTER_ATTRIBUTE_LOCAL;
        info->Priority = info->DefaultPriority = 1;
        info->cJobs = scan_queue(&p, jobs, MAX_JOBS);
    }
    *returned = n;
    return 1;
}

static uint32_t wait_change(win32_handle *h, uint32_t ms);

int32_t OpenPrinterA(const char *name, printer **handle, int32_t pDefault)
{
    char names[64][256];
    int n = list_printers(names, 64), i;
    *handle = NULL;
    for (i = 0; name && i < n; i++)
        if (!strcmp(names[i], name)) {
            printer *p = calloc(1, sizeof *p);
            p->hdr.magic = WIN32_HANDLE_MAGIC;
            snprintf(p->name, sizeof p->name, "%s", name);
            snprintf(p->dir, sizeof p->dir, "%s/%s", spool_root(), name);
            *handle = p;
            return 1;
        }
    errno = ERROR_INVALID_PRINTER_NAME;
    return 0;
}

/* Closed handles are marked, not freed: a watcher thread may still be inside a call with one. */
int32_t ClosePrinter(printer *p)
{
    if (!p || p->hdr.magic != WIN32_HANDLE_MAGIC)
        return 0;
    p->hdr.magic = 0;
    return 1;
}

/* ---- jobs ---- */

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

typedef struct {
    uint32_t JobId;
    char *pPrinterName, *pMachineName, *pUserName, *pDocument, *pDatatype, *pStatus;
    uint32_t Status, Priority, Position, TotalPages, PagesPrinted;
    SYSTEMTIME Submitted;
} JOB_INFO_1;

static SYSTEMTIME system_time(long ms)
{
    time_t t = ms / 1000;
    struct tm tm;
    SYSTEMTIME s;
    gmtime_r(&t, &tm);
    s.wYear = tm.tm_year + 1900;
    s.wMonth = tm.tm_mon + 1;
    s.wDayOfWeek = tm.tm_wday;
    s.wDay = tm.tm_mday;
    s.wHour = tm.tm_hour;
    s.wMinute = tm.tm_min;
    s.wSecond = tm.tm_sec;
    s.wMilliseconds = ms % 1000;
    return s;
}

static const char *status_text(int status)
{
    return status & JOB_STATUS_PAUSED ? "Paused" : status & JOB_STATUS_PRINTED ? "Printed" : "";
}

static void fill_job_info(JOB_INFO_1 *info, const printer *p, const job *j, int position, char **tail)
{
    info->JobId = j->id;
    info->pPrinterName = put_string(tail, p->name);
    info->pMachineName = put_string(tail, j->machine);
    info->pUserName = put_string(tail, j->user);
    info->pDocument = put_string(tail, j->document);
    info->pDatatype = put_string(tail, "RAW");
    info->pStatus = put_string(tail, status_text(j->status));
    info->Status = j->status;
    info->Priority = 1;
    info->Position = position;
    info->TotalPages = j->pages;
    info->PagesPrinted = j->status & JOB_STATUS_PRINTED ? info->TotalPages : 0;
    info->Submitted = system_time(j->submitted);
}

static size_t job_strings(const printer *p, const job *j)
{
    return strlen(p->name) + strlen(j->machine) + strlen(j->user) + strlen(j->document) + strlen(status_text(j->status)) + 4 + 6;
}

int32_t EnumJobs(printer *p, int32_t first, int32_t count, int32_t level, uint8_t *buf, int32_t cbBuf, int32_t *needed, int32_t *returned)
{
    job jobs[MAX_JOBS];
    int n, i, last;
    size_t size = 0;
    char *tail;
    *needed = *returned = 0;
    if (!p || p->hdr.magic != WIN32_HANDLE_MAGIC || level != 1) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    n = scan_queue(p, jobs, MAX_JOBS);
    last = first + count < n ? first + count : n;
    for (i = first; i < last; i++)
        size += sizeof(JOB_INFO_1) + job_strings(p, &jobs[i]);
    *needed = (int32_t)size;
    if (size > (size_t)cbBuf || (!buf && size)) {
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    tail = (char *)buf + size;
    for (i = first; i < last; i++)
        fill_job_info((JOB_INFO_1 *)buf + (i - first), p, &jobs[i], i + 1, &tail);
    *returned = last > first ? last - first : 0;
    return 1;
}

int32_t GetJob(printer *p, int32_t id, int32_t level, uint8_t *buf, int32_t cbBuf, int32_t *needed)
{
    job jobs[MAX_JOBS], *j;
    int n;
    size_t size;
    char *tail;
    if (!p || p->hdr.magic != WIN32_HANDLE_MAGIC || level != 1) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    n = scan_queue(p, jobs, MAX_JOBS);
    if (!(j = find_job(jobs, n, id))) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    size = sizeof(JOB_INFO_1) + job_strings(p, j);
    *needed = (int32_t)size;
    if ((size_t)cbBuf < size) {
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    tail = (char *)buf + size;
    fill_job_info((JOB_INFO_1 *)buf, p, j, (int)(j - jobs) + 1, &tail);
    return 1;
}

#define JOB_CONTROL_PAUSE 1
#define JOB_CONTROL_RESUME 2
#define JOB_CONTROL_CANCEL 3
#define JOB_CONTROL_RESTART 4
#define JOB_CONTROL_DELETE 5
#define JOB_CONTROL_RELEASE 9

int32_t SetJob(printer *p, int32_t id, int32_t level, uint8_t *info, int32_t command)
{
    job jobs[MAX_JOBS], *j;
    int n, fd;
    char path[1400];
    if (!p || p->hdr.magic != WIN32_HANDLE_MAGIC)
        return 0;
    n = scan_queue(p, jobs, MAX_JOBS);
    if (!(j = find_job(jobs, n, id))) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    fd = lock_root();
    switch (command) {
    case JOB_CONTROL_PAUSE:
        if (!(j->status & JOB_STATUS_PRINTED))
            set_status(p, j, j->status | JOB_STATUS_PAUSED);
        break;
    case JOB_CONTROL_RESUME:
    case JOB_CONTROL_RELEASE:
        /* A released job prints at once: this printer takes no time. */
        if (j->status & JOB_STATUS_PAUSED)
            set_status(p, j, JOB_STATUS_PRINTED);
        break;
    case JOB_CONTROL_RESTART:
        set_status(p, j, JOB_STATUS_RESTART | JOB_STATUS_PRINTED);
        break;
    case JOB_CONTROL_CANCEL:
    case JOB_CONTROL_DELETE:
        job_path(p, j, path, sizeof path);
        unlink(path);
        break;
    case 0:
        break;
    default:
        unlock_root(fd);
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    unlock_root(fd);
    return 1;
}

/* StartDocPrinter / EndDocPrinter / EndPagePrinter take int handles in PrintAPI and are not called: they refuse. */
int32_t StartDocPrinter(int32_t h, int32_t level, uint8_t *info)
{
    errno = ERROR_INVALID_PARAMETER;
    return 0;
}

int32_t EndDocPrinter(int32_t h)
{
    return 0;
}

int32_t EndPagePrinter(int32_t h)
{
    return 0;
}

/* ---- change notifications ---- */

typedef struct {
    uint16_t Type, Reserved0;
    uint32_t Reserved1, Reserved2, Count;
    uint16_t *pFields;
} PRINTER_NOTIFY_OPTIONS_TYPE;

typedef struct {
    uint32_t Version, Flags, Count;
    PRINTER_NOTIFY_OPTIONS_TYPE *pTypes;
} PRINTER_NOTIFY_OPTIONS;

typedef struct {
    uint16_t Type, Field;
    uint32_t Reserved, Id;
    union {
        uint32_t adwData[2];
        struct {
            uint32_t cbBuf;
            void *pBuf;
        } Data;
    } NotifyData;
} PRINTER_NOTIFY_INFO_DATA;

typedef struct {
    uint32_t Version, Flags, Count;
    PRINTER_NOTIFY_INFO_DATA aData[1];
} PRINTER_NOTIFY_INFO;

enum {
    JOB_NOTIFY_FIELD_PRINTER_NAME = 0x00, JOB_NOTIFY_FIELD_MACHINE_NAME = 0x01, JOB_NOTIFY_FIELD_PORT_NAME = 0x02,
    JOB_NOTIFY_FIELD_USER_NAME = 0x03, JOB_NOTIFY_FIELD_NOTIFY_NAME = 0x04, JOB_NOTIFY_FIELD_DATATYPE = 0x05,
    JOB_NOTIFY_FIELD_PRINT_PROCESSOR = 0x06, JOB_NOTIFY_FIELD_DRIVER_NAME = 0x08, JOB_NOTIFY_FIELD_DEVMODE = 0x09,
    JOB_NOTIFY_FIELD_STATUS = 0x0A, JOB_NOTIFY_FIELD_STATUS_STRING = 0x0B, JOB_NOTIFY_FIELD_DOCUMENT = 0x0D,
    JOB_NOTIFY_FIELD_PRIORITY = 0x0E, JOB_NOTIFY_FIELD_POSITION = 0x0F, JOB_NOTIFY_FIELD_SUBMITTED = 0x10,
    JOB_NOTIFY_FIELD_TOTAL_PAGES = 0x14, JOB_NOTIFY_FIELD_PAGES_PRINTED = 0x15, JOB_NOTIFY_FIELD_TOTAL_BYTES = 0x16,
    JOB_NOTIFY_FIELD_BYTES_PRINTED = 0x17
};

/* DEVMODEW, up to the fields a job's settings are read from. */
typedef struct {
    uint16_t dmDeviceName[32];
    uint16_t dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    uint32_t dmFields;
    int16_t dmOrientation, dmPaperSize, dmPaperLength, dmPaperWidth, dmScale, dmCopies, dmDefaultSource, dmPrintQuality;
    int16_t dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    uint16_t dmFormName[32];
    uint16_t dmLogPixels;
    uint32_t dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
    uint32_t dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1, dmReserved2, dmPanningWidth, dmPanningHeight;
} DEVMODEW;

#define DM_COPIES 0x100
#define DM_COLOR 0x800
#define DM_DUPLEX 0x1000

static const uint16_t default_fields[] = {
    JOB_NOTIFY_FIELD_PRINTER_NAME, JOB_NOTIFY_FIELD_MACHINE_NAME, JOB_NOTIFY_FIELD_USER_NAME, JOB_NOTIFY_FIELD_STATUS,
    JOB_NOTIFY_FIELD_DOCUMENT, JOB_NOTIFY_FIELD_TOTAL_PAGES, JOB_NOTIFY_FIELD_PAGES_PRINTED, JOB_NOTIFY_FIELD_DEVMODE,
    JOB_NOTIFY_FIELD_SUBMITTED};

static void take_fields(change_handle *c, const PRINTER_NOTIFY_OPTIONS *o)
{
    uint32_t t, i;
    c->nfields = 0;
    for (t = 0; o && o->pTypes && o->Count < 8 && t < o->Count; t++)
        if (o->pTypes[t].Type == JOB_NOTIFY_TYPE && o->pTypes[t].pFields)
            for (i = 0; i < o->pTypes[t].Count && c->nfields < MAX_FIELDS; i++)
                c->fields[c->nfields++] = o->pTypes[t].pFields[i];
    if (c->nfields == 0) {
        c->nfields = sizeof default_fields / sizeof default_fields[0];
        memcpy(c->fields, default_fields, sizeof default_fields);
    }
}

static int job_changed(const job *a, const job *b)
{
    return a->status != b->status || a->pages != b->pages || a->copies != b->copies;
}

/* The kinds of change between what the handle last reported and the queue now. */
static uint32_t pending_changes(change_handle *c, job *now, int n)
{
    uint32_t change = 0;
    int i;
    for (i = 0; i < n; i++) {
        job *old = find_job(c->known, c->njobs, now[i].id);
        change |= !old ? PRINTER_CHANGE_ADD_JOB : job_changed(old, &now[i]) ? PRINTER_CHANGE_SET_JOB : 0;
    }
    for (i = 0; i < c->njobs; i++)
        if (!find_job(now, n, c->known[i].id))
            change |= PRINTER_CHANGE_DELETE_JOB;
    return change & c->flags;
}

static uint32_t wait_change(win32_handle *h, uint32_t ms)
{
    change_handle *c = (change_handle *)h;
    long until = now_ms() + (ms == 0xFFFFFFFF ? 0x7FFFFFFFL : (long)ms);
    for (;;) {
        job jobs[MAX_JOBS];
        int n = scan_queue(c->printer, jobs, MAX_JOBS);
        if (pending_changes(c, jobs, n))
            return 0;
        if (now_ms() >= until)
            return 0x102;
        usleep(100000);
    }
}

win32_handle *FindFirstPrinterChangeNotification(printer *p, int32_t flags, int32_t options, const PRINTER_NOTIFY_OPTIONS *notify)
{
    change_handle *c;
    if (!p || p->hdr.magic != WIN32_HANDLE_MAGIC) {
        errno = ERROR_INVALID_PARAMETER;
        return (win32_handle *)(intptr_t)-1;
    }
    c = calloc(1, sizeof *c);
    c->hdr.magic = WIN32_HANDLE_MAGIC;
    c->hdr.wait = wait_change;
    c->printer = p;
    c->flags = flags ? (uint32_t)flags : 0xFFFFFFFF;
    take_fields(c, notify);
    c->njobs = scan_queue(p, c->known, MAX_JOBS);
    return &c->hdr;
}

static void put_wide(PRINTER_NOTIFY_INFO_DATA *d, const char *s, uint8_t **tail)
{
    size_t n = strlen(s), k = 0;
    const unsigned char *u = (const unsigned char *)s;
    uint16_t *w;
    *tail -= (n + 1) * 2;
    w = (uint16_t *)*tail;
    /* UTF-8 to UTF-16 (characters of the basic plane; never longer than the bytes) */
    while (*u) {
        uint32_t c = *u++;
        if (c >= 0xE0 && u[0] && u[1])
            c = ((c & 0x0F) << 12) | ((u[0] & 0x3F) << 6) | (u[1] & 0x3F), u += 2;
        else if (c >= 0xC0 && u[0])
            c = ((c & 0x1F) << 6) | (u[0] & 0x3F), u++;
        w[k++] = (uint16_t)c;
    }
    w[k] = 0;
    d->NotifyData.Data.cbBuf = (uint32_t)((k + 1) * 2);
    d->NotifyData.Data.pBuf = w;
}

static void put_field(PRINTER_NOTIFY_INFO_DATA *d, const printer *p, const job *j, int position, uint8_t **tail)
{
    *tail = (uint8_t *)((uintptr_t)*tail & ~(uintptr_t)7);
    switch (d->Field) {
    case JOB_NOTIFY_FIELD_PRINTER_NAME: put_wide(d, p->name, tail); break;
    case JOB_NOTIFY_FIELD_MACHINE_NAME: put_wide(d, j->machine, tail); break;
    case JOB_NOTIFY_FIELD_USER_NAME:
    case JOB_NOTIFY_FIELD_NOTIFY_NAME: put_wide(d, j->user, tail); break;
    case JOB_NOTIFY_FIELD_DOCUMENT: put_wide(d, j->document, tail); break;
    case JOB_NOTIFY_FIELD_STATUS_STRING: put_wide(d, status_text(j->status), tail); break;
    case JOB_NOTIFY_FIELD_DATATYPE: put_wide(d, "RAW", tail); break;
    case JOB_NOTIFY_FIELD_PORT_NAME: put_wide(d, "FILE:", tail); break;
    case JOB_NOTIFY_FIELD_DRIVER_NAME: put_wide(d, "Stand-in", tail); break;
    case JOB_NOTIFY_FIELD_PRINT_PROCESSOR: put_wide(d, "WinPrint", tail); break;
    case JOB_NOTIFY_FIELD_STATUS: d->NotifyData.adwData[0] = j->status; break;
    case JOB_NOTIFY_FIELD_PRIORITY: d->NotifyData.adwData[0] = 1; break;
    case JOB_NOTIFY_FIELD_POSITION: d->NotifyData.adwData[0] = position; break;
    case JOB_NOTIFY_FIELD_TOTAL_PAGES: d->NotifyData.adwData[0] = j->pages; break;
    case JOB_NOTIFY_FIELD_PAGES_PRINTED: d->NotifyData.adwData[0] = j->status & JOB_STATUS_PRINTED ? j->pages : 0; break;
    case JOB_NOTIFY_FIELD_TOTAL_BYTES: d->NotifyData.adwData[0] = j->bytes; break;
    case JOB_NOTIFY_FIELD_BYTES_PRINTED: d->NotifyData.adwData[0] = j->status & JOB_STATUS_PRINTED ? j->bytes : 0; break;
    case JOB_NOTIFY_FIELD_SUBMITTED: {
        SYSTEMTIME *t;
        *tail -= sizeof *t;
        t = (SYSTEMTIME *)*tail;
        *t = system_time(j->submitted);
        d->NotifyData.Data.cbBuf = sizeof *t;
        d->NotifyData.Data.pBuf = t;
        break;
    }
    case JOB_NOTIFY_FIELD_DEVMODE: {
        DEVMODEW *m;
        size_t i;
        *tail -= sizeof *m;
        m = (DEVMODEW *)*tail;
        memset(m, 0, sizeof *m);
        for (i = 0; i < 31 && p->name[i]; i++)
            m->dmDeviceName[i] = (unsigned char)p->name[i];
        m->dmSpecVersion = m->dmDriverVersion = 0x401;
        m->dmSize = sizeof *m;
        m->dmFields = DM_COPIES | DM_COLOR | DM_DUPLEX;
        m->dmCopies = (int16_t)(j->copies > 0 ? j->copies : 1);
        m->dmColor = j->color ? 2 : 1;
        m->dmDuplex = j->duplex ? 2 : 1;
        d->NotifyData.Data.cbBuf = sizeof *m;
        d->NotifyData.Data.pBuf = m;
        break;
    }
    default: break;
    }
}

/* One block (freed by FreePrinterNotifyInfo): the header, the records, then what they point to. */
int32_t FindNextPrinterChangeNotification(win32_handle *h, int32_t *change, const PRINTER_NOTIFY_OPTIONS *options, PRINTER_NOTIFY_INFO **info)
{
    change_handle *c = (change_handle *)h;
    job jobs[MAX_JOBS], report[2 * MAX_JOBS];
    int n, i, k, nreport = 0, refresh = options && (options->Flags & PRINTER_NOTIFY_OPTIONS_REFRESH);
    size_t size;
    uint8_t *tail;
    PRINTER_NOTIFY_INFO *out;
    if (!c || c->hdr.magic != WIN32_HANDLE_MAGIC || c->hdr.wait != wait_change) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    n = scan_queue(c->printer, jobs, MAX_JOBS);
    *change = (int32_t)pending_changes(c, jobs, n);
    for (i = 0; i < n; i++) {
        job *old = find_job(c->known, c->njobs, jobs[i].id);
        if (refresh || !old || job_changed(old, &jobs[i]))
            report[nreport++] = jobs[i];
    }
    for (i = 0; i < c->njobs; i++)
        if (!find_job(jobs, n, c->known[i].id) && !(c->known[i].status & JOB_STATUS_PRINTED)) {
            /* A job leaving the queue unprinted is reported deleted; a printed one leaves as last reported, printed
               (the program keeps a job's last state: printed or deleted). */
            report[nreport] = c->known[i];
            report[nreport++].status = JOB_STATUS_DELETED;
        }
    memcpy(c->known, jobs, n * sizeof *jobs);
    c->njobs = n;
    if (!info)
        return 1;
    size = sizeof(PRINTER_NOTIFY_INFO) + (size_t)nreport * c->nfields * (sizeof(PRINTER_NOTIFY_INFO_DATA) + 600 + sizeof(DEVMODEW));
    out = calloc(1, size);
    out->Version = 2;
    out->Count = nreport * c->nfields;
    tail = (uint8_t *)out + size;
    for (i = 0; i < nreport; i++)
        for (k = 0; k < c->nfields; k++) {
            PRINTER_NOTIFY_INFO_DATA *d = &out->aData[i * c->nfields + k];
            d->Type = JOB_NOTIFY_TYPE;
            d->Field = c->fields[k];
            d->Id = report[i].id;
            put_field(d, c->printer, &report[i], i + 1, &tail);
        }
    *info = out;
    return 1;
}

int32_t FreePrinterNotifyInfo(void *info)
{
    free(info);
    return 1;
}

int16_t FindNextChangeNotification(win32_handle *h)
{
    return h && h->magic == WIN32_HANDLE_MAGIC;
}

int32_t FindClosePrinterChangeNotification(win32_handle *h)
{
    if (!h || h->magic != WIN32_HANDLE_MAGIC)
        return 0;
    h->magic = 0;
    return 1;
}
