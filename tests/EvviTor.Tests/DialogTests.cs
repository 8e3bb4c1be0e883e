/*
 * Checks the add-in's dialogs. One test saves settings to a JSON file and clears every value. It
 * then loads the file back and expects the controls and the Globals clean-up lists to hold the
 * saved values again. The other test runs the main dialog built in code, opens both settings
 * dialogs from it, and checks the flags they set. It also checks the result of closing with
 * Continue and with Cancel.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvviTor.Forms;
using Xunit;

namespace EvviTor.Tests
{
    public class DialogTests : ModelTest
    {
        [Fact]
        public void SavedSettingsLoadBackIntoTheDialogAndTheCleanUpLists()
        {
            string settings = Path.Combine(Folder, "settings.json");
            string[] shown = null;
            When<Form3Main>(form =>
            {
                ChooseExport(form, "<Project Number>", "Ifc");
                Find<ComboBox>(form, "CoverSheetComboBox").SelectedItem = "Cover Sheet";
                Find<TextBox>(form, "RevisionIssuedToTextBox").Text = "Client";
                Globals.deleteCategoriesList = new List<string> { "Topography", "Views" };
                Globals.excludeViewList = new List<string> { "Level 2" };
                Globals.familyCategoryExcludeList = new List<string> { "Electrical Fixtures" };
                Globals.isUngroupTicked = true;
                ((Form3Main)form).SaveSettings(settings);
                Find<CheckBox>(form, "IfcCheckBox").Checked = false;
                Find<TextBox>(form, "FileNameTextBox").Text = "";
                Find<ComboBox>(form, "CoverSheetComboBox").SelectedIndex = -1;
                Globals.deleteCategoriesList = new List<string>();
                Globals.excludeViewList = new List<string>();
                Globals.familyCategoryExcludeList = new List<string>();
                Globals.isUngroupTicked = false;
                ((Form3Main)form).LoadSettings(settings);
                // The control values are read while the form is still open, in the order of the
                // expected array: the two check boxes first, then the four texts.
                shown = new[] { "IfcCheckBox", "RvtCheckBox" }.Select(n => Find<CheckBox>(form, n).Checked.ToString())
                    .Concat(new[] { "SaveLocationTextBox", "FileNameTextBox", "CoverSheetComboBox", "RevisionIssuedToTextBox" }.Select(n => Find<Control>(form, n).Text)).ToArray();
                Click(form, "CancelButton");
            });

            string printed;
            // The dialog is closed with Cancel, so Run gives Cancelled. The lists that were loaded
            // stay in Globals.
            Assert.Equal(Autodesk.Revit.UI.Result.Cancelled, Run(Open(Model("Sample.rvt")), out printed));

            // Rvt shows False after loading, since only Ifc was chosen for export before saving.
            // The save location is expected to read Out.
            Assert.Equal(new[] { "True", "False", Out, "<Project Number>", "Cover Sheet", "Client" }, shown);
            Assert.Equal(new[] { "Topography", "Views" }, Globals.deleteCategoriesList);
            Assert.Equal(new[] { "Level 2" }, Globals.excludeViewList);
            Assert.Equal(new[] { "Electrical Fixtures" }, Globals.familyCategoryExcludeList);
            Assert.True(Globals.isUngroupTicked);
        }

        [Fact]
        public void CodeBuiltDialogOpensBothSettingsDialogsAndClosesOnContinueOrCancel()
        {
            // Both flags start false, so a true value afterwards can only come from the settings
            // dialogs.
            Globals.dwfTicked = false;
            Globals.cleanSettingsChanged = false;
            int opened = 0;
            When(form => form.Name == "FormMain", form =>
            {
                Click(form, "ExportViewsSettingsButton");
                Click(form, "ModelCleanupSettingsButton");
                Click(form, "ContinueButton");
            });
            When(form => form.Name == "ExportViewForm", form =>
            {
                opened = Find<CheckedListBox>(form, "ViewCheckedListBox").Items.Count;
                Tick(form, "DwfCheckBox");
                Click(form, "OKButton");
            });
            When<FormModelClean>(form => Click(form, "OKButton"));

            // Two view names are passed, and the view list in ExportViewForm is expected to show
            // exactly those two. Closing with Continue makes RunForm return true.
            Assert.True(MainFormControl.RunForm(new List<string> { "{3D}", "Level 1" }));

            Assert.Equal(2, opened);
            Assert.True(Globals.dwfTicked);
            Assert.True(Globals.cleanSettingsChanged);
            // Once RunForm returns, no form is left open.
            Assert.Empty(Application.OpenForms);

            // A second run closed with Cancel must set MainFormControl.Globals.isCancelled.
            When(form => form.Name == "FormMain", form => Click(form, "CancelButton"));
            MainFormControl.RunForm(new List<string>());
            Assert.True(MainFormControl.Globals.isCancelled);
        }
    }
}
