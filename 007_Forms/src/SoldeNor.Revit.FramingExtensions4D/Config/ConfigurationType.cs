/*
 * Configuration kinds, passed as an argument to StudTypeUtilities.GetEnumName.
 */
namespace SoldeNor.Revit.FramingExtensions4D.Config
{
    public enum ConfigurationType
    {
        Wood,
        WoodLog,
        Siding,
        VerticalSiding,
        Batting
    }
}
