/* Stands in for the two private-profile (INI file) functions of the Windows kernel32 library that
 * Authen.V2.IniFileHandler calls through DllImport("kernel32"); Mono maps that name to this library
 * (Authen.dll.config). Mono passes string and StringBuilder as UTF-8 char* when no CharSet is given.
 * Section and key names match without regard to case; "\" in the file name is read as "/". */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static char *read_all(const char *path)
{
    char *name = unix_path(path);
    FILE *f = fopen(name, "rb");
    free(name);
    if (!f) return calloc(1, 1);
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = calloc(n + 1, 1);
    if (fread(text, 1, n, f) != (size_t)n) text[0] = 0;
    fclose(f);
    return text;
}

/* Trims spaces and the line end off [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Finds key in section: sets the value span and the span of its whole line (with line end);
 * sets *section_end to where a new line of the section goes, or NULL when the section is absent. */
static int find(const char *text, const char *section, const char *key,
                const char **vs, const char **ve, const char **ls, const char **le, const char **section_end)
{
    int in = 0;
    *section_end = NULL;
    for (const char *line = text; *line; ) {
        const char *end = strchr(line, '\n');
        const char *next = end ? end + 1 : line + strlen(line);
        const char *s = line, *e = end ? end : next;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *n = s + 1, *ne = memchr(n, ']', e - n);
            if (!ne) ne = e;
            trim(&n, &ne);
            in = same(n, ne, section);
            if (in) *section_end = next;
        } else if (in && s < e) {
            const char *eq = memchr(s, '=', (size_t)(e - s));
            *section_end = next;
            if (eq) {
                const char *k = s, *ke = eq, *v = eq + 1, *ve2 = e;
                trim(&k, &ke);
                trim(&v, &ve2);
                if (same(k, ke, key)) {
                    *vs = v; *ve = ve2; *ls = line; *le = next;
                    return 1;
                }
            }
        }
        line = next;
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    char *text = read_all(file);
    const char *vs, *ve, *ls, *le, *se;
    if (!find(text, section, key, &vs, &ve, &ls, &le, &se)) {
        vs = def ? def : "";
        ve = vs + strlen(vs);
    }
    int n = (int)(ve - vs);
    if (n > size - 1) n = size - 1;
    if (n < 0) n = 0;
    if (size > 0) {
        memcpy(ret, vs, n);
        ret[n] = 0;
    }
    free(text);
    return n;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char *text = read_all(file);
    const char *vs, *ve, *ls, *le, *se;
    size_t len = strlen(text);
    char *line = malloc(strlen(section) + strlen(key) + strlen(val) + 8);
    const char *cut, *resume;
    if (find(text, section, key, &vs, &ve, &ls, &le, &se)) {
        sprintf(line, "%s=%s\n", key, val);
        cut = ls; resume = le;
    } else if (se) {
        sprintf(line, "%s%s=%s\n", se > text && se[-1] != '\n' ? "\n" : "", key, val);
        cut = resume = se;
    } else {
        sprintf(line, "%s[%s]\n%s=%s\n", len && text[len - 1] != '\n' ? "\n" : "", section, key, val);
        cut = resume = text + len;
    }
    char *name = unix_path(file);
    FILE *f = fopen(name, "wb");
    free(name);
    int ok = f != NULL;
    if (ok) {
        fwrite(text, 1, cut - text, f);
        fputs(line, f);
        fputs(resume, f);
        ok = fclose(f) == 0;
    }
    free(line);
    free(text);
    return ok;
}
