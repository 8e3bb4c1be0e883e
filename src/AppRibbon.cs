using Autodesk.Revit.UI;
using System.Reflection;

namespace EvviTor
{
    /// <summary>
    /// Revit creates the application class from the manifest, so it is public.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// One panel with one button, which runs the export command from this assembly.
        /// </summary>
        private void AddRibbonPanel(UIControlledApplication application)
        {
            RibbonPanel ribbonPanel = application.CreateRibbonPanel("EvviTor");
            string assemblyPath = Assembly.GetExecutingAssembly().Location;
            PushButtonData buttonData = new PushButtonData("ModelExporter", "Model Exporter", assemblyPath, "EvviTor.Main");
            ribbonPanel.AddItem(buttonData);
        }
    }
}
