/*
 * Stand-in for ccfiles.dll, the AccuMark engine's file library (part of the CAD system):
 * at_delete_item removes an item from the stand-in's database (store.c).
 */
#include "store.h"

#include <stdio.h>

int at_delete_item(short type, const char *storage_area, const char *name)
{
    char folder[4096], path[4096];
    if (!store_area_folder_from_path(storage_area, folder, sizeof folder))
        return store_fail(E_ACCUDB_ERROR, "Storage area %s does not exist.", storage_area);
    if (!store_item_file(folder, type, name, "xml", path, sizeof path))
        return store_fail(E_ACCUDB_ERROR, "%s does not exist in storage area %s.", name, storage_area);
    remove(path);
    store_item_file(folder, type, name, "info", path, sizeof path);
    remove(path);
    return E_NO_ERROR;
}
