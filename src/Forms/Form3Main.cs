/*
 * Shows the model export options and keeps them in Globals. The constructor fills the cover-sheet
 * and numbering lists, and ShowGlobals then copies every stored choice into the controls. Choosing
 * a cover sheet rebuilds the file-name keys, and Add appends one in angle brackets to the
 * template. Continue copies the controls back and records the cover-sheet parameter values that
 * the template names. Save and Load move these choices, plus the clean-up choices, to and from a
 * JSON file, and Load writes Globals immediately, so a later Cancel keeps what was loaded.
 */
using Autodesk.Revit.DB;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvviTor.Forms
{
    /// <summary>
    /// The export options that Main.Execute opens. It shows the lists that Execute has just put in
    /// Globals, and writes the choices back to Globals only on Continue.
    /// </summary>
    public partial class Form3Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// File dialog filter in the description|pattern form.
        /// </summary>
        private const string SettingsFilter = "Export settings (*.json)|*.json";

        public Form3Main()
        {
            // Must run first, because it creates every control used below.
            InitializeComponent();
            // Main has already warned when the Navisworks exporter is missing.
            NwcCheckBox.Enabled = Globals.NavisworksInstalled;
            // Both lists must be filled before ShowGlobals, which selects their entries by value.
            CoverSheetComboBox.Items.AddRange(Globals.sheetDictKeyList.ToArray());
            RevisionNumberingComboBox.Items.AddRange(Globals.revNumSequenceDict.Keys.ToArray());
            ShowGlobals();
        }

        private void ShowGlobals()
        {
            ExportModelCheckBox.Checked = Globals.isExportModelTicked;
            RvtCheckBox.Checked = Globals.rvtTicked;
            IfcCheckBox.Checked = Globals.ifcTicked;
            // A stored NWC tick is shown only when the box is enabled, so Continue writes false
            // when Navisworks is missing.
            NwcCheckBox.Checked = Globals.nwcTicked && Globals.NavisworksInstalled;
            ModelCleanupCheckBox.Checked = Globals.isCleanupModelTicked;
            AddRevisionCheckBox.Checked = Globals.isAddRevisionTicked;
            SaveLocationTextBox.Text = Globals.selectedFolder;
            FileNameTextBox.Text = Globals.modelFileName;
            CoverSheetComboBox.SelectedItem = Globals.coverSheetName;
            RevisionNumberingComboBox.SelectedItem = Globals.revisionNumType;
            RevisionDescriptionTextBox.Text = Globals.revisionDescription;
            RevisionIssuedToTextBox.Text = Globals.revisionIssuedTo;
            RevisionIssuedByTextBox.Text = Globals.revisionIssuedBy;
            RevisionDateTextBox.Text = Globals.revisionDate;
            // Called last so the key list matches the cover sheet just selected, even when
            // selecting it raised no change event.
            ShowFileNameKeys();
        }

        private List<Parameter> CoverSheetParameters()
        {
            ViewSheet coverSheet;
            // With DropDownList the Text is the selected name, or empty when none is selected. An
            // unknown or empty name gives an empty list, so callers need no null check.
            return Globals.sheetDict.TryGetValue(CoverSheetComboBox.Text, out coverSheet) ? coverSheet.Parameters : new List<Parameter>();
        }

        /// <summary>
        /// The file name may use the project keys and the chosen cover sheet's parameters, less
        /// those that Main leaves out.
        /// </summary>
        private void ShowFileNameKeys()
        {
            // Cleared first, because this runs again on every cover-sheet change and would
            // otherwise pile up duplicates.
            FileNameKeyComboBox.Items.Clear();
            FileNameKeyComboBox.Items.AddRange(Globals.projParamDictKeyList.ToArray());
            foreach (Parameter param in CoverSheetParameters())
            {
                // The exclusion list is matched in lower case, so "Drawn By" is tested as "drawn
                // by", while the key added keeps its original case.
                if (!Globals.sheetParamExcludeList.Contains(param.Definition.Name.ToLower()))
                {
                    FileNameKeyComboBox.Items.Add(param.Definition.Name);
                }
            }
        }

        private void CoverSheetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowFileNameKeys();
        }

        private void AddKeyButton_Click(object sender, EventArgs e)
        {
            if (FileNameKeyComboBox.SelectedItem != null)
            {
                // Always appends at the end, whatever the caret position: "Model_" plus key
                // "Project Number" gives "Model_<Project Number>", the bracketed form that
                // Continue searches for.
                FileNameTextBox.AppendText("<" + FileNameKeyComboBox.SelectedItem + ">");
            }
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Starts at the current path, and a cancelled browse keeps the text unchanged.
                dialog.SelectedPath = SaveLocationTextBox.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    SaveLocationTextBox.Text = dialog.SelectedPath;
                }
            }
        }

        private void ModelCleanupSettingsButton_Click(object sender, EventArgs e)
        {
            // Its dialog result is ignored, and this form reads nothing back from it.
            using (FormModelClean form = new FormModelClean())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Main builds the file name from the template, the project keys and the values of the
        /// cover-sheet parameters that the template names.
        /// </summary>
        private void ContinueButton_Click(object sender, EventArgs e)
        {
            // Every field is copied, including those in sections whose boxes are unticked.
            Globals.isExportModelTicked = ExportModelCheckBox.Checked;
            Globals.rvtTicked = RvtCheckBox.Checked;
            Globals.ifcTicked = IfcCheckBox.Checked;
            Globals.nwcTicked = NwcCheckBox.Checked;
            Globals.isCleanupModelTicked = ModelCleanupCheckBox.Checked;
            Globals.isAddRevisionTicked = AddRevisionCheckBox.Checked;
            Globals.selectedFolder = SaveLocationTextBox.Text;
            Globals.modelFileName = FileNameTextBox.Text;
            Globals.coverSheetName = CoverSheetComboBox.Text;
            Globals.revisionNumType = RevisionNumberingComboBox.Text;
            // Only a known numbering name updates the sequence id. With nothing selected the Text
            // is empty, so the previous id stays.
            if (Globals.revNumSequenceDict.ContainsKey(Globals.revisionNumType))
            {
                Globals.revisionNumSequenceId = Globals.revNumSequenceDict[Globals.revisionNumType];
            }
            Globals.revisionDescription = RevisionDescriptionTextBox.Text;
            Globals.revisionIssuedTo = RevisionIssuedToTextBox.Text;
            Globals.revisionIssuedBy = RevisionIssuedByTextBox.Text;
            Globals.revisionDate = RevisionDateTextBox.Text;
            // Cleared so that values from an earlier cover sheet or template do not linger.
            Globals.sheetParamValueDict.Clear();
            foreach (Parameter param in CoverSheetParameters())
            {
                // Case-sensitive match on the exact bracketed name: the template "<Sheet
                // Number>_A" records only the parameter named "Sheet Number".
                if (Globals.modelFileName.Contains("<" + param.Definition.Name + ">"))
                {
                    Globals.sheetParamValueDict[param.Definition.Name] = param.AsString();
                }
            }
            // Setting DialogResult closes the modal form and returns control to the code that
            // opened it.
            Globals.isCancelled = false;
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Globals.isCancelled is not touched here, so it keeps whatever value it already had.
            DialogResult = DialogResult.Cancel;
        }

        private void SaveSettingsButton_Click(object sender, EventArgs e)
        {
            // The new dialog is disposed inside ChooseSettingsFile.
            string path = ChooseSettingsFile(new SaveFileDialog());
            if (path != null)
            {
                SaveSettings(path);
            }
        }

        private void LoadSettingsButton_Click(object sender, EventArgs e)
        {
            string path = ChooseSettingsFile(new OpenFileDialog());
            if (path != null)
            {
                LoadSettings(path);
            }
        }

        /// <summary>
        /// Opens the dialog in the folder that Main keeps for stored settings; null when cancelled.
        /// </summary>
        private static string ChooseSettingsFile(FileDialog dialog)
        {
            // Disposes the caller's dialog, so each call needs a fresh one.
            using (dialog)
            {
                dialog.InitialDirectory = Globals.AddinLocation;
                dialog.Filter = SettingsFilter;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Writes this dialog's choices and the clean-up choices held in Globals. The IFC and NWC
        /// option fields have no control, and stay unset.
        /// </summary>
        public void SaveSettings(string path)
        {
            // This dialog's fields are read from the controls, so edits not yet confirmed with
            // Continue are saved too. The clean-up fields come from Globals. Fixed category lists
            // are keyed by array index, and the other lists by name. A duplicate name in a key
            // list makes ToDictionary throw.
            JsonSettings settings = new JsonSettings
            {
                ExportRVT = RvtCheckBox.Checked,
                ExportIFC = IfcCheckBox.Checked,
                ExportNWC = NwcCheckBox.Checked,
                CleanupModel = ModelCleanupCheckBox.Checked,
                AddRevision = AddRevisionCheckBox.Checked,
                SaveLocation = SaveLocationTextBox.Text,
                FileName = FileNameTextBox.Text,
                RemoveDesOptions = Globals.isRemoveOptionsTicked,
                RemoveUnusedTemp = Globals.isRemoveTemplatesTicked,
                Ungroup = Globals.isUngroupTicked,
                Purge = Globals.isPurgeTicked,
                RemoveLinks = Globals.isRemoveLinksTicked,
                CleanModelCheckList = ByIndex(FormModelClean.CleanCategories, Globals.deleteCategoriesList),
                DeleteViews = Globals.deleteCategoriesList.Contains("Views"),
                DeleteScheds = Globals.deleteCategoriesList.Contains("Schedules"),
                DeleteSheets = Globals.deleteCategoriesList.Contains("Sheets"),
                IndiViewExcludeCheckList = Globals.viewDictKeyList.ToDictionary(name => name, Globals.excludeViewList.Contains),
                SheetExcludeCheckList = Globals.sheetDictKeyList.ToDictionary(name => name, Globals.excludeSheetList.Contains),
                FamilyParameterCheckList = Globals.symbolParamDictKeyList.ToDictionary(name => name, Globals.parameterDeleteList.Contains),
                FamilyCatExcludeCheckList = ByIndex(FormModelClean.FamilyCategories, Globals.familyCategoryExcludeList),
                FamilyExcludeCheckList = Globals.familyDictKeyList.ToDictionary(name => name, Globals.familyExcludeList.Contains),
                RevisionDescription = RevisionDescriptionTextBox.Text,
                RevisionIssuedTo = RevisionIssuedToTextBox.Text,
                RevisionIssuedBy = RevisionIssuedByTextBox.Text,
                IssueDate = RevisionDateTextBox.Text,
                SelectCoverSheet = CoverSheetComboBox.Text
            };
            // Overwrites any existing file at the path.
            File.WriteAllText(path, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }

        /// <summary>
        /// Puts a settings file into Globals, then shows it. A list missing from the file leaves
        /// nothing ticked.
        /// </summary>
        public void LoadSettings(string path)
        {
            JsonSettings settings = JsonConvert.DeserializeObject<JsonSettings>(File.ReadAllText(path));
            Globals.rvtTicked = settings.ExportRVT;
            Globals.ifcTicked = settings.ExportIFC;
            Globals.nwcTicked = settings.ExportNWC;
            Globals.isCleanupModelTicked = settings.CleanupModel;
            Globals.isAddRevisionTicked = settings.AddRevision;
            Globals.selectedFolder = settings.SaveLocation;
            Globals.modelFileName = settings.FileName;
            Globals.isRemoveOptionsTicked = settings.RemoveDesOptions;
            Globals.isRemoveTemplatesTicked = settings.RemoveUnusedTemp;
            Globals.isUngroupTicked = settings.Ungroup;
            Globals.isPurgeTicked = settings.Purge;
            Globals.isRemoveLinksTicked = settings.RemoveLinks;
            // Ticked indices are mapped back through CleanCategories, so an index beyond that
            // array throws. The names and the three view flags are then combined by
            // FormModelClean.DeleteCategories.
            Globals.deleteCategoriesList = FormModelClean.DeleteCategories(Ticked(settings.CleanModelCheckList, i => FormModelClean.CleanCategories[i]), settings.DeleteViews, settings.DeleteScheds, settings.DeleteSheets);
            // Names are taken as they are stored, even if the current model has no view by that
            // name.
            Globals.excludeViewList = Ticked(settings.IndiViewExcludeCheckList, name => name);
            Globals.excludeSheetList = Ticked(settings.SheetExcludeCheckList, name => name);
            Globals.parameterDeleteList = Ticked(settings.FamilyParameterCheckList, name => name);
            Globals.familyCategoryExcludeList = Ticked(settings.FamilyCatExcludeCheckList, i => FormModelClean.FamilyCategories[i]);
            Globals.familyExcludeList = Ticked(settings.FamilyExcludeCheckList, name => name);
            Globals.revisionDescription = settings.RevisionDescription;
            Globals.revisionIssuedTo = settings.RevisionIssuedTo;
            Globals.revisionIssuedBy = settings.RevisionIssuedBy;
            Globals.revisionDate = settings.IssueDate;
            Globals.coverSheetName = settings.SelectCoverSheet;
            // Neither the Export Model tick nor the numbering choice is in the file, so their
            // current Globals values are shown again.
            ShowGlobals();
        }

        /// <summary>
        /// The ticks of a fixed list, keyed by index.
        /// </summary>
        private static Dictionary<int, bool> ByIndex(string[] names, List<string> ticked)
        {
            // Names {"A","B","C"} with ticked {"C"} give {0:false, 1:false, 2:true}.
            return Enumerable.Range(0, names.Length).ToDictionary(i => i, i => ticked.Contains(names[i]));
        }

        private static List<string> Ticked<T>(Dictionary<T, bool> checkList, Func<T, string> name)
        {
            // {"Level 1": true, "Level 2": false} gives ["Level 1"]. A missing (null) list gives
            // an empty one.
            return checkList == null ? new List<string>() : checkList.Where(c => c.Value).Select(c => name(c.Key)).ToList();
        }
    }
}
