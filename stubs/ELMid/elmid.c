/*
 * Stand-in for the register's link DLL ELMid.dll (a device, not rebuilt here).
 * Built into libELMid.so, which Mono loads for DllImport("ELMid.dll"). It keeps
 * "the register's memory" as files in the folder $ELMID_STORE: what a download
 * stores, an upload gives back. journal.txt there holds every command string
 * received. $ELMID_DELAY_MS makes each Translate take that long, so that a
 * Cancel can land during a transfer.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define ERR_FDS_FILE 3
#define ERR_SEQ 21
#define ERR_BLK 36

static int params[16];
static volatile int cancelled;
static char last_job[5] = "0000";

static const char *store(void)
{
    const char *s = getenv("ELMID_STORE");
    if (s == NULL || *s == '\0')
        s = "elmid_store";
    mkdir(s, 0777);
    return s;
}

static int copy_file(const char *from, const char *to)
{
    FILE *in = fopen(from, "rb"), *out;
    char buf[4096];
    size_t n;
    if (in == NULL)
        return -1;
    out = fopen(to, "wb");
    if (out == NULL) {
        fclose(in);
        return -1;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    return 0;
}

/* Copies base.fds, base.dat and base.002 ... from one base path to another. */
static int copy_set(const char *from, const char *to)
{
    char a[4096], b[4096];
    int i;
    snprintf(a, sizeof a, "%s.fds", from);
    snprintf(b, sizeof b, "%s.fds", to);
    if (copy_file(a, b) != 0)
        return -1;
    snprintf(a, sizeof a, "%s.dat", from);
    snprintf(b, sizeof b, "%s.dat", to);
    copy_file(a, b);
    for (i = 2; i <= 999; i++) {
        snprintf(b, sizeof b, "%s.%03d", to, i);
        remove(b);
    }
    for (i = 2; i <= 999; i++) {
        snprintf(a, sizeof a, "%s.%03d", from, i);
        snprintf(b, sizeof b, "%s.%03d", to, i);
        if (copy_file(a, b) != 0)
            break;
    }
    return 0;
}

static int exists(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0;
}

static void strip_ext(char *path)
{
    char *dot = strrchr(path, '.'), *slash = strrchr(path, '/');
    if (dot != NULL && (slash == NULL || dot > slash))
        *dot = '\0';
}

/* Sleeps ELMID_DELAY_MS in small steps; returns 1 when a Cancel arrived. */
static int wait_or_cancel(void)
{
    const char *d = getenv("ELMID_DELAY_MS");
    int ms = d ? atoi(d) : 0, t;
    for (t = 0; t < ms && !cancelled; t += 10)
        usleep(10000);
    if (cancelled) {
        cancelled = 0;
        return 1;
    }
    return 0;
}

/* fds: the send file; dat: the data file (base path for blocks after its extension); reply: echo target */
static int translate(const char *cmd, const char *fds, const char *dat, const char *reply)
{
    char line[1024], key[4096], base[4096], path[4096], status[5], *tok, *save, *p[6] = {0};
    int job, np = 0, nn;
    unsigned int head;
    FILE *f;

    snprintf(path, sizeof path, "%s/journal.txt", store());
    f = fopen(path, "a");
    if (f != NULL) {
        fprintf(f, "%s\n", cmd ? cmd : "");
        fclose(f);
    }
    if (wait_or_cancel())
        return ERR_BLK;
    if (cmd == NULL)
        return ERR_SEQ;

    snprintf(line, sizeof line, "%s", cmd);
    tok = strtok_r(line, "/", &save);
    if (tok != NULL && tok[0] == 'P')
        tok = strtok_r(NULL, "/", &save);
    if (tok == NULL || strlen(tok) != 5 || tok[2] != '-')
        return ERR_SEQ;
    job = (int)strtol(tok, NULL, 16);
    memcpy(status, last_job, 5);
    memcpy(last_job, tok, 2);
    memcpy(last_job + 2, tok + 3, 2);
    while (np < 5 && (p[np] = strtok_r(NULL, "/", &save)) != NULL)
        np++;

    snprintf(base, sizeof base, "%s", dat);
    strip_ext(base);
    switch (job) {
    case 0x10:
        f = fopen(fds, "r");
        if (f == NULL)
            return ERR_FDS_FILE;
        if (fscanf(f, "%4x", &head) != 1) {
            fclose(f);
            return ERR_FDS_FILE;
        }
        fclose(f);
        if (head >> 8)
            snprintf(key, sizeof key, "%s/F_%02X", store(), head >> 8);
        else
            snprintf(key, sizeof key, "%s/T_%02X", store(), head & 0xFF);
        snprintf(path, sizeof path, "%s.fds", base);
        if (strcmp(path, fds) != 0)
            copy_file(fds, path);
        return copy_set(base, key) == 0 ? 0 : ERR_FDS_FILE;
    case 0x20:
        if (np < 1)
            return ERR_SEQ;
        nn = (int)strtol(p[0], NULL, 16);
        snprintf(key, sizeof key, "%s/F_%02X", store(), nn);
        snprintf(path, sizeof path, "%s.fds", key);
        if (!exists(path))
            snprintf(key, sizeof key, "%s/T_%02X", store(), nn);
        return copy_set(key, base) == 0 ? 0 : ERR_FDS_FILE;
    case 0x40:
        snprintf(path, sizeof path, "%s/ram.img", store());
        return copy_file(dat, path) == 0 ? 0 : ERR_FDS_FILE;
    case 0x50:
        snprintf(path, sizeof path, "%s/ram.img", store());
        return copy_file(path, dat) == 0 ? 0 : ERR_FDS_FILE;
    case 0x93:
        return copy_file(fds, reply) == 0 ? 0 : ERR_FDS_FILE;
    case 0x99:
        f = fopen(dat, "w");
        if (f == NULL)
            return ERR_FDS_FILE;
        fputs(status, f);
        fclose(f);
        return 0;
    case 0x70:
    case 0x90:
        snprintf(path, sizeof path, "%s/journal.txt", store());
        return copy_file(path, dat) == 0 ? 0 : ERR_FDS_FILE;
    case 0x30: case 0x31: case 0x32: case 0x3F: case 0x91:
        return 0;
    }
    return ERR_SEQ;
}

int EL_IF_Initialize(void) { return 0; }
int EL_IF_Open_RS(int term, int port, int baud, int duplex) { return 0; }
int EL_IF_Open_USB(const char *dev) { return 0; }
int EL_IF_Close(void) { return 0; }
int EL_IF_Finalize(void) { return 0; }
int EL_IF_Cancel(void) { cancelled = 1; return 0; }

int EL_IF_SetParam(int i, int v)
{
    if (i >= 0 && i < 16)
        params[i] = v;
    return 0;
}

int EL_IF_GetParam(int i) { return i >= 0 && i < 16 ? params[i] : 0; }

int EL_IF_Translate(const char *cmd, const char *path)
{
    char fds[4096], dat[4096];
    snprintf(fds, sizeof fds, "%s.fds", path);
    snprintf(dat, sizeof dat, "%s.dat", path);
    return translate(cmd, fds, dat, path);
}

int EL_IF_TranslateExt(const char *cmd, const char *fds, const char *dat)
{
    return translate(cmd, fds, dat, dat);
}
