using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Microsoft.Win32;
using Xunit;

// The tests share the static Globals and open forms on their own thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvviTor.Tests
{
    /// <summary>
    /// Each test works on fresh copies of the sample models, with an empty folder for exports.
    /// Dialogs are answered by timers that act once the dialog shows.
    /// </summary>
    public abstract class ModelTest : IDisposable
    {
        static ModelTest()
        {
            // A failure inside a dialog reaches the test instead of an error window.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        private readonly List<Timer> timers = new List<Timer>();
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "EvviTor.Tests", Guid.NewGuid().ToString("N"));
        protected readonly string Out;

        protected ModelTest()
        {
            Out = Directory.CreateDirectory(Path.Combine(Folder, "out")).FullName;
            foreach (string model in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models")))
            {
                File.Copy(model, Path.Combine(Folder, Path.GetFileName(model)));
            }
            ForgetAcknowledgement();
        }

        public void Dispose()
        {
            timers.ForEach(t => t.Dispose());
            ForgetAcknowledgement();
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// Only the value goes: Mono writes a changed key to disk a little later, from a timer.
        /// </summary>
        private static void ForgetAcknowledgement()
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey("Software\\BMKME"))
            {
                regKey.DeleteValue("HUSM", false);
            }
        }

        protected string Model(string name) => Path.Combine(Folder, name);

        protected static UIApplication Open(string path)
        {
            UIApplication uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApp.OpenAndActivateDocument(path);
            return uiApp;
        }

        protected static Document OpenDocument(string path) => Open(path).ActiveUIDocument.Document;

        protected static string Printed(Action act)
        {
            TextWriter standardOut = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                act();
            }
            finally
            {
                Console.SetOut(standardOut);
            }
            return printed.ToString();
        }

        /// <summary>
        /// Runs the command as the host does; what it printed (the task dialogs) comes back too.
        /// </summary>
        protected static Result Run(UIApplication uiApp, out string printed)
        {
            Result result = Result.Failed;
            printed = Printed(() =>
            {
                string message = "";
                result = new Main().Execute(new ExternalCommandData(uiApp), ref message, new ElementSet());
            });
            return result;
        }

        protected void When<T>(Action<T> act) where T : Form => When(f => f is T, f => act((T)f));

        protected void When(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timers.Add(timer);
            timer.Start();
        }

        protected static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        protected static void Click(Form form, string name) => Find<Button>(form, name).PerformClick();

        protected static void Tick(Form form, params string[] names)
        {
            foreach (string name in names)
            {
                Find<CheckBox>(form, name).Checked = true;
            }
        }

        /// <summary>
        /// Export Model with the given formats into the export folder, under the given template.
        /// </summary>
        protected void ChooseExport(Form form, string fileName, params string[] formats)
        {
            Tick(form, "ExportModelCheckBox");
            Tick(form, formats.Select(f => f + "CheckBox").ToArray());
            Find<TextBox>(form, "SaveLocationTextBox").Text = Out;
            Find<TextBox>(form, "FileNameTextBox").Text = fileName;
        }

        protected static IEnumerable<string> Names<T>(Document doc) => new FilteredElementCollector(doc).OfClass(typeof(T)).Select(e => e.Name);
    }
}
