/*
 * Exercises the library's public API through independent xUnit facts, each building small
 * in-memory objects and asserting exact results. The facts cover name and number checks with their
 * message texts, AccuMark path and storage-area strings, data-item collections and comparers, the
 * enum text tables, searchable binding lists, size combination, and geometry and plot segments.
 * They also cover exception messages and a configuration section. Only two facts touch the file
 * system: the profile fact expects a folder under the user profile, and the configuration fact
 * writes a temporary file and deletes it in a finally block. Property-change checks reuse
 * RegressionTests.Raised.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talnonex.AccuMark.Data;
using Talnonex.AccuMark.Data.Alterations;
using Talnonex.AccuMark.Data.Gradings;
using Talnonex.AccuMark.Data.Markers;
using Talnonex.AccuMark.Data.Models;
using Talnonex.AccuMark.Data.Pieces;
using Talnonex.AccuMark.Data.Plots;
using Talnonex.AccuMark.Generics;
using Talnonex.AccuMark.StorageAreaImpl;
using Xunit;

namespace Talnonex.AccuMark.Tests
{
    public class ApiTests
    {
        /// <summary>
        /// All these name checks pass version 5 unless shown otherwise. Version 4 applies shorter
        /// limits, as the 20-character cut below shows.
        /// </summary>
        [Fact]
        public void NameCheckerRulesAndMessages()
        {
            // Checking a required name upper-cases it and turns the invalid '*' into '-' instead
            // of rejecting it.
            Assert.Equal("MY-SHIRT", NameChecker.CheckRequiredDataItemName(5, "my*shirt", AccuMarkDataType.Model));
            // At version 4 a 30-character model name is cut to 20 characters rather than refused.
            Assert.Equal(20, NameChecker.CheckRequiredDataItemName(4, new string('A', 30), AccuMarkDataType.Model).Length);
            // A null optional name comes back as an empty string, while an empty required name
            // throws, as the next assertion shows.
            Assert.Equal(string.Empty, NameChecker.CheckOptionalDataItemName(5, null, AccuMarkDataType.Piece));
            // The message is compared word for word, so changing its resource text breaks this
            // assertion.
            Assert.Equal("A name is required.", Assert.Throws<ArgumentException>(() => NameChecker.CheckRequiredDataItemName(5, "", AccuMarkDataType.Model)).Message);
            // Model option names keep at most six characters: "OPTIONAL" becomes "OPTION".
            Assert.Equal("OPTION", NameChecker.CheckModelOptionName("OPTIONAL"));
            Assert.Equal("A-B", NameChecker.ReplaceInvalidNameChars("A?B", '-'));

            // One info object is reused by the checks that follow. Each failing check rewrites it,
            // so each message assertion must come straight after its own check. The label "Piece"
            // comes from this constructor, even when the check below is for a Model, while the
            // quoted name is the one last checked.
            var info = new StringValidationErrorInfo("-AB", "Piece");
            // A leading '-' makes a general name invalid. Compare the fabric check below, which
            // accepts the same string, and the '-' inside "SHIRT-1" further down, which is
            // accepted.
            Assert.False(NameChecker.IsNameValid("-AB", 1, 10, 10, info));
            Assert.Equal("Piece '-AB' contains the invalid character '-'.", info.GetValidationMessage());
            Assert.True(NameChecker.IsFabricNameValid("-AB", 1, 10, 10));
            // A 51-character model name at version 5 is over the limit, and the message quotes the
            // full name.
            Assert.False(NameChecker.IsRequiredDataItemNameValid(5, new string('A', 51), AccuMarkDataType.Model, info));
            Assert.Equal("Length of Piece 'AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA' is more than the maximum length.", info.GetValidationMessage());
            Assert.False(NameChecker.IsStorageAreaNameValid(5, "", info));
            Assert.Equal("Piece must not be empty.", info.GetValidationMessage());
            // "AB" has two characters against a minimum of 3.
            Assert.False(NameChecker.IsNameValid("AB", 3, 10, 10, info));
            Assert.Equal("Length of Piece 'AB' is below the minimum length of 3.", info.GetValidationMessage());
            // Optional names pass when empty or null; only a non-empty value is checked.
            Assert.True(NameChecker.IsOptionalDataItemNameValid(5, "", AccuMarkDataType.Piece));
            Assert.True(NameChecker.IsOptionalDataItemNameValid(5, null, AccuMarkDataType.Piece));
            // At version 4 the seven-character size "XXLARGE" is too long. SizeId at version 4
            // cuts the same text to six characters instead.
            Assert.False(NameChecker.IsSizeItemNameValid(4, "XXLARGE"));

            // The validator returns a result object whose Error field names the failed rule
            // instead of throwing.
            var validator = new AccumarkNameValidator();
            // A null name is reported as LengthBelowMinimum, not as an exception.
            Assert.Equal(StringValidationError.LengthBelowMinimum, validator.IsAccumarkNameValid(5, null, AccuMarkDataType.Model, true).Error);
            Assert.Equal(StringValidationError.LengthAfterMaximum, validator.IsNameValid(new string('A', 11), 1, 20, 10, true, "Name").Error);
            // With AccuMarkDataType.Invalid and a false last argument, a name containing '*' is
            // accepted.
            Assert.Equal(StringValidationError.Ok, validator.IsAccumarkNameValid(5, "ANY*THING", AccuMarkDataType.Invalid, false).Error);

            // The 27-character text at version 4 is upper-cased and cut to its first 20
            // characters.
            var name = new DataItemName(4, "a very long piece name here", AccuMarkDataType.Piece, true);
            Assert.Equal("A VERY LONG PIECE NA", name.Name);
            // DataItemName equality ignores case, because both values are upper-cased.
            Assert.Equal(new DataItemName(5, "a", AccuMarkDataType.Piece), new DataItemName(5, "A", AccuMarkDataType.Piece));
        }

        /// <summary>
        /// ValidateNumber and IsNumberInRange treat the upper bound differently: for bounds 0 and
        /// 10, ValidateNumber rejects 10, while IsNumberInRange accepts it.
        /// </summary>
        [Fact]
        public void NumberChecksAndMessages()
        {
            // A value in range yields null, not an info object, so callers test for null.
            Assert.Null(NameChecker.ValidateNumber(5, 0, 10, "Count"));
            Assert.Equal("Value of Count must be more than 0.", NameChecker.ValidateNumber(-1, 0, 10, "Count").GetValidationMessage());
            Assert.Equal("Value of Count must be less than 10.", NameChecker.ValidateNumber(10, 0, 10, "Count").GetValidationMessage());
            // An info built without a name reports the value under the label "Field".
            var info = new NumberValidationErrorInfo<double>(0);
            Assert.True(NameChecker.IsNumberInRange(10, 0, 10, info));
            Assert.False(NameChecker.IsNumberInRange(11, 0, 10, info));
            Assert.Equal("Value of Field must be less than 10.", info.GetValidationMessage());
            Assert.False(NameChecker.IsNumberInRange(-1, 0, 10));
        }

        [Fact]
        public void AccuMarkPaths()
        {
            // Forward slashes become backslashes, case is kept and so is the trailing separator.
            // Elements holds no empty item for that separator, and Device is the first element
            // including its colon.
            var path = new Path("c:/data\\area\\sub/");
            Assert.Equal("c:\\data\\area\\sub\\", path.ToString());
            Assert.Equal(new[] { "c:", "data", "area", "sub" }, path.Elements);
            Assert.Equal("c:", path.Device);
            // IsSubSA holds for an area beneath the same device and fails when the device differs.
            Assert.True(new Path("C:DATA", true).IsSubSA("C:DATA\\AREA"));
            Assert.False(new Path("C:DATA", true).IsSubSA("D:DATA\\AREA"));
            // A path made only of a device and an item name has an empty storage-area part.
            Assert.Equal("", new Path("C:ITEM").SaWithoutDevice);
            // The two-argument constructor takes device and area separately, and equality with
            // "c:data" ignores case.
            Assert.True(new Path("C", "DATA").Equals(new Path("c:data")));
            Assert.Equal("ITEM.XML", new Path("c:\\area\\ITEM.XML").FileName);
            // GetFolderPath drops the file name and the separator before it.
            Assert.Equal("c:\\area", Path.GetFolderPath("c:\\area\\ITEM.XML"));
            Assert.False(Path.IsValidFileName("a:b"));
            Assert.Equal('\\', Path.DirectorySeparatorChar);

            // SplitDeviceArea splits at the colon and keeps the colon on the device. Text without
            // a colon returns false.
            Assert.True(StorageArea.SplitDeviceArea("C:AREA", out var device, out var area));
            Assert.Equal(("C:", "AREA"), (device, area));
            Assert.False(StorageArea.SplitDeviceArea("AREA", out device, out area));
            // Combine supplies the missing colon, and NormalizeDevice leaves a device that already
            // has one unchanged.
            Assert.Equal("C:AREA", StorageArea.Combine("C", "AREA"));
            Assert.Equal("C:", StorageArea.NormalizeDevice("C:"));
            Assert.True(StorageArea.NamesEqual("area", "AREA"));

            // The current-user profile string ends in a vendor folder, then AccuMark, then the
            // given subfolder and file. The next assertion expects that folder to exist after the
            // call.
            string profile = AccuMark.CreateCurrentUserProfileString("settings.xml", "Tests");
            Assert.EndsWith("Talnonex Technology\\AccuMark\\Tests\\settings.xml", profile);
            Assert.True(Directory.Exists(Path.GetFolderPath(profile)));
            Assert.EndsWith("AccuMark\\Tests\\settings.xml", AccuMark.CreateAllUserProfileString("settings.xml", "Tests"));
            // A null file name throws ArgumentNullException instead of producing a path.
            Assert.Throws<ArgumentNullException>(() => AccuMark.CreateAllUserProfileString(null));
        }

        [Fact]
        public void DataItemDescriptorsCollectionsAndComparer()
        {
            var when = new DateTime(2026, 1, 2);
            // Only the first three arguments matter to the equality and sort checks below:
            // version, name and data type. Names are upper-cased on creation.
            var model = new DataItem(5, "shirt", AccuMarkDataType.Model, 10, when, "ann", when, "ann", when, "ann");
            var piece = new DataItem(5, "back", AccuMarkDataType.Piece, 30, when.AddDays(1), "bob", when, "bob", when, "bob");
            var front = new DataItem(5, "front", AccuMarkDataType.Piece, 20, when, "cy", when, "cy", when, "cy");
            Assert.Equal("SHIRT", model.ToString());
            // Equality ignores the version and the extra fields, but not the data type.
            Assert.True(model.Equals(new DataItem(4, "SHIRT", AccuMarkDataType.Model)));
            Assert.False(model.Equals(new DataItem(5, "SHIRT", AccuMarkDataType.Piece)));

            // The factory keeps insertion order, and ToDictionary groups by data type, keeping
            // that order within each group.
            DataItemCollection items = DataItemCollectionFactory.CreateDataItemCollection(new Collection<DataItem> { model, piece, front });
            Assert.Equal(new[] { model, piece, front }, items.ToArray());
            var byType = items.ToDictionary();
            Assert.Equal(new[] { piece, front }, byType[AccuMarkDataType.Piece]);
            Assert.Single(byType[AccuMarkDataType.Model]);

            var array = items.ToArray();
            // Column 0 sorts by name: BACK, FRONT, SHIRT.
            Array.Sort(array, new DataItemComparer(0, SortOrder.Ascending));
            Assert.Equal(new[] { piece, front, model }, array);
            Array.Sort(array, new DataItemComparer(2, SortOrder.Descending));
            Assert.Equal(new[] { piece, front, model }, array);
            // SortOrder.None makes every pair compare as 0, whatever the column.
            Assert.Equal(0, new DataItemComparer(3, SortOrder.None).Compare(model, piece));
            Assert.True(new DataItemComparer(1, SortOrder.Ascending).Compare(model, piece) < 0);
            // A null item throws instead of being ordered first or last.
            Assert.Throws<ArgumentNullException>(() => new DataItemComparer().Compare(model, null));

            // Through the non-generic IComparer, list-view items compare by the DataItem in their
            // Tag. Without a Tag they compare by the subitem text in the chosen column.
            IComparer views = new DataItemComparer(4, SortOrder.Ascending);
            Assert.True(views.Compare(new ListViewItem { Tag = piece }, new ListViewItem { Tag = model }) > 0);
            // "Zed" sorts after "amy", so the text comparison ignores case; an ordinal comparison
            // would put 'Z' before 'a'.
            Assert.True(views.Compare(new ListViewItem(new[] { "a", "b", "c", "d", "Zed" }), new ListViewItem(new[] { "a", "b", "c", "d", "amy" })) > 0);

            Assert.Equal(AccuMarkDataType.Model, Helpers.GetAccuMarkDataType(typeof(Data.Models.Model)));
            Assert.Equal(AccuMarkDataType.Invalid, Helpers.GetAccuMarkDataType(typeof(string)));
            // Types that are not data-item classes, and null, both map to Invalid rather than
            // throwing.
            Assert.Equal(AccuMarkDataType.Invalid, Helpers.GetAccuMarkDataType(null));
            // Every enum member must survive the classic-to-SQL mapping and back. A negative SQL
            // code means the member has no SQL counterpart and comes back as Invalid.
            foreach (AccuMarkDataType type in Enum.GetValues(typeof(AccuMarkDataType)))
            {
                int sql = Helpers.ConvertClassicToSql(type);
                Assert.Equal(sql < 0 ? AccuMarkDataType.Invalid : type, Helpers.ConvertSqlToClassic(sql));
            }
            // Text data has no AccuMark type, so the lookup returns null.
            Assert.Null(AccuMark.GetAccuMarkType(AccuMarkDataType.Text));
        }

        [Fact]
        public void EveryEnumTranslatorGetterNamesEveryMember()
        {
            // This selects every public static, non-generic, parameterless method whose name
            // starts with "Get".
            var getters = typeof(EnumTranslator).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.Name.StartsWith("Get") && !m.IsGenericMethod && m.GetParameters().Length == 0).ToList();
            // The count is fixed, so adding or removing such a getter requires changing this
            // number.
            Assert.Equal(67, getters.Count);
            foreach (MethodInfo getter in getters)
            {
                var texts = (IDictionary)getter.Invoke(null, null);
                // Each getter must return a generic dictionary whose first type argument is the
                // enum it translates.
                Type type = getter.ReturnType.GetGenericArguments()[0];
                // The dictionary needs one entry per enum name. Two names sharing one value could
                // not both be keys, so this count would not match.
                Assert.Equal(Enum.GetNames(type).Distinct().Count(), texts.Count);
                Assert.All(texts.Values.Cast<string>(), text => Assert.False(string.IsNullOrEmpty(text)));
                // A second call returns the same dictionary instance, so the tables are cached and
                // shared by every caller.
                Assert.Same(texts, getter.Invoke(null, null));
            }
            Assert.Equal("Counter Clockwise without Extension", EnumTranslator.GetGenericNameValuePairs<AlterationType>()[AlterationType.CounterClockwiseNoExtension]);
            // HasFlag with a zero value is always true, so this assertion also requires NoPlot to
            // be non-zero and to share no bit with the two size flags.
            Assert.False((PlotSegmentFlagTypes.BaseSize | PlotSegmentFlagTypes.IntermediateSize).HasFlag(PlotSegmentFlagTypes.NoPlot));
        }

        [Fact]
        public void SearchableListFindsByPropertyOrItem()
        {
            var list = new SearchableSortableBindingList<DataItem>();
            var model = new DataItem(5, "SHIRT", AccuMarkDataType.Model);
            list.Add(new DataItem(5, "BACK", AccuMarkDataType.Piece));
            list.Add(model);
            // The list is used through IBindingList because the test checks the searching and
            // sorting members of that interface.
            IBindingList bindingList = list;

            Assert.True(bindingList.SupportsSearching);
            // Find compares the property value, so an enum value works as a key like a string
            // does. A miss returns -1.
            Assert.Equal(1, bindingList.Find(TypeDescriptor.GetProperties(typeof(DataItem))["Name"], "SHIRT"));
            Assert.Equal(-1, bindingList.Find(TypeDescriptor.GetProperties(typeof(DataItem))["Name"], "NONE"));
            Assert.Equal(1, bindingList.Find(TypeDescriptor.GetProperties(typeof(DataItem))["DataType"], AccuMarkDataType.Model));
            // Sorting by name in descending order moves SHIRT ahead of BACK, to index 0.
            bindingList.ApplySort(TypeDescriptor.GetProperties(typeof(DataItem))["Name"], ListSortDirection.Descending);
            Assert.True(bindingList.IsSorted);
            Assert.Equal(0, list.IndexOf(model));
            bindingList.RemoveSort();
            Assert.False(bindingList.IsSorted);
        }

        [Fact]
        public void SizesCombineAndCompare()
        {
            var piece = new Piece();
            // Two rule tables are built, one with letter sizes and one with numeric sizes.
            foreach (var sizes in new[] { new[] { "S", "M" }, new[] { "30", "32" } })
            {
                var table = new RuleTable();
                foreach (string size in sizes)
                {
                    table.Sizes.Add(new GradingPieceSize { Name = new SizeId(5, size) });
                }
                piece.RuleTables.Add(table);
            }

            // Sizes lists only the first table's sizes.
            Assert.Equal(new[] { "S", "M" }, piece.Sizes.Select(s => s.Name.Value));
            // Combined sizes cross the tables, with the first table as the outer loop: 2 × 2 = 4
            // names joined by '#' by default, or by the separator given.
            Assert.Equal(new[] { "S#30", "S#32", "M#30", "M#32" }, piece.GetCombinedSizes().Select(s => s.Name.Value));
            Assert.Equal(new[] { "S/30", "S/32", "M/30", "M/32" }, piece.GetCombinedSizes('/').Select(s => s.Name.Value));
            // A piece with no rule tables has no combined sizes, and the call does not throw.
            Assert.Empty(new Piece().GetCombinedSizes());

            Assert.True(SizeLineInfo.IsActiveSizeCombined("S#30"));
            Assert.Equal("S30", SizeLineInfo.RemoveActiveSizeSeparator("S#30"));
            Assert.Equal("S-30", SizeLineInfo.ConvertActiveSizeSeparator("S#30", '-'));
            // With a false third argument the original '#' is kept.
            Assert.Equal("S#30", SizeLineInfo.ConvertActiveSizeSeparator("S#30", '-', false));
            // Combined names compare equal whatever separator they use. A different part or a null
            // name makes them unequal.
            Assert.True(SizeLineInfo.AreCombinedActiveSizeNamesEqual("S#30", "S/30"));
            Assert.False(SizeLineInfo.AreCombinedActiveSizeNamesEqual("S#30", "S/32"));
            Assert.False(SizeLineInfo.AreCombinedActiveSizeNamesEqual("S#30", null));
            Assert.True(SizeLineInfo.IsValidSizeSepChar('+'));
            Assert.False(SizeLineInfo.IsValidSizeSepChar('x'));

            // The short constructor makes a numeric size whose value is its decimal text.
            Assert.Equal(SizeIdType.Numeric, new SizeId(5, (short)12).Type);
            Assert.Equal("12", new SizeId(5, (short)12).Value);
            Assert.Equal("XXLARG", new SizeId(4, "XXLARGE").Value);
        }

        [Fact]
        public void Geometry()
        {
            // Points order by X first, then by Y: (2,0) sorts after (1,9).
            Assert.True(new Point<int>(1, 2).CompareTo(new Point<int>(1, 3)) < 0);
            Assert.True(new Point<int>(2, 0).CompareTo(new Point<int>(1, 9)) > 0);
            Assert.Equal(new ObjectPoint<int>(1, 2), new ObjectPoint<int>(1, 2));
            Assert.NotEqual(new ObjectPoint<int>(1, 2), new ObjectPoint<int>(2, 2));
            // The set keeps one element, so Point and ObjectPoint with the same coordinates must
            // agree on both Equals and GetHashCode.
            Assert.Single(new HashSet<IPoint<int>> { new Point<int>(1, 2), new Point<int>(1, 2), new ObjectPoint<int>(1, 2) });

            // The box arguments are left, top, width and height, so Right is 10 and Bottom is 5.
            // In the union, left is -2 and top is 0, Right stays 10 and Bottom becomes 3 + 5 = 8,
            // which gives width 12 and height 8.
            var box = new BoundingBox<int>(0, 0, 10, 5);
            Assert.Equal(new BoundingBox<int>(-2, 0, 12, 8), box.Union(new BoundingBox<int>(-2, 3, 4, 5)));
            Assert.Equal((10, 5), (box.Right, box.Bottom));
            Assert.True(new BoundingBox<double>().IsEmpty);

            var points = new BoundedPointCollection<int>();
            int changes = 0;
            points.OnBoundingBoxChange += (sender, e) => changes++;
            // After (3,4) and (-1,9) the box runs from x -1 to 3 and from y 4 to 9, so its width
            // is 4 and its height is 5.
            points.Add(new Point<int>(3, 4));
            points.Add(new Point<int>(-1, 9));
            Assert.Equal(new BoundingBox<int>(-1, 4, 4, 5), points.BoundingBox);
            points.Clear();
            Assert.True(points.BoundingBox.IsEmpty);
            // Each Add and the Clear raise the change event once, three times in all.
            Assert.Equal(3, changes);

            var commands = new PlotCommandCollection();
            var first = new PlotPointList { Flags = 2 };
            first.Points.Add(new PlotPoint(0, 0));
            first.Points.Add(new PlotPoint(10, 20));
            commands.Add(first);
            // The tool command makes no segment of its own; it sets the tool for the point lists
            // after it. The first list, with no tool command before it, gets Pen.
            commands.Add(new PlotToolCommand { Tool = ToolType.Knife });
            var second = new PlotPointList();
            second.Points.Add(new PlotPoint(5, 5));
            commands.Add(second);
            IList<ISegment<int>> segments = PlotCommand.CreateSegments(commands);
            Assert.Equal(2, segments.Count);
            Assert.Equal(ToolType.Pen, segments[0].ToolType);
            Assert.Equal(ToolType.Knife, segments[1].ToolType);
            Assert.Equal(2, segments[0].Points.Count);

            var plot = new Plot();
            // Each plot piece becomes one polygon, and the plot box is their union: x from 0 to
            // 20, y from -5 to 10, so the height is 15.
            plot.Pieces.Add(new PlotPiece { PieceBoundingBox = new PlotPieceBoundingBox { MinX = 0, MinY = 0, MaxX = 10, MaxY = 10 } });
            plot.Pieces.Add(new PlotPiece { PieceBoundingBox = new PlotPieceBoundingBox { MinX = 5, MinY = -5, MaxX = 20, MaxY = 5 } });
            Assert.Equal(2, plot.Polygons.Count);
            Assert.Equal(new BoundingBox<int>(0, -5, 20, 15), plot.BoundingBox);

            // The annotation box is derived from its corners: width 12 - 2 = 10 and height 8 - 3 =
            // 5.
            var annotation = new PlotAnnotation { MinX = 2, MinY = 3, MaxX = 12, MaxY = 8 };
            Assert.Equal(new BoundingBox<int>(2, 3, 10, 5), annotation.BoundingBox);
            // Out-of-range setters throw ArgumentException. The LabelOrigin error names the
            // property in ParamName, and a valid value such as 5 is stored.
            Assert.Throws<ArgumentException>(() => annotation.Length = 65536);
            Assert.Throws<ArgumentException>(() => annotation.Flags = -1);
            Assert.Equal("LabelOrigin", Assert.Throws<ArgumentException>(() => annotation.LabelOrigin = 3).ParamName);
            annotation.LabelOrigin = 5;
            Assert.Equal(5, annotation.LabelOrigin);
            Assert.Throws<ArgumentException>(() => new PlotHeader().PlotFlags = -1);

            var piece = new Piece();
            piece.Points.Add(new PiecePoint(0, 0));
            piece.Points.Add(new PiecePoint(4, 0));
            piece.Points.Add(new PiecePoint(4, 3));
            // A piece is its own single polygon, and its three points stay one segment without a
            // repeated closing point.
            Assert.Same(piece, piece.Polygons.Single());
            Assert.Equal(new BoundingBox<double>(0, 0, 4, 3), piece.BoundingBox);
            Assert.Equal(3, piece.Segments.Single().Points.Count);

            var markerPiece = new MarkerPiece();
            markerPiece.PerimeterLine = new PerimeterLine(new PerimeterPoint(0, 0), new PerimeterPoint(3, 4), new PerimeterPoint(3, 0));
            var line = new InternalLine();
            line.Points.Add(new InternalPoint(1, 1));
            markerPiece.InternalLines.Add(line);
            // The perimeter adds the open path (0,0) to (3,4) to (3,0): 5 + 4 = 9. It does not add
            // the closing edge back to (0,0).
            Assert.Equal(9, markerPiece.Perimeter, 6);
            // PointCount adds the three perimeter points to the one internal point.
            Assert.Equal(4, markerPiece.PointCount);
            Assert.Equal(0, new MarkerPiece().Perimeter);
            Assert.Equal(5, new PerimeterPoint(0, 0).DistanceBetween(new Point<double>(3, 4)), 6);
            Assert.Throws<ArgumentNullException>(() => new PerimeterPoint(0, 0).DistanceBetween(null));
        }

        [Fact]
        public void ExceptionMessagesAndConfigurationSections()
        {
            Assert.Equal("plain", new AccuMarkToXmlException("plain").Message);
            // The inner exception's message is appended after a newline.
            Assert.Equal("outer\ninner", new AccuMarkToXmlException("outer", new Exception("inner")).Message);
            // With an error code, the message gives the code's name, then a sentence built from
            // the item, device and storage area.
            var error = new AccuMarkToXmlException((int)AccuMarkApiErrors.e_file_error, "Load", "info", "C:", "AREA", "SHIRT", "", "");
            Assert.Equal("Error code 1, File Error.\nTrying to open SHIRT on drive C: in storage area AREA.\n", error.Message);
            Assert.Equal("Error code 6, Role-based access control\nno rights", new AccuMarkToXmlException(6, "", "no rights", "", "", "", "", "").Message);
            // A code with no known name falls back to "Unknown Error.".
            Assert.StartsWith("Error code 99, Unknown Error.", new AccuMarkToXmlException(99, "", "", "", "", "", "", "").Message);

            string file = System.IO.Path.GetTempFileName();
            try
            {
                // The configuration file declares the section type and gives two named values.
                File.WriteAllText(file, "<?xml version=\"1.0\"?><configuration><configSections>" +
                    "<section name=\"storageAreaPlugInSection\" type=\"Talnonex.AccuMark.StorageAreaPlugInSection, Talnonex.AccuMark\"/>" +
                    "</configSections><storageAreaPlugInSection name=\"plugins\"><values>" +
                    "<add name=\"web\" value=\"Web.Enumerator,Web\"/><add name=\"cloud\" value=\"Cloud.Enumerator,Cloud\"/>" +
                    "</values></storageAreaPlugInSection></configuration>");
                var map = new ExeConfigurationFileMap { ExeConfigFilename = file };
                // OpenMappedExeConfiguration reads the temporary file instead of the test host's
                // own configuration.
                var section = (StorageAreaPlugInSection)ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).GetSection("storageAreaPlugInSection");

                Assert.Equal("plugins", section.Name);
                // Values keep file order, can be looked up by name, and Remove shifts the later
                // entries down.
                Assert.Equal(new[] { "web", "cloud" }, section.Values.Select(v => v.Name));
                Assert.Equal("Cloud.Enumerator,Cloud", section.Values["cloud"].Value);
                Assert.Equal(1, section.Values.IndexOf(section.Values["cloud"]));
                section.Values.Remove(section.Values["web"]);
                Assert.Equal("cloud", section.Values[0].Name);
            }
            finally
            {
                // Deleting in finally removes the temporary file even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void NameValidatorAcceptsValidNameAndRefusesInvalidCharacterWithResourceMessage()
        {
            // A '-' inside a name is accepted; only a leading '-' failed the general check above.
            var valid = NameChecker.Default.IsAccumarkNameValid(5, "SHIRT-1", AccuMarkDataType.Model, true);
            Assert.Equal(StringValidationError.Ok, valid.Error);

            var invalid = NameChecker.Default.IsAccumarkNameValid(5, "SHIRT*1", AccuMarkDataType.Model, true);
            Assert.Equal(StringValidationError.InvalidCharacter, invalid.Error);
            // Here the label comes from the data type, Model, not from an info object.
            Assert.Equal("Model 'SHIRT*1' contains the invalid character '*'.", invalid.GetValidationMessage());
        }

        [Fact]
        public void EnumTranslatorUsesResourceTextAndFallsBackForMissingKey()
        {
            Assert.Equal("Cutter Environment", EnumTranslator.GetAccuMarkDataTypes()[AccuMarkDataType.CutterEnvironment]);
            // A member with no resource entry gets a fallback text naming its missing key, and the
            // test fixes that exact wording.
            Assert.Equal("AccuMarkDataTypeInvalid needs to be added to EnumLocalizations.resx", EnumTranslator.GetAccuMarkDataTypes()[AccuMarkDataType.Invalid]);
        }

        [Fact]
        public void ChangeInModelEntryReachesModel()
        {
            var model = new Model();
            var entry = new ModelEntry();
            model.Entries.Add(entry);

            // The entry is added before the handler is attached, so the only event seen is the one
            // relayed from the entry's change, under the name Entries.
            Assert.Equal("Entries", RegressionTests.Raised(model, () => entry.PieceName = "FRONT"));
        }

        [Fact]
        public void SortableBindingListSortsByProperty()
        {
            var list = new SortableBindingList<ModelEntry>();
            list.Add(new ModelEntry { PieceName = "SLEEVE" });
            list.Add(new ModelEntry { PieceName = "BACK" });
            list.Add(new ModelEntry { PieceName = "FRONT" });

            ((IBindingList)list).ApplySort(TypeDescriptor.GetProperties(typeof(ModelEntry))["PieceName"], ListSortDirection.Descending);

            // The descending sort compares PieceName values through their property descriptor.
            Assert.Equal(new[] { "SLEEVE", "FRONT", "BACK" }, new[] { list[0].PieceName, list[1].PieceName, list[2].PieceName });
        }

        [Fact]
        public void PointsWithSameCoordinatesAreEqual()
        {
            Assert.Equal(new Point<int>(3, 4), new Point<int>(3, 4));
            Assert.NotEqual(new Point<int>(3, 4), new Point<int>(3, 5));
        }
    }
}
