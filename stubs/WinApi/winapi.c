/*
 * Stand-in for the Windows API calls that the project's code P/Invokes (KERNEL32.DLL, user32.dll).
 * On Linux the operating system is the host: Mono maps those DLL names to this library through the
 * <dllmap> entries of the .config file beside each assembly (see WinApi.targets), so the project's
 * own code runs unchanged.
 *   - Get/WritePrivateProfileString(W): INI files, Windows rules (case-insensitive names, default
 *     text, section and key lists ending in a double null); backslash paths are accepted.
 *   - GetTickCount: milliseconds since boot. LoadLibrary/GetProcAddress/FreeLibrary: dlopen & co.
 *   - PeekMessage, GetParent, GetKeyState, HideCaret: Mono's WinForms keeps no Win32 message queue,
 *     window tree, key table or caret here, so they answer "no message", "no parent", "key up" and
 *     "no caret".
 */
#include <ctype.h>
#include <dirent.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>

typedef uint16_t wchar;

/* ---- UTF-16 <-> UTF-8 ---- */
static char *to_utf8(const wchar *s)
{
    if (!s) return NULL;
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 63); *p++ = 0x80 | (c & 63); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 63); *p++ = 0x80 | ((c >> 6) & 63); *p++ = 0x80 | (c & 63); }
    }
    *p = 0;
    return out;
}

/* Writes the UTF-8 text as UTF-16 into out (room for size units); returns the units written. */
static size_t put_utf16(const char *s, size_t len, wchar *out, size_t size)
{
    size_t k = 0;
    const unsigned char *u = (const unsigned char *)s;
    for (size_t i = 0; i < len && k < size;) {
        uint32_t c = u[i];
        int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (extra) c &= 0x3F >> extra;
        i++;
        for (int j = 0; j < extra && i < len; j++) c = (c << 6) | (u[i++] & 63);
        if (c >= 0x10000) {
            if (k + 2 > size) break;
            c -= 0x10000;
            out[k++] = 0xD800 + (c >> 10);
            out[k++] = 0xDC00 + (c & 0x3FF);
        } else out[k++] = c;
    }
    return k;
}

/* ---- paths: backslashes and letter case as Windows takes them ---- */
static char *resolve_path(const char *file)
{
    char *path = strdup(file);
    for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
    struct stat st;
    if (stat(path, &st) == 0) return path;
    char *out = malloc(strlen(path) + 2);
    out[0] = 0;
    char *rest = path;
    if (*rest == '/') { strcpy(out, "/"); rest++; }
    for (char *part = strtok(rest, "/"); part; part = strtok(NULL, "/")) {
        size_t base = strlen(out);
        DIR *d = opendir(base ? out : ".");
        const char *name = part;
        struct dirent *e;
        while (d && (e = readdir(d))) if (strcasecmp(e->d_name, part) == 0) { name = e->d_name; break; }
        if (base && out[base - 1] != '/') strcat(out, "/");
        strcat(out, name);
        if (d) closedir(d);
    }
    free(path);
    return out;
}

/* ---- the INI file as lines ---- */
typedef struct { char **lines; size_t count; } ini;

static ini ini_read(const char *path)
{
    ini f = { NULL, 0 };
    FILE *fp = fopen(path, "rb");
    if (!fp) return f;
    char buf[65536];
    while (fgets(buf, sizeof buf, fp)) {
        char *s = buf;
        if (f.count == 0 && (unsigned char)s[0] == 0xEF && (unsigned char)s[1] == 0xBB && (unsigned char)s[2] == 0xBF) s += 3;
        s[strcspn(s, "\r\n")] = 0;
        f.lines = realloc(f.lines, (f.count + 1) * sizeof(char *));
        f.lines[f.count++] = strdup(s);
    }
    fclose(fp);
    return f;
}

static void ini_free(ini *f)
{
    for (size_t i = 0; i < f->count; i++) free(f->lines[i]);
    free(f->lines);
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Section name of a "[name]" line (in a scratch copy), else NULL. */
static char *section_of(const char *line, char *scratch)
{
    strcpy(scratch, line);
    char *s = trim(scratch);
    if (*s != '[') return NULL;
    char *e = strchr(s, ']');
    if (!e) return NULL;
    *e = 0;
    return trim(s + 1);
}

/* Key of a "key=value" line, with *value set; NULL for other lines. */
static char *key_of(const char *line, char *scratch, char **value)
{
    strcpy(scratch, line);
    char *s = trim(scratch);
    if (*s == ';' || *s == '[') return NULL;
    char *eq = strchr(s, '=');
    if (!eq) return NULL;
    *eq = 0;
    char *v = trim(eq + 1);
    size_t n = strlen(v);
    if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) { v[n - 1] = 0; v++; }
    *value = v;
    return trim(s);
}

/* Copies a list of names, each ending in a null, plus a final null, as Windows does. */
static int put_list(char **names, size_t count, wchar *out, int size)
{
    if (size < 2) { if (size == 1) out[0] = 0; return 0; }
    size_t k = 0;
    for (size_t i = 0; i < count; i++) {
        size_t w = put_utf16(names[i], strlen(names[i]), out + k, size - 2 - k);
        k += w;
        if (k >= (size_t)size - 2) { out[size - 2] = 0; out[size - 1] = 0; return size - 2; }
        out[k++] = 0;
    }
    out[k] = 0;
    return (int)(k > 0 ? k : 0);
}

int GetPrivateProfileStringW(const wchar *app, const wchar *key, const wchar *def, wchar *ret, int size, const wchar *file)
{
    if (!ret || size <= 0) return 0;
    char *section = to_utf8(app), *name = to_utf8(key), *fname = to_utf8(file);
    char *path = resolve_path(fname ? fname : "");
    ini f = ini_read(path);
    char scratch[65536];
    char **list = NULL;
    size_t listed = 0;
    const char *found = NULL;
    char *copy = NULL;
    int in_section = 0;
    for (size_t i = 0; i < f.count; i++) {
        char *s = section_of(f.lines[i], scratch);
        if (s) {
            in_section = section && strcasecmp(s, section) == 0;
            if (!section) { list = realloc(list, (listed + 1) * sizeof(char *)); list[listed++] = strdup(s); }
            continue;
        }
        char *v, *k;
        if (!in_section || !(k = key_of(f.lines[i], scratch, &v))) continue;
        if (!name) { list = realloc(list, (listed + 1) * sizeof(char *)); list[listed++] = strdup(k); }
        else if (!found && strcasecmp(k, name) == 0) { copy = strdup(v); found = copy; }
    }
    int result;
    if (!section || !name) result = put_list(list, listed, ret, size);
    else {
        char *d = NULL;
        if (!found) { d = to_utf8(def); found = d ? trim(d) : ""; }
        size_t w = put_utf16(found, strlen(found), ret, size - 1);
        ret[w] = 0;
        result = (int)w;
        free(d);
    }
    for (size_t i = 0; i < listed; i++) free(list[i]);
    free(list);
    free(copy);
    ini_free(&f);
    free(section); free(name); free(fname); free(path);
    return result;
}

int GetPrivateProfileString(const wchar *app, const wchar *key, const wchar *def, wchar *ret, int size, const wchar *file)
{
    return GetPrivateProfileStringW(app, key, def, ret, size, file);
}

int WritePrivateProfileStringW(const wchar *app, const wchar *key, const wchar *value, const wchar *file)
{
    if (!app || !file) return 0;
    char *section = to_utf8(app), *name = to_utf8(key), *val = to_utf8(value), *fname = to_utf8(file);
    char *path = resolve_path(fname);
    ini f = ini_read(path);
    char scratch[65536];
    FILE *fp = fopen(path, "wb");
    int ok = fp != NULL, in_section = 0, seen = 0, done = 0;
    for (size_t i = 0; fp && i <= f.count; i++) {
        char *s = i < f.count ? section_of(f.lines[i], scratch) : NULL;
        if (i == f.count || s) {
            /* leaving the wanted section without having met the key: add it there */
            if (in_section && name && val && !done) { fprintf(fp, "%s=%s\n", name, val); done = 1; }
            if (i == f.count) break;
            in_section = strcasecmp(s, section) == 0;
            seen |= in_section;
            if (in_section && !name) continue;
        } else if (in_section) {
            char *v, *k;
            if (!name) continue;
            if ((k = key_of(f.lines[i], scratch, &v)) && strcasecmp(k, name) == 0) {
                if (val && !done) fprintf(fp, "%s=%s\n", name, val);
                done = 1;
                continue;
            }
        }
        fprintf(fp, "%s\n", f.lines[i]);
    }
    if (fp && !seen && name && val) fprintf(fp, "[%s]\n%s=%s\n", section, name, val);
    if (fp) fclose(fp);
    ini_free(&f);
    free(section); free(name); free(val); free(fname); free(path);
    return ok;
}

int WritePrivateProfileString(const wchar *app, const wchar *key, const wchar *value, const wchar *file)
{
    return WritePrivateProfileStringW(app, key, value, file);
}

int GetTickCount(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (int)(t.tv_sec * 1000 + t.tv_nsec / 1000000);
}

void *LoadLibrary(const char *file)
{
    if (!file) return NULL;
    char *path = resolve_path(file);
    void *h = dlopen(path, RTLD_NOW);
    free(path);
    return h;
}

void *GetProcAddress(void *module, const char *name) { return module ? dlsym(module, name) : NULL; }
int FreeLibrary(void *module) { return module && dlclose(module) == 0; }

int PeekMessage(void *msg, void *hwnd, int min, int max, int remove) { return 0; }
int PeekMessageW(void *msg, void *hwnd, int min, int max, int remove) { return 0; }
void *GetParent(void *hwnd) { return NULL; }
short GetKeyState(int key) { return 0; }
int HideCaret(void *hwnd) { return 0; }
