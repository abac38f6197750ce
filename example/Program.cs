// Does the host's part: calls the libraries as a Revit add-in would, on the stand-ins, and prints what comes back.
using System;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SoldeNor.Geometry;
using SoldeNor.Utilities.AppDomainUtils;

namespace SoldeNor.Example
{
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

            var application = new UIControlledApplication(new ControlledApplication());
            ApplicationData.SetLibraryPaths(application, "Framing", ApplicationData.GetApplicationDataAndToolFolder());
            foreach (var path in application.ControlledApplication.GetLibraryPaths())
            {
                Console.WriteLine($"Library path: {path.Key} -> {path.Value}");
            }

            ApplicationData.SerializeXml(new Settings { Name = "Wall Framing" }, "settings.xml");
            var settings = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");
            Console.WriteLine($"Read back from {ApplicationData.GetFilePath("settings.xml")}: {settings.Name}");

            var lines = new[]
            {
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 1, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0))
            };
            Console.WriteLine($"Distinct lines: {lines.Distinct(new LineComparer()).Count()} of {lines.Length}");
        }
    }
}
