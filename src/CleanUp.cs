/*
 * Strips content from an open Revit document through independent static passes that delete
 * elements by category, blank family-type parameters, ungroup groups, and remove unused or
 * non-primary items and links. Each pass opens and commits its own transactions, so the passes can
 * be called in any order. The Globals lists of category names, excluded sheets, views and
 * families, and parameter names steer DeleteElements and DeleteParameters, and must be filled
 * before those run. DeleteElements, DeleteParameters and PurgeUnused catch failures on single
 * elements so the rest of the pass still runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace EvviTor
{
    public class CleanUp
    {
        /// <summary>
        /// Gathers the ids of fourteen categories up front, then runs one transaction for each
        /// category whose key appears in Globals.deleteCategoriesList. Within that transaction,
        /// each id is first checked against the sheet and view exclusions, and is deleted only if
        /// DocumentValidation.CanDeleteElement allows it.
        /// </summary>
        public static void DeleteElements(Document doc)
        {
            List<String> undeletableElements = new List<String>();

            // Keys are the names compared with Globals.deleteCategoriesList, so a category is
            // processed only when its entry there is spelled exactly like its key here, such as
            // "RoomSeparationLines".
            IDictionary<String, ICollection<ElementId>> deletableElements = new Dictionary<String, ICollection<ElementId>>();

            // Schedules are gathered as ScheduleSheetInstance, the placement of a schedule on a
            // sheet, so this group removes placements while the schedule views themselves are not
            // in it.
            ICollection<ElementId> schedules = new FilteredElementCollector(doc).OfClass(typeof(ScheduleSheetInstance)).ToElementIds();
            ICollection<ElementId> sheets = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Sheets).ToElementIds();
            ICollection<ElementId> views = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Views).ToElementIds();
            ICollection<ElementId> rooms = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Rooms).ToElementIds();
            ICollection<ElementId> spaces = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_MEPSpaces).ToElementIds();
            ICollection<ElementId> floors = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Floors).ToElementIds();
            ICollection<ElementId> entourage = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Entourage).ToElementIds();
            ICollection<ElementId> roomsep = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_RoomSeparationLines).ToElementIds();
            ICollection<ElementId> scopeBoxes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_VolumeOfInterest).ToElementIds();
            ICollection<ElementId> lines = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ReferenceLines).ToElementIds();
            ICollection<ElementId> pointsLines = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ReferencePoints_Lines).ToElementIds();
            ICollection<ElementId> pointsPlanes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ReferencePoints_Planes).ToElementIds();
            ICollection<ElementId> topo = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Topography).ToElementIds();
            ICollection<ElementId> sites = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Site).ToElementIds();

            deletableElements.Add("Schedules", schedules);
            deletableElements.Add("Sheets", sheets);
            deletableElements.Add("Views", views);
            deletableElements.Add("Rooms", rooms);
            deletableElements.Add("Spaces", spaces);
            deletableElements.Add("Floors", floors);
            deletableElements.Add("Entourage", entourage);
            deletableElements.Add("RoomSeparationLines", roomsep);
            deletableElements.Add("ScopeBoxes", scopeBoxes);
            deletableElements.Add("ReferenceLines", lines);
            deletableElements.Add("ReferencePointLines", pointsLines);
            deletableElements.Add("ReferencePointPlanes", pointsPlanes);
            deletableElements.Add("Topography", topo);
            deletableElements.Add("Site", sites);

            // load in all elements that are on excluded sheets -- these should be skipped from the schedule/sheet/view deletion
            List<ElementId> exclusionsOnExclusions = new List<ElementId>();
            // Keys of Globals.sheetDict are matched against excludeSheetList, the same list that
            // is compared with sheet names below. For each excluded sheet, its viewports, placed
            // views and placed schedules are gathered so the Views and Schedules groups keep them.
            foreach (KeyValuePair<string, ViewSheet> item in Globals.sheetDict)
            {
                if (Globals.excludeSheetList.Contains(item.Key))
                {
                    foreach (ElementId elm in item.Value.GetAllViewports())
                    {
                        exclusionsOnExclusions.Add(elm);
                    }
                    foreach (ElementId elm in item.Value.GetAllPlacedViews())
                    {
                        exclusionsOnExclusions.Add(elm);
                    }
                    // A ScheduleSheetInstance's OwnerViewId is the sheet it sits on, so comparing
                    // it with this sheet's id picks out the schedules placed on the excluded
                    // sheet.
                    foreach (ScheduleSheetInstance schedule in Globals.sheetSchedList)
                    {
                        if (schedule.OwnerViewId == item.Value.Id)
                        {
                            exclusionsOnExclusions.Add(schedule.Id);
                        }
                    }
                }
            }

            // Each category gets its own transaction, so deletions from a category that has
            // already committed stay even if a later category fails.
            foreach (KeyValuePair<string, ICollection<ElementId>> item in deletableElements)
            {
                if (Globals.deleteCategoriesList.Contains(item.Key))
                {
                    using (Transaction t = new Transaction(doc))
                    {
                        if (t.Start("Delete " + item.Key) == TransactionStatus.Started)
                        {
                            // loop through revit elements and delete using current API design
                            foreach (ElementId id in item.Value)
                            {
                                try
                                {
                                    // If the name lookup throws, the empty catch lets the id fall
                                    // through to the deletion check, so a sheet whose name cannot
                                    // be read is not excluded.
                                    if (item.Key == "Sheets")
                                    {
                                        try
                                        {
                                            if (Globals.excludeSheetList.Contains(doc.GetElement(id).Name))
                                            {
                                                //do not delete this sheet
                                                continue;
                                            }
                                        }
                                        catch { }
                                    }
                                    if (item.Key == "Schedules")
                                    {
                                        try
                                        {
                                            if (Globals.excludeViewList.Contains(doc.GetElement(id).Name) || exclusionsOnExclusions.Contains(id))
                                            {
                                                //do not delete this schedule
                                                continue;
                                            }
                                        }
                                        catch { }
                                    }
                                    if (item.Key == "Views")
                                    {
                                        try
                                        {
                                            // Sheets and schedule views are passed over here
                                            // whatever their names, so from this group only views
                                            // that are neither, and that are not excluded, reach
                                            // the deletion below.
                                            if (doc.GetElement(id) is ViewSheet)
                                            {
                                                // do not delete this sheet
                                                continue;
                                            }
                                            if (doc.GetElement(id) is ViewSchedule)
                                            {
                                                // do not delete this schedule -- the iterated views should be not have schedules, but this is here just in case
                                                continue;
                                            }
                                            // Views placed on an excluded sheet are kept even when
                                            // their own names are not in excludeViewList.
                                            if (Globals.excludeViewList.Contains(doc.GetElement(id).Name) || exclusionsOnExclusions.Contains(id))
                                            {
                                                // this is a view that should not be deleted
                                                continue;
                                            }
                                        }
                                        catch { }
                                    }
                                    // The API is asked first whether the id can be deleted;
                                    // doc.Delete also removes elements that depend on the one
                                    // deleted.
                                    if (DocumentValidation.CanDeleteElement(doc, id))
                                    {
                                        doc.Delete(id);
                                    }
                                    else
                                    {
                                        undeletableElements.Add(id.ToString());
                                    }
                                }
                                catch (Exception)
                                {
                                    undeletableElements.Add(id.ToString());
                                }
                            }
                        }
                        t.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the text "N/A" into each parameter named in Globals.parameterDeleteList on family
        /// types of up to six categories; the parameters stay on the types and only their values
        /// change. Categories named in familyCategoryExcludeList and families named in
        /// familyExcludeList are left out, and all writes share one transaction.
        /// </summary>
        public static void DeleteParameters(Document doc)
        {
            // Only element types are collected, not placed instances, so the values written below
            // are type values that every instance of a type shares.
            ICollection<Element> furniture = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Furniture).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            ICollection<Element> electrical_equipment = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ElectricalEquipment).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            ICollection<Element> electrical_fixtures = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ElectricalFixtures).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            ICollection<Element> generic = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_GenericModel).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            ICollection<Element> speciality_equipment = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_SpecialityEquipment).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();
            ICollection<Element> plumbing_fixtures = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PlumbingFixtures).OfClass(typeof(FamilySymbol)).WhereElementIsElementType().ToElements();

            // The sequence starts as null so that the first included category becomes it directly,
            // and later ones are appended with Concat. For example, with only "Furniture"
            // excluded, the sequence starts as electrical_equipment; with all six excluded, it
            // stays null and the ?? below makes the loop run zero times.
            IEnumerable<Element> concatenatedList = null;

            // Each test compares a fixed display name, so entries in familyCategoryExcludeList
            // must match these strings exactly, as in "Speciality Equipment".
            if (!Globals.familyCategoryExcludeList.Contains("Furniture")) { 
                if (concatenatedList == null)
                {
                    concatenatedList = furniture;
                }
                else
                {
                    concatenatedList = concatenatedList.Concat(furniture);
                }
            }

            if (!Globals.familyCategoryExcludeList.Contains("Electrical Equipment"))
            {
                if (concatenatedList == null)
                {
                    concatenatedList = electrical_equipment;
                }
                else
                {
                    concatenatedList = concatenatedList.Concat(electrical_equipment);
                }
            }

            if (!Globals.familyCategoryExcludeList.Contains("Electrical Fixtures"))
            { 
                if (concatenatedList == null)
                {
                    concatenatedList = electrical_fixtures;
                }
                else
                {
                    concatenatedList = concatenatedList.Concat(electrical_fixtures);
                }
            }

            if (!Globals.familyCategoryExcludeList.Contains("Generic Models"))
            {
                if (concatenatedList == null)
                {
                    concatenatedList = generic;
                }
                else
                {
                    concatenatedList = concatenatedList.Concat(generic);
                }
            }

            if (!Globals.familyCategoryExcludeList.Contains("Speciality Equipment"))
            {
                if (concatenatedList == null)
                {
                    concatenatedList = speciality_equipment;
                }
                else
                {
                    concatenatedList = concatenatedList.Concat(speciality_equipment);
                }
            }

            if (!Globals.familyCategoryExcludeList.Contains("Plumbing Fixtures"))
            {
                if (concatenatedList == null)
                {
                    concatenatedList = plumbing_fixtures;
                }
                else
                {
                    concatenatedList = concatenatedList.Concat(plumbing_fixtures);
                }
            }

            using (Transaction t = new Transaction(doc))
            {
                if (t.Start("Empty Parameters") == TransactionStatus.Started)
                {
                    // The cast to FamilySymbol holds because every collector above is limited to
                    // the FamilySymbol class.
                    foreach (FamilySymbol e in concatenatedList ?? Enumerable.Empty<Element>())
                    {
                        if (!Globals.familyExcludeList.Contains(e.FamilyName))
                        {
                            foreach (string param in Globals.parameterDeleteList)
                            {
                                // A failed set on one parameter is swallowed so the remaining
                                // parameters and types are still written; missing and read-only
                                // parameters are skipped before any set is tried.
                                try
                                {
                                    Parameter p = e.LookupParameter(param);
                                    if (p != null && !p.IsReadOnly)
                                    {
                                        p.Set("N/A");
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                t.Commit();
            }
        }

        /// <summary>
        /// Calls UngroupMembers on every Group in the document inside a single transaction. Nothing
        /// is caught, so an exception on any group leaves the transaction uncommitted, and
        /// disposing it rolls back every ungroup made in this pass.
        /// </summary>
        public static void UngroupGroups(Document doc)
        {
            // Collect all groups 

            FilteredElementCollector groups = new FilteredElementCollector(doc);
            // OfClass narrows the collector in place, so its return value need not be kept.
            groups.OfClass(typeof(Group));
            
            using (Transaction t = new Transaction(doc, "Ungroup Elements"))
            {
                t.Start();

                // ToElements fixes the list of groups before any is ungrouped, so the loop does
                // not read the collector while the document changes.
                foreach (Element e in groups.ToElements())
                    ((Group)e).UngroupMembers();

                t.Commit();
            }
        }

        /// <summary>
        /// First records the names of every template that some view uses, then deletes each
        /// template whose name is not among them. Matching is by name, not by id: an unused
        /// template that shares its name with a used one is kept.
        /// </summary>
        public static void DeleteUnusedViewTemplates(Document doc)
        {
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            collector.OfClass(typeof(View));
            List<String> used_names = new List<String>();
            List<View> all_views = new List<View>();
            // Views are copied into all_views so the deletion pass below walks a fixed list rather
            // than the live collector.
            foreach (View v in collector)
            {
                all_views.Add(v);
                ElementId template_id = v.ViewTemplateId;
                if (template_id != ElementId.InvalidElementId)
                {
                    View template_v = doc.GetElement(template_id) as View;
                    used_names.Add(template_v.Name);
                }
            }
            using (Transaction t = new Transaction(doc, "Delete Unused Templates"))
            {
                t.Start();
                foreach (View v in all_views)
                {
                    if (v.IsTemplate && !used_names.Contains(v.Name))
                    {
                        doc.Delete(v.Id);
                    }
                }
                t.Commit();
            }
        }

        /// <summary>
        /// Gathers the names of the filters applied to each view, then deletes every filter element
        /// whose name is not among them, all in one transaction.
        /// </summary>
        public static void DeleteUnusedFilters(Document doc)
        {
            FilteredElementCollector filter_collector = new FilteredElementCollector(doc);
            filter_collector.OfClass(typeof(ParameterFilterElement));
            FilteredElementCollector view_collector = new FilteredElementCollector(doc);
            view_collector.OfClass(typeof(View));
            String str_names = "";
            foreach (View v in view_collector)
            {
                try
                {
                    // Views that do not support filters can throw here; the empty catch drops the
                    // rest of that view and moves on.
                    foreach (ElementId filter_id in v.GetOrderedFilters())
                    {
                        // Names are joined with "\n" and split below; views using filters A and B
                        // give "A\nB\n", which splits into "A", "B" and a trailing empty entry.
                        str_names += doc.GetElement(filter_id).Name + "\n";
                    }
                }
                catch { }
            }
            // A filter counts as used when some view lists a filter of its name.
            string[] used_names = str_names.Split('\n');
            using (Transaction t = new Transaction(doc, "Delete Unused Filters"))
            {
                t.Start();
                // ToElements takes the filters as a fixed list before any of them is deleted.
                foreach (Element filter in filter_collector.ToElements())
                {
                    if (!used_names.Contains(filter.Name))
                    {
                        doc.Delete(filter.Id);
                    }
                }
                t.Commit();
            }
        }

        /// <summary>
        /// Gathers every design option that is not primary and then deletes each one, with both
        /// steps inside the same transaction.
        /// </summary>
        public static void DeleteNonPrimaryDesignOptions(Document doc)
        {
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            collector.OfCategory(BuiltInCategory.OST_DesignOptions);

            List<DesignOption> nonPrimaryOptions = new List<DesignOption>();

            using (Transaction t = new Transaction(doc, "Delete Non-Primary Options"))
            {
                t.Start();
                foreach (DesignOption option in collector)
                {
                    if (!option.IsPrimary)
                    {
                        nonPrimaryOptions.Add(option);
                    }
                }
                foreach (DesignOption option in nonPrimaryOptions)
                {
                    doc.Delete(option.Id);
                }
                t.Commit();
            }
        }

        /// <summary>
        /// Finds the performance adviser rule by its exact name and runs it up to four times, with
        /// each round deleting the reported elements in its own transaction. Repeating lets
        /// elements that only become unused after an earlier round's deletions be caught later; a
        /// round with no failure messages ends the loop early.
        /// </summary>
        public static void PurgeUnused(UIApplication uiapp, Document doc)
        {
            string ruleName = "Project contains unused families and types";

            PerformanceAdviser adv = PerformanceAdviser.GetPerformanceAdviser();

            IList<PerformanceAdviserRuleId> allRules = adv.GetAllRuleIds();

            IList<PerformanceAdviserRuleId> allUnUsed
              = new List<PerformanceAdviserRuleId>();

            foreach (PerformanceAdviserRuleId id in allRules)
            {
                // Rules are matched by plain string equality on the name the adviser reports, so
                // ruleName must equal it exactly.
                if (adv.GetRuleName(id).Equals(ruleName))
                {
                    allUnUsed.Add(id);
                }
            }

            for (int i = 0; i < 4; i++)
            {
                IList<FailureMessage> failures
                  = adv.ExecuteRules(doc, allUnUsed);

                if (failures.Count() == 0)
                    break;

                // Only the first failure message's elements are purged in each round.
                ICollection<ElementId> elist
                  = failures[0].GetFailingElements();

                using (Transaction tr = new Transaction(doc, "purge"))
                {
                    tr.Start();

                    foreach (ElementId id in elist)
                    {
                        // Each delete has its own try, so an id already removed along with an
                        // earlier one, or one that cannot be deleted, does not stop the rest of
                        // the round.
                        try
                        {
                            doc.Delete(id);
                        }
                        catch { }
                    }

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Deletes each Revit link type loaded directly into the document, all in one transaction;
        /// types flagged IsNestedLink, which come in through another link, are filtered out.
        /// </summary>
        public static void RemoveLinks(Document doc)
        {
            // Collect revit link types

            FilteredElementCollector links = new FilteredElementCollector(doc);

            IEnumerable<RevitLinkType> topLevelLinks = links.OfClass(typeof(RevitLinkType))
            .Cast<RevitLinkType>()
            .Where(link => !link.IsNestedLink);

            // Where is evaluated lazily over the collector, so the types are copied into linkList
            // first and the deletion walks that fixed list.
            List<RevitLinkType> linkList = new List<RevitLinkType>();
            foreach (RevitLinkType linkType in topLevelLinks)
            {
                linkList.Add(linkType);
            }

            using (Transaction t = new Transaction(doc, "Remove Links"))
            {
                t.Start();

                foreach (RevitLinkType e in linkList)
                    doc.Delete(e.Id);

                t.Commit();
            }
        }
    }
}
