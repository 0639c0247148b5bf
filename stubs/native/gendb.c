/*
 * Stand-in for gendb.dll's ExportRasterImage (the AccuMark renderer, part of the CAD system): it
 * renders nothing, but writes a blank white placeholder bitmap for an item that the stand-in's
 * database (store.c) holds, and returns 1; 0 for a missing item.
 */
#include "store.h"

#include <string.h>

#define SIDE 16

int ExportRasterImage(const char *area_path, const char *name, int type, const char *image_path)
{
    char folder[4096], path[4096];
    if (!store_area_folder_from_path(area_path, folder, sizeof folder) ||
        !store_item_file(folder, type, name, "xml", path, sizeof path))
        return 0;

    /* A 24-bit BMP: 14-byte file header, 40-byte info header, SIDE rows of SIDE white pixels. */
    unsigned char image[54 + SIDE * SIDE * 3];
    uint32_t size = sizeof image;
    memset(image, 0, 54);
    memset(image + 54, 0xFF, SIDE * SIDE * 3);
    image[0] = 'B';
    image[1] = 'M';
    memcpy(image + 2, &size, 4);
    image[10] = 54;
    image[14] = 40;
    image[18] = SIDE;
    image[22] = SIDE;
    image[26] = 1;
    image[28] = 24;
    return store_write_file(image_path, (const char *)image, sizeof image) == 0 ? 1 : 0;
}
