/*
 * Tests the model clean-up on the sample model. The constructor opens the model and fills the
 * sheet lists in Globals that CleanUp reads. Each test then sets the Globals lists that choose
 * what goes, calls one or more CleanUp methods on the document, and checks the names of the
 * elements left. The first test instead drives the settings dialog and checks the Globals lists it
 * fills.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using EvviTor.Forms;
using View = Autodesk.Revit.DB.View;
using Xunit;

namespace EvviTor.Tests
{
    public class CleanUpTests : ModelTest
    {
        private readonly UIApplication uiApp;
        private readonly Document doc;

        /// <summary>
        /// The sample model, with the sheet lists in Globals that Main.Execute gathers.
        /// </summary>
        public CleanUpTests()
        {
            uiApp = Open(Model("Sample.rvt"));
            doc = uiApp.ActiveUIDocument.Document;
            // ToDictionary keys sheets by name, so two sheets with the same name in the model
            // would make every test here fail in its constructor.
            Globals.sheetDict = new FilteredElementCollector(doc).OfClass(typeof(ViewSheet)).Cast<ViewSheet>().ToDictionary(s => s.Name);
            Globals.sheetSchedList = new FilteredElementCollector(doc).OfClass(typeof(ScheduleSheetInstance)).Cast<ScheduleSheetInstance>().ToList();
            // Both exclusion lists start empty, so a test that sets only the delete lists excludes
            // nothing.
            Globals.excludeViewList = new List<string>();
            Globals.excludeSheetList = new List<string>();
        }

        [Fact]
        public void SettingsDialogFillsTheCleanUpLists()
        {
            List<string> deleted = null;
            // Globals.deleteCategoriesList is read after the settings button, and after
            // FormModelClean has closed with OK. This way it holds the categories chosen in that
            // dialog, before the main form is cancelled.
            When<Form3Main>(form =>
            {
                Click(form, "ModelCleanupSettingsButton");
                deleted = Globals.deleteCategoriesList;
                Click(form, "CancelButton");
            });
            When<FormModelClean>(form =>
            {
                // The items are picked by position, so the expected names depend on the order of
                // each list box. Item 0 of the sheet list is Cover Sheet, and item 4 of the family
                // list is Lift Car.
                Tick(form, "DeleteSheetsCheckBox", "RemoveFiltersCheckBox", "PurgeCheckBox");
                Find<CheckedListBox>(form, "CategoriesCheckedListBox").SetItemChecked(10, true);
                Find<CheckedListBox>(form, "SheetExcludeCheckedListBox").SetItemChecked(0, true);
                Find<CheckedListBox>(form, "ParameterCheckedListBox").SetItemChecked(0, true);
                Find<CheckedListBox>(form, "FamilyCategoryCheckedListBox").SetItemChecked(5, true);
                Find<CheckedListBox>(form, "FamilyExcludeCheckedListBox").SetItemChecked(4, true);
                Click(form, "OKButton");
            });

            string printed;
            // The main form is closed with Cancel, so Run gives Cancelled. The choices made in
            // FormModelClean are still left in Globals.
            Assert.Equal(Result.Cancelled, Run(uiApp, out printed));

            // The test expects Site from the ticked category item, followed by Sheets.
            Assert.Equal(new[] { "Site", "Sheets" }, deleted);
            Assert.Equal(new[] { "Cover Sheet" }, Globals.excludeSheetList);
            Assert.Equal(new[] { "Manufacturer" }, Globals.parameterDeleteList);
            Assert.Equal(new[] { "Plumbing Fixtures" }, Globals.familyCategoryExcludeList);
            Assert.Equal(new[] { "Lift Car" }, Globals.familyExcludeList);
            Assert.Empty(Globals.excludeViewList);
            Assert.True(Globals.isRemoveFiltersTicked && Globals.isPurgeTicked && Globals.cleanSettingsChanged);
            // Boxes that were not ticked in the dialog stay false.
            Assert.False(Globals.isRemoveLinksTicked || Globals.isUngroupTicked);
        }

        [Fact]
        public void DeleteElementsKeepsAnExcludedSheetWithItsViewsAndSchedule()
        {
            // Sheets, views and schedules are all marked for deletion, so anything that remains
            // must have been kept by an exclusion.
            Globals.deleteCategoriesList = new List<string> { "Schedules", "Sheets", "Views", "Rooms" };
            Globals.excludeSheetList = new List<string> { "General Arrangement" };
            Globals.excludeViewList = new List<string> { "{3D}" };

            CleanUp.DeleteElements(doc);

            Assert.Equal(new[] { "General Arrangement" }, Names<ViewSheet>(doc));
            // ViewSheet and ViewSchedule derive from View, so this list also holds the kept sheet
            // and schedule. Level 1 and Door Schedule survive beside the excluded {3D} view.
            Assert.Equal(new[] { "{3D}", "Level 1", "Door Schedule", "General Arrangement" }, Names<View>(doc));
            Assert.Equal(new[] { "Door Schedule" }, Names<ScheduleSheetInstance>(doc));
            // Rooms have no exclusion list, so every room goes.
            Assert.Empty(new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Rooms));
        }

        [Fact]
        public void DeleteSchedulesTakesThoseOnSheetsThatAreNotExcluded()
        {
            Globals.deleteCategoriesList = new List<string> { "Schedules" };
            // Level 2 Plan is the excluded sheet here, and the test expects no schedule instance
            // to survive, so the one on that sheet goes as well. Sheets are not in the delete
            // list, so all three remain.
            Globals.excludeSheetList = new List<string> { "Level 2 Plan" };

            CleanUp.DeleteElements(doc);

            Assert.Empty(Names<ScheduleSheetInstance>(doc));
            Assert.Equal(3, Names<ViewSheet>(doc).Count());
        }

        [Fact]
        public void DeleteParametersLeavesExcludedCategoriesFamiliesAndReadOnlyParameters()
        {
            // Family Name is asked for although it is read-only. The test expects its value to
            // stay, and no exception to end the run.
            Globals.parameterDeleteList = new List<string> { "Manufacturer", "Family Name" };
            Globals.familyCategoryExcludeList = new List<string> { "Plumbing Fixtures" };
            Globals.familyExcludeList = new List<string> { "Office Desk" };

            CleanUp.DeleteParameters(doc);

            Dictionary<string, FamilySymbol> types = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().ToDictionary(t => t.Name);
            // 400A is in neither exclusion list. After the call the test expects its Manufacturer
            // to read N/A, while the Family Name and Model parameters keep their values.
            Assert.Equal("N/A", types["400A"].LookupParameter("Manufacturer").AsString());
            Assert.Equal("Distribution Board", types["400A"].LookupParameter("Family Name").AsString());
            Assert.Equal("DB-400", types["400A"].LookupParameter("Model").AsString());
            // Wall Hung falls under the excluded Plumbing Fixtures category, and 1600 x 800
            // belongs to the excluded Office Desk family. Their Manufacturer values stay as they
            // were.
            Assert.Equal("Clearwater", types["Wall Hung"].LookupParameter("Manufacturer").AsString());
            Assert.Equal("Northwood Furniture", types["1600 x 800"].LookupParameter("Manufacturer").AsString());
        }

        [Fact]
        public void ModelWideStepsRemoveOnlyWhatIsUnusedOrSecondary()
        {
            // Five model-wide steps run in a row on one document, and each assertion below checks
            // what one of them left.
            CleanUp.DeleteNonPrimaryDesignOptions(doc);
            CleanUp.DeleteUnusedViewTemplates(doc);
            CleanUp.DeleteUnusedFilters(doc);
            CleanUp.UngroupGroups(doc);
            CleanUp.RemoveLinks(doc);

            // Only the primary option remains. A single floor is left in the model.
            Assert.Equal(new[] { "Option 1 (primary)" }, Names<DesignOption>(doc));
            Assert.Equal(new[] { "Floor 1" }, new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Floors).Select(e => e.Name));
            // Architectural Plan is the only view template left after unused templates are
            // removed.
            Assert.Equal(new[] { "Architectural Plan" }, new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>().Where(v => v.IsTemplate).Select(v => v.Name));
            Assert.Equal(new[] { "Fire Rated Walls" }, Names<ParameterFilterElement>(doc));
            // No group remains, yet one furniture instance still exists, because ungrouping
            // removes only the group and leaves its members in the model.
            Assert.Empty(Names<Group>(doc));
            Assert.Single(new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Furniture).Where(e => !(e is FamilySymbol)));
            // One link type, Foundations.rvt, is left by RemoveLinks.
            Assert.Equal(new[] { "Foundations.rvt" }, Names<RevitLinkType>(doc));
        }

        [Fact]
        public void PurgeRemovesUnusedTypesAndThenTheirFamilies()
        {
            // In the stub, the adviser reports a family only when no type of it is left, so a
            // family whose types are all unused can only go on a pass after those types are
            // deleted.
            CleanUp.PurgeUnused(uiApp, doc);

            Assert.Equal(new[] { "1200 x 600", "400A", "Large", "8 Person", "Wall Hung" }, Names<FamilySymbol>(doc));
            // Every family listed here still has one of the types above, so none of them is
            // purged.
            Assert.Equal(new[] { "Office Desk", "Distribution Board", "Planter Box", "Lift Car", "Basin" }, Names<Family>(doc));
        }
    }
}
