/*
 * Tests of exporting from workshared or unsaved models, where the add-in must export a detached
 * copy and leave the central and local files untouched. Most tests queue the same dialog answers
 * through ChooseExportWithoutRooms. They then answer the warning dialog in different ways and
 * check the command result, the output folder and the room count in each model. One test turns the
 * warning off and runs twice, to show the setting carries over to the next run. Another detaches a
 * model in place so that the add-in's save prompt appears.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using EvviTor.Forms;
using Xunit;

namespace EvviTor.Tests
{
    public class WorksharedTests : ModelTest
    {
        /// <summary>
        /// Export RVT, deleting the rooms in the clean-up, as chosen in the settings dialog.
        /// </summary>
        private void ChooseExportWithoutRooms(string folder = null)
        {
            When<Form3Main>(form =>
            {
                ChooseExport(form, "<Project Number>", "Rvt");
                // With no folder given, output goes to Out. A caller can pass a folder that does
                // not exist to make the detach fail.
                Find<TextBox>(form, "SaveLocationTextBox").Text = folder ?? Out;
                Tick(form, "ModelCleanupCheckBox");
                Click(form, "ModelCleanupSettingsButton");
                Click(form, "ContinueButton");
            });
            When<FormModelClean>(form =>
            {
                Find<CheckedListBox>(form, "CategoriesCheckedListBox").SetItemChecked(0, true);
                Click(form, "OKButton");
            });
        }

        [Fact]
        public void AcceptedWarningExportsTheDetachedCopyAndLeavesCentralWhole()
        {
            ChooseExportWithoutRooms();
            When<WarningMessageForm>(form => Click(form, "OKButton"));

            string printed;
            Assert.Equal(Result.Succeeded, Run(Open(Model("Workshared.rvt")), out printed));

            Assert.Equal("", printed);
            Assert.Equal(new[] { Path.Combine(Out, "P1024.rvt") }, Directory.GetFiles(Out));
            Document exported = OpenDocument(Path.Combine(Out, "P1024.rvt"));
            // The exported copy has no central model path, so asking for it throws, which shows it
            // was detached.
            Assert.Throws<System.InvalidOperationException>(() => exported.GetWorksharingCentralModelPath());
            Assert.Empty(new FilteredElementCollector(exported).OfCategory(BuiltInCategory.OST_Rooms));
            // Both the central file and the local file still hold their one room, so the clean-up
            // touched only the exported copy.
            Assert.Single(new FilteredElementCollector(OpenDocument(Model("Workshared_central.rvt"))).OfCategory(BuiltInCategory.OST_Rooms));
            Assert.Single(new FilteredElementCollector(OpenDocument(Model("Workshared.rvt"))).OfCategory(BuiltInCategory.OST_Rooms));
        }

        [Fact]
        public void CancelledWarningStopsBeforeAnythingIsWritten()
        {
            ChooseExportWithoutRooms();
            When<WarningMessageForm>(form => Click(form, "CancelButton"));

            string printed;
            Assert.Equal(Result.Cancelled, Run(Open(Model("Workshared.rvt")), out printed));

            // Cancelling the warning writes no file at all.
            Assert.Empty(Directory.GetFiles(Out));
        }

        [Fact]
        public void FailedDetachStopsBeforeTheOpenModelIsCleanedUp()
        {
            // The output subfolder does not exist, so writing the detached copy fails.
            ChooseExportWithoutRooms(Path.Combine(Out, "missing"));
            When<WarningMessageForm>(form => Click(form, "OKButton"));
            UIApplication uiApp = Open(Model("Workshared.rvt"));
            Document open = uiApp.ActiveUIDocument.Document;

            string printed;
            Assert.Equal(Result.Failed, Run(uiApp, out printed));

            Assert.StartsWith("Detach Error", printed);
            // The open model still has its room, which shows the clean-up never ran on the live
            // document after the detach failed.
            Assert.Single(new FilteredElementCollector(open).OfCategory(BuiltInCategory.OST_Rooms));
        }

        [Fact]
        public void WarningTurnedOffDoesNotOpenAgain()
        {
            ChooseExportWithoutRooms();
            When<WarningMessageForm>(form =>
            {
                Tick(form, "DoNotShowCheckBox");
                Click(form, "OKButton");
            });
            string printed;
            Run(Open(Model("Workshared.rvt")), out printed);
            // The first run's output is deleted so that the file checked later can only come from
            // the second run.
            File.Delete(Path.Combine(Out, "P1024.rvt"));
            bool warned = false;
            ChooseExportWithoutRooms();
            When<WarningMessageForm>(form =>
            {
                warned = true;
                Click(form, "CancelButton");
            });

            Assert.Equal(Result.Succeeded, Run(Open(Model("Workshared.rvt")), out printed));

            // The callback never ran, so the warning was not shown a second time.
            Assert.False(warned);
            Assert.True(File.Exists(Path.Combine(Out, "P1024.rvt")));
        }

        [Fact]
        public void NeverSavedModelStopsWhenItsPromptIsCancelled()
        {
            UIApplication uiApp = Open(Model("Sample.rvt"));
            // Detaching and discarding worksets yields an open document that has never been saved,
            // which is what makes the add-in show its Attention! prompt.
            OpenOptions detach = new OpenOptions { DetachFromCentralOption = DetachFromCentralOption.DetachAndDiscardWorksets };
            uiApp.OpenAndActivateDocument(ModelPathUtils.ConvertUserVisiblePathToModelPath(Model("Workshared.rvt")), detach, false);
            bool prompted = false;
            When<Form3Main>(form =>
            {
                ChooseExport(form, "<Project Number>", "Rvt");
                Click(form, "ContinueButton");
            });
            // The prompt is matched by its title, since it is not one of the add-in's own form
            // types.
            When(form => form.Text == "Attention!", form =>
            {
                prompted = true;
                form.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
            });

            string printed;
            Assert.Equal(Result.Cancelled, Run(uiApp, out printed));

            Assert.True(prompted);
            // Cancelling the prompt stops the command before any export file is written.
            Assert.Empty(Directory.GetFiles(Out));
        }
    }
}
