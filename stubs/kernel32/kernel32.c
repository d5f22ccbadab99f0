/* Stand-in for the kernel32 private-profile (INI file) calls that src/Class/ini.cs imports:
 * GetPrivateProfileString, GetPrivateProfileInt and WritePrivateProfileString, absent under Mono.
 * Built with gcc into libkernel32.so by stubs/Management/IxlaZo.Management.csproj; the dllmap in
 * src/app.config sends [DllImport("kernel32")] here. Strings arrive as UTF-8 (Ansi marshalling).
 * As on Windows: section and key names match without regard to case, values are trimmed and lose
 * enclosing quotes, an absent key gives the default, a write creates the file, section or key or
 * replaces the value. The paths the code builds with backslashes are turned into '/' paths.
 * Only what the code calls: no NULL section/key (listing) or NULL value (deleting) forms. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

struct hit {
    int sec_found, key_found;
    size_t ins;          /* where a new key line of the section goes */
    size_t eq, lend;     /* the found key line: its '=' and its end (before the line break) */
    const char *val;
    size_t vlen;
};

static char *unix_path(const char *p)
{
    char *s = strdup(p), *c;
    for (c = s; *c; c++)
        if (*c == '\\')
            *c = '/';
    return s;
}

static char *read_file(const char *file, size_t *len)
{
    char *path = unix_path(file), *t = NULL;
    FILE *f = fopen(path, "rb");
    long n;
    *len = 0;
    if (f) {
        fseek(f, 0, SEEK_END);
        n = ftell(f);
        fseek(f, 0, SEEK_SET);
        t = malloc(n + 1);
        *len = fread(t, 1, n, f);
        t[*len] = 0;
        fclose(f);
    }
    free(path);
    return t;
}

static void trim(const char **a, const char **b)
{
    while (*a < *b && (**a == ' ' || **a == '\t'))
        (*a)++;
    while (*b > *a && ((*b)[-1] == ' ' || (*b)[-1] == '\t'))
        (*b)--;
}

static int name_eq(const char *a, const char *b, const char *name)
{
    return (size_t)(b - a) == strlen(name) && strncasecmp(a, name, b - a) == 0;
}

static void scan(const char *t, size_t n, const char *sec, const char *key, struct hit *h)
{
    size_t pos = 0, ls, le;
    int in = 0;
    const char *a, *b, *c;
    memset(h, 0, sizeof *h);
    while (pos < n) {
        ls = le = pos;
        while (le < n && t[le] != '\r' && t[le] != '\n')
            le++;
        pos = le;
        if (pos < n && t[pos] == '\r')
            pos++;
        if (pos < n && t[pos] == '\n')
            pos++;
        a = t + ls;
        b = t + le;
        trim(&a, &b);
        if (a == b)
            continue;
        if (*a == '[') {
            c = memchr(a, ']', b - a);
            a++;
            if (!c)
                c = b;
            trim(&a, &c);
            in = name_eq(a, c, sec);
            if (in) {
                h->sec_found = 1;
                h->ins = pos;
            }
            continue;
        }
        if (!in)
            continue;
        h->ins = pos;
        c = memchr(a, '=', b - a);
        if (h->key_found || !c)
            continue;
        h->eq = c - t;
        trim(&a, &c);
        if (!name_eq(a, c, key))
            continue;
        h->key_found = 1;
        h->lend = le;
        a = t + h->eq + 1;
        trim(&a, &b);
        if (b - a >= 2 && (*a == '"' || *a == '\'') && b[-1] == *a) {
            a++;
            b--;
        }
        h->val = a;
        h->vlen = b - a;
    }
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    size_t n, len;
    char *t = read_file(filePath, &n);
    struct hit h;
    const char *v = def ? def : "";
    len = strlen(v);
    if (t) {
        scan(t, n, section, key, &h);
        if (h.key_found) {
            v = h.val;
            len = h.vlen;
        }
    }
    if (size <= 0) {
        len = 0;
    } else {
        if (len > (size_t)size - 1)
            len = size - 1;
        memcpy(retVal, v, len);
        retVal[len] = 0;
    }
    free(t);
    return (int)len;
}

int GetPrivateProfileInt(const char *section, const char *key, int def, const char *filePath)
{
    char buf[64];
    if (GetPrivateProfileString(section, key, "", buf, sizeof buf, filePath) == 0)
        return def;
    return (int)strtol(buf, NULL, 10);
}

/* The C# declaration returns long, 64 bits on Linux x64. */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *val,
                                  const char *filePath)
{
    size_t n;
    char *t, *path;
    FILE *f;
    struct hit h;
    if (!section || !key || !val)
        return 0;
    t = read_file(filePath, &n);
    if (t)
        scan(t, n, section, key, &h);
    else
        memset(&h, 0, sizeof h);
    path = unix_path(filePath);
    f = fopen(path, "wb");
    free(path);
    if (!f) {
        free(t);
        return 0;
    }
    if (h.key_found) {
        fwrite(t, 1, h.eq + 1, f);
        fputs(val, f);
        fwrite(t + h.lend, 1, n - h.lend, f);
    } else if (h.sec_found) {
        fwrite(t, 1, h.ins, f);
        if (h.ins > 0 && t[h.ins - 1] != '\n')
            fputs("\r\n", f);
        fprintf(f, "%s=%s\r\n", key, val);
        fwrite(t + h.ins, 1, n - h.ins, f);
    } else {
        if (n > 0) {
            fwrite(t, 1, n, f);
            fputs(t[n - 1] != '\n' ? "\r\n\r\n" : "\r\n", f);
        }
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, val);
    }
    free(t);
    return fclose(f) == 0;
}
