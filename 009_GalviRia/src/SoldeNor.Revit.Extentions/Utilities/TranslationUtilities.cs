/*
 * Gets localized text for a code, passing the executing assembly and a default value.
 */
using System.Reflection;

namespace SoldeNor.Revit.Extentions.Utilities;

public static class TranslationUtilities
{
    public static string GetText(string code, string defaultValue) =>
        Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), code, defaultValue: defaultValue);
}
