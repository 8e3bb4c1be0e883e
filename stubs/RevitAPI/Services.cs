// Stand-in for Revit (not Revit's API): collectors, transactions, options and the other services
// that the add-in calls on a document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_Sheets,
        OST_Views,
        OST_Rooms,
        OST_MEPSpaces,
        OST_Floors,
        OST_Entourage,
        OST_RoomSeparationLines,
        OST_VolumeOfInterest,
        OST_ReferenceLines,
        OST_ReferencePoints_Lines,
        OST_ReferencePoints_Planes,
        OST_Topography,
        OST_Site,
        OST_Furniture,
        OST_ElectricalEquipment,
        OST_ElectricalFixtures,
        OST_GenericModel,
        OST_SpecialityEquipment,
        OST_PlumbingFixtures,
        OST_DesignOptions
    }

    /// <summary>
    /// The elements are read as the collector is enumerated, so, as in Revit, a step after an
    /// element was added or deleted throws.
    /// </summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> elements;

        public FilteredElementCollector(Document document)
        {
            elements = document.Elements.Values;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            elements = elements.Where(type.IsInstanceOfType);
            return this;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            elements = elements.Where(e => e.Data.Category == category.ToString());
            return this;
        }

        public FilteredElementCollector WhereElementIsElementType()
        {
            elements = elements.Where(e => e.IsElementType);
            return this;
        }

        public IList<Element> ToElements() => elements.ToList();

        public ICollection<ElementId> ToElementIds() => elements.Select(e => e.Id).ToList();

        public IEnumerator<Element> GetEnumerator() => elements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum TransactionStatus
    {
        Started,
        Committed
    }

    /// <summary>
    /// One transaction at a time is open on a document, and only it allows changes.
    /// </summary>
    public class Transaction : IDisposable
    {
        private readonly Document document;
        private string name;

        public Transaction(Document document)
        {
            this.document = document;
        }

        public Transaction(Document document, string name) : this(document)
        {
            this.name = name;
        }

        public TransactionStatus Start(string name)
        {
            this.name = name;
            return Start();
        }

        public TransactionStatus Start()
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new InvalidOperationException("A transaction needs a name to start.");
            }
            if (document.OpenTransaction != null)
            {
                throw new InvalidOperationException("Another transaction is already open.");
            }
            document.OpenTransaction = this;
            return TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            if (document.OpenTransaction != this)
            {
                throw new InvalidOperationException("The transaction " + name + " has not been started.");
            }
            document.OpenTransaction = null;
            return TransactionStatus.Committed;
        }

        /// <summary>
        /// Dispose only clears the open transaction, so changes made in it are kept. Revit rolls
        /// back a transaction that is disposed before it is committed.
        /// </summary>
        public void Dispose()
        {
            if (document.OpenTransaction == this)
            {
                document.OpenTransaction = null;
            }
        }
    }

    public static class DocumentValidation
    {
        public static bool CanDeleteElement(Document document, ElementId elementId)
        {
            Element element = document.GetElement(elementId);
            return element != null && !(element is ProjectInfo);
        }
    }

    public class PerformanceAdviserRuleId
    {
        internal PerformanceAdviserRuleId(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }

    public class FailureMessage
    {
        private readonly ICollection<ElementId> failingElements;

        internal FailureMessage(ICollection<ElementId> failingElements)
        {
            this.failingElements = failingElements;
        }

        public ICollection<ElementId> GetFailingElements() => failingElements;
    }

    /// <summary>
    /// This stub knows one rule, whereas Revit's performance adviser has many.
    /// </summary>
    public class PerformanceAdviser
    {
        private static readonly PerformanceAdviserRuleId unusedFamilies = new PerformanceAdviserRuleId("Project contains unused families and types");

        public static PerformanceAdviser GetPerformanceAdviser() => new PerformanceAdviser();

        public IList<PerformanceAdviserRuleId> GetAllRuleIds() => new List<PerformanceAdviserRuleId> { unusedFamilies };

        public string GetRuleName(PerformanceAdviserRuleId id) => id.Name;

        /// <summary>
        /// Unused: family types that no instance uses, and families that have no types left.
        /// </summary>
        public IList<FailureMessage> ExecuteRules(Document document, IList<PerformanceAdviserRuleId> rules)
        {
            List<FailureMessage> messages = new List<FailureMessage>();
            List<Element> all = document.Elements.Values.ToList();
            List<ElementId> unused = all.Where(e => e is FamilySymbol && !all.Any(i => i.Data.Type == e.Data.Id)
                || e is Family && !all.Any(t => t is FamilySymbol && t.Data.Family == e.Data.Id)).Select(e => e.Id).ToList();
            if (rules.Contains(unusedFamilies) && unused.Count > 0)
            {
                messages.Add(new FailureMessage(unused));
            }
            return messages;
        }
    }

    public static class OptionalFunctionalityUtils
    {
        /// <summary>
        /// The host is told that the exporter is missing by the variable REVITHOST_NO_NAVISWORKS.
        /// </summary>
        public static bool IsNavisworksExporterAvailable() => Environment.GetEnvironmentVariable("REVITHOST_NO_NAVISWORKS") == null;
    }

    public class ModelPath
    {
        internal ModelPath(string filePath)
        {
            FilePath = filePath;
        }

        internal string FilePath { get; }
    }

    public static class ModelPathUtils
    {
        public static ModelPath ConvertUserVisiblePathToModelPath(string userVisiblePath) => new ModelPath(userVisiblePath);
    }

    public enum UnitSystem
    {
        Imperial
    }

    public enum DetachFromCentralOption
    {
        DoNotDetach,
        DetachAndDiscardWorksets
    }

    public class OpenOptions
    {
        public DetachFromCentralOption DetachFromCentralOption { get; set; }
    }

    public class SaveAsOptions
    {
        public bool OverwriteExistingFile { get; set; }
    }

    /// <summary>
    /// These option classes are empty in this stub, whereas Revit's carry settings that the
    /// synchronize and export calls read.
    /// </summary>
    public class TransactWithCentralOptions
    {
    }

    public class SynchronizeWithCentralOptions
    {
    }

    public class IFCExportOptions
    {
    }

    public class NavisworksExportOptions
    {
    }
}
