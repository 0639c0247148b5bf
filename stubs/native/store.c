/*
 * Stand-in for the AccuMark native engine: the shared part (see store.h).
 */
#include "store.h"

#include <ctype.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

static char last_error[1024];

static void append_upper(char *out, size_t size, const char *text)
{
    size_t length = strlen(out);
    for (; *text && length + 1 < size; text++)
    {
        char c = *text == '\\' ? '/' : (char)toupper((unsigned char)*text);
        out[length++] = c;
    }
    out[length] = 0;
}

static int folder_exists(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

int store_area_folder(const char *device, const char *area, char *out, size_t size)
{
    const char *root = getenv("ACCUMARK_DATA_ROOT");
    const char *home = getenv("HOME");
    if (root && *root)
        snprintf(out, size, "%s/", root);
    else
        snprintf(out, size, "%s/.accumark/", home ? home : ".");
    char letter[2] = { device && *device ? device[0] : '?', 0 };
    append_upper(out, size, letter);
    append_upper(out, size, "/");
    append_upper(out, size, area ? area : "");
    return folder_exists(out);
}

int store_area_folder_from_path(const char *path, char *out, size_t size)
{
    const char *colon = strchr(path, ':');
    return store_area_folder(path, colon ? colon + 1 : "", out, size);
}

int store_item_file(const char *folder, int type, const char *name, const char *ext, char *out, size_t size)
{
    snprintf(out, size, "%s/%d/", folder, type);
    append_upper(out, size, name);
    size_t length = strlen(out);
    snprintf(out + length, size - length, ".%s", ext);
    struct stat st;
    return stat(out, &st) == 0 && S_ISREG(st.st_mode);
}

int store_mkdirs(const char *path)
{
    char buffer[4096];
    snprintf(buffer, sizeof buffer, "%s", path);
    for (char *p = buffer + 1; *p; p++)
    {
        if (*p == '/')
        {
            *p = 0;
            if (mkdir(buffer, 0755) != 0 && errno != EEXIST)
                return -1;
            *p = '/';
        }
    }
    return mkdir(buffer, 0755) != 0 && errno != EEXIST ? -1 : 0;
}

char *store_read_file(const char *path, size_t *length)
{
    FILE *file = fopen(path, "rb");
    if (!file)
        return NULL;
    fseek(file, 0, SEEK_END);
    long size = ftell(file);
    fseek(file, 0, SEEK_SET);
    char *data = malloc((size_t)size + 1);
    size_t read = fread(data, 1, (size_t)size, file);
    fclose(file);
    data[read] = 0;
    if (length)
        *length = read;
    return data;
}

int store_write_file(const char *path, const char *data, size_t length)
{
    FILE *file = fopen(path, "wb");
    if (!file)
        return -1;
    size_t written = fwrite(data, 1, length, file);
    return fclose(file) == 0 && written == length ? 0 : -1;
}

int store_fail(int code, const char *format, ...)
{
    va_list args;
    va_start(args, format);
    vsnprintf(last_error, sizeof last_error, format, args);
    va_end(args);
    return code;
}

const char *store_last_error(void)
{
    return last_error;
}

BSTR store_bstr_from_utf8(const char *text)
{
    size_t length = strlen(text);
    uint32_t *block = malloc(4 + (length + 1) * 2);
    uint16_t *out = (uint16_t *)(block + 1);
    size_t n = 0;
    const unsigned char *s = (const unsigned char *)text;
    while (*s)
    {
        uint32_t c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more)
            c &= 0x3F >> more;
        while (more-- > 0 && (*s & 0xC0) == 0x80)
            c = (c << 6) | (*s++ & 0x3F);
        if (c >= 0x10000)
        {
            c -= 0x10000;
            out[n++] = (uint16_t)(0xD800 | (c >> 10));
            out[n++] = (uint16_t)(0xDC00 | (c & 0x3FF));
        }
        else
            out[n++] = (uint16_t)c;
    }
    out[n] = 0;
    block[0] = (uint32_t)(n * 2);
    return out;
}

char *store_utf8_from_bstr(const BSTR bstr)
{
    size_t units = ((const uint32_t *)bstr)[-1] / 2;
    char *out = malloc(units * 3 + 1);
    size_t n = 0;
    for (size_t i = 0; i < units; i++)
    {
        uint32_t c = bstr[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < units)
            c = 0x10000 + ((c - 0xD800) << 10) + (bstr[++i] - 0xDC00);
        if (c < 0x80)
            out[n++] = (char)c;
        else if (c < 0x800)
        {
            out[n++] = (char)(0xC0 | (c >> 6));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            out[n++] = (char)(0xE0 | (c >> 12));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            out[n++] = (char)(0xF0 | (c >> 18));
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
    return out;
}
