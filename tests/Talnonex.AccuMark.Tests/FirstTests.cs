using System.ComponentModel;
using Talnonex.AccuMark;
using Talnonex.AccuMark.Data.Models;
using Talnonex.AccuMark.Generics;
using Xunit;

namespace Talnonex.AccuMark.Tests
{
    public class FirstTests
    {
        [Fact]
        public void NameValidatorAcceptsValidNameAndRefusesInvalidCharacterWithResourceMessage()
        {
            var valid = NameChecker.Default.IsAccumarkNameValid(5, "SHIRT-1", AccuMarkDataType.Model, true);
            Assert.Equal(StringValidationError.Ok, valid.Error);

            var invalid = NameChecker.Default.IsAccumarkNameValid(5, "SHIRT*1", AccuMarkDataType.Model, true);
            Assert.Equal(StringValidationError.InvalidCharacter, invalid.Error);
            Assert.Equal("Model 'SHIRT*1' contains the invalid character '*'.", invalid.GetValidationMessage());
        }

        [Fact]
        public void EnumTranslatorUsesResourceTextAndFallsBackForMissingKey()
        {
            Assert.Equal("Cutter Environment", EnumTranslator.GetAccuMarkDataTypes()[AccuMarkDataType.CutterEnvironment]);
            Assert.Equal("AccuMarkDataTypeInvalid needs to be added to EnumLocalizations.resx", EnumTranslator.GetAccuMarkDataTypes()[AccuMarkDataType.Invalid]);
        }

        [Fact]
        public void ChangeInModelEntryReachesModel()
        {
            var model = new Model();
            var entry = new ModelEntry();
            model.Entries.Add(entry);
            string changed = null;
            model.PropertyChanged += (sender, e) => changed = e.PropertyName;

            entry.PieceName = "FRONT";

            Assert.Equal("Entries", changed);
        }

        [Fact]
        public void SortableBindingListSortsByProperty()
        {
            var list = new SortableBindingList<ModelEntry>();
            list.Add(new ModelEntry { PieceName = "SLEEVE" });
            list.Add(new ModelEntry { PieceName = "BACK" });
            list.Add(new ModelEntry { PieceName = "FRONT" });

            ((IBindingList)list).ApplySort(TypeDescriptor.GetProperties(typeof(ModelEntry))["PieceName"], ListSortDirection.Descending);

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
