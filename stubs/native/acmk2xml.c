/*
 * Stand-in for acmk2xml.dll, the AccuMark engine's XML conversion library (part of the CAD system).
 * Keeps each data item as the XML the library hands it, in the stand-in's database (store.c), and
 * answers the calls of src/StorageAreaImpl/SafeNativeMethods.cs and DataInterface.GetAreaVersion.
 */
#include "store.h"

#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

static const char *const type_names[] = {
    "Invalid", "Alteration", "Annotation", "BlockBuffer", "Cut", "RawPiece", "LayLimit", "LayRule",
    "Macro", "Marker", "MarkerExtension", "Matching", "Model", "Order", "CutterEnvironment",
    "LayRuleSearch", "MarkerPlotEnvironment", "NotchEnvironment", "PiecePlotEnvironment",
    "UserEnvironment", "Piece", "PieceList", "Plot", "Grading", "SizeCode", "Text", "PlotEnvironment",
    "OrderNumber", "StorageArea", "ProductTable", "FabricTable", "BatchImage"
};
#define TYPE_COUNT (int)(sizeof type_names / sizeof type_names[0])

/* What the .info file beside an item keeps. */
typedef struct
{
    long long created, modified, previous_modified;
    char created_user[256], modified_user[256], previous_modified_user[256];
} item_info;

typedef struct
{
    char *data;
    size_t length, capacity;
} text;

static void append(text *t, const char *s)
{
    size_t n = strlen(s);
    if (t->length + n + 1 > t->capacity)
    {
        t->capacity = (t->length + n + 1) * 2;
        t->data = realloc(t->data, t->capacity);
    }
    memcpy(t->data + t->length, s, n + 1);
    t->length += n;
}

static void append_escaped(text *t, const char *s)
{
    char one[2] = { 0, 0 };
    for (; *s; s++)
    {
        switch (*s)
        {
        case '&': append(t, "&amp;"); break;
        case '<': append(t, "&lt;"); break;
        case '>': append(t, "&gt;"); break;
        case '"': append(t, "&quot;"); break;
        default: one[0] = *s; append(t, one);
        }
    }
}

static const char *current_user(void)
{
    const char *user = getenv("USER");
    return user && *user ? user : "user";
}

static void format_time(long long seconds, char *out, size_t size)
{
    if (seconds <= 0)
    {
        snprintf(out, size, "0001-01-01T00:00:00");
        return;
    }
    time_t t = (time_t)seconds;
    struct tm tm;
    localtime_r(&t, &tm);
    strftime(out, size, "%Y-%m-%dT%H:%M:%S", &tm);
}

static void read_line(char **cursor, char *out, size_t size)
{
    char *end = strchr(*cursor, '\n');
    size_t n = end ? (size_t)(end - *cursor) : strlen(*cursor);
    snprintf(out, size, "%.*s", (int)n, *cursor);
    *cursor += end ? n + 1 : n;
}

static void read_info(const char *path, item_info *info)
{
    memset(info, 0, sizeof *info);
    char *data = store_read_file(path, NULL);
    if (!data)
        return;
    char line[256], *cursor = data;
    read_line(&cursor, line, sizeof line); info->created = atoll(line);
    read_line(&cursor, info->created_user, sizeof info->created_user);
    read_line(&cursor, line, sizeof line); info->modified = atoll(line);
    read_line(&cursor, info->modified_user, sizeof info->modified_user);
    read_line(&cursor, line, sizeof line); info->previous_modified = atoll(line);
    read_line(&cursor, info->previous_modified_user, sizeof info->previous_modified_user);
    free(data);
}

static int write_info(const char *path, const item_info *info)
{
    char data[1024];
    int n = snprintf(data, sizeof data, "%lld\n%s\n%lld\n%s\n%lld\n%s\n", info->created, info->created_user,
                     info->modified, info->modified_user, info->previous_modified, info->previous_modified_user);
    return store_write_file(path, data, (size_t)n);
}

static int area_db_version(const char *folder)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/dbversion", folder);
    char *data = store_read_file(path, NULL);
    int version = data ? atoi(data) : 0;
    free(data);
    return version > 0 ? version : 5;
}

static int is_xml_file(const struct dirent *entry)
{
    size_t n = strlen(entry->d_name);
    return n > 4 && strcmp(entry->d_name + n - 4, ".xml") == 0;
}

static void append_items_of_type(text *out, const char *folder, int type, int version)
{
    char type_folder[4096];
    snprintf(type_folder, sizeof type_folder, "%s/%d", folder, type);
    struct dirent **entries;
    int count = scandir(type_folder, &entries, is_xml_file, alphasort);
    for (int i = 0; i < count; i++)
    {
        char name[1024], xml_path[4096], info_path[4096], value[64];
        snprintf(name, sizeof name, "%.*s", (int)strlen(entries[i]->d_name) - 4, entries[i]->d_name);
        store_item_file(folder, type, name, "xml", xml_path, sizeof xml_path);
        store_item_file(folder, type, name, "info", info_path, sizeof info_path);
        size_t size = 0;
        free(store_read_file(xml_path, &size));
        item_info info;
        read_info(info_path, &info);

        snprintf(value, sizeof value, "<DataItem version=\"%d\" DataType=\"", version);
        append(out, value);
        append(out, type_names[type]);
        append(out, "\" Name=\"");
        append_escaped(out, name);
        snprintf(value, sizeof value, "\" Size=\"%zu\" Created=\"", size);
        append(out, value);
        format_time(info.created, value, sizeof value);
        append(out, value);
        append(out, "\" CreatedUser=\"");
        append_escaped(out, info.created_user);
        append(out, "\" Modified=\"");
        format_time(info.modified, value, sizeof value);
        append(out, value);
        append(out, "\" ModifiedUser=\"");
        append_escaped(out, info.modified_user);
        append(out, "\" PreviousModified=\"");
        format_time(info.previous_modified, value, sizeof value);
        append(out, value);
        append(out, "\" PreviousModifiedUser=\"");
        append_escaped(out, info.previous_modified_user);
        append(out, "\" />");
        free(entries[i]);
    }
    if (count > 0)
        free(entries);
}

/* The items of one type (type >= 0) or of all types, as Collection<DataItem> XML. An area that
   has no folder yet has no items. */
static int enumerate(int type, const char *drive, const char *area, BSTR *xml)
{
    char folder[4096];
    store_area_folder(drive, area, folder, sizeof folder);
    int version = area_db_version(folder);
    text out = { 0 };
    append(&out, "<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfDataItem>");
    for (int t = 0; t < TYPE_COUNT; t++)
    {
        if (type < 0 || t == type)
            append_items_of_type(&out, folder, t, version);
    }
    append(&out, "</ArrayOfDataItem>");
    *xml = store_bstr_from_utf8(out.data);
    free(out.data);
    return E_NO_ERROR;
}

/* The database version the area records (Talnonex.AccuMarkUtils.DataInterface asks for it). */
int GetAreaVersion(const char *drive, const char *area)
{
    char folder[4096];
    store_area_folder(drive, area, folder, sizeof folder);
    return area_db_version(folder);
}

void GetLastErrorStringXML(BSTR *error)
{
    *error = store_bstr_from_utf8(store_last_error());
}

int EnumerateItemsString(const char *drive, const char *area, BSTR *xml, const char *schema)
{
    (void)schema;
    return enumerate(-1, drive, area, xml);
}

int EnumerateItemsOfTypeString(int type, const char *drive, const char *area, BSTR *xml, const char *schema)
{
    (void)schema;
    if (type < 0 || type >= TYPE_COUNT)
        return store_fail(E_VALIDATION_ERROR, "Unknown data type %d.", type);
    return enumerate(type, drive, area, xml);
}

/* The stored XML of an item, or an error for a missing area or item. */
static char *load_item(short type, const char *drive, const char *area, const char *name, int *status)
{
    char folder[4096], path[4096];
    *status = E_NO_ERROR;
    if (type < 0 || type >= TYPE_COUNT)
    {
        *status = store_fail(E_VALIDATION_ERROR, "Unknown data type %d.", type);
        return NULL;
    }
    if (!store_area_folder(drive, area, folder, sizeof folder))
    {
        *status = store_fail(E_ACCUDB_ERROR, "Storage area %s%s does not exist.", drive, area);
        return NULL;
    }
    if (!store_item_file(folder, type, name, "xml", path, sizeof path))
    {
        *status = store_fail(E_ACCUDB_ERROR, "%s %s does not exist in storage area %s%s.", type_names[type], name, drive, area);
        return NULL;
    }
    return store_read_file(path, NULL);
}

int ConvertDataItemToXMLString(short type, const char *drive, const char *area, const char *name, BSTR *xml, const char *schema)
{
    (void)schema;
    int status;
    char *data = load_item(type, drive, area, name, &status);
    if (!data)
        return status;
    *xml = store_bstr_from_utf8(data);
    free(data);
    return E_NO_ERROR;
}

int ConvertXMLStringToDataItem(short type, const BSTR xml, const char *schema, const char *drive, const char *area, const char *name)
{
    (void)schema;
    char folder[4096], type_folder[4096], path[4096], info_path[4096];
    if (type <= 0 || type >= TYPE_COUNT)
        return store_fail(E_VALIDATION_ERROR, "Unknown data type %d.", type);
    if (!name || !*name)
        return store_fail(E_VALIDATION_ERROR, "A data item needs a name.");
    store_area_folder(drive, area, folder, sizeof folder);
    snprintf(type_folder, sizeof type_folder, "%s/%d", folder, type);
    if (store_mkdirs(type_folder) != 0)
        return store_fail(E_FILE_ERROR, "Cannot create storage area %s%s.", drive, area);

    int exists = store_item_file(folder, type, name, "xml", path, sizeof path);
    store_item_file(folder, type, name, "info", info_path, sizeof info_path);
    item_info info;
    long long now = (long long)time(NULL);
    if (exists)
    {
        read_info(info_path, &info);
        info.previous_modified = info.modified;
        snprintf(info.previous_modified_user, sizeof info.previous_modified_user, "%s", info.modified_user);
    }
    else
    {
        memset(&info, 0, sizeof info);
        info.created = now;
        snprintf(info.created_user, sizeof info.created_user, "%s", current_user());
    }
    info.modified = now;
    snprintf(info.modified_user, sizeof info.modified_user, "%s", current_user());

    char *data = store_utf8_from_bstr(xml);
    int written = store_write_file(path, data, strlen(data));
    free(data);
    if (written != 0 || write_info(info_path, &info) != 0)
        return store_fail(E_FILE_ERROR, "Cannot write %s %s in storage area %s%s.", type_names[type], name, drive, area);
    return E_NO_ERROR;
}

/* Writes the stored marker to a file as the marker converter does: UTF-8, no XML declaration and no
   default namespace on the root element. */
int ConvertMarkerToXML(const char *drive, const char *area, const char *name, const char *file, const char *schema)
{
    (void)schema;
    int status;
    char *data = load_item(9, drive, area, name, &status);
    if (!data)
        return status;
    char *start = data;
    if (strncmp(start, "<?xml", 5) == 0 && strstr(start, "?>"))
        start = strstr(start, "?>") + 2;
    char *root_end = strchr(start, '>');
    char *ns = strstr(start, " xmlns=\"");
    if (ns && root_end && ns < root_end)
    {
        char *ns_end = strchr(ns + 8, '"');
        memmove(ns, ns_end + 1, strlen(ns_end + 1) + 1);
    }
    int written = store_write_file(file, start, strlen(start));
    free(data);
    return written == 0 ? E_NO_ERROR : store_fail(E_FILE_ERROR, "Cannot write %s.", file);
}
