/*
 * Stand-in for the AccuMark native engine (the CAD system's own database; not part of this library).
 * Shared part of the stand-in's libraries: a small database of XML files, one folder per
 * (device letter, storage area) under $ACCUMARK_DATA_ROOT (default ~/.accumark), one file per
 * (data type, item name), BSTR conversion as Mono marshals it, and the last error message.
 */
#ifndef ACCUMARK_STORE_H
#define ACCUMARK_STORE_H

#include <stddef.h>
#include <stdint.h>

/* AccuMarkApiErrors */
#define E_NO_ERROR 0
#define E_FILE_ERROR 1
#define E_VALIDATION_ERROR 2
#define E_ACCUDB_ERROR 5

typedef uint16_t *BSTR;

/* Folder of an area ("C:" or "C", "AREA\\SUB"), upper case; returns 0 when it does not exist. */
int store_area_folder(const char *device, const char *area, char *out, size_t size);
/* Same from a "C:AREA" path. */
int store_area_folder_from_path(const char *path, char *out, size_t size);
/* The item's file: FOLDER/TYPE/NAME.xml (ext "xml") or .info; returns 1 when it exists. */
int store_item_file(const char *folder, int type, const char *name, const char *ext, char *out, size_t size);
int store_mkdirs(const char *path);
char *store_read_file(const char *path, size_t *length);
int store_write_file(const char *path, const char *data, size_t length);
int store_fail(int code, const char *format, ...);
const char *store_last_error(void);

/* UTF-8 text to a Mono BSTR (malloc'd: 4-byte byte length, UTF-16 text, 0), and back. */
BSTR store_bstr_from_utf8(const char *text);
char *store_utf8_from_bstr(const BSTR bstr);

#endif
