// Stand-in for Revit's ControlledApplication and UIControlledApplication (Revit API): the library paths an add-in sees at start-up.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        /// <summary>
        /// Library paths start empty here, unlike Revit, which reports the libraries set in its
        /// options.
        /// </summary>
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        public IDictionary<string, string> GetLibraryPaths()
        {
            return new Dictionary<string, string>(_libraryPaths);
        }

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            _libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public UIControlledApplication(ApplicationServices.ControlledApplication controlledApplication)
        {
            ControlledApplication = controlledApplication;
        }

        public ApplicationServices.ControlledApplication ControlledApplication { get; }
    }
}
