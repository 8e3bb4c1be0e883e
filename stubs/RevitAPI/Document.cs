// Stand-in for Revit (not Revit's API): a document over the stand-in's own model format, plain
// JSON inside the .rvt file, read into typed elements and written back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Newtonsoft.Json;

namespace Autodesk.Revit.DB
{
    internal class ModelData
    {
        public string Central;
        public int ActiveView;
        public List<ElementData> Elements = new List<ElementData>();
    }

    /// <summary>
    /// One element of a model file. Ids start at 1, so 0 stands for no element. An element is
    /// deleted with the element that its Sheet, View, Type, Family or Option names.
    /// </summary>
    internal class ElementData
    {
        public int Id;
        public string Class;
        public string Name;
        public string Category;
        public string ViewType;
        public bool IsTemplate;
        public int Template;
        public int Sheet;
        public int View;
        public int Type;
        public int Family;
        public int Option;
        public bool IsPrimary;
        public bool IsNestedLink;
        public List<int> Filters;
        public List<int> Members;
        public List<int> Revisions;
        public int Sequence;
        public string Description;
        public string RevisionDate;
        public string IssuedBy;
        public string IssuedTo;
        public bool Issued;
        public List<ParameterData> Parameters;
    }

    internal class ParameterData
    {
        public string Name;
        public string Value;
        public bool ReadOnly;
    }

    public class Document
    {
        private static readonly JsonSerializerSettings lineSettings = new JsonSerializerSettings
        {
            DefaultValueHandling = DefaultValueHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore
        };

        internal readonly Application Application;
        internal readonly ModelData Model;
        internal readonly SortedDictionary<int, Element> Elements = new SortedDictionary<int, Element>();
        internal Transaction OpenTransaction;

        internal Document(Application application, ModelData model, string pathName, bool isDetached)
        {
            Application = application;
            Model = model;
            PathName = pathName;
            IsDetached = isDetached;
            foreach (ElementData data in model.Elements)
            {
                Add(data);
            }
        }

        /// <summary>
        /// Reads a model file. Detaching drops its central file, so the copy is not workshared and
        /// has no path until it is saved as.
        /// </summary>
        internal static Document Open(Application application, string path, bool detach)
        {
            ModelData model = JsonConvert.DeserializeObject<ModelData>(File.ReadAllText(path));
            if (detach)
            {
                model.Central = null;
            }
            return new Document(application, model, detach ? "" : Path.GetFullPath(path), detach);
        }

        public string PathName { get; private set; }

        public bool IsDetached { get; }

        public ProjectInfo ProjectInformation => Elements.Values.OfType<ProjectInfo>().FirstOrDefault();

        public View ActiveView => GetElement(new ElementId(Model.ActiveView)) as View;

        public Element GetElement(ElementId id)
        {
            Element element;
            return id != null && Elements.TryGetValue(id.Value, out element) ? element : null;
        }

        /// <summary>
        /// Deletes the element and what depends on it, and clears it from the templates, filters,
        /// group members and revisions that name it.
        /// </summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            Change();
            if (!DocumentValidation.CanDeleteElement(this, elementId))
            {
                throw new ArgumentException("The element " + elementId + " cannot be deleted from this document.");
            }
            List<ElementId> deleted = new List<ElementId>();
            Remove(elementId.Value, deleted);
            return deleted;
        }

        private void Remove(int id, List<ElementId> deleted)
        {
            if (!Elements.Remove(id))
            {
                return;
            }
            deleted.Add(new ElementId(id));
            foreach (Element element in Elements.Values.ToList())
            {
                ElementData data = element.Data;
                if (data.Sheet == id || data.View == id || data.Type == id || data.Family == id || data.Option == id)
                {
                    Remove(data.Id, deleted);
                    continue;
                }
                if (data.Template == id)
                {
                    data.Template = 0;
                }
                data.Filters?.Remove(id);
                data.Members?.Remove(id);
                data.Revisions?.Remove(id);
            }
        }

        internal Element Create(string className, string name, string category)
        {
            Change();
            return Add(new ElementData { Id = Elements.Keys.DefaultIfEmpty().Max() + 1, Class = className, Name = name, Category = category });
        }

        private Element Add(ElementData data)
        {
            Element element = (Element)Activator.CreateInstance(typeof(Element).Assembly.GetType("Autodesk.Revit.DB." + data.Class), true);
            element.Document = this;
            element.Data = data;
            Elements[data.Id] = element;
            return element;
        }

        internal void Change()
        {
            if (OpenTransaction == null)
            {
                throw new InvalidOperationException("Attempt to modify the model outside of a transaction.");
            }
        }

        public void Save()
        {
            if (PathName == "")
            {
                throw new InvalidOperationException("The document has never been saved.");
            }
            Write(PathName);
        }

        public void SaveAs(string filepath, SaveAsOptions options)
        {
            if (File.Exists(filepath) && !options.OverwriteExistingFile)
            {
                throw new InvalidOperationException("The file " + filepath + " already exists.");
            }
            Write(filepath);
            PathName = Path.GetFullPath(filepath);
        }

        /// <summary>
        /// One element a line, so that a saved model reads and compares line by line.
        /// </summary>
        private void Write(string path)
        {
            IEnumerable<string> lines = Elements.Values.Select(e => JsonConvert.SerializeObject(e.Data, lineSettings));
            File.WriteAllText(path, "{\"Central\":" + JsonConvert.SerializeObject(Model.Central) + ",\"ActiveView\":" + Model.ActiveView
                + ",\"Elements\":[\n" + string.Join(",\n", lines) + "\n]}\n");
        }

        public bool Close(bool saveModified)
        {
            if (Application.ActiveDocument == this)
            {
                throw new InvalidOperationException("The active document cannot be closed.");
            }
            if (saveModified)
            {
                Save();
            }
            return Application.Documents.Remove(this);
        }

        /// <summary>
        /// A relative central path is read beside the model file.
        /// </summary>
        public ModelPath GetWorksharingCentralModelPath()
        {
            if (Model.Central == null)
            {
                throw new InvalidOperationException("The document is not workshared.");
            }
            return new ModelPath(Path.Combine(Path.GetDirectoryName(PathName), Model.Central));
        }

        /// <summary>
        /// Saves the model to its central file and journals the path that it saved.
        /// </summary>
        public void SynchronizeWithCentral(TransactWithCentralOptions transactOptions, SynchronizeWithCentralOptions syncOptions)
        {
            string central = GetWorksharingCentralModelPath().FilePath;
            Write(central);
            Directory.CreateDirectory(Path.GetDirectoryName(Application.JournalPath));
            File.AppendAllText(Application.JournalPath, "Rvt.Attr.LastSavePath: " + central + "\nRvt.Attr.LTProject: 1\n");
        }

        /// <summary>
        /// The IFC exporter changes the model while it works, so it needs an open transaction.
        /// </summary>
        public bool Export(string folder, string name, IFCExportOptions options)
        {
            Change();
            return WriteListing(folder, name);
        }

        public bool Export(string folder, string name, NavisworksExportOptions options)
        {
            if (!OptionalFunctionalityUtils.IsNavisworksExporterAvailable())
            {
                throw new InvalidOperationException("The Navisworks exporter is not installed.");
            }
            return WriteListing(folder, name);
        }

        /// <summary>
        /// Stands in for the exporters: a text file listing the model's elements.
        /// </summary>
        private bool WriteListing(string folder, string name)
        {
            File.WriteAllLines(Path.Combine(folder, name), Elements.Values
                .Select(e => e.Data.Id + "\t" + e.Data.Class + "\t" + e.Data.Category + "\t" + e.Data.Name));
            return true;
        }
    }
}
