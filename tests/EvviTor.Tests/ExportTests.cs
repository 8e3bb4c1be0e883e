/*
 * Tests that drive the add-in's export from start to finish against sample models. The callbacks
 * passed to When play the user's part on the options dialog, and a test's assertions look only at
 * what can be observed afterwards: the command result, the captured console text, the files under
 * Out and the contents of the exported or source models. One test starts the add-in through the
 * host program and its manifest. The rest call Run on an opened model. Together they cover name
 * templates, the cover-sheet revision and the missing-Navisworks path.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using EvviTor.Forms;
using Xunit;

namespace EvviTor.Tests
{
    public class ExportTests : ModelTest
    {
        [Fact]
        public void HostStartsTheAddInFromItsManifestAndReachesTheOptionsDialog()
        {
            // The model's text is read before the run so the test can later prove that cancelling
            // left the file exactly as it was.
            string model = File.ReadAllText(Model("Sample.rvt"));
            bool shown = false;
            When<Form3Main>(form =>
            {
                shown = true;
                Click(form, "CancelButton");
            });

            // The host gets the model path and the manifest copied beside the test assembly, so
            // the add-in is found and loaded through its manifest and not through a direct
            // reference.
            string printed = Printed(() => RevitHost.Program.Main(new[] { Model("Sample.rvt"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvviTor.addin") }));

            Assert.True(shown);
            Assert.Contains("Ribbon panel: EvviTor", printed);
            // The manifest must point the host at the same assembly the tests reference, not at
            // some other copy.
            Assert.Contains("runs EvviTor.Main from " + typeof(Main).Assembly.Location, printed);
            Assert.Contains("EvviTor.Main: Cancelled", printed);
            Assert.Equal(model, File.ReadAllText(Model("Sample.rvt")));
            // Cancelling on the options dialog must leave the output folder empty.
            Assert.Empty(Directory.GetFiles(Out));
        }

        [Fact]
        public void ExportsCarryTheBuiltNameAndTheNewRevisionOnTheCoverSheet()
        {
            string[] keys = null;
            When<Form3Main>(form =>
            {
                ChooseExport(form, "<Project Number>-<Todays Date>-", "Rvt", "Ifc", "Nwc");
                Find<ComboBox>(form, "CoverSheetComboBox").SelectedItem = "Cover Sheet";
                // The key list is captured before a key is chosen, so the test can check what the
                // dialog offers.
                keys = Find<ComboBox>(form, "FileNameKeyComboBox").Items.Cast<string>().ToArray();
                Find<ComboBox>(form, "FileNameKeyComboBox").SelectedItem = "Sheet Number";
                Click(form, "AddKeyButton");
                Tick(form, "AddRevisionCheckBox");
                Find<ComboBox>(form, "RevisionNumberingComboBox").SelectedItem = "Alphanumeric";
                Find<TextBox>(form, "RevisionDescriptionTextBox").Text = "For Tender";
                Click(form, "ContinueButton");
            });

            string printed;
            Assert.Equal(Result.Succeeded, Run(Open(Model("Sample.rvt")), out printed));

            Assert.Equal("", printed);
            // The first eight keys are skipped; after them the list must hold exactly these five
            // sheet parameters, in this order.
            Assert.Equal(new[] { "Sheet Number", "Sheet Name", "Approved By", "Sheet Issue Date", "Current Revision" }, keys.Skip(8));
            // The built name is the project number, today's date formatted as month, day and
            // four-digit year with no separators, then the chosen sheet's number.
            string name = "P1024-" + DateTime.Now.ToString("MMddyyyy") + "-A000";
            // Ordering both lists by path compares the set of exported files regardless of the
            // order the directory returns them in.
            Assert.Equal(new[] { ".ifc", ".nwc", ".rvt" }.Select(e => Path.Combine(Out, name + e)), Directory.GetFiles(Out).OrderBy(f => f));
            Document exported = OpenDocument(Path.Combine(Out, name + ".rvt"));
            ViewSheet cover = new FilteredElementCollector(exported).OfClass(typeof(ViewSheet)).Cast<ViewSheet>().Single(s => s.Name == "Cover Sheet");
            Revision[] revisions = cover.GetAllRevisionIds().Select(id => (Revision)exported.GetElement(id)).ToArray();
            // The cover sheet keeps its existing revision and gains the new one after it, with the
            // typed description.
            Assert.Equal(new[] { "Issued for Planning", "For Tender" }, revisions.Select(r => r.Description));
            Assert.Equal("Alphanumeric", exported.GetElement(revisions[1].RevisionNumberingSequenceId).Name);
            Assert.Contains("Revision\tOST_Revisions", File.ReadAllText(Path.Combine(Out, name + ".ifc")));
            // The source model still has two revisions, so the revision was added only to what was
            // exported.
            Assert.Equal(2, Names<Revision>(OpenDocument(Model("Sample.rvt"))).Count());
        }

        [Fact]
        public void AnUnknownPlaceholderKeepsTheRawTemplateAsTheName()
        {
            When<Form3Main>(form =>
            {
                ChooseExport(form, "<Project Number>-<Phase>", "Rvt");
                Click(form, "ContinueButton");
            });

            string printed;
            Assert.Equal(Result.Succeeded, Run(Open(Model("Sample.rvt")), out printed));

            // The unknown placeholder makes name building fail and print an error, but the export
            // still succeeds.
            Assert.StartsWith("Error building filename: ", printed);
            // The fallback name is the template itself, angle brackets included.
            Assert.True(File.Exists(Path.Combine(Out, "<Project Number>-<Phase>.rvt")));
        }

        [Fact]
        public void AddRevisionWithoutCoverSheetAddsNoneAndStillExportsWithoutNavisworks()
        {
            // This variable makes the host report Navisworks as missing. The finally block clears
            // it so the other tests see Navisworks again.
            Environment.SetEnvironmentVariable("REVITHOST_NO_NAVISWORKS", "1");
            try
            {
                bool nwcEnabled = true;
                When<Form3Main>(form =>
                {
                    // The checkbox state is read before anything is chosen, to show the dialog
                    // disables the Navisworks option up front.
                    nwcEnabled = Find<CheckBox>(form, "NwcCheckBox").Enabled;
                    ChooseExport(form, "<Project Name>", "Rvt", "Ifc");
                    Tick(form, "AddRevisionCheckBox");
                    Click(form, "ContinueButton");
                });

                string printed;
                Assert.Equal(Result.Succeeded, Run(Open(Model("Sample.rvt")), out printed));

                Assert.False(nwcEnabled);
                Assert.StartsWith("Warning: Navisworks is not installed", printed);
                // Ticking Add Revision with no cover sheet selected reports an error but does not
                // stop the export.
                Assert.Contains("Error adding revision: ", printed);
                // The file name comes from the project name alone, and no Navisworks file is made.
                Assert.Equal(new[] { "Harbour Offices.ifc", "Harbour Offices.rvt" }, Directory.GetFiles(Out).Select(Path.GetFileName).OrderBy(f => f));
                // The export keeps its single existing revision, so no revision was added.
                Assert.Single(Names<Revision>(OpenDocument(Path.Combine(Out, "Harbour Offices.rvt"))));
            }
            finally
            {
                Environment.SetEnvironmentVariable("REVITHOST_NO_NAVISWORKS", null);
            }
        }
    }
}
