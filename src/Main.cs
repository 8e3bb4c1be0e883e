/*
 * Revit command that gathers model data into Globals, including parameter names, families, views,
 * sheets and revision numbering sequences, and then opens the options form. After the form, it
 * fills the tokens in the file name and may add a revision to the chosen cover sheet. It then
 * either swaps in a detached copy of a workshared model or saves the current one. Finally it
 * restores the earlier active view by name, runs the chosen CleanUp steps and calls the chosen
 * Exports methods. Every later stage reads Globals, so the resets must run before the form opens.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using EvviTor.Forms;
using Autodesk.Revit.ApplicationServices;
using Newtonsoft.Json;
using View = Autodesk.Revit.DB.View;

namespace EvviTor
{
    /// <summary>
    /// With manual transaction mode, Revit opens no transaction for the command, so every model
    /// change here or in the helpers it calls needs its own Transaction, as the revision step
    /// shows.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class Main : IExternalCommand
    {
        /// <summary>
        /// Order matters: collect data, show form, build file name, add revision, detach or save,
        /// restore view, clean up, then export. Each stage catches its own errors and reports them
        /// in a dialog, so a failed stage does not stop the later ones, except a failed detach, as
        /// the rest would then act on the original model.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            UIDocument uidoc = uiApp.ActiveUIDocument;
            Document doc = uidoc.Document;
            string modelPath = doc.PathName;

            // Replaced on every run. The entries are lowercase parameter names that are kept out
            // of the sheet parameter choices.
            Globals.sheetParamExcludeList = new List<string>
            {
                "appears in sheet list",
                "type",
                "designed by",
                "revisions on sheet",
                "drawn by",
                "family name",
                "edited by",
                "workset",
                "dependency",
                "detail number",
                "current revision issued to",
                "none",
                "family",
                "checked by",
                "family and type",
                "referencing sheet",
                "visibility/graphics overrides",
                "type id",
                "category",
                "file path",
                "type",
                "design option",
                "type name",
                "guide grid",
                "referencing detail"
            };

            // Get Addin Location + Make sure that it exists on drive, if not, create. Pass the result to Global class var for use later in the form.
            string SaveFolderPath = uiApp.Application.CurrentUserAddinsLocation + "\\TorvaVan.ModelExporter\\";
            // If creating the folder fails, the error is shown and AddinLocation keeps whatever
            // value it had before this run.
            if (!System.IO.Directory.Exists(SaveFolderPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(SaveFolderPath);
                    Globals.AddinLocation = SaveFolderPath;
                }
                catch(System.Exception Ex)
                {
                    TaskDialog.Show("Error", "Addin folder path for stored settings not found.\n" + Ex.Message);
                }
            }
            else
            {
                Globals.AddinLocation = SaveFolderPath;
            }

            // Static fields survive between runs in the same Revit session, so the flags, lists
            // and text values are reset here, before any of them are filled from the model or the
            // form.
            Globals.NavisworksInstalled = true;
            Globals.cleanSettingsChanged = false;
            Globals.isCancelled = false;
            Globals.projParamDictKeyList = new List<string>();
            Globals.symbolParamDictKeyList = new List<string>();
            Globals.familyDictKeyList = new List<string>();
            Globals.viewDictKeyList = new List<string>();
            Globals.sheetDictKeyList = new List<string>();
            Globals.deleteCategoriesList = new List<string>();
            Globals.excludeViewList = new List<string>();
            Globals.excludeSheetList = new List<string>();
            Globals.parameterDeleteList = new List<string>();
            Globals.familyExcludeList = new List<string>();
            Globals.familyCategoryExcludeList = new List<string>();
            Globals.coverSheetName = "";
            Globals.revisionDescription = "";
            Globals.revisionIssuedTo = "";
            Globals.revisionIssuedBy = "";
            Globals.revisionDate = "";
            Globals.revisionNumType = "";
            Globals.modelFileName = "";
            Globals.selectedFolder = "";
            Globals.isExportModelTicked = false;
            Globals.isCleanupModelTicked = false;
            Globals.isAddRevisionTicked = false;
            Globals.rvtTicked = false;
            Globals.ifcTicked = false;
            Globals.nwcTicked = false;
            Globals.dwfTicked = false;
            Globals.fbxTicked = false;
            Globals.activeIs3D = true;
            Globals.isRemoveOptionsTicked = false;
            Globals.isRemoveTemplatesTicked = false;
            Globals.isRemoveFiltersTicked = false;
            Globals.isUngroupTicked = false;
            Globals.isPurgeTicked = false;
            Globals.isRemoveLinksTicked = false;

            // The shared collections are cleared or replaced, so a sheet, schedule or sequence
            // from an earlier run or another document cannot linger.
            Globals.sheetSchedList = new List<ScheduleSheetInstance>();
            Globals.sheetDict.Clear();
            Globals.sheetParamValueDict.Clear();
            Globals.revNumSequenceDict.Clear();

            // Save active view name to variable for resetting after exporting
            View activeView = doc.ActiveView;
            // Only the name is kept, because the document can be replaced by a detached copy later
            // on. A View object from the original document would not belong to that copy, while a
            // name can be matched again.
            string activeViewName = activeView.Name;
            if (activeView.ViewType != ViewType.ThreeD)
            {
                Globals.activeIs3D = false;
            }
            
            // Check "IsNavisworksExporterAvailable"
            if (OptionalFunctionalityUtils.IsNavisworksExporterAvailable())
            {
                Globals.NavisworksInstalled = true;
            }
            else
            {
                TaskDialog.Show("Warning", "Navisworks is not installed, NWC export will not be available!");
                Globals.NavisworksInstalled = false;
            }

            // Create list of model element types for parameter list
            IList<Element> furnitureTypes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Furniture).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            // Each collector returns only family types (FamilySymbol) of one category, and
            // ToElements turns each into a list at once.
            IList<Element> elecEquipTypes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ElectricalEquipment).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            IList<Element> elecFixtureTypes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ElectricalFixtures).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            IList<Element> generalModelTypes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_GenericModel).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            IList<Element> specialityTypes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_SpecialityEquipment).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            IList<Element> plumbingTypes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PlumbingFixtures).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();

            // Concat builds a lazy sequence over these lists. It is walked twice below, once for
            // parameters and once for families, and each pass reads the lists already built.
            IEnumerable<Element> allModelTypes = furnitureTypes.Concat(elecEquipTypes)
                                                  .Concat(elecFixtureTypes)
                                                  .Concat(generalModelTypes)
                                                  .Concat(specialityTypes)
                                                  .Concat(plumbingTypes);
            // Keyed by parameter name. When several types share a name, the first type in
            // concatenation order supplies the Parameter, and later duplicates are skipped.
            Dictionary<string, Parameter> symbolParamDict = new Dictionary<string, Parameter>();
            foreach (Element modelType in allModelTypes)
            {
                foreach (Parameter param in modelType.Parameters)
                {
                    string key = param.Definition.Name;
                    if (!symbolParamDict.ContainsKey(key))
                    {
                        symbolParamDict.Add(key, param);
                    }
                }
            }

            // Retrieve all revision sequences
            FilteredElementCollector revSeqFilterCollector = new FilteredElementCollector(doc);
            IList<Element> revisionSequences = revSeqFilterCollector
                            .OfClass(typeof(RevisionNumberingSequence))
                            .ToElements();
            Dictionary<string, ElementId> revisionNumSequencesDict = new Dictionary<string, ElementId>();
            foreach (Element revSeq in revisionSequences)
            {
                if (revSeq is RevisionNumberingSequence)
                {
                    string key = revSeq.Name;
                    ElementId value = revSeq.Id;
                    // Sequences are added only if their element id is not already present.
                    if (!revisionNumSequencesDict.ContainsValue(value))
                    {
                        revisionNumSequencesDict.Add(key, value);
                    }
                }
            }
            Globals.revNumSequenceDict = revisionNumSequencesDict;

            // Create list of model categories from above for model exclude list
            Dictionary<string, Family> familyDict = new Dictionary<string, Family>();
            // The cast in foreach is valid because every collector above was restricted to
            // FamilySymbol. Families are keyed by family name, and the first symbol seen supplies
            // the Family.
            foreach (FamilySymbol famSym in allModelTypes)
            {
                string key = famSym.FamilyName;
                if (!familyDict.ContainsKey(key))
                {
                    familyDict.Add(key, famSym.Family);
                }
            }

            // Create list of model views
            FilteredElementCollector viewCollector = new FilteredElementCollector(doc);
            viewCollector.OfClass(typeof(View));
            Dictionary<string, View> viewDict = new Dictionary<string, View>();
            foreach (View view in viewCollector)
            {
                string key = view.Name;
                // Sheets are views too, so they are skipped here and collected separately below.
                // Views with a name already seen are dropped.
                if (!viewDict.ContainsKey(key) && !(view is ViewSheet))
                {
                    viewDict.Add(key, view);
                }
            }

            // Create list of model sheets
            FilteredElementCollector sheetCollector = new FilteredElementCollector(doc);
            sheetCollector.OfCategory(BuiltInCategory.OST_Sheets);
            Dictionary<string, ViewSheet> sheetDict = new Dictionary<string, ViewSheet>();
            // Globals receives the same dictionary object before it is filled, so the entries
            // added by the loop below are visible through Globals.sheetDict.
            Globals.sheetDict = sheetDict;
            // The foreach casts each element of the sheets category to ViewSheet. A sheet whose
            // name is already present is skipped.
            foreach (ViewSheet sheet in sheetCollector)
            {
                string key = sheet.Name;
                if (!sheetDict.ContainsKey(key))
                {
                    sheetDict.Add(key, sheet);
                }
            }

            // Create list of schedules on sheets
            FilteredElementCollector sheetSchedFilterCollector = new FilteredElementCollector(doc);
            sheetSchedFilterCollector.OfClass(typeof(ScheduleSheetInstance));
            List<ScheduleSheetInstance> sheetSchedList = new List<ScheduleSheetInstance>();
            foreach (ScheduleSheetInstance item in sheetSchedFilterCollector)
                sheetSchedList.Add(item);
            Globals.sheetSchedList = sheetSchedList;

            // Create dictionary of default project info params for building filename
            ProjectInfo projInfo = doc.ProjectInformation;
            string proAddress = projInfo.Address;
            string proAuthor = projInfo.Author;
            string proBuildName = projInfo.BuildingName;
            string proClientName = projInfo.ClientName;
            string proIssueDate = projInfo.IssueDate;
            string proName = projInfo.Name;
            string proNumber = projInfo.Number;
            // These keys are the tokens the file name template can use inside angle brackets.
            // Todays Date uses the invariant culture in MM/dd/yyyy form, so its slashes are
            // stripped later, leaving eight digits.
            Dictionary<string, string> projParamDict = new Dictionary<string, string>
            {
                { "Project Address", proAddress },
                { "Author", proAuthor },
                { "Building Name", proBuildName },
                { "Client Name", proClientName },
                { "Issue Date", proIssueDate },
                { "Project Name", proName },
                { "Project Number", proNumber },
                { "Todays Date", DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) }
            };

            // Only the key names go into Globals, which is enough for the form to offer them as
            // tokens. The values stay in projParamDict for the file name step below.
            foreach (string key in projParamDict.Keys)
            {
                Globals.projParamDictKeyList.Add(key);
            }

            // Create list of element parameters from above section
            foreach (string key in symbolParamDict.Keys)
            {
                Globals.symbolParamDictKeyList.Add(key);
            }

            // Create list of model families
            foreach (string key in familyDict.Keys)
            {
                Globals.familyDictKeyList.Add(key);
            }

            // Create list of model views
            foreach (string key in viewDict.Keys)
            {
                Globals.viewDictKeyList.Add(key);
            }

            // Create list of model sheets
            foreach (string key in sheetDict.Keys)
            {
                Globals.sheetDictKeyList.Add(key);
            }

            // Open form
            using (System.Windows.Forms.Form optionsForm = new Form3Main())
            {
                // Any result other than OK ends the command here, before the model has been
                // changed.
                if (optionsForm.ShowDialog() != DialogResult.OK)
                {
                    return Result.Cancelled;
                }
            }

            if (!Globals.isCancelled)
            {
                try
                {
                    // Sheet parameter values are merged into the token table. A key that matches
                    // an existing project key makes Add throw, which skips the rest of the file
                    // name step.
                    foreach (string key in Globals.sheetParamValueDict.Keys)
                    {
                        projParamDict.Add(key, Globals.sheetParamValueDict[key]);
                    }
                    // Replace all values between arrows with respective variable values in the File Name String (yield "Save Location" variable)
                    Regex regx = new Regex(@"\<(.*?)\>", RegexOptions.Compiled);
                    // Each token is replaced by its value. Then the characters not allowed in
                    // Windows file names are stripped. For example, the template "<Project
                    // Number>-Model" with Project Number "A1:B" becomes "A1B-Model". A token not
                    // in the table throws KeyNotFoundException before the assignment, so
                    // modelFileName keeps the raw template.
                    Globals.modelFileName = regx.Replace(Globals.modelFileName, match =>
                    {
                        return projParamDict[match.Groups[1].Value];
                    }).Replace("<", "").Replace(">", "").Replace(":", "").Replace("/", "").Replace("\\", "").Replace("|", "").Replace("?", "").Replace("*", "");
                }
                catch (System.Exception ex)
                {
                    // Only this stage is abandoned. The revision, save and export steps still run
                    // with whatever modelFileName holds.
                    TaskDialog.Show("Error building filename", "Please send the below message to support@model-tools.example:\n\n" + ex.ToString());
                }

                // Add new revision
                if (Globals.isAddRevisionTicked)
                {
                    try
                    {
                        // The lookup uses the sheet dictionary built above. A cover sheet name
                        // that is empty or not in it throws before any transaction starts.
                        ViewSheet currentSheet = sheetDict[Globals.coverSheetName];
                        using (Transaction t = new Transaction(doc))
                        {
                            // Everything in the block needs the transaction to have started.
                            // Commit is called in either case when the using block ends.
                            if (t.Start("Add Revision") == TransactionStatus.Started)
                            {
                                Revision revision = Revision.Create(doc);
                                revision.Description = Globals.revisionDescription;
                                revision.RevisionDate = Globals.revisionDate;
                                revision.IssuedBy = Globals.revisionIssuedBy;
                                revision.IssuedTo = Globals.revisionIssuedTo;
                                revision.Issued = false;
                                try
                                {
                                    // A failure to assign the numbering sequence is reported but
                                    // not rethrown, so the revision is still created and added to
                                    // the sheet.
                                    revision.RevisionNumberingSequenceId = Globals.revisionNumSequenceId;
                                }
                                catch (Exception e)
                                {
                                    TaskDialog.Show("Error assigning Revision Numbering", e.ToString());
                                }
                                List<ElementId> elementIds = new List<ElementId>();
                                // Get exisitng revisions
                                foreach (ElementId id in currentSheet.GetAllRevisionIds())
                                {
                                    elementIds.Add(id);
                                }
                                elementIds.Add(revision.Id);
                                currentSheet.SetAdditionalRevisionIds(elementIds);
                                
                            }
                            t.Commit();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        TaskDialog.Show("Error adding revision", "Please send the below message to support@model-tools.example:\n\n" + ex.ToString());
                    }
                }

                // The call is made only for its exception. Any exception means the document is
                // treated as not workshared.
                bool isFileWorkshared;
                try
                {
                    doc.GetWorksharingCentralModelPath();
                    isFileWorkshared = true;
                }
                catch
                {
                    isFileWorkshared = false;
                }

                // Detach File (Create archived copy, open detached file, saves user from re-synching again so can just close the archived model when finished)
                if (!doc.IsDetached && isFileWorkshared)
                {
                    string blankTempRvtPath = "unassigned";

                    // Get Key
                    bool isKeyValid = false;
                    // The warning form is skipped only when the registry value reads back equal to
                    // this string. A missing key, a missing value or any read error leaves
                    // isKeyValid false.
                    var key = "00ACKNOWLEDGED";

                    try
                    {
                        Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BMKME", true);
                        if (regKey != null)
                        {
                            object regValue = regKey.GetValue("HUSM");
                            if (regValue != null)
                            {
                                if (regValue.ToString() == key)
                                {
                                    isKeyValid = true;
                                }
                            }
                            regKey.Close();
                        }
                    }
                    catch
                    {

                    }

                    // Open warning form if user has not acknowledged
                    if (!isKeyValid)
                    {
                        using (System.Windows.Forms.Form warningForm = new WarningMessageForm())
                        {
                            // Closing the warning form without OK cancels the command before any
                            // file is written. A revision added above stays in the model.
                            if (warningForm.ShowDialog() != DialogResult.OK)
                            {
                                return Result.Cancelled;
                            }
                        }
                    }

                    try
                    {
                        // A new blank project is saved into the chosen folder and opened as the
                        // active document. It is closed again once the detached copy is open.
                        Document ArchiveDoc = uiApp.Application.NewProjectDocument(UnitSystem.Imperial);

                        string folderPath = Globals.selectedFolder;

                        string fileName = "ZenbevikBlankTempRevitDocument.rvt";
                        blankTempRvtPath = Path.Combine(folderPath, fileName);

                        // The detached copy is named after the resolved file name plus a fixed
                        // suffix, in the same folder as the blank file.
                        string detachedFileName = Globals.modelFileName + "ZenbevikDetached.rvt"; 
                        string detachedRvtPath = Path.Combine(folderPath, detachedFileName);

                        SaveAsOptions saveOptionsTemp = new SaveAsOptions();
                        saveOptionsTemp.OverwriteExistingFile = true;

                        ArchiveDoc.SaveAs(blankTempRvtPath, saveOptionsTemp);

                        UIDocument tempDoc = commandData.Application.OpenAndActivateDocument(blankTempRvtPath);

                        SaveAsOptions saveOptionsDetached = new SaveAsOptions();
                        saveOptionsDetached.OverwriteExistingFile = true;

                        TransactWithCentralOptions transactOptions = new TransactWithCentralOptions();
                        SynchronizeWithCentralOptions syncOptions = new SynchronizeWithCentralOptions();

                        // The original document is synchronized with central before the journal is
                        // read.
                        doc.SynchronizeWithCentral(transactOptions, syncOptions);

                        // Revit journals are looked up under the local application data folder for
                        // this Revit version, and the newest text file by last write time is taken
                        // as the current session's journal.
                        string journalDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Autodesk\\Revit\\" + uiApp.Application.VersionName + "\\Journals";
                        DirectoryInfo journalDirInfo = new DirectoryInfo(journalDirectory);
                        FileInfo latestJournal = journalDirInfo.GetFiles("*.txt").OrderByDescending(f => f.LastWriteTime).FirstOrDefault();

                        string oldJournalPath = journalDirectory + "\\" + latestJournal.Name;
                        string attributeJournalPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "tempEvviTorJournal.txt";
                        // The journal is copied, read from the copy, and the copy is deleted, so
                        // the journal file itself is only read.
                        File.Copy(oldJournalPath, attributeJournalPath, true);

                        string txtJournalFile = File.ReadAllText(attributeJournalPath);

                        File.Delete(attributeJournalPath);

                        string startStr = "Rvt.Attr.LastSavePath:";
                        string endStr = "Rvt.Attr.LTProject";
                        // LastIndexOf picks the most recent occurrence of each marker, so the path
                        // comes from the latest save recorded in the journal.
                        int startIndex = txtJournalFile.LastIndexOf(startStr);
                        int endIndex = txtJournalFile.LastIndexOf(endStr);
                        string newWorkshareModelPath = "null";
                        // The path is taken only when both markers exist and the end marker comes
                        // after the start marker. The text between them is trimmed, so
                        // "Rvt.Attr.LastSavePath: X Rvt.Attr.LTProject" yields "X". Otherwise the
                        // path stays "null", and the copy below throws.
                        if (startIndex != -1 && endIndex != -1 && endIndex > startIndex)
                        {
                            startIndex += startStr.Length;
                            newWorkshareModelPath = txtJournalFile.Substring(startIndex, endIndex - startIndex).Trim();
                        }

                        // The file found in the journal is copied to the detached path,
                        // overwriting any earlier file there, and that copy is what gets opened
                        // detached.
                        File.Copy(newWorkshareModelPath, detachedRvtPath, true);

                        ModelPath convertedDetachedPath = ModelPathUtils.ConvertUserVisiblePathToModelPath(detachedRvtPath);

                        OpenOptions detachOptions = new OpenOptions();
                        // With this option the copy is opened detached from central and its
                        // worksets are discarded, so later changes cannot reach the central model.
                        detachOptions.DetachFromCentralOption = DetachFromCentralOption.DetachAndDiscardWorksets;
                        // From here on, doc is the detached copy. The blank document is closed
                        // only after the copy has become the active document.
                        doc = uiApp.OpenAndActivateDocument(convertedDetachedPath, detachOptions, true).Document;
                        tempDoc.Document.Close(false);

                        File.Delete(blankTempRvtPath);
                        File.Delete(detachedRvtPath);
                    }
                    catch (System.Exception ex)
                    {
                        TaskDialog.Show("Detach Error", "Please send the below message to support@model-tools.example:\n\n" + ex.ToString());
                        // A failed detach stops the command, so cleanup and exports never run on
                        // the original workshared model.
                        return Result.Failed;
                    }
                }
                else
                {
                    try
                    {
                        // For non-workshared or already detached documents, the current file is
                        // saved before cleanup changes it.
                        doc.Save();
                    }
                    catch
                    {
                        // Any failed save asks the user whether to go on. Cancel ends the command
                        // before cleanup or export.
                        if(MessageBox.Show("The current file has not been saved.\n\nIf you wish to save before any changes are made, click cancel and re-run the exporter after saving.\n\nContinue?", "Attention!", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return Result.Cancelled;
                        }
                    }
                }
                // The active document is read again, so later stages act on the detached copy when
                // one was opened and on the original document otherwise.
                uidoc = uiApp.ActiveUIDocument;
                doc = uidoc.Document;
                try
                {
                    FilteredElementCollector viewCollectorAgain = new FilteredElementCollector(doc);
                    viewCollectorAgain.OfClass(typeof(View));
                    // Views are matched by the name captured earlier, and the first match wins. If
                    // no view matches, the active view is left as it is.
                    foreach (View view in viewCollectorAgain)
                    {
                        if(view != null && view.Name == activeViewName)
                        {
                            uidoc.ActiveView = view;
                            break;
                        }
                    }
                }
                catch(System.Exception ex)
                {
                    TaskDialog.Show("Error", "Failed to find previously active view:\n" + ex.Message);
                }

                // Clean Up model
                if (Globals.isCleanupModelTicked)
                {
                    // All cleanup steps share one try block. An exception in any step skips the
                    // steps after it, though export still runs.
                    try
                    {
                        // Delete chosen elements
                        CleanUp.DeleteElements(doc);

                        // Delete parameters
                        CleanUp.DeleteParameters(doc);

                        // Delete non primary design options
                        if (Globals.isRemoveOptionsTicked)
                        {
                            CleanUp.DeleteNonPrimaryDesignOptions(doc);
                        }

                        // Delete templates
                        if (Globals.isRemoveTemplatesTicked)
                        {
                            CleanUp.DeleteUnusedViewTemplates(doc);
                        }

                        // Delete filters
                        if (Globals.isRemoveFiltersTicked)
                        {
                            CleanUp.DeleteUnusedFilters(doc);
                        }

                        // Ungroup groups
                        if (Globals.isUngroupTicked)
                        {
                            CleanUp.UngroupGroups(doc);
                        }

                        // Purge Unused Views
                        if (Globals.isPurgeTicked)
                        {
                            // Unlike the other cleanup steps, purge also takes the UIApplication.
                            CleanUp.PurgeUnused(uiApp, doc);
                        }

                        // Remove Links
                        if (Globals.isRemoveLinksTicked)
                        {
                            CleanUp.RemoveLinks(doc);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        TaskDialog.Show("Error cleaning model", "Please send the below message to support@model-tools.example:\n\n" + ex.ToString());
                    }
                }

                // Create exports
                if (Globals.isExportModelTicked)
                {
                    // Each format has its own try block, so a failure in one export is reported
                    // and the others still run.
                    if (Globals.rvtTicked)
                    {
                        try
                        {
                            Exports.ExportRvt(doc);
                        }
                        catch (System.Exception ex)
                        {
                            TaskDialog.Show("Error exporting RVT", "Please send the below message to support@model-tools.example:\n\n" + ex.ToString());
                        }
                    }
                    if (Globals.ifcTicked)
                    {
                        try
                        {
                            Exports.ExportIfc(doc);
                        }
                        catch (System.Exception ex)
                        {
                            TaskDialog.Show("Error exporting IFC", "Please send the below message to support@model-tools.example:\n\n" + ex.ToString());
                        }
                    }
                    if (Globals.nwcTicked)
                    {
                        try
                        {
                            Exports.ExportNwc(doc);
                        }
                        catch (System.Exception ex)
                        {
                            TaskDialog.Show("Error exporting NWC", "Please send the below message to support@model-tools.example:\n\n" + ex.ToString());
                        }
                    } 
                }
            }
            // The result is Succeeded even when stages reported errors in dialogs. Only the cancel
            // paths and a failed detach return something else.
            return Result.Succeeded;
        }

        private List<ElementId> _added_element_ids = new List<ElementId>();
    }
}
