/*
 * A process-wide list that Log appends entries to in call order; nothing in this class removes
 * them.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using SoldeNor.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

namespace SoldeNor.WorkshopDrawings.Assembly.Log
{
    /// <summary>Keeps the items of the assembly error report</summary>
    public static class AssemblyErrorLoger
    {
        public static List<(ReportItemType Type, Element Element, string Message)> Items { get; } = new List<(ReportItemType, Element, string)>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            Items.Add((type, element, message));
        }
    }
}
