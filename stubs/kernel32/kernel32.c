/* 替身：Windows kernel32 的 GetPrivateProfileString / WritePrivateProfileString（dravoBex.Profiles 调用）。
 * Mono 从程序目录加载本库 libkernel32.so。规则同 Windows：节名、键名不区分大小写；文件、节或键不存在时
 * 返回默认值；写入时按需创建文件、节、键，已有的值就地替换；路径中的 '\' 视作分隔符。 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *fix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static char *read_all(const char *path, long *len)
{
    char *p = fix_path(path), *buf = NULL;
    FILE *f = fopen(p, "rb");
    free(p);
    *len = 0;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* 去掉首尾空白后与 name 比较（不区分大小写） */
static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* 查找节内的键：返回值的起止位置、所在行的起止位置，以及节的末尾（可插入新键的位置） */
static int find_key(const char *buf, const char *section, const char *key,
                    const char **vs, const char **ve, const char **ls, const char **le, const char **sec_end)
{
    const char *line = buf;
    int in_sec = 0;
    *sec_end = NULL;
    while (*line) {
        const char *end = strchr(line, '\n'), *s = line, *eq;
        if (!end) end = line + strlen(line);
        while (s < end && isspace((unsigned char)*s)) s++;
        if (*s == '[') {
            const char *close = memchr(s, ']', end - s);
            in_sec = close && same(s + 1, close, section);
            if (in_sec) *sec_end = *end ? end + 1 : end;
        } else if (in_sec) {
            if (s < end) *sec_end = *end ? end + 1 : end;
            eq = memchr(s, '=', end - s);
            if (eq && same(s, eq, key)) {
                const char *v = eq + 1, *w = end;
                while (v < w && isspace((unsigned char)*v)) v++;
                while (w > v && isspace((unsigned char)w[-1])) w--;
                *vs = v; *ve = w; *ls = line; *le = *end ? end + 1 : end;
                return 1;
            }
        }
        line = *end ? end + 1 : end;
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    long len;
    char *buf = read_all(path, &len);
    const char *vs = def ? def : "", *ve = vs + strlen(vs), *ls, *le, *se;
    int n;
    if (buf && section && key)
        find_key(buf, section, key, &vs, &ve, &ls, &le, &se);   /* 找不到时保留默认值 */
    n = (int)(ve - vs);
    if (size <= 0) n = 0;
    else if (n > size - 1) n = size - 1;
    if (size > 0) {
        memcpy(ret, vs, n);
        ret[n] = 0;
    }
    free(buf);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    long len;
    char *buf = read_all(path, &len), *p;
    const char *vs, *ve, *ls, *le, *se;
    FILE *f;
    if (!section || !key || !val) {
        free(buf);
        return 0;
    }
    if (!buf) buf = calloc(1, 1);
    p = fix_path(path);
    f = fopen(p, "wb");
    free(p);
    if (!f) {
        free(buf);
        return 0;
    }
    if (find_key(buf, section, key, &vs, &ve, &ls, &le, &se)) {
        /* 就地替换该行 */
        fwrite(buf, 1, ls - buf, f);
        fprintf(f, "%s=%s\r\n", key, val);
        fputs(le, f);
    } else if (se) {
        /* 节已存在：追加到节末 */
        fwrite(buf, 1, se - buf, f);
        if (se > buf && se[-1] != '\n') fputs("\r\n", f);
        fprintf(f, "%s=%s\r\n", key, val);
        fputs(se, f);
    } else {
        fputs(buf, f);
        if (len > 0 && buf[len - 1] != '\n') fputs("\r\n", f);
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, val);
    }
    fclose(f);
    free(buf);
    return 1;
}
