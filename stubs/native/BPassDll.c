/* Stand-in for BPassDll.dll, the BIOS power password, which lives in the board's firmware. It
 * keeps one record "password,hint" in a file named by BPASS_RECORD (by default
 * ~/.bpass-record); the factory record bpass-factory.txt beside this library is copied there
 * when none exists yet. Shared by the launcher (Smart6) and the recorder settings (srdui). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { CHGPW = 1, CHECK = 3, SETUP = 4, HINT = 5 };

static void record_path(char *out, size_t size)
{
    const char *env = getenv("BPASS_RECORD");
    if (env && *env)
        snprintf(out, size, "%s", env);
    else
        snprintf(out, size, "%s/.bpass-record", getenv("HOME") ? getenv("HOME") : ".");
}

/* Reads the record, first copying the factory record when there is none. 0 on success. */
static int read_record(char *record, size_t size)
{
    char path[4096];
    record_path(path, sizeof path);
    FILE *f = fopen(path, "r");
    if (f == NULL) {
        Dl_info info;
        char library[4096], factory[4096];
        dladdr((void *)read_record, &info);
        snprintf(library, sizeof library, "%s", info.dli_fname);
        snprintf(factory, sizeof factory, "%s/bpass-factory.txt", dirname(library));
        FILE *in = fopen(factory, "r"), *out;
        if (in == NULL || fgets(record, (int)size, in) == NULL || (out = fopen(path, "w")) == NULL) {
            if (in)
                fclose(in);
            return -1;
        }
        fclose(in);
        fputs(record, out);
        fclose(out);
        f = fopen(path, "r");
    }
    if (f == NULL || fgets(record, (int)size, f) == NULL)
        record[0] = '\0';
    if (f)
        fclose(f);
    record[strcspn(record, "\r\n")] = '\0';
    return 0;
}

int GBTBIOSPASSW(char *buffer, int mode)
{
    char record[512], path[4096];
    if (read_record(record, sizeof record) != 0)
        return -1;
    char *comma = strchr(record, ',');
    char *hint = comma ? comma + 1 : "";
    if (comma)
        *comma = '\0';
    switch (mode) {
    case CHGPW: {
        record_path(path, sizeof path);
        FILE *f = fopen(path, "w");
        if (f == NULL)
            return -1;
        fprintf(f, "%s\n", buffer);
        fclose(f);
        return 0;
    }
    case CHECK:
        return strcmp(buffer, record) == 0 ? 0 : 1;
    case SETUP:
        return 0;
    case HINT:
        strcpy(buffer, hint);
        return 0;
    }
    return -1;
}
