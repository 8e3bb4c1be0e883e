using System.IO;
using Autodesk.Revit.DB;

namespace EvviTor
{
    public class Exports
    {
        /// <summary>
        /// Saves the model as &lt;modelFileName&gt;.rvt in the selected folder, overwriting a file
        /// of that name. The document then stands under that path.
        /// </summary>
        public static void ExportRvt(Document doc)
        {
            SaveAsOptions saveOptions = new SaveAsOptions();
            saveOptions.OverwriteExistingFile = true;
            doc.SaveAs(Path.Combine(Globals.selectedFolder, Globals.modelFileName + ".rvt"), saveOptions);
        }

        /// <summary>
        /// Revit runs the IFC exporter only inside a transaction.
        /// </summary>
        public static void ExportIfc(Document doc)
        {
            using (Transaction t = new Transaction(doc, "Export IFC"))
            {
                t.Start();
                doc.Export(Globals.selectedFolder, Globals.modelFileName + ".ifc", new IFCExportOptions());
                t.Commit();
            }
        }

        public static void ExportNwc(Document doc)
        {
            doc.Export(Globals.selectedFolder, Globals.modelFileName + ".nwc", new NavisworksExportOptions());
        }
    }
}
