/*
 * Tests renaming a view through ViewConfigItem.SetViewName in a document that already holds views
 * named Old, Name and Name 1; failures go to the static AssemblyErrorLoger.Items list. Also checks
 * that OriginalTypeInfoNotFoundInCurrentProject copies type data from either source and compares
 * by name, family and UID.
 */
using Autodesk.Revit.DB;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using SoldeNor.Revit.FramingExtensions4D.Classes.WorkShop;
using SoldeNor.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using SoldeNor.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace SoldeNor.Tests.Forms
{
    public class ViewConfigItemTests
    {
        private readonly Document _document = new Document();
        private readonly View _view;

        public ViewConfigItemTests()
        {
            // Only _view gets renamed; the other two views exist just to take the names Name and
            // Name 1, so the clash and retry cases have something to clash with.
            _view = new View(_document, new ElementId(1), "Old");
            new View(_document, new ElementId(2), "Name");
            new View(_document, new ElementId(3), "Name 1");
            // The logger list is static, so it is emptied for each test; the single-entry and
            // empty checks depend on that.
            AssemblyErrorLoger.Items.Clear();
        }

        [Fact]
        public void SetViewName_FreeNameIsSet_TakenNameFailsAndIsLogged()
        {
            var item = new ViewConfigItem();

            Assert.True(item.SetViewName(_view, "Free"));
            Assert.Equal("Free", _view.Name);

            // A taken name returns false, keeps the previous name and logs one error that names
            // the view.
            Assert.False(item.SetViewName(_view, "Name"));
            Assert.Equal("Free", _view.Name);
            var logged = Assert.Single(AssemblyErrorLoger.Items);
            Assert.Equal((ReportItemType.Error, (Element)_view, "The view name \"Name\" could not be set."), logged);
        }

        [Fact]
        public void SetViewName_WithRetry_TakesTheNextFreeNumber()
        {
            // With retry on, Name and Name 1 are taken, so the numbering goes on to Name 2 and
            // nothing is logged.
            Assert.True(new ViewConfigItem().SetViewName(_view, "Name", tryToSetOtherNameIfFailedToSetPassedOne: true));

            Assert.Equal("Name 2", _view.Name);
            Assert.Empty(AssemblyErrorLoger.Items);
        }

        [Fact]
        public void SetViewName_NoViewOrBlankName_ChangesNothing()
        {
            // A null view or a blank name counts as success, with no rename and no log entry.
            Assert.True(new ViewConfigItem().SetViewName(null, "Name"));
            Assert.True(new ViewConfigItem().SetViewName(_view, " "));
            Assert.Equal("Old", _view.Name);
            Assert.Empty(AssemblyErrorLoger.Items);
        }

        [Fact]
        public void OriginalTypeInfo_FromEitherTypeInfo_EqualByNameFamilyAndUid()
        {
            // The two sources differ in size (1.5 by 3.5 against 2 by 4), yet both compare equal
            // to common, so sizes are not compared; a different UID or family, or null, gives
            // false.
            var common = new CommonTypeInfoBase { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "U1", Width = 1.5, Depth = 3.5 };
            var info = new OriginalTypeInfoNotFoundInCurrentProject(common);
            var fromSerialized = new OriginalTypeInfoNotFoundInCurrentProject(new SerializedType { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "U1", Width = 2, Depth = 4 });

            Assert.Equal(("2x4", "Stud", "U1", 1.5, 3.5), (info.TypeName, info.TypeFamilyName, info.TypeUID, info.Width, info.Depth));
            Assert.Equal((2.0, 4.0), (fromSerialized.Width, fromSerialized.Depth));
            Assert.True(info.IsEqaulTo(common));
            Assert.True(fromSerialized.IsEqaulTo(common));
            Assert.False(info.IsEqaulTo(new SerializedType { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "U2" }));
            Assert.False(info.IsEqaulTo(new CommonTypeInfoBase { TypeName = "2x4", TypeFamilyName = "Plate", TypeUID = "U1" }));
            Assert.False(info.IsEqaulTo((CommonTypeInfoBase)null));
            Assert.False(info.IsEqaulTo((SerializedType)null));
        }
    }
}
