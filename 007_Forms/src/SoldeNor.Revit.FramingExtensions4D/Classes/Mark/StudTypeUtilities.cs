/*
 * Looks up a stud type's text under the key enumStudType plus the member name, for example
 * enumStudTypeKingStud, and passes an empty string as the second argument.
 */
using Autodesk.Revit.DB.Structure;
using SoldeNor.Revit.FramingExtensions4D.Classes.Utils;

namespace SoldeNor.Revit.FramingExtensions4D.Classes.Mark
{
    public static class StudTypeUtilities
    {
        /// <summary>The stud type's name in the current language</summary>
        public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType, StructuralMaterialType materialType, string tag)
        {
            return FramingLocalizationUtils.GetString("enumStudType" + studType, "");
        }
    }
}
