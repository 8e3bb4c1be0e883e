/*
 * Static shared state for one run of the exporter command. Main.Execute resets most fields and
 * fills the key lists and dictionaries from the model before opening its options form. After the
 * form closes, it reads the selections, text values and ticked flags left here. Static values last
 * for the whole Revit session, so any field that Execute does not reset keeps the value from the
 * previous run.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Windows;

namespace EvviTor
{
    public static class Globals
    {
        /// <summary>
        /// Execute points this at the same dictionary it fills, keyed by sheet name, and looks up
        /// the chosen cover sheet in it.
        /// </summary>
        public static Dictionary<String, ViewSheet> sheetDict = new Dictionary<string, ViewSheet>();
        public static List<ScheduleSheetInstance> sheetSchedList = new List<ScheduleSheetInstance>();
        /// <summary>
        /// Execute copies each entry into its file name token table after the form closes, using
        /// the key as the token name.
        /// </summary>
        public static Dictionary<String, String> sheetParamValueDict = new Dictionary<string, string>();
        /// <summary>
        /// Maps revision numbering sequence names to their element ids, rebuilt by Execute on each
        /// run.
        /// </summary>
        public static Dictionary<String, ElementId> revNumSequenceDict = new Dictionary<string, ElementId>();
        /// <summary>
        /// Execute does not reset this, so it keeps the previous run's value until something sets
        /// it again. It is null on the first run.
        /// </summary>
        public static ElementId revisionNumSequenceId = null;
        public static List<string> sheetParamExcludeList = new List<string>();
        public static List<string> projParamDictKeyList = new List<string>();
        public static List<string> symbolParamDictKeyList = new List<string>();
        public static List<string> familyDictKeyList = new List<string>();
        public static List<string> viewDictKeyList = new List<string>();
        public static List<string> sheetDictKeyList = new List<string>();
        public static List<string> deleteCategoriesList = new List<string>();
        public static List<string> excludeViewList = new List<string>();
        public static List<string> excludeSheetList = new List<string>();
        public static List<string> parameterDeleteList = new List<string>();
        public static List<string> familyExcludeList = new List<string>();
        public static List<string> familyCategoryExcludeList = new List<string>();
        public static string coverSheetName = "";
        public static string revisionDescription = "";
        public static string revisionIssuedTo = "";
        public static string revisionIssuedBy = "";
        public static string revisionDate = "";
        public static string revisionNumType = "";
        public static string AddinLocation = "";
        public static bool isCancelled = false;
        public static string modelFileName = "";
        public static string selectedFolder = "";
        public static bool isExportModelTicked = false;
        public static bool isCleanupModelTicked = false;
        public static bool isAddRevisionTicked = false;
        public static bool rvtTicked = false;
        public static bool ifcTicked = false;
        public static bool nwcTicked = false;
        public static bool dwfTicked = false;
        public static bool fbxTicked = false;
        /// <summary>
        /// Execute sets this to false when the active view is not a 3D view, and leaves it true
        /// otherwise.
        /// </summary>
        public static bool activeIs3D = true;
        /// <summary>
        /// Execute sets this from OptionalFunctionalityUtils.IsNavisworksExporterAvailable on each
        /// run.
        /// </summary>
        public static bool NavisworksInstalled = true;
        public static bool cleanSettingsChanged = false;
        public static int nwccount = 1;

        /// <summary>
        /// Execute does not reset this flag, so its value carries over between runs.
        /// </summary>
        public static bool disableSelectAllChange = false;
        public static bool isRemoveOptionsTicked = false;
        public static bool isRemoveTemplatesTicked = false;
        public static bool isRemoveFiltersTicked = false;
        public static bool isUngroupTicked = false;
        public static bool isPurgeTicked = false;
        public static bool isRemoveLinksTicked = false;

    }
}
