/*
 * Gets a localized text by code, handing this assembly and the fallback default to
 * Ac.Mui.Localization.GetString.
 */
namespace SoldeNor.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        public static string GetString(string code, string defaultValue)
        {
            return Ac.Mui.Localization.GetString(typeof(FramingLocalizationUtils).Assembly, code, defaultValue: defaultValue);
        }
    }
}
