/*
 * Exercises storage areas end to end: each test opens a StorageAreaScope, which points the data
 * root at a new temporary folder and registers one Classic area, then saves, lists, loads, deletes
 * or exports items through StorageArea and the static AccuMark entry points. The scope's Dispose
 * removes the registry key, folder and environment variable and refreshes AccuMark, so no test
 * sees another's area. The registry, the environment variable and AccuMark's area list are
 * process-wide, which is why the tests share one collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Win32;
using Talnonex.AccuMark.Data;
using Talnonex.AccuMark.Data.Alterations;
using Talnonex.AccuMark.Data.Annotations;
using Talnonex.AccuMark.Data.BlockBuffers;
using Talnonex.AccuMark.Data.Cuts;
using Talnonex.AccuMark.Data.CutterEnvironments;
using Talnonex.AccuMark.Data.Gradings;
using Talnonex.AccuMark.Data.LayLimits;
using Talnonex.AccuMark.Data.LayRuleSearches;
using Talnonex.AccuMark.Data.MarkerPlotEnvironments;
using Talnonex.AccuMark.Data.Markers;
using Talnonex.AccuMark.Data.Matchings;
using Talnonex.AccuMark.Data.Models;
using Talnonex.AccuMark.Data.NotchEnvironments;
using Talnonex.AccuMark.Data.Orders;
using Talnonex.AccuMark.Data.PieceLists;
using Talnonex.AccuMark.Data.PiecePlotEnvironments;
using Talnonex.AccuMark.Data.Pieces;
using Talnonex.AccuMark.Data.Plots;
using Talnonex.AccuMark.Data.SizeCodes;
using Talnonex.AccuMark.Data.UserEnvironments;
using Xunit;

namespace Talnonex.AccuMark.Tests
{
    /// <summary>
    /// xUnit never runs tests of the same collection in parallel, so two scopes never overwrite
    /// ACCUMARK_DATA_ROOT or refresh the static area list under each other.
    /// </summary>
    [Collection("Storage")]
    public class StorageTests
    {
        /// <summary>
        /// Serializes with the runtime type, so two items compare equal when all their
        /// XML-serialized members match, not when they are the same reference.
        /// </summary>
        private static string ToXml(AccuMarkData item)
        {
            var writer = new StringWriter();
            new XmlSerializer(item.GetType()).Serialize(writer, item);
            return writer.ToString();
        }

        /// <summary>
        /// Yields one instance of each of twenty data types, each with at least one non-default
        /// value so a round trip that dropped data would show in the XML; names stay unset because
        /// the theory assigns them.
        /// </summary>
        public static IEnumerable<object[]> Items()
        {
            // Types whose content lives in lists are filled after construction, since a collection
            // initializer on the object alone would leave those lists empty.
            var alteration = new Alteration();
            alteration.Rules.Add(new AlterationRule { Name = "RULE1" });
            var notches = new NotchEnvironment();
            notches.NotchDefinitions.Add(new NotchDefinition { Depth = 0.25 });
            var plot = new Plot();
            plot.PlotHeader = new PlotHeader { PlotName = "PLOT1" };
            var sizeCode = new SizeCode();
            sizeCode.Entries.Add(new SizeCodeEntry { ActualSize = "10", OrderedSize = "M" });
            var items = new AccuMarkData[]
            {
                alteration,
                new Annotation { Comment1 = "annotation" },
                new BlockBuffer { Comment1 = "buffer" },
                new Cut { Description = "cut" },
                new LayLimit { Comment1 = "limit" },
                new Marker { StripeRepeat = 2.5 },
                new Matching { Comment1 = "matching" },
                new Model { Comment1 = "model", SizeCodeName = "SIZES" },
                new Order { Description = "order", MarkerName = "MK1" },
                new LayRuleSearch { AreaTolerance = 1.5 },
                new UserEnvironment { SeamAllowance = 0.5 },
                new Piece { Description = "front", Category = "FRONT" },
                new PieceList { Comment1 = "list" },
                plot,
                new Grading { Comment1 = "grading" },
                sizeCode,
                new CutterEnvironment { ScaleX = 1.25 },
                notches,
                new PiecePlotEnvironment { ScaleY = 0.75 },
                new MarkerPlotEnvironment { Rotation = 90 },
            };
            // MemberData expects one object[] per case, so each item becomes its own
            // single-argument case.
            return items.Select(item => new object[] { item });
        }

        [Theory]
        [MemberData(nameof(Items))]
        public void EveryMappedTypeIsSavedListedAndLoadedBack(AccuMarkData item)
        {
            using (var scope = new StorageAreaScope())
            {
                // Maps the CLR type to its data type and back; the equality check fails if the two
                // mapping tables disagree for any type.
                AccuMarkDataType type = StorageAreaImpl.Helpers.GetAccuMarkDataType(item.GetType());
                Assert.Equal(item.GetType(), AccuMark.GetAccuMarkType(type));
                // Set in lower case; the listing and lookups below use ITEM1, so saving is
                // expected to store names upper-cased.
                item.Name = "item1";
                scope.Area.SaveDataItem(item);

                Assert.Contains(scope.Area.DataItems, d => d.Name == "ITEM1" && d.DataType == type);
                // Every DataItemCollection property except the combined DataItems is a per-type
                // list; Assert.Single demands the item appear in exactly one of them, catching a
                // type routed to no list or to two.
                var typedLists = typeof(StorageArea).GetProperties().Where(p => p.PropertyType == typeof(DataItemCollection) && p.Name != "DataItems");
                Assert.Single(typedLists, p => ((DataItemCollection)p.GetValue(scope.Area)).Any(d => d.Name == "ITEM1"));
                DataItem found = scope.Area.TryFindDataItem("ITEM1", type);
                Assert.NotNull(found);
                // Comparing the XML of the saved instance with the loaded one checks that loading
                // restores every serialized member.
                Assert.Equal(ToXml(item), ToXml(scope.Area.LoadDataItem(found)));

                // The overload whose first parameter is a string is chosen because
                // LoadTypedDataItem has more than one overload; MakeGenericMethod then binds it to
                // the item's runtime type.
                var load = typeof(StorageArea).GetMethods().Single(m => m.Name == "LoadTypedDataItem" && m.GetParameters()[0].ParameterType == typeof(string));
                var typed = (AccuMarkData)load.MakeGenericMethod(item.GetType()).Invoke(scope.Area, new object[] { "ITEM1" });
                Assert.Equal(ToXml(item), ToXml(typed));
                // A loaded item keeps a reference to the same StorageArea instance it was loaded
                // from.
                Assert.Same(scope.Area, typed.StorageArea);
            }
        }
    
        [Fact]
        public void ClassicAndSqlAreasAreFoundFromTheRegistry()
        {
            // The SQL drive key S1 is created and removed by this test alone; the Classic area
            // comes from the scope.
            const string sqlKey = @"Software\Talnonex\SQLSupport\S1";
            using (var scope = new StorageAreaScope())
            using (var drive = Registry.CurrentUser.CreateSubKey(sqlKey))
            {
                try
                {
                    drive.SetValue("DSNFlag", new byte[] { 0 }, RegistryValueKind.Binary);
                    drive.SetValue("ServerName", "localhost");
                    // The Root1 value under Areas\SQLAREA yields a second area, which is found
                    // below by its full path ending in #ROOTAREA.
                    using (var area = drive.CreateSubKey(@"Areas\SQLAREA"))
                    {
                        area.SetValue("Root1", "ROOTAREA");
                    }
                    // The version folder uses the device name S, not the key name S1, and the
                    // expected SQL DbVersion of 4 is read from it.
                    scope.SetDbVersion("S", "SQLAREA", 4);
                    int changed = 0;
                    // The event is static, so the handler is removed right after the one Refresh
                    // to keep it from counting refreshes in later tests; exactly one change is
                    // expected per Refresh.
                    EventHandler handler = (sender, e) => changed++;
                    AccuMark.StorageAreasChanged += handler;
                    AccuMark.Refresh();
                    AccuMark.StorageAreasChanged -= handler;
                    Assert.Equal(1, changed);

                    // Lookup by the combined "drive:area" path and by separate drive and area must
                    // return the same instance.
                    StorageArea classic = AccuMark.GetStorageArea(scope.Drive + ":" + scope.AreaName);
                    Assert.Contains(classic, AccuMark.StorageAreas);
                    Assert.Same(classic, AccuMark.GetStorageArea(scope.Drive, scope.AreaName));
                    Assert.Equal("Classic", classic.StorageAreaType);
                    Assert.Equal(scope.Drive, classic.Device, ignoreCase: true);
                    Assert.Equal(scope.AreaName, classic.Name, ignoreCase: true);
                    Assert.Equal(scope.AreaName, classic.FriendlyName, ignoreCase: true);
                    Assert.Equal(scope.Drive + ":" + scope.AreaName, classic.Path, ignoreCase: true);
                    // No dbversion file is written for the Classic area, yet 5 is expected, so a
                    // Classic area without the file reports 5.
                    Assert.Equal(5, classic.DbVersion);
                    Assert.True(classic.Accessible);

                    // Unlike the Classic area, the SQL area reports Version 8, a FullPath built
                    // from the key name S1, and Accessible false.
                    StorageArea sql = AccuMark.GetStorageArea("S", "SQLAREA");
                    Assert.Equal("Sql", sql.StorageAreaType);
                    Assert.Equal("s1:sqlarea", sql.FullPath, ignoreCase: true);
                    Assert.Equal("SQLAREA", sql.FriendlyName, ignoreCase: true);
                    Assert.Equal(4, sql.DbVersion);
                    Assert.Equal(8, sql.Version);
                    Assert.False(sql.Accessible);
                    StorageArea root = AccuMark.StorageAreas.Single(a => a.FullPath.EndsWith("#ROOTAREA"));
                    Assert.Equal("ROOTAREA", root.FriendlyName);
                    // The area's own entry is expected first, followed by its Root1 subarea, in
                    // exactly that order.
                    Assert.Equal(new[] { sql, root }, AccuMark.GetStorageAreasWithSubareas(sql.Path));
                }
                finally
                {
                    // Runs even when an assertion fails, so the S1 drive does not survive into the
                    // next test's Refresh; the scope then removes the Classic area.
                    Registry.CurrentUser.DeleteSubKeyTree(sqlKey, false);
                }
            }
        }

        [Fact]
        public void DeletedItemLeavesTheListsAndMissingItemThrows()
        {
            using (var scope = new StorageAreaScope())
            {
                scope.Area.SaveDataItem(new Model { Name = "GONE" });
                int changed = 0;
                // Subscribed after the save, so the single expected change is raised by the lookup
                // that follows.
                scope.Area.DataItemsChanged += (sender, e) => changed++;
                DataItem item = scope.Area.TryFindDataItem("GONE", AccuMarkDataType.Model);
                Assert.Equal(1, changed);

                scope.Area.DeleteDataItem(item);

                Assert.Empty(scope.Area.Models);
                Assert.Empty(scope.Area.DataItems);
                // Loading an item that was deleted throws rather than returning null, carrying the
                // database error code and a message naming type and name.
                var error = Assert.Throws<AccuMarkToXmlException>(() => scope.Area.LoadDataItem(item));
                Assert.Equal((int)AccuMarkApiErrors.e_accudb_error, error.ErrorCode);
                Assert.Contains("Model GONE does not exist", error.AdditionalInfo);
                Assert.Throws<AccuMarkToXmlException>(() => scope.Area.LoadTypedDataItem<Model>("GONE"));
                // Deleting by type and name and renaming are expected to be unsupported and throw
                // NotSupportedException.
                Assert.Throws<NotSupportedException>(() => scope.Area.DeleteDataItem(typeof(Model), "GONE"));
                Assert.Throws<NotSupportedException>(() => scope.Area.RenameDataItem(item, "OTHER"));
            }
        }

        [Fact]
        public void AreaDatabaseVersionGovernsSaving()
        {
            using (var scope = new StorageAreaScope())
            {
                scope.SetDbVersion(scope.Drive, scope.AreaName, 3);
                // Version 3 is below what saving accepts, so the save is refused with
                // InvalidDataException before anything is listed.
                Assert.Throws<InvalidDataException>(() => scope.Area.SaveDataItem(new Model { Name = "OLD" }));

                scope.SetDbVersion(scope.Drive, scope.AreaName, 4);
                // After raising the version to 4, the area is refreshed and fetched again so it is
                // used with the new version.
                AccuMark.Refresh();
                StorageArea area = AccuMark.GetStorageArea(scope.Drive, scope.AreaName);
                // A 25-character name: the listing shows only its first 20 characters,
                // ABCDEFGHIJKLMNOPQRST, yet lookup with the full name finds the same DataItem, so
                // lookup shortens names the same way.
                var model = new Model { Name = "ABCDEFGHIJKLMNOPQRSTUVWXY" };
                area.SaveDataItem(model);

                // Saving stamps the model with the area's version, 4.
                Assert.Equal(4, model.DbVersion);
                DataItem listed = Assert.Single(area.DataItems);
                Assert.Equal("ABCDEFGHIJKLMNOPQRST", listed.Name);
                Assert.Equal(4, listed.DbVersion);
                Assert.Same(listed, area.TryFindDataItem("ABCDEFGHIJKLMNOPQRSTUVWXY", AccuMarkDataType.Model));
            }
        }

        [Fact]
        public void LoadersReturnSavedItemsAndNullForMissingOnes()
        {
            using (var scope = new StorageAreaScope())
            {
                var model = new Model { Name = "SHIRT" };
                model.Entries.Add(new ModelEntry { PieceName = "FRONT" });
                var option = new ModelOption { Name = "OPT" };
                option.Entries.Add(new ModelEntry { PieceName = "POCKET" });
                model.Options.Add(option);
                scope.Area.SaveDataItem(model);
                scope.Area.SaveDataItem(new Piece { Name = "FRONT", Description = "front" });
                scope.Area.SaveDataItem(new Piece { Name = "POCKET", Description = "pocket" });
                scope.Area.SaveDataItem(new Order { Name = "ORDER1", Description = "order" });
                var sizeCode = new SizeCode { Name = "SIZES" };
                sizeCode.Entries.Add(new SizeCodeEntry { ActualSize = "10", OrderedSize = "M" });
                scope.Area.SaveDataItem(sizeCode);

                // The model loader accepts the area either as one "drive:area" path or as separate
                // device and area; LoadPieces and LoadOptionPieces then attach the saved pieces to
                // the entries by PieceName.
                Model byPath = Model.LoadModel("SHIRT", scope.Drive + ":" + scope.AreaName);
                Model byDevice = Model.LoadModel("SHIRT", scope.Drive, scope.AreaName);
                Assert.Equal("FRONT", byPath.Entries[0].PieceName);
                Assert.Equal("FRONT", byDevice.Entries[0].PieceName);
                Assert.True(byDevice.LoadPieces());
                Assert.Equal("front", byDevice.Entries[0].Piece.Description);
                Assert.True(byDevice.LoadOptionPieces(new[] { "OPT" }));
                Assert.Equal("pocket", byDevice.Options[0].Entries[0].Piece.Description);
                Assert.Equal("order", Order.LoadOrder("ORDER1", scope.Drive, scope.AreaName).Description);
                Assert.Equal("M", SizeCode.LoadSizeCode("SIZES", scope.Drive, scope.AreaName).Entries[0].OrderedSize);

                // Static loaders return null for a missing name instead of throwing as
                // LoadDataItem does.
                Assert.Null(Model.LoadModel("NONE", scope.Drive, scope.AreaName));
                Assert.Null(Order.LoadOrder("NONE", scope.Drive, scope.AreaName));
                Assert.Null(SizeCode.LoadSizeCode("NONE", scope.Drive, scope.AreaName));
            }
        }

        [Fact]
        public void ModelFabricsFollowEntriesCountsAndOptions()
        {
            using (var scope = new StorageAreaScope())
            {
                // Each piece gets one rule table with sizes S, M and L, so entries conditioned on
                // size have sizes to test against.
                foreach (string name in new[] { "FRONT", "BACK", "POCKET" })
                {
                    var table = new RuleTable();
                    foreach (string size in new[] { "S", "M", "L" })
                    {
                        table.Sizes.Add(new GradingPieceSize { Name = new SizeId(5, size) });
                    }
                    var piece = new Piece { Name = name };
                    piece.RuleTables.Add(table);
                    scope.Area.SaveDataItem(piece);
                }
                var model = new Model { Name = "SHIRT" };
                // FabricType holds comma-separated codes; SH,LI contributes two codes in that
                // order.
                model.Entries.Add(new ModelEntry { PieceName = "FRONT", FabricType = "SH,LI", CountAsInput = 1 });
                model.Entries.Add(new ModelEntry { PieceName = "BACK", FabricType = "TR" });
                var pockets = new ModelOption { Name = "EXTRA" };
                pockets.Entries.Add(new ModelEntry { PieceName = "POCKET", FabricType = "PK", CountAsInput = 1 });
                pockets.Entries.Add(new ModelEntry { PieceName = "POCKET", FabricType = "NO", CountAsInput = 1, Condition = ModelEntryCondition.LessThan, Size = "S" });
                var plain = new ModelOption { Name = "PLAIN" };
                plain.Entries.Add(new ModelEntry { PieceName = "FRONT", Operation = ModelEntryOperation.Remove });
                model.Options.Add(pockets);
                model.Options.Add(plain);
                model.FabricCategoryMappings.Add(new FabricMapping { Code = "PK", Name = "Pocketing" });
                model.FabricCategoryMappings.Add(new FabricMapping { Code = "XX", Name = "Other" });
                scope.Area.SaveDataItem(model);
                Model loaded = scope.Area.LoadTypedDataItem<Model>("SHIRT");

                Assert.Equal(new[] { "SH", "LI", "TR" }, loaded.GetAllModelFabrics());
                // This differs from the default call only by dropping TR, which belongs to BACK,
                // the only base entry without CountAsInput.
                Assert.Equal(new[] { "SH", "LI" }, loaded.GetAllModelFabrics(ModelOptionsSelectionFlag.None, null, false));
                // With EXTRA and PLAIN listed, PLAIN removes FRONT so SH and LI vanish, EXTRA adds
                // PK, and the NO entry, conditioned on sizes less than S, contributes nothing
                // because S is the smallest size.
                Assert.Equal(new[] { "TR", "PK" }, loaded.GetAllModelFabrics(ModelOptionsSelectionFlag.Listed, new[] { "EXTRA", "PLAIN" }));
                Assert.Equal(new[] { "SH", "LI", "PK" }, loaded.GetAllModelFabrics(ModelOptionsSelectionFlag.All, null, false));
                // Fabric codes and the mapping keys follow the same order as the all-options list;
                // XX has a mapping but no entry uses it, so it is not a key, and only PK gets a
                // name.
                Assert.Equal(new[] { "SH", "LI", "PK" }, loaded.GetFabricCodes());
                var mapping = loaded.GetFabricMapping();
                Assert.Equal(new[] { "SH", "LI", "PK" }, mapping.Keys);
                Assert.Equal(new string[] { null, null, "Pocketing" }, mapping.Values);
            }
        }

        [Fact]
        public void HostCallsRun()
        {
            using (var scope = new StorageAreaScope())
            {
                scope.Area.SaveDataItem(new Model { Name = "SHIRT" });

                // Exporting an existing item returns the path of a non-empty image file, which the
                // test deletes; a missing item returns null.
                string image = scope.Area.ExportRasterImage("SHIRT", AccuMarkDataType.Model);
                Assert.True(new FileInfo(image).Length > 0);
                File.Delete(image);
                Assert.Null(scope.Area.ExportRasterImage("NONE", AccuMarkDataType.Model));
                AccuMark.InitRefresh();
                AccuMark.BroadcastAutoRefresh();
                // The device is passed with its trailing colon here, and a freshly saved model is
                // expected to report 0.
                Assert.Equal(0, Model.IsModelDoubleGraded(scope.Drive + ":", scope.AreaName, "SHIRT"));

                const string locationKey = @"SOFTWARE\Talnonex\Location\V8";
                string ran = System.IO.Path.Combine(scope.Root, "ran");
                string dataScan = System.IO.Path.Combine(scope.Root, "datascan.exe");
                // A shell script stands in for datascan.exe and only touches a marker file, so
                // this test needs a host with sh and chmod.
                File.WriteAllText(dataScan, "#!/bin/sh\ntouch '" + ran + "'\n");
                Process.Start("chmod", "+x " + dataScan).WaitForExit();
                using (var key = Registry.LocalMachine.CreateSubKey(locationKey))
                {
                    // The value name is the executable's file name and the data is the folder
                    // holding it.
                    key.SetValue("datascan.exe", scope.Root);
                }
                try
                {
                    AccuMark.CheckAndRunDataScan();
                    // The launched process runs on its own, so the marker is polled up to 100
                    // times at 50 ms, five seconds at most.
                    for (int i = 0; i < 100 && !File.Exists(ran); i++)
                    {
                        Thread.Sleep(50);
                    }
                    Assert.True(File.Exists(ran));
                }
                finally
                {
                    // The location key is under LocalMachine and outside the scope, so it is
                    // removed here even when the assertion fails.
                    Registry.LocalMachine.DeleteSubKeyTree(locationKey, false);
                }
            }
        }
    }
}
