/*
 * Registers an EXAMPLE storage area on drive C under the current user's registry key, then asks
 * the library to refresh and fetches that area. It saves a one-piece shirt model into the area,
 * lists the area's data items, reads the model back by name and prints how a name containing '*'
 * fails validation.
 */
using System;
using Microsoft.Win32;
using Talnonex.AccuMark;
using Talnonex.AccuMark.Data.Models;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            // The host's part: AccuMark registers its storage areas here.
            Registry.CurrentUser.CreateSubKey(@"Software\Talnonex\DataScan\C\EXAMPLE").Close();

            AccuMark.Refresh();
            StorageArea area = AccuMark.GetStorageArea("C", "EXAMPLE");
            Console.WriteLine("Storage area {0} (database version {1})", area.Path, area.DbVersion);

            var model = new Model { Name = "Shirt", Comment1 = "Example shirt" };
            model.Entries.Add(new ModelEntry { PieceName = "FRONT", CountAsInput = 1 });
            area.SaveDataItem(model);

            foreach (DataItem item in area.DataItems)
            {
                // Pads name to 20 and type to 12 characters, left-aligned; the "u" format prints
                // the time in sortable form with a trailing Z, without converting it to UTC.
                Console.WriteLine("  {0,-20} {1,-12} {2:u}", item.Name, item.DataType, item.Modified);
            }

            Model loaded = area.LoadTypedDataItem<Model>("SHIRT");
            // string.Join prints each entry through its own ToString.
            Console.WriteLine("Loaded model {0}: {1}, pieces: {2}", loaded.Name, loaded.Comment1, string.Join(", ", loaded.Entries));

            StringValidationErrorInfo check = NameChecker.Default.IsAccumarkNameValid(area.DbVersion, "BAD*NAME", AccuMarkDataType.Model, true);
            Console.WriteLine("BAD*NAME: {0}", check.GetValidationMessage());
        }
    }
}
