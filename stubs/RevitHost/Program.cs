// Stand-in for Revit, the host program (not Revit): it does Revit's part in starting an add-in and
// no more. RevitHost.exe MODEL.rvt MANIFEST.addin
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        /// <summary>
        /// Starts each application add-in of the manifest, prints the ribbon that they build, opens
        /// the model and runs each push button's command on it, then shuts the add-ins down.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: RevitHost.exe MODEL.rvt MANIFEST.addin");
                return 2;
            }
            string manifestFolder = Path.GetDirectoryName(Path.GetFullPath(args[1]));
            UIControlledApplication controlled = new UIControlledApplication();
            List<IExternalApplication> addIns = new List<IExternalApplication>();
            // As in Revit, an add-in's own dependencies are found beside it, whatever version is asked for.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string dependency = Path.Combine(manifestFolder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(dependency) ? Assembly.LoadFrom(dependency) : null;
            };
            foreach (XElement addIn in XDocument.Load(args[1]).Root.Elements("AddIn").Where(a => (string)a.Attribute("Type") == "Application"))
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(manifestFolder, addIn.Element("Assembly").Value));
                IExternalApplication application = (IExternalApplication)assembly.CreateInstance(addIn.Element("FullClassName").Value);
                Console.WriteLine("OnStartup: " + application.OnStartup(controlled));
                addIns.Add(application);
            }
            foreach (RibbonPanel panel in controlled.Panels)
            {
                Console.WriteLine("Ribbon panel: " + panel.Name);
                foreach (PushButtonData button in panel.Buttons)
                {
                    Console.WriteLine("Push button: " + button.Name + " (" + button.Text + ") runs " + button.ClassName + " from " + button.AssemblyName);
                }
            }

            UIApplication uiApp = new UIApplication(new Application());
            uiApp.OpenAndActivateDocument(args[0]);
            foreach (PushButtonData button in controlled.Panels.SelectMany(p => p.Buttons))
            {
                IExternalCommand command = (IExternalCommand)Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName);
                string message = "";
                Console.WriteLine(button.ClassName + ": " + command.Execute(new ExternalCommandData(uiApp), ref message, new ElementSet()) + " " + message);
            }
            foreach (IExternalApplication application in addIns)
            {
                Console.WriteLine("OnShutdown: " + application.OnShutdown(controlled));
            }
            return 0;
        }
    }
}
