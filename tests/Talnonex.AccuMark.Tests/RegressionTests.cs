/*
 * Fixes behaviours of the data classes with xUnit facts. These cover how cut NC data becomes
 * segments and a bounding box, what survives an XML round trip, how size items are checked at each
 * database version, and which property name PropertyChanged reports when a nested object changes.
 * Two helpers are also used by ApiTests: RoundTrip, which serializes an object with XmlSerializer
 * and reads it back, and Raised, which records the last property name a change raised.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talnonex.AccuMark.Data;
using Talnonex.AccuMark.Data.Cuts;
using Talnonex.AccuMark.Data.Gradings;
using Talnonex.AccuMark.Data.Markers;
using Talnonex.AccuMark.Data.Models;
using Talnonex.AccuMark.Data.Pieces;
using Talnonex.AccuMark.Data.Plots;
using Talnonex.AccuMark.Generics;
using Xunit;

namespace Talnonex.AccuMark.Tests
{
    public class RegressionTests
    {
        /// <summary>
        /// The object goes through a string, so only what XmlSerializer writes and reads back
        /// survives. T needs a public parameterless constructor for the serializer.
        /// </summary>
        internal static T RoundTrip<T>(T item)
        {
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, item);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        /// <summary>
        /// Returns the name from the last PropertyChanged event raised during the action, or null
        /// if none was raised. The handler is never detached, so it stays on the source object.
        /// </summary>
        internal static string Raised(INotifyPropertyChanged source, Action change)
        {
            string name = null;
            source.PropertyChanged += (sender, e) => name = e.PropertyName;
            change();
            return name;
        }

        [Fact]
        public void CutToolCarriesToFollowingMovesAndDryHaulStaysOutOfTheBox()
        {
            // The expected segment tools are Knife, then DryHaul.
            var cut = new Cut { NCData = "H1*M14*N1*X0Y0*X100Y0*X100Y50*D2*X900Y900*M0*" };

            var segments = ((CutPolygon)cut.Polygons.Single()).Segments.Cast<CutSegment>().ToList();
            Assert.Equal(new[] { "Knife", "DryHaul" }, segments.Select(s => s.ToolType.ToString()));
            // The box is 100 by 50, so it covers only the knife path. The dry-haul move to
            // (900,900) is left out of it.
            Assert.Equal(100, cut.BoundingBox.Width);
            Assert.Equal(50, cut.BoundingBox.Height);
        }

        [Fact]
        public void CutParsesNewNCDataAgain()
        {
            var cut = new Cut { NCData = "H1*D1*N1*X0Y0*X10Y10*M0*" };

            // Setting NCData again parses the new text, so the box grows to 20 by 30.
            cut.NCData = "H1*D1*N1*X0Y0*X20Y30*M0*";

            Assert.Equal(20, cut.BoundingBox.Width);
            Assert.Equal(30, cut.BoundingBox.Height);

            // Text without its closing M0* still parses.
            cut.NCData = "H1*D1*N1*X0Y0*X40Y50";
            Assert.Equal(50, cut.BoundingBox.Height);
            // Setting NCData to null leaves no polygons instead of throwing.
            cut.NCData = null;
            Assert.Empty(cut.Polygons);
        }

        [Fact]
        public void PlotSpliceMarksSurviveSerialization()
        {
            var plot = new Plot();
            plot.SpliceMarks.Flags = 3;
            plot.SpliceMarks.Points.Add(new PlotPoint(5, 7));

            Plot loaded = RoundTrip(plot);

            Assert.Equal(3, loaded.SpliceMarks.Flags);
            Assert.Equal(new PlotPoint(5, 7), loaded.SpliceMarks.Points.Single());
        }

        [Fact]
        public void PieceSizesAreNotAddedTwiceOnLoad()
        {
            var piece = new Piece();
            var table = new RuleTable();
            table.Sizes.Add(new GradingPieceSize { Name = new SizeId(5, "S") });
            table.Sizes.Add(new GradingPieceSize { Name = new SizeId(5, "M") });
            piece.RuleTables.Add(table);

            // After the round trip the sizes appear once each, in order. They are not repeated
            // when the rule tables are read back.
            Assert.Equal(new[] { "S", "M" }, RoundTrip(piece).Sizes.Select(s => s.Name.Value));
        }

        [Fact]
        public void SizeItemsOfUnsetDatabaseVersionUseVersionFiveRules()
        {
            // With no database version set, a size keeps eight characters, as at version 5;
            // version 4 cuts it to six.
            Assert.Equal("XXLARGE1", new ModelEntry { Size = "XXLARGE1" }.Size);
            Assert.Equal("XXLARGE1", NameChecker.CheckSizeItem(0, "XXLARGE1"));
            Assert.Equal("XXLARG", NameChecker.CheckSizeItem(4, "XXLARGE1"));
        }

        [Fact]
        public void PropertyChangedCarriesTheRealPropertyName()
        {
            // The nested objects are assigned first, so that the changes made inside them below
            // can be relayed to the annotation.
            var annotation = new PlotAnnotation
            {
                PlotDirection = new PlotDirection(), PlotCharSize = new PlotCharSize(), PlotCharSet = new PlotCharSet(), Strokes = new PlotStrokes()
            };
            var header = new PlotHeader();
            var rule = new DynamicAlterationRule();
            var list = new CutReportOrderModelList();

            var report = new PlotReport();
            Assert.Equal("ModelsCount", Raised(report, () => report.ModelsCount = 2));
            Assert.Equal("DefaultInterBoxsize", Raised(header, () => header.DefaultInterBoxsize = 2));
            Assert.Equal("DefaultGradeBoxsize", Raised(header, () => header.DefaultGradeBoxsize = 2));
            Assert.Equal("Point", Raised(annotation, () => annotation.Point = new PlotPoint(1, 1)));
            // A change inside a nested object is reported under the parent property's name, not
            // the inner one.
            Assert.Equal("PlotDirection", Raised(annotation, () => annotation.PlotDirection.DeltaX = 1));
            Assert.Equal("PlotCharSize", Raised(annotation, () => annotation.PlotCharSize.CharSize = 1));
            Assert.Equal("PlotCharSet", Raised(annotation, () => annotation.PlotCharSet.CharSet = 1));
            Assert.Equal("Strokes", Raised(annotation, () => annotation.Strokes.PointLists.Add(new PlotPointList())));
            var plot = new Plot();
            Assert.Equal("Commands", Raised(plot, () => plot.Commands.Add(new PlotPointList())));
            var piece = new MarkerPiece();
            Assert.Equal("DbVersion", Raised(piece, () => piece.DbVersion = 4));
            var number = new SpecialPieceNumber();
            Assert.Equal("DbVersion", Raised(number, () => number.DbVersion = 4));
            var cartoon = new Cartoon();
            Assert.Equal("OriginalBundleIndex", Raised(cartoon, () => cartoon.OriginalBundleIndex = 2));
            Assert.Equal("Type", Raised(rule, () => rule.Type = (DynamicAlterationRuleType)1));
            Assert.Equal("Direction", Raised(rule, () => rule.Direction = (DynamicAlterationRuleDirection)1));
            var marker = new Marker();
            Assert.Equal("Pieces", Raised(marker, () => marker.Pieces.Add(new MarkerPiece())));
            var markerPiece = marker.Pieces[0];
            // A perimeter point added through a piece that belongs to a marker raises
            // PerimeterLine on the piece. The next line shows the marker reporting the same kind
            // of change as Pieces.
            Assert.Equal("PerimeterLine", Raised(markerPiece, () => markerPiece.PerimeterLine.Points.Add(new PerimeterPoint(1, 1))));
            Assert.Equal("Pieces", Raised(marker, () => markerPiece.PerimeterLine.Points.Add(new PerimeterPoint(2, 2))));
            var perimeter = new PerimeterPoint();
            Assert.Equal("Options", Raised(perimeter, () => perimeter.Options.Add(PointOption.Stack)));
            var internalPoint = new InternalPoint();
            Assert.Equal("Options", Raised(internalPoint, () => internalPoint.Options.Add(PointOption.Stack)));
            Assert.Equal("Cutdown", Raised(list, () => list.Cutdown = "1"));
            Assert.Equal("Halfpiece", Raised(list, () => list.Halfpiece = "1"));
        }
    }
}
