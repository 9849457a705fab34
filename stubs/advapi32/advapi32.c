/*
 * Stand-in for the Windows service control manager functions of advapi32 and for the kernel32
 * console functions GetConsoleWindow and FreeConsole, so that the host's install, uninstall,
 * pause, resume and dalviren jobs run under Mono on Linux. It is not the Windows library.
 * Each installed service is a file <name>.service (key=value lines) in the folder named by the
 * environment variable SCM_STANDIN_DIR, else the folder "scm" beside this library. StartService
 * runs the service's command line under "mono-service --no-daemon" in a new session and records
 * its pid; ControlService(STOP) sends it SIGTERM (mono-service then calls OnStop).
 * Errors are reported as Win32 codes through errno, which Mono hands to GetLastWin32Error.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

typedef uint16_t WCHAR;
typedef uint32_t DWORD;
typedef int BOOL;

#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_SERVICE_CONTROL 1052
#define ERROR_SERVICE_ALREADY_RUNNING 1056
#define ERROR_SERVICE_DOES_NOT_EXIST 1060
#define ERROR_SERVICE_NOT_ACTIVE 1062
#define ERROR_SERVICE_EXISTS 1073
#define SC_MANAGER_CREATE_SERVICE 0x0002
#define SERVICE_STOPPED 1
#define SERVICE_STOP_PENDING 3
#define SERVICE_RUNNING 4

typedef struct { DWORD type, state, controls, exitCode, specificExitCode, checkPoint, waitHint; } SERVICE_STATUS;
typedef struct { DWORD type, delay; } SC_ACTION;
typedef struct { WCHAR *description; } SERVICE_DESCRIPTION;
typedef struct { DWORD resetPeriod; WCHAR *rebootMsg, *command; DWORD count; SC_ACTION *actions; } SERVICE_FAILURE_ACTIONS;

typedef struct { int manager; char name[256]; } Handle;
typedef struct { char bin[4096], display[512], description[1024], failure[512]; DWORD start; int pid; } Service;

/* UTF-16 (CharSet.Unicode) to UTF-8; NULL stays NULL. */
static void u8(const WCHAR *w, char *out, size_t size)
{
    size_t n = 0;
    out[0] = 0;
    if (!w) return;
    for (; *w && n + 5 < size; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) { c = 0x10000 + ((c - 0xD800) << 10) + (w[1] - 0xDC00); w++; }
        if (c < 0x80) out[n++] = c;
        else if (c < 0x800) { out[n++] = 0xC0 | c >> 6; out[n++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[n++] = 0xE0 | c >> 12; out[n++] = 0x80 | (c >> 6 & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xF0 | c >> 18; out[n++] = 0x80 | (c >> 12 & 0x3F); out[n++] = 0x80 | (c >> 6 & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

static const char *folder(void)
{
    static char path[4096];
    const char *env = getenv("SCM_STANDIN_DIR");
    Dl_info info;
    if (env && *env) snprintf(path, sizeof path, "%s", env);
    else {
        char *slash;
        dladdr((void *)folder, &info);
        snprintf(path, sizeof path - 4, "%s", info.dli_fname);
        slash = strrchr(path, '/');
        strcpy(slash ? slash + 1 : path, "scm");
    }
    mkdir(path, 0755);
    return path;
}

static void file(char *out, const char *name, const char *ext)
{
    snprintf(out, 4096, "%s/%s.%s", folder(), name, ext);
}

static int load(const char *name, Service *s)
{
    char path[4096], line[4200];
    FILE *f;
    memset(s, 0, sizeof *s);
    file(path, name, "service");
    if (!(f = fopen(path, "r"))) return 0;
    while (fgets(line, sizeof line, f)) {
        char *v = strchr(line, '=');
        if (!v) continue;
        *v++ = 0;
        v[strcspn(v, "\n")] = 0;
        if (!strcmp(line, "binpath")) snprintf(s->bin, sizeof s->bin, "%s", v);
        else if (!strcmp(line, "display")) snprintf(s->display, sizeof s->display, "%s", v);
        else if (!strcmp(line, "description")) snprintf(s->description, sizeof s->description, "%s", v);
        else if (!strcmp(line, "failure")) snprintf(s->failure, sizeof s->failure, "%s", v);
        else if (!strcmp(line, "start")) s->start = atoi(v);
        else if (!strcmp(line, "pid")) s->pid = atoi(v);
    }
    fclose(f);
    return 1;
}

static int save(const char *name, const Service *s)
{
    char path[4096];
    FILE *f;
    file(path, name, "service");
    if (!(f = fopen(path, "w"))) return 0;
    fprintf(f, "binpath=%s\ndisplay=%s\ndescription=%s\nfailure=%s\nstart=%u\npid=%d\n",
            s->bin, s->display, s->description, s->failure, s->start, s->pid);
    return fclose(f) == 0;
}

/* A pid counts as running while /proc shows it and it is not a zombie. */
static int alive(int pid)
{
    char path[64], stat[512], *p;
    FILE *f;
    size_t n;
    if (pid <= 0) return 0;
    snprintf(path, sizeof path, "/proc/%d/stat", pid);
    if (!(f = fopen(path, "r"))) return 0;
    n = fread(stat, 1, sizeof stat - 1, f);
    fclose(f);
    stat[n] = 0;
    p = strrchr(stat, ')');
    return p && p[1] == ' ' && p[2] != 'Z' && p[2] != 'X';
}

static void *fail(int error) { errno = error; return NULL; }
static BOOL failed(int error) { errno = error; return 0; }

static Handle *handle(int manager, const char *name)
{
    Handle *h = calloc(1, sizeof *h);
    h->manager = manager;
    snprintf(h->name, sizeof h->name, "%s", name);
    return h;
}

void *OpenSCManagerW(const WCHAR *machine, const WCHAR *database, DWORD desired)
{
    if ((desired & SC_MANAGER_CREATE_SERVICE) && access(folder(), W_OK) != 0) return fail(ERROR_ACCESS_DENIED);
    return handle(1, "");
}

void *CreateServiceW(Handle *scm, const WCHAR *name, const WCHAR *display, DWORD access, DWORD type, DWORD start,
                     DWORD errorControl, const WCHAR *bin, const WCHAR *group, DWORD *tag, const WCHAR *dependencies,
                     const WCHAR *startName, const WCHAR *password)
{
    char n[256];
    Service s;
    u8(name, n, sizeof n);
    if (!scm || !scm->manager || !*n || strchr(n, '/')) return fail(ERROR_INVALID_PARAMETER);
    if (load(n, &s)) return fail(ERROR_SERVICE_EXISTS);
    u8(bin, s.bin, sizeof s.bin);
    u8(display, s.display, sizeof s.display);
    s.start = start;
    if (!save(n, &s)) return fail(ERROR_ACCESS_DENIED);
    return handle(0, n);
}

void *OpenServiceW(Handle *scm, const WCHAR *name, DWORD access)
{
    char n[256];
    Service s;
    u8(name, n, sizeof n);
    if (!scm || !scm->manager || strchr(n, '/')) return fail(ERROR_INVALID_PARAMETER);
    if (!load(n, &s)) return fail(ERROR_SERVICE_DOES_NOT_EXIST);
    return handle(0, n);
}

BOOL ChangeServiceConfig2W(Handle *h, DWORD level, void *info)
{
    Service s;
    if (!h || h->manager || !load(h->name, &s)) return failed(ERROR_SERVICE_DOES_NOT_EXIST);
    if (level == 1) {
        u8(((SERVICE_DESCRIPTION *)info)->description, s.description, sizeof s.description);
        s.description[strcspn(s.description, "\n")] = 0;
    } else if (level == 2) {
        SERVICE_FAILURE_ACTIONS *fa = info;
        int n = snprintf(s.failure, sizeof s.failure, "reset %u;", fa->resetPeriod);
        for (DWORD i = 0; i < fa->count && n < (int)sizeof s.failure; i++)
            n += snprintf(s.failure + n, sizeof s.failure - n, " %u/%u", fa->actions[i].type, fa->actions[i].delay);
    } else return failed(ERROR_INVALID_PARAMETER);
    return save(h->name, &s) ? 1 : failed(ERROR_ACCESS_DENIED);
}

/* Splits the binary path name: a quoted or bare program path, then blank-separated arguments. */
static int split(char *line, char **argv, int max)
{
    int n = 0;
    while (*line && n < max) {
        while (*line == ' ') line++;
        if (!*line) break;
        if (*line == '"') {
            argv[n++] = ++line;
            line += strcspn(line, "\"");
        } else {
            argv[n++] = line;
            line += strcspn(line, " ");
        }
        if (*line) *line++ = 0;
    }
    return n;
}

BOOL StartServiceW(Handle *h, DWORD argc, const WCHAR **args)
{
    Service s;
    char lock[4096], log[4096], lockArg[4200], bin[4096];
    char *argv[64] = { "mono-service", "--no-daemon", lockArg };
    int fds[2], pid = 0, null;
    pid_t child;
    if (!h || h->manager || !load(h->name, &s)) return failed(ERROR_SERVICE_DOES_NOT_EXIST);
    if (alive(s.pid)) return failed(ERROR_SERVICE_ALREADY_RUNNING);
    file(lock, h->name, "lock");
    file(log, h->name, "log");
    unlink(lock);
    snprintf(lockArg, sizeof lockArg, "-l:%s", lock);
    snprintf(bin, sizeof bin, "%s", s.bin);
    split(bin, argv + 3, 60);
    if (pipe(fds) != 0) return failed(errno);
    /* Fork twice so that the service belongs to no caller and leaves no zombie behind. */
    child = fork();
    if (child == 0) {
        pid_t service = fork();
        if (service == 0) {
            sigset_t none;
            sigemptyset(&none);
            sigprocmask(SIG_SETMASK, &none, NULL);
            setsid();
            null = open("/dev/null", O_RDONLY);
            dup2(null, 0);
            dup2(open(log, O_WRONLY | O_CREAT | O_APPEND, 0644), 1);
            dup2(1, 2);
            for (int fd = 3; fd < 1024; fd++) close(fd);
            execvp(argv[0], argv);
            _exit(127);
        }
        write(fds[1], &service, sizeof service);
        _exit(0);
    }
    close(fds[1]);
    if (child > 0) {
        waitpid(child, NULL, 0);
        if (read(fds[0], &pid, sizeof pid) != sizeof pid) pid = 0;
    }
    close(fds[0]);
    if (pid <= 0) return failed(ERROR_ACCESS_DENIED);
    s.pid = pid;
    return save(h->name, &s) ? 1 : failed(ERROR_ACCESS_DENIED);
}

BOOL QueryServiceStatus(Handle *h, SERVICE_STATUS *status)
{
    Service s;
    if (!h || h->manager || !load(h->name, &s)) return failed(ERROR_SERVICE_DOES_NOT_EXIST);
    memset(status, 0, sizeof *status);
    status->type = 0x10;
    status->state = alive(s.pid) ? SERVICE_RUNNING : SERVICE_STOPPED;
    status->controls = status->state == SERVICE_RUNNING ? 1 : 0;
    return 1;
}

BOOL ControlService(Handle *h, DWORD control, SERVICE_STATUS *status)
{
    Service s;
    if (!h || h->manager || !load(h->name, &s)) return failed(ERROR_SERVICE_DOES_NOT_EXIST);
    if (control != 1) return failed(ERROR_INVALID_SERVICE_CONTROL);
    if (!alive(s.pid)) return failed(ERROR_SERVICE_NOT_ACTIVE);
    if (kill(s.pid, SIGTERM) != 0) return failed(ERROR_ACCESS_DENIED);
    QueryServiceStatus(h, status);
    status->state = SERVICE_STOP_PENDING;
    return 1;
}

BOOL DeleteService(Handle *h)
{
    char path[4096];
    Service s;
    if (!h || h->manager || !load(h->name, &s)) return failed(ERROR_SERVICE_DOES_NOT_EXIST);
    file(path, h->name, "lock");
    unlink(path);
    file(path, h->name, "service");
    return unlink(path) == 0 ? 1 : failed(ERROR_ACCESS_DENIED);
}

BOOL CloseServiceHandle(Handle *h)
{
    if (!h) return failed(6);
    free(h);
    return 1;
}

/* No process here has a console window. */
void *GetConsoleWindow(void) { return NULL; }

/* Detaches the process from its controlling terminal. */
BOOL FreeConsole(void) { return setsid() != -1 ? 1 : failed(ERROR_ACCESS_DENIED); }
