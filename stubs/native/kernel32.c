/* Stand-in for the few kernel32 calls that the launcher makes and Linux lacks: the INI profile
 * reader and writer (IniAccess.IniFile) and GetSystemWow64Directory (Form1.Is64BitOS). Paths are
 * taken as Windows takes them: backslashes, and any letter case in each folder and file name. */
#include <ctype.h>
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define LINE_MAX_LEN 1024

/* Turns a Windows path into this machine's: '\' becomes '/', and each part that does not exist
 * as written is matched to an entry of its folder in any letter case. */
static void resolve_path(const char *win, char *out, size_t size)
{
    char *copy = strdup(win), *part, *save = NULL;
    out[0] = '\0';
    for (char *c = copy; *c; c++)
        if (*c == '\\')
            *c = '/';
    if (copy[0] == '/')
        strcpy(out, "/");
    for (part = strtok_r(copy, "/", &save); part; part = strtok_r(NULL, "/", &save)) {
        char folder[4096];
        snprintf(folder, sizeof folder, "%s", out[0] ? out : ".");
        DIR *dir = opendir(folder);
        const char *name = part;
        struct dirent *entry;
        while (dir && (entry = readdir(dir)) != NULL)
            if (strcasecmp(entry->d_name, part) == 0) {
                name = entry->d_name;
                break;
            }
        size_t len = strlen(out);
        snprintf(out + len, size - len, "%s%s", (len && out[len - 1] != '/') ? "/" : "", name);
        if (dir)
            closedir(dir);
    }
    free(copy);
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    char *end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

/* Is this line "[section]"? */
static int is_section(char *line, const char *section)
{
    char *s = trim(line);
    size_t len = strlen(s);
    if (len < 2 || s[0] != '[' || s[len - 1] != ']')
        return 0;
    s[len - 1] = '\0';
    return section == NULL || strcasecmp(trim(s + 1), section) == 0;
}

/* Is this line "key=value"? Then *value points at the value. */
static int is_key(char *line, const char *key, char **value)
{
    char *eq = strchr(line, '=');
    if (eq == NULL)
        return 0;
    *eq = '\0';
    *value = trim(eq + 1);
    return strcasecmp(trim(line), key) == 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *file)
{
    char path[4096], line[LINE_MAX_LEN], *value;
    const char *found = def ? def : "";
    int inside = 0;
    resolve_path(file, path, sizeof path);
    FILE *f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f)) {
        char copy[LINE_MAX_LEN];
        strcpy(copy, line);
        if (is_section(copy, NULL))
            inside = is_section(line, section);
        else if (inside && is_key(line, key, &value)) {
            found = value;
            break;
        }
    }
    snprintf(buffer, size, "%s", found);
    if (f)
        fclose(f);
    return (int)strlen(buffer);
}

/* Sets key in section (a NULL value removes the key, a NULL key the whole section), adding the
 * section and the file when they are missing. Returns nonzero on success. */
long WritePrivateProfileString(const char *section, const char *key, const char *value,
                               const char *file)
{
    char path[4096], line[LINE_MAX_LEN], *old;
    char *text = calloc(1, 1);
    size_t len = 0;
    int inside = 0, done = (key != NULL && value == NULL) || key == NULL;
    resolve_path(file, path, sizeof path);
    FILE *f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f)) {
        char copy[LINE_MAX_LEN], out[LINE_MAX_LEN * 2];
        strcpy(copy, line);
        snprintf(out, sizeof out, "%s", line);
        if (is_section(copy, NULL)) {
            if (inside && !done) {
                snprintf(out, sizeof out, "%s=%s\n%s", key, value, line);
                done = 1;
            }
            strcpy(copy, line);
            inside = is_section(copy, section);
            if (inside && key == NULL)
                out[0] = '\0';
        } else if (inside && key == NULL) {
            out[0] = '\0';
        } else if (inside && is_key(copy, key, &old)) {
            if (value == NULL)
                out[0] = '\0';
            else
                snprintf(out, sizeof out, "%s=%s\n", key, value);
            done = 1;
        }
        text = realloc(text, len + strlen(out) + 1);
        strcpy(text + len, out);
        len += strlen(out);
    }
    if (f)
        fclose(f);
    if (!done) {
        char out[LINE_MAX_LEN * 2];
        if (inside)
            snprintf(out, sizeof out, "%s=%s\n", key, value);
        else
            snprintf(out, sizeof out, "[%s]\n%s=%s\n", section, key, value);
        text = realloc(text, len + strlen(out) + 1);
        strcpy(text + len, out);
    }
    f = fopen(path, "w");
    if (f) {
        fputs(text, f);
        fclose(f);
    }
    free(text);
    return f != NULL;
}

/* No WOW64 folder exists here. */
unsigned int GetSystemWow64Directory(char *buffer, unsigned int size)
{
    return 0;
}
