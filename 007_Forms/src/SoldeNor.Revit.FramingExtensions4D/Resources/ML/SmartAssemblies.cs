/*
 * Message codes, each equal to its constant's name, and a lookup that hands a code to
 * FramingLocalizationUtils.GetString as both the key and the second argument.
 */
using SoldeNor.Revit.FramingExtensions4D.Classes.Utils;

namespace SoldeNor.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>The ML codes of the smart assemblies</summary>
    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = "warnSettingAssemblyViewNameFailed";
    }

    public static class SmartAssembliesML
    {
        public static string GetString(string code)
        {
            return FramingLocalizationUtils.GetString(code, code);
        }
    }
}
