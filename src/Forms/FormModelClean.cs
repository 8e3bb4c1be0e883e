/*
 * Shows the clean-up choices held in Globals as check boxes and checked lists. The constructor
 * fills each list from a fixed or Globals-supplied set of names, ticking those already in the
 * matching Globals list. OKButton_Click reads the ticks back through Ticked, merges the separate
 * view, schedule and sheet boxes into the category list with DeleteCategories, and raises
 * Globals.cleanSettingsChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvviTor.Forms
{
    /// <summary>
    /// The clean-up settings, shown modally from Form3Main and MainFormControl. It opens on the
    /// current Globals values and writes them back only on OK.
    /// </summary>
    public partial class FormModelClean : Form
    {
        /// <summary>
        /// Spelled as CleanUp.DeleteElements keys its categories. Settings files store the ticks by
        /// index in this list.
        /// </summary>
        public static readonly string[] CleanCategories = { "Rooms", "Spaces", "Floors", "Entourage", "RoomSeparationLines", "ScopeBoxes", "ReferenceLines", "ReferencePointLines", "ReferencePointPlanes", "Topography", "Site" };

        /// <summary>
        /// Spelled as CleanUp.DeleteParameters tests them. Settings files store the ticks by index
        /// in this list.
        /// </summary>
        public static readonly string[] FamilyCategories = { "Furniture", "Electrical Equipment", "Electrical Fixtures", "Generic Models", "Speciality Equipment", "Plumbing Fixtures" };

        public FormModelClean()
        {
            InitializeComponent();
            // Views, Schedules and Sheets share one list with CleanCategories but are not in that
            // array, so they get their own boxes here and are added back on OK by
            // DeleteCategories.
            DeleteViewsCheckBox.Checked = Globals.deleteCategoriesList.Contains("Views");
            DeleteSchedulesCheckBox.Checked = Globals.deleteCategoriesList.Contains("Schedules");
            DeleteSheetsCheckBox.Checked = Globals.deleteCategoriesList.Contains("Sheets");
            // Only names among the items can show as ticked; a stored name that is not one of them
            // is not shown and is dropped when OK rewrites the list.
            Fill(CategoriesCheckedListBox, CleanCategories, Globals.deleteCategoriesList);
            Fill(ViewExcludeCheckedListBox, Globals.viewDictKeyList, Globals.excludeViewList);
            Fill(SheetExcludeCheckedListBox, Globals.sheetDictKeyList, Globals.excludeSheetList);
            Fill(ParameterCheckedListBox, Globals.symbolParamDictKeyList, Globals.parameterDeleteList);
            Fill(FamilyCategoryCheckedListBox, FamilyCategories, Globals.familyCategoryExcludeList);
            Fill(FamilyExcludeCheckedListBox, Globals.familyDictKeyList, Globals.familyExcludeList);
            RemoveOptionsCheckBox.Checked = Globals.isRemoveOptionsTicked;
            RemoveTemplatesCheckBox.Checked = Globals.isRemoveTemplatesTicked;
            RemoveFiltersCheckBox.Checked = Globals.isRemoveFiltersTicked;
            UngroupCheckBox.Checked = Globals.isUngroupTicked;
            PurgeCheckBox.Checked = Globals.isPurgeTicked;
            RemoveLinksCheckBox.Checked = Globals.isRemoveLinksTicked;
        }

        /// <summary>
        /// Items keep the given order, each ticked if the exact, case-sensitive string is in
        /// ticked; duplicate items give duplicate rows.
        /// </summary>
        private static void Fill(CheckedListBox list, IEnumerable<string> items, List<string> ticked)
        {
            foreach (string item in items)
            {
                list.Items.Add(item, ticked.Contains(item));
            }
        }

        /// <summary>
        /// The ticked categories, then Views, Schedules and Sheets where they are ticked.
        /// </summary>
        internal static List<string> DeleteCategories(List<string> categories, bool views, bool schedules, bool sheets)
        {
            // The list passed in is extended in place and returned; here it is always the fresh
            // list from Ticked. Example: Rooms and Topography ticked, with views and sheets
            // checked, give Rooms, Topography, Views, Sheets.
            if (views)
            {
                categories.Add("Views");
            }
            if (schedules)
            {
                categories.Add("Schedules");
            }
            if (sheets)
            {
                categories.Add("Sheets");
            }
            return categories;
        }

        private static List<string> Ticked(CheckedListBox list)
        {
            // Checked items come back in list order; the cast holds because Fill adds only
            // strings.
            return list.CheckedItems.Cast<string>().ToList();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Each Globals list is replaced by a new list, not edited, so the old list objects
            // stay unchanged.
            Globals.deleteCategoriesList = DeleteCategories(Ticked(CategoriesCheckedListBox), DeleteViewsCheckBox.Checked, DeleteSchedulesCheckBox.Checked, DeleteSheetsCheckBox.Checked);
            Globals.excludeViewList = Ticked(ViewExcludeCheckedListBox);
            Globals.excludeSheetList = Ticked(SheetExcludeCheckedListBox);
            Globals.parameterDeleteList = Ticked(ParameterCheckedListBox);
            Globals.familyCategoryExcludeList = Ticked(FamilyCategoryCheckedListBox);
            Globals.familyExcludeList = Ticked(FamilyExcludeCheckedListBox);
            Globals.isRemoveOptionsTicked = RemoveOptionsCheckBox.Checked;
            Globals.isRemoveTemplatesTicked = RemoveTemplatesCheckBox.Checked;
            Globals.isRemoveFiltersTicked = RemoveFiltersCheckBox.Checked;
            Globals.isUngroupTicked = UngroupCheckBox.Checked;
            Globals.isPurgeTicked = PurgeCheckBox.Checked;
            Globals.isRemoveLinksTicked = RemoveLinksCheckBox.Checked;
            Globals.cleanSettingsChanged = true;
            // On a modal form, setting DialogResult closes it and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way makes ShowDialog return Cancel, with nothing written
            // to Globals.
            Close();
        }
    }
}
