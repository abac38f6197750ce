/*
 * An empty class with no members, state or behavior.
 */
namespace SoldeNor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class AdvancedConfigVM
    {
    }
}
