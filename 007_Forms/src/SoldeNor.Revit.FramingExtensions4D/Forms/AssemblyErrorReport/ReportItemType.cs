/*
 * Report item kinds; Error is the only member.
 */
namespace SoldeNor.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    public enum ReportItemType
    {
        Error
    }
}
