using System;
using Autodesk.Revit.DB;

namespace SoldeNor.ElementUtils
{
    public static class ViewExtensions
    {
        /// <summary>Sets the view's name; a name that Revit refuses leaves the old one</summary>
        public static void SetViewName(this View view, string name)
        {
            try
            {
                view.Name = name;
            }
            catch (ArgumentException)
            {
            }
        }

        public static string GetViewName(this View view)
        {
            return view.Name;
        }
    }
}
