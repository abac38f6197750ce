// Does the host's part: calls the libraries as a Revit add-in would, on the stand-ins, and prints what comes back.
using System;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SoldeNor.Geometry;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses;
using SoldeNor.Revit.FramingExtensions4D.Classes.Framing.Logic.Processed;
using SoldeNor.Revit.FramingExtensions4D.Classes.Utils;
using SoldeNor.Revit.FramingExtensions4D.Classes.WorkShop;
using SoldeNor.Revit.FramingExtensions4D.Forms;
using SoldeNor.WorkshopDrawings.Assembly.Log;
using SoldeNor.Utilities.AppDomainUtils;

namespace SoldeNor.Example
{
    /// <summary>
    /// A public class with a parameterless constructor and a public read-write property, as
    /// XmlSerializer requires, used for the round trip below.
    /// </summary>
    public class Settings
    {
        public string Name { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            ConfigAppDomain.InitAppDomain("en", "tools4revit", "Example", "https://example.invalid/help");
            Console.WriteLine("Help URL: " + ConfigAppDomain.GetHelpUrl());

            // The wrapped application starts with no library paths.
            var application = new UIControlledApplication(new ControlledApplication());
            ApplicationData.SetLibraryPaths(application, "Framing", ApplicationData.GetApplicationDataAndToolFolder());
            // GetLibraryPaths hands out a copy, so nothing in this loop changes the stored paths.
            foreach (var path in application.ControlledApplication.GetLibraryPaths())
            {
                Console.WriteLine($"Library path: {path.Key} -> {path.Value}");
            }

            // Written and then read back under the same file name.
            ApplicationData.SerializeXml(new Settings { Name = "Wall Framing" }, "settings.xml");
            var settings = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");
            Console.WriteLine($"Read back from {ApplicationData.GetFilePath("settings.xml")}: {settings.Name}");

            // The first and third lines have the same start and end; the second shares only the
            // start.
            var lines = new[]
            {
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 1, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0))
            };
            Console.WriteLine($"Distinct lines: {lines.Distinct(new LineComparer()).Count()} of {lines.Length}");

            // GLOBAL_STATE is process-wide, so FLOOR holds for every later reader, not only the
            // tree built next.
            GLOBAL_STATE.FRAME_HOST_TYPE = FRAME_HOST_TYPE.FLOOR;
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            var nodes = new[] { floor.CommonSettings, floor.WallFraming, floor.WindowFraming, floor.Ridge, floor.Nogging, floor.Nogging2, floor.Brace };
            Console.WriteLine("Floor tree: " + string.Join(", ", nodes.Select(node => node.DisplayName)));

            var document = new Document();
            // The first view takes the name Level 1, which the rename below asks for again for
            // another view.
            new View(document, new ElementId(1), "Level 1");
            var view = new View(document, new ElementId(2), "Section");
            // The result, the name the view ends up with and the last report entry are printed
            // next.
            bool set = new ViewConfigItem().SetViewName(view, "Level 1");
            Console.WriteLine($"Set view name \"Level 1\": {set}, the view keeps \"{view.Name}\"; logged: {AssemblyErrorLoger.Items.Last().Message}");
        }
    }
}
