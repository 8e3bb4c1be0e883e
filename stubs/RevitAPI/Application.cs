// Stand-in for Revit (not Revit's API): the application, its open documents, the ribbon and the
// add-in interfaces and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual
    }

    public enum RegenerationOption
    {
        Manual
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        /// <summary>
        /// In this stub the mode is dropped. Revit's TransactionAttribute keeps it in its Mode
        /// property.
        /// </summary>
        public TransactionAttribute(TransactionMode mode)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        /// <summary>
        /// In this stub the option is dropped. Revit's RegenerationAttribute keeps it in its Option
        /// property.
        /// </summary>
        public RegenerationAttribute(RegenerationOption option)
        {
        }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        internal readonly List<Document> Documents = new List<Document>();
        internal Document ActiveDocument;
        internal readonly string JournalPath;

        internal Application()
        {
            JournalPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Autodesk", "Revit", VersionName, "Journals", "journal." + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");
        }

        /// <summary>
        /// This stub returns a fixed name, whereas Revit reports the name of the release that is
        /// running.
        /// </summary>
        public string VersionName => "Autodesk Revit 2024";

        public string CurrentUserAddinsLocation => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk", "Revit", "Addins", "2024");

        /// <summary>
        /// This stub ignores the unit system, whereas Revit uses it for the units of the new
        /// project.
        /// </summary>
        public Document NewProjectDocument(UnitSystem unitSystem)
        {
            Document document = new Document(this, new ModelData(), "", false);
            Documents.Add(document);
            return document;
        }

        /// <summary>
        /// A file that is already open is activated, not read again.
        /// </summary>
        internal Document OpenAndActivate(string path, bool detach)
        {
            Document document = detach ? null : Documents.FirstOrDefault(d => d.PathName == Path.GetFullPath(path));
            if (document == null)
            {
                document = Document.Open(this, path, detach);
                Documents.Add(document);
            }
            ActiveDocument = document;
            return document;
        }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);

        Result OnShutdown(UIControlledApplication application);
    }

    public class ExternalCommandData
    {
        internal ExternalCommandData(UIApplication application)
        {
            Application = application;
        }

        public UIApplication Application { get; }
    }

    public class UIApplication
    {
        internal UIApplication(Application application)
        {
            Application = application;
        }

        public Application Application { get; }

        public UIDocument ActiveUIDocument => new UIDocument(Application.ActiveDocument);

        public UIDocument OpenAndActivateDocument(string fileName) => new UIDocument(Application.OpenAndActivate(fileName, false));

        public UIDocument OpenAndActivateDocument(ModelPath modelPath, OpenOptions openOptions, bool detachAndPrompt)
        {
            return new UIDocument(Application.OpenAndActivate(modelPath.FilePath, openOptions.DetachFromCentralOption == DetachFromCentralOption.DetachAndDiscardWorksets));
        }
    }

    public class UIDocument
    {
        internal UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public View ActiveView
        {
            get { return Document.ActiveView; }
            set { Document.Model.ActiveView = value.Id.Value; }
        }
    }

    public class UIControlledApplication
    {
        internal readonly List<RibbonPanel> Panels = new List<RibbonPanel>();

        internal UIControlledApplication()
        {
        }

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            RibbonPanel panel = new RibbonPanel(panelName);
            Panels.Add(panel);
            return panel;
        }
    }

    public class RibbonPanel
    {
        internal readonly List<PushButtonData> Buttons = new List<PushButtonData>();

        internal RibbonPanel(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void AddItem(PushButtonData itemData)
        {
            Buttons.Add(itemData);
        }
    }

    public class PushButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
        {
            Name = name;
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string Name { get; }

        public string Text { get; }

        public string AssemblyName { get; }

        public string ClassName { get; }
    }

    public static class TaskDialog
    {
        /// <summary>
        /// The host has no dialogs of its own: the text goes to standard output.
        /// </summary>
        public static void Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
        }
    }
}
